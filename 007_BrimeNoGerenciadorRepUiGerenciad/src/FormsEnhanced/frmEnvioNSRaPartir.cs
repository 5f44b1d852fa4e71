/*
 * Sets one REP's starting cloud NSR. ShowDialog(rep) stores the REP before the modal opens. Load
 * then reads that REP's current starting NSR and its last collected NSR, and Gravar checks the
 * typed value and saves it through RepAFD. Every message reuses the single Mensagem object that
 * SetarMensagem fills and frmMensagem shows.
 */
using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RegistrySingleton = BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    /// <summary>
    /// NSR inicial do envio à nuvem de um REP: os registros do AFD com NSR menor que o informado
    /// não são enviados. A tela do REP só a abre enquanto nenhum registro do REP foi enviado.
    /// </summary>
    public partial class frmEnvioNSRaPartir : Form
    {
        private Mensagem _mensagem;
        /// <summary>
        /// Load uses _rep.RepId, so the form must be opened through ShowDialog(rep), not through
        /// the inherited parameterless ShowDialog.
        /// </summary>
        private Bi.Dominio.RepBase _rep;

        public frmEnvioNSRaPartir()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        public void ShowDialog(Bi.Dominio.RepBase rep)
        {
            // Has to be assigned before base.ShowDialog, because the Load handler runs inside that
            // call.
            _rep = rep;
            base.ShowDialog();
        }

        private void frmEnvioNSRaPartir_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            _mensagem = new Mensagem();

            int nsrInicial = Bi.Dominio.RepAFD.PesquisarNsrInicialNuvem(_rep.RepId);
            // A stored value of zero or less shows as an empty box, and Gravar then rejects it
            // until the user types a number.
            txtNsr.Text = nsrInicial > 0 ? nsrInicial.ToString() : "";
            lblTxtUltimoNsr.Text = Bi.Dominio.RepAFD.PesquisarRepAFDPorREP(_rep.RepId).ultimoNSR.ToString();
        }

        private void txtNsr_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. Together with MaxLength
            // 9, typed input stays at most 999999999, which is below int.MaxValue.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            int nsr;
            // Rejects empty text, anything that does not parse, and zero. For example "0" parses
            // but fails nsr < 1, shows the warning and returns focus to the box.
            if (!int.TryParse(txtNsr.Text.Trim(), out nsr) || nsr < 1)
            {
                SetarMensagem(this.Text, Resources.msgINFORME_NSR_INICIAL_NUVEM, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                txtNsr.Focus();
                return;
            }

            Bi.Dominio.RepAFD.AtualizarNsrInicialNuvem(_rep.RepId, nsr);
            SetarMensagem(this.Text, Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO, TipoMensagem.Concluido, null);
            new frmMensagem().ShowDialog(_mensagem, this);
            // The form closes only after a successful save and after the user dismisses the
            // confirmation.
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEnvioNSRaPartir_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        /// <summary>
        /// Overwrites every field of the one _mensagem created in Load, so no text from an earlier
        /// message carries over.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
    }
}
