/*
 * Queues automatic AFD collections and printer paper-status checks on each REP's task queue in
 * dicRepsDominio, and shows the paper results in two grids: one for plain REPs, one for Rep Plus
 * and TaskInova terminals. A timer drives VerificaPapel. Depending on the configured mode and on
 * whether this machine may collect, it either queues device checks (PrepararVerificarStatusPapel),
 * asks the service through type-11 envio records, or reloads stored status from the database
 * (VerificaPapelDaBase). Device checks report back through events into AtualizaStatuPapel. That
 * method gathers one result per REP in lstResult, and once it has as many as _listaRepImpre holds,
 * it saves them, splits them, refreshes both grids on the UI thread and starts a new round.
 * Callers of AtualizaStatuPapel are serialized by a Monitor on typeof(ResultadoStatusImpressora),
 * while VerificaPapel locks on the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.ServiceProcess;
using System.Drawing.Printing;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Controller;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using NITGEN.SDK.NBioBSP;
using System.Diagnostics.Eventing.Reader;
using Dominio = BrimeNo.GerenciadorRep.Bi.Dominio;
using Entidade = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        #region Métodos

        private void PrepararColetarAFDRep(Dominio.RepBase repDominio)
        {
            // Gets the AFD collector for this REP and wires its start, end, connection-closed and
            // partial-count events to the form's handlers; coletaManual is set to false so the run
            // counts as automatic.
            GerenciadorColetaAFD iniciarManualmente = GerenciadorColetaAFD.getInstance(repDominio);
            iniciarManualmente.OnNotificarInicioColeta += new EventHandler<NotificarInicioColetaEventArgs>(ColetaAutomatica_OnNotificarInicioColeta);
            iniciarManualmente.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarFimDeColeta);
            iniciarManualmente.OnNotificarConexaoEncerrada += new EventHandler<Dominio.NotificarParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarColetaRepEncerrada);
            iniciarManualmente.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<Dominio.NotificarTotBilhetesParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarColetaParcial);
            iniciarManualmente.coletaManual = false;

            // Adds the collector to the end of this REP's task queue. The indexer throws if RepId
            // is not already a key of dicRepsDominio, and this method has no try, so that
            // exception reaches the caller.
            dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(iniciarManualmente);

            // Seeds the automatic-collection status row with zero values and with both time fields
            // set to the current short time. The row then shows a fresh entry until the
            // collector's events update it.
            ResultadoColetaAuto resultado = new ResultadoColetaAuto(repDominio.RepId, repDominio.Desc, 0, DateTime.Now.ToShortTimeString(), DateTime.Now.ToShortTimeString(), 0);

            // Adds the row or overwrites it, so there is always one status row per RepId.
            if (!dicStatusColetaAuto.ContainsKey(repDominio.RepId))
            {
                dicStatusColetaAuto.Add(repDominio.RepId, resultado);
            }
            else
            {
                dicStatusColetaAuto[repDominio.RepId] = resultado;
            }
        }

        /// <summary>
        /// Same steps as PrepararColetarAFDRep but for the Rep Plus collector. The
        /// connection-closed event is not subscribed, and any error is written with GerarLogTemp
        /// instead of being passed on.
        /// </summary>
        private void PrepararColetarAFDRepPlus(Dominio.RepBase repDominio)
        {
            try
            {
                GerenciadorColetaAFDRepPlus iniciarManualmente = GerenciadorColetaAFDRepPlus.getInstance(repDominio);
                iniciarManualmente.OnNotificarInicioColeta += new EventHandler<NotificarInicioColetaEventArgs>(ColetaAutomatica_OnNotificarInicioColeta);
                iniciarManualmente.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarFimDeColeta);
                iniciarManualmente.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<Dominio.NotificarTotBilhetesParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarColetaParcial);
                iniciarManualmente.coletaManual = false;

                dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(iniciarManualmente);

                ResultadoColetaAuto resultado = new ResultadoColetaAuto(repDominio.RepId, repDominio.Desc, 0, DateTime.Now.ToShortTimeString(), DateTime.Now.ToShortTimeString(), 0);

                if (!dicStatusColetaAuto.ContainsKey(repDominio.RepId))
                {
                    dicStatusColetaAuto.Add(repDominio.RepId, resultado);
                }
                else
                {
                    dicStatusColetaAuto[repDominio.RepId] = resultado;
                }
            }
            catch (Exception ex)
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.Utils.GerarLogTemp("PrepararColetarAFDRepPlus -> " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the paper grids from status rows already saved in the database, without asking
        /// any device. VerificaPapel uses it when this machine may not collect, or between requests
        /// in manual mode.
        /// </summary>
        private void VerificaPapelDaBase()
        {
            List<ResultadoStatusImpressora> lstResultRep = new List<ResultadoStatusImpressora>();
            List<ResultadoStatusImpressora> lstResultRepPlus = new List<ResultadoStatusImpressora>();
            List<ResultadoStatusImpressora> lstStatusBase = StatusImpressoras.PesquisarStatusPapel();
            Dominio.RepBase rep;
            Entidade.RepBase repEnt;

            foreach (ResultadoStatusImpressora result in lstStatusBase)
            {
                rep = new Dominio.RepBase();
                // Each saved row costs one REP lookup by RepID, which supplies the TerminalId used
                // for sorting below.
                repEnt = rep.PesquisarRepPorID(result.RepID);

                // Inner373, Inova373 and InnerPonto4 terminals have no paper check here, so their
                // rows go into neither grid nor dictionary.
                if (UIValidacoes.isInner373(repEnt.TerminalId) || UIValidacoes.isInova373(repEnt.TerminalId) || UIValidacoes.isInnerPonto4(repEnt.TerminalId))
                {
                    continue;
                }
                // Rep Plus and TaskInova rows go to the Rep Plus list and dictionary; every other
                // type goes to the plain REP ones. The dictionary entry is added or replaced,
                // giving one entry per RepId.
                if (UIValidacoes.isRepPlus(repEnt.TerminalId) || UIValidacoes.isTaskInova(repEnt.TerminalId))
                {
                    lstResultRepPlus.Add(result);
                    if (dicStatusPapelRepPlus.ContainsKey(repEnt.RepId) == false)
                    {
                        dicStatusPapelRepPlus.Add(repEnt.RepId, result);
                    }
                    else
                    {
                        dicStatusPapelRepPlus[repEnt.RepId] = result;
                    }
                }
                else
                {
                    lstResultRep.Add(result);
                    if (dicStatusPapel.ContainsKey(repEnt.RepId) == false)
                    {
                        dicStatusPapel.Add(repEnt.RepId, result);
                    }
                    else
                    {
                        dicStatusPapel[repEnt.RepId] = result;
                    }
                }
            }

            // A grid is refreshed only when its list has rows, so an empty category keeps what it
            // showed before. BeginInvoke moves the update onto the UI thread when this runs on the
            // timer thread.
            if (lstResultRep.Count > 0)
            {
                if (dgvImpressorasRep.InvokeRequired)
                {
                    dgvImpressorasRep.BeginInvoke(new UpdateGridImpressorasCallback(AtualizaGridImpressorasRep), new object[] { lstResultRep });
                }
                else
                {
                    AtualizaGridImpressorasRep(lstResultRep);
                }
            }
            if (lstResultRepPlus.Count > 0)
            {
                if (dgvImpressorasRepPlus.InvokeRequired)
                {
                    dgvImpressorasRepPlus.BeginInvoke(new UpdateGridImpressorasCallback(AtualizaGridImpressorasRepPlus), new object[] { lstResultRepPlus });
                }
                else
                {
                    AtualizaGridImpressorasRepPlus(lstResultRepPlus);
                }
            }
        }

        /// <summary>
        /// Records an "Ocupado" result for a REP whose check cannot run now. It removes a pending
        /// paper check from the head of that REP's queue and passes true to AtualizaStatuPapel, so
        /// the REP is not released.
        /// </summary>
        private void NotificaStatusPapelOcupado(Entidade.RepBase repEnt)
        {
            // The constructor sets the "verifying" and "awaiting" states, and the lines below
            // overwrite them with the busy state.
            ResultadoStatusImpressora resultado = new ResultadoStatusImpressora(repEnt.RepId, repEnt.Desc, null, null, null, repEnt.grupoId, Constantes.STATUS_COMUNICACAO.SEM_COMUNICACAO, Constantes.STATUS_IMPRESSORA.IPM_VERIFICANDO, Constantes.STATUS_IMPRESSORA.IPM_VERIFICANDO, Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.AGUARDANDO_VERIFICACAO);
            resultado.MsgImpressora1 = "Ocupado";
            resultado.MsgImpressora2 = "Ocupado";
            resultado.StatusImpressora1 = Constantes.STATUS_IMPRESSORA.IPM_INDEFINIDA;
            resultado.StatusImpressora2 = Constantes.STATUS_IMPRESSORA.IPM_INDEFINIDA;
            resultado.StatusImpressoraRepPlus1 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_OCUPADA;
            resultado.StatusImpressoraRepPlus2 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_INDEFINIDA;
            resultado.HorarioVerificacao = DateTime.Now.ToShortTimeString();
            resultado.StatusProcesso = Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.EXECUTANDO_VERIFICACAO_PAPEL;

            // Only the head of the queue is tested, and only a StatusImpressora task there is
            // removed. Any exception from the lookup is ignored, so the result is still recorded
            // below.
            try
            {
                /*Retira da fila do REP a verificação de papel pendente*/
                if (dicRepsDominio.ContainsKey(repEnt.RepId) && dicRepsDominio[repEnt.RepId].TarefaAbstrata.Count > 0 && dicRepsDominio[repEnt.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.StatusImpressora)
                {
                    dicRepsDominio[repEnt.RepId].TarefaAbstrata.RemoveAt(0);
                }
            }
            catch
            { }

            AtualizaStatuPapel(resultado, true);
        }

        /// <summary>
        /// Starts a new paper-check round. It clears both status dictionaries, turns _listaRepImpre
        /// into domain objects, and queues one status task for each REP that has no
        /// StatusImpressora task yet and is not an excluded terminal type. Results later arrive
        /// through GerenciadorStatusImpressoras_OnNotificarStatusImpressora.
        /// </summary>
        public void PrepararVerificarStatusPapel()
        {
            try
            {
                dicStatusPapel.Clear();
                dicStatusPapelRepPlus.Clear();
                Dominio.RepBase rep = new Dominio.RepBase();
                List<Dominio.RepBase> lstReps = new List<Dominio.RepBase>();
                PreencheListaDominio(_listaRepImpre, lstReps);
                ResultadoStatusImpressora resultado;
                GerenciadorStatusImpressorasREPRepPlus verificarStatusPapelRepPlus;
                GerenciadorStatusImpressorasREP verificarStatusPapel;
                foreach (Dominio.RepBase repDominio in lstReps)
                {
                    try
                    {
                        // The non-short-circuit & evaluates both tests, so ExisteTarefa runs even
                        // for the excluded Inner373, Inova373 and InnerPonto4 types.
                        if (!(ExisteTarefa(repDominio.RepId, Constantes.TIPO_TAREFA.StatusImpressora)) & !(UIValidacoes.isInner373(repDominio.TipoTerminalId) || UIValidacoes.isInova373(repDominio.TipoTerminalId) || UIValidacoes.isInnerPonto4(repDominio.TipoTerminalId)))
                        {
                            // The placeholder differs by type: Rep Plus and TaskInova start as
                            // "Sem resposta" and verifying, while other REPs start as "Ocupado"
                            // with IPM_OCUPADA in the Rep Plus field.
                            resultado = new ResultadoStatusImpressora(repDominio.RepId, repDominio.Desc, null, null, null, repDominio.grupoId, Constantes.STATUS_COMUNICACAO.SEM_COMUNICACAO, Constantes.STATUS_IMPRESSORA.IPM_VERIFICANDO, Constantes.STATUS_IMPRESSORA.IPM_VERIFICANDO, Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.AGUARDANDO_VERIFICACAO);


                            if (UIValidacoes.isRepPlus(repDominio.TipoTerminalId) || UIValidacoes.isTaskInova(repDominio.TipoTerminalId))
                            {
                                resultado.MsgImpressora1 = "Sem resposta";
                                resultado.MsgImpressora2 = "Sem resposta";
                                resultado.StatusImpressora1 = Constantes.STATUS_IMPRESSORA.IPM_VERIFICANDO;
                                resultado.StatusImpressora2 = Constantes.STATUS_IMPRESSORA.IPM_VERIFICANDO;
                                resultado.StatusImpressoraRepPlus1 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_VERIFICANDO;
                                resultado.StatusImpressoraRepPlus2 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_INDEFINIDA;
                                resultado.HorarioVerificacao = DateTime.Now.ToShortTimeString();
                                resultado.StatusProcesso = Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.EXECUTANDO_VERIFICACAO_PAPEL;
                            }
                            else
                            {
                                resultado.MsgImpressora1 = "Ocupado";
                                resultado.MsgImpressora2 = "Ocupado";
                                resultado.StatusImpressora1 = Constantes.STATUS_IMPRESSORA.IPM_INDEFINIDA;
                                resultado.StatusImpressora2 = Constantes.STATUS_IMPRESSORA.IPM_INDEFINIDA;
                                resultado.StatusImpressoraRepPlus1 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_OCUPADA;
                                resultado.StatusImpressoraRepPlus2 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_INDEFINIDA;
                                resultado.HorarioVerificacao = DateTime.Now.ToShortTimeString();
                                resultado.StatusProcesso = Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.EXECUTANDO_VERIFICACAO_PAPEL;
                            }

                            // If the REP's head task is a different task that is EmProcessamento,
                            // such as a running AFD collection, a busy result is sent to
                            // AtualizaStatuPapel right away and the paper check is still queued
                            // below. While that entry stays in lstResult, a later result for the
                            // same REP is not added there.
                            if ((dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count > 0 && dicRepsDominio[repDominio.RepId].TarefaAbstrata[0].TipoTarefa != Constantes.TIPO_TAREFA.StatusImpressora && dicRepsDominio[repDominio.RepId].TarefaAbstrata[0].StatusProcesso == Constantes.STATUS_PROCESSO_TAREFA.EmProcessamento))
                            {
                                resultado.MsgImpressora1 = "Ocupado";
                                resultado.MsgImpressora2 = "Ocupado";
                                resultado.StatusImpressora1 = Constantes.STATUS_IMPRESSORA.IPM_INDEFINIDA;
                                resultado.StatusImpressora2 = Constantes.STATUS_IMPRESSORA.IPM_INDEFINIDA;
                                resultado.StatusImpressoraRepPlus1 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_OCUPADA;
                                resultado.StatusImpressoraRepPlus2 = Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_INDEFINIDA;
                                resultado.HorarioVerificacao = DateTime.Now.ToShortTimeString();
                                resultado.StatusProcesso = Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.EXECUTANDO_VERIFICACAO_PAPEL;

                                AtualizaStatuPapel(resultado, true);
                            }
                            // The terminal type picks the status manager. Its status and message
                            // events are wired, it is added to the queue, and the placeholder is
                            // stored in the matching dictionary.
                            if (UIValidacoes.isRepPlus(repDominio.TipoTerminalId) || UIValidacoes.isTaskInova(repDominio.TipoTerminalId))
                            {
                                verificarStatusPapelRepPlus = GerenciadorStatusImpressorasREPRepPlus.getInstance(repDominio);
                                verificarStatusPapelRepPlus.OnNotificarStatusImpressora += new EventHandler<Dominio.NotificarStatusImpressoraRepPlusEventArgs>(GerenciadorStatusImpressoras_OnNotificarStatusImpressora);
                                verificarStatusPapelRepPlus.OnNotificarParaUsuario += new EventHandler<Dominio.NotificarParaUsuarioEventArgs>(notificacaoImpressoras_OnNotificarParaUsuario);
                                dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(verificarStatusPapelRepPlus);

                                if (dicStatusPapelRepPlus.ContainsKey(repDominio.RepId) == false)
                                {
                                    dicStatusPapelRepPlus.Add(repDominio.RepId, resultado);
                                }
                                else
                                {
                                    dicStatusPapelRepPlus[repDominio.RepId] = resultado;
                                }
                            }
                            else
                            {
                                verificarStatusPapel = GerenciadorStatusImpressorasREP.getInstance(repDominio);
                                verificarStatusPapel.OnNotificarStatusImpressora += new EventHandler<Dominio.NotificarStatusImpressoraEventArgs>(GerenciadorStatusImpressoras_OnNotificarStatusImpressora);
                                verificarStatusPapel.OnNotificarParaUsuario += new EventHandler<Dominio.NotificarParaUsuarioEventArgs>(notificacaoImpressoras_OnNotificarParaUsuario);
                                dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(verificarStatusPapel);

                                if (dicStatusPapel.ContainsKey(repDominio.RepId) == false)
                                {
                                    dicStatusPapel.Add(repDominio.RepId, resultado);
                                }
                                else
                                {
                                    dicStatusPapel[repDominio.RepId] = resultado;
                                }
                            }

                            // Marks the task just added at the end of the queue as waiting and as
                            // StatusImpressora. This is the tag that the ExisteTarefa test above
                            // and NotificaStatusPapelOcupado look for.
                            dicRepsDominio[repDominio.RepId].TarefaAbstrata[dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].StatusProcesso = Constantes.STATUS_PROCESSO_TAREFA.AguardandoProcessamento;
                            dicRepsDominio[repDominio.RepId].TarefaAbstrata[dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.StatusImpressora;                     
                        }
                    }
                    catch
                    {
                        // A REP that fails, for example one with no entry in dicRepsDominio, is
                        // skipped and the loop carries on with the next one.
                        continue;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Collects paper results from device threads and from the busy paths. After each REP in
        /// _listaRepImpre has one result, it saves them, sorts them by terminal type and refreshes
        /// both grids. The type-object Monitor makes concurrent notifications update lstResult one
        /// at a time.
        /// </summary>
        private void AtualizaStatuPapel(ResultadoStatusImpressora Result, bool NotificacaoStatusPapelOcupado)
        {
            Monitor.Enter(typeof(ResultadoStatusImpressora));
            try
            {
                /*Libera a máquina para efetuar novas tarefas*/
                if (NotificacaoStatusPapelOcupado == false)
                {
                    EnvironmentHelper.LiberarRep(Result.RepID);
                }

                /*Insere o resultado na lista
                 * uma vez que haja a quantidade necessária a lista é ordenada e inserida no grid*/
                if (lstResult.FindAll(resStatus => resStatus.RepID == Result.RepID).Count <= 0)
                {
                    lstResult.Add(Result);
                }

                // Example: with 4 REPs in _listaRepImpre, three results wait here and the fourth
                // triggers the save, sort, grid refresh and reset.
                if (lstResult.Count >= _listaRepImpre.Count)
                {
                    List<ResultadoStatusImpressora> lstResultRep = new List<ResultadoStatusImpressora>();
                    List<ResultadoStatusImpressora> lstResultRepPlus = new List<ResultadoStatusImpressora>();

                    Dominio.RepBase rep = new Dominio.RepBase();

                    foreach (ResultadoStatusImpressora result in lstResult)
                    {
                        Entidade.RepBase repEnt = new Entidade.RepBase();

                        repEnt = rep.PesquisarRepPorID(result.RepID);

                        // Excluded terminal types are left out of the grids and dictionaries, but
                        // they stay in lstResult and are still saved by GravaStatusNoBD.
                        if (UIValidacoes.isInner373(repEnt.TerminalId) || UIValidacoes.isInova373(repEnt.TerminalId) || UIValidacoes.isInnerPonto4(repEnt.TerminalId))
                        {
                            continue;
                        }
                        if (UIValidacoes.isRepPlus(repEnt.TerminalId) || UIValidacoes.isTaskInova(repEnt.TerminalId))
                        {
                            lstResultRepPlus.Add(result);
                            if (dicStatusPapelRepPlus.ContainsKey(result.RepID) == false)
                            {
                                dicStatusPapelRepPlus.Add(result.RepID, result);
                            }
                            else
                            {
                                dicStatusPapelRepPlus[result.RepID] = result;
                            }
                        }
                        else
                        {
                            lstResultRep.Add(result);
                            if (dicStatusPapel.ContainsKey(result.RepID) == false)
                            {
                                dicStatusPapel.Add(result.RepID, result);
                            }
                            else
                            {
                                dicStatusPapel[result.RepID] = result;
                            }
                        }
                    }

                    StatusImpressoras.GravaStatusNoBD(lstResult);

                    // Unlike VerificaPapelDaBase, both grids are always refreshed here, even when
                    // a list is empty.
                    if (dgvImpressorasRep.InvokeRequired)
                    {
                        dgvImpressorasRep.BeginInvoke(new UpdateGridImpressorasCallback(AtualizaGridImpressorasRep), new object[] { lstResultRep });
                    }
                    else
                    {
                        AtualizaGridImpressorasRep(lstResultRep);
                    }
                    if (dgvImpressorasRepPlus.InvokeRequired)
                    {
                        dgvImpressorasRepPlus.BeginInvoke(new UpdateGridImpressorasCallback(AtualizaGridImpressorasRepPlus), new object[] { lstResultRepPlus });
                    }
                    else
                    {
                        AtualizaGridImpressorasRepPlus(lstResultRepPlus);
                    }

                    // Empties the list so the next round starts counting from zero.
                    lstResult.Clear();
                    lstResult = new List<ResultadoStatusImpressora>();
                }
            }
            catch
            { }
            finally
            {
                Monitor.Exit(typeof(ResultadoStatusImpressora));
            }
        }
        /// <summary>
        /// Handler for plain REP status events; passes false so the REP is released.
        /// </summary>
        private void GerenciadorStatusImpressoras_OnNotificarStatusImpressora(object sender, BrimeNo.GerenciadorRep.Bi.Dominio.NotificarStatusImpressoraEventArgs e)
        {
            AtualizaStatuPapel(e.Resultado, false);
        }
        /// <summary>
        /// Overload for the Rep Plus event argument type, with the same behavior as the plain REP
        /// handler.
        /// </summary>
        private void GerenciadorStatusImpressoras_OnNotificarStatusImpressora(object sender, BrimeNo.GerenciadorRep.Bi.Dominio.NotificarStatusImpressoraRepPlusEventArgs e)
        {
            AtualizaStatuPapel(e.Resultado, false);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Stopping the timer before the work and starting it after keeps ticks from overlapping.
        /// VerificaPapel catches its own exceptions, so the restart is reached after it returns.
        /// </summary>
        private void timerStatusImpressoras_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                timerStatusImpressoras.Stop();
                VerificaPapel();
                timerStatusImpressoras.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Decides on each tick which way paper status is refreshed. lock(this) keeps two runs from
        /// overlapping.
        /// </summary>
        private void VerificaPapel()
        {
            lock (this)
            {
                try
                {
                    if (_verificarStatusPapelAutomatico)
                    {
                        // Automatic mode runs at most once every TEMPOSTATUSPAPEL minutes. With 5,
                        // the limit is 300 s, and a tick 200 s after dtUltimaVerifStatusPapel does
                        // nothing. Math.Abs also counts a clock set backwards as elapsed time.
                        if (Math.Abs(DateTime.Now.Subtract(dtUltimaVerifStatusPapel).TotalSeconds) > 60 * Entidade.RegistrySingleton.GetInstance().TEMPOSTATUSPAPEL)
                        {
                            // A machine allowed to collect queries the devices; any other machine
                            // only reloads saved status.
                            if (Dominio.ColetaAutomatica.PermissaoColeta())
                            {
                                PrepararVerificarStatusPapel();
                            }
                            else
                            {
                                VerificaPapelDaBase();
                            }
                            // The timestamp is updated after either path, so the database-only
                            // path is throttled in the same way.
                            dtUltimaVerifStatusPapel = DateTime.Now;
                        }
                    }
                    else
                    {
                        // In manual mode a collecting machine acts only once the paper button has
                        // set SolicitouBotaoPapel, and the flag is reset so a second tick does not
                        // repeat the request.
                        if (Dominio.ColetaAutomatica.PermissaoColeta())
                        {
                            if (SolicitouBotaoPapel)
                            {
                                SolicitouBotaoPapel = false;
                                PrepararVerificarStatusPapel();
                            }
                        }
                        else
                        {
                            // On a machine without permission, when a server is configured that
                            // does not check paper itself and the button was pressed, the
                            // background worker is started. Otherwise saved status is reloaded on
                            // every tick.
                            _coletaAutomatica = Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                            if (_coletaAutomatica.Servidor && !_coletaAutomatica.VerificarStatusPapel && SolicitouBotaoPapel)
                            {
                                bckSolicitaPapelServico.RunWorkerAsync();
                                SolicitouBotaoPapel = false;
                            }
                            else
                            {
                                VerificaPapelDaBase();
                            }

                        }

                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Asks the service for paper status by inserting one unsent envio record of TipoRegistro
        /// 11 per REP. It then waits until no unsent type-11 records remain or the service is
        /// declared unavailable, and finally restores the paper button.
        /// </summary>
        private void SolicitaStatusPapelServico()
        {
            EnvioREP _envioREP = new EnvioREP();

            foreach (Entidade.RepBase rep in _listaRepImpre)
            {
                // An ID of 0 or less means the REP has no unsent record, so a new one is added;
                // this avoids stacking a second request on a pending one.
                if (_envioREP.PesquisarEnvioREPPorRepNaoEnviados(rep.RepId).ID <= 0)
                {
                    EnvioRep _envio = new EnvioRep();

                    _envio.empregadorID = rep.EmpregadorId;
                    _envio.Rep = rep.RepId;
                    _envio.TipoRegistro = 11;
                    _envio.Enviado = false;
                    _envio.AcaoTemplate = "";
                    _envio.RepClient = rep.repClient;

                    _envioREP.InserirEnvioREP(_envio);
                }
            }

            // Every 2 s the timer handler checks how long ago the service was last used, and it
            // may clear _servicoDisponivel, which ends the loop below.
            bool Concluido = false;
            _servicoDisponivel = true;
            timerAguardandoRetornoStatusPapelServico.Interval = 2000; //2 segundos
            timerAguardandoRetornoStatusPapelServico.Start();

            // The loop queries the unsent records again and again with no pause. It stops once
            // none of them is type 11 and unsent.
            while ((!Concluido) && (_servicoDisponivel))
            {
                List<EnvioRep> list = _envioREP.PesquisarEnvioREPNaoEnviados();
                Concluido = (list.FindAll(lista => lista.Enviado == false && lista.TipoRegistro == 11).Count <= 0);
            }
            timerAguardandoRetornoStatusPapelServico.Stop();

            // If the service was declared unavailable, the pending records are deleted and their
            // REPs freed, so no stale requests are left behind.
            if (!_servicoDisponivel)
            {
                LimpaTabelaEnvioRep();
            }

            // Invoke is used because this runs on a worker thread; it restores the button's label
            // and enables it.
            this.Invoke(new AtualizaBotaoPapel(AtualizarBotaoPapel), btnAtualizarStatusPapel, "Verificar status do papel");
        }

        /// <summary>
        /// Deletes every envio record, one call per record's REP, freeing each REP with a 50 ms
        /// pause between them. It returns true when at least one record existed.
        /// </summary>
        private bool LimpaTabelaEnvioRep()
        {
            List<EnvioRep> enviosRep = new List<EnvioRep>();
            EnvioREP _envioRep = new EnvioREP();

            enviosRep = _envioRep.PesquisarEnvioREPGeral();

            foreach (EnvioRep envioRep in enviosRep)
            {
                _envioRep.ExcluirEnvioREPPorREP(envioRep.Rep);
                EnvironmentHelper.LiberarRep(envioRep.Rep);
                System.Threading.Thread.Sleep(50);
            }
            return (enviosRep.Count > 0);
        }

        /// <summary>
        /// Deletes this machine's communication allocation, but only when no server is configured
        /// or this machine is the configured server.
        /// </summary>
        private void LiberarRepServidor()
        {
            //Desalocamento de REP no serviço
            Entidade.ColetaAutomatica _resultColeta = Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

            if (!_resultColeta.Servidor || EnvironmentHelper.VerifyMachineName(_resultColeta.NomeMaquina))
            {
                RepComunicacaoBI.ExcluirMaquinaComunicacao(Environment.MachineName.ToUpper().Trim());
            }
        }

        /// <summary>
        /// Treats the service as unavailable when its last use is 2 or more whole minutes older
        /// than the database's system date. Example: last use at 10:00 and system date at 10:03
        /// gives 3, so the warning is shown and the flag is cleared. If no service is found, the
        /// age counts as 0.
        /// </summary>
        private void timerAguardandoRetornoStatusPapelServico_Elapsed(object sender, EventArgs e)
        {
            /*Tratamento em caso do serviço estar indisponivel*/
            Servico _servico = new Servico();
            _servico = EnvironmentHelper.PesquisarServico();
            int _tempo = 0;
            if (_servico == null)
            {
                _tempo = 0;
            }
            else
            {
                // The int cast truncates, so 1.9 minutes becomes 1 and does not trip the limit.
                _tempo = (int)ServicoBI.PesquisarDataSistema().Subtract(_servico.DtHrUtilizacao).TotalMinutes;
            }
            if (_tempo >= 2)
            {
                string _texto = Properties.Resources.msgSERVICO_INDISPONIVEL;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, _texto, TipoMensagem.Aviso, null);
                frm.ShowDialog(_mensagem, this);
                // The flag is set only after ShowDialog returns, so the polling loop keeps running
                // until the warning has been handled.
                _servicoDisponivel = false;
           }
        }
        /// <summary>
        /// Runs on the UI thread through Invoke from SolicitaStatusPapelServico, setting the text
        /// and turning the button back on.
        /// </summary>
        private void AtualizarBotaoPapel(Button btn, string valor)
        {
            btn.Text = valor;
            btn.Enabled = true;
        }

        /// <summary>
        /// Exports the AFD file of every registered REP in turn. The first exception stops the loop
        /// and asks the worker to cancel.
        /// </summary>
        private void BWorkerArquivosAFD_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Dominio.RepBase rep = new Dominio.RepBase();
                List<Entidade.RepBase> reps = rep.PesquisarReps();

                foreach (Entidade.RepBase _rep in reps)
                {
                    ArquivoAFD.ExportarAFDporREP(_rep, false);
                    // A short sleep and DoEvents after each REP.
                    System.Threading.Thread.Sleep(5);
                    Application.DoEvents();
                }
            }
            catch
            {
                BWorkerArquivosAFD.CancelAsync();
            }
        }

        /// <summary>
        /// When timers are enabled, the start of a collection is turned into a partial-count
        /// notification of "0", which resets the shown count for that REP. Errors are logged and
        /// then thrown again to the event's raiser.
        /// </summary>
        private void ColetaAutomatica_OnNotificarInicioColeta(object sender, NotificarInicioColetaEventArgs e)
        {
            if (_timersHabilitados == true)
            {
                try
                {
                    Dominio.NotificarTotBilhetesParaUsuarioEventArgs e1 = new Dominio.NotificarTotBilhetesParaUsuarioEventArgs(e.RepId, "0");
                    ColetaAutomatica_OnNotificarColetaParcial(sender, e1);
                }
                catch (Exception ex)
                {
                    Bi.Dominio.Utils.GerarLogTemp("ColetaAutomatica_OnNotificarInicioColeta -> " + ex.Message);
                    throw ex;
                }
            }
        }
        #endregion

    }
}
