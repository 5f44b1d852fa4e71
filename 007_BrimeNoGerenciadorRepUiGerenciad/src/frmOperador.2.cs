/*
 * Runs a modal dialog that adds, edits or shows an operator, where an operator is a user name, a
 * password and an operator group. The ShowDialog overload with a button type must be used: through
 * TratarTipoEnvento it builds fresh fields, fills the group combo from the domain layer and sets
 * up the action button. A click on that button checks the fields in ChecarCampos, then calls
 * InserirOperador or AtualizarOperador, picking one by the button's caption. Both run the
 * administrator-group rule, the password-confirmation match and the duplicate check before saving.
 * All user feedback goes through the shared _mensagem object, which is filled by SetarMensagem and
 * shown in a frmMensagem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmOperador : Form
    {
        #region Variables

        /// <summary>
        /// Entity being saved. It is a fresh instance for inserts and the caller's instance for
        /// edits, and it is changed in place as the form's fields are read.
        /// </summary>
        private GerenciadorRep.Bi.Entidade.Operador _operadorEnt;
        /// <summary>
        /// Domain object for operator queries and saves. The field initializer is replaced by
        /// InicializarClass on every ShowDialog call.
        /// </summary>
        private GerenciadorRep.Bi.Dominio.Operador _operador = new GerenciadorRep.Bi.Dominio.Operador();
        /// <summary>
        /// Groups loaded by PreencherComboGrupo. The combo holds only their names, so the insert
        /// and update methods match the selected name back to this list to get a group id.
        /// </summary>
        private List<GrupoOperador> _listGrupoOperador;

        /// <summary>
        /// Administrator count stored by VerificarSeTemOperadorAdministrador and read afterwards by
        /// AnalisarUsuarios. It only holds a current value when that call comes first.
        /// </summary>
        private int _qtdeOperadoresAdm;
        /// <summary>
        /// Value returned by ShowDialog. It stays Cancel unless the action button is clicked.
        /// </summary>
        private DialogResult _result = DialogResult.Cancel;
        /// <summary>
        /// Single message object shared by all dialogs on this form. It is null until
        /// InicializarClass runs, so SetarMensagem needs that call first.
        /// </summary>
        private Mensagem _mensagem;
        #endregion

        public frmOperador()
        {
            InitializeComponent();
        }

        #region Metodos Publicos

        /// <summary>
        /// Inicializa variáveis de classe
        /// </summary>
        public void InicializarClass()
        {
            // Replaces all three objects, so a reused form instance does not carry over the entity
            // or messages from an earlier dialog.
            _operadorEnt = new GerenciadorRep.Bi.Entidade.Operador();
            _operador = new GerenciadorRep.Bi.Dominio.Operador();
            _mensagem = new Mensagem();
        }
        
        /// <summary>
        /// Trata o evento e Carrega o form.
        /// </summary>
        /// <param name="evento"></param>
        /// <param name="operadorEnt"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(TipoBotao evento, GerenciadorRep.Bi.Entidade.Operador operadorEnt)
        {
            // The controls must be filled and the button set up before the modal loop starts;
            // base.ShowDialog then blocks until Close is called.
            TratarTipoEnvento(evento, operadorEnt);
            base.ShowDialog();

            return _result;
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Inicializa o form para executar o evento selecionada.
        /// </summary>
        /// <param name="evento"></param>
        private void TratarTipoEnvento(TipoBotao evento, GerenciadorRep.Bi.Entidade.Operador operadorEnt)
        {
            //Inicializar as variaves de classe.
            InicializarClass();
            // The combo is filled before the switch so that the Alterar case below can find the
            // entity's group name among its items.
            PreencherComboGrupo();

            switch (evento)
            {
                case TipoBotao.Inserir:
                    btnEvento.ImageIndex = 0;
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    break;
                case TipoBotao.Consultar:
                    // In view mode the action button is hidden, and the text fields are not filled
                    // here.
                    btnEvento.Visible = false;
                    break;
                case TipoBotao.Alterar:
                    // The caller's entity replaces the fresh one, so the update writes to the same
                    // object the caller passed in.
                    _operadorEnt = operadorEnt;
                    btnEvento.ImageIndex = 4;
                    btnEvento.Text = Properties.Resources.btnALTERAR;
                    txtUsuario.Text = _operadorEnt.Usuario;
                    txtSenha.Text = _operadorEnt.Senha;
                    txtConfSenha.Text = _operadorEnt.Senha;
                    // Items are compared with the group name by string equality. The scan does not
                    // stop at a match, so if names repeat, the last one wins. If nothing matches,
                    // index 0 stays selected, as set by PreencherComboGrupo.
                    for (int i = 0; i <= cboGrupo.Items.Count - 1; i++)
                    {
                        if (cboGrupo.Items[i].Equals(_operadorEnt.NomeGrupo))
                            cboGrupo.SelectedIndex = i;
                    }
                    break;
                case TipoBotao.Excluir:
                    break;
            }
        }

        /// <summary>
        /// Trata a pesquisa dos tipos de usuarios cadastrados no banco e joga para o combo.
        /// </summary>
        private void PreencherComboGrupo()
        {
            try
            {
                // Clearing first keeps repeated ShowDialog calls from adding the names again.
                cboGrupo.Items.Clear();

                GerenciadorRep.Bi.Dominio.GrupoOperador grupoOperadorDom = new GerenciadorRep.Bi.Dominio.GrupoOperador();

                _listGrupoOperador = grupoOperadorDom.PesquisarGrupoOperador(CommandType.Text);

                foreach (GrupoOperador grupo in _listGrupoOperador)
                {
                    cboGrupo.Items.Add(grupo.Nome);
                }
                
                // Setting the index raises SelectedIndexChanged, which updates the description
                // label. With an empty group list this assignment throws, and the general catch
                // below handles it.
                cboGrupo.SelectedIndex = 0;
            }
            catch (AppBrimenoException ex)
            {
                //Tratar a camada de apresentação.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Properties.Resources.errCONSULTAR;
                // A domain exception is always shown after the "Politica Erro Tratado" policy
                // runs, whatever the policy returns. Its detail text combines the inner
                // exception's "mensagem" data entry with the outer message.
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // For any other exception, the "Politica Ui" policy decides: true rethrows to the
                // caller, and false shows the error dialog here instead.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    //Tratar a camada de apresentação.
                    string mensagemStatus = Properties.Resources.errCONSULTAR;
                    string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    msg.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Verificar se ja existe este operador
        /// </summary>
        /// <returns></returns>
        private bool VerificarExistenciaOperador()
        {
            bool existe = false;

            try
            {
                // The check uses the entity as already filled by the caller, with user name and
                // password set.
                if (_operador.ExisteOperador(_operadorEnt, CommandType.Text))
                {
                    existe = true;
                }
                else
                {
                    existe = false;
                }
            }
            catch (AppBrimenoException ex)
            {
                //Tratar a camada de apresentação.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    //Tratar a camada de apresentação.
                    string mensagemStatus = Properties.Resources.errCONSULTAR;
                    string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    msg.ShowDialog(_mensagem, this);
                }
            }

            // When an error is handled without being rethrown, existe stays false, and the caller
            // goes on as if no duplicate existed.
            return existe;
        }

        /// <summary>
        /// Atualizar o operador
        /// </summary>
        private void AtualizarOperador()
        {
            try
            {
                int result = 0;
                // The user name is written before the administrator query, so that query sees the
                // edited entity.
                _operadorEnt.Usuario = txtUsuario.Text;

                // The stored group id is read before AnalisarUsuarios overwrites it with the
                // selected one, so the rule can compare the old group with the new one.
                int idGrupoAtual = _operadorEnt.GrupoOperador.GrupoOperadorId;
                bool temOperadorAdministrador = VerificarSeTemOperadorAdministrador();

                // VerificarSeTemOperadorAdministrador has already shown a warning when it returns
                // false, so this just stops.
                if (!temOperadorAdministrador)
                    return;

                // This stays 0 if no loaded group name equals the selected item.
                int operadorSelecionado = 0;
                foreach (GrupoOperador grupo in _listGrupoOperador)
                {
                    if (cboGrupo.SelectedItem.ToString().Equals(grupo.Nome))
                    {
                        operadorSelecionado = grupo.GrupoOperadorId;
                        break;
                    }
                }

                // If the change would leave no administrator, it is refused here. Otherwise the
                // entity gets its new group id.
                if (!AnalisarUsuarios(idGrupoAtual, temOperadorAdministrador, operadorSelecionado))
                    return;

                // The comparison is exact and case-sensitive. ChecarCampos has already ruled out
                // blanks and short passwords.
                if (txtSenha.Text.Equals(txtConfSenha.Text))
                {
                    _operadorEnt.Senha = txtSenha.Text;

                    // If another matching operator exists, only a warning is shown and the form
                    // stays open for correction.
                    if (VerificarExistenciaOperador())
                    {
                        string mensagemStatus = Properties.Resources.msgAVISO_OPERADOR_SENDO_UTILIZADO;
                        frmMensagem msg = new frmMensagem();
                        SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                        msg.ShowDialog(_mensagem, this);
                    }
                    else
                    {
                        result = _operador.AtualizarOperador(_operadorEnt, CommandType.Text);
                        // A result of 0 or less shows nothing and leaves the form open.
                        if (result > 0)
                        {
                            // The session identity is updated before closing, so that it matches
                            // the edited values when the logged-in operator edits their own
                            // record.
                            SetarUsuarioCurrent();
                            string mensagemStatus = Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                            frmMensagem msg = new frmMensagem();
                            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Concluido, null);
                            msg.ShowDialog(_mensagem, this);

                            Close();
                        }
                    }
                }
                else
                {
                    frmMensagem msg = new frmMensagem();
                    string mensagemStatus = Properties.Resources.msgAVISO_SENHAS_NAO_CONFEREM;
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);
                }

            }
            catch (AppBrimenoException ex)
            {
                //Tratar a camada de apresentação.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Properties.Resources.errALTERAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    //Tratar a camada de apresentação.
                    string mensagemStatus = Properties.Resources.errALTERAR;
                    string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    msg.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Guards the rule that an administrator cannot leave the administrator group when no other
        /// administrator exists. For example, if the edited operator is in group 1, the count is 1
        /// and group 3 is selected, a warning is shown and false is returned. With a count of 2,
        /// the id becomes 3 and true is returned. An operator who is not in group 1 always gets the
        /// selected id.
        /// </summary>
        private bool AnalisarUsuarios(int idGrupoAtual, bool temOperadorAdministrador, int operadorSelecionado)
        {
            if (temOperadorAdministrador && idGrupoAtual == 1)
            {
                if (_qtdeOperadoresAdm <= 1 && operadorSelecionado != 1) //1 = Administradores.
                {
                    string mensagemStatus = Properties.Resources.msgAVISO_PELO_MENOS_UM_OPERADOR_TEM_PERTENCER_AO_GRUPO_ADMINISTRADOORES;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);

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
        /// Runs only for an authenticated thread principal. It casts the principal and identity to
        /// the framework security types, so a principal of another type throws, and
        /// AtualizarOperador's handlers catch that.
        /// </summary>
        private void SetarUsuarioCurrent()
        {
            if (System.Threading.Thread.CurrentPrincipal.Identity.IsAuthenticated)
            {
                Framework.Seguranca.Bi.Principal principal = (Framework.Seguranca.Bi.Principal)System.Threading.Thread.CurrentPrincipal;
                Framework.Seguranca.Bi.Identidade identidade = (Framework.Seguranca.Bi.Identidade)principal.Identity;
                
                string idOperador = identidade.GetItemOperadorInfo(3); // == OperadorId

                if (_operadorEnt.OperadorId.Equals(Convert.ToInt32(idOperador)))
                {
                    // Slot 1 of the identity's operator info gets the new password and slot 2 gets
                    // the new user name.
                    identidade.SetItemOperadorInfo(1, _operadorEnt.Senha);
                    identidade.SetItemOperadorInfo(2, _operadorEnt.Usuario);
                }
            }
        }

        /// <summary>
        /// Validar o preenchimento dos campos
        /// </summary>
        /// <returns></returns>
        public bool ChecarCampos()
        {
            // Checks run in a fixed order: user, password, confirmation, length. Only the first
            // failure is shown, and focus moves to that field. Blank and whitespace-only values
            // count as empty.
            if (txtUsuario.Text.Trim().Equals(""))
            {
                string mensagemStatus = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_OPERADOR;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);

                txtUsuario.Focus();
                return false;
            }
            else if (txtSenha.Text.Trim().Equals(""))
            {
                string mensagemStatus = Properties.Resources.msgAVISO_CAMPO_SENHA_DEVE_SER_INFORMADO;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);

                txtSenha.Focus();
                return false;
            }
            else if (txtConfSenha.Text.Trim().Equals(""))
            {
                string mensagemStatus = Properties.Resources.msgAVISO_CAMPO_CONFIRMA_SENHA_DEVE_SER_INFORMADO;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);

                txtConfSenha.Focus();
                return false;
            }
            else if (txtSenha.Text.Length < 4)
            {
                string mensagemStatus = Properties.Resources.msgAVISO_A_SENHA_DEVE_TER_ENTRE_CARACTERES;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);

                txtSenha.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Limpar campos de textos.
        /// </summary>
        /// <param name="controles"></param>
        public void LimparCampos(Control controles)
        {
            // Only direct children of the given control are visited, and only those whose type is
            // exactly TextBox.
            foreach (Control ctr in controles.Controls)
            {
                if (ctr.GetType() == typeof(TextBox))
                {
                    ((TextBox)ctr).Text = "";
                }
            }
        }

        /// <summary>
        /// Verifica se exite operador Administrador.
        /// </summary>
        /// <returns></returns>
        public bool VerificarSeTemOperadorAdministrador()
        {
            int numeroOperadoresAdministradores = 0;
            
            try
            {
                // The query gets the current entity. Its result is kept in _qtdeOperadoresAdm for
                // AnalisarUsuarios.
                numeroOperadoresAdministradores = _operador.TemOperadorAdministrador(_operadorEnt, CommandType.Text);
                _qtdeOperadoresAdm = numeroOperadoresAdministradores;
            }
            catch (AppBrimenoException ex)
            {
                //Tratar a camada de apresentação.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    //Tratar a camada de apresentação.
                    string mensagemStatus = Properties.Resources.errCONSULTAR;
                    string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    msg.ShowDialog(_mensagem, this);
                }
            }

            // A count of zero also happens after an error was handled without a rethrow, so that
            // case shows this warning and returns false as well.
            if (numeroOperadoresAdministradores == 0)
            {
                string mensagemStatus = Properties.Resources.msgAVISO_PELO_MENOS_UM_OPERADOR_TEM_PERTENCER_AO_GRUPO_ADMINISTRADOORES;
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Incluir o operador
        /// </summary>
        private void InserirOperador()
        {
            try
            {
                int result = 0;
                _operadorEnt.Usuario = txtUsuario.Text;

                // The group id chosen here decides whether the administrator check below runs. A
                // new operator in group 1 skips it, because it would itself be an administrator;
                // any other group needs at least one existing administrator. If no name matches,
                // the entity keeps whatever group id it already had.
                foreach (GrupoOperador grupo in _listGrupoOperador)
                {
                    if (cboGrupo.SelectedItem.ToString().Equals(grupo.Nome))
                    {
                        _operadorEnt.GrupoOperador.GrupoOperadorId = grupo.GrupoOperadorId;
                        break;
                    }
                }

                //Valida se é operador administrador e se já existe algum.
                if (_operadorEnt.GrupoOperador.GrupoOperadorId != 1 && !VerificarSeTemOperadorAdministrador()) //1 = Administradores.
                    return;

                if (txtSenha.Text.Equals(txtConfSenha.Text))
                {
                    _operadorEnt.Senha = txtSenha.Text;
                    // The same duplicate check as in the update path. A match shows a warning and
                    // keeps the dialog open.
                    if (VerificarExistenciaOperador())
                    {
                        string mensagemStatus = Properties.Resources.msgAVISO_OPERADOR_SENDO_UTILIZADO;
                        frmMensagem msg = new frmMensagem();
                        SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                        msg.ShowDialog(_mensagem, this);
                    }
                    else
                    {
                        // The form closes only when the insert reports more than zero affected
                        // rows.
                        result = _operador.InserirOperador(_operadorEnt, CommandType.Text);
                        if (result > 0)
                        {
                            string mensagemStatusIns = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                            frmMensagem msg = new frmMensagem();
                            SetarMensagem(this.Text, mensagemStatusIns, TipoMensagem.Concluido, null);
                            msg.ShowDialog(_mensagem, this);

                            // The text boxes in the identification group are cleared before the
                            // form closes.
                            LimparCampos(grbIdentificacao);

                            Close();
                        }
                    }
                }
                else
                {
                    frmMensagem msg = new frmMensagem();
                    string mensagemStatus = Properties.Resources.msgAVISO_SENHAS_NAO_CONFEREM;
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);
                }
            }
            catch (AppBrimenoException ex)
            {
                //Tratar a camada de apresentação.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Properties.Resources.errINCLUIR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    //Tratar a camada de apresentação.
                    string mensagemStatus = Properties.Resources.errINCLUIR;
                    string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    msg.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Overwrites all four fields of the shared message every time. A null detail means no
        /// error detail.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Maps the combo position to a privilege description: 0, 1 and 2 each have a text, and any
        /// other index, including -1, leaves the label unchanged. The mapping follows the order in
        /// which PesquisarGrupoOperador returns groups.
        /// </summary>
        private void AtualizarDescricao(int index)
        {
            switch (index)
            {
                case 0:
                    lblDescricao.Text = Properties.Resources.msgADMINISTRADOR_PRIVILEGIO;
                    break;
                case 1:
                    lblDescricao.Text = Properties.Resources.msgOPERADOR_PRIVILEGIO;
                    break;
                case 2:
                    lblDescricao.Text = Properties.Resources.msgCONSULTA_PRIVILEGIO;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Eventos

        private void btnEvento_Click(object sender, EventArgs e)
        {
            if (ChecarCampos())
            {
                // The action is picked by comparing the button caption with the same resource
                // strings that TratarTipoEnvento assigned.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                {
                    InserirOperador();
                }
                else if (btnEvento.Text.Equals(Properties.Resources.btnALTERAR))
                {
                    AtualizarOperador();
                }
            }

            // This is set after every click, even when validation or the save stopped early.
            // ShowDialog then returns OK once the button has been pressed.
            _result = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOperador_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false, null, null, 0);
        }

        private void cboGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cboGrupo.SelectedIndex;
            
            AtualizarDescricao(index);
        }
        #endregion

        #region "Help"

        /// <summary>
        /// KeyPreview is on for this form, so F1 reaches this handler even when a child control has
        /// focus.
        /// </summary>
        private void frmOperador_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        #endregion
    }
}
