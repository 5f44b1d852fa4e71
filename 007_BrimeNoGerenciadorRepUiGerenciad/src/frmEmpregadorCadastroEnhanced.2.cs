/*
 * Windows Forms dialog that creates or edits an employer record: description, razão social, CEI
 * and either a CNPJ or a CPF. A caller opens it through ShowDialog(TipoBotao, Ent.Empregador),
 * which sets up the shared entity, domain object and message holder and prepares the action button
 * and fields for the chosen mode. When the action button is clicked, SetarCampos copies the
 * controls into _empregadorEnt, ChecarCampos validates them and asks the domain object about
 * duplicates, and then InserirEmpregador or AtualizarEmpregador saves. Every warning, success and
 * error is shown through frmMensagem using the single _mensagem instance, and only a successful
 * save makes ShowDialog return OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ClsIndex = BrimeNo.GerenciadorRep.Bi.Entidade.Index;

using Dominio = BrimeNo.GerenciadorRep.Bi.Dominio;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;
using Enums = BrimeNo.GerenciadorRep.Bi.Entidade.Enum;

using Framework = BrimeNo.Framework.Core;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Classes;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmEmpregadorCadastroEnhanced : Form
    {

        /// <summary>
        /// Entity the form reads and writes. InicializarClass creates it empty, Alterar mode
        /// replaces it with the caller's entity, SetarCampos fills it, and every domain call
        /// receives it.
        /// </summary>
        Bi.Entidade.Empregador _empregadorEnt;
        /// <summary>
        /// Domain object that performs the insert, the update, and the existence and multiple-CEI
        /// lookups. It is null until InicializarClass runs.
        /// </summary>
        Bi.Dominio.Empregador _empregador;

        /// <summary>
        /// Single message holder reused by every dialog. SetarMensagem overwrites all four of its
        /// fields before each frmMensagem is shown.
        /// </summary>
        Mensagem _mensagem;

        public frmEmpregadorCadastroEnhanced()
        {
            // Builds the controls and wires their events. The domain objects are not created here
            // but in TratarTipoEnvento, so the form must be opened through the
            // ShowDialog(TipoBotao, ...) overload before any handler uses them.
            InitializeComponent();
        }

        private void frmEmpregadorCadastroEnhanced_Load(object sender, EventArgs e)
        {
            // Passes the form to Interface.RecuperarLayout once it has loaded.
            Interface.RecuperarLayout(this);
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            // SetarCampos must run before ChecarCampos. The duplicate and multiple-CEI lookups
            // read _empregadorEnt, not the controls, so without this step they would check stale
            // or empty values.
            SetarCampos();
            if (ChecarCampos())
            {
                // The mode is recovered from the button caption that TratarTipoEnvento set. If the
                // caption matches neither resource, a successful validation leads to no save at
                // all.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                {
                    this.InserirEmpregador();
                }
                else if (btnEvento.Text.Equals(Properties.Resources.btnALTERAR))
                {    
                    this.AtualizarEmpregador();
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing here leaves _result at Cancel, so ShowDialog reports Cancel.
            this.Close();
        }

        private void txtCei_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits (character codes 48 to 57, '0' to '9') and backspace (8) are let
            // through. Setting Handled to true discards any other typed key.
            Int16 key = Convert.ToInt16(e.KeyChar);
            if ((key >= 48 && key <= 57) || (key == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void optCnpj_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the text box for the chosen document type and disables the other.
            // optCpf_CheckedChanged does the mirror image. Both radio buttons sit in the same
            // group box, so both handlers fire when the choice flips, and they end in the same
            // state.
            if (this.optCnpj.Checked == true)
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
            if (this.optCpf.Checked == true)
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


        private void txtCnpj_MouseClick(object sender, MouseEventArgs e)
        {
            // Puts the caret right after the last typed digit by counting the mask literals before
            // it in "99.999.999/9999-99": one literal after 3 digits, two after 6, three after 9
            // and four after 13. For example, 7 digits give 7 + 2 = 9, just past "12.345.67".
            string sTemp = FormatarSomenteNumerico(this.txtCnpj.Text);
            switch (sTemp.Length)
            {
                case 0:
                case 1:
                case 2:
                    this.txtCnpj.SelectionStart = sTemp.Length;
                    break;
                case 3:
                case 4:
                case 5:
                    this.txtCnpj.SelectionStart = sTemp.Length + 1;
                    break;
                case 6:
                case 7:
                case 8:
                    this.txtCnpj.SelectionStart = sTemp.Length + 2;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    this.txtCnpj.SelectionStart = sTemp.Length + 3;
                    break;
                case 13:
                case 14:
                    this.txtCnpj.SelectionStart = sTemp.Length + 4;
                    break;
            }
        }

        private void txtCpf_MouseClick(object sender, MouseEventArgs e)
        {
            // Same caret placement for the mask "999.999.999-99": one literal after 3 digits, two
            // after 6 and three after 9. For example, 5 digits give 5 + 1 = 6, just past "123.45".
            string sTemp = FormatarSomenteNumerico(this.txtCpf.Text);

            switch (sTemp.Length)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    this.txtCpf.SelectionStart = sTemp.Length;
                    break;

                case 4:
                case 5:
                case 6:
                    this.txtCpf.SelectionStart = sTemp.Length + 1;
                    break;

                case 7:
                case 8:
                case 9:
                    this.txtCpf.SelectionStart = sTemp.Length + 2;
                    break;

                case 10:
                case 11:
                    this.txtCpf.SelectionStart = sTemp.Length + 3;
                    break;
            }
        }

        private void InicializarClass()
        {
            // New instances are created each time the dialog is set up, so nothing from a previous
            // use carries over. In Alterar mode the entity is then replaced by the caller's.
            _empregadorEnt = new Ent.Empregador();
            _empregador = new Dominio.Empregador();

            _mensagem = new Mensagem();

        }

        public System.Windows.Forms.DialogResult ShowDialog(TipoBotao evento, Ent.Empregador empregadorEnt)
        {

            // Mode setup has to come before base.ShowDialog, which blocks until the form closes.
            TratarTipoEnvento(evento, empregadorEnt);

            base.ShowDialog();

            // Returns _result, not the base dialog result. It starts as Cancel, and only
            // a successful save sets it to OK.
            return _result;
            
        }

        /// <summary>
        /// Trata o tipo de evento que está sendo realizado (inclusão ou alteração)
        /// </summary>
        /// <param name="evento"></param>
        /// <param name="empregadorEnt"></param>
        private void TratarTipoEnvento(TipoBotao evento, Ent.Empregador empregadorEnt)
        {
            // Creates the entity, domain object and message holder before any mode branch, so
            // every mode has them, including Consultar and Excluir.
            InicializarClass(); 

            switch (evento)
            {
                // Insert mode keeps the fields as designed, with CNPJ selected, and gives the
                // button the btnINCLUIR caption that btnEvento_Click recognises.
                case TipoBotao.Inserir:
                    this.btnEvento.ImageIndex = 0;
                    this.btnEvento.Text = Properties.Resources.btnINCLUIR;
                    break;

                // Consultar only hides the action button. The fields stay empty because only
                // Alterar copies the entity into them.
                case TipoBotao.Consultar:
                    this.btnEvento.Visible = false;
                    break;

                // Excluir changes nothing, so the button keeps its designer caption.
                case TipoBotao.Excluir:
                    break;

                case TipoBotao.Alterar:
                    {
                        // From here on, SetarCampos writes into the entity the caller passed in,
                        // and AtualizarEmpregador sends that entity to the domain object.
                        _empregadorEnt = empregadorEnt;

                        this.btnEvento.ImageIndex = 4;
                        this.btnEvento.Text = Properties.Resources.btnALTERAR;

                        this.txbDescricao.Text = empregadorEnt.EmpregadorDesc;
                        this.txtRazaoSocial.Text = empregadorEnt.RazaoSocial;
                        this.txtCei.Text = empregadorEnt.Cei;

                            // Setting Checked raises the CheckedChanged handlers, which enable the
                            // matching text box and disable the other. Only the field for the
                            // stored document type is filled.
                            if (empregadorEnt.isCnpj)
                            {
                                this.optCnpj.Checked = true;
                                this.optCpf.Checked = false;
                                this.txtCnpj.Text = empregadorEnt.Cnpj;
                            }
                            else
                            {
                                this.optCpf.Checked = true;
                                this.optCnpj.Checked = false;
                                this.txtCpf.Text = empregadorEnt.Cpf;
                            }
                    }
                    break;
            }
        }

        /// <summary>
        /// Preenche os dados da classe de mensagem
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // Overwrites the shared _mensagem. Callers invoke this right before
            // frmMensagem.ShowDialog so the dialog shows the current values. detalheErro is null
            // for warnings and success messages.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        #region Tratamento campos formulario

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a warning,
        /// focuses the control at fault and returns false. The order is description, razão social,
        /// numeric CEI, then, for the selected document type, presence, check-digit validity and
        /// duplication.
        /// </summary>
        private bool ChecarCampos()
        {
            string sCampoFormatar = "";

            if (txbDescricao.Text.Trim() == "")
            {
                string sMensagemStatus = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO;
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                // Focus goes back to the first field that failed, so the user can correct it
                // straight away.
                txbDescricao.Focus();
                return false;
            }

            if (txtRazaoSocial.Text.Trim() == "")
            {
                string sMensagemStatus = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_RAZAO_SOCIAL;
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                txtRazaoSocial.Focus();
                return false;
            }
            
            // SetarCampos has already padded the CEI to twelve characters, or set twelve zeros
            // when it was empty. Twelve digits always fit in an Int64, so any conversion failure
            // is reported as a non-numeric CEI.
            if (txtCei.Text.Trim().Length > 0)
            {
                try
                {
                    Convert.ToInt64(txtCei.Text.Trim());
                }
                catch (Exception)
                {
                    string sMensagemStatus = Properties.Resources.msgCEI_DEVE_SER_NUMERICO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    txtCei.Focus();

                    return false;
                }
            }


            if (this.optCnpj.Checked)
            {
                sCampoFormatar = FormatarSomenteNumerico(this.txtCnpj.Text);
                // A blank mask reduces to "" and an all-zero number parses to 0; both are reported
                // as a missing CNPJ. The mask allows at most 14 digits, well within a long.
                if (sCampoFormatar == "" || long.Parse(sCampoFormatar) == 0)
                {
                    string sMensagemStatus = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CNPJ;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    this.txtCnpj.Focus();
                    // Moves the caret to the start of the mask so the number can be retyped from
                    // the first digit.
                    this.txtCnpj.SelectionStart = 0; 
                    return false;
                }

                // UIValidacoes.ValidaCNPJ validates the check digits, using only the digits.
                if (!BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Classes.UIValidacoes.ValidaCNPJ(sCampoFormatar))
                {
                    string sMensagemStatus = Properties.Resources.msgCNPJ_INVALIDO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    this.txtCnpj.Focus();
                    this.txtCnpj.SelectionStart = 0; 
                    return false;
                }

                // A CNPJ already in use is rejected only when VerificaMultiploCEI says the
                // document does not admit several CEIs. Because of &&, that second lookup runs
                // only when the first one found a record.
                if (VerificarExistenciaCnpj() && !this.VerificaMultiploCEI())
                {
                    string sMensagemStatus = Properties.Resources.msgAVISO_CNPJ_JA_ESTA_SENDO_UTILIZADAO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    this.txtCnpj.Focus();
                    return false;
                }

            }
            else
            {
                sCampoFormatar = FormatarSomenteNumerico(this.txtCpf.Text);
                // Only an empty CPF counts as missing here. Any digits, zeros included, go on to
                // ValidaCPF.
                if (sCampoFormatar == "")
                {
                    string sMensagemStatus = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CPF;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    this.txtCpf.Focus();
                    this.txtCpf.SelectionStart = 0; 
                    return false;
                }

                if (!BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Classes.UIValidacoes.ValidaCPF(sCampoFormatar))
                {
                    string sMensagemStatus = Properties.Resources.msgCPF_INVALIDO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    this.txtCpf.Focus();
                    this.txtCpf.SelectionStart = 0; 
                    return false;
                }

                // Same duplicate rule as for CNPJ: the CPF is rejected only when it exists and the
                // document does not admit multiple CEIs.
                if (VerificarExistenciaCpf() && !this.VerificaMultiploCEI())
                {
                    string sMensagemStatus = Properties.Resources.msgAVISO_CPF_JA_ESTA_SENDO_UTILIZADAO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, sMensagemStatus, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    this.txtCpf.Focus();
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Colocar os dados do form no objeto
        /// </summary>
        private void SetarCampos()
        {
            // Receives the cleaned razão social from RemoveCaracteresEspeciais. The cleaned text
            // replaces the typed value only when that call returns true.
            String outValue = String.Empty;

            _empregadorEnt.RazaoSocial = txtRazaoSocial.Text;
            _empregadorEnt.EmpregadorDesc = this.txbDescricao.Text.ToUpper();

            if (Bi.Dominio.Ferramentas.RemoveCaracteresEspeciais(_empregadorEnt.RazaoSocial, out outValue))
            {
                _empregadorEnt.RazaoSocial = outValue;
            }

            if (this.txtCei.Text.Length > 0)
            {
                // Left-pads with zeros to twelve characters, so "4567" becomes "000000004567".
                // Text of twelve or more characters is left unchanged.
                _empregadorEnt.Cei = this.txtCei.Text.PadLeft(12, Convert.ToChar("0"));
            }
            else
            {
                // An empty CEI is stored as twelve zeros, and the text box is updated to match. A
                // second click then validates and saves the same value.
                _empregadorEnt.Cei = "000000000000";
                this.txtCei.Text = "000000000000";
            }

            if (optCnpj.Checked)
            {
                _empregadorEnt.isCnpj = true;
                // The text comes straight from the masked box, not from FormatarSomenteNumerico.
                // The other document field is blanked so the entity carries only one of the two.
                _empregadorEnt.Cnpj = this.txtCnpj.Text;
                _empregadorEnt.Cpf = "";
            }    
            else
            {
                _empregadorEnt.isCnpj = false;
                _empregadorEnt.Cpf = this.txtCpf.Text;
                _empregadorEnt.Cnpj = "";
            }
        }

        /// <summary>
        /// Reduces a masked value to its digits by turning each underscore, dot, hyphen and slash
        /// into a space, then removing every space. For example, "12.345.6__/____-__" becomes
        /// "123456". Other characters are kept. If anything throws, as with a null input, the
        /// exception is swallowed and "" is returned.
        /// </summary>
        private string FormatarSomenteNumerico(string strTexto)
        {
            string strSmenteNumero = "";
            try
            {
                strSmenteNumero = strTexto.Replace('_', ' ');

                strSmenteNumero = strSmenteNumero.Replace('.', ' ');
                strSmenteNumero = strSmenteNumero.Replace('-', ' ');
                strSmenteNumero = strSmenteNumero.Replace('/', ' ');
                strSmenteNumero = strSmenteNumero.Replace(" ", "");
            }
            catch
            {
            }
            return strSmenteNumero;
        }

        #endregion

        /// <summary>
        /// Metodo responsavel pela Alteração da Empresa já cadastrada no sistema
        /// </summary>
        private void AtualizarEmpregador()
        {
            // The domain result is treated as a row count. Only a positive value shows the success
            // message, sets _result to OK and closes; zero or less leaves the form open with no
            // message.
            try
            {
                int retorno = 0;
                retorno = _empregador.AtualizarEmpregadores(_empregadorEnt, CommandType.Text);
                if (retorno > 0)
                {
                    string mensagemStatus = Properties.Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    _result = System.Windows.Forms.DialogResult.OK;
                    // Closing only after the message dialog returns means the user sees the
                    // confirmation before the form disappears.
                    this.Close();
                }
            }
            catch (Framework.AppBrimenoException exApp)
            {
                // Application exceptions go to the "Politica Erro Tratado" policy and are always
                // reported in the form. The detail is built from the inner exception's
                // Data["mensagem"] entry and the outer message.
                bool rethrow = ExceptionPolicy.HandleException(exApp, "Politica Erro Tratado");

                string mensagemStatus = Properties.Resources.errALTERAR;
                string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                        , exApp.InnerException.Data["mensagem"].ToString()
                                                        , exApp.Message);
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // Any other exception goes through the "Politica Ui" policy, which decides whether
                // it is rethrown to the caller or shown here with its message.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string mensagemStatus = Properties.Resources.errALTERAR;
                    string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }

        }

        /// <summary>
        /// Metodo responsavel pela inclusão da empresa que está sendo configurada pelo usuario
        /// </summary>
        private void InserirEmpregador()
        {
            // Same flow as AtualizarEmpregador, but it calls InserirEmpregador and uses the
            // inclusion messages. A positive return is the only success signal.
            try
            {
                int retorno = 0;
                retorno = _empregador.InserirEmpregador(_empregadorEnt, CommandType.Text);
                if (retorno > 0)
                {
                    string mensagemStatus = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    _result = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Framework.AppBrimenoException exApp)
            {
                bool rethrow = ExceptionPolicy.HandleException(exApp, "Politica Erro Tratado");

                string mensagemStatus = Properties.Resources.errINCLUIR;
                string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                        , exApp.InnerException.Data["mensagem"].ToString()
                                                        , exApp.Message);
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string mensagemStatus = Properties.Resources.errINCLUIR;
                    string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Verificar no banco de dado se a razao Social (Nome da Empresa que esta sendo cadastrada) já existe no banco de dados 
        /// </summary>
        /// <returns></returns>
        private bool VerificarExistenciaRazaoSocial()
        {
            // Errors are reported in the form and leave the result false, so a failed lookup reads
            // as no record found.
            bool encontradoRegistro = false;

            try
            {
                encontradoRegistro = _empregador.ExisteRazaoSocial(_empregadorEnt, CommandType.Text);
            }
            catch (Framework.AppBrimenoException exApp)
            {
                bool rethrow = ExceptionPolicy.HandleException(exApp, "Politica Erro Tratado");

                string mensagemStatus = Properties.Resources.errINCLUIR;
                string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                        , exApp.InnerException.Data["mensagem"].ToString()
                                                        , exApp.Message);
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string mensagemStatus = Properties.Resources.errINCLUIR;
                    string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }
            return encontradoRegistro;
        }

        /// <summary>
        /// Verificar no banco de dados se o CNPJ informado já existe
        /// </summary>
        /// <returns></returns>
        private bool VerificarExistenciaCnpj()
        {
            // Looks up the CNPJ held in _empregadorEnt, so SetarCampos must have run first. On any
            // error the method shows it and returns false, which ChecarCampos treats as not in
            // use.
            bool encontradoRegistro = false;

            try
            {
                encontradoRegistro = this._empregador.ExisteCnpj(_empregadorEnt, CommandType.Text);
            }
            catch (Framework.AppBrimenoException exApp)
            {
                bool rethrow = ExceptionPolicy.HandleException(exApp, "Politica Erro Tratado");

                string mensagemStatus = Properties.Resources.errINCLUIR;
                string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                        , exApp.InnerException.Data["mensagem"].ToString()
                                                        , exApp.Message);
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string mensagemStatus = Properties.Resources.errINCLUIR;
                    string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }
            return encontradoRegistro;
        }

        /// <summary>
        /// Verificar se o documento informado admite multiplos CEI
        /// </summary>
        /// <returns></returns>
        private bool VerificaMultiploCEI()
        {
            // Returns true when the domain object reports that the entity's document admits
            // several CEIs. An error is shown and yields false, which makes ChecarCampos reject a
            // found duplicate.
            bool encontradoRegistro = false;

            try
            {
                encontradoRegistro = this._empregador.VerificaMultiploCEI(_empregadorEnt, CommandType.Text);
            }
            catch (Framework.AppBrimenoException exApp)
            {
                bool rethrow = ExceptionPolicy.HandleException(exApp, "Politica Erro Tratado");

                string mensagemStatus = Properties.Resources.errINCLUIR;
                string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                        , exApp.InnerException.Data["mensagem"].ToString()
                                                        , exApp.Message);
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string mensagemStatus = Properties.Resources.errINCLUIR;
                    string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }
            return encontradoRegistro;
        }

        /// <summary>
        /// Verificar no banco de dados se o CPF informado já existe
        /// </summary>
        /// <returns></returns>
        private bool VerificarExistenciaCpf()
        {
            // CPF counterpart of VerificarExistenciaCnpj, reading the CPF from _empregadorEnt.
            // Errors here also yield false.
            bool encontradoRegistro = false;

            try
            {
                encontradoRegistro = this._empregador.ExisteCpf(_empregadorEnt, CommandType.Text);
            }
            catch (Framework.AppBrimenoException exApp)
            {
                bool rethrow = ExceptionPolicy.HandleException(exApp, "Politica Erro Tratado");

                string mensagemStatus = Properties.Resources.errINCLUIR;
                string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                        , exApp.InnerException.Data["mensagem"].ToString()
                                                        , exApp.Message);
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;
                else
                {
                    string mensagemStatus = Properties.Resources.errINCLUIR;
                    string detalheMensagem = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheMensagem);
                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }
            return encontradoRegistro;
        }

        /// <summary>
        /// Wired to the form's KeyPress event but takes no action.
        /// </summary>
        private void frmEmpregadorCadastroEnhanced_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void frmEmpregadorCadastroEnhanced_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so F1 reaches this handler even while a
            // child control has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        #region Declaração de Componentes
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.ImageList imgBotao;
        /// <summary>
        /// Action button whose caption, set per mode, tells btnEvento_Click whether to insert or
        /// update.
        /// </summary>
        private System.Windows.Forms.Button btnEvento;
        /// <summary>
        /// Stays Cancel until a save succeeds; ShowDialog returns this value.
        /// </summary>
        private System.Windows.Forms.DialogResult _result = System.Windows.Forms.DialogResult.Cancel;
        private System.Windows.Forms.GroupBox grbEmpregador;
        /// <summary>
        /// Free text limited to 12 characters by MaxLength and to typed digits by txtCei_KeyPress.
        /// SetarCampos pads it to 12.
        /// </summary>
        private System.Windows.Forms.TextBox txtCei;
        private System.Windows.Forms.Label lblCei;
        /// <summary>
        /// Masked as "999.999.999-99" and disabled at start, because CNPJ is the default choice.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtCpf;
        /// <summary>
        /// Masked as "99.999.999/9999-99". Its Text keeps the mask punctuation, which
        /// FormatarSomenteNumerico strips before validation.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtCnpj;
        private System.Windows.Forms.RadioButton optCpf;
        /// <summary>
        /// Checked in the designer, so a new employer starts as CNPJ.
        /// </summary>
        private System.Windows.Forms.RadioButton optCnpj;
        private System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label lblRazaoSocial;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.Label lblDescricaoEmpresa;
        /// <summary>
        /// Container that owns imgBotao; Dispose releases it.
        /// </summary>
        private IContainer components;
        #endregion

        #region Codigo gerado pelo Componete

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout: it builds the controls, sets masks, lengths and colours, and
        /// wires every event handler this form defines.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmpregadorCadastroEnhanced));
            this.btnCancelar = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.btnEvento = new System.Windows.Forms.Button();
            this.grbEmpregador = new System.Windows.Forms.GroupBox();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.lblDescricaoEmpresa = new System.Windows.Forms.Label();
            this.txtCei = new System.Windows.Forms.TextBox();
            this.lblCei = new System.Windows.Forms.Label();
            this.txtCpf = new System.Windows.Forms.MaskedTextBox();
            this.txtCnpj = new System.Windows.Forms.MaskedTextBox();
            this.optCpf = new System.Windows.Forms.RadioButton();
            this.optCnpj = new System.Windows.Forms.RadioButton();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lblRazaoSocial = new System.Windows.Forms.Label();
            this.grbEmpregador.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(368, 240);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // imgBotao
            // 
            this.imgBotao.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBotao.ImageStream")));
            this.imgBotao.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBotao.Images.SetKeyName(0, "Novo.ico");
            this.imgBotao.Images.SetKeyName(1, "Excluir.ico");
            this.imgBotao.Images.SetKeyName(2, "Procurar.ico");
            this.imgBotao.Images.SetKeyName(3, "Sair.ico");
            this.imgBotao.Images.SetKeyName(4, "Order.ico");
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(246, 240);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(104, 23);
            this.btnEvento.TabIndex = 1;
            this.btnEvento.Text = "&Incluir";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // grbEmpregador
            // 
            this.grbEmpregador.Controls.Add(this.txbDescricao);
            this.grbEmpregador.Controls.Add(this.lblDescricaoEmpresa);
            this.grbEmpregador.Controls.Add(this.txtCei);
            this.grbEmpregador.Controls.Add(this.lblCei);
            this.grbEmpregador.Controls.Add(this.txtCpf);
            this.grbEmpregador.Controls.Add(this.txtCnpj);
            this.grbEmpregador.Controls.Add(this.optCpf);
            this.grbEmpregador.Controls.Add(this.optCnpj);
            this.grbEmpregador.Controls.Add(this.txtRazaoSocial);
            this.grbEmpregador.Controls.Add(this.lblRazaoSocial);
            this.grbEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbEmpregador.Location = new System.Drawing.Point(12, 12);
            this.grbEmpregador.Name = "grbEmpregador";
            this.grbEmpregador.Size = new System.Drawing.Size(454, 222);
            this.grbEmpregador.TabIndex = 0;
            this.grbEmpregador.TabStop = false;
            this.grbEmpregador.Text = "Empregador";
            // 
            // txbDescricao
            // 
            this.txbDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricao.Location = new System.Drawing.Point(136, 25);
            this.txbDescricao.MaxLength = 150;
            this.txbDescricao.Name = "txbDescricao";
            this.txbDescricao.Size = new System.Drawing.Size(296, 20);
            this.txbDescricao.TabIndex = 0;
            // 
            // lblDescricaoEmpresa
            // 
            this.lblDescricaoEmpresa.AutoSize = true;
            this.lblDescricaoEmpresa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescricaoEmpresa.Location = new System.Drawing.Point(13, 28);
            this.lblDescricaoEmpresa.Name = "lblDescricaoEmpresa";
            this.lblDescricaoEmpresa.Size = new System.Drawing.Size(67, 13);
            this.lblDescricaoEmpresa.TabIndex = 20;
            this.lblDescricaoEmpresa.Text = "Empregador:";
            // 
            // txtCei
            // 
            this.txtCei.Location = new System.Drawing.Point(136, 182);
            this.txtCei.MaxLength = 12;
            this.txtCei.Name = "txtCei";
            this.txtCei.Size = new System.Drawing.Size(212, 20);
            this.txtCei.TabIndex = 6;
            this.txtCei.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCei_KeyPress);
            // 
            // lblCei
            // 
            this.lblCei.AutoSize = true;
            this.lblCei.Location = new System.Drawing.Point(16, 185);
            this.lblCei.Name = "lblCei";
            this.lblCei.Size = new System.Drawing.Size(27, 13);
            this.lblCei.TabIndex = 18;
            this.lblCei.Text = "CEI:";
            // 
            // txtCpf
            // 
            this.txtCpf.Enabled = false;
            this.txtCpf.Location = new System.Drawing.Point(136, 140);
            this.txtCpf.Mask = "999.999.999-99";
            this.txtCpf.Name = "txtCpf";
            this.txtCpf.Size = new System.Drawing.Size(212, 20);
            this.txtCpf.TabIndex = 5;
            this.txtCpf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCpf_MouseClick);
            // 
            // txtCnpj
            // 
            this.txtCnpj.Location = new System.Drawing.Point(136, 98);
            this.txtCnpj.Mask = "99.999.999/9999-99";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(212, 20);
            this.txtCnpj.TabIndex = 3;
            this.txtCnpj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCnpj_MouseClick);
            // 
            // optCpf
            // 
            this.optCpf.AutoSize = true;
            this.optCpf.Location = new System.Drawing.Point(16, 143);
            this.optCpf.Name = "optCpf";
            this.optCpf.Size = new System.Drawing.Size(48, 17);
            this.optCpf.TabIndex = 4;
            this.optCpf.Text = "CPF:";
            this.optCpf.UseVisualStyleBackColor = true;
            this.optCpf.CheckedChanged += new System.EventHandler(this.optCpf_CheckedChanged);
            // 
            // optCnpj
            // 
            this.optCnpj.AutoSize = true;
            this.optCnpj.Checked = true;
            this.optCnpj.Location = new System.Drawing.Point(16, 101);
            this.optCnpj.Name = "optCnpj";
            this.optCnpj.Size = new System.Drawing.Size(55, 17);
            this.optCnpj.TabIndex = 2;
            this.optCnpj.TabStop = true;
            this.optCnpj.Text = "CNPJ:";
            this.optCnpj.UseVisualStyleBackColor = true;
            this.optCnpj.CheckedChanged += new System.EventHandler(this.optCnpj_CheckedChanged);
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(136, 60);
            this.txtRazaoSocial.MaxLength = 150;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(296, 20);
            this.txtRazaoSocial.TabIndex = 1;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRazaoSocial.Location = new System.Drawing.Point(13, 63);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(73, 13);
            this.lblRazaoSocial.TabIndex = 12;
            this.lblRazaoSocial.Text = "Razão Social:";
            // 
            // frmEmpregadorCadastroEnhanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(478, 275);
            this.Controls.Add(this.grbEmpregador);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEmpregadorCadastroEnhanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro Empregador";
            this.Load += new System.EventHandler(this.frmEmpregadorCadastroEnhanced_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEmpregadorCadastroEnhanced_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEmpregadorCadastroEnhanced_KeyUp);
            this.grbEmpregador.ResumeLayout(false);
            this.grbEmpregador.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
