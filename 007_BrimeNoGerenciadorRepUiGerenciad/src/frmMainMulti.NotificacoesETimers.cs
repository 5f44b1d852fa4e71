/*
 * Keeps the form's grids, tray balloon and AFD exports in step with background work on the clock
 * devices (REPs). When a collection or printer-status task reports its end, the handlers close and
 * drop the head task in that REP's dicRepsDominio queue and release the REP through
 * EnvironmentHelper. They then record the outcome in dicStatusColetaAuto or in the paper grids,
 * and for collections they may export an AFD file. timerGerarAFDHorario_Elapsed sets the shared
 * _GeraAfdHoraProgramada flag about once a minute when the clock matches one of four stored times,
 * and GerarArquivoAFD reads that flag. timerIniciaProcessoTarefas_Elapsed starts the head task of
 * each free REP and marks the REP in use; the end handlers later undo that mark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ferramentas;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        #region Eventos
        /// <summary>
        /// Runs when an automatic collection for one REP ends. It releases the REP, closes and
        /// removes that REP's head task, and records OK or ERRO. It then tries the AFD export.
        /// Unless the interval is on-demand, it recolours column 5 of the grid once no row is left
        /// in any other state.
        /// </summary>
        void ColetaAutomatica_OnNotificarFimDeColeta(object sender, NotificarParaUsuarioEventArgs e)
        {
            // Pauses the calling thread for half a second before any state is changed.
            Thread.Sleep(500);
            
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Nenhum:
                    break;
                default:
                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // The release is done first and outside the try, so the REP is freed even if
                    // closing the task throws.
                    EnvironmentHelper.LiberarRep(e.RepId);
                    try
                    {
                        // The head task (index 0) is the one the dispatcher timer started. Closing
                        // and removing it moves the next queued task to index 0, where
                        // timerIniciaProcessoTarefas_Elapsed can pick it up.
                        if (dicRepsDominio.ContainsKey(e.RepId) && dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                        {
                            dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                            dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAt(0);
                        }
                        // This assignment is inside the try. If the REP has no entry in
                        // dicStatusColetaAuto, the KeyNotFoundException is only logged.
                        dicStatusColetaAuto[e.RepId].Status = Constantes.RESULTADO_COLETA.OK;
                    }
                    catch (Exception erro)
                    {
                        Utils.GerarLogTemp("ColetaAutomatica_OnNotificarFimDeColeta -> " + erro.Message);
                    }
                    // Export is attempted after every success and every error; GerarArquivoAFD
                    // decides from the schedule whether anything is written.
                    GerarArquivoAFD(e);
                    break;
                case EnumEstadoResultadoFinalProcesso.Erro:
                    EnvironmentHelper.LiberarRep(e.RepId);
                    try
                    {
                        if (dicRepsDominio.ContainsKey(e.RepId) && dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                        {
                            dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                            dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAt(0);
                        }
                    }
                    catch (Exception erro)
                    {
                        Utils.GerarLogTemp("2 - ColetaAutomatica_OnNotificarFimDeColeta -> " + erro.Message);
                    }
                    // In this branch the status write is outside the try, so a REP missing from
                    // dicStatusColetaAuto throws out of the handler before the AFD step is
                    // reached.
                    dicStatusColetaAuto[e.RepId].Status = Constantes.RESULTADO_COLETA.ERRO;
                    GerarArquivoAFD(e);
                    break;
                case EnumEstadoResultadoFinalProcesso.Nenhum:   
                    break;
                default:
                    break;
            }

            try
            {
                // Colouring applies only to interval-based collection; in on-demand mode column 5
                // is left as it is.
                if (_coletaAutomatica.ColetaAutoIntervaloIndex != (int)Constantes.INTERVALO_COLETA.COLETA_POR_DEMANDA)
                {
                    // The cast expects the grid to be bound to a List<ResultadoColetaAuto>, as
                    // AtualizaGridColetaRep does. Any failure in this block is written only to the
                    // console.
                    List<ResultadoColetaAuto> listaResultado = (List<ResultadoColetaAuto>)this.dgvColetaAuto.DataSource;
                    // Waits until every row in the bound list is finished. Example: three REPs at
                    // OK, ERRO and COLETADO give a count of 1, so nothing is painted. Once the
                    // third reaches OK the count is 0 and every row is painted.
                    if (listaResultado.FindAll(listaColeta => listaColeta.Status != Constantes.RESULTADO_COLETA.ERRO && listaColeta.Status != Constantes.RESULTADO_COLETA.OK).Count <= 0)
                    {
                        foreach (DataGridViewRow dgvRow in dgvColetaAuto.Rows)
                        {
                            // Cell 0 holds the REP id, which is the key into dicStatusColetaAuto.
                            // OK paints green, ERRO paints red, and any other state copies the
                            // background of cell 0.
                            if (dicStatusColetaAuto[(int)dgvRow.Cells[0].Value].Status == Constantes.RESULTADO_COLETA.OK)
                                dgvRow.Cells[5].Style.BackColor = Color.Green;
                            else if (dicStatusColetaAuto[(int)dgvRow.Cells[0].Value].Status == Constantes.RESULTADO_COLETA.ERRO)
                                dgvRow.Cells[5].Style.BackColor = Color.Red;
                            else
                                dgvRow.Cells[5].Style.BackColor = dgvRow.Cells[0].Style.BackColor;

                            // Pumps the message queue after each row so the colours repaint while
                            // the loop runs.
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                Console.WriteLine(erro.ToString());
            }
            // Yields briefly and processes pending window messages before control returns to the
            // notifier.
            Thread.Sleep(1);
            Application.DoEvents();
        }
        /// <summary>
        /// Exports one REP's AFD file after its collection when the schedule allows. If all four
        /// times read ':', export follows the stored collection setting. If any time is set, export
        /// happens only while the minute timer's flag is true and ArquivoCustomizado is not 1.
        /// Exceptions are logged and swallowed.
        /// </summary>
        private void GerarArquivoAFD(NotificarParaUsuarioEventArgs e)
        {
            try
            {

                Bi.Dominio.RepBase repBase = new Bi.Dominio.RepBase();
                Bi.Entidade.RepBase repBaseConv = repBase.PesquisarRepPorID(e.RepId);
                // Passes when the minute timer has flagged a scheduled time, or when no time is
                // configured. A time field equal to ':' after trimming is treated as unset, the
                // same test the timer uses.
                if (_GeraAfdHoraProgramada || (_horarioGerarArquivo.Horario1.Trim() == ":" && _horarioGerarArquivo.Horario2.Trim() == ":" && _horarioGerarArquivo.Horario3.Trim() == ":" && _horarioGerarArquivo.Horario4.Trim() == ":"))
                {
                    if (_horarioGerarArquivo.Horario1.Trim() == ":" && _horarioGerarArquivo.Horario2.Trim() == ":" && _horarioGerarArquivo.Horario3.Trim() == ":" && _horarioGerarArquivo.Horario4.Trim() == ":")
                    {
                        if (_coletaAutomatica.GerarArquivoAFD)
                        {
                            // Reloads the collection settings before the interval test, so a
                            // switch to on-demand mode stops the export. The GerarArquivoAFD test
                            // just above still used the cached copy.
                            _coletaAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                            if (_coletaAutomatica.ColetaAutoIntervaloIndex != (int)Constantes.INTERVALO_COLETA.COLETA_POR_DEMANDA)
                                ArquivoAFD.ExportarAFDporREP(repBaseConv, false);
                        }
                    }
                    else
                        if (RegistrySingleton.GetInstance().ArquivoCustomizado != 1)
                            ArquivoAFD.ExportarAFDporREP(repBaseConv, false);
                }
            }
            catch (Exception ex)
            {
                Utils.GerarLogTemp(ex.Message);
            }
        }
        /// <summary>
        /// Runs when a printer-status task for a REP ends. In both outcomes it closes and removes
        /// the head task, swallowing any error, and then releases the REP. On error it also builds
        /// a failed status result so the paper grids show the REP as not answering.
        /// </summary>
        void notificacaoImpressoras_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {           
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Nenhum:
                    break;
                default:
                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:

                    try
                    {
                        if (dicRepsDominio.ContainsKey(e.RepId) && dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                        {
                            dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                            dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAt(0);
                        }
                    }
                    catch { }
                    // Here the release comes after the close. The empty catch makes sure it still
                    // runs if closing throws.
                    EnvironmentHelper.LiberarRep(e.RepId);

                    break;
                case EnumEstadoResultadoFinalProcesso.Erro:

                    try
                    {
                        if (dicRepsDominio.ContainsKey(e.RepId) && dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                        {
                            dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                            dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAt(0);
                        }
                    }
                    catch { }
                    EnvironmentHelper.LiberarRep(e.RepId);

                    Bi.Dominio.RepBase repBase = new Bi.Dominio.RepBase();
                    // The REP is reloaded by id to get its terminal model and the description, IP
                    // and group shown in the result.
                    Bi.Entidade.RepBase repBaseConv = repBase.PesquisarRepPorID(e.RepId);

                    // REP Plus and task-Inova terminals get a REP Plus result marked as a
                    // communication error, with printer status Erro and NaoInstalada and '-' as
                    // both messages. Other models get a result reading 'Sem resposta' with
                    // SEM_RESPOSTA.
                    if (UIValidacoes.isRepPlus(repBaseConv.TerminalId) || UIValidacoes.isTaskInova(repBaseConv.TerminalId))
                    {
                        NotificarStatusImpressoraRepPlusEventArgs step = new NotificarStatusImpressoraRepPlusEventArgs(repBaseConv.RepId, repBaseConv.Desc + " - " + repBaseConv.Ip, repBaseConv.grupoId, null, null,DateTime.Now.ToShortTimeString(), Constantes.STATUS_COMUNICACAO.ERRO_COMUNICACAO, Constantes.STATUS_IMPRESSORA_REP_PLUS.Erro, Constantes.STATUS_IMPRESSORA_REP_PLUS.NaoInstalada, Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.Finalizado_Erro_Comunicação);

                        step.Resultado.MsgImpressora1 = "-";
                        step.Resultado.MsgImpressora2 = "-";

                        AtualizaStatuPapel(step.Resultado,false);
                    }
                    else
                    {
                        NotificarStatusImpressoraEventArgs step = new NotificarStatusImpressoraEventArgs(repBaseConv.RepId, repBaseConv.Desc, repBaseConv.grupoId, "Sem resposta", "Sem resposta", DateTime.Now.ToShortTimeString(), Constantes.STATUS_COMUNICACAO.SEM_RESPOSTA, Constantes.STATUS_IMPRESSORA.Ocupado, Constantes.STATUS_IMPRESSORA.Ocupado, Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.Finalizado_Erro_Comunicação);

                        AtualizaStatuPapel(step.Resultado, false);
                    }
                    break;
                case EnumEstadoResultadoFinalProcesso.Nenhum:
                    break;
                default:
                    break;
            }
            
            Thread.Sleep(1);
            Application.DoEvents();
        }
        /// <summary>
        /// Runs on a System.Timers thread. Locking on the form serialises overlapping ticks, and
        /// the guard below lets the body run at most about once a minute however often the timer
        /// fires.
        /// </summary>
        private void timerGerarAFDHorario_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // Example: a run at 10:00:20 and a tick at 10:00:50 give 0.5 minutes, so the tick
                // is skipped. A tick at 10:01:20 gives 1.0 and runs. Math.Abs also lets a clock
                // moved back by over a minute trigger a run.
                if (Math.Abs(tratarMinutoAminuto.Subtract(DateTime.Now).TotalMinutes) > 0.99)
                {
                    try
                    {
                        tratarMinutoAminuto = DateTime.Now;
                        // The flag is cleared on every run, so a match stays in effect only until
                        // the next run, about a minute later. Collections ending in that window
                        // export through GerarArquivoAFD.
                        _GeraAfdHoraProgramada = false;
                        // The four times are reread from storage on each run, so edits take effect
                        // within a minute.
                        _horarioGerarArquivo = Bi.Dominio.HorarioGerarArquivoAFD.PesquisarHorarioGerarArquivoAFD();
                        string horaAtual = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                        string minutoAtual = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                        // Builds HH:mm:00 for the current minute; for example, 9:05 becomes
                        // '09:05:00'. Both strings parse to today's date, so a stored time matches
                        // only with the same hour and minute and zero seconds.
                        string horaFinalComparacao = horaAtual + ":" + minutoAtual + ":00";

                        //verifica se tem uma hora agendada
                        if (_horarioGerarArquivo.Horario1 != null && _horarioGerarArquivo.Horario1.Trim() != ":"
                            && DateTime.Parse(_horarioGerarArquivo.Horario1) == DateTime.Parse(horaFinalComparacao))
                        {
                            // Any one of the four times matching is enough; several matches have
                            // the same effect as one.
                            _GeraAfdHoraProgramada = true;
                        }
                        //verifica se tem uma hora agendada
                        if (_horarioGerarArquivo.Horario2 != null && _horarioGerarArquivo.Horario2.Trim() != ":"
                            && DateTime.Parse(_horarioGerarArquivo.Horario2) == DateTime.Parse(horaFinalComparacao))
                        {
                            _GeraAfdHoraProgramada = true;
                        }
                        //verifica se tem uma hora agendada
                        if (_horarioGerarArquivo.Horario3 != null && _horarioGerarArquivo.Horario3.Trim() != ":"
                            && DateTime.Parse(_horarioGerarArquivo.Horario3) == DateTime.Parse(horaFinalComparacao))
                        {
                            _GeraAfdHoraProgramada = true;
                        }
                        //verifica se tem uma hora agendada
                        if (_horarioGerarArquivo.Horario4 != null && _horarioGerarArquivo.Horario4.Trim() != ":"
                            && DateTime.Parse(_horarioGerarArquivo.Horario4) == DateTime.Parse(horaFinalComparacao))
                        {
                            _GeraAfdHoraProgramada = true;
                        }


                        if (_GeraAfdHoraProgramada)
                        {
                            Bi.Dominio.RepBase repBase = new Bi.Dominio.RepBase();
                            List<Bi.Entidade.RepBase> ReposBase = repBase.PesquisarReps();
                            // When ArquivoCustomizado is 1, a single parameterless export is made
                            // instead of one per REP. The flag is cleared at once, so
                            // GerarArquivoAFD will not export per REP during this minute.
                            if (RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
                            {
                                ArquivoAFD.ExportarAFDporREP();
                                _GeraAfdHoraProgramada = false;
                            }
                            else
                                foreach (Bi.Entidade.RepBase rep in ReposBase)
                                {
                                    // Each REP has its own try, so one failed export does not stop
                                    // the rest of the loop.
                                    try
                                    {
                                        // Same rule as GerarArquivoAFD. The flag is still true
                                        // inside this loop, so the outer test passes and each REP
                                        // reaches the inner choice.
                                        if (_GeraAfdHoraProgramada || (_horarioGerarArquivo.Horario1.Trim() == ":" && _horarioGerarArquivo.Horario2.Trim() == ":" && _horarioGerarArquivo.Horario3.Trim() == ":" && _horarioGerarArquivo.Horario4.Trim() == ":"))
                                        {
                                            if (_horarioGerarArquivo.Horario1.Trim() == ":" && _horarioGerarArquivo.Horario2.Trim() == ":" && _horarioGerarArquivo.Horario3.Trim() == ":" && _horarioGerarArquivo.Horario4.Trim() == ":")
                                            {
                                                if (_coletaAutomatica.GerarArquivoAFD)
                                                {
                                                    _coletaAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                                                    if (_coletaAutomatica.ColetaAutoIntervaloIndex != (int)Constantes.INTERVALO_COLETA.COLETA_POR_DEMANDA)
                                                        ArquivoAFD.ExportarAFDporREP(rep, false);
                                                }
                                            }
                                            else
                                                ArquivoAFD.ExportarAFDporREP(rep, false);
                                        }
                                    }
                                    catch { }
                                }
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>evento executado quando a coleta retorna o total de bilhetes coletados</summary>
        void ColetaAutomatica_OnNotificarColetaParcial(object sender, NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            // Locking on the ResultadoColetaAuto type serialises the dictionary writes and the
            // snapshot when several collection threads report at once.
            lock (typeof(ResultadoColetaAuto))
            {
                dicStatusColetaAuto[e.RepID].Status = Constantes.RESULTADO_COLETA.COLETADO;
                // TotBilhetes arrives as text, and a non-numeric value makes int.Parse throw out
                // of the handler.
                dicStatusColetaAuto[e.RepID].TotRegistrosColetados = int.Parse(e.TotBilhetes);
                // The grid is bound to a new list copied from the dictionary's values, not to the
                // dictionary itself. The entries are the same objects, so later status writes are
                // seen through the copy.
                List<ResultadoColetaAuto> listaRetorno = new List<ResultadoColetaAuto>();
                listaRetorno.AddRange(dicStatusColetaAuto.Values);
                // Off the UI thread, the update is queued with BeginInvoke and the handler returns
                // without waiting. On the UI thread, it runs directly, still under the lock.
                if (this.dgvColetaAuto.InvokeRequired)
                {
                    try
                    {
                        this.dgvColetaAuto.BeginInvoke(new UpdateGridColetaCallback(AtualizaGridColetaRep), new object[] { listaRetorno });
                    }
                    catch (Exception erro)
                    {
                        Utils.GerarLogTemp("ColetaAutomatica_OnNotificarColetaParcial -> " + erro.Message);
                    }
                }
                else
                    AtualizaGridColetaRep(listaRetorno);

            }
        }
        /// <summary>
        /// Binds a new result list to the REP printer grid, recolours it and re-enables the status
        /// button. Errors are swallowed, so a failure before the last lines leaves the button text
        /// and state unchanged.
        /// </summary>
        private void AtualizaGridImpressorasRep(List<ResultadoStatusImpressora> Resultados)
        {
            try
            {
                dgvImpressorasRep.Refresh();
                // Automatic columns are turned off before binding so the designer columns stay in
                // place; the colouring code reads cells by those fixed indexes.
                dgvImpressorasRep.AutoGenerateColumns = false;
                dgvImpressorasRep.DataSource = Resultados;
                AtualizaCoresGridPapel();
                Application.DoEvents();
                btnAtualizarStatusPapel.Text = "Verificar status do papel";
                btnAtualizarStatusPapel.Enabled = true;
            }
            catch { }
        }
        /// <summary>
        /// REP Plus counterpart of AtualizaGridImpressorasRep: it binds the list, sets the status
        /// images through AtualizaGridPapelRepPlus and re-enables the same shared button.
        /// </summary>
        private void AtualizaGridImpressorasRepPlus(List<ResultadoStatusImpressora> Resultados)
        {
            try
            {
                dgvImpressorasRepPlus.Refresh();
                dgvImpressorasRepPlus.AutoGenerateColumns = false;
                dgvImpressorasRepPlus.DataSource = Resultados;
                AtualizaGridPapelRepPlus();
                Application.DoEvents();
                btnAtualizarStatusPapel.Text = "Verificar status do papel";
                btnAtualizarStatusPapel.Enabled = true;
            }
            catch { }
        }
        /// <summary>
        /// Applies the filter, then colours the two printer cells (2 and 3) of each non-Plus REP
        /// from the status codes in cells 5 and 6. It also decides whether the paper balloon is
        /// shown. mostrarNotificacaoRep is reset first and set again if either printer reads 'Sem
        /// Papel'.
        /// </summary>
        private void AtualizaCoresGridPapel()
        {
            mostrarNotificacaoRep = false;
            AplicaFiltroPapelRep();
            try
            {
                foreach (DataGridViewRow row in dgvImpressorasRep.Rows)
                {
                    // Rows with an empty cell 2 are skipped. Other rows load their REP by the id
                    // in cell 0, and REP Plus and task-Inova terminals are left for
                    // AtualizaGridPapelRepPlus.
                    if (row.Cells[2].Value != null)
                    {
                        Bi.Dominio.RepBase repBase = new Bi.Dominio.RepBase();
                        Bi.Entidade.RepBase rep = repBase.PesquisarRepPorID((int)row.Cells[0].Value);
                        if (!UIValidacoes.isRepPlus(rep.TerminalId) && !UIValidacoes.isTaskInova(rep.TerminalId))
                        {
                            // Codes 1 and 0 are tested before the named statuses, so they give
                            // green and red first. Jammed and power-off clear the colour, and any
                            // code not listed is red.
                            if (((int)row.Cells[5].Value) == 1)
                                row.Cells[2].Style.BackColor = Color.Green;
                            else
                                if (((int)row.Cells[5].Value) == 0)
                                    row.Cells[2].Style.BackColor = Color.Red;
                                else
                                    if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA.PapelInclinado)
                                        row.Cells[2].Style.BackColor = Color.Yellow;
                                    else
                                        if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA.Instalada)
                                            row.Cells[2].Style.BackColor = Color.Green;
                                        else
                                            if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA.NivelPapelBaixo)
                                                row.Cells[2].Style.BackColor = Color.Orange;
                                            else
                                                if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA.PapelEnroscado)
                                                    row.Cells[2].Style.BackColor = Color.Empty;
                                                else
                                                    if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA.Power_Off)
                                                        row.Cells[2].Style.BackColor = Color.Empty;
                                                    else
                                                        row.Cells[2].Style.BackColor = Color.Red;

                            // Same mapping for the second printer: the code in cell 6 colours cell
                            // 3.
                            if (((int)row.Cells[6].Value) == 1)
                                row.Cells[3].Style.BackColor = Color.Green;
                            else
                                if (((int)row.Cells[6].Value) == 0)
                                    row.Cells[3].Style.BackColor = Color.Red;
                                else
                                    if (((int)row.Cells[6].Value) == (int)Constantes.STATUS_IMPRESSORA.PapelInclinado)
                                        row.Cells[3].Style.BackColor = Color.Yellow;
                                    else
                                        if (((int)row.Cells[6].Value) == (int)Constantes.STATUS_IMPRESSORA.Instalada)
                                            row.Cells[3].Style.BackColor = Color.Green;
                                        else
                                            if (((int)row.Cells[6].Value) == (int)Constantes.STATUS_IMPRESSORA.NivelPapelBaixo)
                                                row.Cells[3].Style.BackColor = Color.Orange;
                                            else
                                                if (((int)row.Cells[6].Value) == (int)Constantes.STATUS_IMPRESSORA.PapelEnroscado)
                                                    row.Cells[3].Style.BackColor = Color.Empty;
                                                else
                                                    if (((int)row.Cells[6].Value) == (int)Constantes.STATUS_IMPRESSORA.Power_Off)
                                                        row.Cells[3].Style.BackColor = Color.Empty;
                                                    else
                                                        row.Cells[3].Style.BackColor = Color.Red;
                            // The check compares the displayed text exactly, so the notification
                            // depends on the cell reading 'Sem Papel' with that spelling and case.
                            if ((row.Cells[2].Value.ToString() == "Sem Papel") || (row.Cells[3].Value.ToString() == "Sem Papel"))
                                mostrarNotificacaoRep = true;
                        }
                    }
                }
            }
            catch { }
            // The flags from both grids are combined, so either grid can keep the balloon up. The
            // tip pops only on the change from hidden to visible, so later refreshes with paper
            // still missing do not show it again.
            if (mostrarNotificacaoRep || mostrarNotificacaoRepPlus)
            {
                if (!notificacaoPapel.Visible)
                {
                    notificacaoPapel.Visible = true;
                    notificacaoPapel.ShowBalloonTip(70000);
                }
            }
            else
            {
                // The icon is hidden only when neither grid reports missing paper.
                notificacaoPapel.Visible = false;
            }
        }
        /// <summary>
        /// Counterpart for REP Plus and task-Inova rows. Instead of colours, it puts an image in
        /// cell 2 chosen from the status code in cell 5. It sets mostrarNotificacaoRepPlus when
        /// that code is SemPapel and then updates the shared balloon.
        /// </summary>
        private void AtualizaGridPapelRepPlus()
        {
            mostrarNotificacaoRepPlus = false;
            AplicaFiltroPapelRepPlus();
            try
            {
                foreach (DataGridViewRow row in dgvImpressorasRepPlus.Rows)
                {
                    // A new domain object and a lookup by the id in cell 0 are made for every row.
                    // A failed lookup or cast ends the whole loop in the empty catch.
                    Bi.Dominio.RepBase repBase = new Bi.Dominio.RepBase();
                    Bi.Entidade.RepBase rep = repBase.PesquisarRepPorID((int)row.Cells[0].Value);
                    if (UIValidacoes.isRepPlus(rep.TerminalId) || UIValidacoes.isTaskInova(rep.TerminalId))
                    {
                        // The chain is ordered and the first match wins. Cell 6 is read only when
                        // cell 5 matched none of the earlier codes; if cell 6 is then Instalada,
                        // the busy image is shown. NaoInstalada and Erro follow, and any other
                        // code shows the no-communication image.
                        if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.Instalada)
                            row.Cells[2].Value = _imgImpressoraNivel1;
                        else
                            if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.SemPapel)
                                row.Cells[2].Value = _imgImpressoraSemPapel;
                            else
                                if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.NivelPapelBaixo)
                                    row.Cells[2].Value = _imgImpressoraNivel4;
                                else
                                    if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.PapelInclinado)
                                        row.Cells[2].Value = _imgImpressoraNivel3;
                                    else
                                        if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.PapelEnroscado)
                                            row.Cells[2].Value = _imgImpressoraNivel2;
                                        else
                                            if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.AguardandoRetirarEnroscado)
                                                row.Cells[2].Value = _imgImpressoraPapelEnroscado;
                                            else
                                                if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.Inativa)
                                                    row.Cells[2].Value = _imgImpressoraNivel4;
                                                else
                                                    if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.TampaAberta)
                                                        row.Cells[2].Value = _imgImpressoraAberta;
                                                    else
                                                        if (((int)row.Cells[6].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.Instalada)
                                                            row.Cells[2].Value = _imgImpressoraOcupado;
                                                        else
                                                            if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.NaoInstalada)
                                                                row.Cells[2].Value = _imgImpressoraNaoInstalada;
                                                            else
                                                                if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.Erro)
                                                                    row.Cells[2].Value = _imgImpressoraSemComunicacao;
                                                                else
                                                                    row.Cells[2].Value = _imgImpressoraSemComunicacao;

                        // Only SemPapel in cell 5 raises the REP Plus notification flag; the other
                        // statuses change only the image.
                        if (((int)row.Cells[5].Value) == (int)Constantes.STATUS_IMPRESSORA_REP_PLUS.SemPapel)
                            mostrarNotificacaoRepPlus = true;
                    }
                }
            }
            catch { }
            if (mostrarNotificacaoRep || mostrarNotificacaoRepPlus)
            {
                if (!notificacaoPapel.Visible)
                {
                    notificacaoPapel.Visible = true;
                    notificacaoPapel.ShowBalloonTip(70000);
                }
            }
            else
            {
                notificacaoPapel.Visible = false;
            }
        }
        /// <summary>
        /// Rebuilds the group combo only when the freshly loaded list is not Equals to the cached
        /// _listaGrupos. A blank group with id 0 always goes first, and dicIndexGrupo maps each
        /// group id to its combo position so _GrupoPapel can be selected again.
        /// </summary>
        private void AtualizaComboGrupoRep()
        {
            SortableBindingList<GrupoRep> listaGrupos = GrupoRepBI.PesquisarTodosGrupos();
            int i = 0;
            int index = 0;

            if (!listaGrupos.Equals(_listaGrupos))
            {
                _listaGrupos = listaGrupos;
                GrupoRep grupoCodigo0 = new GrupoRep();
                grupoCodigo0.descGrupo = "";
                grupoCodigo0.nomeGrupo = "";
                grupoCodigo0.grupoID = 0;
                cboGrupo.Items.Clear();
                dicIndexGrupo.Clear();
                cboGrupo.Items.Add(grupoCodigo0);
                // Example: groups with ids 7 and 3 map id 0 to position 0, 7 to 1 and 3 to 2. A
                // repeated group id would make Add throw.
                dicIndexGrupo.Add(0, i);

                foreach (GrupoRep grupo in _listaGrupos)
                {
                    cboGrupo.Items.Add(grupo);
                    i++;
                    dicIndexGrupo.Add(grupo.grupoID, i);
                }
                // If the remembered group is no longer present, the blank entry at position 0 is
                // selected.
                if (dicIndexGrupo.TryGetValue(_GrupoPapel, out index))
                    cboGrupo.SelectedIndex = index;
                else
                    cboGrupo.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Rebinds the collection grid at most once every 1.5 seconds. Calls within 1500 ms of the
        /// last rebind are dropped, not queued. Example: a rebind at t=0 s, a call at t=1.0 s
        /// ignored, and a call at t=1.6 s rebinds; the result ignored at 1.0 s shows only if a
        /// later call brings it.
        /// </summary>
        private void AtualizaGridColetaRep(List<ResultadoColetaAuto> lstResultados)
        {
            try
            {
                double ms = Math.Abs(dataAtualColeta.Subtract(DateTime.Now).TotalMilliseconds);
                if (ms > 1500)
                {
                    dataAtualColeta = DateTime.Now;
                    // A null or empty list keeps the current binding but still resets the throttle
                    // clock.
                    if (lstResultados != null && lstResultados.Count > 0)
                    {
                        this.dgvColetaAuto.AutoGenerateColumns = false;
                        ArquivoBilhete arquivoBilhete = new ArquivoBilhete();
                        this.dgvColetaAuto.DataSource = lstResultados;
                    }
                    Application.DoEvents();
                }
            }
            catch (Exception erro)
            {
                Utils.GerarLogTemp("AtualizaGridColetaRep -> " + erro.Message);
            }
        }
        #endregion
        #region timers
        /// <summary>
        /// Polls the shared MultiGerenciador state and refreshes each area whose flag is set. It
        /// then acknowledges with AtualizacaoConcluida so the same flags are not acted on again,
        /// and starts the timer.
        /// </summary>
        public void timerMultiGerenciador_Elapsed(object sender, ElapsedEventArgs e)
        {
            // When timers are disabled the body is skipped entirely, including the Start call.
            if (_timersHabilitados)
            {
                MultiGerenciador resultado = new MultiGerenciador();
                resultado = MultiGerenciadorBI.RecuperaInstancia();
                if (resultado.AtualizaArquivoAFD)
                {
                    AtualizaGridArquivoComCallback();
                }
                if (resultado.AtualizaEmpregado)
                {
                    AtualizaGridEmpregadoComCallback();
                }
                if (resultado.AtualizaEmpregador)
                {
                    AtualizaEmpregadorComCallback();
                }
                if (resultado.AtualizaRep)
                {
                    AtualizaGridRepComCallback();
                }
                MultiGerenciadorBI.AtualizacaoConcluida();
                // Start is called only after all refreshes and the acknowledgement, so an
                // exception in a refresh means this handler does not start the timer.
                timerMultiGerenciador.Start();
            }
        }
        private void AtualizaBotaoStatusPapel()
        {
            btnAtualizarStatusPapel.Text = "Verificar status do papel";
            btnAtualizarStatusPapel.Enabled = true;
        }
        /// <summary>
        /// The timer is stopped on entry and started again at the end, so a slow pass cannot
        /// overlap the next tick. For each REP whose head task is waiting, it starts the task and
        /// marks the REP in use, unless the REP is already in use by the service.
        /// </summary>
        public void timerIniciaProcessoTarefas_Elapsed(object sender, ElapsedEventArgs e)
        {
            timerIniciaProcessoTarefas.Stop();
            try
            {
                //verifica se existem itens na lista de taks para HabilitaAtualizarStatusImpressora
                if (_listaRepImpre != null)
                {
                    // An empty printer-status list re-enables the status button, marshalled to the
                    // UI thread when the timer thread is not the owner.
                    if (_listaRepImpre.Count == 0)
                    {
                        if (btnAtualizarStatusPapel.InvokeRequired)
                        {
                            btnAtualizarStatusPapel.BeginInvoke(new UpdateAtualizarBotaoStatusPapelCallback(AtualizaBotaoStatusPapel), null);
                        }
                        else
                            AtualizaBotaoStatusPapel();
                    }
                    foreach (Bi.Entidade.RepBase repBase in _listaRepGeral)
                    {
                        try
                        {
                            // Only a head task in AguardandoProcessamento is started. Its status
                            // becomes EmProcessamento before IniciarProcesso, so later ticks skip
                            // it until an end handler removes it. Any exception for this REP
                            // releases the REP and the loop moves on.
                            if (dicRepsDominio.ContainsKey(repBase.RepId) && dicRepsDominio[repBase.RepId].TarefaAbstrata.Count > 0 && dicRepsDominio[repBase.RepId].TarefaAbstrata[0].StatusProcesso == Constantes.STATUS_PROCESSO_TAREFA.AguardandoProcessamento)
                            {
                                if (!EnvironmentHelper.VerificarRepEmUsoServico(repBase.RepId))
                                {
                                    dicRepsDominio[repBase.RepId].TarefaAbstrata[0].StatusProcesso = Constantes.STATUS_PROCESSO_TAREFA.EmProcessamento;
                                    dicRepsDominio[repBase.RepId].TarefaAbstrata[0].IniciarProcesso();
                                    // The REP is marked in use after the task starts; the end
                                    // handlers above clear the mark with LiberarRep.
                                    EnvironmentHelper.SetarRepEmUso(repBase.RepId);
                                }
                                else
                                {
                                    if (dicRepsDominio[repBase.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.StatusImpressora)
                                    {
                                        // A busy REP whose head task is a printer-status check is
                                        // reported as occupied. Other task types stay queued and
                                        // are retried on a later tick.
                                        NotificaStatusPapelOcupado(repBase);
                                    }
                                }
                            }
                        }
                        catch
                        { EnvironmentHelper.LiberarRep(repBase.RepId); }
                    }

                }
            }
            catch { }
            // The timer starts again even after an error, because the outer catch swallows it.
            timerIniciaProcessoTarefas.Start();
        }
        #endregion
    }
}
