using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Monta a máscara do arquivo de marcações customizado (ArquivoBilhete.Formato): uma sequência
    /// de itens terminados por ";", cada um um campo "{...}" (a letra repetida dá o número de
    /// dígitos, ex.: {DD} dia, {SSSSSSSSS} NSR com 9 dígitos) ou um texto livre "[...]", como a
    /// exportação os escreve.
    /// </summary>
    public partial class frmArqCustomizado : Form
    {
        /// <summary>Campo que pode entrar na máscara.</summary>
        protected class CampoArquivo
        {
            public string Descricao;
            public char Letra;
            public int Digitos;
            public bool DigitosVariaveis;

            public CampoArquivo(string descricao, char letra, int digitos, bool digitosVariaveis)
            {
                Descricao = descricao;
                Letra = letra;
                Digitos = digitos;
                DigitosVariaveis = digitosVariaveis;
            }

            public override string ToString()
            {
                return Descricao;
            }
        }

        /// <summary>Caracteres que separam os itens da máscara e não podem estar num texto livre.</summary>
        private static readonly char[] CaracteresReservados = { '{', '}', '[', ']', ';' };

        private string _formatoOriginal;
        private bool _textoLivre;
        private bool _gravado;
        private Mensagem _mensagem;

        public frmArqCustomizado()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        /// <summary>
        /// Edita a máscara do arquivo.
        /// </summary>
        /// <param name="textoLivre">Permite inserir textos livres entre os campos.</param>
        /// <returns>A máscara montada, ou a do arquivo quando o usuário cancela.</returns>
        public string ShowDialog(ArquivoBilhete arquivo, bool textoLivre)
        {
            return Editar(arquivo.Formato, textoLivre, Campos());
        }

        /// <summary>
        /// Edita a máscara do arquivo de um REP (os campos são os mesmos para todos os REPs).
        /// </summary>
        /// <returns>A máscara montada, ou a do arquivo quando o usuário cancela.</returns>
        public string ShowDialog(ArquivoBilhete arquivo, RepBase rep)
        {
            return Editar(arquivo.Formato, true, Campos());
        }

        protected string Editar(string formato, bool textoLivre, IEnumerable<CampoArquivo> campos)
        {
            _formatoOriginal = formato ?? string.Empty;
            _textoLivre = textoLivre;
            _mensagem = new Mensagem();

            foreach (CampoArquivo campo in campos)
            {
                cboCampo.Items.Add(campo);
            }
            cboCampo.SelectedIndex = 0;

            foreach (string item in _formatoOriginal.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                lstItens.Items.Add(item);
            }
            AtualizarPrevia();

            base.ShowDialog();
            return _gravado ? Formato() : _formatoOriginal;
        }

        /// <summary>Os campos que a exportação escreve (ver Bi.Dominio.LeiauteCustomizado).</summary>
        private static List<CampoArquivo> Campos()
        {
            List<CampoArquivo> campos = new List<CampoArquivo>();
            campos.Add(new CampoArquivo("Dia", 'D', 2, false));
            campos.Add(new CampoArquivo("Mês", 'M', 2, false));
            campos.Add(new CampoArquivo("Ano (2 dígitos)", 'A', 2, false));
            campos.Add(new CampoArquivo("Ano (4 dígitos)", 'A', 4, false));
            campos.Add(new CampoArquivo("Hora", 'H', 2, false));
            campos.Add(new CampoArquivo("Minuto", 'U', 2, false));
            campos.Add(new CampoArquivo("NSR", 'S', 9, true));
            campos.Add(new CampoArquivo("PIS", 'P', 12, true));
            campos.Add(new CampoArquivo("Número do relógio", 'I', 3, true));
            return campos;
        }

        /// <summary>A máscara da lista: cada item seguido de ";".</summary>
        private string Formato()
        {
            string formato = string.Empty;
            foreach (string item in lstItens.Items)
            {
                formato += item + ";";
            }
            return formato;
        }

        private void AtualizarPrevia()
        {
            txtPrevia.Text = Formato().Replace(";", "");
        }

        private void frmArqCustomizado_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            lblTexto.Visible = _textoLivre;
            txtTexto.Visible = _textoLivre;
            btnInserirTexto.Visible = _textoLivre;
        }

        private void cboCampo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CampoArquivo campo = (CampoArquivo)cboCampo.SelectedItem;
            nudDigitos.Value = campo.Digitos;
            nudDigitos.Enabled = campo.DigitosVariaveis;
        }

        private void btnInserirCampo_Click(object sender, EventArgs e)
        {
            CampoArquivo campo = (CampoArquivo)cboCampo.SelectedItem;
            lstItens.Items.Add("{" + new string(campo.Letra, (int)nudDigitos.Value) + "}");
            AtualizarPrevia();
        }

        private void btnInserirTexto_Click(object sender, EventArgs e)
        {
            if (txtTexto.Text.Length == 0)
            {
                AvisarUsuario(Resources.msgDIGITE_O_TEXTO_A_SER_INSERIDO_NO_ARQUIVO);
                txtTexto.Focus();
                return;
            }
            if (txtTexto.Text.IndexOfAny(CaracteresReservados) >= 0)
            {
                AvisarUsuario(String.Format(Resources.msgAVISO_TEXTO_LIVRE_NAO_PODE_CONTER_OS_SEGUINTES_CARACTERES, new string(CaracteresReservados)));
                txtTexto.Focus();
                return;
            }

            lstItens.Items.Add("[" + txtTexto.Text + "]");
            txtTexto.Text = string.Empty;
            AtualizarPrevia();
        }

        /// <summary>
        /// Remove o item selecionado (ou o último, sem seleção).
        /// </summary>
        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (lstItens.Items.Count == 0)
            {
                return;
            }
            int indice = lstItens.SelectedIndex >= 0 ? lstItens.SelectedIndex : lstItens.Items.Count - 1;
            lstItens.Items.RemoveAt(indice);
            AtualizarPrevia();
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            lstItens.Items.Clear();
            AtualizarPrevia();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (lstItens.Items.Count == 0)
            {
                AvisarUsuario(Resources.msgAVISO_OBRIGATORIO_MONTAR_UMA_MASCARA);
                return;
            }

            _gravado = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AvisarUsuario(string texto)
        {
            _mensagem.Titulo = Text;
            _mensagem.MensagemStatus = texto;
            _mensagem.TipoMensagem = TipoMensagem.Aviso;
            _mensagem.DetalheErro = null;
            new frmMensagem().ShowDialog(_mensagem, this);
        }

        private void frmArqCustomizado_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
