using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    public partial class frmCPFResponsavel : Form
    {
        private string SomenteNumerico = "";
        private Mensagem _mensagem;
        private String _cpf;

        public String Cpf
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        public frmCPFResponsavel()
        {
            InitializeComponent();
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
            _mensagem = new Mensagem();
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            // Strips the mask's dots (',' under pt-BR), dash, prompt characters and blanks so ValidaCPF sees only
            // digits, e.g. "123.456.789-01" becomes "12345678901".
            SomenteNumerico = FormatarSomenteNumerico(txtCpf.Text);
            if (!UIValidacoes.ValidaCPF(SomenteNumerico))
            {
                string strMensagem = Properties.Resources.msgCPF_INVALIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                // Keeps the dialog open with the caret at the start so the user can retype.
                txtCpf.Focus();
                txtCpf.SelectionStart = 0;
                return;
            }
            // Cpf keeps the masked text with dots and dash, not the digits-only form.
            _cpf = txtCpf.Text;
            Close();
        }

        /// <summary>
        /// A null input makes Replace throw, and the catch then returns the empty string.
        /// </summary>
        private string FormatarSomenteNumerico(string strTexto)
        {
            string strFormatado = "";
            try
            {
                strFormatado = strTexto.Replace('_', ' ');
                strFormatado = strFormatado.Replace('.', ' ').Replace(',', ' ');
                strFormatado = strFormatado.Replace('-', ' ');
                strFormatado = strFormatado.Replace('/', ' ');
                strFormatado = strFormatado.Replace(" ", "");
                return strFormatado;
            }
            catch { }

            return strFormatado;
        }

        #region Mensagem
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // An empty Cpf tells the caller the dialog was cancelled.
            _cpf = "";
            Close();
        }

        private void frmCPFResponsavel_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
        }
    }
}
