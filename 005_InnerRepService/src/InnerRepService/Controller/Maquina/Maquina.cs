/*
 * Runs a polling state machine over the configured REP devices. Each call to Processar reloads
 * settings and the device list when they are stale, and returns early if collection is not
 * permitted. Otherwise it reloads registry values, may queue a cloud send and an AFD export, then
 * moves each device one step through VerificarCancelados, GerarTarefas, ExecutarTarefas and
 * ProcessosAutomaticos. Per-device state lives in the static dicRepsDominio, so every instance
 * shares it. Background work runs off the caller's thread: AFD export on a new thread and cloud
 * sends on the thread pool. Static semaphores let only one of each run at a time. Most failures
 * are caught and written through LogService.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Da;
using RepBaseEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;
using EnvioRepEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.EnvioRep;

namespace InnerRepService.Controller.Maquina
{
    public class Maquina
    {

        /// <summary>
        /// Keyed by RepId. Entries are only added, in InicializarDicionarioRep. An existing entry
        /// keeps its state and task list across reloads.
        /// </summary>
        public static Dictionary<int, InnerRepService.Controller.Entidades.RepUtilizado> dicRepsDominio = new Dictionary<int, InnerRepService.Controller.Entidades.RepUtilizado>();

        /// <summary>
        /// Starts at DateTime.MinValue, so the first InicializarDicionarioRep call sees a huge gap
        /// and loads at once.
        /// </summary>
        private DateTime tempoAtualizacao = new DateTime();

        /// <summary>
        /// Static and reused: PreencheListaDominio clears this list and refills it from
        /// lstRepsEntidade on each reload.
        /// </summary>
        private static List<RepBase> lstRepsDominio = new List<RepBase>();
        private static List<RepBaseEntidade> lstRepsEntidade = new List<RepBaseEntidade>();

        private BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica coletaAutomatica = new BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica();
        private BrimeNo.GerenciadorRep.Bi.Entidade.ConfiguracoesGerais configuracoesGerEnt = new BrimeNo.GerenciadorRep.Bi.Entidade.ConfiguracoesGerais();

        /// <summary>
        /// Assigned only by InicializarDicionarioRep. GerarAFDHorario and PreparaGerarAquivo read
        /// its four slots.
        /// </summary>
        private BrimeNo.GerenciadorRep.Bi.Entidade.HorarioGerarArquivoAFD HorarioGerarArquivo;

        /// <summary>
        /// Holds the last "HH:mm:00" that triggered an export. Processar runs many times per
        /// minute, and this keeps one scheduled minute from firing more than once.
        /// </summary>
        private string ultimaHoraMinuto = "";

        /// <summary>
        /// GerarAFDHorario copies and clears this flag, so a true value asks for one export on the
        /// next pass.
        /// </summary>
        public static bool FimColeta = false;

        private Tarefas tarefas = new Tarefas();

        /// <summary>
        /// Both semaphores have a count of 1 and are static. Export threads and cloud work items
        /// therefore queue behind each other instead of overlapping.
        /// </summary>
        private static Semaphore PoolGerarArq = new Semaphore(1, 1);
        private static Semaphore PoolNuvem = new Semaphore(1, 1);

        /// <summary>
        /// Time of the last ConsultarEnvioNuvem check. It keeps checks at least 20 seconds apart.
        /// </summary>
        private DateTime AguardaNuvem = DateTime.Now;
        /// <summary>
        /// Start of the back-off that began when a cloud send returned false. It is read only while
        /// NuvemEsperaServ is true.
        /// </summary>
        private DateTime NuvemEsperaServTimer = DateTime.Now;

        private bool NuvemEsperaServ;
        /// <summary>
        /// True while ComunicaNuvem is past its back-off check. ConsultarEnvioNuvem queues nothing
        /// while it is set.
        /// </summary>
        private bool NuvemEnviando;

        /// <summary>
        /// Metodo responsavel para processar toda leitura dos reps, nesse metodo e chamado todos os outros
        /// </summary>
        public void Processar()
        {
            // Runs before the permission check, so the device list and schedules are refreshed
            // even on passes that return at the next line.
            InicializarDicionarioRep();

            if (!ColetaAutomatica.PermissaoColeta()) return;
            
            var atualizadorDAO = new AtualizadorRegistroDAO();
            atualizadorDAO.CarregarRegistrySingletonDaBase();

            ConsultarEnvioNuvem();

            GerarAFDHorario();

            int item;
            // Only properties of the values change inside the loop, never the key set, so
            // enumerating Keys stays valid. Each device advances a single state per Processar
            // call.
            foreach (int key in dicRepsDominio.Keys)
            {
                try
                {
                    item = key;
                    switch (dicRepsDominio[item].EstadoAtual)
                    {
                        case MaquinaUtils.Estados.VerificarCancelados:
                            PassoVerificarCancelamento(item);
                            break;
                        case MaquinaUtils.Estados.GerarTarefas:
                            PassoGerarTarefas(item);
                            break;
                        case MaquinaUtils.Estados.ExecutarTarefas:
                            PassoExecutarTarefa(dicRepsDominio[item]);
                            break;
                        case MaquinaUtils.Estados.ProcessosAutomaticos:
                            PassoProcessoAutomatico(dicRepsDominio[item]);
                            break;
                        // A state outside the four handled ones sends the device back to the start
                        // of the cycle.
                        default:
                            dicRepsDominio[item].EstadoAtual = MaquinaUtils.Estados.VerificarCancelados;
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogService.getInstance().GravarLog("EXCEPTION - Processar: " + e.Message);
                }
                // Short pause between devices. With N devices, each pass takes at least N times 5
                // ms.
                Thread.Sleep(5);

            }
        }

        //GerarArquivoAFd Horario
        private void GerarAFDHorario()
        {
            try
            {
                string hora, minuto, horaminuto;
                hora = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                minuto = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                // Builds the current minute as "HH:mm:00". For example, 7:05 gives "07:05:00".
                horaminuto = hora + ":" + minuto + ":00";
                var Continuar = false;
                // Takes the pending FimColeta request and clears it at once, so it is served by
                // this pass only.
                Continuar = FimColeta;
                FimColeta = false;
                // A slot that trims to ":" is skipped. Both sides go through DateTime.Parse, so a
                // configured "7:05" still matches "07:05:00". If two slots share a minute, the
                // first one sets ultimaHoraMinuto and blocks the rest.
                if (HorarioGerarArquivo.Horario1.Trim() != ":" && (DateTime.Parse(HorarioGerarArquivo.Horario1)) == (DateTime.Parse(horaminuto)) && horaminuto != ultimaHoraMinuto)
                {
                    ultimaHoraMinuto = horaminuto;
                    Continuar = true;

                }

                if (HorarioGerarArquivo.Horario2.Trim() != ":" && (DateTime.Parse(HorarioGerarArquivo.Horario2)) == (DateTime.Parse(horaminuto)) && horaminuto != ultimaHoraMinuto)
                {
                    ultimaHoraMinuto = horaminuto;
                    Continuar = true;
                }

                if (HorarioGerarArquivo.Horario3.Trim() != ":" && (DateTime.Parse(HorarioGerarArquivo.Horario3)) == (DateTime.Parse(horaminuto)) && horaminuto != ultimaHoraMinuto)
                {
                    ultimaHoraMinuto = horaminuto;
                    Continuar = true;
                }

                if (HorarioGerarArquivo.Horario4.Trim() != ":" && (DateTime.Parse(HorarioGerarArquivo.Horario4)) == (DateTime.Parse(horaminuto)) && horaminuto != ultimaHoraMinuto)
                {
                    ultimaHoraMinuto = horaminuto;
                    Continuar = true;
                }

                // True either from FimColeta or from a schedule match in this minute.
                if (Continuar)
                {
                    PreparaGerarAquivo();
                }
            }
            catch (Exception e)
            {
                LogService.getInstance().GravarLog("EXCEPTION - GerarAFDHorario: " + e.Message);
            }

        }

        private void PreparaGerarAquivo()
        {
            // Returns only when all four slots are ":" and GerarArquivoAFD is false. A FimColeta
            // request with no schedules still exports when GerarArquivoAFD is true.
            if (HorarioGerarArquivo.Horario1.Trim() == ":" && HorarioGerarArquivo.Horario2.Trim() == ":" && HorarioGerarArquivo.Horario3.Trim() == ":" && HorarioGerarArquivo.Horario4.Trim() == ":" && (!coletaAutomatica.GerarArquivoAFD))
                return;

            // The export runs on its own lowest-priority thread so the device loop is not held up.
            // Extra threads wait on PoolGerarArq.
            Thread threadCiclo = new Thread(IniciarGeracaoAfd);
            threadCiclo.Priority = ThreadPriority.Lowest;
            threadCiclo.Start();
        }

        private void IniciarGeracaoAfd()
        {
            try
            {
                PoolGerarArq.WaitOne();
                RepBase repBaseDom = new RepBase();
                List<RepBaseEntidade> repsGerarAFD = repBaseDom.PesquisarReps();
                // When ArquivoCustomizado is 1, the parameterless export runs once. Otherwise each
                // REP is exported separately with start, success and failure lines in that REP's
                // log.
                if (BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
                {
                    ArquivoAFD.ExportarAFDporREP();
                }
                else
                {
                    foreach (RepBaseEntidade repGerarAFD in repsGerarAFD)
                    {
                        LogService.getInstance().GravarLog("Gerar arquivo AFD!", repGerarAFD.RepId);
                        if (ArquivoAFD.ExportarAFDporREP(repGerarAFD, false))
                        {
                            LogService.getInstance().GravarLog("Arquivo AFD Gerado!", repGerarAFD.RepId);
                        }
                        else
                        {
                            LogService.getInstance().GravarLog("Falha ao Gerar AFD!", repGerarAFD.RepId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogService.getInstance().GravarLog("EXCEPTION - IniciarGeracaoAfd: " + e.Message);
            }
            finally
            {
                // Released in finally so that an exception in the export does not leave later
                // export threads blocked.
                PoolGerarArq.Release();
            }
        }

        private void ConsultarEnvioNuvem()
        {
            // Checks at most every 20 seconds, and never while a send is running. AguardaNuvem is
            // reset whether or not work was queued.
            if (DateTime.Now.Subtract(AguardaNuvem).TotalSeconds >= 20 && !NuvemEnviando)
            {
                // Nothing is queued unless at least one cloud communication is recorded.
                if (VerificarPeloMenosUmaComunicacaoNuvem())
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ComunicaNuvem));
                }

                AguardaNuvem = DateTime.Now;
            } 
        }

        private void ComunicaNuvem(object o)
        {
            try
            {
                PoolNuvem.WaitOne();
                // Back-off after a failed send: passes return until ColetaAutoIntervaloS seconds
                // have gone by. For example, with 300 s and a failure at 10:00:00, sends resume at
                // 10:05:00. The early return still runs finally.
                if (NuvemEsperaServ)
                {
                    if (DateTime.Now.Subtract(NuvemEsperaServTimer).TotalSeconds >= coletaAutomatica.ColetaAutoIntervaloS)
                    {
                        NuvemEsperaServ = false;
                    }
                    else
                    {
                        return;
                    }
                }

                NuvemEnviando = true;

                var obj = new ComunicaTopPonto();

                // A false result starts the back-off window from now.
                if (obj.EnviarAFDTopPonto() == false)
                {
                    NuvemEsperaServ = true;
                    NuvemEsperaServTimer = DateTime.Now;
                }
            }
            catch (Exception e)
            {
                LogService.getInstance().GravarLog("EXCEPTION - ComunicaNuvem: " + e.Message);
            }
            finally
            {
                // Cleared in finally so that a failed or skipped send does not block later checks
                // in ConsultarEnvioNuvem.
                NuvemEnviando = false;
                PoolNuvem.Release();
            }
        }

        private void InicializarDicionarioRep()
        {
            try
            {
                // Math.Abs makes a clock moved backwards count as elapsed time. If the last load
                // was at 10:00:00, the next comes after 10:00:30. An empty dictionary forces a
                // reload on every call.
                if ((Math.Abs(tempoAtualizacao.Subtract(DateTime.Now).TotalSeconds) > 30) || dicRepsDominio.Count == 0)
                {
                    BrimeNo.GerenciadorRep.Bi.Dominio.ConfiguracoesGerais configuracoesGerDom = new BrimeNo.GerenciadorRep.Bi.Dominio.ConfiguracoesGerais();
                    RepBase objRepBaseDom = new RepBase();

                    // Schedules, collection settings and general settings are refreshed together
                    // with the REP list.
                    HorarioGerarArquivo = HorarioGerarArquivoAFD.PesquisarHorarioGerarArquivoAFD();
                    coletaAutomatica = ColetaAutomatica.PesquisarColetaAutomatica();
                    configuracoesGerEnt = configuracoesGerDom.PesquisarConfigGerais();

                    lstRepsEntidade = objRepBaseDom.PesquisarReps();

                    PreencheListaDominio(lstRepsEntidade, lstRepsDominio);

                    for (int i = 0; i < lstRepsDominio.Count; i++)
                    {
                        InnerRepService.Controller.Entidades.RepUtilizado repDominio = new InnerRepService.Controller.Entidades.RepUtilizado();
                        repDominio.CarregarDominio(lstRepsDominio[i]);
                        // Links the database row with the same RepId. Find returns null if none
                        // matches.
                        repDominio.RepEnt = lstRepsEntidade.Find(delegate(RepBaseEntidade a) { return a.RepId == repDominio.RepId; });

                        // A new RepId starts at VerificarCancelados with an empty task list. For a
                        // known RepId, the newly built object is dropped.
                        if (!dicRepsDominio.ContainsKey(repDominio.RepId))
                        {
                            repDominio.EstadoAtual = MaquinaUtils.Estados.VerificarCancelados;
                            repDominio.TarefaAbstrata = new List<TarefaAbstrata>();
                            dicRepsDominio.Add(repDominio.RepId, repDominio);
                        }
                    }
                    // Set only after a full load. If an exception occurs, the timestamp is not
                    // updated, so the next call retries.
                    tempoAtualizacao = DateTime.Now;
                    BrimeNo.GerenciadorRep.Bi.Dominio.EnvironmentHelper.AtualizarServico();
                    LogService.getInstance().GravarLog("Lista Carregada!");
                }
            }
            catch (Exception e)
            {
                LogService.getInstance().GravarLog("EXCEPTION - InicializarDicionarioRep: " + e.Message);
            }

        }

        /// <summary>
        /// Metodo que preenche a lista de reps que serao utilizados na maquina de estados
        /// </summary>
        /// <param name="lstRepsEntidade">Parametro que possui lista completa do banco</param>
        /// <param name="lstRepsDominio">Parametro que sera preenchido com os reps da lista do banco</param>
        private void PreencheListaDominio(List<RepBaseEntidade> lstRepsEntidade, List<RepBase> lstRepsDominio)
        {
            // Cleared first because the list is static and would otherwise gather duplicates on
            // each reload.
            lstRepsDominio.Clear();
            RepBase objRepBaseDom;

            foreach (RepBaseEntidade objRepBase in lstRepsEntidade)
            {
                // The description ends with Host when TipoConexao is 2 and with Ip otherwise.
                // TerminalId is narrowed to ushort.
                objRepBaseDom = new RepBase(objRepBase.Ip, objRepBase.Porta, objRepBase.Numero, (ushort)objRepBase.TerminalId, objRepBase.ChaveComunicacao, null,
                            objRepBase.Local, objRepBase.Desc + " - " + (objRepBase.TipoConexao == 2 ? objRepBase.Host : objRepBase.Ip), objRepBase.SenhaRelogio, objRepBase.SenhaComunic, objRepBase.SenhaBio, objRepBase.Host,
                            objRepBase.TipoConexao, objRepBase.nomeServidor, objRepBase.DNS, objRepBase.TipoConexaoDNS, objRepBase.NomeRep);

                Empregador employ = new Empregador();
                employ.PesquisarEmpregadorDeUmREP(objRepBase.RepId);
                objRepBaseDom.Empregador = employ;

                objRepBaseDom.RepId = objRepBase.RepId;
                objRepBaseDom.Sincronizado = objRepBase.Sincronizado;
                objRepBaseDom.PesquisarRepPorID(objRepBase.RepId);

                // Assigned again after PesquisarRepPorID, so this composed description is the one
                // kept.
                objRepBaseDom.Desc = objRepBase.Desc + " - " + (objRepBase.TipoConexao == 2 ? objRepBase.Host : objRepBase.Ip);

                lstRepsDominio.Add(objRepBaseDom);
            }

        }

        private void PassoVerificarCancelamento(int item)
        {
            try
            {
                List<EnvioRepEntidade> envioRepEnt = new List<EnvioRepEntidade>();
                EnvioREP envioRepDominio = new EnvioREP();

                // Looks up pending cancellations for this REP.
                envioRepEnt = envioRepDominio.PesquisarCancelarEnvioREP(dicRepsDominio[item].RepId);

                // Only the first cancellation is handled per pass, and the state stays
                // VerificarCancelados. Several cancellations are cleared one per Processar call
                // before the device moves on.
                if (envioRepEnt.Count > 0)
                {
                    if (dicRepsDominio[item].TarefaAbstrata.Count > 0)
                    {
                        // Closes the connection of the first queued task before dropping it from
                        // the list.
                        dicRepsDominio[item].TarefaAbstrata[0].EncerrarConexao();
                        dicRepsDominio[item].TarefaAbstrata.RemoveAt(0);
                    }

                    if (envioRepEnt[0].TipoRegistro == 4) //4 - Templates, apaga da tabela de envio
                        envioRepDominio.ExcluirTemplatesEnviados(envioRepEnt[0]);

                    // The record is marked sent and saved before it is deleted.
                    envioRepEnt[0].Enviado = true;
                    envioRepDominio.AtualizarEnvioREP(envioRepEnt[0]);
                    envioRepDominio.ExcluirEnvioREP(envioRepEnt[0]);
                }
                else
                    dicRepsDominio[item].EstadoAtual = MaquinaUtils.Estados.GerarTarefas;
            }
            catch (Exception e)
            {
                LogService.getInstance().GravarLog("EXCEPTION - PassoVerificarCancelamento: " + e.Message);
            }
        }

        /// <summary>
        /// Metodo que gera as tarefas para uma repUtilizado
        /// </summary>
        /// <param name="item">indica id do rep</param>
        private void PassoGerarTarefas(int item)
        {
            // No local try. An exception reaches the catch in Processar with the state still
            // GerarTarefas, so the next pass retries.
            tarefas.PrepararTarefas(dicRepsDominio[item]);
            dicRepsDominio[item].EstadoAtual = MaquinaUtils.Estados.ExecutarTarefas;
        }

        /// <summary>
        /// Metodo que executa as tarefas para um repUtilizado
        /// </summary>
        /// <param name="repUtilizado">indica o repUtilizado atual</param>
        private void PassoExecutarTarefa(InnerRepService.Controller.Entidades.RepUtilizado repUtilizado)
        {
            tarefas.ExecutarTarefas(repUtilizado);
            // With no tasks left, the device goes on to automatic processes. Otherwise it checks
            // cancellations again before running the next task.
            if (repUtilizado.TarefaAbstrata.Count <= 0)
                repUtilizado.EstadoAtual = MaquinaUtils.Estados.ProcessosAutomaticos;
            else
                repUtilizado.EstadoAtual = MaquinaUtils.Estados.VerificarCancelados;
        }

        private void PassoProcessoAutomatico(InnerRepService.Controller.Entidades.RepUtilizado repUtilizado)
        {
            // Queued tasks come before any automatic process.
            if (repUtilizado.TarefaAbstrata.Count > 0)
            {
                repUtilizado.EstadoAtual = MaquinaUtils.Estados.ExecutarTarefas;
                return;
            }
            
            // The paper check is skipped for Inner373 and InnerPonto4 terminals. TempoStatusPapel
            // is in minutes, so 5 means 300 seconds since AguardaPapel.
            if (!MaquinaUtils.isInner373(repUtilizado.TipoTerminalId) && !MaquinaUtils.isInnerPonto4(repUtilizado.TipoTerminalId) && coletaAutomatica.VerificarStatusPapel)
                if (Math.Abs(DateTime.Now.Subtract(repUtilizado.AguardaPapel).TotalSeconds) >= (configuracoesGerEnt.TempoStatusPapel * 60))
                {
                    LogService.getInstance().GravarLog("Preparar Tarefa: STATUS_PAPEL", repUtilizado.RepId);
                    tarefas.PrepararVerificarStatusPapel(repUtilizado);
                    repUtilizado.AguardaPapel = DateTime.Now;
                    repUtilizado.EstadoAtual = MaquinaUtils.Estados.ExecutarTarefas;
                    return;
                }
            
            // This guard admits index 25 without either flag. VerificarTipoColeta then returns
            // false when both flags are off.
            if (coletaAutomatica.ColetaAutoHabilitada || coletaAutomatica.ColetaProgHabilitada || coletaAutomatica.ColetaAutoIntervaloIndex == 25) //Auto, Programada ou Nuvem
            {
                if (VerificarTipoColeta(repUtilizado))
                {
                    tarefas.ColetarRegistrosAFD(repUtilizado);
                    repUtilizado.EstadoAtual = MaquinaUtils.Estados.ExecutarTarefas;
                    // Restarts the collection interval counted by VerificarTipoColeta.
                    repUtilizado.AguardaColeta = DateTime.Now;
                    return;
                }
            }

            // Nothing was scheduled, so the device starts the cycle again.
            repUtilizado.EstadoAtual = MaquinaUtils.Estados.VerificarCancelados;
        }

        private bool VerificarTipoColeta(InnerRepService.Controller.Entidades.RepUtilizado repUtilizado)
        {
            TimeSpan delta;
            string horaMin;

            if (coletaAutomatica.ColetaAutoHabilitada)
            {
                DateTime agora = DateTime.Now;
                delta = agora.Subtract(repUtilizado.AguardaColeta);
                // True when the interval has been passed strictly, when AguardaColeta lies in the
                // future, or for index 25. With a 60 s interval and a last collection at 10:00:00,
                // this first returns true after 10:01:00.
                if (delta.TotalSeconds > coletaAutomatica.ColetaAutoIntervaloS || repUtilizado.AguardaColeta > DateTime.Now || coletaAutomatica.ColetaAutoIntervaloIndex == 25)
                    return true;
                return false;
            }
            else if (coletaAutomatica.ColetaProgHabilitada)
            {
                DateTime agora = DateTime.Now;
                int hora = agora.Hour;

                // Builds "HH:mm", for example "09:05", for an exact string compare with the four
                // configured times.
                horaMin = hora.ToString().PadLeft(2, '0') + ":" + System.DateTime.Now.Minute.ToString().PadLeft(2, '0');

                // A match holds for the whole minute, so every pass that reaches this line within
                // that minute returns true.
                if (horaMin.Equals(coletaAutomatica.ColetaProgHorario1) || horaMin.Equals(coletaAutomatica.ColetaProgHorario2) ||
                    horaMin.Equals(coletaAutomatica.ColetaProgHorario3) || horaMin.Equals(coletaAutomatica.ColetaProgHorario4))
                    return true;

                return false;
            }

            return false;
        }

        private bool VerificarPeloMenosUmaComunicacaoNuvem()
        {
            int nmr = 0;

            // Any exception is treated as having no cloud communication, and false is returned.
            try
            {
                var arquivoBilheteDom = new BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete();
                nmr = arquivoBilheteDom.VerificarPeloMenosUmaComunicacaoNuvem();
            }
            catch (Exception ) //Verifica a existencia da tabela
            {
                //Nao foi configurado no cliente
                return false;
            }

            return nmr > 0;
        }
    }
}
