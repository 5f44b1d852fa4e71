/*
 * Handles the events of the main multi-employer window: startup and closing, employer selection,
 * the employee, REP and AFD-file grids, the communication shortcuts and the menus. The add, edit
 * and delete handlers and most menu handlers call HabilitarTimersFrmMain(false) before opening a
 * dialog and call it with true again on their normal and early-return paths. The elapsed handler
 * of timerMultiGerenciador checks _timersHabilitados before doing anything. After a successful
 * save, the handlers raise flags through MultiGerenciadorBI (AtualizaEmpregado,
 * AtualizaEmpregador, AtualizaRep, AtualizarArquivoAFD), and the elapsed handler reads the flags
 * of the record from RecuperaInstancia, refreshes the matching grids and then calls
 * AtualizacaoConcluida. Each grid keeps its edit and delete icons in fixed columns, and its click,
 * formatting and mouse-move handlers must agree on those columns.
 */
using System;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using BrimeNo.Framework.Comunicacao;
using BrimeNo.Framework.Controles.FlatTabControl;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Timer = System.Timers.Timer;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        //Controle de alterações realizadas com multiplos Gerenciadores AFD
        public void timerMultiGerenciador_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The whole refresh is skipped while _timersHabilitados is false. The
            // timerMultiGerenciador.Start call at the end is also inside this branch, so in that
            // case this handler does not restart the timer.
            if (_timersHabilitados)
            {
                MultiGerenciador atualizacao = new MultiGerenciador();
                // The four flags come from the MultiGerenciador record returned by
                // RecuperaInstancia and are tested one by one, so one tick can refresh several
                // grids. For example, after btnIncluirRep_Click both AtualizaRep and
                // AtualizarArquivoAFD were raised, which leads here to both
                // AtualizaGridArquivoComCallback and AtualizaGridRepComCallback.
                atualizacao = MultiGerenciadorBI.RecuperaInstancia();

                if (atualizacao.AtualizaArquivoAFD)
                    AtualizaGridArquivoComCallback();
                if (atualizacao.AtualizaEmpregado)
                    AtualizaGridEmpregadoComCallback();
                if (atualizacao.AtualizaEmpregador)
                    AtualizaEmpregadorComCallback();
                if (atualizacao.AtualizaRep)
                    AtualizaGridRepComCallback();

                // AtualizacaoConcluida is called only after the refresh calls for whichever flags
                // were set, and only then is the timer started again.
                MultiGerenciadorBI.AtualizacaoConcluida();
                timerMultiGerenciador.Start();
            }
        }

        private void frmMainMulti_Load(object sender, EventArgs e)
        {
            try
            {
                // Startup order: classes and picture boxes are prepared first, then the saved
                // layout is applied using _pic and tabConfiguracao, and only after that are the
                // employer combo, grid images, events and tips set up.
                InicializarClasses();
                SetarPictureBox();
                
                Interface.RecuperarLayoutMulti(this, true, _pic, tabConfiguracao);

                CarregarComboEmpregador();
                SetarImagensGrid();
                DesativarEventos();
                InicializarDicas();
                
                // Verificando se há alguma coleta automática habilitada
                Bi.Entidade.ColetaAutomatica coleta = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                // The collection icon shows when either automatic or programmed collection is on.
                // Only when both are false is it hidden.
                if (coleta.ColetaAutoHabilitada || coleta.ColetaProgHabilitada)
                    picColetaAuto.Visible = true;
                else 
                    picColetaAuto.Visible = false;

                //Ajusta configuração de backup de banco para o acesso ou sqlserver
                ConfigBD_Entidade config = ConfigBD_BI.LerArquivoIni();
                Bi.Entidade.ManutencaoDB manBanco = Bi.Dominio.ManutencaoDB.PesquisarManutencaoDB();

                // A tipoConexao of 1 is treated as SQL Server. The backup and migration menu items
                // are hidden, and ManutencaoHabilitada is written back as false, so the closing
                // handler later finds maintenance disabled unless it is switched on again. Any
                // other value, including 0, is handled as Access and shows both items.
                if (config.tipoConexao == 1) //Sql Server
                {
                    configurarBackupDeBaseDeDadosToolStripMenuItem.Visible = false;
                    migrarBaseAccessParaSqlServerToolStripMenuItem.Visible = false;
                    manBanco.ManutencaoHabilitada = false;
                    Bi.Dominio.ManutencaoDB.AlterarManutencaoDB(manBanco);
                }
                else //Microsoft Access
                {
                    configurarBackupDeBaseDeDadosToolStripMenuItem.Visible = true;
                    migrarBaseAccessParaSqlServerToolStripMenuItem.Visible = true;
                }

                //Verifica se está sendo Utilizado Grupos
                if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                {
                    gruposToolStripMenuItem.Visible = true;
                    empregadoXGrupoToolStripMenuItem.Visible = true;
                }
                else
                {
                    gruposToolStripMenuItem.Visible = false;
                    empregadoXGrupoToolStripMenuItem.Visible = false;
                }
            }
            catch (AppBrimenoException ex)
            {
                // A failure during startup ends the application once the message is closed. This
                // branch reads ex.InnerException.Data["mensagem"], so it expects an
                // AppBrimenoException whose inner exception carries that entry.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemExibicao = Resources.errCONSULTAR_SISTEMA_SERA_FECHADO;
                string mensagemCompleta = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem frm = new frmMensagem();

                // SetarMensagem is called with the window title, text, message type and details
                // before ShowDialog receives _mensagem. The same pattern is used for every message
                // box in this form.
                SetarMensagem(Text, mensagemExibicao, TipoMensagem.Erro, mensagemCompleta);
                frm.ShowDialog(_mensagem, this);

                // Application.Exit runs only after the modal message returns, so the user sees the
                // error before the program ends.
                Application.Exit();
            }
            catch (Exception ex)
            {
                // For any other exception the "Politica Ui" policy decides. If HandleException
                // returns true, the exception is rethrown with a bare throw, which keeps its stack
                // trace; otherwise the error is shown and the application exits.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string mensagemExibicao = Resources.errCONSULTAR_SISTEMA_SERA_FECHADO;
                string mensagemCompleta = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frm = new frmMensagem();

                SetarMensagem(Text, mensagemExibicao, TipoMensagem.Erro, mensagemCompleta);
                frm.ShowDialog(_mensagem, this);

                Application.Exit();
            }
        }

        private void frmMainMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both notification controls are set invisible before Application.Exit is called.
            notificacaoGerenciadorREP.Visible = false;
            notificacaoPapel.Visible = false;

            Application.Exit();
        }

        private void frmMainMulti_FormClosing(object sender, FormClosingEventArgs e)
        {
            // HabilitarTimersFrmMain(false) runs on every close attempt. It is called with true
            // again only when the user cancels; after a confirmed close, or a close with another
            // reason, it stays off.
            this.WindowState = FormWindowState.Normal;
            HabilitarTimersFrmMain(false);

            // Only a close with reason UserClosing asks for confirmation and runs the backup and
            // machine cleanup. This includes mnSair_Click calling Close. Closes with other
            // reasons, such as Windows shutdown or Application.Exit, skip all of it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                frmMensagem frm;
                string mensagem = "";

                frm = new frmMensagem();
                mensagem = Resources.msgDESEJA_ENCERRAR;

                SetarMensagem(Text, mensagem, TipoMensagem.Confirmacao, null);

                DialogResult dr = frm.ShowDialog(_mensagem, this);

                if (dr.Equals(DialogResult.Yes))
                {
                    //Realiza o Backup da Base de dados, caso configurado
                    ConfigBD_Entidade config = new ConfigBD_Entidade();
                    config = ConfigBD_BI.LerArquivoIni();

                    Bi.Entidade.ManutencaoDB manBanco = Bi.Dominio.ManutencaoDB.PesquisarManutencaoDB();

                    // The backup runs only when ManutencaoHabilitada is set. A tipoConexao of 1
                    // calls the SQL Server backup, 0 copies the Access base, and any other value
                    // does no backup. Each branch catches its own exception and only reports it,
                    // so a failed backup does not stop the window from closing.
                    if (manBanco.ManutencaoHabilitada)
                    {
                        switch (config.tipoConexao)
                        {
                            case 1: //Sql Server
                                try
                                {
                                    Bi.Dominio.ManutencaoDB.CriarBKPSqlServer();

                                    frm = new frmMensagem();
                                    mensagem = Resources.msgBKP_REALIZADO;
                                    SetarMensagem(Text, mensagem, TipoMensagem.Concluido, null);
                                    dr = frm.ShowDialog(_mensagem, this);
                                }
                                catch (System.Exception backupex)
                                {
                                    frm = new frmMensagem();
                                    mensagem = Resources.msgERRO_AO_REALIZAR_BKP;
                                    SetarMensagem(Text, mensagem, TipoMensagem.Erro, backupex.Message);
                                    dr = frm.ShowDialog(_mensagem, this);
                                }
                                break;
                            case 0: //Microsoft Access
                                // Pauses 200 ms on the UI thread before CopiarBase is called with
                                // the maintenance settings.
                                Thread.Sleep(200);
                                try
                                {
                                    Bi.Dominio.ManutencaoDB.CopiarBase(manBanco);

                                    frm = new frmMensagem();
                                    mensagem = Resources.msgBKP_REALIZADO;
                                    SetarMensagem(Text, mensagem, TipoMensagem.Concluido, null);
                                    dr = frm.ShowDialog(_mensagem, this);
                                }
                                catch (System.Exception backupex)
                                {
                                    frm = new frmMensagem();
                                    mensagem = Resources.msgERRO_AO_REALIZAR_BKP;
                                    SetarMensagem(Text, mensagem, TipoMensagem.Erro, backupex.Message);
                                    dr = frm.ShowDialog(_mensagem, this);
                                }                        
                                break;
                        }                        
                    }

                    // After a confirmed close, this machine is removed from the communication list
                    // and the multi-manager list. It is keyed by Environment.MachineName
                    // upper-cased and trimmed, for example "pc-01" becomes "PC-01", so a match
                    // depends on the stored name having that same form. This runs whether the
                    // backup ran, failed or was skipped.
                    RepComunicacaoBI.ExcluirMaquinaComunicacao(System.Environment.MachineName.ToUpper().Trim());
                    MultiGerenciadorBI.ExcluirMaquinaDaLista(System.Environment.MachineName.ToUpper().Trim());
                }
                else
                {
                    // Any answer other than Yes cancels the close through e.Cancel and calls
                    // HabilitarTimersFrmMain(true).
                    HabilitarTimersFrmMain(true);
                    e.Cancel = true;
                }
            }
        }

        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens for an empty combo. SelectedItem is cast to Empregador: a null
                // selection passes null on, and an item of another type throws
                // InvalidCastException, which the catch below reports.
                if (cboMainEmpregador.Items.Count > 0)
                {
                    Bi.Entidade.Empregador empregador = (Bi.Entidade.Empregador)cboMainEmpregador.SelectedItem;
                    SetarEmpregadorComAssociados(empregador);
                }
            }
            catch (Exception ex)
            {
                // Unlike at startup, an error here only shows errCONSULTAR and leaves the window
                // open, unless the policy asks for a rethrow.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string mensagemExibicao = Resources.errCONSULTAR;
                string mensagemCompleta = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frm = new frmMensagem();

                SetarMensagem(Text, mensagemExibicao, TipoMensagem.Erro, mensagemCompleta);
                frm.ShowDialog(_mensagem, this);
            }
        }

        private void btnIncluirListaAcesso_Click(object sender, EventArgs e)
        {
            // The guards run in order: an employer must exist, the employee limit must not be
            // exceeded, and the user needs the Radar include privilege. Each early return calls
            // HabilitarTimersFrmMain(true) first.
            HabilitarTimersFrmMain(false);

            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.empregados))
            {
                HabilitarTimersFrmMain(true);
                return;
            }

            if(ExcedeuLimiteEmpregado())
            {
                HabilitarTimersFrmMain(true);
                return;
            }

            if (GerenciarPrivilegioIncluir((int)Funcionalidades.Radar))
            {
                //Verifica se existe mais de um cadastro de empregador
                Bi.Dominio.Empregador emp = new Bi.Dominio.Empregador();
                
                // With more than one employer, the user must confirm which employer gets the new
                // employee. The message is formatted with '\n', the employer label text and '\n'
                // as its three arguments, and any answer but Yes aborts.
                if (emp.PesquisarQuatidadeEmpregadores() > 1)
                {
                    frmMensagem mensagem = new frmMensagem();
                    string strMensagem = string.Format(Resources.msgAVISO_INCLUIR_EMPREGADO1, '\n', lblEmpregador.Text, '\n');

                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Confirmacao, null);

                    DialogResult dr =  mensagem.ShowDialog(_mensagem, this);

                    if(!dr.Equals(DialogResult.Yes))
                    {
                        HabilitarTimersFrmMain(true);
                        return;
                    }

                }

                string razaoSocial = lblTxtRazaoSocial.Text;

                frmEmpregadoCadastro frm = new frmEmpregadoCadastro();
                // The null is cast to Empregado to select the ShowDialog overload. The dialog
                // receives the current _empregadorId and the company name shown in
                // lblTxtRazaoSocial.
                DialogResult result = frm.ShowDialog(TipoBotao.Inserir, (Empregado)null, this, _empregadorId, razaoSocial);

                // Only an OK result reloads the list, refills the grid and raises the employee
                // flag; a cancelled dialog leaves everything unchanged.
                if (result == DialogResult.OK)
                {
                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();

                    //Atualiza a lista de empregados para os outros GerenciadorAFD
                    MultiGerenciadorBI.AtualizaEmpregado();
                }
            }

            HabilitarTimersFrmMain(true);
        }

        private void dgvListaAcesso_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // _empregadoEnt is reset on every click, including header clicks where RowIndex or
            // ColumnIndex is -1. SetarEmpregado is called only for a real cell.
            _empregadoEnt = new Empregado();
            string razaoSocial = lblTxtRazaoSocial.Text;

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetarEmpregado(e.RowIndex);
            }

            // Column 5 holds the edit icon and column 6 the delete icon, matching
            // dgvListaAcesso_CellFormatting and dgvListaAcesso_CellMouseMove, so changing the grid
            // columns means changing all three handlers.
            if (e.ColumnIndex == 5 && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                HabilitarTimersFrmMain(false);

                if (GerenciarPrivilegioEditar((int)Funcionalidades.Radar))
                {
                    frmEmpregadoCadastro frm = new frmEmpregadoCadastro();
                    // The edit dialog receives _empregadoEnt as it stands after SetarEmpregado ran
                    // for the clicked row.
                    DialogResult result = frm.ShowDialog(TipoBotao.Alterar, _empregadoEnt, this, _empregadorId, razaoSocial);

                    if (result == DialogResult.OK)
                    {
                        AtualizarListaEmpregado();
                        PreencherGridEmpregados();

                        //Atualiza a lista de empregados para os outros GerenciadorAFD
                        MultiGerenciadorBI.AtualizaEmpregado();
                    }
                }

                HabilitarTimersFrmMain(true);
            }
            if (e.ColumnIndex == 6 && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                HabilitarTimersFrmMain(false);

                if (GerenciarPrivilegioExcluir((int)Funcionalidades.Radar))
                {
                    // Deletion is left to AvisarExclusaoEmpregado; no MultiGerenciadorBI flag is
                    // raised in this handler.
                    AvisarExclusaoEmpregado();
                }

                HabilitarTimersFrmMain(true);
            }
        }

        private void dgvListaAcesso_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This is raised for each cell being formatted, and it rewrites the icon and tooltip
            // of both action cells of that row each time, whatever the data source holds in
            // columns 5 and 6.
            dgvListaAcesso.Rows[e.RowIndex].Cells[5].Value = _icoAlterar;
            dgvListaAcesso.Rows[e.RowIndex].Cells[5].ToolTipText = Resources.msgGRID_ALTERAR;

            dgvListaAcesso.Rows[e.RowIndex].Cells[6].Value = _icoExcluir;
            dgvListaAcesso.Rows[e.RowIndex].Cells[6].ToolTipText = Resources.msgGRID_EXCLUIR;
        }

        private void dgvListaAcesso_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indexes (header cells) and every other column set the form cursor back to
            // Default; only the two action columns show the hand.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnIncluirRep_Click(object sender, EventArgs e)
        {
            // REPs need an employer and the Radar include privilege. Unlike employees, there is no
            // limit check.
            HabilitarTimersFrmMain(false);

            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.rep))
            {
                HabilitarTimersFrmMain(true);
                return;
            }

            if (GerenciarPrivilegioIncluir((int)Funcionalidades.Radar))
            {
                //Verifica se existe mais de um cadastro de empregador
                Bi.Dominio.Empregador emp = new Bi.Dominio.Empregador();

                if (emp.PesquisarQuatidadeEmpregadores() > 1)
                {
                    frmMensagem mensagem = new frmMensagem();
                    // With more than one employer, the user confirms which employer gets the REP,
                    // using the same three format arguments as the employee warning.
                    string strMensagem = string.Format(Resources.msgAVISO_INCLUIR_REP, '\n', lblEmpregador.Text, '\n');

                    SetarMensagem(this.Text, strMensagem, TipoMensagem.Confirmacao, null);

                    DialogResult dr = mensagem.ShowDialog(_mensagem, this);

                    if (!dr.Equals(DialogResult.Yes))
                    {
                        HabilitarTimersFrmMain(true);
                        return;
                    }

                }

                string razaoSocial = lblTxtRazaoSocial.Text;

                frmModeloCadastro frm = new frmModeloCadastro();
                DialogResult result = frm.ShowDialog(TipoBotao.Inserir, null, this, _empregadorId, razaoSocial);

                if (result == DialogResult.OK)
                {
                    // If automatic or programmed collection is enabled when a REP is added, the
                    // user is warned, both flags are switched off and the change is saved through
                    // AlterarColetaAutomatica. The icon is then recomputed from the two flags,
                    // which here always gives false. This check reads the field _coletaAutomatica,
                    // not the local value fetched in frmMainMulti_Load.
                    if (_coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada)
                    {
                        string strMensagem = Resources.msgCOLETA_DESABILITADA_NOVO_REP;
                        frmMensagem mensagem = new frmMensagem();
                        SetarMensagem(this.Text, strMensagem, TipoMensagem.Aviso, null);
                        mensagem.ShowDialog(_mensagem, this);

                        _coletaAutomatica.ColetaProgHabilitada = false;
                        _coletaAutomatica.ColetaAutoHabilitada = false;

                        Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(_coletaAutomatica);
                        picColetaAuto.Visible = _coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada;

                    }

                    // Both the REP flag and the AFD-file flag are raised, which in
                    // timerMultiGerenciador_Elapsed leads to AtualizaGridRepComCallback and
                    // AtualizaGridArquivoComCallback on the same tick.
                    AtualizarListaRep();
                    PreencherGridRep();

                    //Atualiza a lista de reps para os outros GerenciadorAFD
                    MultiGerenciadorBI.AtualizaRep();

                    //Atualiza a lista de arquivos para os outros GerenciadorAFD
                    MultiGerenciadorBI.AtualizarArquivoAFD();

                    
                }
            }

            HabilitarTimersFrmMain(true);
        }

        private void dgvRep_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // _repEnt is reset on every click, and SetarRep is called only for a real cell. The
            // edit dialog then receives _repEnt as set for that row.
            _repEnt = new RepBase();
            string razaoSocial = lblTxtRazaoSocial.Text;

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetarRep(e.RowIndex);
            }

            // The columns match the employee grid: 5 edits and 6 deletes. A REP edit raises the
            // AFD-file flag along with the REP flag.
            if (e.ColumnIndex == 5 && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                HabilitarTimersFrmMain(false);

                if (GerenciarPrivilegioEditar((int)Funcionalidades.Radar))
                {
                    frmModeloCadastro frm = new frmModeloCadastro();
                    DialogResult result = frm.ShowDialog(TipoBotao.Alterar, _repEnt, this, _empregadorId, razaoSocial);
                    
                    if (result == DialogResult.OK)
                    {
                        AtualizarListaRep();
                        PreencherGridRep();

                        //Atualiza a lista de reps para os outros GerenciadorAFD
                        MultiGerenciadorBI.AtualizaRep();

                        //Atualiza a lista de arquivos para os outros GerenciadorAFD
                        MultiGerenciadorBI.AtualizarArquivoAFD();

                    }
                }

                HabilitarTimersFrmMain(true);
            } 

            if (e.ColumnIndex == 6 && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                HabilitarTimersFrmMain(false);

                if (GerenciarPrivilegioExcluir((int)Funcionalidades.Radar))
                {
                    // Deletion is left to AvisarExclusaoRep; no flag is raised here.
                    AvisarExclusaoRep();
                }

                HabilitarTimersFrmMain(true);
            }
        }

        private void dgvRep_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The icons go into columns 5 and 6, the same columns that dgvRep_CellClick and
            // dgvRep_CellMouseMove test.
            dgvRep.Rows[e.RowIndex].Cells[5].Value = _icoAlterar;
            dgvRep.Rows[e.RowIndex].Cells[5].ToolTipText = Resources.msgGRID_ALTERAR;

            dgvRep.Rows[e.RowIndex].Cells[6].Value = _icoExcluir;
            dgvRep.Rows[e.RowIndex].Cells[6].ToolTipText = Resources.msgGRID_EXCLUIR;
        }

        private void dgvRep_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void lblRelogio_Click(object sender, EventArgs e)
        {
            // The label and the picture box open the same communication action; here that action
            // is the clock.
            MostrarComunicacao(TipoComunicacao.Relogio);
        }

        private void picRelogio_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.Relogio);
        }

        private void lblEnviarConfiguracoes_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.Configuracoes);
        }

        private void picEnviarConfiguracoes_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.Configuracoes);
        }

        private void lblColetar_Click(object sender, EventArgs e)
        {
            // After the collection dialog returns, the REP list and grid are reloaded.
            // picColetarDados_Click opens the same collection without this reload.
            MostrarComunicacao(TipoComunicacao.ColetaAFD);

            AtualizarListaRep();
            PreencherGridRep();
        }

        private void picColetarDados_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.ColetaAFD);
        }

        private void btnIncluirArquivo_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // Files need an employer, at least one REP and the Radar include privilege, checked in
            // that order. There is no multi-employer confirmation for files.
            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.arquivo))
            {
                HabilitarTimersFrmMain(true);
                return;
            }

            //Verifica se existe pelo menos um REP cadastrado
            if (!VerificarPelosMenosUmRepCadastrado())
            {
                HabilitarTimersFrmMain(true);
                return;
            }

            if (GerenciarPrivilegioIncluir((int)Funcionalidades.Radar))
            {
                string razaoSocial = lblTxtRazaoSocial.Text;

                frmArquivoCadastro frm = new frmArquivoCadastro();
                DialogResult result = frm.ShowDialog(TipoBotao.Inserir, null, this, _empregadorId, razaoSocial);

                if (result == DialogResult.OK)
                {
                    // An OK result reloads the file list and grid and raises only the AFD-file
                    // flag.
                    AtualizarListaArquivo();
                    PreencherGridArquivo();

                    //Atualiza a lista de arquivos para os outros GerenciadorAFD
                    MultiGerenciadorBI.AtualizarArquivoAFD();

                }
            }

            HabilitarTimersFrmMain(true);
        }

        private void dgvArquivo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            _arquivoEnt = new ArquivoBilhete();
            string razaoSocial = lblTxtRazaoSocial.Text;

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                SetarArquivo(e.RowIndex);
            }

            // The file grid has one column fewer before its actions: column 4 edits and column 5
            // deletes, matching dgvArquivo_CellFormatting and dgvArquivo_CellMouseMove.
            if (e.ColumnIndex == 4 && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                HabilitarTimersFrmMain(false);

                if (GerenciarPrivilegioEditar((int)Funcionalidades.Radar))
                {
                    frmArquivoCadastro frm = new frmArquivoCadastro();
                    DialogResult result = frm.ShowDialog(TipoBotao.Alterar, _arquivoEnt, this, _empregadorId, razaoSocial);

                    if (result == DialogResult.OK)
                    {
                        AtualizarListaArquivo();

                        PreencherGridArquivo();

                        //Atualiza a lista de arquivos para os outros GerenciadorAFD
                        MultiGerenciadorBI.AtualizarArquivoAFD();

                    }
                }

                HabilitarTimersFrmMain(true);
            }

            if (e.ColumnIndex == 5 && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                HabilitarTimersFrmMain(false);

                if (GerenciarPrivilegioExcluir((int)Funcionalidades.Radar))
                {
                    // Deletion is left to AvisarExclusaoArquivo.
                    AvisarExclusaoArquivo();
                }

                HabilitarTimersFrmMain(true);
            }
        }

        private void dgvArquivo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgvArquivo.Rows[e.RowIndex].Cells[4].Value = _icoAlterar;
            dgvArquivo.Rows[e.RowIndex].Cells[4].ToolTipText = Resources.msgGRID_ALTERAR;

            dgvArquivo.Rows[e.RowIndex].Cells[5].Value = _icoExcluir;
            dgvArquivo.Rows[e.RowIndex].Cells[5].ToolTipText = Resources.msgGRID_EXCLUIR;
        }

        private void dgvArquivo_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // The hand cursor appears only over columns 4 and 5, the file grid's action
                // columns.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void picLogo_Click(object sender, EventArgs e)
        {
            // The logo and the link label both call ChamarSiteBrimeNo.
            ChamarSiteBrimeNo();
        }

        private void linkBrimeNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChamarSiteBrimeNo();
        }

        #region "MENUS"

        private void tabConfiguracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tips are reloaded every time the Dicas tab is selected. SelectedIndex is compared
            // with TipoTab values cast to int, so each enum value must equal its tab's position.
            if (tabConfiguracao.SelectedIndex == (int)TipoTab.Dicas)            
                CarregarDicas();           
            

            // Selecting the wallpaper tab shows the group filter only when UTILIZA_GRUPOS is on.
            // It then reloads the REP group combo and the grid colours on every selection.
            if (tabConfiguracao.SelectedIndex == (int)TipoTab.PapeisDeParede)
            {
                //Verifica se está sendo Utilizado Grupos
                if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                {
                    grbFiltroPapel.Visible = true;
                }
                else
                {
                    grbFiltroPapel.Visible = false;
                }

                AtualizaComboGrupoRep();
                AtualizaCoresGridPapel();
            }            
        }

        private void subMnEmpregador_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // Employer registration needs the CadastroEmpregador menu privilege. An OK result
            // reloads the employer combo and raises both the employer and the employee flags.
            if (GerenciarPrivilegioAcessoMenu((int)Funcionalidades.CadastroEmpregador))
            {
                //Multi Empregador
                frmEmpregadorEnhanced frmEmpregador = new frmEmpregadorEnhanced();

                try
                {
                    DialogResult retorno = frmEmpregador.ShowDialog(true, this);

                    if (retorno == DialogResult.OK)
                    {
                        CarregarComboEmpregador();

                        //Atualiza a lista de empregadores para os outros GerenciadorAFD
                        MultiGerenciadorBI.AtualizaEmpregador();

                        //Atualiza a lista de empregados para os outros GerenciadorAFD
                        MultiGerenciadorBI.AtualizaEmpregado();
                    }
                }
                catch (AppBrimenoException ex)
                {
                    // Errors from the employer dialog are reported but do not close the program.
                    // The AppBrimenoException branch again expects InnerException.Data["mensagem"]
                    // to be present.
                    ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                    string mensagemExibicao = Resources.errCONSULTAR;
                    string mensagemCompleta = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                    frmMensagem frm = new frmMensagem();

                    SetarMensagem(Text, mensagemExibicao, TipoMensagem.Erro, mensagemCompleta);
                    frm.ShowDialog(_mensagem, this);
                }
                catch (Exception ex)
                {
                    // If the policy asks for a rethrow, the exception leaves this handler before
                    // the final HabilitarTimersFrmMain(true) is reached.
                    bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                    if (rethrow)
                    {
                        throw;
                    }

                    string mensagemExibicao = Resources.errCONSULTAR;
                    string mensagemCompleta = String.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                    frmMensagem frm = new frmMensagem();

                    SetarMensagem(Text, mensagemExibicao, TipoMensagem.Erro, mensagemCompleta);
                    frm.ShowDialog(_mensagem, this);
                }
            }

            HabilitarTimersFrmMain(true);
        }

        private void subMnOperadores_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // Operator management is gated by the same CadastroEmpregador privilege as employer
            // registration.
            if (GerenciarPrivilegioAcessoMenu((int)Funcionalidades.CadastroEmpregador))
            {
                frmConsultaOperador frmOperadores = new frmConsultaOperador();
                frmOperadores.MostrarDialogo();
            }

            HabilitarTimersFrmMain(true);
        }

        private void subMnAlterarSenha_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // Changing the password has no privilege check; only the HabilitarTimersFrmMain calls
            // surround the dialog.
            frmAlterarSenha formAlterarSenha = new frmAlterarSenha();
            formAlterarSenha.ShowDialog();

            HabilitarTimersFrmMain(true);
        }

        private void mnSair_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing with CloseReason.UserClosing, so the exit confirmation,
            // backup and machine cleanup in frmMainMulti_FormClosing apply.
            this.Close();
        }

        private void subMnSobre_Click(object sender, EventArgs e)
        {
            MostrarSobre();
        }

        private void subMnBranco_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);
            // Each colour option applies its layout to the form, the picture boxes in _pic and
            // tabConfiguracao, between the two HabilitarTimersFrmMain calls.
            Interface.SetarLayoutBrancoMulti(this, true, _pic, tabConfiguracao);
            HabilitarTimersFrmMain(true);
        }

        private void subMnPreto_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);
            Interface.SetarLayoutPretoMulti(this, true, _pic, tabConfiguracao);
            HabilitarTimersFrmMain(true);
        }

        private void subMnAzul_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);
            Interface.SetarLayoutAzulMulti(this, true, _pic, tabConfiguracao);
            HabilitarTimersFrmMain(true);
        }

        private void subMnHorarioDeVerao_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // Daylight-saving setup needs at least one REP and then the Radar edit privilege.
            if (!VerificarPelosMenosUmRepCadastrado())
            {
                HabilitarTimersFrmMain(true);
                return;
            }

            if (GerenciarPrivilegioEditar((int)Funcionalidades.Radar))
            {
                frmHorarioVeraoCadastro frmHV = new frmHorarioVeraoCadastro();
                frmHV.ShowDialog();
            }

            HabilitarTimersFrmMain(true);
        }

        private void subMnNivelSeguranca_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // Security-level setup needs at least one REP that passes
            // VerificarPelosMenosUmRepBioCadastrado, and then the Radar edit privilege.
            if (!VerificarPelosMenosUmRepBioCadastrado())
            {
                HabilitarTimersFrmMain(true);
                return;
            }

            if (GerenciarPrivilegioEditar((int)Funcionalidades.Radar))
            {
                frmNivelSegurancaCadastro frmNS = new frmNivelSegurancaCadastro();
                frmNS.ShowDialog();
            }

            HabilitarTimersFrmMain(true);
        }

        private void subMnExportar_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);
            // Export needs the Radar menu privilege.
            if (GerenciarPrivilegioAcessoMenu((int)Funcionalidades.Radar))
            {
                frmExportarAFD frm = new frmExportarAFD();
                frm.ShowDialog();
            }
            HabilitarTimersFrmMain(true);
        }

        private void subMnRecuperar_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioAcessoMenu((int)Funcionalidades.CadastroEmpregador))
            {
                frmMensagem frmMensagem = new frmMensagem();
                // The confirmation text joins resources _1, _2, _3 and _5 with line breaks and is
                // shown as ConfirmacaoComprida. Recuperar runs only when the user answers Yes.
                string strMensagem = Resources.msgAVISO_RECUPERAR_MARCACOES_1;
                strMensagem += "\n" + Resources.msgAVISO_RECUPERAR_MARCACOES_2;
                strMensagem += "\n" + Resources.msgAVISO_RECUPERAR_MARCACOES_3;
                strMensagem += "\n" + Resources.msgAVISO_RECUPERAR_MARCACOES_5;
                SetarMensagem(Text, strMensagem, TipoMensagem.ConfirmacaoComprida, null);
                DialogResult dr = frmMensagem.ShowDialog(_mensagem, this);

                if (dr.Equals(DialogResult.Yes))
                {
                    Recuperar();
                }
            }

            HabilitarTimersFrmMain(true);
        }

        #endregion         
    }
}
