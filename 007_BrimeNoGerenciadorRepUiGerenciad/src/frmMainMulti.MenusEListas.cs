/*
 * Runs the main multi-employer form's file grid, its menu items, its color themes and its startup
 * wiring of timers and a background worker. Most menu handlers check a privilege, open a modal
 * dialog and reload lists and grids only when it returns OK. The list loaders fill shared fields:
 * _listaEmpregado, _listaRep, _listaRepGeral, _listaRepImpre and dicRepsDominio. The *ComCallback
 * methods use BeginInvoke to move grid fills onto the UI thread when they are called from another
 * thread. Errors follow one pattern: AppBrimenoException goes to the "Politica Erro Tratado"
 * policy, other exceptions go to "Politica Ui", and a message is first stored in _mensagem by
 * SetarMensagem and then shown with frmMensagem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Framework.Core;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using NITGEN.SDK.NBioBSP;
using System.ServiceProcess;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;
using HorarioGerarArquivoAFD = BrimeNo.GerenciadorRep.Bi.Dominio.HorarioGerarArquivoAFD;
using StatusAtualizacao = BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao;
using TipoTerminal = BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti
    {
        #region AbaListaPublica - Comportamento

        /// <summary>
        /// Every click first resets _arquivoEnt to an empty entity. Only a click on a data cell
        /// loads that row into it through SetarArquivo, so a header click (RowIndex -1) leaves it
        /// empty. Column 4 holds the edit icon and column 5 the delete icon, the same indexes that
        /// CellFormatting and CellMouseMove use.
        /// </summary>
        private void dgvArquivo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
          
            _arquivoEnt = new ArquivoBilhete();
            // The company name is read from the label at click time and passed to the edit dialog.
            string empregadorRazaoSocial = this.lblTxtRazaoSocial.Text;
            
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetarArquivo(e.RowIndex);
            }

            #region botao Alterar
            // The privilege check comes last in the && chain, so it is evaluated only for clicks
            // on the edit column of a data row.
            if (e.ColumnIndex == 4 && e.ColumnIndex >= 0 && e.RowIndex >= 0 && GerenciarPrivilegioEditar((int)ListaModulos.Sistema))
            {
                DialogResult result = DialogResult.None;

                // A registry value of exactly 1 selects the custom file dialog. Any other value,
                // including 0, opens the standard dialog, and both receive the same arguments.
                if (RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
                {
                    frmCustomizadoArquivoCadastro notificacao = new frmCustomizadoArquivoCadastro();
                    result = notificacao.ShowDialog(TipoBotao.Alterar, _arquivoEnt, this, _empregadorId, empregadorRazaoSocial);
                }
                else
                {
                    frmArquivoCadastro notificacao = new frmArquivoCadastro();
                    result = notificacao.ShowDialog(TipoBotao.Alterar, _arquivoEnt, this, _empregadorId, empregadorRazaoSocial);
                }

                // Only an OK result reloads the file list from the store, rebinds the grid and
                // asks MultiGerenciadorBI to refresh its AFD data. A cancel leaves the grid as it
                // was.
                if (result == DialogResult.OK)
                {
                    AtualizarListaArquivo();
                    PreencherGridArquivo();
                    MultiGerenciadorBI.AtualizarArquivoAFD();
                }
            }
            #endregion

            #region botao Excluir
            // By this point _arquivoEnt already holds this row, loaded by SetarArquivo at the top
            // of the handler.
            if (e.ColumnIndex == 5 && e.ColumnIndex >= 0 && e.RowIndex >= 0 && GerenciarPrivilegioExcluir((int)ListaModulos.Sistema))
            {
                  AvisarExclusaoArquivo();
            }
            #endregion
        }

        /// <summary>
        /// This runs for every formatted cell, and each call rewrites columns 4 and 5 of the row,
        /// so every row shows the edit and delete icons and tooltips whatever data is bound to it.
        /// </summary>
        private void dgvArquivo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgvArquivo.Rows[e.RowIndex].Cells[4].Value = _icoAlterar;
            dgvArquivo.Rows[e.RowIndex].Cells[4].ToolTipText = Resources.msgGRID_ALTERAR;

            dgvArquivo.Rows[e.RowIndex].Cells[5].Value = _icoExcluir;
            dgvArquivo.Rows[e.RowIndex].Cells[5].ToolTipText = Resources.msgGRID_EXCLUIR;
        }

        /// <summary>
        /// Only the two icon columns on data rows get the hand cursor. Header cells and every other
        /// column return to the default cursor.
        /// </summary>
        private void dgvArquivo_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex >= 0 && e.ColumnIndex >= 0) && (e.ColumnIndex == 4 || e.ColumnIndex == 5))
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// The logo and the link label both call the same site-opening routine.
        /// </summary>
        private void picLogo_Click(object sender, EventArgs e)
        {
            ChamarSiteBrimeNo();
        }

        private void linkBrimeNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChamarSiteBrimeNo();
        }

        /// <summary>
        /// Each selected tab triggers its own refresh. Inicio reloads the tips, ListaStatusPapel
        /// resets its inner tab and group filter, and Empregador returns tabListaAcesso to its
        /// first page. The empty catch swallows any failure here so that switching tabs goes on
        /// working.
        /// </summary>
        private void tabConfiguracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabConfiguracao.SelectedIndex == (int)TipoTab.Inicio)
                {
                    CarregarDicas();
                }


                if (tabConfiguracao.SelectedIndex == (int)TipoTab.ListaStatusPapel)
                {
                    tabStatusPapel.SelectedIndex = 0;

                    // The group filter is shown only when the registry flag UTILIZA_GRUPOS is set.
                    // The Rep group combo is refreshed in either case.
                    if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                    {
                        grbFiltroPapel.Visible = true;
                    }
                    else
                    {
                        grbFiltroPapel.Visible = false;
                    }

                    AtualizaComboGrupoRep();
                }


                if (tabConfiguracao.SelectedIndex == (int)TipoTab.Empregador)
                {
                    tabListaAcesso.SelectedIndex = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the employer dialog modally. On OK it reloads the employer combo and asks
        /// MultiGerenciadorBI to refresh employers and then employees.
        /// </summary>
        private void subMnEmpregador_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)ListaModulos.Empregador))
            {
                frmEmpregadorEnhanced notificacao = new frmEmpregadorEnhanced();
                try
                {
                    DialogResult  result; 
                
                    result = notificacao.ShowDialog(true, this);                        
                    if (result == DialogResult.OK)
                    {
                        CarregarComboEmpregador();
                        MultiGerenciadorBI.AtualizaEmpregador();
                        MultiGerenciadorBI.AtualizaEmpregado();
                    }

                    // Runs whether or not the dialog returned OK, so the employee status list is
                    // refreshed even after a cancel.
                    this.AtualizarListaStatusEmpregado();
                    
                }
                catch (AppBrimenoException exTratado)
                {
                    // The text combines Data["mensagem"] from the inner exception with the outer
                    // message. SetarMensagem has to fill _mensagem before ShowDialog, because the
                    // dialog receives _mensagem.
                    ExceptionPolicy.HandleException(exTratado, "Politica Erro Tratado");
                    string titulo = Resources.errCONSULTAR;
                    string msg = String.Format(Resources.errACONTECEU_ERRO, exTratado.InnerException.Data["mensagem"].ToString(), exTratado.Message.ToString());
                    frmMensagem mensagemNotificacao = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                    mensagemNotificacao.ShowDialog(_mensagem, this);
                }
                catch (Exception ex)
                {
                    // When the "Politica Ui" policy returns true, the bare throw rethrows the
                    // exception with its original stack trace. Otherwise the user sees a generic
                    // UI error message.
                    bool trataUi = ExceptionPolicy.HandleException(ex, "Politica Ui");
                    if (trataUi)
                    {
                        throw;
                    }
                    else
                    {
                        string titulo = Resources.errCONSULTAR;
                        string msg = String.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                        frmMensagem mensagemNotificacao = new frmMensagem();
                        this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                        mensagemNotificacao.ShowDialog(_mensagem, this);
                    }
                }
            }
        }

        private void subMnOperadores_Click(object sender, EventArgs e)
        {
            // The operators screen is gated by the Empregador module privilege, not by a module of
            // its own.
            if (GerenciarPrivilegioAcessoMenu((int)ListaModulos.Empregador))
            {
                frmConsultaOperador notificacao = new frmConsultaOperador();
                notificacao.MostrarDialogo();            
            }
        }

        private void subMnAlterarSenha_Click(object sender, EventArgs e)
        {
            // No privilege check is made before the password dialog opens.
            frmAlterarSenha notificacao = new frmAlterarSenha();
            notificacao.ShowDialog();
        }

        private void mnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void subMnSobre_Click(object sender, EventArgs e)
        {
            MostrarSobre();
        }

        #endregion

        #region Customizar cores

        private void subMnBranco_Click(object sender, EventArgs e)
        {
            // Each theme is applied to all three tab controls together with the shared _pic array
            // created in InicializarClasses.
            Interface.SetarLayoutBrancoMulti(this, _pic, tabConfiguracao);
            Interface.SetarLayoutBrancoMulti(this, _pic, tabListaAcesso);
            Interface.SetarLayoutBrancoMulti(this, _pic, tabStatusPapel );
        }

        private void subMnPreto_Click(object sender, EventArgs e)
        {
            Interface.SetarLayoutPretoMulti(this, _pic, tabConfiguracao);
            Interface.SetarLayoutPretoMulti(this, _pic, tabListaAcesso);
            Interface.SetarLayoutPretoMulti(this, _pic, tabStatusPapel);
        }

        private void subMnAzul_Click(object sender, EventArgs e)
        {
            Interface.SetarLayoutAzulMulti(this, _pic, tabConfiguracao);
            Interface.SetarLayoutAzulMulti(this, _pic, tabListaAcesso);
            Interface.SetarLayoutAzulMulti(this, _pic, tabStatusPapel);
        }
        #endregion

        #region Horario de Verao
        
        private void subMnHorarioDeVerao_Click(object sender, EventArgs e)
        {
            // The handler returns without opening the dialog unless at least one Rep is
            // registered. The privilege check runs only after that.
            if (!VerificarPelosMenosUmRepCadastrado())
                return;

            if (GerenciarPrivilegioAcessoMenu((int)ListaModulos.Sistema))
            {
                frmHorarioVeraoCadastro horarioVeraoCadastro = new frmHorarioVeraoCadastro();
                horarioVeraoCadastro.ShowDialog();
            }
        }
        #endregion

        #region Nivel de seguranca

        private void subMnNivelSeguranca_Click(object sender, EventArgs e)
        {
            // Requires a biometric Rep. This screen is gated by the edit privilege for Sistema
            // rather than by the menu-access privilege.
            if (!VerificarPelosMenosUmRepBioCadastrado())
            {
                return;
            }

            if (GerenciarPrivilegioEditar((int)ListaModulos.Sistema))
            {
                frmNivelSegurancaCadastro nivelSegurancaCadastro = new frmNivelSegurancaCadastro();
                nivelSegurancaCadastro.ShowDialog();
            }
        }
        #endregion

        #region Exportar

        /// <summary>
        /// Checks the privilege first, then requires a Rep for the employer.
        /// </summary>
        private void subMnExportar_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)ListaModulos.Sistema))
            {
                if (!this.VerificarPelosMenosUmRepCadastradoPorEmpregador())
                {
                    return;
                }

                // Unlike the file grid, this picks the standard AFD exporter only for the value 0,
                // and every other value opens the custom exporter.
                if (RegistrySingleton.GetInstance().ArquivoCustomizado == 0)
                {
                    frmExportarAFD frmExportarAFD = new frmExportarAFD();
                    frmExportarAFD.ShowDialog();
                }
                else
                {
                    frmExportarArquivoCustomizado frmExportarArquivoCustomizado = new frmExportarArquivoCustomizado();
                    frmExportarArquivoCustomizado.ShowDialog();
                }

            }
        }

        #endregion

        #region Importar Digitais
        private void importarDigitaisDeProdutosBrimenoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(GerenciarPrivilegioAcessoMenu((int)ListaModulos.Sistema))
             {
                 frmMensagem mensagemNotificacao = new frmMensagem();
                 // CarregarComboEmpregador always sets SelectedIndex when the combo has items, so
                 // when the combo was filled that way the cast receives a selected employer here.
                 if (cboMainEmpregador.Items.Count > 0)
                 {
                    frmImportacaoDigitais frmImportacaoDigitais = new frmImportacaoDigitais();

                    frmImportacaoDigitais.ShowDialog((BrimeNo.GerenciadorRep.Bi.Entidade.Empregador)(cboMainEmpregador.SelectedItem));
                 }
                 else
                 {
                    string msg = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_IMPORTACAO;
                    mensagemNotificacao = new frmMensagem();
                    // The warning text is passed in the title argument, with null as the body.
                    this.SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    mensagemNotificacao.ShowDialog(_mensagem, this);
                 }
             }
        }
        #endregion

        #region Coleta automatica

        /// <summary>
        /// The dialog opens only with the privilege, but the indicator refresh below always runs.
        /// </summary>
        private void subMnColetaAuto_Click(object sender, EventArgs e)
        {

            if (GerenciarPrivilegioAcessoMenu((int)ListaModulos.Sistema))
            {
                frmColetaCadastro frmColetaCadastro = new frmColetaCadastro();
                frmColetaCadastro.ShowDialog(this); 
            }

            BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

            // The settings are read again from the store, and the icon shows if either automatic
            // or scheduled collection is enabled.
            this.picColetaAuto.Visible = coletaAutomatica.ColetaAutoHabilitada || coletaAutomatica.ColetaProgHabilitada;
        }
        #endregion

        #region Metodos private das Configuracoes
        /// <summary>
        /// Must run before any timer can fire, because it wires every Elapsed handler. Timers with
        /// AutoReset false fire once per Start, so something has to call Start again for them to
        /// repeat. The AFD schedule timer and the task-process timer use AutoReset true and keep
        /// firing.
        /// </summary>
        private void InicializarClasses()
        {
            // _pic is created with five empty slots and is later passed to every theme call.
            _pic = new PictureBox[5]; 
            _mensagem = new Mensagem();

             #region Status Papel
            // This timer is wired here but not started.
            timerAguardandoRetornoStatusPapelServico.Elapsed += new System.Timers.ElapsedEventHandler(timerAguardandoRetornoStatusPapelServico_Elapsed);
            timerAguardandoRetornoStatusPapelServico.AutoReset = false;
            #endregion
            
            #region Coleta automatica
            timerColeta.Elapsed += new System.Timers.ElapsedEventHandler(timerColeta_Elapsed);
            timerColeta.AutoReset = false;
            timerColeta.Start();
            #endregion

            #region ArquivosAFD
            // The worker handler is wired and cancellation is enabled, but the worker is not
            // started here.
            BWorkerArquivosAFD.DoWork += new DoWorkEventHandler(BWorkerArquivosAFD_DoWork);
            BWorkerArquivosAFD.WorkerSupportsCancellation = true;

            timerStatusImpressoras.Elapsed += new System.Timers.ElapsedEventHandler(timerStatusImpressoras_Elapsed);
            timerStatusImpressoras.AutoReset = false;


            //Horario para gerar o AFD
            _horarioGerarArquivo = HorarioGerarArquivoAFD.PesquisarHorarioGerarArquivoAFD(); 

            // _horarioGerarArquivo is loaded from the store just before this repeating timer
            // starts.
            timerGerarAFDHorario.Elapsed += new System.Timers.ElapsedEventHandler(timerGerarAFDHorario_Elapsed);
            timerGerarAFDHorario.AutoReset = true;
            timerGerarAFDHorario.Start();       

            IniciarComunicacaoNuvem(20000);

            //Verifica Status Impressora
            if (_verificarStatusPapelAutomatico)
            {
                // The printer status polling starts only when _verificarStatusPapelAutomatico is
                // set. Otherwise the timer is stopped explicitly.
                this.timerStatusImpressoras.Start();
            }
            else 
            {
                this.timerStatusImpressoras.Stop();
            }
            #endregion


            #region MultIndicador
            timerMultiGerenciador.Elapsed += new System.Timers.ElapsedEventHandler(timerMultiGerenciador_Elapsed);
            timerMultiGerenciador.AutoReset = false;
            timerMultiGerenciador.Start();
            #endregion

            #region Processo de tarefas
            timerIniciaProcessoTarefas.Elapsed += new System.Timers.ElapsedEventHandler(timerIniciaProcessoTarefas_Elapsed);
            timerIniciaProcessoTarefas.AutoReset = true;
            timerIniciaProcessoTarefas.Start();
            #endregion

            // Called last, after every timer has been wired and the started ones are running.
            MultiGerenciadorBI.RecuperaInstancia();

        }

        /// <summary>
        /// Runs when collection from a Rep finishes. With the Encerrar interval option the Rep is
        /// released. With any other option, this machine's communication record is deleted, keyed
        /// by the upper-case, trimmed machine name. After that, the first task queued for the Rep
        /// is closed and removed.
        /// </summary>
        private void ColetaAutomatica_OnNotificarColetaRepEncerrada(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (_coletaAutomatica.ColetaAutoIntervaloIndex == (int)PeriodoApos.Encerrar)
                {
                   EnvironmentHelper.LiberarRep(e.RepId); 
                }
                else
                {
                    RepComunicacaoBI.ExcluirMaquinaComunicacao(Environment.MachineName.ToUpper().Trim());
                }
               
                // Only index 0 is closed and removed, so TarefaAbstrata is used as a queue whose
                // head is the task that has just ended.
                if (dicRepsDominio.ContainsKey(e.RepId))
                {
                    if (dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                    {
                        dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                        dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAt(0);
                    }
                }
            }
            catch 
            {
                // If anything above throws, the head task is cleaned up here and the Rep is always
                // released, whatever the interval option is.
                if (dicRepsDominio.ContainsKey(e.RepId))
                {
                    if (dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                    {
                        dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();

                        dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAt(0);
                    }
                }

                EnvironmentHelper.LiberarRep(e.RepId);
            }
            // Pumps pending window messages before the handler returns.
            Application.DoEvents();
        }

        private void frmMainMulti_FinalizouAtualizacao(object sender, EventArgs e)
        {
            AtualizaEmpregadorComCallback();
        }

        /// <summary>
        /// Off the UI thread, BeginInvoke queues the combo reload and then the Rep grid fill, in
        /// that order. On the UI thread the grid is filled first and the combo second. Exceptions
        /// from BeginInvoke, for example when the window handle does not exist yet, are swallowed.
        /// </summary>
        private void AtualizaEmpregadorComCallback()
        {
            if (InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new AtualizaComboEmpregadorCallback(CarregarComboEmpregador), new object[] { });
                    this.BeginInvoke(new AtualizaGridRepCallback(PreencherGridRep), new object[] { });
                }
                catch { }
            }
            else
            {
                PreencherGridRep();
                CarregarComboEmpregador();
            }
        }

        private void AtualizaGridEmpregadoComCallback()
        {
            // Off the UI thread, the list reload and then the grid fill are queued to the UI
            // thread, and the pending notices are reloaded on the calling thread. On the UI
            // thread the grid is refilled from the current list without reloading it.
            if (dgvListaAcesso.InvokeRequired)
            {
                informarPendenciasExistente();
                try
                {
                    // Queued calls run in the order they were posted, so the list is replaced on
                    // the UI thread before PreencherGridEmpregados reads it.
                    this.BeginInvoke(new MethodInvoker(AtualizarListaEmpregado));
                    this.BeginInvoke(new AtualizaGridCallback(PreencherGridEmpregados), new object[] { });
                }
                catch { }
            }
            else
            {
                PreencherGridEmpregados();
            }
        }

        private void AtualizaGridRepComCallback()
        {
            // Reload on the calling thread, fill the grid on the UI thread.
            if (dgvRep.InvokeRequired)
            {
                // The shared Rep lists are assigned on the calling thread, and PreencherGridRep
                // reads them later on the UI thread. The pending notices are refreshed after the
                // reload.
                AtualizarListaRep();
                informarPendenciasExistente();
                try
                {
                    this.BeginInvoke(new AtualizaGridCallback(PreencherGridRep), new object[] { });
                }
                catch { }
            }
            else
            {
                PreencherGridRep();
            }
        }

        /// <summary>
        /// Off the UI thread the file list is reloaded and the grid fill is queued. On the UI
        /// thread only the fill runs, using the current _listaArquivo.
        /// </summary>
        private void AtualizaGridArquivoComCallback()
        {
            if (dgvArquivo.InvokeRequired)
            {
                AtualizarListaArquivo();
                try
                {
                    this.BeginInvoke(new AtualizaGridCallback(PreencherGridArquivo), new object[] { });
                }
                catch { }
            }
            else
            {
                PreencherGridArquivo();
            }
        }

        #region StatusPapelRep

        /// <summary>
        /// imgGeral must contain at least two images and imgStatusPapel at least eleven, otherwise
        /// the indexers throw ArgumentOutOfRangeException.
        /// </summary>
        private void SetarImagensGrid()
        {
            // Mono paints only Images in grid image cells, so the icons are kept as bitmaps.
            _icoAlterar = Icon.FromHandle(((Bitmap)imgGeral.Images[0]).GetHicon()).ToBitmap();
            _icoExcluir = Icon.FromHandle(((Bitmap)imgGeral.Images[1]).GetHicon()).ToBitmap();
            
            _imgImpressoraNivel1 = imgStatusPapel.Images[0];
            _imgImpressoraNivel2 = imgStatusPapel.Images[1];
            _imgImpressoraNivel3 = imgStatusPapel.Images[2];
            _imgImpressoraNivel4 = imgStatusPapel.Images[3];
            _imgImpressoraSemPapel = imgStatusPapel.Images[4];
            _imgImpressoraPapelEnroscado = imgStatusPapel.Images[5];
            _imgImpressoraAberta = imgStatusPapel.Images[6];
            _imgImpressoraNaoInstalada = imgStatusPapel.Images[7]; 
            _imgImpressoraOcupado = imgStatusPapel.Images[9];
            _imgImpressoraSemComunicacao = imgStatusPapel.Images[10];
        }
        #endregion
        #endregion

        #region Metodos privates
        
        private void InicializarDicas()
        {
            // The index starts at 1 and is set before the list is built. The tips are added from
            // the resources in the order 1, 4, 6, 5.
            _indexDicas = 1;
            try
            {
                _lstDicas = new List<Dica>();

                Dica dica = new Dica();
                dica.Descricao = Resources.msgDICA_1;
                _lstDicas.Add(dica);

                dica = new Dica();
                dica.Descricao = Resources.msgDICA_4;
                _lstDicas.Add(dica);

                dica = new Dica();
                dica.Descricao = Resources.msgDICA_6;
                _lstDicas.Add(dica);

                dica = new Dica();
                dica.Descricao = Resources.msgDICA_5;
                _lstDicas.Add(dica);
            }
            catch (AppBrimenoException exTratado)
            {
                ExceptionPolicy.HandleException(exTratado, "Politica Erro Tratado");
                string titulo = Resources.errCONSULTAR;
                string msg = String.Format(Resources.errACONTECEU_ERRO, exTratado.InnerException.Data["mensagem"].ToString(), exTratado.Message.ToString());
                frmMensagem mensagemNotificacao = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                mensagemNotificacao.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool trataUi = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (trataUi)
                {
                    throw;
                }
                else
                {
                    string titulo = Resources.errCONSULTAR;
                    string msg = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mensagemNotificacao = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                    mensagemNotificacao.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Rebuilds the employer combo from the store and keeps the previous selection when
        /// possible. For example, if employer Id 7 was selected and now sits at index 2,
        /// SelectedIndex becomes 2. If Id 7 is gone, index 0 is selected. An empty result clears
        /// the employer data and the three cached lists.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.Empregador> lista;
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregador empregador = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();
            lista = empregador.PesquisarEmpregadores();

            BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empregadorTemp = null;

            int indice;
            bool indiceEncontrado;

            if (cboMainEmpregador.Items.Count > 0)
            {
                // This can still be null if the combo had items but nothing was selected.
                empregadorTemp = (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador)cboMainEmpregador.SelectedItem;
            }

            cboMainEmpregador.Items.Clear();

            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador l in lista)
            {
                cboMainEmpregador.Items.Add(l);
            }

            if (cboMainEmpregador.Items.Count > 0)
            {
                if (empregadorTemp != null)
                {
                    indice = 0;
                    indiceEncontrado = false;

                    // The match is made on EmpregadorId rather than on the object reference,
                    // because the reloaded list holds new entity instances.
                    foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador cboEmpregadorTemp in cboMainEmpregador.Items)
                    {
                        if (cboEmpregadorTemp.EmpregadorId == empregadorTemp.EmpregadorId)
                        {
                            cboMainEmpregador.SelectedIndex = indice;
                            indiceEncontrado = true;
                            break;
                        }

                        indice++;
                    }

                    if (!indiceEncontrado)
                    {
                        cboMainEmpregador.SelectedIndex = 0;
                    }
                }
                else
                {
                    cboMainEmpregador.SelectedIndex = 0;
                }
            }
            else
            {
                // With no employers left, each cached list that exists is cleared so that no grid
                // keeps rows from a removed employer.
                LimparTodosDadosEmpregador();

                if (_listaArquivo != null)
                {
                    _listaArquivo.Clear();
                }

                if (_listaEmpregado!= null)
                {
                    _listaEmpregado.Clear();
                }

                if (_listaRep != null)
                {
                    _listaRep.Clear();
                }
            }
        }

        /// <summary>
        /// Loads the employees of the current _empregadorId. A null result leaves both
        /// _listaEmpregado null and QtdEmpregadosGrid at its previous value.
        /// </summary>
        private void AtualizarListaEmpregado()
        {
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregado empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                _listaEmpregado = empregado.PesquisarEmpregadosPorEmpregador(this._empregadorId);

                if (_listaEmpregado != null)
                {
                    QtdEmpregadosGrid = _listaEmpregado.Count;
                }
            }
            catch (AppBrimenoException exTratado)
            {
                ExceptionPolicy.HandleException(exTratado, "Politica Erro Tratado");
                string titulo = Resources.errCONSULTAR;
                string msg = String.Format(Resources.errACONTECEU_ERRO, exTratado.InnerException.Data["mensagem"].ToString(), exTratado.Message.ToString());
                frmMensagem mensagemNotificacao = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                mensagemNotificacao.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool trataUi = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (trataUi)
                {
                    throw;
                }
                else
                {
                    string titulo = Resources.errCONSULTAR;
                    string msg = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mensagemNotificacao = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                    mensagemNotificacao.ShowDialog(_mensagem, this);
                }
            }           
        }

        /// <summary>
        /// The employee's status-update records are deleted first, then the employee. If the first
        /// delete throws, the second never runs. The method returns true only when the employee
        /// delete reports at least one affected row. A handled error shows a message and returns
        /// false.
        /// </summary>
        private bool ExcluirEmpregado()
        {
            int qtdRegistroAfetado = 0;
            try
            {
               BrimeNo.GerenciadorRep.Bi.Dominio.Empregado empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
               StatusAtualizacao statusAtualizacao = new StatusAtualizacao();

               statusAtualizacao.ExluirStatusAtualizacaoNoBDByEmpregadoId(_empregadoEnt.EmpregadoId);

                 qtdRegistroAfetado = empregado.ExcluirEmpregadoPorEmpregador(_empregadoEnt);

                 
            }
            catch (AppBrimenoException exTratado)
            {
                ExceptionPolicy.HandleException(exTratado, "Politica Erro Tratado");
                string titulo = Resources.errEXCLUIR;
                string msg = String.Format(Resources.errACONTECEU_ERRO, exTratado.InnerException.Data["mensagem"].ToString(), exTratado.Message.ToString());
                frmMensagem mensagemNotificacao = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                mensagemNotificacao.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool trataUi = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (trataUi)
                {
                    throw;
                }
                else
                {
                    string titulo = Resources.errEXCLUIR;
                    string msg = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mensagemNotificacao = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                    mensagemNotificacao.ShowDialog(_mensagem, this);
                }
            }

            if (qtdRegistroAfetado > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds domain Rep objects from _listaRepGeral and adds only the RepIds not already in
        /// dicRepsDominio. Existing entries and their TarefaAbstrata queues are never replaced, and
        /// Reps missing from the new list stay in the dictionary.
        /// </summary>
        private void InicializarDicionarioRep()
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repTemp = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();
            List<BrimeNo.GerenciadorRep.Bi.Dominio.RepBase> _listaRepSubitems = new List<BrimeNo.GerenciadorRep.Bi.Dominio.RepBase>();
            PreencheListaDominio(_listaRepGeral, _listaRepSubitems);

            foreach (BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repListaTemp in _listaRepSubitems)
            {
                if (!dicRepsDominio.ContainsKey(repListaTemp.RepId))
                {
                    dicRepsDominio.Add(repListaTemp.RepId, repListaTemp);
                }
            }

        }
       
        /// <summary>
        /// Loads the employer's Reps into _listaRep and every Rep into _listaRepGeral, then
        /// rebuilds _listaRepImpre from _listaRepGeral.
        /// </summary>
        private void AtualizarListaRep()
        {
            try
            {
                 TipoTerminal tipoTerminal = new TipoTerminal();
                 _listaRep = tipoTerminal.PesquisarRepPorEmpregador(_empregadorId);
                
                 BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repAuxiliar = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();
                 _listaRepGeral = repAuxiliar.PesquisarReps();

                 // The list is cleared before it is refilled, so repeated calls do not pile up
                 // duplicates. Reps whose terminal type matches any of the three UIValidacoes
                 // checks are left out.
                 _listaRepImpre.Clear();

                 foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repTemp in _listaRepGeral)
                 {
                     if(!UIValidacoes.isInner373(repTemp.TerminalId) &&
                         !UIValidacoes.isInova373(repTemp.TerminalId) &&
                         !UIValidacoes.isInnerPonto4(repTemp.TerminalId))
                       this._listaRepImpre.Add(repTemp);
                 }

                // When the employer query returns null, the method returns before the dictionary
                // update and the PIS check, but after _listaRepGeral and _listaRepImpre have
                // already been rebuilt.
                if (_listaRep == null)
                    return;

                // Has to follow the assignment of _listaRepGeral, because the dictionary is built
                // from that list.
                InicializarDicionarioRep();

               VerificarPisDuplicadoAtualizacao();
            }
            catch (AppBrimenoException exTratado)
            {
                ExceptionPolicy.HandleException(exTratado, "Politica Erro Tratado");
                string titulo = Resources.errCONSULTAR;
                string msg = String.Format(Resources.errACONTECEU_ERRO, exTratado.InnerException.Data["mensagem"].ToString(), exTratado.Message.ToString());
                frmMensagem mensagemNotificacao = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                mensagemNotificacao.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool trataUi = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (trataUi)
                {
                    throw;
                }
                else
                {
                    string titulo = Resources.errCONSULTAR;
                    string msg = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mensagemNotificacao = new frmMensagem();
                    this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                    mensagemNotificacao.ShowDialog(_mensagem, this);
                }
            }
        }

        #endregion
    }
}
