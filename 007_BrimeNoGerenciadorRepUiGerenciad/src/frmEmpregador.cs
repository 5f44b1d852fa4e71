/*
 * Edits the employer record tied to one REP device. The caller passes the device to
 * ShowDialog(RepBase), which stores it, creates the shared message and entity objects and then
 * shows the form modally. On load the form restores its layout and fills the fields from the
 * device's Empregador lookup. The Gravar button runs field validation first and saves only if it
 * passes; a save that completes sets the result to OK and closes the form. Every error or notice
 * goes through ExceptionPolicy and/or a frmMensagem dialog, which reads the single _mensagem
 * instance that SetarMensagem fills.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Configuration.Install;

using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;

using System.Security;
using System.Security.Cryptography;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmEmpregador : Form
    {
        /// <summary>
        /// Set only by ShowDialog(RepBase). The Load handler and the save path both dereference it,
        /// so it must be assigned before the form is shown.
        /// </summary>
        private RepBase _rep;       
        /// <summary>
        /// Replaced by the object returned from PesquisarEmpregador when the form loads.
        /// GravarEmpregador writes the screen values into that same instance and sends it to
        /// AtualizarEmpregador.
        /// </summary>
        private Empregador _empregadorEnt;
        /// <summary>
        /// Starts as Cancel and is set to OK only in GravarEmpregador, so closing through Cancelar
        /// or the title bar makes ShowDialog(RepBase) return Cancel.
        /// </summary>
        private DialogResult _result;
        /// <summary>
        /// One instance is shared by every message dialog this form opens; SetarMensagem rewrites
        /// all its fields before each use.
        /// </summary>
        private Mensagem _mensagem;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public frmEmpregador()
        {
            InitializeComponent();
            _result = DialogResult.Cancel;
            // Runs after InitializeComponent so that removing the icon is not overwritten by the
            // designer's assignment of the resource icon.
            RegistrySingleton registrySingleton = RegistrySingleton.GetInstance();
            if (registrySingleton.EQUIPAMENTO_BRIMENO == false)
            {
                this.Icon = null;
            }
        }

        #region Métodos

        /// <summary>
        /// Exibi a tela Empregador
        /// </summary>
        /// <returns>Retorna um 'DialogResult'</returns>
        public DialogResult ShowDialog(RepBase rep)
        {
            // Must be stored before the modal call because the Load event fires inside ShowDialog
            // and reads _rep.
            _rep = rep;
            InicializarClasses();
            // Blocks until the form closes; its own return value is ignored in favour of _result.
            this.ShowDialog();

            return _result;
        }

        /// <summary>
        /// Instancia os objetos Entidade e Mensagem
        /// </summary>
        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
            _empregadorEnt = new Empregador();
        }

        /// <summary>
        /// Buscar os dados do empregador carregar na tela
        /// </summary>
        private void PreencherEmpregador()
        {
            try
            {
                // The device's RepId is used as the key to look up its employer.
                int empregadorId = _rep.RepId;

                _empregadorEnt = _rep.Empregador.PesquisarEmpregador(empregadorId);
                //Preencher os campos da tela
                this.txtRazaoSocial.Text = _empregadorEnt.RazaoSocial;
                // Puts the caret at the start of the loaded name.
                this.txtRazaoSocial.SelectionStart = 0;
                this.txtCei.Text = _empregadorEnt.Cei;

                // isCnpj decides which document box gets the stored value; the other box is
                // cleared and disabled.
                if (_empregadorEnt.isCnpj == true)
                {
                    // Setting Checked also raises the CheckedChanged handlers, which set the same
                    // Enabled states as the explicit lines here.
                    this.optCnpj.Checked = true;
                    this.optCpf.Checked = false;
                    this.txtCnpj.Enabled = true;
                    this.txtCnpj.Text = _empregadorEnt.Cnpj;
                    this.txtCpf.Text = "";
                    this.txtCpf.Enabled = false;
                }
                else
                {
                    this.optCnpj.Checked = false;
                    this.optCpf.Checked = true;
                    this.txtCnpj.Text = "";
                    this.txtCnpj.Enabled = false;
                    this.txtCpf.Text = _empregadorEnt.Cpf;
                    this.txtCpf.Enabled = true;
                }
            }
            catch (AppBrimenoException ex)
            {
                //Tratar Excessão
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string estrutMensagem;
                string msgErr;

                estrutMensagem = Properties.Resources.errCONSULTAR;
                // The detail text combines the "mensagem" entry from the inner exception's Data
                // with the exception's own message, formatted through the errACONTECEU_ERRO
                // resource.
                msgErr = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Erro, msgErr);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides whether to rethrow; if it does, the exception
                // leaves the Load handler and no message dialog is shown.
                bool reThrow = ExceptionPolicy.HandleException(ex,
                   "Politica Ui");
                if (reThrow)
                    throw;

                string estrutMensagem;  
                string msgErr;

                estrutMensagem = Properties.Resources.errCONSULTAR;
                msgErr = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Erro, msgErr);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Gravar os dados do empregador
        /// </summary>
        private void GravarEmpregador()
        {
            // Holds the count returned by AtualizarEmpregador; only a value above zero triggers
            // the success notice.
            int result = 0;
            //Somente para o gravar
            _empregadorEnt.RazaoSocial = this.txtRazaoSocial.Text;
            _empregadorEnt.Cei = this.txtCei.Text;
            // Only the selected document type is kept; the other field is blanked so the entity
            // never carries both a CNPJ and a CPF from this form.
            if (optCnpj.Checked == true)
            {
                _empregadorEnt.isCnpj = true;
                _empregadorEnt.Cnpj = this.txtCnpj.Text;
                _empregadorEnt.Cpf = "";
            }
            else
            {
                _empregadorEnt.isCnpj = false;
                _empregadorEnt.Cpf = this.txtCpf.Text;
                _empregadorEnt.Cnpj = "";
            }

            try
            {
                //Gravar os dados do empregador
                result = _rep.Empregador.AtualizarEmpregador(_empregadorEnt);
                if (result > 0)
                {
                    string estrutMensagem;
                    //Mostrar a mensagem sucesso
                    estrutMensagem = Properties.Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;

                    frmMensagem frmMsg = new frmMensagem();

                    SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Concluido, null);
                    frmMsg.ShowDialog(_mensagem, this);
                }
                // Reached whenever AtualizarEmpregador returns without throwing, including a
                // result of zero, so the caller gets OK and the form closes.
                this._result = DialogResult.OK;
                this.Close();
            }
            catch (AppBrimenoException ex)
            {
                //Tratar Excessão
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string estrutMensagem;
                string msgErr;

                estrutMensagem = Properties.Resources.errGRAVAR;
                msgErr = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Erro, msgErr);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool reThrow = ExceptionPolicy.HandleException(ex,
                   "Politica Ui");
                if (reThrow)
                    throw;

                string estrutMensagem;
                string msgErr;

                estrutMensagem = Properties.Resources.errGRAVAR;
                msgErr = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Erro, msgErr);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Setar os campos Mensagem
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // All four fields are overwritten, so passing null for detalheErro clears any detail
            // left from an earlier error.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Chamar todos os método para cada parâmetro obrigatório
        /// </summary>
        private bool ChecarCampos()
        {
            string strTexto = "";
            // Trim makes a name made only of spaces count as empty.
            if (this.txtRazaoSocial.Text.Trim() == "")
            {
                string estrutMensagem;

                estrutMensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_RAZAO_SOCIAL;

                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                this.txtRazaoSocial.Focus();
                return false;
            }

            // Only the document type currently selected is validated; the disabled box is ignored.
            if (optCnpj.Checked)
            {
                // Mask punctuation and prompt characters are stripped first. For example,
                // "12.345.678/0001-__" becomes "123456780001".
                strTexto = FormatarSomenteNumerico(this.txtCnpj.Text);
                if (strTexto == "")
                {
                    string estrutMensagem;

                    estrutMensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CNPJ;

                    frmMensagem frmMsg = new frmMensagem();

                    SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    this.txtCnpj.Focus();
                    this.txtCnpj.SelectionStart = 0;
                    return false;
                }

                // Only the digit count is checked. The example above has 12 digits, below 14, so
                // it is rejected as an invalid CNPJ.
                if (strTexto.Length < 14)
                {
                    string estrutMensagem;

                    estrutMensagem = Properties.Resources.msgCNPJ_INVALIDO;

                    frmMensagem frmMsg = new frmMensagem();

                    SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    this.txtCnpj.Focus();
                    this.txtCnpj.SelectionStart = 0;
                    return false;
                }
            }
            else
            {
                strTexto = FormatarSomenteNumerico(this.txtCpf.Text);
                if (strTexto == "")
                {
                    string estrutMensagem;

                    estrutMensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CPF;

                    frmMensagem frmMsg = new frmMensagem();

                    SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    this.txtCpf.Focus();
                    this.txtCpf.SelectionStart = 0;
                    return false;
                }

                // A CPF needs 11 digits; fewer, for example "123.456.78_-__" giving 8 digits,
                // shows the invalid-CPF notice.
                if (strTexto.Length < 11)
                {
                    string estrutMensagem;

                    estrutMensagem = Properties.Resources.msgCPF_INVALIDO;

                    frmMensagem frmMsg = new frmMensagem();

                    SetarMensagem(this.Text, estrutMensagem, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    this.txtCpf.Focus();
                    this.txtCpf.SelectionStart = 0;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Removes underscores, dots, hyphens, slashes and spaces and keeps every other character.
        /// If strTexto is null, the exception from Replace is swallowed and the empty initial value
        /// is returned.
        /// </summary>
        private string FormatarSomenteNumerico(string strTexto)
        {
            string estrutMensagem = "";

            try
            {
                // Each mask character is first turned into a space so that one final pass can
                // remove them all, together with any spaces already present.
                estrutMensagem = strTexto.Replace('_', ' ');
                estrutMensagem = estrutMensagem.Replace('.', ' ');
                estrutMensagem = estrutMensagem.Replace('-', ' ');
                estrutMensagem = estrutMensagem.Replace('/', ' ');
                estrutMensagem = estrutMensagem.Replace(" ", "");
            }
            catch
            {
            }

            return estrutMensagem;
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento disparado ao exibir a tela na memória
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEmpregador_Load(object sender, EventArgs e)
        {
            // The layout is restored before the data is filled, so the loaded values are written
            // into the restored controls.
            Interface.RecuperarLayout(this, null, null, 0);
            PreencherEmpregador();
        }

        /// <summary>
        /// Evento disparado ao pressionar uma tecla no texto CEI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCei_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 48 to 57 are the character codes of '0' to '9' and 8 is Backspace; any other key is
            // swallowed, so only digits can be typed here, up to the MaxLength of 12.
            int whatKey = Convert.ToInt16(e.KeyChar);

            if (((whatKey >= 48) && (whatKey <= 57)) || whatKey == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Evento disparado ao marcar a opção de CNPJ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optCnpj_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons are in one group box, so a switch raises this handler and
            // optCpf_CheckedChanged; both leave the same Enabled state.
            if (this.optCnpj.Checked)
            {
                txtCnpj.Enabled = true;
                txtCpf.Enabled = false;
            }
            else
            {
                txtCnpj.Enabled = false;
                txtCpf.Enabled = true;
            }
        }

        /// <summary>
        /// Evento disparado ao marcar a opção de CPF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optCpf_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optCpf.Checked)
            {
                txtCnpj.Enabled = false;
                txtCpf.Enabled = true;
            }
            else
            {
                txtCnpj.Enabled = true;
                txtCpf.Enabled = false;
            }
        }

        /// <summary>
        /// Evento disparado ao clicar no botão de "Cancelar"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            //Fechar a tela
            this.Close();
        }

        /// <summary>
        /// Evento disparado ao clicar no botão "Gravar" 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGravarAjusteBio_Click(object sender, EventArgs e)
        {
            //Chamar método para chacar todos os testes de campos obrigatórios
            if (ChecarCampos())
            {
                // Saving happens only after every required-field check passes; a failed check has
                // already shown its notice and focused the field.
                GravarEmpregador();
            }
        }
        #endregion

        /// <summary>
        /// Moves the caret to just after the last typed digit, so a click into a partly filled mask
        /// does not land in the middle. The offset counts the mask literals of "99.999.999/9999-99"
        /// that come before that point: for example, 5 digits gives 5 + 1 = 6, right after
        /// "12.345", and 14 digits gives 18, the end of the text. A longer digit string leaves the
        /// caret where the click put it.
        /// </summary>
        private void txtCnpj_MouseClick(object sender, MouseEventArgs e)
        {
            String data;
            data = this.FormatarSomenteNumerico(this.txtCnpj.Text);

            switch (data.Length)
            {
                case 0:
                case 1:
                case 2:
                    this.txtCnpj.SelectionStart = data.Length;
                    break;
                case 3:
                case 4:
                case 5:
                    this.txtCnpj.SelectionStart = data.Length + 1;
                    break;
                case 6:
                case 7:
                case 8:
                    this.txtCnpj.SelectionStart = data.Length + 2;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    this.txtCnpj.SelectionStart = data.Length + 3;
                    break;
                case 13:
                case 14:
                    this.txtCnpj.SelectionStart = data.Length + 4;
                    break;
            }
        }

        /// <summary>
        /// Same caret placement for the mask "999.999.999-99". For example, 7 digits passes two
        /// dots, so 7 + 2 = 9 places the caret after "123.456.7", and 11 digits gives 14, the end
        /// of the text.
        /// </summary>
        private void txtCpf_MouseClick(object sender, MouseEventArgs e)
        {
            String data;
            data = this.FormatarSomenteNumerico(this.txtCpf.Text);

            switch (data.Length)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    this.txtCpf.SelectionStart = data.Length;
                    break;
                case 4:
                case 5:
                case 6:
                    this.txtCpf.SelectionStart = data.Length + 1;
                    break;
                case 7:
                case 8:
                case 9:
                    this.txtCpf.SelectionStart = data.Length + 2;
                    break;
                case 10:
                case 11:
                    this.txtCpf.SelectionStart = data.Length + 3;
                    break;
            }
            
        }

        private void frmEmpregador_KeyUp(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview to true, so F1 reaches this form handler even while a
            // child control has focus.
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
