/*
 * Dialog for inserting, editing or viewing an employer record. The caller opens it through the
 * ShowDialog overload, which sets up the mode before the modal loop starts; when editing, it also
 * loads the given entity into the controls. Clicking the action button copies the controls into
 * the shared _empregadorEnt entity. It then validates the fields in a fixed order, including
 * database lookups for an already registered CNPJ or CPF, and inserts or updates through the
 * domain object _empregador. Key handlers limit the numeric boxes to digits, and two radio buttons
 * choose which document box, CNPJ or CPF, is editable.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using System.Drawing;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Classe responsável pela Tela de Empregador
    /// </summary>
    public partial class frmEmpregadorCadastroEnhanced : Form
    {
        #region PROPRIEDADES

        private DialogResult _result = DialogResult.Cancel;
        /// <summary>
        /// Entity the form edits. InicializarClass gives it a fresh instance, Alterar mode replaces
        /// it with the caller's object, and SetarCampos fills it from the controls. The existence
        /// lookups and the insert and update calls all read it.
        /// </summary>
        private BrimeNo.GerenciadorRep.Bi.Entidade.Empregador _empregadorEnt = null;
        /// <summary>
        /// Domain object through which every database call in this form goes: insert, update and
        /// the existence lookups. It stays null until TratarTipoEnvento runs, so the form has to be
        /// opened through the two-argument ShowDialog.
        /// </summary>
        private BrimeNo.GerenciadorRep.Bi.Dominio.Empregador _empregador = null;
        /// <summary>
        /// Single message object reused for every frmMensagem dialog. SetarMensagem overwrites all
        /// four of its fields before each dialog, so nothing carries over from an earlier message.
        /// </summary>
        private Mensagem _mensagem = null;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// Construtor
        /// </summary>
        public frmEmpregadorCadastroEnhanced()
        {
            // Must come first, because the lines below read and change controls that
            // InitializeComponent creates.
            InitializeComponent();

            // The company code label and box show only when the registry setting
            // ArquivoCustomizado equals 1. When hidden in insert mode the box stays empty, and
            // SetarCampos then stores 0 as the company.
            lblCodigoEmpresa.Visible = RegistrySingleton.GetInstance().ArquivoCustomizado == 1;
            txtEmpresa.Visible = RegistrySingleton.GetInstance().ArquivoCustomizado == 1;

            // Without the EQUIPAMENTO_BRIMENO flag, the icon that InitializeComponent loaded from
            // resources is removed.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        #endregion

        #region METODOS
        /// <summary>
        /// Carregar Layout.
        /// </summary>
        private void frmEmpregadorCadastroEnhanced_Load(object sender, EventArgs e)
        {
            // Load fires inside ShowDialog, so this runs after TratarTipoEnvento has already set
            // the mode and filled the fields.
            Interface.RecuperarLayout(this); 
        }

        /// <summary>
        /// Evento do botão inclui ou alterar.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            // SetarCampos must run before ChecarCampos. The duplicate lookups inside validation
            // query with _empregadorEnt, so it must already hold the current CNPJ or CPF.
            // SetarCampos also turns an empty CEI box into fourteen zeros before validation sees
            // it.
            SetarCampos();
            if (ChecarCampos())
            {
                // The mode is read back from the button caption that TratarTipoEnvento set. If the
                // caption matches neither resource, the click ends after validation without
                // saving.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                {
                    InserirEmpregador();
                }
                else if (btnEvento.Text.Equals(Properties.Resources.btnALTERAR))
                {
                    AtualizarEmpregador();
                }
            }
        }

        /// <summary>
        /// Evento do botão Cancelar.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing here leaves _result at its initial Cancel.
            Close();
        }

        /// <summary>
        /// Não permite digitar caracteres.
        /// </summary>
        private void txtCei_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only character codes 48 to 57 (the digits 0 to 9) and 8 (backspace) get through; any
            // other key is marked handled and dropped. The designer also wires this handler to
            // txtEmpresa.
            int iChar = Convert.ToInt16(e.KeyChar);
            if ((iChar >= 48 && iChar <= 57) || (iChar == 8))
                e.Handled = false;
            else
                e.Handled = true;

        }

        /// <summary>
        /// Set a Formatação do CNPJ.
        /// </summary>
        private void txtCnpj_MouseClick(object sender, MouseEventArgs e)
        {
            // Puts the caret right after the last digit entered, stepping over the mask literals
            // in 99.999.999/9999-99. The offset added is the number of '.', '/' and '-' that come
            // before that point. For example, 5 digits ("12.345") put the caret at 5+1=6, and 12
            // digits ("12.345.678/9012") at 12+3=15.
            string strTexto = FormatarSomenteNumerico(txtCnpj.Text);
            switch (strTexto.Length)
            {
                case 0:
                case 1:
                case 2:
                    txtCnpj.SelectionStart = strTexto.Length;
                    break;

                case 3:
                case 4:
                case 5:
                    txtCnpj.SelectionStart = strTexto.Length + 1;
                    break;

                case 6:
                case 7:
                case 8:
                    txtCnpj.SelectionStart = strTexto.Length + 2;
                    break;

                case 9:
                case 10:
                case 11:
                case 12:
                    txtCnpj.SelectionStart = strTexto.Length + 3;
                    break;

                // With 13 or 14 digits, all four literals lie before the caret. For example, 13
                // digits ("12.345.678/9012-3") end at index 17.
                case 13:
                case 14:
                    txtCnpj.SelectionStart = strTexto.Length + 4;
                    break;
            }
        }

        /// <summary>
        /// Set a Formatação do CPF.
        /// </summary>
        private void txtCpf_MouseClick(object sender, MouseEventArgs e)
        {
            // Same caret placement for the CPF mask 999.999.999-99. For example, 4 digits
            // ("123.4") put the caret at 5, and 10 digits ("123.456.789-0") at 13. A length that
            // matches no case leaves the caret where the click put it.
            string strTexto = FormatarSomenteNumerico(txtCpf.Text);
            switch (strTexto.Length)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    txtCpf.SelectionStart = strTexto.Length;
                    break;

                case 4:
                case 5:
                case 6:
                    txtCpf.SelectionStart = strTexto.Length + 1;
                    break;

                case 7:
                case 8:
                case 9:
                    txtCpf.SelectionStart = strTexto.Length + 2;
                    break;

                case 10:
                case 11:
                    txtCpf.SelectionStart = strTexto.Length + 3;
                    break;
            }
        }

        /// <summary>
        /// Instancia as Classes usadas na Classe.
        /// </summary>
        private void InicializarClass()
        {
            // Runs on every mode setup. For Alterar, the new entity is replaced right afterwards
            // by the caller's object.
            _empregadorEnt = new BrimeNo.GerenciadorRep.Bi.Entidade.Empregador();
            _empregador = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Abrir Tela
        /// </summary>
        /// <param name="evento">Evento do botão</param>
        /// <param name="empregadorEnt">Empregador que será alterado</param>
        /// <returns></returns>
        public DialogResult ShowDialog(TipoBotao evento, BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empregadorEnt)
        {
            // Mode setup has to happen before the modal call, because ShowDialog blocks until the
            // form closes.
            TratarTipoEnvento(evento, empregadorEnt);
            ShowDialog();

            // _result starts as Cancel and becomes OK only after a save succeeds.
            return _result;
        }

        /// <summary>
        /// Trata o evento do botão.
        /// </summary>
        private void TratarTipoEnvento(TipoBotao evento, BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empregadorEnt)
        {
            // Called for every mode, so _empregador and _mensagem exist even in Consultar, where
            // the button is hidden.
            InicializarClass();
            switch (evento)
            {
                case TipoBotao.Inserir:
                    btnEvento.ImageIndex = ImagemBotao.INSERIR;
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    break;

                // Consultar only hides the action button. None of the fields are filled from
                // empregadorEnt in this mode.
                case TipoBotao.Consultar:
                    btnEvento.Visible = false;
                    break;

                case TipoBotao.Alterar:
                    // The caller's own entity object becomes _empregadorEnt. SetarCampos will
                    // later write the edited values into that object, whether or not the update
                    // succeeds.
                    _empregadorEnt = empregadorEnt;
                    btnEvento.ImageIndex = ImagemBotao.ALTERAR;
                    btnEvento.Text = Properties.Resources.btnALTERAR;
                    txbDescricao.Text = empregadorEnt.EmpregadorDesc;
                    txtRazaoSocial.Text = empregadorEnt.RazaoSocial;
                    txtCei.Text = empregadorEnt.Cei;
                    txtEmpresa.Text = empregadorEnt.Empresa.ToString();
                    txtConvencaoColetiva.Text = empregadorEnt.ConvencaoColetiva.Trim();

                    // Setting Checked raises the radios' CheckedChanged handlers, which enable the
                    // matching masked box and disable the other. Only the active document number
                    // is loaded into its box.
                    if (empregadorEnt.isCnpj)
                    {
                        optCnpj.Checked = true;
                        optCpf.Checked = false;
                        txtCnpj.Text = empregadorEnt.Cnpj;
                    }
                    else
                    {
                        optCpf.Checked = true;
                        optCnpj.Checked = false;
                        txtCpf.Text = empregadorEnt.Cpf;
                    }
                   
                    break;
            }
        }

        /// <summary>
        /// Seta a variável Mensagem.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // All four fields are assigned on every call; warnings pass null for detalheErro.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Checar se os dados estão corretos 
        /// para ser executado o evento
        /// </summary>
        /// <returns>bool true(sucesso) ou false(inválido)</returns>
        private bool ChecarCampos()
        {
            // Checks run in a fixed order: description, razão social, CEI, then CNPJ or CPF. The
            // first failure shows a warning, puts focus on that field and returns false, so the
            // later checks and lookups are skipped.
            string strTexto = "";
            string strMensagem;
            frmMensagem objFormMensagem;

            #region Descrição do Empregador
            if (txbDescricao.Text.Trim() == "")
            {
                strMensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO;
                objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                objFormMensagem.ShowDialog(_mensagem, this);
                txbDescricao.Focus();

                return false;
            }

            // Checking each character catches text that never went through the KeyPress filter,
            // such as the description loaded from the entity in Alterar mode.
            for (int iPosChar = 0; iPosChar < txbDescricao.Text.Length; iPosChar++)
            {
                if (!UIValidacoes.ValidaCaracteresInvalidos(txbDescricao.Text.Substring(iPosChar, 1), false))
                {
                    strMensagem = Properties.Resources.msgCARACTER_INVALIDO_EMPREGADOR;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txbDescricao.Focus();

                    return false;
                }
            }
            #endregion

            #region Razão Social
            if (txtRazaoSocial.Text.Trim() == "")
            {
                strMensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_RAZAO_SOCIAL;
                objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                objFormMensagem.ShowDialog(_mensagem, this);
                txtRazaoSocial.Focus();

                return false;
            }

            // Same per-character check as the description, with its own message.
            for (int iPosChar = 0; iPosChar < txtRazaoSocial.Text.Length; iPosChar++)
            {
                if (!UIValidacoes.ValidaCaracteresInvalidos(txtRazaoSocial.Text.Substring(iPosChar, 1), false))
                {
                    strMensagem = Properties.Resources.msgCARACTER_INVALIDO_RAZAO_SOCIAL;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtRazaoSocial.Focus();

                    return false;
                }
            }
            #endregion

            #region Cei
            // SetarCampos has already put fourteen zeros into an empty box. Convert.ToInt64 is
            // used only as a numeric test and its result is discarded; fourteen digits fit in a
            // long.
            if (txtCei.Text.Trim().Length > 0)
            {
                try
                {
                    Convert.ToInt64(txtCei.Text.Trim());
                }
                catch (Exception)
                {
                    strMensagem = Properties.Resources.msgCEI_DEVE_SER_NUMERICO;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtCei.Focus();

                    return false;

                }
            }
            #endregion            

            #region Cnpj
            if (optCnpj.Checked)
            {
                strTexto = FormatarSomenteNumerico(txtCnpj.Text);

                // A mask with no digits yields "", and an all-zero entry such as
                // 00.000.000/0000-00 parses to 0; both count as not filled. The "" test comes
                // first, so long.Parse never gets an empty string.
                if (strTexto == "" || (long.Parse(strTexto)) == 0)
                {
                    strMensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CNPJ;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtCnpj.Focus();
                    txtCnpj.SelectionStart = 0;

                    return false;
                }

                // ValidaCNPJ receives the digits-only form, e.g. "12345678000190".
                if (!UIValidacoes.ValidaCNPJ(strTexto))
                {
                    strMensagem = Properties.Resources.msgCNPJ_INVALIDO;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtCnpj.Focus();
                    txtCnpj.SelectionStart = 0;

                    return false;
                }

                // A CNPJ that is already stored is rejected only when VerificaMultiploCEI returns
                // false. Because of &&, that second lookup runs only when the first finds a match.
                if ((VerificarExistenciaCnpj() == true) && (VerificaMultiploCEI() == false))
                {

                    strMensagem = Properties.Resources.msgAVISO_CNPJ_JA_ESTA_SENDO_UTILIZADAO;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtCnpj.Focus();

                    return false;
                }
            }
            else   //cpf
            {
                // Unlike the CNPJ branch, only an empty digit string counts as not filled here; an
                // all-zero CPF goes on to ValidaCPF.
                strTexto = FormatarSomenteNumerico(txtCpf.Text);
                if (strTexto == "")
                {
                    strMensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_CPF;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtCpf.Focus();
                    txtCpf.SelectionStart = 0;

                    return false;
                }
                if (!UIValidacoes.ValidaCPF(strTexto))
                {
                    strMensagem = Properties.Resources.msgCPF_INVALIDO;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtCpf.Focus();
                    txtCpf.SelectionStart = 0;

                    return false;
                }

                // Same duplicate rule as the CNPJ branch: an existing CPF passes only when
                // VerificaMultiploCEI returns true.
                if ((VerificarExistenciaCpf() == true) && (VerificaMultiploCEI() == false))
                {

                    strMensagem = Properties.Resources.msgAVISO_CPF_JA_ESTA_SENDO_UTILIZADAO;
                    objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    txtCpf.Focus();

                    return false;
                }
            }

            #endregion
            return true;
        }

        /// <summary>
        /// Set os campos.
        /// </summary>
        private void SetarCampos()
        {
            // Copies the controls into _empregadorEnt. It runs before validation, so the entity
            // can hold values that ChecarCampos then rejects.
            string letras = string.Empty;
            // An empty box stores 0. The box takes only digit keys and at most 3 characters, so
            // typed input fits Convert.ToInt32.
            _empregadorEnt.Empresa = txtEmpresa.Text.Equals("") ? 0 : System.Convert.ToInt32(txtEmpresa.Text);
            _empregadorEnt.RazaoSocial = txtRazaoSocial.Text;
            // The description is upper-cased here as well as by the box's CharacterCasing setting.
            _empregadorEnt.EmpregadorDesc = txbDescricao.Text.ToUpper();
            _empregadorEnt.ConvencaoColetiva = txtConvencaoColetiva.Text.Trim ();

            // When RemoveCaracteresEspeciais returns true, its output replaces the razão social;
            // otherwise the text from the box is kept.
            if (BrimeNo.GerenciadorRep.Bi.Dominio.Ferramentas.RemoveCaracteresEspeciais(_empregadorEnt.RazaoSocial, out letras))
            {
                this._empregadorEnt.RazaoSocial = letras;
            } 

             // The CEI is left-padded to 14 characters, e.g. "123" becomes "00000000000123". An
             // empty box stores fourteen zeros and is rewritten as well, so ChecarCampos sees a
             // non-empty box.
             if (txtCei.Text.Length > 0)
             {
                _empregadorEnt.Cei = txtCei.Text.PadLeft(14, '0');
             }
             else
             {
                 _empregadorEnt.Cei = "00000000000000";
                 txtCei.Text = "00000000000000";
             }

            // Only the active document is kept and the other is set to "", so switching between
            // CNPJ and CPF while editing drops the old number. The stored value is the
            // MaskedTextBox Text, not the digits-only form that validation uses.
            if (optCnpj.Checked)
            {
                _empregadorEnt.isCnpj = true;
                _empregadorEnt.Cnpj = txtCnpj.Text;
                _empregadorEnt.Cpf = "";
              }
            else
            {
                _empregadorEnt.isCnpj = false;
                _empregadorEnt.Cpf = txtCpf.Text;
                _empregadorEnt.Cnpj = "";
            }
        }

        /// <summary>
        /// Formata a String somente com números
        /// </summary>
        /// <param name="strTexto">texto que será formatado</param>
        /// <returns></returns>
        private string FormatarSomenteNumerico(string strTexto)
        {
            // Turns '_', '.', '-' and '/' into spaces and then removes every space; for example,
            // "12.345.678/0001-90" becomes "12345678000190". Any other character is kept. A null
            // input makes Replace throw, and the catch then returns the initial "".
            string strNumeros = "";
            try
            {
                strNumeros = strTexto.Replace('_', ' ');
                strNumeros = strNumeros.Replace('.', ' ');
                strNumeros = strNumeros.Replace('-', ' ');
                strNumeros = strNumeros.Replace('/', ' ');
                strNumeros = strNumeros.Replace(" ", "");
            }
            catch
            {
                //do nothing
            }

            return strNumeros;

        }

        /// <summary>
        /// Atualiza o empregado.
        /// </summary>
        private void AtualizarEmpregador()
        {
            // Success means a positive count of affected rows. Only then is the confirmation
            // shown, _result set to OK and the form closed. Zero rows leaves the form open with no
            // message.
            try
            {
                int totalRegistrosAfetados = 0;

                totalRegistrosAfetados = _empregador.AtualizarEmpregadores(_empregadorEnt);
                if (totalRegistrosAfetados > 0)
                {
                    string strMensagem = Properties.Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Concluido, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    _result = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch (AppBrimenoException objAppBrimenoException)
            {
                // AppBrimenoException is passed to the "Politica Erro Tratado" policy and never
                // rethrown. The detail text combines the "mensagem" entry of its
                // InnerException.Data with its Message.
                ExceptionPolicy.HandleException(objAppBrimenoException, "Politica Erro Tratado");
                string strMensagem = Resources.errALTERAR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_ERRO, objAppBrimenoException.InnerException.Data["mensagem"].ToString(), objAppBrimenoException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception objException)
            {
                // For any other exception, the "Politica Ui" policy decides. If HandleException
                // returns true, the exception is rethrown with its original stack; otherwise an
                // error dialog is shown and the form stays open.
                bool rethrow = ExceptionPolicy.HandleException(objException, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string strMensagem = Resources.errALTERAR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, objException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Insere o empregador.
        /// </summary>
        private void InserirEmpregador()
        {
            // Same flow and exception handling as AtualizarEmpregador, but it calls
            // InserirEmpregador and uses the inclusion messages.
            try
            {
                int totalRegistrosAfetados = 0;

                totalRegistrosAfetados = _empregador.InserirEmpregador(_empregadorEnt);
                if (totalRegistrosAfetados > 0)
                {
                    string strMensagem = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                    frmMensagem objFormMensagem = new frmMensagem();
                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Concluido, null);
                    objFormMensagem.ShowDialog(_mensagem, this);
                    _result = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch (AppBrimenoException objAppBrimenoException)
            {
                ExceptionPolicy.HandleException(objAppBrimenoException, "Politica Erro Tratado");
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_ERRO, objAppBrimenoException.InnerException.Data["mensagem"].ToString(), objAppBrimenoException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception objException)
            {
                bool rethrow = ExceptionPolicy.HandleException(objException, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, objException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
        }
        /// <summary>
        /// Checa se já existe o Razão social
        /// no banco de Dados.
        /// </summary>
        /// <returns></returns>
        private bool VerificarExistenciaRazaoSocial()
        {
            // Same lookup and error pattern as the CNPJ and CPF checks, but it queries by razão
            // social.
            bool existe = false;
            try
            {
                existe = _empregador.ExisteRazaoSocial(_empregadorEnt);
            }
            catch (AppBrimenoException objAppBrimenoException)
            {
                ExceptionPolicy.HandleException(objAppBrimenoException, "Politica Erro Tratado");
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_ERRO, objAppBrimenoException.InnerException.Data["mensagem"].ToString(), objAppBrimenoException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception objException)
            {
                bool rethrow = ExceptionPolicy.HandleException(objException, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, objException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }

            return existe;
        }

        /// <summary>
        /// Checa se já existe o CNPJ
        /// no banco de Dados.
        /// </summary>
        /// <returns></returns>
        private bool VerificarExistenciaCnpj()
        {
            // When a lookup throws and is handled here, the error dialog is shown and false is
            // returned, so ChecarCampos goes on as if no duplicate existed.
            bool existe = false;
            try
            {
                existe = _empregador.ExisteCnpj(_empregadorEnt);
            }
            catch (AppBrimenoException objAppBrimenoException)
            {
                ExceptionPolicy.HandleException(objAppBrimenoException, "Politica Erro Tratado");
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_ERRO, objAppBrimenoException.InnerException.Data["mensagem"].ToString(), objAppBrimenoException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception objException)
            {
                bool rethrow = ExceptionPolicy.HandleException(objException, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, objException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }

            return existe;
        }


        private bool VerificaMultiploCEI()
        {
            // A true result lets ChecarCampos accept a CNPJ or CPF that already exists. Errors are
            // handled like the other lookups and give false, which keeps the duplicate rejection
            // in force.
            bool existe = false;
            try
            {
                existe = _empregador.VerificaMultiploCEI(_empregadorEnt);
            }
            catch (AppBrimenoException objAppBrimenoException)
            {
                ExceptionPolicy.HandleException(objAppBrimenoException, "Politica Erro Tratado");
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_ERRO, objAppBrimenoException.InnerException.Data["mensagem"].ToString(), objAppBrimenoException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception objException)
            {
                bool rethrow = ExceptionPolicy.HandleException(objException, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, objException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }

            return existe;

        }


        /// <summary>
        /// Checa se já existe o CPF
        /// no banco de Dados.
        /// </summary>
        /// <returns></returns>
        private bool VerificarExistenciaCpf()
        {
            // Lookup used by the CPF branch of ChecarCampos, with the same handling as
            // VerificarExistenciaCnpj.
            bool existe = false;
            try
            {
                existe = _empregador.ExisteCpf(_empregadorEnt);
            }
            catch (AppBrimenoException objAppBrimenoException)
            {
                ExceptionPolicy.HandleException(objAppBrimenoException, "Politica Erro Tratado");
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_ERRO, objAppBrimenoException.InnerException.Data["mensagem"].ToString(), objAppBrimenoException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception objException)
            {
                bool rethrow = ExceptionPolicy.HandleException(objException, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string strMensagem = Resources.errINCLUIR;
                string strDetalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, objException.Message.ToString());
                frmMensagem objFormMensagem = new frmMensagem();
                SetarMensagem(this.Text, strMensagem, TipoMensagem.Erro, strDetalheErro);
                objFormMensagem.ShowDialog(_mensagem, this);
            }

            return existe;
        }

        #endregion

        /// <summary>
        /// Wired to the form's KeyPress in the designer, so that subscription has to go too if this
        /// handler is removed.
        /// </summary>
        private void frmEmpregadorCadastroEnhanced_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// MÉTODO PARA VERIFICAR SE O USUÁRIO PRESSIONOU F1 PARA ABRIR O MANUAL
        /// </summary>
        private void frmEmpregadorCadastroEnhanced_KeyUp(object sender, KeyEventArgs e)
        {
            //Esquema de ajuda através do pressionamento da tecla F1
            if (e.KeyCode == Keys.F1)
            {
                // This works even while a text box has focus, because the designer sets KeyPreview
                // and the form gets key events before its controls.
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Each typed character is checked on its own with ValidaCaracteresInvalidos; a rejected
        /// one is marked handled and never reaches the box. ChecarCampos repeats the test for every
        /// character before saving.
        /// </summary>
        private void txtRazaoSocial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!UIValidacoes.ValidaCaracteresInvalidos(e.KeyChar.ToString(), false))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same per-key filter as the razão social box, applied to the description.
        /// </summary>
        private void txbDescricao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!UIValidacoes.ValidaCaracteresInvalidos(e.KeyChar.ToString(), false))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digits-and-backspace filter as txtCei_KeyPress; the designer caps this box at 17
        /// characters.
        /// </summary>
        private void txtConvencaoColetiva_KeyPress(object sender, KeyPressEventArgs e)
        {
            int iChar = Convert.ToInt16(e.KeyChar);
            if ((iChar >= 48 && iChar <= 57) || (iChar == 8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The two radios share the group box, so checking one unchecks the other and both handlers
        /// fire. Each handler sets the same enabled state, leaving exactly one masked box editable.
        /// The designer starts with CNPJ checked and the CPF box disabled.
        /// </summary>
        private void optCnpj_CheckedChanged(object sender, EventArgs e)
        {
            if (optCnpj.Checked)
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
        /// Mirror of optCnpj_CheckedChanged. Either handler alone gives the correct state, so the
        /// order in which they fire does not matter.
        /// </summary>
        private void optCpf_CheckedChanged(object sender, EventArgs e)
        {
            if (optCpf.Checked)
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
    }
}
