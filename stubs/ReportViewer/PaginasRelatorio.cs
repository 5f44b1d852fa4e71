// Stands for the report processing of Microsoft.Reporting.WinForms: the data source's rows laid out as text pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// O relatório em páginas de texto: título, cabeçalho das colunas e até LINHAS_POR_PAGINA linhas de dados por
    /// página. Não se lê a definição do relatório (.rdlc): as colunas são as propriedades simples dos objetos da
    /// primeira fonte de dados que tem valor.
    /// </summary>
    internal class PaginasRelatorio
    {
        /// <summary>
        /// Each page holds at most this fixed number of data rows, while the real ReportViewer
        /// breaks pages by the layout and page size of the report definition.
        /// </summary>
        public const int LINHAS_POR_PAGINA = 50;
        private const int LARGURA_MAXIMA_COLUNA = 40;
        private const string ESPACO_COLUNAS = "  ";

        public string Titulo { get; private set; }
        public string[] Colunas { get; private set; }
        public List<string[]> Linhas { get; private set; }
        public List<Warning> Avisos { get; private set; }

        private int[] _larguras;

        public int TotalPaginas
        {
            get { return Math.Max(1, (Linhas.Count + LINHAS_POR_PAGINA - 1) / LINHAS_POR_PAGINA); }
        }

        public static PaginasRelatorio Ler(LocalReport relatorio)
        {
            PaginasRelatorio paginas = new PaginasRelatorio();
            paginas.Titulo = TituloDoRelatorio(relatorio);
            paginas.Avisos = new List<Warning>();
            paginas.Linhas = new List<string[]>();

            // Sources aren't matched by name here: the first with a non-null Value is used and the
            // others are ignored. The real LocalReport binds each source to the dataset of that
            // name and throws a LocalProcessingException when one is missing, while here having no
            // usable source only adds a warning.
            ReportDataSource fonte = relatorio.DataSources.FirstOrDefault(f => f != null && f.Value != null);
            if (fonte == null)
            {
                paginas.Colunas = new string[0];
                paginas.Avisos.Add(new Warning("Nenhuma fonte de dados tem valor: o relatório não tem linhas."));
            }
            else
            {
                paginas.LerFonte(fonte.Value);
            }

            paginas.CalcularLarguras();
            return paginas;
        }

        private static string TituloDoRelatorio(LocalReport relatorio)
        {
            if (!string.IsNullOrEmpty(relatorio.DisplayName))
                return relatorio.DisplayName;

            string nome = !string.IsNullOrEmpty(relatorio.ReportPath) ? relatorio.ReportPath : relatorio.ReportEmbeddedResource;
            // With neither ReportPath nor ReportEmbeddedResource set, the stub falls back to a
            // fixed title, whereas the real LocalReport fails to process a report that has no
            // definition.
            if (string.IsNullOrEmpty(nome))
                return "Relatório";

            // "Pasta\relEmpregados.rdlc" ou "Assembly.Relatorios.relEmpregados.rdlc" dão "relEmpregados".
            if (nome.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase))
                nome = nome.Substring(0, nome.Length - 5);
            return nome.Substring(nome.LastIndexOfAny(new char[] { '.', '\\', '/' }) + 1);
        }

        private void LerFonte(object valor)
        {
            if (valor is IListSource)
                valor = ((IListSource)valor).GetList();

            List<object> itens = new List<object>();
            if (valor is IEnumerable && !(valor is string))
            {
                foreach (object item in (IEnumerable)valor)
                    itens.Add(item);
            }
            else
            {
                itens.Add(valor);
            }

            PropertyDescriptorCollection propriedades;
            if (valor is ITypedList)
                propriedades = ((ITypedList)valor).GetItemProperties(null);
            else if (itens.Count > 0 && itens[0] != null)
                propriedades = TypeDescriptor.GetProperties(itens[0]);
            else
                propriedades = TypeDescriptor.GetProperties(TipoDosItens(valor));

            List<PropertyDescriptor> colunas = propriedades.Cast<PropertyDescriptor>().Where(p => TipoSimples(p.PropertyType)).ToList();
            Colunas = colunas.Select(p => p.DisplayName).ToArray();

            foreach (object item in itens)
            {
                if (item == null)
                    continue;
                Linhas.Add(colunas.Select(p => Formatar(p.GetValue(item))).ToArray());
            }
        }

        private static Type TipoDosItens(object valor)
        {
            if (valor == null)
                return typeof(object);

            foreach (Type interfaceDaLista in valor.GetType().GetInterfaces())
            {
                if (interfaceDaLista.IsGenericType && interfaceDaLista.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    return interfaceDaLista.GetGenericArguments()[0];
            }
            return valor.GetType();
        }

        /// <summary>Só valores que cabem numa célula de texto: números, textos, datas, enumerações.</summary>
        private static bool TipoSimples(Type tipo)
        {
            tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            return tipo.IsPrimitive || tipo.IsEnum || tipo == typeof(string) || tipo == typeof(decimal)
                || tipo == typeof(DateTime) || tipo == typeof(TimeSpan) || tipo == typeof(Guid);
        }

        private static string Formatar(object valor)
        {
            if (valor == null || valor is DBNull)
                return string.Empty;

            if (valor is DateTime)
            {
                DateTime data = (DateTime)valor;
                return data.TimeOfDay == TimeSpan.Zero ? data.ToString("d", CultureInfo.CurrentCulture) : data.ToString("g", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(valor, CultureInfo.CurrentCulture).Replace('\r', ' ').Replace('\n', ' ');
        }

        private void CalcularLarguras()
        {
            _larguras = new int[Colunas.Length];
            for (int i = 0; i < Colunas.Length; i++)
            {
                int largura = Colunas[i].Length;
                foreach (string[] linha in Linhas)
                    largura = Math.Max(largura, linha[i].Length);
                _larguras[i] = Math.Min(largura, LARGURA_MAXIMA_COLUNA);
            }
        }

        private string LinhaDeTexto(string[] celulas)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < celulas.Length; i++)
            {
                string celula = celulas[i];
                if (celula.Length > _larguras[i])
                    celula = celula.Substring(0, _larguras[i] - 3) + "...";
                if (i > 0)
                    sb.Append(ESPACO_COLUNAS);
                sb.Append(i < celulas.Length - 1 ? celula.PadRight(_larguras[i]) : celula);
            }
            return sb.ToString();
        }

        /// <summary>As linhas de texto da página (1 a TotalPaginas), sem o rodapé.</summary>
        public List<string> TextoPagina(int pagina)
        {
            List<string> texto = new List<string>();
            texto.Add(Titulo);
            texto.Add(string.Empty);
            texto.Add(LinhaDeTexto(Colunas));
            texto.Add(new string('-', LarguraTabela()));

            foreach (string[] linha in Linhas.Skip((pagina - 1) * LINHAS_POR_PAGINA).Take(LINHAS_POR_PAGINA))
                texto.Add(LinhaDeTexto(linha));

            return texto;
        }

        public string Rodape(int pagina)
        {
            return string.Format("Página {0} de {1}", pagina, TotalPaginas);
        }

        /// <summary>Maior número de caracteres numa linha de qualquer página, para o tamanho da fonte.</summary>
        public int MaiorLinha()
        {
            return Math.Max(Math.Max(Titulo.Length, Rodape(TotalPaginas).Length), LarguraTabela());
        }

        private int LarguraTabela()
        {
            return _larguras.Sum() + ESPACO_COLUNAS.Length * Math.Max(0, _larguras.Length - 1);
        }
    }
}
