/*
 * Implements the main form's employer-scoped actions: deleting REPs and AFD files, checking that
 * REPs exist, loading and binding the employee, REP and file grids, and gating actions on the
 * logged-in operator's privilege bits. Each data method follows the same shape: a domain object
 * (TipoTerminal, ArquivoBilhete, GrupoRepBI) is called inside a try block. Errors go through an
 * Enterprise Library exception policy and then an frmMensagem dialog, and failure turns into a
 * false or unchanged result. State is shared through form fields: _empregadorId must be set by
 * SetarEmpregadorComAssociados before the per-employer loads run, and the Setar* row pickers fill
 * _repEnt, _arquivoEnt and _empregadoEnt before the delete confirmations use them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca.Bi;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Entidade.BaseObjetoNegocio;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Detector;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        /// <summary>
        /// Deletes the REP held in _repEnt for its employer and reports success as a row count
        /// above zero; any caught error shows a dialog and leaves the count at 0, so the caller
        /// sees false and skips its refresh.
        /// </summary>
        private bool ExcluirRep()
        {
            // Stays 0 on every handled error path, which is what turns a failure into a false
            // result below.
            int retorno = 0;
            try
            {
                var tipoTerminal = new TipoTerminal();
                // _repEnt must already have been chosen by SetarRep, which also stamps it with the
                // current _empregadorId.
                retorno = tipoTerminal.ExcluirRepPorEmpregador(_repEnt, CommandType.Text);
            }
            catch (AppBrimenoException ex)
            {
                // The result of this policy is ignored, so an AppBrimenoException is never
                // rethrown and always ends in the error dialog.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg = Resources.errEXCLUIR;
                // This message text is built from ex.InnerException.Data["mensagem"], so an
                // AppBrimenoException that reaches here is expected to carry an inner exception
                // with that entry.
                string errmsg = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides whether the exception is rethrown; when it is,
                // the dialog below is never shown and the exception leaves the method.
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string msg = Resources.errEXCLUIR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }

            // For example, a return of 1 from the delete gives true, while 0 (nothing matched) or
            // a handled failure gives false.
            if (retorno > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true only when the domain query reports at least one REP registered across all
        /// employers. A zero count shows a warning asking the user to register a REP, and an error
        /// shows an error dialog; both return false, so callers cannot tell the two apart.
        /// </summary>
        private bool VerificarPelosMenosUmRepCadastrado()
        {
            int retorno = 0;
            try
            {
                var tt = new TipoTerminal();
                retorno = tt.VerificarPelosMenosUmRepCadastrado(CommandType.Text);
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
                // Unlike ExcluirRep, this catch returns false directly rather than falling through
                // to the count check.
                return false;
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
                return false;
            }

            // Any positive count passes, for example 3 REPs gives true; 0 falls through to the
            // warning.
            if (retorno > 0)
                return true;

            string message = Resources.msgAVISO_CADASTRAR_REP;
            var frmMessage = new frmMensagem();
            SetarMensagem(Text, message, TipoMensagem.Aviso, null);
            frmMessage.ShowDialog(this._mensagem, this);
            return false;

        }

        /// <summary>
        /// Same flow as VerificarPelosMenosUmRepCadastrado but asks only about biometric REPs, and
        /// its zero-count warning uses the biometric REP message.
        /// </summary>
        private bool VerificarPelosMenosUmRepBioCadastrado()
        {
            int retorno = 0;
            try
            {
                var tt = new TipoTerminal();
                retorno = tt.VerificarPelosMenosUmRepBioCadastrado(CommandType.Text);
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
                return false;
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
                return false;
            }

            if (retorno > 0)
                return true;

            string message = Resources.msgAVISO_CADASTRAR_REP_BIO;
            var frmMessage = new frmMensagem();
            SetarMensagem(Text, message, TipoMensagem.Aviso, null);
            frmMessage.ShowDialog(this._mensagem, this);
            return false;

        }

        /// <summary>
        /// Same check restricted to the employer in _empregadorId, so that field must be set before
        /// calling; a count of 0 gives the general register-a-REP warning.
        /// </summary>
        private bool VerificarPelosMenosUmRepCadastradoPorEmpregador()
        {
            int retorno = 0;
            try
            {
                var tt = new TipoTerminal();
                retorno = tt.VerificarPelosMenosUmRepCadastradoPorEmpregador(_empregadorId, CommandType.Text);
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
                return false;
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
                return false;
            }

            if (retorno > 0)
                return true;


            string message = Resources.msgAVISO_CADASTRAR_REP;
            var frmMessage = new frmMensagem();
            SetarMensagem(Text, message, TipoMensagem.Aviso, null);
            frmMessage.ShowDialog(this._mensagem, this);
            return false;

        }

        /// <summary>
        /// Reloads _listaArquivo with the AFD files of the current _empregadorId. On a handled
        /// error the field keeps whatever list it held before, so the grid may keep showing old
        /// rows.
        /// </summary>
        private void AtualizarListaArquivo()
        {
            try
            {
                var ab = new BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete();
                _listaArquivo = ab.PesquisarArquivoAFDPorEmpregador(_empregadorId, CommandType.Text);
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Deletes the AFD file in _arquivoEnt, previously chosen by SetarArquivo, and returns true
        /// only when the delete reports more than zero affected rows; handled errors leave the
        /// count at 0 and return false.
        /// </summary>
        private bool ExcluirArquivo()
        {
            int retorno = 0;
            try
            {
                var ab = new BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete();
                retorno = ab.ExcluirArquivoAFDPorEmpregador(_arquivoEnt, CommandType.Text);
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg = Resources.errEXCLUIR;
                string errmsg = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string msg = Resources.errEXCLUIR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }

            if (retorno > 0)
                return true;
            return false;
        }

        #region Regra de Segurança

        /// <summary>
        /// Metodo para verificar o privilegio do operador logado 
        /// </summary>
        private bool TemPrivilegio(byte permissao)
        {
            // Stays 0 if reading the principal fails, which makes every permission test below
            // fail.
            Int64 privilegio = 0;

            try
            {
                // The cast requires the thread principal to be the framework's Principal type; any
                // other principal throws, is handled below, and yields no privileges.
                Principal principal = (Principal)System.Threading.Thread.CurrentPrincipal;
                privilegio = principal.PrivilegiosCadastro;
            }
            catch (Exception ex)
            {

                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;
                string msg = Resources.errCONSULTAR;
                // This path uses the UI-specific error text rather than the errACONTECEU_UM_ERRO_1
                // text used by the data methods.
                string errmsg = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }

            // permissao is a bit position in the PrivilegiosCadastro mask. For example, with
            // permissao 3 the mask is 2^3 = 8; privileges 13 (binary 1101) AND 8 gives 8, so the
            // test passes, while privileges 5 (0101) AND 8 gives 0, so it returns false.
            if ((privilegio & (Int64)Math.Pow(2, permissao)) != Math.Pow(2, permissao))
                return false;

            return true;
        }

        /// <summary>
        /// Metodo para verificar a permissao de excluir o registro filtrado
        /// </summary>
        private bool GerenciarPrivilegioExcluir(byte privilegio)
        {
            bool retorno = false;
            // When no operator is in use, _temOperador is false and every action is allowed
            // without checking bits.
            if (_temOperador)
            {
                // A missing privilege shows the no-permission-to-delete warning and returns false,
                // so the caller should stop the delete.
                if (TemPrivilegio(privilegio))
                {
                    retorno = true;
                }
                else
                {
                    string msg = Resources.msgNAO_TEM_PRIVILEGIO_EXCLUIR;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                    frmMessage.ShowDialog(this._mensagem, this);
                }
            }
            else
                retorno = true;

            return retorno;
        }

        /// <summary>
        /// Metodo para verificar a permissao de editar o registro filtrado
        /// </summary>
        private bool GerenciarPrivilegioEditar(byte privilegio)
        {
            bool retorno = false;
            // Same rule as GerenciarPrivilegioExcluir: no operator means allowed, otherwise the
            // bit must be set or the edit warning is shown and false returned.
            if (_temOperador)
            {
                if (TemPrivilegio(privilegio))
                {
                    retorno = true;
                }
                else
                {
                    string msg = Resources.msgNAO_TEM_PRIVILEGIO_EDITAR;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                    frmMessage.ShowDialog(this._mensagem, this);

                }
            }
            else
                retorno = true;

            return retorno;
        }

        /// <summary>
        /// Método para verificar a permissão do Menu
        /// </summary>
        private bool GerenciarPrivilegioAcessoMenu(byte privilegio)
        {
            bool retorno = false;
            // Gates menu items the same way; the refusal dialog uses the menu-specific message.
            if (this._temOperador)
            {
                if (this.TemPrivilegio(privilegio))
                {
                    retorno = true;
                }
                else
                {
                    string esMessage = Properties.Resources.msgNAO_TEM_PRIVILEGIO_ITEM_MENU;
                    frmMensagem frmMessage = new frmMensagem();
                    this.SetarMensagem(Text, esMessage, TipoMensagem.Aviso, null);
                    frmMessage.ShowDialog(this._mensagem, this);
                }
            }
            else
                retorno = true;

            return retorno;
        }

        /// <summary>
        /// Metodo para verificar a permissao de incluir registro na aplicação
        /// </summary>
        private bool GerenciarPrivilegioIncluir(byte privilegio)
        {
            bool retorno = false;
            // Gates inserts the same way; the refusal dialog uses the insert-specific message.
            if (_temOperador)
            {
                if (TemPrivilegio(privilegio))
                {
                    retorno = true;
                }
                else
                {
                    string msg = Resources.msgNAO_TEM_PRIVILEGIO_INCLUIR;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                    frmMessage.ShowDialog(this._mensagem, this);
                }
            }
            else
                retorno = true;

            return retorno;
        }

        /// <summary>
        /// Like the other gates, but the refusal dialog is shown only when mostrarMensagem is true,
        /// which lets callers test the communication privilege silently and still get false.
        /// </summary>
        private bool GerenciarPrivilegioComunicacao(byte privilegio, bool mostrarMensagem)
        {
            bool retorno = false;
            if (_temOperador)
            {
                if (TemPrivilegio(privilegio))
                {
                    retorno = true;
                }
                else 
                    if (mostrarMensagem)
                    {
                        string msg = Resources.msgNAO_TEM_PRIVILEGIO_COMUNICACAO;
                        frmMensagem frmMessage = new frmMensagem();
                        SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                        frmMessage.ShowDialog(this._mensagem, this);
                    }
            }
            else
                retorno = true;

            return retorno;
        }

        #endregion

        /// <summary>
        /// Makes the given employer current and reloads everything tied to it. _empregadorId is
        /// assigned first because the REP and file loaders below query by that field.
        /// </summary>
        private void SetarEmpregadorComAssociados(Empregador empregadorEnt)
        {
            _empregadorId = empregadorEnt.EmpregadorId;
            lblEmpregador.Text = empregadorEnt.EmpregadorDesc;
            lblTxtRazaoSocial.Text = empregadorEnt.RazaoSocial;
            lblTxtCei.Text = empregadorEnt.Cei;

            // isCnpj picks which document label and value to show; a person employer shows its CPF
            // in the same label pair.
            if (empregadorEnt.isCnpj)
            {
                lblCnpj.Text = Resources.msgCNPG;
                lblTxtCnpj.Text = empregadorEnt.Cnpj;
            }
            else
            {
                lblCnpj.Text = Resources.msgCPF;
                lblTxtCnpj.Text = empregadorEnt.Cpf;
            }

            AtualizarListaEmpregado();

            // If the employee list comes back null, QtdEmpregadosGrid keeps its previous value, so
            // the count label may show the prior employer's total.
            if (_listaEmpregado != null)
                QtdEmpregadosGrid = _listaEmpregado.Count;

            PreencherGridEmpregados();

            // PreencherGridRep also reloads and rebinds the file list whenever _listaRep is not
            // null, so the two calls after it load the files again unconditionally.
            AtualizarListaRep();
            PreencherGridRep();

            AtualizarListaArquivo();
            PreencherGridArquivo();
        }

        /// <summary>
        /// Returns true when no employer exists, meaning the employer combo is empty; it then shows
        /// a warning chosen by which associated screen asked. An enum value not in the switch shows
        /// the warning with an empty message. With at least one employer it shows nothing and
        /// returns false.
        /// </summary>
        private bool NaoExisteEmpregadorCadastrado(AssociadoEmpregador associadosEmpregador)
        {
            bool retorno = false;
            string message = "";
            if (cboMainEmpregador.Items.Count == 0)
            {
                switch (associadosEmpregador)
                {
                    case AssociadoEmpregador.empregados:
                        message = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR;
                        break;
                    case AssociadoEmpregador.rep:
                        message = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_BIS;
                        break;
                    case AssociadoEmpregador.arquivo:
                        message = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_TRIS;
                        break;
                    case AssociadoEmpregador.grupoRep:
                        message = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPO;
                        break;
                    case AssociadoEmpregador.grupoRepXempregado:
                        message = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPOxEMP;
                        break;
                    default:
                        break;
                }

                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(Text, message, TipoMensagem.Aviso, null);
                frmMessage.ShowDialog(this._mensagem, this);
                retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// Returns true and warns when the employer has no REP group. There is no try/catch here,
        /// so query errors propagate to the caller.
        /// </summary>
        private bool NaoExisteGrupoCadastrado(int empregadorId)
        {
            var GrupoRep = GrupoRepBI.PesquisarGrupoPorEmpregador(empregadorId);

            if (GrupoRep.Count == 0)
            {
                string message = Resources.msgCADASTRAR_PELOS_MENOS_UM_GRUPO_REP;
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(Text, message, TipoMensagem.Aviso, null);
                frmMessage.ShowDialog(this._mensagem, this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears only the employer text labels; the grids and _empregadorId are left as they are.
        /// </summary>
        private void LimparTodosDadosEmpregador()
        {
            lblTxtRazaoSocial.Text = "";
            lblEmpregador.Text = "";
            lblTxtCei.Text = "";
            lblTxtCnpj.Text = "";
        }

        /// <summary>
        /// Maps a grid row to its entity by the id in the first column: a DBNull cell becomes -1.
        /// If no list item matches, _empregadoEnt keeps its previous value. The cast expects that
        /// cell to hold a boxed int.
        /// </summary>
        private void SetarEmpregado(int linha)
        {
            int id = -1;

            if (dgvListaAcesso.Rows[linha].Cells[0].Value != DBNull.Value)
                id = (int)dgvListaAcesso.Rows[linha].Cells[0].Value;

            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregado item in _listaEmpregado)
            {
                if (item.EmpregadoId == id)
                {
                    _empregadoEnt = item;
                    // Stamps the chosen item with the current employer so that later operations on
                    // _empregadoEnt carry it.
                    _empregadoEnt.EmpregadorId = _empregadorId;
                    break;
                }
            }
        }

        private void PreencherGridEmpregados()
        {
            try
            {
                // The total shown comes from QtdEmpregadosGrid, which is set in
                // SetarEmpregadorComAssociados, not from the bound list.
                this.lblTotUsuarios.Text = QtdEmpregadosGrid.ToString() + " usuários na base de dados.";
                // With auto-generation off, only the grid's predefined columns are shown; the
                // first column must hold the id that SetarEmpregado reads.
                dgvListaAcesso.AutoGenerateColumns = false;
                dgvListaAcesso.DataSource = _listaEmpregado;
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;
                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Asks for confirmation naming _empregadoEnt, so SetarEmpregado must have run first. Only
        /// a Yes answer and a successful delete lead to the success dialog, the grid reload and the
        /// MultiGerenciadorBI employee refresh; a No or a failed delete changes nothing on screen.
        /// </summary>
        private void AvisarExclusaoEmpregado()
        {
            frmMensagem frmMsg = new frmMensagem();
            var msg = String.Format(Properties.Resources.msgAVISO_EXCLUIR_USUARIO, _empregadoEnt.Nome);
            SetarMensagem(Text, msg, TipoMensagem.Confirmacao, null);
            var dr = frmMsg.ShowDialog(_mensagem, this);
            if (dr.Equals(DialogResult.Yes))
            {
                // Repaints the form after the confirmation dialog closes and before the delete
                // call runs.
                this.Update();
                if (ExcluirEmpregado())
                {
                    msg = Resources.msgAVISO_EXCLUSAO_REALIZADA;
                    frmMsg = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Concluido, null);
                    frmMsg.ShowDialog(_mensagem, this);

                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();
                    MultiGerenciadorBI.AtualizaEmpregado();
                }
            }
        }

        #region Rep
        private void PreencherGridRep()
        {
            try
            {
                // Count is never negative, so only the null check decides; a null list leaves the
                // REP and file grids bound as they were.
                if (_listaRep != null && _listaRep.Count >= 0)
                {
                    dgvRep.AutoGenerateColumns = false;
                    dgvRep.DataSource = _listaRep;
                    // Binding REPs also reloads and rebinds the current employer's AFD files.
                    AtualizarListaArquivo();
                    PreencherGridArquivo();
                }
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Works like SetarEmpregado for the REP grid: a DBNull id becomes -1, and with no match
        /// _repEnt keeps its previous value.
        /// </summary>
        private void SetarRep(int linha)
        {
            int id = -1;

            if (dgvRep.Rows[linha].Cells[0].Value != DBNull.Value)
                id = (int)dgvRep.Rows[linha].Cells[0].Value;

            foreach (var item in _listaRep)
            {
                if (item.RepId == id)
                {
                    _repEnt = item;
                    _repEnt.EmpregadorId = _empregadorId;
                    break;
                }
            }
        }

        /// <summary>
        /// Confirms and deletes the REP chosen by SetarRep. After a successful delete it reloads
        /// the REP grid, which also reloads the files. It then checks whether automatic collection
        /// has to be turned off, and tells MultiGerenciadorBI to refresh REPs and AFD files.
        /// </summary>
        private void AvisarExclusaoRep()
        {
            frmMensagem frmMsg = new frmMensagem();
            var msg = String.Format(Properties.Resources.msgAVISO_EXCLUIR_REP, _repEnt.Desc);
            SetarMensagem(Text, msg, TipoMensagem.Confirmacao, null);
            DialogResult dr = frmMsg.ShowDialog(_mensagem, this);
            if (dr.Equals(DialogResult.Yes))
            {
                this.Update();
                if (ExcluirRep())
                {
                    msg = Resources.msgAVISO_EXCLUSAO_REALIZADA;
                    frmMsg = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Concluido, null);
                    frmMsg.ShowDialog(_mensagem, this);

                    AtualizarListaRep();
                    PreencherGridRep();
                    // Runs after the list reload so the check sees the state left by the delete;
                    // it may show its own warning before the shared refresh calls.
                    msg = VerificaColetaAutoNenhumREP();
                    MultiGerenciadorBI.AtualizaRep();
                    MultiGerenciadorBI.AtualizarArquivoAFD();
                }
            }
        }

        /// <summary>
        /// If automatic or scheduled collection is on and no REP remains, it warns the user and
        /// clears both flags. It then saves the settings through
        /// ColetaAutomatica.AlterarColetaAutomatica and hides the collection icon. It returns the
        /// warning text in that case and an empty string otherwise.
        /// </summary>
        public string VerificaColetaAutoNenhumREP()
        {
            string frase = string.Empty;
            if ((_coletaAutomatica.ColetaAutoHabilitada) || (_coletaAutomatica.ColetaProgHabilitada))
            {
                // A RepBarras instance is used through the RepBase type to run the REP search.
                BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repBase = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras();
                // The search used here is not limited to _empregadorId, so any remaining REP keeps
                // collection enabled.
                if (repBase.PesquisarReps().Count == 0)
                {
                    frase = Resources.msgCOLETA_DESABILITADA_NENHUM_REP;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(Text, frase, TipoMensagem.Aviso, null);
                    frmMessage.ShowDialog(this._mensagem, this);
                    this._coletaAutomatica.ColetaProgHabilitada = false;
                    this._coletaAutomatica.ColetaAutoHabilitada = false;
                    BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(this._coletaAutomatica);
                    // Both flags were just cleared, so this always hides the icon at this point.
                    picColetaAuto.Visible = (this._coletaAutomatica.ColetaAutoHabilitada ||
                                         this._coletaAutomatica.ColetaProgHabilitada);
                }
            }
            return frase;
        }


        #endregion

        #region Arquivo AFD
        /// <summary>
        /// Binds _listaArquivo as it stands, including a null list; the caller must have reloaded
        /// it first with AtualizarListaArquivo.
        /// </summary>
        private void PreencherGridArquivo()
        {
            try
            {
                dgvArquivo.AutoGenerateColumns = false;
                dgvArquivo.DataSource = _listaArquivo;
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string msg = Resources.errCONSULTAR;
                string errmsg = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, errmsg);
                frmMsg.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Maps a file grid row to its entity the same way as SetarRep: DBNull gives -1, and with
        /// no match _arquivoEnt keeps its previous value. The match is stamped with _empregadorId
        /// for ExcluirArquivo.
        /// </summary>
        private void SetarArquivo(int linha)
        {
            int id = -1;

            if (dgvArquivo.Rows[linha].Cells[0].Value != DBNull.Value)
                id = (int)dgvArquivo.Rows[linha].Cells[0].Value;

            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete item in _listaArquivo)
            {
                if (item.ArquivoBilheteId == id)
                {
                    _arquivoEnt = item;
                    _arquivoEnt.EmpregadorId = _empregadorId;
                    break;
                }
            }
        }

        #endregion


    }
}
