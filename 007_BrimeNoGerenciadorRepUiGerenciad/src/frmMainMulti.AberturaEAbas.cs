/*
 * Handles the main window's startup and shutdown, plus the grid and button events for employees,
 * REP devices and files. On load it reads the automatic-collection and database settings and
 * decides whether the paper-status button is shown. It also stops the background Windows service
 * if it is running and remembers to offer a restart, then restores layouts and sets up menus and
 * grids. On closing it asks for confirmation, may back up the database, and removes this machine
 * from the communication and manager lists. The grid and button handlers open the matching
 * registration dialog; when it returns OK they reload the in-memory lists, refill the grids,
 * refresh the pending notices and notify MultiGerenciadorBI of the change.
 */
using BrimeNo.Framework.Core;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepAFD = BrimeNo.GerenciadorRep.Bi.Dominio.RepAFD;
using System.ServiceProcess;
using Empregado = BrimeNo.GerenciadorRep.Bi.Entidade.Empregado;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        #region Métodos

        /// <summary>
        /// Ocorre quando a janela principal é carregada
        /// </summary>
        private void frmMainMulti_Load(object sender, EventArgs e)
        {
            // A failure anywhere in the load steps below ends the application. A domain exception
            // and any other exception both show an error dialog and call Application.Exit. The
            // only exception is when the UI policy asks for the general exception to be rethrown.
            try
            {
                // This record is read once and drives two things: the paper-status decision just
                // below and, near the end of load, the visibility of the collection icon.
                var coletaAuto = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                this._verificarStatusPapelAutomatico = coletaAuto.VerificarStatusPapel;
                var maquinaNome = EnvironmentHelper.VerifyMachineName(coletaAuto.NomeMaquina);

                // The button is shown and automatic checking turned off when checking is disabled,
                // or when it is enabled and marked as server but the stored machine name does not
                // match this computer. Examples: VerificarStatusPapel true, Servidor true, name
                // mismatch gives a visible button and false. VerificarStatusPapel true, Servidor
                // false gives a hidden button and true.
                if ((this._verificarStatusPapelAutomatico && coletaAuto.Servidor && !maquinaNome) || !this._verificarStatusPapelAutomatico)
                {
                    this.btnAtualizarStatusPapel.Visible = true;
                    this._verificarStatusPapelAutomatico = false;
                }
                else
                {
                    this.btnAtualizarStatusPapel.Visible = false;
                    this._verificarStatusPapelAutomatico = true;
                }

                LimpaTabelaEnvioRep();

                LiberarRepServidor();

                //Inicializa as classes com as entidades que deverão exibidas na tela
                InicializarClasses();

                // A default object is created first. Application.Exit in the catch below does not
                // stop this method, so loading still continues and later reads tipoConexao from
                // whatever config holds.
                ConfigBD_Entidade config = new ConfigBD_Entidade();

                // This call sits outside the inner try. Its exceptions therefore reach the outer
                // handlers, which close the application.
                ConfigBD_BI.VerificarArquivoIni();
                try
                {
                    config = ConfigBD_BI.getInstance();
                    // These values are copied into the shared RegistrySingleton, where handlers in
                    // this file read them. ArquivoCustomizado, for example, picks the file dialog
                    // in btnIncluirArquivo_Click and gates the collection shutdown in
                    // verificarColetaHabilitada.
                    RegistrySingleton.GetInstance().PINGINATIVO = config.TipoPingInativo;
                    RegistrySingleton.GetInstance().ArquivoCustomizado = config.TipoArquivoCustomizado;
                    // The AFD merge is attempted only after configuration loaded successfully. If
                    // getInstance throws, it is skipped.
                    AtualizarUnificarAFD();
                    
                    // Only the value 1 sets the cloud flag; any other value leaves nuvemHabilitada
                    // unchanged.
                    if (config.nuvem == 1)
                    {
                        nuvemHabilitada = true;
                    }
                }
                catch (Exception ex)
                {
                    Mensagem msg = new Mensagem();
                    String strMsgAux = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                    // The error is logged through the handled-error policy and the return value is
                    // ignored, so this path never rethrows.
                    ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                    var detalhe = ex.Message.ToString();

                    msg.Titulo = "Rep";
                    msg.MensagemStatus = strMsgAux;
                    msg.TipoMensagem = TipoMensagem.Erro;
                    msg.DetalheErro = detalhe;

                    var oFrm = new frmMensagem { StartPosition = FormStartPosition.CenterScreen };

                    oFrm.ShowDialog(msg);

                    // Exit schedules the forms to close, but control returns here and the
                    // remaining load steps still run with the default config.
                    Application.Exit();
                }

                try
                {
                    // Any exception while querying or stopping the service, such as the service
                    // not being installed, lands in the empty catch and loading continues.
                    ServiceController serviceControllert = new ServiceController("InnerRepService");

                    // A Running or StartPending service triggers a warning dialog and is then
                    // stopped. _iniciarServico records this so the closing handler can offer to
                    // start it again.
                    if (serviceControllert.Status.Equals(ServiceControllerStatus.Running) || serviceControllert.Status.Equals(ServiceControllerStatus.StartPending))
                    {
                        frmMensagem frmMensagem;
                        var mensagem = "";
                        frmMensagem = new frmMensagem();
            
                        mensagem = Resources.msgPARARSERVICO;
                        
                        Mensagem msg = new Mensagem();
                        msg.Titulo = "Rep";
                        msg.MensagemStatus = mensagem;
                        msg.TipoMensagem = TipoMensagem.Aviso;

                        frmMensagem.StartPosition = FormStartPosition.CenterScreen;

                        frmMensagem.ShowDialog(msg, this);

                        // Stop only issues the request and returns without waiting for the Stopped
                        // state.
                        serviceControllert.Stop();

                        _iniciarServico = true;
                    }
                }
                catch
                { 

                }

                //define a imagem para o status de coleta e envio
                SetarPictureBox();

                // The saved layout is restored separately for each of the three tab controls.
                Interface.RecuperarLayoutMulti(this, _pic, tabConfiguracao);
                Interface.RecuperarLayoutMulti(this, _pic, tabListaAcesso);
                Interface.RecuperarLayoutMulti(this, _pic, tabStatusPapel);
                
                CarregarComboEmpregador();

                SetarImagensGrid();
                
                DesativarEventos();
                
                InicializarDicas();
                
                // The collection icon appears when either automatic or scheduled collection is
                // enabled in the record read at the start of load.
                picColetaAuto.Visible = coletaAuto.ColetaAutoHabilitada || coletaAuto.ColetaProgHabilitada;

                Bi.Entidade.ManutencaoDB manut = Bi.Dominio.ManutencaoDB.PesquisarManutencaoDB();
                // For any connection other than Access, the backup and migration menus are hidden
                // and maintenance is switched off and saved. As a result the closing handler's
                // backup branch is not taken on exit.
                if (config.tipoConexao != (int)DominioTipoConexao.Access)
                {
                    configurarBackupDeBaseDeDadosToolStripMenuItem.Visible = false;
                    migrarBaseAccessParaSqlServerToolStripMenuItem.Visible = false;
                    manut.ManutencaoHabilitada = false;
                    Bi.Dominio.ManutencaoDB.AlterarManutencaoDB(manut);
                }
                else
                {
                    configurarBackupDeBaseDeDadosToolStripMenuItem.Visible = true;
                    migrarBaseAccessParaSqlServerToolStripMenuItem.Visible = true;
                }

                // Both group menus follow the UTILIZA_GRUPOS registry flag together.
                if(RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                {
                    gruposToolStripMenuItem.Visible = true;
                    empregadoXGrupoToolStripMenuItem.Visible = true;
                }
                else
                {
                    gruposToolStripMenuItem.Visible = false;
                    empregadoXGrupoToolStripMenuItem.Visible = false;
                }
                AtualizarListaStatusEmpregado();

                // Both printer grids have their layout suspended and their data source cleared at
                // this point.
                dgvImpressorasRep.SuspendLayout();
                dgvImpressorasRep.DataSource = null;
                dgvImpressorasRepPlus.SuspendLayout();
                dgvImpressorasRepPlus.DataSource = null;

                // The title is the same in both branches. Only non-Brimeno equipment renames the
                // REP Plus tab to "REP", drops the REP tab and hides the Brimeno-specific menus.
                if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                {
                    this.Text = "Gerenciador Inner Rep - Versão " + ProductVersion;
                }
                else
                {
                    this.Text = "Gerenciador Inner Rep - Versão " + ProductVersion;
                    tbpStatusPapelRepPlus.Text = "REP";
                    tabStatusPapel.TabPages.Remove(tbpStatusPapelRep);
                    grbInformacoes.Visible = false;
                    importarDigitaisDeProdutosBrimenoToolStripMenuItem.Visible = false;
                    configurarSqlServerToolStripMenuItem.Visible = false;
                    mnAjuda.Visible = false;
                    repPlusToolStripMenuItem.Text = "Inova";
                    notificacaoGerenciadorREP.BalloonTipTitle = "Gerenciador Inner Rep";
                    notificacaoGerenciadorREP.Text = "Gerenciador Inner Rep";
                    configurarSqlServerToolStripMenuItem.Visible = false;
                    migrarBaseAccessParaSqlServerToolStripMenuItem.Visible = false;
                }

            }
            catch (AppBrimenoException exBi)
            {

                #region Tratamento de exceções

                // Domain errors are logged and always end the application. The detail text
                // combines the inner exception's "mensagem" data entry with the outer message.
                ExceptionPolicy.HandleException(exBi, "Politica Erro Tratado");

                //Atenção: operação não realizada
                var msgStatus = Resources.errCONSULTAR_SISTEMA_SERA_FECHADO;

                var detalhe = string.Format(Resources.errACONTECEU_ERRO, exBi.InnerException.Data["mensagem"].ToString(), exBi.Message.ToString());

                var oFrm = new frmMensagem();

                // SetarMensagem fills the shared _mensagem field that the dialog then displays, so
                // it must run before ShowDialog.
                SetarMensagem(Text, msgStatus, TipoMensagem.Erro, detalhe);

                oFrm.ShowDialog(_mensagem, this);

                Application.Exit();

                #endregion

            }
            catch (Exception ex)
            {
                #region Tratamento de exceções

                // When the UI policy returns true, the exception leaves Load unchanged. Otherwise
                // the user sees the error and the application exits.
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                    throw;

                //Atenção: operação não realizada
                var msgStatus = Resources.errCONSULTAR_SISTEMA_SERA_FECHADO;

                var detalhe = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                var oFrm = new frmMensagem();

                SetarMensagem(Text, msgStatus, TipoMensagem.Erro, detalhe);

                oFrm.ShowDialog(_mensagem, this);

                Application.Exit();

                #endregion
            }
        }

        private void AtualizarUnificarAFD()
        {
            // The general settings decide between two paths: merge per-REP AFD tables into a
            // single collection table, or drop that collection table.
            Bi.Entidade.ConfiguracoesGerais configGerais = new Bi.Entidade.ConfiguracoesGerais();
            Bi.Dominio.ConfiguracoesGerais configGeraisValor = new Bi.Dominio.ConfiguracoesGerais();
            
            configGerais = configGeraisValor.PesquisarConfigGerais();
            
            if (configGerais.UnificaColetaAFD)
            {
                // Any exception raised during the merge is swallowed by the outer empty catch, so
                // load carries on.
                try
                {
                    // Migration runs only when CriaTabelaColetaAFD returns true. It then deletes
                    // each listed REP's table, skipping individual failures so the remaining
                    // entries are still processed, and afterwards calls
                    // ExcluirTodosRegistrosRepAFD and ZerarNsrTodosReps.
                    if (RepAFD.CriaTabelaColetaAFD() == true)
                    {
                        // The list is read before ExcluirTodosRegistrosRepAFD runs, so every REP
                        // entry is still available when its table is deleted.
                        List<Bi.Entidade.RepAFD> listaRepAFD = RepAFD.RecuperaListaRepAFD();
                        RepAFD.CriaTabelaColetaAFD();

                        foreach (Bi.Entidade.RepAFD repAFD in listaRepAFD)
                        {
                            try
                            {
                                RepAFD.ExcluirTabelaREPAFD(repAFD);
                            }
                            catch
                            {
                            }
                        }

                        RepAFD.ExcluirTodosRegistrosRepAFD();
                        RepAFD.ZerarNsrTodosReps();
                    }
                }
                catch
                {
                }
            }
            else
            {
                // When merging is off, this runs on every load. It is outside any try here, so an
                // exception reaches frmMainMulti_Load's handlers and closes the application.
                RepAFD.ExcluirTabelaColetaAFD();
            }
        }

        /// <summary>
        /// Ocorre quando a janela principal é fechada
        /// </summary>
        private void frmMainMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both tray icons are hidden and the timers stopped before Application.Exit, so no
            // icon stays in the notification area and no tick fires during shutdown.
            notificacaoGerenciadorREP.Visible = false;
            notificacaoPapel.Visible = false;
            HabilitarTimersFrmMain(false);
            Application.Exit();
        }

        /// <summary>
        /// Ocorre quando a janela principal está sendo fechada
        /// </summary>
        private void frmMainMulti_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is restored and the timers stopped before any dialog appears. The timers
            // are turned back on only if the user declines to exit.
            WindowState = FormWindowState.Normal;
            HabilitarTimersFrmMain(false);//Desabilita o timer
            
            // Only a user-initiated close asks for confirmation. Other close reasons skip the
            // backup, the machine-list cleanup and the service prompt, leaving the timers off.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                frmMensagem oFrm;
                var strMensagem = "";
                oFrm = new frmMensagem();
                strMensagem = Resources.msgDESEJA_ENCERRAR;

                SetarMensagem(Text, strMensagem, TipoMensagem.Confirmacao, null);

                DialogResult res = oFrm.ShowDialog(_mensagem, this);
                if (res.Equals(DialogResult.Yes)) //pergunta se vai sair da app
                {
                    ConfigBD_Entidade config = new ConfigBD_Entidade();
                    config = ConfigBD_BI.getInstance();

                    Bi.Entidade.ManutencaoDB manut = Bi.Dominio.ManutencaoDB.PesquisarManutencaoDB();
                    // A backup runs only when maintenance is enabled. tipoConexao 1 calls
                    // CriarBKPSqlServer and 0 calls CopiarBase; any other value does nothing.
                    // Success and failure each show a dialog, and closing continues in both cases.
                    if (manut.ManutencaoHabilitada == true)
                    {
                        switch (config.tipoConexao)
                        {
                            case 1:
                                try
                                {
                                    Bi.Dominio.ManutencaoDB.CriarBKPSqlServer();

                                    oFrm = new frmMensagem();

                                    strMensagem = Resources.msgBKP_REALIZADO;

                                    SetarMensagem(Text, strMensagem, TipoMensagem.Concluido, null);

                                    res = oFrm.ShowDialog(_mensagem, this);
                                }
                                catch (Exception ex)
                                {
                                    oFrm = new frmMensagem();

                                    strMensagem = Resources.msgERRO_AO_REALIZAR_BKP;

                                    // The exception message becomes the error detail. The failure
                                    // is reported but does not cancel the close.
                                    SetarMensagem(Text, strMensagem, TipoMensagem.Erro, ex.Message);

                                    res = oFrm.ShowDialog(_mensagem, this);
                                }
                                break;
                            case 0:
                                Thread.Sleep(200);
                                try
                                {
                                    Bi.Dominio.ManutencaoDB.CopiarBase(manut);
                                    oFrm = new frmMensagem();

                                    strMensagem = Resources.msgBKP_REALIZADO;

                                    SetarMensagem(Text, strMensagem, TipoMensagem.Concluido, null);

                                    res = oFrm.ShowDialog(_mensagem, this);
                                }
                                catch (Exception ex)
                                {
                                    oFrm = new frmMensagem();

                                    strMensagem = Resources.msgERRO_AO_REALIZAR_BKP;

                                    SetarMensagem(Text, strMensagem, TipoMensagem.Erro, ex.Message);

                                    res = oFrm.ShowDialog(_mensagem, this);
                                }
                                break;
                        }
                    }

                    Bi.Entidade.ColetaAutomatica coleta = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

                    // When the stored machine name matches this computer, its communication entry
                    // is removed, and the restart is cancelled unless this is the server.
                    // Otherwise the entry is removed, and the restart cancelled, only when
                    // Servidor is false. Example: name mismatch with Servidor true keeps both the
                    // entry and the value load set.
                    if (EnvironmentHelper.VerifyMachineName(coleta.NomeMaquina))
                    {
                        // The machine name is upper-cased and trimmed, the same form passed to
                        // ExcluirMaquinaDaLista below.
                        RepComunicacaoBI.ExcluirMaquinaComunicacao(Environment.MachineName.ToUpper().Trim());

                        if (!coleta.Servidor)
                        {
                            _iniciarServico = false;
                        }
                    }
                    else if (!coleta.Servidor)
                    {
                        RepComunicacaoBI.ExcluirMaquinaComunicacao(Environment.MachineName.ToUpper().Trim());
                        _iniciarServico = false;
                    }

                    // Removal from the manager list happens on every confirmed close, whatever the
                    // collection settings are.
                    MultiGerenciadorBI.ExcluirMaquinaDaLista(Environment.MachineName.ToUpper().Trim()); 
                    
                    try
                    {
                        ServiceController serviceControllert = new ServiceController("InnerRepService");

                        // The start prompt needs three things: load stopped the service, the steps
                        // above did not clear _iniciarServico, and the service is now Stopped or
                        // StopPending. After the notice, frmProgressBarServico runs modally, and
                        // any service exception is ignored.
                        if (serviceControllert.Status.Equals(ServiceControllerStatus.Stopped) || serviceControllert.Status.Equals(ServiceControllerStatus.StopPending))
                        {
                            if (_iniciarServico)
                            {
                                oFrm = new frmMensagem();
                                strMensagem = Resources.msgINICIARSERVICO;

                                SetarMensagem(Text, strMensagem, TipoMensagem.Aviso, "");

                                oFrm.StartPosition = FormStartPosition.CenterScreen;
                                oFrm.ShowDialog(_mensagem, this);

                                var progressbar = new frmProgressBarServico();
                                progressbar.ShowDialog();
                            }
                        }
                    }
                    catch 
                    { 

                    }

                }
                else
                {
                    // Choosing anything but Yes re-enables the timers and cancels the close, so
                    // the window stays open.
                    HabilitarTimersFrmMain(true);
                    e.Cancel = true;
                }
            }
        }
       
        /// <summary>
        /// Ocorre quando o valor do comboEmpregador é alterado
        /// </summary>
        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty combo is ignored. Otherwise the selected item is cast to an Empregador
                // entity, and the paper-status grids are recoloured and refilled for that
                // employer.
                if (cboMainEmpregador.Items.Count > 0)
                {
                    var entEmpregador = (Bi.Entidade.Empregador)cboMainEmpregador.SelectedItem;
                    //limpa dos grids os empregados, reps e arquivos
                    SetarEmpregadorComAssociados(entEmpregador);

                    AtualizaCoresGridPapel();
                    AtualizaGridPapelRepPlus();
                }
            }
            catch (Exception ex)
            {
                #region Tratamento de exceções

                // Errors here show a dialog but, unlike load, do not close the application.
                Boolean reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                    throw;

                //Atenção: operação não realizada
                var msgStatus = Resources.errCONSULTAR;

                var detalhe = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                var oFrm = new frmMensagem();

                SetarMensagem(Text, msgStatus, TipoMensagem.Erro, detalhe);

                oFrm.ShowDialog(_mensagem, this);

                #endregion
            }
        }

        /// <summary>
        /// Ocorre quando o botão incluir empregado na aba lista de acesso é clicado
        /// </summary>
        private void btnIncluirListaAcesso_Click(object sender, EventArgs e)
        {
            // Valida se existe um empregador cadastrado
            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.empregados))
            {
                return;
            }

            // Inclusion requires the include privilege on the access-profile form. Without it no
            // dialog opens, but the status list and pending notice at the end still refresh. The
            // early employer check, by contrast, returns before any refresh.
            if (GerenciarPrivilegioIncluir((int)DominioFormularios.PerfilAcesso))
            {
                var emp = new Bi.Dominio.Empregador();

                // Se existirem mais que 1 empregadores será mostrada uma mensagem de aviso
                if (emp.PesquisarQuatidadeEmpregadores() > 1)
                {
                    var oFrm2 = new frmMensagem();
                    // The employer name from lblEmpregador is placed between line breaks in the
                    // warning, and any answer other than Yes aborts.
                    var msgStatus = string.Format(Resources.msgAVISO_INCLUIR_EMPREGADO1, '\n', lblEmpregador.Text, '\n');

                    SetarMensagem(Text, msgStatus, TipoMensagem.Confirmacao, null);

                    DialogResult res = oFrm2.ShowDialog(_mensagem, this);

                    if (!res.Equals(DialogResult.Yes))
                    {
                        return;
                    }
                }

                // The text of lblTxtRazaoSocial is passed to the dialog as the employer caption,
                // along with _empregadorId and this form.
                var strLblEmpregador = lblTxtRazaoSocial.Text;

                var oFrm = new frmEmpregadoCadastro();

                // Mostra formulário para cadastro de empregado e exibe somente o grid para empregados
                var result = oFrm.ShowDialog(TipoBotao.Inserir, null, this, _empregadorId, strLblEmpregador);

                // Only OK reloads the employee list and grid, refreshes pending notices and calls
                // MultiGerenciadorBI.AtualizaEmpregado. Any other result skips them.
                if (result == DialogResult.OK)
                {
                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();

                    informarPendenciasExistente();

                    MultiGerenciadorBI.AtualizaEmpregado();
                }
            }
            // Reseta status dos empregados //
            AtualizarListaStatusEmpregado();
            informarPendenciasExistente();
        }

        /// <summary>
        /// Ocorre quando é clicado uma célula no datagrid listaAcesso
        /// </summary>
        private void dgvListaAcesso_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // _empregadoEnt is reset on every click, so a header click (row -1) leaves it empty.
            // SetarEmpregado fills it from a real row, and the edit dialog then receives it.
            _empregadoEnt = new Empregado();
            var strLblEmpregador = lblTxtRazaoSocial.Text;

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetarEmpregado(e.RowIndex);
            }

            //Alterar empregado
            if ((e.ColumnIndex == (int)DOMINIOGRIDEMPREGADO.alterar) && e.ColumnIndex >= 0 && e.RowIndex >= 0 && GerenciarPrivilegioEditar((int)DominioFormularios.PerfilAcesso))
            {
                // The edit branch runs only for the alter column of a data row. Because of
                // short-circuiting, GerenciarPrivilegioEditar is evaluated last and only for such
                // clicks.
                var oFrm = new frmEmpregadoCadastro();

                //Mostra form de edição do empregado selecionado no grid
                var result = oFrm.ShowDialog(TipoBotao.Alterar, _empregadoEnt, this, _empregadorId, strLblEmpregador);

                if (result == DialogResult.OK)
                {
                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();
                    informarPendenciasExistente();

                    MultiGerenciadorBI.AtualizaEmpregado();

                    AtualizarListaStatusEmpregado();
                }
            }

            //Excluir empregado
            if ((e.ColumnIndex == (int)DOMINIOGRIDEMPREGADO.excluir) && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // A delete goes through AvisarExclusaoEmpregado only with the delete privilege.
                // The status list is refreshed after any click on the delete column of a data row,
                // whatever the privilege.
                if (GerenciarPrivilegioExcluir((int)DominioFormularios.PerfilAcesso))
                {
                    AvisarExclusaoEmpregado();
                }
                AtualizarListaStatusEmpregado();
            }
        }

        /// <summary>
        /// Ocorre quando é solicitada a formatação de uma célula do datagrid listaAcesso
        /// </summary>
        private void dgvListaAcesso_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting any cell of a row rewrites that row's edit and delete icons and their
            // tooltips from the shared _icoAlterar and _icoExcluir images.
            dgvListaAcesso.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDEMPREGADO.alterar].Value = _icoAlterar;
            dgvListaAcesso.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDEMPREGADO.alterar].ToolTipText = Resources.msgGRID_ALTERAR;

            dgvListaAcesso.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDEMPREGADO.excluir].Value = _icoExcluir;
            dgvListaAcesso.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDEMPREGADO.excluir].ToolTipText = Resources.msgGRID_EXCLUIR;
        }

        /// <summary>
        /// Ocorre quando o cursor do mouse está dentro do datagrid listaAcesso
        /// </summary>
        private void dgvListaAcesso_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The form's cursor becomes a hand only over the edit and delete columns of data rows.
            // Headers and all other cells get the default cursor.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == (int)DOMINIOGRIDEMPREGADO.alterar || e.ColumnIndex == (int)DOMINIOGRIDEMPREGADO.excluir)
                {
                    Cursor = Cursors.Hand;
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ocorre quando o botão incluir REP na aba Configuração é acionado
        /// </summary>
        private void btnIncluirRep_Click(object sender, EventArgs e)
        {
            // Valida se existe um empregador cadastrado
            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.rep))
            {
                return;
            }

            if (GerenciarPrivilegioIncluir((int)DominioFormularios.PerfilAcesso))
            {
                var emp = new Bi.Dominio.Empregador();

                // Se existirem mais que 1 empregadores será mostrada uma mensagem de aviso
                if (emp.PesquisarQuatidadeEmpregadores() > 1)
                {
                    var oFrm2 = new frmMensagem();
                    String msgStatus;

                    // The multi-employer warning uses a different resource text depending on the
                    // equipment flag in RegistrySingleton. Both versions wrap the employer label
                    // in line breaks.
                    if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                    {
                        msgStatus = string.Format(Resources.msgAVISO_INCLUIR_REP, '\n', lblEmpregador.Text, '\n');
                    }
                    else
                    {
                        msgStatus = string.Format(Resources.msgAVISO_INCLUIR_REP_TASK, '\n', lblEmpregador.Text, '\n');
                    }

                    SetarMensagem(Text, msgStatus, TipoMensagem.Confirmacao, null);

                    DialogResult res = oFrm2.ShowDialog(_mensagem, this);

                    if (!res.Equals(DialogResult.Yes))
                    {
                        return;
                    }
                }

                var strLblEmpregador = lblTxtRazaoSocial.Text;

                //Mostra formulario de cadastro do rep
                var oFrm = new frmModeloCadastro();

                // The REP dialog receives the employer id and caption, plus _cpfOperador as the
                // operator identifier.
                var result = oFrm.ShowDialog(TipoBotao.Inserir, null, _empregadorId, strLblEmpregador, _cpfOperador);

                if (result == DialogResult.OK)
                {
                    // After a new REP, verificarColetaHabilitada may switch collection off first.
                    // Then the REP list and grid are reloaded, the manager is told about the REP
                    // and AFD changes, and the employee grid is refilled last.
                    verificarColetaHabilitada();

                    AtualizarListaRep();

                    PreencherGridRep();

                    informarPendenciasExistente();

                    MultiGerenciadorBI.AtualizaRep();

                    MultiGerenciadorBI.AtualizarArquivoAFD();


                    PreencherGridEmpregados();
                }
            }
        }

        /// <summary>
        ///Método que verifica se a coleta automatica esta habilitada. Se estiver emite uma mensagem informando que a config da coleta foi alterada 
        /// </summary>
        private void verificarColetaHabilitada()
        {
            // Collection is switched off only when three things hold: one of the two modes is on,
            // ArquivoBilhete reports no REP-to-AFD association, and ArquivoCustomizado is 0.
            // Example: scheduled on, auto off, ArquivoCustomizado 1 leaves everything unchanged.
            if (_coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada)
            {
                Bi.Dominio.ArquivoBilhete arquivodados = new Bi.Dominio.ArquivoBilhete();

                //verifica se a coleta eh a criacao de coleta sem rep cadastrado
                if (!arquivodados.VerificaAssociacaoREP_AFDRep() && RegistrySingleton.GetInstance().ArquivoCustomizado == 0)
                {
                    //exibi msg e desativa a coleta
                    var msgColetaDesabilitada = Resources.msgCOLETA_DESABILITADA_NOVO_REP;
                    var frmTela = new frmMensagem();

                    SetarMensagem(Text, msgColetaDesabilitada, TipoMensagem.Aviso, null);

                    frmTela.ShowDialog(_mensagem, this);

                    _coletaAutomatica.ColetaProgHabilitada = false;

                    _coletaAutomatica.ColetaAutoHabilitada = false;

                    Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(_coletaAutomatica);

                    // Both flags were just cleared, so this evaluates to false and hides the icon.
                    picColetaAuto.Visible = (_coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada);
                }
            }
        }

        /// <summary>
        /// Ocorre quando é clicado uma célula no datagrid Rep
        /// </summary>
        private void dgvRep_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // _repEnt is reset on every click. SetarRep fills it only for a data cell, and the
            // edit dialog and status check below then use it.
            _repEnt = new RepBase();
            var strLblEmpregador = lblTxtRazaoSocial.Text;

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetarRep(e.RowIndex);
            }
            
            //Alterar Rep
            if ((e.ColumnIndex == (int)DOMINIOGRIDREP.alterar) && e.ColumnIndex >= 0 && e.RowIndex >= 0 && GerenciarPrivilegioEditar((int)DominioFormularios.PerfilAcesso))
            {
                var oFrm = new frmModeloCadastro();
                var result = oFrm.ShowDialog(TipoBotao.Alterar, _repEnt, _empregadorId, strLblEmpregador, _cpfOperador);

                // Besides OK, a DialogResult.None result also triggers the reload and the manager
                // notifications.
                if (result == DialogResult.OK || result == DialogResult.None)
                {
                    AtualizarListaRep();

                    PreencherGridRep();

                    MultiGerenciadorBI.AtualizaRep();

                    MultiGerenciadorBI.AtualizarArquivoAFD();

                    
                    // For a terminal that matches none of the five UIValidacoes model checks, the
                    // status cell of the clicked row is blanked after the edit.
                    if (!UIValidacoes.isRepPlus(_repEnt.TerminalId) && !UIValidacoes.isTaskInova(_repEnt.TerminalId) && !UIValidacoes.isInner373(_repEnt.TerminalId) && !UIValidacoes.isInova373(_repEnt.TerminalId) && !UIValidacoes.isInnerPonto4(_repEnt.TerminalId))
                    {
                        dgvRep.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDREP.status].Value = string.Empty;
                    }

                    informarPendenciasExistente();
                }
            }

            //Excluir Rep
            if ((e.ColumnIndex == (int)DOMINIOGRIDREP.excluir) && e.ColumnIndex >= 0 && e.RowIndex >= 0 && GerenciarPrivilegioExcluir((int)DominioFormularios.PerfilAcesso))
            {
                // The delete privilege is checked only for clicks on the delete column of a data
                // row, because it comes last in the condition.
                AvisarExclusaoRep();
            }

            // The employee grid is refilled after every cell click, header clicks included.
            PreencherGridEmpregados();
        }

        /// <summary>
        /// Ocorre quando é solicitada a formatação de uma célula do datagrid REP
        /// </summary>
        private void dgvRep_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting any cell of a REP row rewrites that row's edit and delete icons and
            // tooltips.
            dgvRep.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDREP.alterar].Value = _icoAlterar;
            dgvRep.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDREP.alterar].ToolTipText = Resources.msgGRID_ALTERAR;

            dgvRep.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDREP.excluir].Value = _icoExcluir;
            dgvRep.Rows[e.RowIndex].Cells[(int)DOMINIOGRIDREP.excluir].ToolTipText = Resources.msgGRID_EXCLUIR;
        }

        /// <summary>
        /// Ocorre quando o cursor do mouse está dentro do datagrid Rep
        /// </summary>
        private void dgvRep_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The hand cursor marks only the REP grid's edit and delete columns of data rows.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == (int)DOMINIOGRIDREP.alterar || e.ColumnIndex == (int)DOMINIOGRIDREP.excluir)
                {
                    Cursor = Cursors.Hand;
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ocorre quando clica-se no label Relogio
        /// </summary>
        private void lblRelogio_Click(object sender, EventArgs e)
        {
            // The label and the picture box both open the clock communication through
            // MostrarComunicacao.
            MostrarComunicacao(TipoComunicacao.Relogio);
        }

        /// <summary>
        /// Ocorre quando clica-se na picturebox Relogio
        /// </summary>
        private void picRelogio_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.Relogio);
        }

        /// <summary>
        /// Ocorre quando clica-se no label enviarConfigurações
        /// </summary>
        private void lblEnviarConfiguracoes_Click(object sender, EventArgs e)
        {
            // After settings are sent, the REP list and grid are reloaded so status changes
            // appear, and pending notices are refreshed.
            MostrarComunicacao(TipoComunicacao.Configuracoes);
            AtualizarListaRep();
            PreencherGridRep();
            informarPendenciasExistente();
        }

        /// <summary>
        /// Ocorre quando clica-se na picturebox enviarConfigurações
        /// </summary>
        private void picEnviarConfiguracoes_Click(object sender, EventArgs e)
        {
            // The REP list and grid are reloaded after the send.
            MostrarComunicacao(TipoComunicacao.Configuracoes);
            AtualizarListaRep();
            PreencherGridRep();
        }

        /// <summary>
        /// Ocorre quando clica-se no label Coletar
        /// </summary>
        private void lblColetar_Click(object sender, EventArgs e)
        {
            // A collection error is only written to the temporary log with the handler name. No
            // dialog is shown.
            try
            {
                MostrarComunicacao(TipoComunicacao.ColetaAFD);
                AtualizarListaRep();
                PreencherGridRep();
            }
            catch (Exception ex)
            {
                Bi.Dominio.Utils.GerarLogTemp("Erro gerado em lblColetar_Click " + ex.Message);
            }
        }


        /// <summary>
        /// Ocorre quando clica-se na picturebox coletar
        /// </summary>
        private void picColetarDados_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.ColetaAFD);
        }

        /// <summary>
        /// Ocorre quando o botão incluir arquivo na aba arquivo é acionado
        /// </summary>
        private void btnIncluirArquivo_Click(object sender, EventArgs e)
        {
            //Valida se existe pelo menos um rep cadastrado por empregados

            if (VerificarPelosMenosUmRepCadastradoPorEmpregador() == false)
            {
                // Three checks run in order, each returning at the first failure: a REP for each
                // employer, an employer, and at least one REP. The include privilege is checked
                // only after all three pass.
                return;
            }

            // Valida se existe um empregador cadastrado
            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.arquivo))
            {
                return;
            }

            // Valida se existe pelo menos um rep cadastrado
            if (VerificarPelosMenosUmRepCadastrado() == false)
            {
                return;
            }

            if (GerenciarPrivilegioIncluir((int)DominioFormularios.PerfilAcesso))
            {
                var strLblEmpregador = lblTxtRazaoSocial.Text;
                DialogResult result;

                // An ArquivoCustomizado value of 1 opens the custom file dialog; any other value
                // opens the standard one. Both receive the same arguments.
                if (RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
                {
                    var oFrm = new frmCustomizadoArquivoCadastro();

                    //Mostra formulario de cadastro de arquivo (AFD e ACJEF)
                    result = oFrm.ShowDialog(TipoBotao.Inserir, null, this, _empregadorId, strLblEmpregador);
                }
                else
                {
                    var oFrm = new frmArquivoCadastro();

                    //Mostra formulario de cadastro de arquivo (AFD e ACJEF)
                    result = oFrm.ShowDialog(TipoBotao.Inserir, null, this, _empregadorId, strLblEmpregador);
                }
                // Only OK reloads the file list and grid and tells MultiGerenciadorBI to update
                // the AFD file data.
                if (result == DialogResult.OK)
                {
                    AtualizarListaArquivo();
                    PreencherGridArquivo();
                    MultiGerenciadorBI.AtualizarArquivoAFD();
                }
            }
        }
        #endregion
    }
}
