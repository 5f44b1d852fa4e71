/*
 * Lets the user view and edit up to four stored times of day, in "00:00" masked fields, for
 * generating AFD files. On Load it creates the message object, restores the layout, reads the
 * saved times through the domain layer and copies them into the fields. Gravar validates each
 * non-blank field, copies the four texts back into the shared entity and saves it. Only a
 * successful save shows a completion message and closes the form. F1 opens help, and Cancelar
 * closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmGerarArquivoPorHorarioCadastro : Form
    {
        /// <summary>
        /// Replaced by the stored record on Load, so saving updates that record rather than this
        /// blank instance.
        /// </summary>
        HorarioGerarArquivoAFD _objHorarioGerarArquivoAFD = new HorarioGerarArquivoAFD();

        public frmGerarArquivoPorHorarioCadastro()
        {
            InitializeComponent();
            // The window icon is kept only when the registry flag is set; otherwise it is cleared.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                Icon = null;
        }

        /// <summary>
        /// Must run before any SetarMensagem call, because _mensagem starts as null; Load calls it
        /// first.
        /// </summary>
        void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Fills the one shared message object that frmMensagem.ShowDialog displays; each call
        /// overwrites the previous values.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void frmGerarArquivoPorHorarioCadastro_Load(object sender, EventArgs e)
        {
            InicializarClasses();
            Interface.RecuperarLayout(this);
            _objHorarioGerarArquivoAFD = Bi.Dominio.HorarioGerarArquivoAFD.PesquisarHorarioGerarArquivoAFD();
            PreencheDadosForm(_objHorarioGerarArquivoAFD);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmGerarArquivoPorHorarioCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            // Validation shows its own warning, so an invalid time just aborts the save here.
            if (ValidaHorariosGerarAFD() == false) {
                return;
            }

            PreencheDadosObjeto();
            // When the save returns false, the form stays open and no message is shown.
            if (Bi.Dominio.HorarioGerarArquivoAFD.AlterarHorarioGerarArquivoAFD(_objHorarioGerarArquivoAFD))
            {
                string msg = Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                frmMsg.ShowDialog(_mensagem, this);
                this.Close();
            }
        }

        /// <summary>
        /// Copies the texts as the masks show them, so a blank field is stored as its mask text,
        /// not as null.
        /// </summary>
        private void PreencheDadosObjeto()
        {
            _objHorarioGerarArquivoAFD.Horario1 = mskHorario1.Text;
            _objHorarioGerarArquivoAFD.Horario2 = mskHorario2.Text;
            _objHorarioGerarArquivoAFD.Horario3 = mskHorario3.Text;
            _objHorarioGerarArquivoAFD.Horario4 = mskHorario4.Text;
        }

        private bool ValidaHorariosGerarAFD()
        {
            DateTime dataTeste;

            // A field holding only the mask's colon and spaces counts as blank and is accepted.
            // Otherwise the text is appended to a fixed date and parsed: "08:30" parses, while
            // "25:00" fails and raises the warning for field 1. Checks run in order and stop at
            // the first bad field, which gets focus.
            if (mskHorario1.Text.Replace(":", string.Empty).Trim() != string.Empty && !DateTime.TryParse("01/01/2010 " + mskHorario1.Text, out dataTeste))
            {
                string msg = string.Format(Properties.Resources.msgAVISO_VERIFICAR_HORARIO_ARQUIVO_AFD, "1");
                mskHorario1.Focus();
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                return false;
            }

            if (mskHorario2.Text.Replace(":", string.Empty).Trim() != string.Empty && !DateTime.TryParse("01/01/2010 " + mskHorario2.Text, out dataTeste))
            {
                string msg = string.Format(Properties.Resources.msgAVISO_VERIFICAR_HORARIO_ARQUIVO_AFD, "2");
                frmMensagem frmMsg = new frmMensagem();
                mskHorario2.Focus();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                return false;
            }

            if (mskHorario3.Text.Replace(":", string.Empty).Trim() != string.Empty && !DateTime.TryParse("01/01/2010 " + mskHorario3.Text, out dataTeste))
            {
                string msg = string.Format(Properties.Resources.msgAVISO_VERIFICAR_HORARIO_ARQUIVO_AFD, "3");
                frmMensagem frmMsg = new frmMensagem();
                mskHorario3.Focus();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                return false;
            }

            if (mskHorario4.Text.Replace(":", string.Empty).Trim() != string.Empty && !DateTime.TryParse("01/01/2010 " + mskHorario4.Text, out dataTeste))
            {
                string msg = string.Format(Properties.Resources.msgAVISO_VERIFICAR_HORARIO_ARQUIVO_AFD, "4");
                frmMensagem frmMsg = new frmMensagem();
                mskHorario4.Focus();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The parameter shadows the field of the same name; Load passes that field, so both refer
        /// to the same object.
        /// </summary>
        private void PreencheDadosForm(HorarioGerarArquivoAFD _objHorarioGerarArquivoAFD)
        {
            mskHorario1.Text = _objHorarioGerarArquivoAFD.Horario1;
            mskHorario2.Text = _objHorarioGerarArquivoAFD.Horario2;
            mskHorario3.Text = _objHorarioGerarArquivoAFD.Horario3;
            mskHorario4.Text = _objHorarioGerarArquivoAFD.Horario4;
        }
    }
}
