/*
 * Runs a modal dialog that inserts, shows or edits one operator record. The caller passes a
 * TipoBotao and an Operador to ShowDialog, and TratarTipoEnvento resets the state, fills the group
 * combo and sets up the action button before the modal loop starts. A click on btnEvento validates
 * the fields with ChecarCampos and then calls InserirOperador or AtualizarOperador, depending on
 * the button's text. Both copy the text boxes into _operadorEnt, look up the group id by name in
 * _listGrupoOperador, check the administrator count and existing operators through _operador, and
 * then save. Each outcome or error is reported through the one shared _mensagem, which
 * SetarMensagem fills just before a frmMensagem is shown.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Framework.Seguranca.Bi;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Classe responsável por mostrar o form de operadores.
    /// </summary>
    public class frmOperador : Form
    {
        #region: Atributos

        /// <summary>
        /// The entity being filled in and saved. InicializarClass replaces it with a new Operador;
        /// for Alterar, TratarTipoEnvento then sets it to the object the caller passed in.
        /// </summary>
        private Operador _operadorEnt;
        /// <summary>
        /// Domain object that runs the operator queries and writes: existence, administrator count,
        /// insert and update.
        /// </summary>
        private Bi.Dominio.Operador _operador = new Bi.Dominio.Operador();
        /// <summary>
        /// Group list from the last PreencherComboGrupo call. The combo holds only names, so this
        /// list is how a selected name is mapped back to its GrupoOperadorId.
        /// </summary>
        private System.Collections.Generic.List<GrupoOperador> _listGrupoOperador;
        /// <summary>
        /// Value returned by ShowDialog(TipoBotao, Operador). It starts as Cancel, and only
        /// btnEvento_Click changes it, to OK.
        /// </summary>
        private DialogResult _result = DialogResult.Cancel;
        /// <summary>
        /// Administrator count stored by VerificarSeTemOperadorAdministrador and read by
        /// AnalisarUsuarios, so that call must come first for the count to be current.
        /// </summary>
        private int _qtdeOperadoresAdm;
        /// <summary>
        /// Shared message object for every frmMensagem. It is null until InicializarClass runs, and
        /// SetarMensagem dereferences it.
        /// </summary>
        private Mensagem _mensagem;

        #endregion

        #region: Construtor

        public frmOperador()
        {
            this.InitializeComponent();

            // The window icon is removed unless the EQUIPAMENTO_BRIMENO flag of RegistrySingleton
            // is set; Load repeats the same check.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        #endregion

        #region: Metodos

        /// <summary>
        /// Responsável por inicializar as variaveis
        /// </summary>
        public void InicializarClass()
        {
            // Called at the start of every TratarTipoEnvento, so a reused form instance starts
            // each dialog with an empty entity and a fresh message object.
            _operadorEnt = new Operador();
            _operador = new Bi.Dominio.Operador();
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Mostra o botao selecionado
        /// </summary>
        /// <param name="evento">Botao selecionado na principal</param>
        /// <param name="operadorEnt">Entidade do Operador</param>
        /// <returns>Retorna Result do Dialog</returns>
        public DialogResult ShowDialog(TipoBotao evento, Operador operadorEnt)
        {
            // Setup runs before the modal loop, so the controls are filled before Load fires. The
            // value returned is _result, set by btnEvento_Click, not the value the base ShowDialog
            // returns.
            TratarTipoEnvento(evento, operadorEnt);
            // Blocks until Close is called by a successful save or by the cancel button.
            this.ShowDialog();
            return _result;
        }

        /// <summary>
        /// Trata o botão selecionado
        /// </summary>
        /// <param name="evento">Objeto do tipo TipoBotao</param>
        private void TratarTipoEnvento(TipoBotao evento, Operador operadorEnt)
        {
            // Must precede PreencherComboGrupo, because that method's error handlers write into
            // _mensagem through SetarMensagem.
            this.InicializarClass();
            // Selects index 0 at the end, which raises SelectedIndexChanged and sets lblDescricao
            // for every mode.
            this.PreencherComboGrupo();

            // Consultar and Excluir do not use operadorEnt, so in those modes the text boxes stay
            // empty.
            switch (evento)
            {
                case TipoBotao.Inserir:

                    // Image 0 of imgBotao is keyed "Novo.ico". btnEvento_Click later compares the
                    // button text with Resources.btnINCLUIR to choose the insert path, so the text
                    // also serves as the mode.
                    btnEvento.ImageIndex = 0;
                    btnEvento.Text = Resources.btnINCLUIR;

                    break;

                case TipoBotao.Consultar:
                    btnEvento.Visible = false;

                    break;

                case TipoBotao.Alterar:

                    // For Alterar, the caller's entity becomes _operadorEnt, so AtualizarOperador
                    // writes into that same object, which carries its OperadorId and
                    // GrupoOperador.
                    _operadorEnt = operadorEnt;

                    btnEvento.ImageIndex = 4;
                    btnEvento.Text = Resources.btnALTERAR;

                    txtUsuario.Text = _operadorEnt.Usuario;
                    // Both password boxes get the stored Senha, so an edit that leaves the
                    // password unchanged passes the equality check in AtualizarOperador.
                    txtSenha.Text = _operadorEnt.Senha;
                    txtConfSenha.Text = _operadorEnt.Senha;
                    txtCpf.Text = _operadorEnt.Cpf;

                    // Compares each combo name with NomeGrupo. There is no break, so with repeated
                    // names the last match wins; with no match, the selection stays at index 0
                    // from PreencherComboGrupo.
                    for (Int32 i = 0; i <= cboGrupo.Items.Count - 1; i++)
                    {
                        if (cboGrupo.Items[i].Equals(_operadorEnt.NomeGrupo))
                        {
                            cboGrupo.SelectedIndex = i;
                        }
                    }; break;

                case TipoBotao.Excluir:
                    break;

            }
        }

        #region Combos

        /// <summary>
        /// Preenche o combo de grupo de operadores
        /// </summary>
        private void PreencherComboGrupo()
        {
            try
            {
                // Clearing first keeps names from piling up when the same form instance is shown
                // again.
                cboGrupo.Items.Clear();

                Bi.Dominio.GrupoOperador grupoOperador = new Bi.Dominio.GrupoOperador();

                _listGrupoOperador = null;
                // If the list is empty, no items are added, and the SelectedIndex = 0 below throws
                // ArgumentOutOfRangeException, which goes to the general catch.
                _listGrupoOperador = grupoOperador.PesquisarGrupoOperador();

                foreach (Bi.Entidade.GrupoOperador item in _listGrupoOperador)
                {
                    // Only the name is stored, so later lookups go back through _listGrupoOperador
                    // by Nome.
                    cboGrupo.Items.Add(item.Nome);
                }
                

                cboGrupo.SelectedIndex = 0;
            }
            catch (AppBrimenoException ex)
            {
                // The return value of this policy is ignored, so a handled AppBrimenoException is
                // never rethrown here; it is only shown.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgAvisoTitulo = Resources.errCONSULTAR;
                // A handled AppBrimenoException is expected to carry an inner exception whose Data
                // holds a "mensagem" entry. The shown message combines that entry with the outer
                // message.
                string msgAviso = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(),
                    ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides the outcome: true rethrows the original
                // exception with its stack, false shows the error box instead.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgAvisoTitulo = Resources.errCONSULTAR;
                string msgAviso = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Verifica se o operador está sendo utilizado
        /// </summary>
        /// <returns>Falso ou verdadeiro</returns>
        private bool VerificarExistenciaOperador()
        {
            // If the query fails and the policy does not rethrow, the method still returns this
            // false after the error box, and callers then go on to save.
            bool result = false;

            try
            {
                // The whole entity is passed, so the query sees the Usuario, Cpf, Senha and group
                // id the caller has already copied into it.
                result = _operador.ExisteOperador(_operadorEnt);
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgAvisoTitulo = Resources.errCONSULTAR;
                string msgAviso = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(),
                    ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgAvisoTitulo = Resources.errCONSULTAR;
                string msgAviso = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }

            return result;
        }

        #endregion

        #region Database

        /// <summary>
        /// Metodo para atualizar informaçoes do Operador
        /// </summary>
        private void AtualizarOperador()
        {
            try
            {
                int result = 0;

                // These fields are written before any check, so the entity (the caller's object in
                // Alterar mode) keeps the new text even if the update is refused later.
                _operadorEnt.Usuario = txtUsuario.Text;
                _operadorEnt.Cpf = txtCpf.Text;

                // Reads the group id before AnalisarUsuarios can overwrite it with the selected
                // one.
                Int32 idGrupoAtual = _operadorEnt.GrupoOperador.GrupoOperadorId;

                // Besides the yes/no answer, this stores the count in _qtdeOperadoresAdm for
                // AnalisarUsuarios. A count of zero has already shown its warning.
                bool temAdmin = VerificarSeTemOperadorAdministrador();

                if (!temAdmin)
                {
                    return;
                }

                // Stays 0 if no group name matches the selected combo text.
                int idGrupoSelecionado = 0;

                foreach (GrupoOperador item in _listGrupoOperador)
                {
                    if (cboGrupo.SelectedItem.ToString().Equals(item.Nome))
                    {
                        idGrupoSelecionado = item.GrupoOperadorId;
                        break;
                    }
                }

                // From here on temAdmin is always true. AnalisarUsuarios either writes
                // idGrupoSelecionado into the entity or shows a warning and returns false.
                bool podeAtualizar = this.AnalisarUsuarios(idGrupoAtual, temAdmin, idGrupoSelecionado);

                if (!podeAtualizar)
                {
                    return;
                }
                
                // Exact, case-sensitive comparison of the raw texts. ChecarCampos checked only
                // that each box is non-blank, not that they match.
                if (txtSenha.Text.Equals(txtConfSenha.Text))
                {
                    _operadorEnt.Senha = txtSenha.Text;

                    // Runs after Senha is set, so the existence check sees every edited field.
                    if (VerificarExistenciaOperador())
                    {
                        string msgAvisoTitulo = Resources.msgAVISO_OPERADOR_SENDO_UTILIZADO;
                        frmMensagem frmMsg = new frmMensagem();

                        SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                        frmMsg.ShowDialog(_mensagem, this);
                    }
                    else
                    {
                        // Only a positive result counts as success. Zero leaves the dialog open
                        // with no message.
                        result = _operador.AtualizarOperador(_operadorEnt);

                        if (result > 0)
                        {
                            // Updates the logged-in identity before the success message, in case
                            // the operator edited their own record.
                            this.SetarUsuarioCurrent();

                            string msgAvisoTitulo = Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                            frmMensagem frmMsg = new frmMensagem();

                            SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Concluido, null);
                            frmMsg.ShowDialog(_mensagem, this);
                            // Ends the modal loop, and ShowDialog then returns _result.
                            this.Close();
                        }
                    }
                }
                else
                {
                    frmMensagem frmMsg = new frmMensagem();
                    string msgAvisoTitulo = Resources.msgAVISO_SENHAS_NAO_CONFEREM;

                    SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgAvisoTitulo = Resources.errALTERAR;
                string msgAviso = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(),
                    ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgAvisoTitulo = Resources.errALTERAR;
                string msgAviso = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Analisa se é possivel editar os usuarios caso a selecão do grupo 
        /// </summary>
        /// <param name="idGrupoAtual">Id do grupo atual do operador que está sendo editado</param>
        /// <param name="temOperadorAdministrador">Se tem operador administrador por padão deve existir ao menos 1</param>
        /// <param name="operadorSelecionado">Id do grupo selecionado para o operador que está sendo editado</param>
        /// <returns>Ode edita ou não</returns>
        private bool AnalisarUsuarios(Int32 idGrupoAtual, bool temOperadorAdministrador, Int32 operadorSelecionado)
        {
            // Example: current group 1, _qtdeOperadoresAdm = 1, selected group 2 gives the
            // warning, returns false, and leaves the entity's group as it was. With selected 1 or
            // a count of 2, the new id is written. Any other current group writes the id directly.
            if (temOperadorAdministrador && idGrupoAtual == 1)
            {
                if (_qtdeOperadoresAdm <= 1 && operadorSelecionado != 1)
                {
                    string msgAvisoTitulo = Resources.msgAVISO_PELO_MENOS_UM_OPERADOR_TEM_PERTENCER_AO_GRUPO_ADMINISTRADOORES;
                    frmMensagem frmMsg = new frmMensagem();

                    SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);

                    return false;
                }
                else
                {
                    _operadorEnt.GrupoOperador.GrupoOperadorId = operadorSelecionado;
                }
            }
            else
            {
                _operadorEnt.GrupoOperador.GrupoOperadorId = operadorSelecionado;
            }

            return true;
        }

        /// <summary>
        /// Seta o operador atual no caso de ser o mesmo que está sendo alterado
        /// </summary>
        private void SetarUsuarioCurrent()
        {
            // The casts below assume the thread principal is a Principal whose identity is an
            // Identidade. Any other type throws InvalidCastException, which the caller's general
            // catch handles.
            if (Thread.CurrentPrincipal.Identity.IsAuthenticated)
            {
                Principal currentPrincipal;
                Identidade currentIdentity;
                string parString;

                currentPrincipal = (Principal)Thread.CurrentPrincipal;
                currentIdentity = (Identidade)currentPrincipal.Identity;
                // Slot 3 holds the logged-in operator id as text. Convert.ToInt32 throws
                // FormatException on non-numeric text and returns 0 for null.
                parString = currentIdentity.GetItemOperadorInfo(3);

                // Only when the record just saved belongs to the logged-in operator.
                if (_operadorEnt.OperadorId.Equals(Convert.ToInt32(parString)))
                {
                    // Slots 1 and 2 receive the new password and user name, so the session matches
                    // the saved record.
                    currentIdentity.SetItemOperadorInfo(1, _operadorEnt.Senha);
                    currentIdentity.SetItemOperadorInfo(2, _operadorEnt.Usuario);
                }
            }
        }

        /// <summary>
        /// Analisa se os campos do operador foram preenchidos corretamente
        /// </summary>
        /// <returns>Se pode ou não gravar</returns>
        public bool ChecarCampos()
        {
            // Checks run in a fixed order. The first failure shows its warning, moves focus to
            // that field and returns false, and the later checks do not run.
            if (txtUsuario.Text.Trim().Equals(""))
            {
                string msgAvisoTitulo = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_OPERADOR;
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                txtUsuario.Focus();

                return false;
            }

            // Strips the mask separators before validation. For example, "111.222.333-44" becomes
            // "11122233344".
            String parString = FormatarSomenteNumerico(txtCpf.Text);

            if (!UIValidacoes.ValidaCPF(parString))
            {
                string msgAvisoTitulo = Resources.msgCPF_INVALIDO;
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);

                txtCpf.Focus();
                // Puts the caret at the start of the masked CPF so it can be retyped.
                txtCpf.SelectionStart = 0;

                return false;
            }

            // Trim makes a password of only spaces count as empty.
            if (txtSenha.Text.Trim().Equals(""))
            {
                string msgAvisoTitulo = Resources.msgAVISO_CAMPO_SENHA_DEVE_SER_INFORMADO;
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                txtSenha.Focus();

                return false;
            }

            if (txtConfSenha.Text.Trim().Equals(""))
            {
                string msgAvisoTitulo = Resources.msgAVISO_CAMPO_CONFIRMA_SENHA_DEVE_SER_INFORMADO;
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                txtConfSenha.Focus();

                return false;
            }

            // Length is taken from the untrimmed text, so "abc" (3) fails while "abcd" or " ab "
            // (4) passes. Only a lower bound is enforced here.
            if (txtSenha.Text.Length < 4)
            {
                string msgAvisoTitulo = Resources.msgAVISO_A_SENHA_DEVE_TER_ENTRE_CARACTERES;
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                txtSenha.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Formata o texto para só numeros
        /// </summary>
        /// <param name="strTexto">Texto a ser convertido</param>
        /// <returns>Apenas numeros</returns>
        private String FormatarSomenteNumerico(String strTexto)
        {
            // Turns the four separators into spaces and then removes every space. Letters and
            // other characters remain. A null input throws inside the try, and the method returns
            // "".
            String result = "";

            try
            {
                result = strTexto.Replace('_', ' ');
                result = result.Replace('.', ' ');
                result = result.Replace('-', ' ');
                result = result.Replace('/', ' ');
                result = result.Replace(" ", "");
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Limpa os campos do grupo passado como pararametro
        /// </summary>
        /// <param name="controles">Contem onjetos</param>
        public void LimparCampos(Control controles)
        {
            // Visits only the direct children of the given control and matches the exact type
            // TextBox. The CPF field is a MaskedTextBox, so it is not cleared, and nested
            // containers are not searched.
            foreach (Control control in controles.Controls)
            {
                if (control.GetType() == typeof(TextBox))
                {
                    ((TextBox)control).Text = "";
                }
            }
        }

        /// <summary>
        /// Verifica os operadores administradores
        /// </summary>
        public bool VerificarSeTemOperadorAdministrador()
        {
            // Stays 0 when the query throws and the policy does not rethrow, so the user sees the
            // error box and then the administrator warning, and the method returns false.
            int qtde = 0;

            try
            {
                qtde = _operador.TemOperadorAdministrador(_operadorEnt);
                // Stored for AnalisarUsuarios, which compares it with 1.
                _qtdeOperadoresAdm = qtde;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgAvisoTitulo = Resources.errCONSULTAR;
                string msgAviso = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(),
                    ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgAvisoTitulo = Resources.errCONSULTAR;
                string msgAviso = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }

            // A count of zero blocks the save in both callers: they return without writing.
            if (qtde == 0)
            {
                string msgAvisoTitulo = Resources.msgAVISO_PELO_MENOS_UM_OPERADOR_TEM_PERTENCER_AO_GRUPO_ADMINISTRADOORES;
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Incluem os operador
        /// </summary>  
        private void InserirOperador()
        {
            try
            {
                int result = 0;

                _operadorEnt.Usuario = txtUsuario.Text;
                _operadorEnt.Cpf = txtCpf.Text;

                // Looks up the group id by name. If no name matches, the id already in the new
                // entity stays.
                foreach (GrupoOperador item in _listGrupoOperador)
                {
                    if (cboGrupo.SelectedItem.ToString().Equals(item.Nome))
                    {
                        _operadorEnt.GrupoOperador.GrupoOperadorId = item.GrupoOperadorId;
                        break;
                    }
                }

                // The administrator check is skipped when the new operator goes into group id 1.
                // For any other group, the insert is refused while the count is zero.
                if (_operadorEnt.GrupoOperador.GrupoOperadorId != 1)
                {
                    bool temOperadorAdmin = VerificarSeTemOperadorAdministrador();

                    if (!temOperadorAdmin)
                    {
                        return;
                    }
                }

                if (txtSenha.Text.Equals(txtConfSenha.Text))
                {
                    _operadorEnt.Senha = txtSenha.Text;

                    if (VerificarExistenciaOperador())
                    {
                        string msgAvisoTitulo = Resources.msgAVISO_OPERADOR_SENDO_UTILIZADO;
                        frmMensagem frmMsg = new frmMensagem();

                        SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                        frmMsg.ShowDialog(_mensagem, this);
                    }
                    else
                    {
                        // A positive result counts as success. Zero leaves the dialog open with
                        // the fields filled.
                        result = _operador.InserirOperador(_operadorEnt);

                        if (result > 0)
                        {
                            string msgAvisoTitulo = Resources.msgAVISO_INCLUSAO_REALIZADA;
                            frmMensagem frmMsg = new frmMensagem();

                            SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Concluido, null);
                            frmMsg.ShowDialog(_mensagem, this);
                            // Clears the text boxes of the group box before the dialog closes.
                            this.LimparCampos(grbIdentificacao);
                            this.Close();
                        }
                    }
                }
                else
                {
                    frmMensagem frmMsg = new frmMensagem();
                    string msgAvisoTitulo = Resources.msgAVISO_SENHAS_NAO_CONFEREM;

                    SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgAvisoTitulo = Resources.errINCLUIR;
                string msgAviso = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(),
                    ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgAvisoTitulo = Resources.errINCLUIR;
                string msgAviso = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();

                SetarMensagem(this.Text, msgAvisoTitulo, TipoMensagem.Erro, msgAviso);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        #endregion

        #region Mensagem

        /// <summary>
        /// Mostra os dados na tela de mensagem
        /// </summary>
        /// <param name="titulo">String do titulo a ser mostrado</param>
        /// <param name="mensagemStatus">String do corpo a ser mostrado</param>
        /// <param name="tipoMensagem">Tipo de mensagem a ser mostrada</param>
        /// <param name="detalheErro">Detalhar um erro a ser mostrado</param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // All four fields are overwritten each time, so passing null for detalheErro also
            // clears the detail from an earlier error.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        #endregion

        #region: Descrição

        #region Administrador

        /// <summary>
        /// Atualizar a descrição
        /// </summary>
        /// <param name="index">Index do case a ser selecionado</param>
        private void AtualizarDescricao(Int32 index)
        {
            // The index is the combo position, not a group id, so the text shown depends on the
            // order PesquisarGrupoOperador returns. Indexes outside 0–2 leave the label unchanged.
            switch (index)
            {
                case 0: lblDescricao.Text = Resources.msgADMINISTRADOR_PRIVILEGIO; break;
                case 1: lblDescricao.Text = Resources.msgOPERADOR_PRIVILEGIO; break;
                case 2: lblDescricao.Text = Resources.msgCONSULTA_PRIVILEGIO; break;
            }
        }

        #endregion

        #endregion

        #region: Eventos Control

        #region Botoes

        /// <summary>
        /// Evento Click do Botao btnEvento
        /// Inclui ou altera o Operador
        /// </summary>
        private void btnEvento_Click(Object sender, EventArgs e)
        {
            // Saving happens only when every field passes. The path is chosen by matching the
            // button text set in TratarTipoEnvento.
            if (this.ChecarCampos())
            {
                if (btnEvento.Text.Equals(Resources.btnINCLUIR))
                {
                    this.InserirOperador();
                }
                else if (btnEvento.Text.Equals(Resources.btnALTERAR))
                {
                    this.AtualizarOperador();
                }
            }

            // Set after any click, whether or not validation or the save succeeded, so once
            // btnEvento has been clicked ShowDialog returns OK.
            this._result = DialogResult.OK;
        }

        /// <summary>
        /// Evento Click do Botao Cancelar
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Leaves _result as it is: Cancel if btnEvento was never clicked, otherwise OK.
            this.Close();
        }

        #endregion

        #region Forms

        /// <summary>
        /// Chamadas do Load do Form
        /// </summary>
        private void frmOperador_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        #endregion

        #region Combo

        /// <summary>
        /// Evento para saber quando o valor da grupo foi alterado
        /// </summary>
        private void cboGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo position goes straight to AtualizarDescricao, which ignores values outside
            // 0–2.
            int x = cboGrupo.SelectedIndex;
            AtualizarDescricao(x);
        }

        #endregion

        #region: Eventos Teclado

        /// <summary>
        /// Evento KeyUp do Form
        /// </summary>
        /// <param name="e">KeyEventArgs que informa qual que foi pressionada</param>
        private void frmOperador_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form gets this KeyUp before the focused
            // control, and F1 works from any field.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        #endregion

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components such as imgBotao, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbIdentificacao;
        private System.Windows.Forms.Label lblConfSenha;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.ComboBox cboGrupo;
        private System.Windows.Forms.Label lblGrupo;
        private System.Windows.Forms.ImageList imgBotao;
        private System.Windows.Forms.TextBox txtConfSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.Label lblCpf;
        private System.Windows.Forms.MaskedTextBox txtCpf;

        /// <summary>
        /// Disposes the designer container and then lets the base Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. ApplyResources loads each control's layout and text from the form's
        /// resources, and the two password boxes mask input with the system password character.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOperador));
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.grbIdentificacao = new System.Windows.Forms.GroupBox();
            this.txtCpf = new System.Windows.Forms.MaskedTextBox();
            this.lblCpf = new System.Windows.Forms.Label();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtConfSenha = new System.Windows.Forms.TextBox();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.cboGrupo = new System.Windows.Forms.ComboBox();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.lblConfSenha = new System.Windows.Forms.Label();
            this.lblSenha = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.btnEvento = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbIdentificacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUsuario
            // 
            resources.ApplyResources(this.txtUsuario, "txtUsuario");
            this.txtUsuario.Name = "txtUsuario";
            // 
            // grbIdentificacao
            // 
            this.grbIdentificacao.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.grbIdentificacao.Controls.Add(this.txtCpf);
            this.grbIdentificacao.Controls.Add(this.lblCpf);
            this.grbIdentificacao.Controls.Add(this.lblDescricao);
            this.grbIdentificacao.Controls.Add(this.txtConfSenha);
            this.grbIdentificacao.Controls.Add(this.txtSenha);
            this.grbIdentificacao.Controls.Add(this.cboGrupo);
            this.grbIdentificacao.Controls.Add(this.lblGrupo);
            this.grbIdentificacao.Controls.Add(this.txtUsuario);
            this.grbIdentificacao.Controls.Add(this.lblConfSenha);
            this.grbIdentificacao.Controls.Add(this.lblSenha);
            this.grbIdentificacao.Controls.Add(this.lblUsuario);
            resources.ApplyResources(this.grbIdentificacao, "grbIdentificacao");
            this.grbIdentificacao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grbIdentificacao.Name = "grbIdentificacao";
            this.grbIdentificacao.TabStop = false;
            // 
            // txtCpf
            // 
            resources.ApplyResources(this.txtCpf, "txtCpf");
            this.txtCpf.Name = "txtCpf";
            // 
            // lblCpf
            // 
            resources.ApplyResources(this.lblCpf, "lblCpf");
            this.lblCpf.Name = "lblCpf";
            // 
            // lblDescricao
            // 
            resources.ApplyResources(this.lblDescricao, "lblDescricao");
            this.lblDescricao.Name = "lblDescricao";
            // 
            // txtConfSenha
            // 
            resources.ApplyResources(this.txtConfSenha, "txtConfSenha");
            this.txtConfSenha.Name = "txtConfSenha";
            this.txtConfSenha.UseSystemPasswordChar = true;
            // 
            // txtSenha
            // 
            resources.ApplyResources(this.txtSenha, "txtSenha");
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.UseSystemPasswordChar = true;
            // 
            // cboGrupo
            // 
            this.cboGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGrupo, "cboGrupo");
            this.cboGrupo.FormattingEnabled = true;
            this.cboGrupo.Name = "cboGrupo";
            this.cboGrupo.SelectedIndexChanged += new System.EventHandler(this.cboGrupo_SelectedIndexChanged);
            // 
            // lblGrupo
            // 
            resources.ApplyResources(this.lblGrupo, "lblGrupo");
            this.lblGrupo.Name = "lblGrupo";
            // 
            // lblConfSenha
            // 
            resources.ApplyResources(this.lblConfSenha, "lblConfSenha");
            this.lblConfSenha.Name = "lblConfSenha";
            // 
            // lblSenha
            // 
            resources.ApplyResources(this.lblSenha, "lblSenha");
            this.lblSenha.Name = "lblSenha";
            // 
            // lblUsuario
            // 
            resources.ApplyResources(this.lblUsuario, "lblUsuario");
            this.lblUsuario.Name = "lblUsuario";
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            resources.ApplyResources(this.btnEvento, "btnEvento");
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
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
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            resources.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmOperador
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbIdentificacao);
            this.Controls.Add(this.btnEvento);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOperador";
            this.Load += new System.EventHandler(this.frmOperador_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmOperador_KeyUp);
            this.grbIdentificacao.ResumeLayout(false);
            this.grbIdentificacao.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
