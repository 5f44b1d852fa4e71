using System.Collections.Generic;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Forms
{
    /// <summary>
    /// Layout do arquivo customizado único (modo ArquivoCustomizado): a mesma montagem de máscara de
    /// frmArqCustomizado, só com campos de largura fixa, um após o outro, sem textos livres.
    /// </summary>
    public class frmFormatarArqCustomizado : frmArqCustomizado
    {
        public frmFormatarArqCustomizado()
        {
            Text = "Formatar arquivo customizado";
        }

        /// <returns>A máscara montada, ou a do arquivo quando o usuário cancela (os campos são os mesmos para todos os REPs).</returns>
        public new string ShowDialog(ArquivoBilhete arquivo, RepBase rep)
        {
            List<CampoArquivo> campos = new List<CampoArquivo>();
            campos.Add(new CampoArquivo("PIS", '#', 12, true));
            campos.Add(new CampoArquivo("NSR", 'S', 9, true));
            campos.Add(new CampoArquivo("Ano (4 dígitos)", 'A', 4, false));
            campos.Add(new CampoArquivo("Ano (2 dígitos)", 'A', 2, false));
            campos.Add(new CampoArquivo("Mês", 'M', 2, false));
            campos.Add(new CampoArquivo("Dia", 'D', 2, false));
            campos.Add(new CampoArquivo("Hora", 'h', 2, false));
            campos.Add(new CampoArquivo("Minuto", 'm', 2, false));
            campos.Add(new CampoArquivo("Número do relógio", 'I', 2, true));
            return Editar(arquivo.Formato, false, campos);
        }
    }
}
