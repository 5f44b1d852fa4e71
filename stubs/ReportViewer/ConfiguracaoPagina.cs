// Stands for the device information of Microsoft.Reporting.WinForms' renderers: output format, page size and margins.
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Lê o XML &lt;DeviceInfo&gt; que LocalReport.Render recebe (OutputFormat, PageWidth, PageHeight,
    /// MarginTop/Left/Right/Bottom em in, cm, mm ou pt). Sem ele a página é A4 com margens de meia polegada.
    /// As medidas ficam em pontos (1/72 de polegada).
    /// </summary>
    internal class ConfiguracaoPagina
    {
        public string FormatoSaida { get; private set; }
        public float Largura { get; private set; }
        public float Altura { get; private set; }
        public float MargemSuperior { get; private set; }
        public float MargemInferior { get; private set; }
        public float MargemEsquerda { get; private set; }
        public float MargemDireita { get; private set; }

        private ConfiguracaoPagina()
        {
            Largura = Medida("210mm");
            Altura = Medida("297mm");
            MargemSuperior = MargemInferior = MargemEsquerda = MargemDireita = Medida("0.5in");
        }

        public static ConfiguracaoPagina Ler(string deviceInfo)
        {
            ConfiguracaoPagina configuracao = new ConfiguracaoPagina();
            if (string.IsNullOrEmpty(deviceInfo))
                return configuracao;

            foreach (XElement elemento in XElement.Parse(deviceInfo).Elements())
            {
                string valor = elemento.Value.Trim();
                switch (elemento.Name.LocalName)
                {
                    case "OutputFormat": configuracao.FormatoSaida = valor; break;
                    case "PageWidth": configuracao.Largura = Medida(valor); break;
                    case "PageHeight": configuracao.Altura = Medida(valor); break;
                    case "MarginTop": configuracao.MargemSuperior = Medida(valor); break;
                    case "MarginBottom": configuracao.MargemInferior = Medida(valor); break;
                    case "MarginLeft": configuracao.MargemEsquerda = Medida(valor); break;
                    case "MarginRight": configuracao.MargemDireita = Medida(valor); break;
                }
            }
            return configuracao;
        }

        /// <summary>"8.27in", "21cm", "210mm" ou "595pt" em pontos.</summary>
        private static float Medida(string valor)
        {
            valor = valor.Trim().ToLowerInvariant();
            string[] unidades = { "in", "cm", "mm", "pt" };
            float[] pontosPorUnidade = { 72f, 72f / 2.54f, 72f / 25.4f, 1f };

            for (int i = 0; i < unidades.Length; i++)
            {
                if (valor.EndsWith(unidades[i]))
                    return float.Parse(valor.Substring(0, valor.Length - 2).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture) * pontosPorUnidade[i];
            }
            throw new FormatException("Medida sem unidade (in, cm, mm ou pt): " + valor);
        }
    }
}
