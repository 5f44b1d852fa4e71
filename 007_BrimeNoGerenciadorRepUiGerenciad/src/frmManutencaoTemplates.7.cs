/*
 * Manages biometric templates on a device (REP) and in the database through two grids:
 * dgvTemplatesNoRep shows the device's users and dgvTemplatesNoBd shows the database's users.
 * Exporting either hands off to ExportarTemplatesNoRepDataSource or, in server mode, queues each
 * checked database row with InserirTemplatesEnvioREP and lets frmEnviarClient do the sending.
 * Context-menu handlers check or uncheck rows in either grid, and the "not sent" helpers compare
 * the two grids by the biometric id in column 2. Notification events from the template manager are
 * forwarded to the UI thread. On failure, most paths restore the screen (buttons, cursor, progress
 * bar, timer) and release the REP through EnvironmentHelper.LiberarRep.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;


namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates : Form
    {
        /// <summary>
        /// Export entry point. The key must be valid, the REP must not be in use, and the database
        /// grid must have users. Exporting goes through ExportarTemplatesNoRepDataSource when the
        /// device is on this machine, or when the automatic-collection setting is not Servidor. In
        /// server mode the checked rows are written to the send queue and frmEnviarClient is opened
        /// to deliver them.
        /// </summary>
        private void btnExportarTemplate_Click(object sender, EventArgs e)
        {
            // ValidarChaveComunicacao already shows the error and restores the screen, so a bare
            // return is enough here.
            if (!ValidarChaveComunicacao()) return;
            //Flag para indicar que só vai ser feito o update no banco e nao no REP
            _ExportarTemplates = true;
            //Verifica se o REP está em Uso
            if (!EnvironmentHelper.VerificarRepEmUso(_rep.RepId))
            {

                // The automatic-collection record decides the route: NomeMaquina is matched
                // against this machine and Servidor picks the queue path.
                Bi.Entidade.ColetaAutomatica colAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                //So da para exportar templates se houver usuario na grid do REP primeiro e do BD depois
                if (TemUsuarioNaGrid(TipoGrid.BancoDados))
                {
                    progBar.Visible = true;
                    //verificar se REP está no maquina que o gerenciador está instalado... não importando se o GER está instalado como aplicação ou serviço...
                    if (EnvironmentHelper.VerifyMachineName(colAutomatica.NomeMaquina))
                    {
                        //Seta o status que o REP está em uso
                        EnvironmentHelper.SetarRepEmUso(_rep.RepId);
                        //Exportar os Templates para o REP
                        ExportarTemplatesNoRepDataSource();
                        this.Cursor = Cursors.Arrow;
                    }
                    else
                    {
                        // Queue path. Buttons are disabled first so that the Application.DoEvents
                        // calls inside the loop cannot start another operation from this form.
                        if (colAutomatica.Servidor)
                        {
                            //Desabilitar os Botões
                            HabilitarBotoes(false);
                            //Resetar aparência do lblStatus
                            lblStatus.ForeColor = grbMonitor.ForeColor;

                            // Receives one entry per grid row, checked or not. Later only the
                            // entries with Selecionado true are counted as successes.
                            SortableBindingList<UsuarioBio> listaUsuariosSelecionados = new SortableBindingList<UsuarioBio>();
                            // Counts the checked rows. If it stays zero, the method warns the user
                            // and stops before anything is sent.
                            this.qtdUsuarios = 0;
                            progBar.Visible = true;
                            //Resetar aparência do lblStatus
                            lblStatus.ForeColor = grbMonitor.ForeColor;
                            lblStatus.Visible = true;
                            lblStatus.Text = "Preparando templates para envio";
                            this.Cursor = Cursors.WaitCursor;
                            // One instance is reused for every checked row. Its fields are
                            // overwritten before each InserirTemplatesEnvioREP call.
                            EnvioTemplatesRep templateEnvioRep = new EnvioTemplatesRep();
                            progBar.BackColor = Color.Gray;
                            progBar.Style = ProgressBarStyle.Blocks;
                            progBar.Visible = true;
                            progBar.Minimum = 0;
                            // The maximum is the total row count, but only checked rows advance
                            // the bar. With 10 rows and 4 checked, the bar stops at 4 of 10.
                            progBar.Maximum = dgvTemplatesNoBd.Rows.Count;
                            progBar.Value = 0;
                            this.Refresh();

                            // Only checked rows are parsed. Unchecked rows are still added to
                            // listaUsuariosSelecionados, with Selecionado left false. An empty or
                            // non-numeric cell in a checked row restores the screen and stops.
                            try
                            {
                            for (int i = 0; i < dgvTemplatesNoBd.Rows.Count; i++)
                            {
                                UsuarioBio usuario = new UsuarioBio();
                                // Column layout read below: 0 checkbox, 1 name, 2 biometric id
                                // (read for both IdBiometria and Pis), 4 template type, 5
                                // employer, 6 password, 7 and 8 templates, 9 employee id, 10
                                // template id.
                                DataGridViewCheckBoxCell celula = dgvTemplatesNoBd[0, i] as DataGridViewCheckBoxCell;
                                DataGridViewTextBoxCell celulaNome = dgvTemplatesNoBd[1, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaEmp = dgvTemplatesNoBd[5, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaIdBiometria = dgvTemplatesNoBd[2, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaPis = dgvTemplatesNoBd[2, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaTipoTemplate = dgvTemplatesNoBd[4, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaSenha = dgvTemplatesNoBd[6, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaTemplate1 = dgvTemplatesNoBd[7, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaTemplate2 = dgvTemplatesNoBd[8, i] as DataGridViewTextBoxCell;
                                DataGridViewTextBoxCell celulaTemplateEmpregadoID = dgvTemplatesNoBd[9, i] as DataGridViewTextBoxCell;

                                DataGridViewTextBoxCell celulaTemplateID = dgvTemplatesNoBd[10, i] as DataGridViewTextBoxCell;
                                // EditedFormattedValue is used rather than Value, so a checkbox
                                // the user has just toggled but not yet committed is still read
                                // correctly.
                                if (!celula.EditedFormattedValue.Equals(true))
                                {
                                    listaUsuariosSelecionados.Add(usuario);
                                    continue;
                                }
                                usuario = new UsuarioBio();
                                // A null cell makes ToString throw, and a non-numeric one makes
                                // Parse throw. Both land in the catch below, which may happen
                                // after earlier rows were already queued.
                                usuario.EmpregadorID = int.Parse(celulaEmp.Value.ToString());
                                usuario.IdBiometria = ulong.Parse(celulaIdBiometria.Value.ToString());
                                usuario.Pis = celulaPis.Value.ToString();
                                usuario.TipoTemplate = int.Parse(celulaTipoTemplate.Value.ToString());
                                usuario.Senha = celulaSenha.Value.ToString();
                                usuario.Template1 = celulaTemplate1.Value.ToString();
                                usuario.Template2 = celulaTemplate2.Value.ToString();
                                // Template1LC takes the same text as Template1.
                                usuario.Template1LC = celulaTemplate1.Value.ToString();
                                usuario.Nome = celulaNome.Value.ToString();
                                usuario.EmpregadoId = int.Parse(celulaTemplateEmpregadoID.Value.ToString());
                                usuario.Id = int.Parse(celulaTemplateID.Value.ToString());
                                // Always true at this point, because unchecked rows were skipped
                                // by the continue above.
                                if (celula.EditedFormattedValue.Equals(true))
                                {
                                    qtdUsuarios++; //<-- esta variavel é apenas para contar o número de linhas marcadas!!!
                                    // The short sleep plus DoEvents lets the form repaint the
                                    // label and progress bar while the UI thread is busy in this
                                    // loop.
                                    Thread.Sleep(15);
                                    Application.DoEvents();
                                    usuario.Selecionado = true;
                                    // The device is looked up again for each checked row. Its
                                    // EmpregadorId goes into the queued record, while the row's
                                    // own EmpregadorID stays only on the UsuarioBio.
                                    Bi.Entidade.RepBase rep = _rep.PesquisarRepPorID(_rep.RepId);
                                    templateEnvioRep.empregadorID = rep.EmpregadorId;
                                    templateEnvioRep.Rep = _rep.RepId;
                                    templateEnvioRep.Cartao = usuario.IdBiometria;
                                    templateEnvioRep.Nome = usuario.Nome;
                                    templateEnvioRep.Senha = usuario.Senha;
                                    templateEnvioRep.Template1 = usuario.Template1;
                                    templateEnvioRep.Template2 = usuario.Template2;
                                    templateEnvioRep.TipoTemplate = usuario.TipoTemplate; ;
                                    templateEnvioRep.TemplatesId = usuario.Id;
                                    templateEnvioRep.empregadoID = usuario.EmpregadoId;
                                    templateEnvioRep.Enviado = false;
                                    // The same action code "I" is passed to
                                    // frmEnviarClient.ShowDialog below.
                                    templateEnvioRep.Acao = "I";
                                    _rep.EnvioRep.InserirTemplatesEnvioREP(templateEnvioRep);
                                    progBar.Value += 1;
                                    progBar.Refresh();
                                    System.Threading.Thread.Sleep(15);
                                    Application.DoEvents();
                                }
                                listaUsuariosSelecionados.Add(usuario);
                            }
                            }
                            catch (Exception ex)
                            {
                                HabilitarBotoes(true);
                                this.Cursor = Cursors.Arrow;
                                progBar.Visible = false;
                                lblStatus.Visible = false;
                                // The Enterprise Library policy "Politica Ui" decides whether the
                                // exception propagates. A bare throw keeps the original stack
                                // trace.
                                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                                if (rethrow)
                                {
                                    throw;
                                }
                                string msgFalha = Resources.errACONTECU_UM_ERRO_INESPERADO;
                                frmMensagem frmFalha = new frmMensagem();
                                // SetarMensagem fills _mensagem before ShowDialog displays it. The
                                // exception text goes in as the detail.
                                SetarMensagem(this.Text, msgFalha, TipoMensagem.Erro, ex.Message);
                                frmFalha.ShowDialog(_mensagem, this);
                                return;
                            }
                            // No checked rows: the user is warned and the screen returns to its
                            // idle state. The label text is reset for the next run.
                            if (this.qtdUsuarios == 0)
                            {
                                //Informa ao operador que não tem nenhum usuario selecionado
                                string msg = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID_DB;
                                frmMensagem frm = new frmMensagem();
                                SetarMensagem(this.Text, msg, TipoMensagem.Aviso);
                                frm.ShowDialog(_mensagem, this);

                                //Habilita os botõest
                                HabilitarBotoes(true);
                                //Seta a Cursor para seta
                                this.Cursor = Cursors.Arrow;
                                progBar.Visible = false;
                                //Resetar aparência do lblStatus
                                lblStatus.ForeColor = grbMonitor.ForeColor;
                                lblStatus.Visible = false;
                                lblStatus.Text = "Preparando templates para envio";
                                return;
                            }
                            //Informar usuario da preparação dos templates para o envio.
                            lblStatus.Text = "Preparação concluida com sucesso";
                            EnvioREP envioRep = new EnvioREP();
                            // A returned record with a non-zero Rep is treated as the device being
                            // busy. The send dialog is not opened on that path.
                            EnvioRep valida = envioRep.PesquisarEnvioREPPorRep(_rep.RepId);
                            int selecionar = 2;
                            if (valida.Rep != 0)
                            {
                                string msg = Resources.msgREP_EM_USO;
                                frmMensagem frm = new frmMensagem();
                                SetarMensagem(this.Text, msg, TipoMensagem.Aviso);
                                frm.ShowDialog(_mensagem, this);
                                selecionar = 4;
                                //Habilita os botõest
                                HabilitarBotoes(true);
                                progBar.Visible = false;
                                lblStatus.Text = msg;
                                this.Cursor = Cursors.Arrow;
                                return;
                            }
                            progBar.Visible = false;
                            frmEnviarClient frm1 = new frmEnviarClient();
                            //Informar ao FrmMultiRep que estamos enviando os tipos de templates
                            frm1.MultiRep = true;
                            // The target board model is copied onto _rep before the send dialog
                            // receives it.
                            _rep.ModeloFim = _tipoPlacaFim;
                            // The modal dialog returns a status code. Only 1 is treated as
                            // success; any other value shows the communication-failure text in
                            // red.
                            selecionar = frm1.ShowDialog(_rep, 4, "I", this.Text);
                            //Informar ao grenciador que o serviço de comunicação será chamado por esta rotina.
                            _tipoProcessoTemplatesServico = ProcessoTemplates.Template;
                            if (selecionar == 1)
                            {
                                // Blocks the UI thread for three seconds, then re-reads the device
                                // grid through the Recuperar button handler.
                                Thread.Sleep(3000);
                                btnRecuperar_Click(this, e);
                                // Counts the entries marked Selecionado, so it ends equal to
                                // qtdUsuarios. MostrarResultadoCliente then reports that figure.
                                _contadorComSucesso = 0;
                                foreach (UsuarioBio item in listaUsuariosSelecionados)
                                {
                                    if (item.Selecionado == true)
                                    {
                                        this._contadorComSucesso++;
                                    }
                                }
                                MostrarResultadoCliente(ProcessoTemplates.Template);
                            }
                            else
                            {
                                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                                lblStatus.ForeColor = Color.Red;
                            }
                            // Reached after both success and failure, so the REP is released
                            // either way before the buttons are re-enabled.
                            EnvironmentHelper.LiberarRep(_rep.RepId);
                            _tipoProcessoTemplatesServico = ProcessoTemplates.SemServico;
                            //Habilita os botões
                            HabilitarBotoes(true);
                            this.Cursor = Cursors.Arrow;
                        }
                        else
                        {
                            //Seta o status que o REP está em uso
                            EnvironmentHelper.SetarRepEmUso(_rep.RepId);
                            //Exportar os Templates para o REP
                            ExportarTemplatesNoRepDataSource();
                            this.Cursor = Cursors.Arrow;
                        }
                    }
                }
                else
                {
                    //Informa ao Operador que não tem usuarios na grid DB selecionado
                    string msg = Resources.msgNAO_HA_USUARIOS_NA_GRID_DB;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso);
                    frm.ShowDialog(_mensagem, this);
                    return;
                }
            }
            else
            {
                //Informa que o REP somente está para consulta
                Bi.Entidade.ColetaAutomatica colAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                // REP already in use: when the setting is not Servidor, the REP is released before
                // the warning is shown.
                if (!colAutomatica.Servidor)
                {
                    EnvironmentHelper.LiberarRep(_rep.RepId);
                }
                string msg = Resources.msgREP_EM_USO;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Toggles the checkbox in the device grid. Clicking a non-checkbox column makes the cast
        /// throw, and the empty catch turns that click into a no-op. A null value counts as
        /// unchecked, so the first click sets it to true.
        /// </summary>
        private void dgvTemplatesNoT1000_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignore clicks on the headers.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                try
                {
                    //Altera o valor do check na coluna selecionar
                    DataGridViewCell cell = dgvTemplatesNoRep.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)cell;
                    //Se for null colocar como true
                    if (check.Value == null){  check.Value = true; } else { check.Value = !((bool)check.Value); }
                }
                catch (Exception) {}
            }
        }

        /// <summary>
        /// The menu handlers without a "1" suffix act on the device grid, and those with "1" act on
        /// the database grid. Each does nothing when its grid is empty.
        /// </summary>
        private void selecionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0)
            {
                SelecionarTodos(TipoGrid.Rep);
            }
        }

        private void deselecionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0)
            {
                DeselecionarTodos(TipoGrid.Rep);
            }
        }

        private void invertirSeleçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0)
            {
                InvertirSelecao(TipoGrid.Rep);
            }
        }

        private void selecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoBd.Rows.Count > 0)
            {
                SelecionarTodos(TipoGrid.BancoDados);
            }
        }

        private void deselecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoBd.Rows.Count > 0)
            {
                DeselecionarTodos(TipoGrid.BancoDados);
            }
        }

        private void invertirSeleçãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoBd.Rows.Count > 0)
            {
                InvertirSelecao(TipoGrid.BancoDados);
            }
        }

        private void timerProgressBar_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every mouse press, so the context menu is enabled only while the device grid has
        /// rows.
        /// </summary>
        private void dgvTemplatesNoT1000_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgvTemplatesNoRep.RowCount > 0)
                contextMenuGridT1000.Enabled = true;
            else
                contextMenuGridT1000.Enabled = false;
        }

        /// <summary>
        /// Same rule for the database grid's context menu.
        /// </summary>
        private void dgvTemplatesNoBd_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgvTemplatesNoBd.RowCount > 0)
                contextMenuGridBancoDados.Enabled = true;
            else
                contextMenuGridBancoDados.Enabled = false;
        }

        /// <summary>
        /// Shows _msgErro, the text that ValidarChaveComunicacao stores when the key is rejected,
        /// and releases the REP.
        /// </summary>
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EnvironmentHelper.LiberarRep(_rep.RepId); 
            string msg = _msgErro;
            frmMensagem frm = new frmMensagem();
            SetarMensagem(this.Text, msg, TipoMensagem.Aviso);
            frm.ShowDialog(_mensagem, this);
        }

        /// <summary>
        /// A _modeloBIO of 0 blocks the refresh: the REP is released and a two-line warning is
        /// shown instead of reloading the database grid.
        /// </summary>
        private void btnAtualizarGridDB_Click(object sender, EventArgs e)
        {
            //Verificar se temos modelo de bio.
            if (_modeloBIO == 0)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);
                frmMensagem frm = new frmMensagem();

                string msg = Resources.msgMODELO_BIO_NAO_IDENTIFICADO_L1 + Environment.NewLine + Resources.msgMODELO_BIO_NAO_IDENTIFICADO_L2;
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso,string.Empty);
                frm.ShowDialog(_mensagem, this);
            }
            else
            {
                //Sempre Atualizar a grid quando verificar se o REP esta em uso.
                AtualizarGridBase();
            }
        }

        /// <summary>
        /// F1 opens help; every other key is ignored.
        /// </summary>
        private void frmManutencaoTemplates_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Clearing _ExportarTemplates marks the operation as a deletion for the shared code. If
        /// the database grid has no users, the REP is released and a warning is shown.
        /// </summary>
        private void btnExcluirBD_Click(object sender, EventArgs e)
        {
            _ExportarTemplates = false; ;
            //So da para excluir os templates caso tenha usuarios na grid da base
            if (TemUsuarioNaGrid(TipoGrid.BancoDados))
            {
                ExcluirTemplatesNoBDDataSource();
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);
                //Informa ao Operador que não tem usuarios na grid DB selecionado
                string msg = Resources.msgNAO_HA_USUARIOS_NA_GRID_DB_PARA_EXCLUIR;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso);
                frm.ShowDialog(_mensagem, this);
                return;
            }
        }

        /// <summary>
        /// The manager can raise this event off the UI thread. BeginInvoke posts OnUpdateLblMsg to
        /// the label's thread without waiting, so this catch sees only failures from posting or
        /// from a direct call.
        /// </summary>
        private void gerenciadorTemplate_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Object[] args = new object[1];
                    args[0] = e;
                    lblStatus.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblMsg), args);

                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
                // Releases the REP named in the event, then puts the form back to idle: cursor,
                // progress bar, timer, buttons and the process type.
                EnvironmentHelper.LiberarRep(e.RepId);
                this.Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                this._tipoProcessoTemplates = ProcessoTemplates.SemTemplate;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem frm = new frmMensagem(); SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgErro); frm.ShowDialog(_mensagem, this);
                return;
            }
        }

        /// <summary>
        /// Same marshaling pattern as the user notification, but for OnUpdateProgress. This catch
        /// releases _rep.RepId rather than an id carried by the event.
        /// </summary>
        private void gerenciadorTemplate_OnNotificarProgressBar(object sender, NotificarProgressBarEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Object[] args = new object[1];
                    args[0] = e;
                    progBar.BeginInvoke(new UpdateProgressCallback(this.OnUpdateProgress), args);
                }
                else
                {
                    OnUpdateProgress(e);
                }
            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);
                this.Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                this._tipoProcessoTemplates = ProcessoTemplates.SemTemplate;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgErro);
                frm.ShowDialog(_mensagem, this);
                return;
            }
        }

        private void frmManutencaoTemplates_Shown(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Checks the database rows whose biometric id does not appear in the device grid.
        /// </summary>
        private void selecionarNãoEnviadosToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (dgvTemplatesNoBd.Rows.Count > 0)
            {
                SelecionarNaoEnviadosBD();
            }
        }

        /// <summary>
        /// Builds the id lists for both grids from column 2, then checks each database row whose id
        /// is missing from the device list. Existing checks are never cleared. Example: device ids
        /// {10, 20} and database ids {10, 30, 20} check only database row 1 (id 30). A blank or
        /// non-numeric id makes ulong.Parse throw, and nothing here catches it.
        /// </summary>
        private void SelecionarNaoEnviadosBD()
        {
            SortableBindingList<UsuarioBio> gridRep = new SortableBindingList<UsuarioBio>();
            SortableBindingList<UsuarioBio> gridDB = new SortableBindingList<UsuarioBio>();
             DataGridViewCell cell;
             DataGridViewCheckBoxCell check;

            for (int i = 0; i < this.dgvTemplatesNoRep.Rows.Count; i++)
            {
                UsuarioBio usuarioRep = new UsuarioBio();
                usuarioRep.IdBiometria = ulong.Parse(dgvTemplatesNoRep[2, i].Value.ToString());
                gridRep.Add(usuarioRep);
            }

            // Rows are added in grid order, so an index into gridDB is also the row index in
            // dgvTemplatesNoBd.
            for (int i = 0; i < this.dgvTemplatesNoBd.Rows.Count; i++)
            {
                UsuarioBio usuarioDB = new UsuarioBio();
                usuarioDB.IdBiometria = ulong.Parse(dgvTemplatesNoBd[2, i].Value.ToString());
                gridDB.Add(usuarioDB);
            }

          
            if (gridDB != null && gridRep != null)
            {
                dgvTemplatesNoRep.Focus();
                for (int i = 0; i < gridDB.Count; i++)
                {
                    bool existeNoRep = false;
                    UsuarioBio usuarior = new UsuarioBio();
                    usuarior = (UsuarioBio)gridDB[i];
                    // Linear scan, so the comparison costs database rows times device rows.
                    foreach (UsuarioBio item in gridRep)
                    {
                        if (usuarior.IdBiometria == item.IdBiometria)
                        { existeNoRep = true; break; }
                    }
                    if (existeNoRep == false)
                    {
                        //Seleciona o checkbox
                        cell = this.dgvTemplatesNoBd.Rows[i].Cells[0];
                        check = (DataGridViewCheckBoxCell)cell;
                        check.Value = true;
                        // RefreshEdit puts the new value into the cell if it is currently in edit
                        // mode.
                        dgvTemplatesNoBd.RefreshEdit();
                    }

                }
                dgvTemplatesNoBd.Refresh();

            }


        }

        private void selecionarNãoEnviadosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0)
            {
                SelecionarNaoEnviadosRep();
            }
        }
        /// <summary>
        /// The mirror of SelecionarNaoEnviadosBD with the list names swapped: gridDB holds the
        /// device grid's ids and gridRep holds the database grid's ids. Device rows whose id is
        /// absent from the database grid get checked. Example: device ids {5, 7} and database ids
        /// {5} check device row 1.
        /// </summary>
        private void SelecionarNaoEnviadosRep()
        {
            SortableBindingList<UsuarioBio> gridRep = new SortableBindingList<UsuarioBio>();
            SortableBindingList<UsuarioBio> gridDB = new SortableBindingList<UsuarioBio>();
            DataGridViewCell cell;
            DataGridViewCheckBoxCell check;
            for (int i = 0; i < dgvTemplatesNoRep.Rows.Count; i++)
            {
                UsuarioBio usuarioRep = new UsuarioBio();
                usuarioRep.IdBiometria = ulong.Parse(dgvTemplatesNoRep[2, i].Value.ToString());
                gridDB.Add(usuarioRep);
            }
            for (int i = 0; i < dgvTemplatesNoBd.Rows.Count; i++)
            {
                UsuarioBio usuarioDB = new UsuarioBio();
                usuarioDB.IdBiometria = ulong.Parse(dgvTemplatesNoBd[2, i].Value.ToString());
                gridRep.Add(usuarioDB);
            }
            if (gridDB != null && gridRep != null)
            {
                dgvTemplatesNoBd.Focus();
                for (int i = 0; i < gridDB.Count; i++)
                {
                    bool existeNoBD = false;
                    UsuarioBio usuarior = new UsuarioBio();
                    usuarior = (UsuarioBio)gridDB[i];
                    foreach (UsuarioBio item in gridRep)
                    {
                        if (usuarior.IdBiometria == item.IdBiometria)
                        { existeNoBD = true; break; }
                    }
                    if (existeNoBD == false)
                    {
                        //Seleciona o checkbox
                        cell = this.dgvTemplatesNoRep.Rows[i].Cells[0];
                        check = (DataGridViewCheckBoxCell)cell;
                        check.Value = true;
                        dgvTemplatesNoRep.RefreshEdit();
                    }

                }
                dgvTemplatesNoRep.Refresh();
            }
        }

        #region Valida Chave

        /// <summary>
        /// Rejects a key shorter than 16 characters after trimming, so a 15-character key returns
        /// false. On rejection it shows the error in red and stores it in _msgErro for the "saiba
        /// mais" link. It then restores buttons, the progress bar, the timer and the cursor, so
        /// callers can simply return.
        /// </summary>
        private bool ValidarChaveComunicacao()
        {
            if (_rep.ChaveComunicacao.Trim().Length < 16)
            {
                string msgChave = Resources.msg_CHAVE_COMUNIC_INVALIDA;
                lblStatus.ForeColor = System.Drawing.Color.Red;
                lblCodErro.ForeColor = System.Drawing.Color.Red;
                lblCodErro.Visible = true;
                _msgErro = msgChave;
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + msgChave;
                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                this.Cursor = Cursors.Arrow;
                return false;
            }
            return true;
        }
        #endregion

        #region [Código gerado pelo Windows Forms Designer]

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created components; when
            // present it is disposed before the base Form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
