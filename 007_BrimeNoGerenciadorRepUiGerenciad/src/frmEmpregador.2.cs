/*
 * Shows and saves the employer record of one RepBase in a modal dialog. ShowDialog(RepBase) stores
 * the rep, creates the shared message and entity objects, then blocks until the form closes and
 * returns _result. On load the layout is restored and PesquisarEmpregador fills the controls. The
 * save button runs ChecarCampos and, if that passes, GravarEmpregador, which writes the controls
 * back through AtualizarEmpregador and closes with OK. Every dialog box reuses the one _mensagem
 * object, filled by SetarMensagem just before a new frmMensagem shows it, so the overload taking a
 * RepBase must be used to open the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmEmpregador : Form
    {
        /// <summary>
        /// Set only by ShowDialog(RepBase); the load and save paths read RepId and Empregador from
        /// it.
        /// </summary>
        private RepBase _rep;
        /// <summary>
        /// Replaced by the loaded record on form load and then edited in place on save, so values
        /// the code here never touches go back to AtualizarEmpregador as they were loaded.
        /// </summary>
        private GerenciadorRep.Bi.Entidade.Empregador _empregadorEnt;
        private Mensagem _mensagem;
        /// <summary>
        /// Stays Cancel unless GravarEmpregador finishes its update without an exception, so
        /// closing or cancelling returns Cancel.
        /// </summary>
        private DialogResult _result = DialogResult.Cancel;

        public frmEmpregador()
        {
            InitializeComponent();
        }

        #region Metodos

        /// <summary>
        /// Form.ShowDialog blocks until the form closes, so _result is read only after Load, any
        /// saves and Close have run.
        /// </summary>
        public DialogResult ShowDialog(RepBase rep)
        {
            _rep = rep;
            InicializarClasses();
            this.ShowDialog();
            return _result;
        }

        /// <summary>
        /// One Mensagem instance serves every message box this form opens.
        /// </summary>
        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
            _empregadorEnt = new GerenciadorRep.Bi.Entidade.Empregador();
        }

        /// <summary>
        /// Loads the record by RepId and copies it into the controls. isCnpj decides which radio
        /// button is checked; the other document box is cleared and disabled, so only one of CNPJ
        /// and CPF is ever editable.
        /// </summary>
        private void PreencherEmpregador()
        {
            try
            {
                int idRep = _rep.RepId;
                _empregadorEnt = _rep.Empregador.PesquisarEmpregador(idRep, CommandType.Text);
                this.txtRazaoSocial.Text = _empregadorEnt.RazaoSocial;
                // Puts the caret at the start so a long name shows from its first character.
                this.txtRazaoSocial.SelectionStart = (0);
                this.txtCei.Text = _empregadorEnt.Cei;

                if (_empregadorEnt.isCnpj)
                {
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
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Resources.errCONSULTAR;
                // The detail text joins Data["mensagem"] of the inner exception with the outer
                // message, so this branch needs an inner exception carrying that key.
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem mensagem_custom = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                mensagem_custom.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                // The exception handling block returns true when the named policy asks for a
                // rethrow; throw; keeps the original stack trace, and no message box is shown in
                // that case.
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string titulo = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem mensagem_custom = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                mensagem_custom.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Copies the controls into the entity, clearing the document that is not selected so only
        /// the chosen CNPJ or CPF is stored. It then calls the update; any result that does not
        /// throw sets OK and closes the form.
        /// </summary>
        private void GravarEmpregador()
        {
            int retorno = 0;

            _empregadorEnt.RazaoSocial = this.txtRazaoSocial.Text;
            _empregadorEnt.Cei = this.txtCei.Text;

            if (this.optCnpj.Checked)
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

                retorno = _rep.Empregador.AtualizarEmpregador(_empregadorEnt, CommandType.Text);

                // A return of 0 shows no success message, but the form still closes with OK below.
                if (retorno > 0)
                {
                    string titulo = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem mensagem_custom = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Concluido, null);
                    mensagem_custom.ShowDialog(_mensagem, this);
                }

                _result = DialogResult.OK;

                this.Close();
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Resources.errGRAVAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem mensagem_custom = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                mensagem_custom.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string titulo = Resources.errGRAVAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem mensagem_custom = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                mensagem_custom.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Overwrites all four fields of the shared message; passing null for the detail clears any
        /// error text left from an earlier call.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Checks the fields in order and stops at the first failure, showing a warning, focusing
        /// the bad field and returning false. The razão social must be non-blank after trimming.
        /// The selected document, with mask characters removed, must be non-empty and have at least
        /// 14 characters for CNPJ or 11 for CPF; only the count is tested. For example, CNPJ
        /// "12.345.678/0001-9_" becomes "1234567800019", which has 13 characters and is rejected.
        /// </summary>
        private bool ChecarCampos()
        {
            string texto = "";

            if (this.txtRazaoSocial.Text.Trim() == "")
            {
                string titulo = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_RAZAO_SOCIAL;
                frmMensagem mensagem_custom = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                mensagem_custom.ShowDialog(_mensagem, this);
                this.txtRazaoSocial.Focus();
                return false;
            }

            if (this.optCnpj.Checked)
            {
                // Only the box whose radio button is checked is validated; the other one is
                // ignored and cleared on save.
                texto = this.FormatarSomenteNumerico(this.txtCnpj.Text);
                if (texto == "")
                {
                    string titulo = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CNPJ;
                    frmMensagem mensagem_custom = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    mensagem_custom.ShowDialog(_mensagem, this);
                    this.txtCnpj.Focus();
                    this.txtCnpj.SelectionStart = 0;
                    return false;
                }
                if (texto.Length < 14)
                {
                    string titulo = Resources.msgCNPJ_INVALIDO;
                    frmMensagem mensagem_custom = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    mensagem_custom.ShowDialog(_mensagem, this);
                    this.txtCnpj.Focus();
                    this.txtCnpj.SelectionStart = 0;
                    return false;
                }
            }
            else
            {
                texto = this.FormatarSomenteNumerico(this.txtCpf.Text);
                if (texto == "")
                {
                    string titulo = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CPF;
                    frmMensagem mensagem_custom = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    mensagem_custom.ShowDialog(_mensagem, this);
                    this.txtCpf.Focus();
                    this.txtCpf.SelectionStart = 0;
                    return false;
                }
                if (texto.Length < 11)
                {
                    string titulo = Resources.msgCPF_INVALIDO;
                    frmMensagem mensagem_custom = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Aviso, null);
                    mensagem_custom.ShowDialog(_mensagem, this);
                    this.txtCpf.Focus();
                    this.txtCpf.SelectionStart = 0;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Turns underscores, dots, hyphens and slashes into spaces, then removes all spaces. Any
        /// other character, such as a letter, is kept. Example: "123.456.789-0_" gives
        /// "1234567890". If strTexto is null, Replace throws, the empty catch swallows it, and ""
        /// is returned, so callers treat it as an empty field.
        /// </summary>
        private string FormatarSomenteNumerico(string strTexto)
        {
            string strRetorno = "";

            try
            {
                strRetorno = strTexto.Replace('_', ' ');
                strRetorno = strRetorno.Replace('.', ' ');
                strRetorno = strRetorno.Replace('-', ' ');
                strRetorno = strRetorno.Replace('/', ' ');
                strRetorno = strRetorno.Replace(" ", "");
            }
            catch { }

            return strRetorno;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Restores the saved layout before the data is loaded into the controls.
        /// </summary>
        private void frmEmpregador_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false, null, null, 0);
            PreencherEmpregador();
        }

        private void txtCei_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert.ToInt16 on a char gives its UTF-16 code, so 48 to 57 are the digits 0 to 9
            // and 8 is backspace.
            int iCode = Convert.ToInt16(e.KeyChar);
            if ((iCode >= 48 && iCode <= 57) || iCode == 8)
            {
                e.Handled = false;
            }
            else
            {
                // Handled = true drops the key, so typing puts only digits into the CEI box; other
                // keys, including control keys, are ignored.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mirrors optCpf_CheckedChanged, so whichever radio button raises the event, exactly one
        /// document box ends up enabled.
        /// </summary>
        private void optCnpj_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optCnpj.Checked)
            {
                this.txtCnpj.Enabled = true;
                this.txtCpf.Enabled = false;
            }
            else
            {
                this.txtCnpj.Enabled = false;
                this.txtCpf.Enabled = true;
            }
        }

        private void optCpf_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optCpf.Checked)
            {
                this.txtCnpj.Enabled = false;
                this.txtCpf.Enabled = true;
            }
            else
            {
                this.txtCnpj.Enabled = true;
                this.txtCpf.Enabled = false;
            }
        }

        /// <summary>
        /// Closing here leaves _result at Cancel.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saving runs only after every field passes validation.
        /// </summary>
        private void btnGravarAjusteBio_Click(object sender, EventArgs e)
        {
            if (ChecarCampos())
            {
                this.GravarEmpregador();
            }
        }

        /// <summary>
        /// Places the caret right after the last digit typed, counting the mask separators before
        /// it. The offsets assume a separator after the 2nd, 5th, 8th and 12th digit. For example,
        /// 9 digits gives 9 + 3 = 12 and 13 digits gives 13 + 4 = 17. With more than 14 characters
        /// no case matches and the caret stays where it was clicked.
        /// </summary>
        private void txtCnpj_MouseClick(object sender, MouseEventArgs e)
        {
            string strCnpj = FormatarSomenteNumerico(this.txtCnpj.Text);

            switch (strCnpj.Length)
            {
                case 0:
                case 1:
                case 2:
                    this.txtCnpj.SelectionStart = strCnpj.Length;
                    break;
                case 3:
                case 4:
                case 5:
                    this.txtCnpj.SelectionStart = strCnpj.Length + 1;
                    break;
                case 6:
                case 7:
                case 8:
                    this.txtCnpj.SelectionStart = strCnpj.Length + 2;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    this.txtCnpj.SelectionStart = strCnpj.Length + 3;
                    break;
                case 13:
                case 14:
                    this.txtCnpj.SelectionStart = strCnpj.Length + 4;
                    break;
            }
        }

        /// <summary>
        /// Same caret placement for the CPF box, with a separator after the 3rd, 6th and 9th digit.
        /// For example, 7 digits gives 7 + 2 = 9. More than 11 characters leaves the caret
        /// unchanged.
        /// </summary>
        private void txtCpf_MouseClick(object sender, MouseEventArgs e)
        {
            string strCpf = FormatarSomenteNumerico(this.txtCpf.Text);

            switch (strCpf.Length)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    this.txtCpf.SelectionStart = strCpf.Length;
                    break;
                case 4:
                case 5:
                case 6:
                    this.txtCpf.SelectionStart = strCpf.Length + 1;
                    break;
                case 7:
                case 8:
                case 9:
                    this.txtCpf.SelectionStart = strCpf.Length + 2;
                    break;
                case 10:
                case 11:
                    this.txtCpf.SelectionStart = strCpf.Length + 3;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// F1 opens the help for this form.
        /// </summary>
        private void frmEmpregador_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

    }
}
