/*
 * Holds the main form's helpers for deleting REP terminals and files, checking that REPs exist,
 * gating actions by operator privileges, and loading an employer with its employees, REPs and
 * files into the form. Each data call goes through a domain object from the cls namespace inside a
 * try block. An AppBrimenoException is logged under one exception policy and shown with its inner
 * detail, while other exceptions go to a second policy that decides whether to rethrow. Messages
 * reach the user by calling SetarMensagem, which fills _mensagem, and then passing _mensagem to a
 * new frmMensagem dialog. Form fields such as _empregadorId, _repEnt, _arquivoEnt, _listaEmpregado
 * and _temOperador carry state between the methods.
 */
using System;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;


using BrimeNo.GerenciadorRep.Bi.Entidade;
using cls = BrimeNo.GerenciadorRep.Bi.Dominio;

using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {

        #region Metodos

        #region REP

        /// <summary>
        /// Deletes the REP held in _repEnt and its related data in a fixed sequence: the terminal
        /// row, its update status, its AFD table, its Barras20 configuration and its printer
        /// status. The boolean result depends only on the count returned by the first deletion.
        /// When a later step throws, the dialog is shown and the method still returns true if that
        /// first count was above zero.
        /// </summary>
        private bool ExcluirRep()
        {
            // Stays 0 when the first call throws, which makes the method return false.
            int retorno = 0;

            try
            {
                cls.TipoTerminal tipoTerminalBS = new cls.TipoTerminal();
                // The returned row count is what decides success at the end of the method.
                retorno = tipoTerminalBS.ExcluirRepPorEmpregador(_repEnt);

                cls.StatusAtualizacao statusAtualizacaoBI = new cls.StatusAtualizacao();
                statusAtualizacaoBI.ExluirStatusAtualizacaoNoBDByRepId(_repEnt.RepId);

                RepAFD repAFdEnt = new RepAFD();
                // Builds the per-REP table name by padding the id to four digits. RepId 7 gives
                // "AFD_0007", and RepId 12345 gives "AFD_12345" because PadLeft never truncates.
                repAFdEnt.nomeTabela = "AFD_" + _repEnt.RepId.ToString().PadLeft(4, '0');
                cls.RepAFD.ExcluirTabelaREPAFD(repAFdEnt);

                cls.ConfiguracaoBarras20.ExcluirBarras20(_repEnt.RepId);

                cls.StatusImpressoras.ExluirStatusRepNoBD(_repEnt.RepId);

            }
            catch (AppBrimenoException eApp)
            {
                // The error text is built from InnerException.Data["mensagem"], so this handler
                // needs the AppBrimenoException to carry an inner exception with that entry.
                ExceptionPolicy.HandleException(eApp, "Politica Erro Tratado");
                string mensagem = Properties.Resources.errEXCLUIR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO,
                    eApp.InnerException.Data["mensagem"].ToString(),
                    eApp.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // HandleException reports whether the "Politica Ui" policy wants the exception
                // propagated. The bare throw keeps the original stack trace, and no dialog is
                // shown in that case.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow == true)
                    throw;
                string mensagem = Properties.Resources.errEXCLUIR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
            }

            // Any positive count counts as success. Zero, including the case where the query
            // threw, returns false.
            if (retorno > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Returns true when the domain query reports at least one REP. Both a failed query and a
        /// zero count return false after showing a dialog (an error in the first case, a warning to
        /// register a REP in the second), so the caller only needs to stop on false.
        /// </summary>
        private bool VerificarPelosMenosUmRepCadastrado()
        {
            int retorno = 0;
            try
            {
                cls.TipoTerminal tipoTerminalBS = new cls.TipoTerminal();
                retorno = tipoTerminalBS.VerificarPelosMenosUmRepCadastrado();
            }
            catch (AppBrimenoException eApp)
            {
                // The boolean from this policy is ignored, so an AppBrimenoException is never
                // rethrown here.
                ExceptionPolicy.HandleException(eApp, "Politica Erro Tratado");
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO,
                    eApp.InnerException.Data["mensagem"].ToString(),
                    eApp.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow == true)
                    throw;
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }

            // A count of zero or below is treated as no REP registered and triggers the warning
            // dialog instead of an error.
            if (retorno > 0)
            {
                return true;
            }
            else
            {
                string mensagem = Properties.Resources.msgAVISO_CADASTRAR_REP;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return false;
            }
        }

        /// <summary>
        /// Works like VerificarPelosMenosUmRepCadastrado but counts biometric REPs and shows the
        /// warning specific to them when the count is zero.
        /// </summary>
        private bool VerificarPelosMenosUmRepBioCadastrado()
        {
            int retorno = 0;
            try
            {
                cls.TipoTerminal tipoTerminalBS = new cls.TipoTerminal();
                retorno = tipoTerminalBS.VerificarPelosMenosUmRepBioCadastrado();
            }
            catch (AppBrimenoException eApp)
            {
                ExceptionPolicy.HandleException(eApp, "Politica Erro Tratado");
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO,
                    eApp.InnerException.Data["mensagem"].ToString(),
                    eApp.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow == true)
                    throw;
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }

            if (retorno > 0)
            {
                return true;
            }
            else
            {
                string mensagem = Properties.Resources.msgAVISO_CADASTRAR_REP_BIO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return false;
            }
        }

        /// <summary>
        /// Same check restricted to the employer in _empregadorId, so that field must already hold
        /// the selected employer. It reuses the general "register a REP" warning text.
        /// </summary>
        private bool VerificarPelosMenosUmRepCadastradoPorEmpregador()
        {
            int retorno = 0;
            try
            {
                cls.TipoTerminal tipoTerminalBS = new cls.TipoTerminal();
                retorno = tipoTerminalBS.VerificarPelosMenosUmRepCadastradoPorEmpregador(_empregadorId);
            }
            catch (AppBrimenoException eApp)
            {
                ExceptionPolicy.HandleException(eApp, "Politica Erro Tratado");
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO,
                    eApp.InnerException.Data["mensagem"].ToString(),
                    eApp.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow == true)
                    throw;
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }

            if (retorno > 0)
            {
                return true;
            }
            else
            {
                string mensagem = Properties.Resources.msgAVISO_CADASTRAR_REP;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return false;
            }
        }

        /// <summary>
        /// Counts Plus REPs for the employer in _empregadorId. When none exist, the warning text is
        /// chosen from the registry flag, and on errors the same dialogs as the other checks are
        /// shown.
        /// </summary>
        private bool VerificarPelosMenosUmRepPlusCadastradoPorEmpregador()
        {
            int retorno = 0;
            try
            {
                cls.TipoTerminal tipoTerminalBS = new cls.TipoTerminal();
                retorno = tipoTerminalBS.VerificarPelosMenosUmRepPlusCadastradoPorEmpregador(_empregadorId);
            }
            catch (AppBrimenoException eApp)
            {
                ExceptionPolicy.HandleException(eApp, "Politica Erro Tratado");
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO,
                    eApp.InnerException.Data["mensagem"].ToString(),
                    eApp.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow == true)
                    throw;
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
                return false;
            }

            if (retorno > 0)
            {
                return true;
            }
            else
            {
                string mensagem;
                // The warning text depends on the EQUIPAMENTO_BRIMENO registry flag.
                if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                {
                    mensagem = Properties.Resources.msgAVISO_CADASTRAR_REP_PLUS;
                }
                else
                {
                    mensagem = Properties.Resources.msgAVISO_CADASTRAR_REP_TASK;
                }
                
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return false;
            }
        }

        #endregion REP

        #region ARQUIVO

        /// <summary>
        /// Reloads _listaArquivo from the database. When the query fails, the field keeps whatever
        /// list it held before and the error dialog is shown.
        /// </summary>
        private void AtualizarListaArquivo()
        {
            try
            {
                cls.ArquivoBilhete arquivoBilheteBS = new cls.ArquivoBilhete();
                // A registry value of exactly 1 selects the customized file search, which takes no
                // employer id. Any other value lists AFD files for the current employer only.
                if (RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
                    _listaArquivo = arquivoBilheteBS.PesquisarArquivosCustomizado();
                else
                    _listaArquivo = arquivoBilheteBS.PesquisarArquivoAFDPorEmpregador(_empregadorId);
            }
            catch (AppBrimenoException eApp)
            {
                ExceptionPolicy.HandleException(eApp, "Politica Erro Tratado");
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO,
                    eApp.InnerException.Data["mensagem"].ToString(),
                    eApp.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow == true)
                    throw;
                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Deletes the file in _arquivoEnt and then its REP associations. Success depends only on
        /// the first call's count. If the association delete throws after a positive count, the
        /// method still returns true.
        /// </summary>
        private bool ExcluirArquivo()
        {
            int retorno = 0;
            try
            {
                cls.ArquivoBilhete arquivoBilheteBS = new cls.ArquivoBilhete();
                retorno = arquivoBilheteBS.ExcluirArquivoAFDPorEmpregador(_arquivoEnt);
                // Runs only after the file delete returned, and its result is not checked.
                arquivoBilheteBS.ExcluirRepsDoArquivo(_arquivoEnt);
            }
            catch (AppBrimenoException eApp)
            {
                ExceptionPolicy.HandleException(eApp, "Politica Erro Tratado");
                string mensagem = Properties.Resources.errEXCLUIR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO,
                    eApp.InnerException.Data["mensagem"].ToString(),
                    eApp.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow == true)
                    throw;
                string mensagem = Properties.Resources.errEXCLUIR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
            }

            // A positive count from the file delete is success, and 0 (including a thrown query)
            // is failure.
            if (retorno > 0)
            {

                return true;
            }
            return false;
        }
        #endregion ARQUIVO

        #region Privilegios

        /// <summary>
        /// Tests one bit of the current principal's PrivilegiosCadastro mask, where permissao is
        /// the bit index. With a mask of 13 (binary 1101), permissao 3 gives 2^3 = 8 and 13 &amp; 8
        /// = 8, so the result is true. Permissao 1 gives 13 &amp; 2 = 0, which is not 2, so the
        /// result is false.
        /// </summary>
        private bool TemPrivilegio(byte permissao)
        {
            // Starts at 0, so when reading the principal fails and the exception is not rethrown,
            // every bit test fails and the method denies the privilege.
            Int64 privilegios = 0;

            try
            {
                // The cast requires Thread.CurrentPrincipal to be the framework's Principal type.
                // Any other principal throws InvalidCastException, which goes to the handler
                // below.
                BrimeNo.Framework.Seguranca.Bi.Principal principal = (BrimeNo.Framework.Seguranca.Bi.Principal)Thread.CurrentPrincipal;
                privilegios = principal.PrivilegiosCadastro;
            }
            catch (Exception e)
            {

                // Only the "Politica Ui" policy is used here, with no separate branch for
                // AppBrimenoException.
                Boolean rethrow = ExceptionPolicy.HandleException(e, "Politica Ui");

                if (rethrow == true)

                    throw;

                string mensagem = Properties.Resources.errCONSULTAR;
                string detMsg = String.Format(
                    Properties.Resources.errACONTECEU_ERRO_UI,
                    e.Message.ToString());

                frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
                frmErro.ShowDialog(_mensagem, this);
            }

            // The mask is ANDed with the single-bit value, and the result is compared against that
            // same value, so only that bit matters and other granted bits have no effect.
            if ((privilegios & (Int64)Math.Pow(2, permissao)) != Math.Pow(2, permissao))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Without an operator (_temOperador false) deletion is always allowed and no privilege is
        /// read. With an operator, the privilege bit is checked, and a denial shows the
        /// no-delete-privilege warning before returning false.
        /// </summary>
        private bool GerenciarPrivilegioExcluir(byte privilegio)
        {
            bool excluir = false;
            // This flag decides whether privilege checks apply at all. Each Gerenciar method
            // follows this same rule.
            if (_temOperador == true)
            {
                if (TemPrivilegio(privilegio) == true)
                {
                    excluir = true;
                }
                else
                {
                    {
                        string mensagem = Properties.Resources.msgNAO_TEM_PRIVILEGIO_EXCLUIR;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                }
            }
            else
            {
                excluir = true;
            }
            return excluir;
        }

        /// <summary>
        /// Same gate as GerenciarPrivilegioExcluir, but for editing, with its own warning text on
        /// denial.
        /// </summary>
        private bool GerenciarPrivilegioEditar(byte privilegio)
        {
            bool editar = false;
            if (_temOperador == true)
            {
                if (TemPrivilegio(privilegio) == true)
                {
                    editar = true;
                }
                else
                {
                    string mensagem = Properties.Resources.msgNAO_TEM_PRIVILEGIO_EDITAR;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }
            else
            {
                editar = true;
            }
            return editar;
        }

        /// <summary>
        /// Gate for opening a screen from the menu. It returns true without a check when no
        /// operator is active, and otherwise shows the menu-item warning on denial.
        /// </summary>
        private bool GerenciarPrivilegioAcessoMenu(byte privilegio)
        {
            bool abrirTela = false;
            if (_temOperador == true)
            {
                if (TemPrivilegio(privilegio) == true)
                {
                    abrirTela = true;
                }
                else
                {
                    {
                        string mensagem = Properties.Resources.msgNAO_TEM_PRIVILEGIO_ITEM_MENU;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                }
            }
            else
            {
                abrirTela = true;
            }
            return abrirTela;
        }

        /// <summary>
        /// Gate for inserting records, with the same operator rule as the other Gerenciar methods
        /// and the insert-specific warning on denial.
        /// </summary>
        private bool GerenciarPrivilegioIncluir(byte privilegio)
        {
            bool incluir = false;
            if (_temOperador == true)
            {
                if (TemPrivilegio(privilegio) == true)
                {
                    incluir = true;
                }
                else
                {
                    {
                        string mensagem = Properties.Resources.msgNAO_TEM_PRIVILEGIO_INCLUIR;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                }
            }
            else
            {
                incluir = true;
            }
            return incluir;
        }

        /// <summary>
        /// Gate for starting communication. Unlike the other gates, the caller can suppress the
        /// warning, so a denied check can return false with no dialog at all.
        /// </summary>
        private bool GerenciarPrivilegioComunicacao(byte privilegio, bool mostrarMensagem)
        {
            bool iniciarComunicacao = false;
            if (_temOperador == true)
            {
                if (TemPrivilegio(privilegio) == true)
                {
                    iniciarComunicacao = true;
                }
                else
                {
                    // With mostrarMensagem false, the denial is silent and only the false return
                    // tells the caller.
                    if (mostrarMensagem)
                    {
                        string mensagem = Properties.Resources.msgNAO_TEM_PRIVILEGIO_COMUNICACAO;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                }
            }
            else
            {
                iniciarComunicacao = true;
            }
            return iniciarComunicacao;
        }

        #endregion Privilegios

        #region Geral

        #region Empregado
        /// <summary>
        /// Loads the chosen employer into the form. It fills the header labels, then reloads and
        /// redraws employees, pending items, REPs, files and employee status in that order.
        /// _empregadorId is assigned first because the later loaders, such as
        /// AtualizarListaArquivo, query by that field.
        /// </summary>
        private void SetarEmpregadorComAssociados(Empregador empregadorEnt)
        {
            _empregadorId = empregadorEnt.EmpregadorId;
            lblEmpregador.Text = empregadorEnt.EmpregadorDesc;
            lblTxtRazaoSocial.Text = empregadorEnt.RazaoSocial;
            lblTxtCei.Text = empregadorEnt.Cei;

            // isCnpj picks both the caption and which document number is shown. A CPF employer
            // shows its Cpf value under the CPF caption in the same label pair.
            if (empregadorEnt.isCnpj)
            {
                lblCnpj.Text = Properties.Resources.msgCNPG;
                lblTxtCnpj.Text = empregadorEnt.Cnpj;
            }
            else
            {
                lblCnpj.Text = Properties.Resources.msgCPF;
                lblTxtCnpj.Text = empregadorEnt.Cpf;
            }

            // Must run before the count and the grid fill, which both read _listaEmpregado.
            AtualizarListaEmpregado();

            // When the reload leaves the list null, QtdEmpregadosGrid keeps its previous value,
            // and PreencherGridEmpregados then prints that older count.
            if (_listaEmpregado != null)
            {
                QtdEmpregadosGrid = _listaEmpregado.Count;
            }
            
            PreencherGridEmpregados();
            informarPendenciasExistente();

            // REPs and files are reloaded after the employee grid, so a failure in the employee
            // part that is not rethrown does not stop them from loading.
            AtualizarListaRep();
            PreencherGridRep();

            AtualizarListaArquivo();
            PreencherGridArquivo();

            AtualizarListaStatusEmpregado();
        }
        
        /// <summary>
        /// Returns true and warns when the employer combo box is empty. The warning text depends on
        /// which screen needs an employer, given by associadosEmpregador. When the combo has items,
        /// it returns false with no dialog.
        /// </summary>
        private bool NaoExisteEmpregadorCadastrado(AssociadoEmpregador associadosEmpregador)
        {
            bool nenhumEmpregadorCadastrado = false;
            string mensagem = "";
            if (cboMainEmpregador.Items.Count == 0)
            {
                // Each listed enum value maps to its own resource text.
                switch (associadosEmpregador)
                {
                    case AssociadoEmpregador.empregados:
                        mensagem = Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR;
                        break;
                    case AssociadoEmpregador.rep:
                        mensagem = Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_BIS;
                        break;
                    case AssociadoEmpregador.arquivo:
                        mensagem = Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_TRIS;
                        break;
                    case AssociadoEmpregador.grupoRep:
                        mensagem = Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPO;
                        break;
                    case AssociadoEmpregador.grupoRepXempregado:
                        mensagem = Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_GRUPOxEMP;
                        break;
                    // Any other enum value picks no resource text, but the dialog is still shown
                    // and the method still returns true.
                    default:
                        break;
                }
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                nenhumEmpregadorCadastrado = true;

            }

            return nenhumEmpregadorCadastrado;
        }

        /// <summary>
        /// Returns true and warns when the employer has no REP groups. There is no try block, so a
        /// failing query propagates to the caller.
        /// </summary>
        private bool NaoExisteGrupoCadastrado(int empregadorId)
        {
            SortableBindingList<GrupoRep> listaGrupoSelecionado = cls.GrupoRepBI.PesquisarGrupoPorEmpregador(empregadorId);

            if (listaGrupoSelecionado.Count == 0)
            {
                string mensagem = Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_GRUPO_REP;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears only the four value labels. The CNPJ/CPF caption, _empregadorId and the grids are
        /// left as they were.
        /// </summary>
        private void LimparTodosDadosEmpregador()
        {
            lblTxtRazaoSocial.Text = "";
            lblEmpregador.Text = "";
            lblTxtCei.Text = "";
            lblTxtCnpj.Text = "";
        }
        #endregion Empregado

        #region Empregado

        /// <summary>
        /// Finds the employee for a grid row by reading its id from the first cell and scanning
        /// _listaEmpregado for a match, then keeps it in _empregadoEnt. The row index must be valid
        /// for dgvListaAcesso, and the first cell must hold an int or DBNull.
        /// </summary>
        private void SetarEmpregado(int linha)
        {
            // -1 is the value used when the cell holds DBNull, so the search matches only an
            // employee whose id is -1.
            int idEmpregado = -1;

            if (dgvListaAcesso.Rows[linha].Cells[0].Value != DBNull.Value)
                idEmpregado = (int)dgvListaAcesso.Rows[linha].Cells[0].Value;

            // The loop stops at the first match. When nothing matches, _empregadoEnt keeps the
            // previously selected employee.
            foreach (Empregado empregadoEnt in _listaEmpregado)
            {
                if (empregadoEnt.EmpregadoId == idEmpregado)
                {
                    _empregadoEnt = empregadoEnt;
                    // Stamps the current employer id onto the selected entry before it is used by
                    // later operations.
                    _empregadoEnt.EmpregadorId = _empregadorId;
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the employee count and binds _listaEmpregado to the grid. It then picks which
        /// paper-status tabs are visible based on whether the selected employer has ordinary REPs,
        /// Plus REPs, or both.
        /// </summary>
        private void PreencherGridEmpregados()
        {
            try
            {
                lblTotUsuarios.Text = QtdEmpregadosGrid + " usuários na base de dados.";
                // Must be set before DataSource, so that only the columns defined on the grid
                // appear and none are generated from the entity's properties.
                dgvListaAcesso.AutoGenerateColumns = false;
                dgvListaAcesso.DataSource = _listaEmpregado;
                // Appends a second warning line only above 10000. Exactly 10000 employees shows
                // just the count.
                if (QtdEmpregadosGrid > 10000) lblTotUsuarios.Text += "\n*A quantidade de empregados cadastrados excedeu o limite do REP.";

                // With no employer selected, the tab pages are left unchanged.
                if (cboMainEmpregador.SelectedItem != null)
                {
                    cls.RepBase repBaseBS = new cls.RepBase();
                    SortableBindingList<Bi.Entidade.RepBase> listaRep = repBaseBS.PesquisarRepsNaoPlusPorEmpregador(((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId);
                    SortableBindingList<Bi.Entidade.RepBase> listaRepPlus = repBaseBS.PesquisarRepsPlusPorEmpregador(((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId);

                    bool temRep = listaRep.Count > 0;
                    bool temRepPlus = listaRepPlus.Count > 0;

                    // Both tabs are removed first so each branch below rebuilds the set from
                    // scratch and no tab is added twice.
                    tabStatusPapel.TabPages.Remove(tbpStatusPapelRep);
                    tabStatusPapel.TabPages.Remove(tbpStatusPapelRepPlus);

                    // With neither REP type, only the Plus tab is shown. Only ordinary REPs show
                    // the REP tab, only Plus REPs show the Plus tab, and both show Plus first,
                    // then REP.
                    if (!temRep && !temRepPlus)
                        tabStatusPapel.TabPages.Add(tbpStatusPapelRepPlus);
                    else if (temRep && !temRepPlus)
                        tabStatusPapel.TabPages.Add(tbpStatusPapelRep);
                    else if (!temRep && temRepPlus == true)
                        tabStatusPapel.TabPages.Add(tbpStatusPapelRepPlus);
                    else if (temRep)
                        if (temRepPlus == true)
                        {
                            tabStatusPapel.TabPages.Add(tbpStatusPapelRepPlus);
                            tabStatusPapel.TabPages.Add(tbpStatusPapelRep);
                        }
                }
            }
            catch (Exception ex)
			{
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

				if (rethrow == true)
					throw;

				string mensagem = Properties.Resources.errCONSULTAR;
				string detMsg = String.Format(
					Properties.Resources.errACONTECEU_UM_ERRO_1,
					ex.Message.ToString());

				frmMensagem frmErro = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detMsg);
				frmErro.ShowDialog(_mensagem, this);
			}
        }

        /// <summary>
        /// Asks for confirmation to delete _empregadoEnt, using its name in the message. It
        /// proceeds only on Yes, and after a successful delete it reloads the employee data and
        /// notifies the shared manager.
        /// </summary>
        private void AvisarExclusaoEmpregado()
        {
            frmMensagem frmMensagemConfirm = new frmMensagem();
            string mensagem = String.Format(Properties.Resources.msgAVISO_EXCLUIR_USUARIO, _empregadoEnt.Nome);

            SetarMensagem(this.Text, mensagem, TipoMensagem.Confirmacao, null);
            // The returned DialogResult is what allows the delete. Any answer other than Yes,
            // including closing the dialog, leaves the employee untouched.
            DialogResult res = frmMensagemConfirm.ShowDialog(_mensagem, this);

            if (res.Equals(DialogResult.Yes))
            {
                // Update forces any pending repaint of the form before the delete call runs.
                this.Update();
                if (ExcluirEmpregado())
                {
                    mensagem = Properties.Resources.msgAVISO_EXCLUSAO_REALIZADA;
                    frmMensagemConfirm = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Concluido, null);
                    frmMensagemConfirm.ShowDialog(_mensagem, this);
                    // The refresh steps run only when ExcluirEmpregado returned true. A failed
                    // delete shows no success message and leaves the list and grid as they were.
                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();
                    informarPendenciasExistente();
                    cls.MultiGerenciadorBI.AtualizaEmpregado();
                    
                }
            }
        }
        #endregion Empregado

        #endregion Geral



        #endregion Metodos
    }
}
