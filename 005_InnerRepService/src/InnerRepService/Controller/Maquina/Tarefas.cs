/*
 * Turns a REP's pending send rows into a queue of device task objects, starts the head of that
 * queue, and reacts to the tasks' notifications by closing send rows and removing finished tasks.
 * PrepararTarefas reads one unsent EnvioRep row and picks builders by TipoRegistro and by terminal
 * family. Each builder subscribes a handler and appends its task to the TarefaAbstrata list of the
 * shared Maquina.dicRepsDominio entry. ExecutarTarefas starts only the list head, and
 * FinalizarTarefa removes that head once it has left AguardandoProcessamento. Handlers record
 * outcomes through AtualizarEnvioREP or AtualizarEnvioREPTemplate, which also release the REP
 * through EnvironmentHelper.LiberarRep.
 */
using InnerRepService.Controller.Entidades;
using System;
using System.Collections.Generic;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;
using RepBio = BrimeNo.GerenciadorRep.Bi.Dominio.RepBio;

namespace InnerRepService.Controller.Maquina
{
    /// <summary>
    /// Holds no fields of its own. The state it works on lives in Maquina.dicRepsDominio, keyed by
    /// RepId, whose entries carry the task list plus AcaoTemplate, ModeloFim, ModeloTemplate and
    /// ListaBioAtualiza, which builders set and handlers later read back. "Plus family" below means
    /// terminals for which isRepPlus, isInner373 or isInnerPonto4 is true. Handlers are instance
    /// methods, so the Tarefas instance that built a task is the one that receives its events.
    /// </summary>
    public class Tarefas
    {

        /// <summary>
        /// Queues the tasks for at most one unsent send row per call, and only when the REP's task
        /// list is empty. A REP therefore works through its rows one at a time, and the next row is
        /// picked up only after earlier tasks have been removed. Any exception is logged and
        /// swallowed, including a missing dictionary entry or tagging an empty list. Tasks appended
        /// before a failure stay queued.
        /// </summary>
        public void PrepararTarefas(RepUtilizado repDominio)
        {

            try
            {
                //Verifica se as tarefas repDom já foram preparadas
                if (repDominio.TarefaAbstrata.Count > 0)
                {
                    return;
                }

                EnvioRep _EnvioRep = new EnvioRep();
                // The empty EnvioRep created above is replaced by the query result. An ID of 0 is
                // read as "no unsent row", and nothing is queued.
                _EnvioRep = repDominio.EnvioRep.PesquisarEnvioREPPorRepNaoEnviados(repDominio.RepId);

                if (_EnvioRep.ID == 0)
                {
                    return;
                }

                // Only the Plus family copies the responsible CPF from the row onto repDominio.
                // The same three-way check chooses between Plus and non-Plus builders in the cases
                // below.
                if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                {
                    repDominio.CpfResponsavel = _EnvioRep.Cpf_responsavel;
                }

                // Each TipoRegistro picks a builder pair, and most handlers later close the row of
                // the same number. For example, case 3's configRelogio handler calls
                // AtualizarEnvioREP(RepId, 3, ...). Values with no case here, such as 9, queue
                // nothing, and the method just logs the empty list.
                switch (_EnvioRep.TipoRegistro)
                {
                    case 1:

                        if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                        {
                            // For the Plus family the configuration group is six tasks, and it may
                            // be skipped entirely by the Sincronizado/ChamadaClient guard. The
                            // builders tag their own tasks, so no tag follows this case.
                            PrepararConfiguracoesREPPlus(repDominio, _EnvioRep);
                        }
                        else
                        {
                            // The non-Plus group is three tasks (Empregador, Empregados,
                            // ConfiguracoesGerais), tagged inside the builder.
                            PrepararConfiguracoesREP(repDominio);
                        }

                        break;
                    case 2:
                        if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                        {
                            // The row's RepClient value becomes the test task's RepClient flag.
                            // Both test builders report to
                            // configAvancadas_OnNotificarResultadoConfig, which closes row type 2.
                            PrepararTesteConexaoRepPlus(repDominio, _EnvioRep.RepClient);
                        }
                        else
                        {
                            PrepararTesteConexao(repDominio, _EnvioRep.RepClient);
                        }

                        // Tags the last appended task. This line indexes the dictionary entry, so
                        // the builder above must have appended to it. Otherwise Count - 1 is -1,
                        // and the ArgumentOutOfRangeException lands in the catch below.
                        Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.TesteConexao;
                        break;
                    case 3:
                        if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                        {
                            PrepararRelogioREPPlus(repDominio);
                        }
                        else
                        {
                            PrepararRelogioREP(repDominio);
                        }

                        // Both clock builders subscribe configRelogio_OnNotificarParaUsuario,
                        // which closes row type 3. The tag Relogio is applied to whichever clock
                        // task was appended.
                        Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Relogio;
                        break;
                    case 6:
                        if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                        {
                            PrepararHorarioVeraoREPPlus(repDominio);

                        }
                        else
                        {
                            // Non-Plus terminals use the general-configuration manager here, but
                            // with the daylight-saving handler. Its result therefore closes the
                            // HorarioVerao-valued row rather than the configuration row.
                            PrepararHorarioVeraoREP(repDominio);
                        }

                        Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.HorarioVerao;
                        break;
                    case 4:

                        // The action letter is stored before building because
                        // gerenciadorTemplate_OnNotificarParaUsuario reads AcaoTemplate back from
                        // this RepId's Maquina.dicRepsDominio entry to choose the template row to
                        // close.
                        repDominio.AcaoTemplate = _EnvioRep.AcaoTemplate;

                        if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                        {
                            // Template builders tag their own task and may queue nothing when no
                            // user is selected, so no tag follows this case.
                            PreparaManutencaoTemplateREPPLUS(repDominio, _EnvioRep);
                        }
                        else
                        {
                            PreparaManutencaoTemplateREP(repDominio, _EnvioRep);
                        }

                        break;
                    case 5:
                        if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                        {
                            // true marks a manual collection, tagged Coleta. ColetarRegistrosAFD
                            // passes false, which gives ColetaAutomatica.
                            PrepararColetarAFDRepPlus(repDominio, true);
                        }
                        else
                        {
                            PrepararColetarAFDRep(repDominio, true);
                        }

                        break;

                    case 7:
                        // With enviarSincronizacao false, only the single employees task is queued
                        // and ChamadaClient goes unused. The tag AlterarEmpregadosPlus is what
                        // alterarEmpregados_OnNotificarParaUsuario checks on success to close row
                        // 7.
                        AlterarEmpregadosREPPlus(repDominio, false, _EnvioRep.ChamadaClient);
                        Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.AlterarEmpregadosPlus;
                        break;
                    case 8:
                        // Cases 7, 8, 10 and 12 call their builders without the family check used
                        // in the cases above.
                        PrepararSolicitarChavePublicaREPPlus(repDominio);
                        Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.SolicitarChavePublica;
                        break;
                    case 10:
                        // The manager type is chosen from the current ModeloFim. The TipoPlacaFim
                        // it reports is stored as ModeloTemplate for the success handler.
                        PrepararSolicitarModeloBiometriaREPPlus(repDominio);
                        Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.SolicitarModeloBio;
                        break;
                    case 11:
                        // PrepararVerificarStatusPapel sets both the tag and the initial status of
                        // its task itself.
                        PrepararVerificarStatusPapel(repDominio);
                        break;
                    case 12:
                        PrepararFusoHorario(repDominio);
                        Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Fuso;
                        break;
                }

                // Logs the type of each task in repDominio's list after the switch has queued.
                foreach (TarefaAbstrata t in repDominio.TarefaAbstrata)
                {
                    LogService.getInstance().GravarLog("Preparar Tarefa: " + t.TipoTarefa.ToString(), repDominio.RepId);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from lookups, casts or tagging end here and are only logged.
                LogService.getInstance().GravarLog("EXCEPTION - PrepararTarefas: " + ex.Message, repDominio.RepId);
            }
        }

        /// <summary>
        /// Queues the time-zone task, whose handler closes row type 12. The caller tags it Fuso.
        /// </summary>
        private void PrepararFusoHorario(RepUtilizado repDominio)
        {
            GerenciadorConfigFusoHorarioREPRepPlus config = GerenciadorConfigFusoHorarioREPRepPlus.getInstance(repDominio);
            config.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configFuso_OnNotificarParaUsuario);
            Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(config);
        }

        /// <summary>
        /// Maps the action letter to a non-Plus builder: "A" recuperar, "I" exportar, "E" excluir,
        /// "R" importar. Any other letter, or null, matches no case and queues nothing.
        /// </summary>
        private void PreparaManutencaoTemplateREP(RepUtilizado repDominio, EnvioRep envioRepEnt)
        {
            switch (envioRepEnt.AcaoTemplate)
            {
                case "A":
                    PrepararRecuperarTemplatesDoRep(repDominio);
                    break;
                case "I":
                    PrepararExportarTemplatesNoRep(repDominio, repDominio.RepId, repDominio.Desc);
                    break;
                case "E":
                    PrepararExcluirTemplatesNoRep(repDominio);
                    break;
                case "R":
                    PrepararImportarTemplatesDoRep(repDominio);
                    break;
            }
        }

        /// <summary>
        /// ModeloTemplate is copied into ModeloFim first, because DefinirTarefaTemplate and the
        /// list queries in the builders branch on ModeloFim (1, 2 or any other value). The letter
        /// mapping is the same as the non-Plus variant.
        /// </summary>
        private void PreparaManutencaoTemplateREPPLUS(RepUtilizado repDominio, EnvioRep envioRepEnt)
        {
            repDominio.ModeloFim = envioRepEnt.ModeloTemplate;
            switch (envioRepEnt.AcaoTemplate)
            {
                case "A":
                    PrepararRecuperarTemplatesDoRepPlus(repDominio);
                    break;
                case "I":
                    PrepararExportarTemplatesNoRepPlus(repDominio, repDominio.RepId, repDominio.Desc);
                    break;
                case "E":
                    PrepararExcluirTemplatesNoRepPlus(repDominio);
                    break;
                case "R":
                    PrepararImportarTemplatesDoRepPlus(repDominio);
                    break;
            }
        }        

        /// <summary>
        /// Queues three tasks in the order Empregador, Empregados, ConfiguracoesGerais, all
        /// reporting to configGeraisRep_OnNotificarParaUsuario. That handler closes the
        /// configuration send row on success only when the head is ConfiguracoesGerais. Keeping
        /// that task last makes the row close after the whole group has run.
        /// </summary>
        private void PrepararConfiguracoesREP(RepUtilizado repAux)
        {
            GerenciadorConfigEmpregador configEmpregador = GerenciadorConfigEmpregador.getInstance(repAux);
            configEmpregador.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGeraisRep_OnNotificarParaUsuario);
            GerenciadorConfigEmpregados configEmpregados = GerenciadorConfigEmpregados.getInstance(repAux);
            configEmpregados.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGeraisRep_OnNotificarParaUsuario);
            GerenciadorConfigGeraisREP configGerais = GerenciadorConfigGeraisREP.getInstance(repAux);
            configGerais.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGeraisRep_OnNotificarParaUsuario);

            // Each add is followed at once by tagging index Count - 1, so the tag lands on the
            // task just added.
            Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata.Add(configEmpregador);
            Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Empregador;
            Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata.Add(configEmpregados);
            Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Empregados;
            Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata.Add(configGerais);
            Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repAux.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ConfiguracoesGerais;
        }

        /// <summary>
        /// Queues six Plus tasks: card format, Empregador, Empregados, passwords, daylight saving
        /// and biometric level. The card-format task reports to configGeraisFormatoCartao. The rest
        /// report to configGerais_OnNotificarParaUsuario, which closes row 1 on success only when
        /// the head is ConfigNivelBio, so that task is queued last.
        /// </summary>
        private void PrepararConfiguracoesREPPlus(RepUtilizado repAux, EnvioRep envioRep)
        {

            // Example: Sincronizado false and ChamadaClient false closes row 1 at once with the
            // leitor message and queues nothing. Either flag true lets the group be built.
            if (!repAux.Sincronizado && !envioRep.ChamadaClient)
            {
                AtualizarEnvioREP(repAux.RepId, envioRep.TipoRegistro, "Não foi possível enviar as configurações para o Rep Plus, pois o leitor não está configurado.");
                return;
            }

            // RepUtilizado is assigned to RepBase without a cast, so the card-format manager
            // receives the same object through its base type.
            RepBase _1repAux = repAux;

            GerenciadorConfigFormatoCartaoREPRepPlus configFormatoCartaoPlus = GerenciadorConfigFormatoCartaoREPRepPlus.getInstance(_1repAux);
            configFormatoCartaoPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGeraisFormatoCartao_OnNotificarParaUsuario);

            GerenciadorConfigEmpregadorRepPlus configEmpregadorPlus = GerenciadorConfigEmpregadorRepPlus.getInstance(repAux);
            configEmpregadorPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_OnNotificarParaUsuario);

            // false is the same enviarSincronizacao flag that AlterarEmpregadosREPPlus passes
            // through to this manager.
            GerenciadorConfigEmpregadosRepPlus configEmpregadosPlus = GerenciadorConfigEmpregadosRepPlus.getInstance(repAux, false);
            configEmpregadosPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_OnNotificarParaUsuario);

            GerenciadorConfigHorarioVeraoREPRepPlus configHorarioVerao = GerenciadorConfigHorarioVeraoREPRepPlus.getInstance(repAux);
            configHorarioVerao.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_OnNotificarParaUsuario);

            GerenciadorConfigSenhasREPRepPlus configSenhas = GerenciadorConfigSenhasREPRepPlus.getInstance(repAux);
            configSenhas.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_OnNotificarParaUsuario);

            // Config nivel de biometria

            //OPBIOMETRIA

            AjusteBiometrico _AjBioEntity = new AjusteBiometrico();

            // The stored biometric settings for this REP are loaded and copied field by field into
            // a new AjusteBiometrico for the level task. A field added to the entity but not to
            // this copy would reach the task at its default value.
            var dataRepbioDominio = new RepBio();
            var dataRepbioEntidade = dataRepbioDominio.RecuperaAjusteBiometricoPorRep(repAux.RepId);

            _AjBioEntity.AjusteBiometricoId = dataRepbioEntidade.AjusteBiometricoId;
            _AjBioEntity.BioCaptura = dataRepbioEntidade.BioCaptura;
            _AjBioEntity.BioDedoDuplicado = dataRepbioEntidade.BioDedoDuplicado;
            _AjBioEntity.BioFiltro = dataRepbioEntidade.BioFiltro;
            _AjBioEntity.BioIdent = dataRepbioEntidade.BioIdent;
            _AjBioEntity.BioIdentCama = dataRepbioEntidade.BioIdentCama;
            _AjBioEntity.BioLeitor = dataRepbioEntidade.BioLeitor;
            _AjBioEntity.BioLFD = dataRepbioEntidade.BioLFD;
            _AjBioEntity.BioTimeOut = dataRepbioEntidade.BioTimeOut;
            _AjBioEntity.BioTimeOutCama = dataRepbioEntidade.BioTimeOutCama;
            _AjBioEntity.BioVerif = dataRepbioEntidade.BioVerif;

            _AjBioEntity.IdentSagem = dataRepbioEntidade.IdentSagem;
            _AjBioEntity.VerifSagem = dataRepbioEntidade.VerifSagem;
            _AjBioEntity.TimeoutSagem = dataRepbioEntidade.TimeoutSagem;
            _AjBioEntity.DedoDuplicadoSagem = dataRepbioEntidade.DedoDuplicadoSagem;
            //OPBIOMETRIA

            _AjBioEntity.AdvancedMadchine = dataRepbioEntidade.AdvancedMadchine;
            _AjBioEntity.FFD = dataRepbioEntidade.FFD;

            TarefaAbstrata configNivelBiometria;
            // TipoTerminalId 26, 27 or 32 selects GerenciadorConfigNivelBiometriaRepPlusSagem;
            // every other terminal gets GerenciadorConfigNivelBiometriaRepPlus. Both are held as
            // TarefaAbstrata, so the subscription and queuing below are shared.
            if (repAux.TipoTerminalId == 27 || repAux.TipoTerminalId == 26 || repAux.TipoTerminalId == 32)
            {
                configNivelBiometria = GerenciadorConfigNivelBiometriaRepPlusSagem.getInstance(repAux, _AjBioEntity);
            }
            else
            {
                configNivelBiometria = GerenciadorConfigNivelBiometriaRepPlus.getInstance(repAux, _AjBioEntity);
            }

            configNivelBiometria.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_OnNotificarParaUsuario);

            // Queue order differs from creation order: passwords is queued before daylight saving,
            // and ConfigNivelBio goes last. These adds go to repAux's own list, while the other
            // builders write through Maquina.dicRepsDominio.
            repAux.TarefaAbstrata.Add(configFormatoCartaoPlus);
            repAux.TarefaAbstrata[repAux.TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Configuracoes;
            repAux.TarefaAbstrata.Add(configEmpregadorPlus);
            repAux.TarefaAbstrata[repAux.TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Empregador;
            repAux.TarefaAbstrata.Add(configEmpregadosPlus);
            repAux.TarefaAbstrata[repAux.TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Empregados;
            repAux.TarefaAbstrata.Add(configSenhas);
            repAux.TarefaAbstrata[repAux.TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ConfigSenhas;
            repAux.TarefaAbstrata.Add(configHorarioVerao);
            repAux.TarefaAbstrata[repAux.TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.HorarioVerao;
            repAux.TarefaAbstrata.Add(configNivelBiometria);
            repAux.TarefaAbstrata[repAux.TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ConfigNivelBio;
        }

        /// <summary>
        /// Closes the send row for a REP and TipoRegistro: it marks the row Enviado, stores the
        /// error text and saves it. An empty msgErro records success. The REP is released through
        /// LiberarRep whether the update succeeds or throws, and any exception is swallowed, so
        /// callers never see a failure.
        /// </summary>
        private void AtualizarEnvioREP(int RepId, int tipoRegistro, string msgErro)
        {
            try
            {
                EnvioREP _RepDominio = new EnvioREP();
                EnvioRep _EnvioRepEnt = new EnvioRep();
                _EnvioRepEnt = _RepDominio.PesquisarEnvioREPPorRegistro(RepId, tipoRegistro);
                _EnvioRepEnt.Enviado = true;
                // Keeps the text after the first '-'. With no '-', IndexOf returns -1, the start
                // index becomes 0, and the whole message is kept. Examples: "E12-Sem resposta"
                // becomes "Sem resposta", "Falha de comunicação" stays unchanged, and "" stays "".
                _EnvioRepEnt.Erro = msgErro.Substring(msgErro.IndexOf("-") + 1);
                // The saved row is identified by the domain object's Id, taken after the lookup
                // above.
                _EnvioRepEnt.ID = _RepDominio.Id;
                _RepDominio.AtualizarEnvioREP(_EnvioRepEnt);
                EnvironmentHelper.LiberarRep(RepId);
            }
            catch
            {
                EnvironmentHelper.LiberarRep(RepId);
            }
        }

        /// <summary>
        /// Works like AtualizarEnvioREP, but finds the row by REP and template action letter ("A",
        /// "I", "E" or "R") instead of by TipoRegistro, with the same text cut after '-' and the
        /// same release on both paths.
        /// </summary>
        private void AtualizarEnvioREPTemplate(int RepId, string AcaoTemplate, string msgErro)
        {
            try
            {
                EnvioREP _RepDominio = new EnvioREP();
                EnvioRep _EnvioRepEnt = new EnvioRep();
                _EnvioRepEnt = _RepDominio.PesquisarEnvioREPPorRegistroTemplate(RepId, AcaoTemplate);
                _EnvioRepEnt.Enviado = true;
                _EnvioRepEnt.Erro = msgErro.Substring(msgErro.IndexOf("-") + 1);
                _EnvioRepEnt.ID = _RepDominio.Id;
                _RepDominio.AtualizarEnvioREP(_EnvioRepEnt);
                EnvironmentHelper.LiberarRep(RepId);
            }
            catch
            {
                EnvironmentHelper.LiberarRep(RepId);
            }
        }

        /// <summary>
        /// Handles the Plus configuration group and reports on send row type 1. Two independent
        /// switches run on every event: EstadoNotificacao covers warnings and
        /// EstadoResultadoProcesso covers the final outcome. A single event can act in both.
        /// </summary>
        private void configGerais_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    // A warning releases the REP and closes row 1. An empty message is replaced by
                    // "Falha de comunicação".
                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 1, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 1, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // Each group task raises its own Sucesso, and every success pops the head
                    // through FinalizarTarefa. Only the success arriving while the head is
                    // ConfigNivelBio, the last one queued, closes row 1 with an empty error.
                    if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfigNivelBio)
                    {
                        AtualizarEnvioREP(e.RepId, 1, "");
                    }
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    // On error the REP is released and the head's connection closed. When the head
                    // belongs to the configuration group, all group tasks are removed at once
                    // rather than finalised one by one, so the remaining steps never run.
                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (Maquina.dicRepsDominio.ContainsKey(e.RepId))
                    {
                        if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                        {
                            Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                            if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfiguracoesGerais ||
                                 Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Empregador ||
                                    Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Empregados ||
                                     Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfigSenhas ||
                                      Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Configuracoes ||
                                       Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.HorarioVerao ||
                                        Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfigNivelBio)
                            {
                                // RemoveAll matches by tag anywhere in the list, the head
                                // included. Example: a failure at Empregados with ConfigSenhas,
                                // HorarioVerao and ConfigNivelBio queued behind it removes all
                                // four.
                                Maquina.dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAll(tipoTarefa => tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.ConfiguracoesGerais ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Empregador ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Empregados ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.ConfigSenhas ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Configuracoes ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.HorarioVerao ||
                                                                                                                   tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.ConfigNivelBio);
                            }
                            else
                            {
                                // Heads outside the group go through FinalizarTarefa, which
                                // removes only a task that has left AguardandoProcessamento.
                                FinalizarTarefa(e.RepId, e.Msg);
                            }
                        }
                    }
                    // Row 1 is closed with the error message even when the entry or list was
                    // missing.
                    AtualizarEnvioREP(e.RepId, 1, e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles the non-Plus configuration group. It closes the row whose TipoRegistro is the
        /// integer value of TIPO_TAREFA.Configuracoes, obtained through GetHashCode, which for an
        /// int-backed enum returns that value. The flow matches configGerais, but the group removed
        /// on error has only three types.
        /// </summary>
        private void configGeraisRep_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.Configuracoes.GetHashCode(), e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.Configuracoes.GetHashCode(), "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // Only success while the head is ConfiguracoesGerais, the third of the three
                    // tasks queued by PrepararConfiguracoesREP, closes the row. Earlier successes
                    // just pop the head.
                    if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfiguracoesGerais)
                    {
                        AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.Configuracoes.GetHashCode(), "");
                    }
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (Maquina.dicRepsDominio.ContainsKey(e.RepId))
                    {
                        if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                        {
                            Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                            // Group removal here covers ConfiguracoesGerais, Empregador and
                            // Empregados only.
                            if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfiguracoesGerais ||
                                    Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Empregador ||
                                     Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Empregados)
                            { Maquina.dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAll(tipoTarefa => tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.ConfiguracoesGerais ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Empregador ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Empregados);
                            }
                            else
                            {
                                FinalizarTarefa(e.RepId, e.Msg);
                            }
                        }
                    }
                    AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.Configuracoes.GetHashCode(), e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles the employee-change tasks, reporting on send row type 7. The error path removes
        /// the same seven-type group as configGerais, since the full employee-change group reuses
        /// those task types.
        /// </summary>
        private void alterarEmpregados_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    // A warning releases the REP and closes row 7, replacing an empty message with
                    // "Falha de comunicação".
                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 7, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 7, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // The employee-change send row (type 7) is closed as successful at the
                    // ConfigNivelBio task, the last of the full group queued by
                    // AlterarEmpregadosREPPlus, or at the single AlterarEmpregadosPlus task.
                    if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfigNivelBio || Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.AlterarEmpregadosPlus)
                    {
                        AtualizarEnvioREP(e.RepId, 7, "");
                    }
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    // Same error handling as configGerais: close the head's connection, drop the
                    // whole group if the head belongs to it or finalise otherwise, then close row
                    // 7 with e.Msg.
                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (Maquina.dicRepsDominio.ContainsKey(e.RepId))
                    {
                        if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata.Count > 0)
                        {
                            Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                            if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfiguracoesGerais ||
                                 Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Empregador ||
                                    Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Empregados ||
                                     Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfigSenhas ||
                                      Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.Configuracoes ||
                                       Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.HorarioVerao ||
                                        Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ConfigNivelBio)
                            {
                                Maquina.dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAll(tipoTarefa => tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.ConfiguracoesGerais ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Empregador ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Empregados ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.ConfigSenhas ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.Configuracoes ||
                                                                                                                  tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.HorarioVerao ||
                                                                                                                   tipoTarefa.TipoTarefa == Constantes.TIPO_TAREFA.ConfigNivelBio);
                            }
                            else
                            {
                                FinalizarTarefa(e.RepId, e.Msg);
                            }
                        }
                    }
                    AtualizarEnvioREP(e.RepId, 7, e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles both collection managers, reporting on row type 5. Success closes the row with
        /// an empty error and then pops the head.
        /// </summary>
        private void coleta_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 5, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 5, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    AtualizarEnvioREP(e.RepId, 5, "");
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    // On error the head is popped before the row is closed. Both FinalizarTarefa
                    // and AtualizarEnvioREP release the REP.
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, 5, e.Msg);
                    break;
            }
            // Runs after both switches for every notification, warnings and progress states
            // included.
            Maquina.FimColeta = true;
        }

        /// <summary>
        /// Handles the public-key task, which subscribes this method to OnNotificarChavePublica and
        /// reports on row type 8. On success e.Msg carries the key, which is saved on the REP's
        /// send row.
        /// </summary>
        private void chavePublica_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 8, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 8, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // Row 8 is closed first. The key is then written by a separate update keyed on
                    // the send row found for the REP, and only after both is the head popped.
                    AtualizarEnvioREP(e.RepId, 8, "");

                    // atualiza chave publica na tabela envio rep deste rep
                    AtualizarEnvioREPChavePublica(e.RepId, e.Msg);

                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, 8, e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles the clock tasks of both families on row type 3. Success closes the row and then
        /// pops the head. Error releases the REP, pops the head, then closes the row with e.Msg.
        /// </summary>
        private void configRelogio_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 3, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 3, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    AtualizarEnvioREP(e.RepId, 3, "");
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, 3, e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles the paper-status task on row type 11, with the same order of steps as the clock
        /// handler.
        /// </summary>
        private void statusPapel_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 11, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 11, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    AtualizarEnvioREP(e.RepId, 11, "");
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, 11, e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles daylight-saving tasks of both families. It closes the row whose TipoRegistro is
        /// TIPO_TAREFA.HorarioVerao's integer value from GetHashCode. The non-Plus task is a
        /// general-configuration manager routed here.
        /// </summary>
        private void configHorarioVerao_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.HorarioVerao.GetHashCode(), e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.HorarioVerao.GetHashCode(), "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.HorarioVerao.GetHashCode(), "");
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.HorarioVerao.GetHashCode(), e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles the biometric-model request on row type 10. On success it copies ModeloTemplate
        /// from the dictionary entry, where gerenciadorTemplate_OnNotificarModeloTemplate stored
        /// TipoPlacaFim, into the send rows. That event must arrive before Sucesso for the new
        /// value to be saved.
        /// </summary>
        private void solicitarTemplate_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            // These objects are used only by the success branch.
            EnvioRep _EnvioRepEnt = new EnvioRep();
            EnvioREP _EnvioRepDominio = new EnvioREP();
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 10, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 10, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    AtualizarEnvioREP(e.RepId, 10, "");
                    _EnvioRepEnt.ModeloTemplate = Maquina.dicRepsDominio[e.RepId].ModeloTemplate;
                    _EnvioRepEnt.Rep = e.RepId;
                    _EnvioRepDominio.AtualizarEnvioREPModeloTemplate(_EnvioRepEnt);
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, 10, e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Handles the card-format task, the first of the Plus configuration and employee-change
        /// groups. Warnings and errors close the Configuracoes-valued row. Success closes no send
        /// row, leaving that to the later ConfigNivelBio step, and may instead record who
        /// configured the device.
        /// </summary>
        private void configGeraisFormatoCartao_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            RepBase _RepDominio = new RepBase();
            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase _RepEntidade = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();
            // The REP entity is loaded before the switches because the success branch needs its
            // TerminalId and ConfiguracaoLeitorCpf.
            _RepEntidade = _RepDominio.PesquisarRepPorID(e.RepId);
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.Configuracoes.GetHashCode(), e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.Configuracoes.GetHashCode(), "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    if (MaquinaUtils.isRepPlus(_RepEntidade.TerminalId) || MaquinaUtils.isInner373(_RepEntidade.TerminalId) || MaquinaUtils.isInnerPonto4(_RepEntidade.TerminalId))
                    {
                        System.Console.WriteLine(e.Msg);
                        // && binds tighter than ||, so "Enviado com sucesso." qualifies on its
                        // own. "Sem alterações para enviar." or a message starting with
                        // "Configurações de cartões já enviadas" qualifies only when
                        // ConfiguracaoLeitorCpf is "". Example: "Sem alterações para enviar." with
                        // a CPF already stored skips the update.
                        if (e.Msg.Equals("Enviado com sucesso.")
                            || (e.Msg.Equals("Sem alterações para enviar.") || 
                            e.Msg.StartsWith("Configurações de cartões já enviadas", StringComparison.Ordinal)) && _RepEntidade.ConfiguracaoLeitorCpf == "")
                        {
                          
                            // Stores Cpf_responsavel from the REP's send row and the current time
                            // as the configuration record, then refreshes REP data through
                            // MultiGerenciadorBI.AtualizaRep.
                            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase _repBaseEnt1 = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();
                            EnvioREP _RepDominio2 = new EnvioREP();
                            BrimeNo.GerenciadorRep.Bi.Entidade.EnvioRep _EnvioRepEnt2 = new BrimeNo.GerenciadorRep.Bi.Entidade.EnvioRep();
                            _EnvioRepEnt2 = _RepDominio2.PesquisarEnvioREPPorRep(_RepDominio.RepId);
                            _repBaseEnt1.ConfiguracaoLeitorCpf = _EnvioRepEnt2.Cpf_responsavel;
                            _repBaseEnt1.ConfiguracaoLeitorDataHora = DateTime.Now;
                            _repBaseEnt1.RepId = _RepEntidade.RepId;
                            _RepDominio.AtualizarConfiguracoesLeitorCPF(_repBaseEnt1);

                            MultiGerenciadorBI.AtualizaRep();

                        }
                    }
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:

                    // Unlike configGerais, an error here pops only this task, and the rest of the
                    // group stays queued.
                    EnvironmentHelper.LiberarRep(e.RepId);
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, Constantes.TIPO_TAREFA.Configuracoes.GetHashCode(), e.Msg);
                    break;
            }
        }

        /// <summary>
        /// Removes a REP's head task once it has left AguardandoProcessamento, closing its
        /// connection and releasing the REP. situacao only appears in the log. ExecutarTarefas
        /// moves a task to EmProcessamento before starting it, so calling this for a head that
        /// never started does nothing. A missing entry and other exceptions are logged, not thrown.
        /// </summary>
        private void FinalizarTarefa(int repId, string situacao)
        {
            try
            {
                RepBase repDominio = new RepBio();
                repDominio.PesquisarRepPorID(repId);

                // This read happens outside the lock. A missing RepId throws KeyNotFoundException
                // here, which the catch logs.
                if (Maquina.dicRepsDominio[repId].TarefaAbstrata.Count <= 0)
                {
                    return;
                }

                LogService.getInstance().GravarLog("Tentando finalizar tarefa " + Maquina.dicRepsDominio[repId].TarefaAbstrata[0].TipoTarefa +
                                            " -> retorno " + situacao, repId);

                // Key and count are checked again inside the lock, because the list may have
                // changed since the unlocked check. Removals made through this method are
                // serialised on the dictionary object.
                lock (Maquina.dicRepsDominio)
                {
                    if (Maquina.dicRepsDominio.ContainsKey(repId))
                    {
                        if (Maquina.dicRepsDominio[repId].TarefaAbstrata.Count > 0)
                        {
                            LogService.getInstance().GravarLog("Tarefa Finalizada " + Maquina.dicRepsDominio[repId].TarefaAbstrata[0].TipoTarefa, repId);
                            // Example: a head with status AguardandoProcessamento is kept. The
                            // same head with EmProcessamento is closed, removed at index 0 and the
                            // REP released, so the next task becomes the head for ExecutarTarefas.
                            if (Maquina.dicRepsDominio[repId].TarefaAbstrata[0].StatusProcesso != Constantes.STATUS_PROCESSO_TAREFA.AguardandoProcessamento)
                            {
                                LogService.getInstance().GravarLog(string.Format("Tarefa {0} removida -> retorno {1}", Maquina.dicRepsDominio[repId].TarefaAbstrata[0].TipoTarefa, situacao), repId);
                                Maquina.dicRepsDominio[repId].TarefaAbstrata[0].EncerrarConexao();
                                Maquina.dicRepsDominio[repId].TarefaAbstrata.RemoveAt(0);
                                EnvironmentHelper.LiberarRep(repId);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - FinalizarTarefa: " + ex.Message, repId);
            }
        }

        #region preparar tarefas REP e REP plus

        #region Sincronizacao

        /// <summary>
        /// Builds the Plus connection-test task and passes on the send row's RepClient as its
        /// RepClient flag. The caller tags it TesteConexao.
        /// </summary>
        private void PrepararTesteConexaoRepPlus(RepUtilizado _RepClient, bool repClient)
        {
            GerenciadorConfigREPClientRepPlus _Client = GerenciadorConfigREPClientRepPlus.getInstance(_RepClient);
            _Client.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configAvancadas_OnNotificarResultadoConfig);
            _Client.RepClient = repClient;
            Maquina.dicRepsDominio[_RepClient.RepId].TarefaAbstrata.Add(_Client);
        }

        /// <summary>
        /// Non-Plus counterpart of the connection test, with the same handler and flag.
        /// </summary>
        private void PrepararTesteConexao(RepUtilizado _RepClient, bool repClient)
        {
            GerenciadorConfigREPClient _Client = GerenciadorConfigREPClient.getInstance(_RepClient);
            _Client.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configAvancadas_OnNotificarResultadoConfig);
            _Client.RepClient = repClient;
            Maquina.dicRepsDominio[_RepClient.RepId].TarefaAbstrata.Add(_Client);
        }

        /// <summary>
        /// Handles connection tests on row type 2. Both failure paths record the fixed text "Falha
        /// de comunicação" instead of e.Msg, and every exception inside is swallowed.
        /// </summary>
        private void configAvancadas_OnNotificarResultadoConfig(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                switch (e.EstadoNotificacao)
                {
                    case EnumEstadoNotificacaoParaUsuario.Aviso:

                        EnvironmentHelper.LiberarRep(e.RepId);
                        AtualizarEnvioREP(e.RepId, 2, "Falha de comunicação");
                        break;
                    case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                        break;

                    case EnumEstadoNotificacaoParaUsuario.Processamento:

                        break;

                    case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                        break;
                }

                switch (e.EstadoResultadoProcesso)
                {
                    case EnumEstadoResultadoFinalProcesso.Sucesso:
                        // Releasing before FinalizarTarefa frees the REP even if the head can't be
                        // removed. FinalizarTarefa releases again when it does remove.
                        EnvironmentHelper.LiberarRep(e.RepId);
                        AtualizarEnvioREP(e.RepId, 2, "");
                        FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                        break;

                    case EnumEstadoResultadoFinalProcesso.Erro:
                        EnvironmentHelper.LiberarRep(e.RepId);
                        FinalizarTarefa(e.RepId, e.Msg);
                        AtualizarEnvioREP(e.RepId, 2, "Falha de comunicação");
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Relogio

        /// <summary>
        /// Both clock builders subscribe the same handler and append without tagging.
        /// PrepararTarefas tags the appended task Relogio.
        /// </summary>
        private void PrepararRelogioREPPlus(RepUtilizado _Reprelogio)
        {
            GerenciadorRelogioRepPlus _Relogio = GerenciadorRelogioRepPlus.getInstance(_Reprelogio);
            _Relogio.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configRelogio_OnNotificarParaUsuario);

            Maquina.dicRepsDominio[_Reprelogio.RepId].TarefaAbstrata.Add(_Relogio);
        }

        private void PrepararRelogioREP(RepUtilizado _Reprelogio)
        {
            GerenciadorRelogio _Relogio = GerenciadorRelogio.getInstance(_Reprelogio);
            _Relogio.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configRelogio_OnNotificarParaUsuario);

            Maquina.dicRepsDominio[_Reprelogio.RepId].TarefaAbstrata.Add(_Relogio);
        }

        #endregion

        #region HorarioVerao

        /// <summary>
        /// The Plus daylight-saving task is built with new rather than getInstance, and its handler
        /// closes the HorarioVerao-valued row.
        /// </summary>
        private void PrepararHorarioVeraoREPPlus(RepUtilizado _Reprelogio)
        {
            GerenciadorConfigHorarioVeraoREPRepPlus _Verao = new GerenciadorConfigHorarioVeraoREPRepPlus(_Reprelogio);
            _Verao.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configHorarioVerao_OnNotificarParaUsuario);

            Maquina.dicRepsDominio[_Reprelogio.RepId].TarefaAbstrata.Add(_Verao);
        }

        private void PrepararHorarioVeraoREP(RepUtilizado _Reprelogio)
        {
            GerenciadorConfigGeraisREP configGerais = GerenciadorConfigGeraisREP.getInstance(_Reprelogio);
            configGerais.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configHorarioVerao_OnNotificarParaUsuario);

            Maquina.dicRepsDominio[_Reprelogio.RepId].TarefaAbstrata.Add(configGerais);
        }

        #endregion

        #region Manutencao Templates

        #region PREPARAR PROPRIEDADADES BASICAS
        /// <summary>
        /// Queues a template-recovery task whose type is chosen by ModeloFim. It gets no user list
        /// here; CarregarUsuariosRep later reads ListaUsuariosBio from this task while it is still
        /// the head.
        /// </summary>
        private void PrepararRecuperarTemplatesDoRepPlus(RepUtilizado repDominio)
        {
            TarefasBioAbstract gerenciadorTemplate = DefinirTarefaTemplate(repDominio);
            gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
            gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
            Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(gerenciadorTemplate);
            Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.RecuperarTemplatesREP;
        }

        /// <summary>
        /// ModeloFim 2 gives GerenciadorTemplatesBioRepPlusSagem, and any other value, 0 and 1
        /// included, gives GerenciadorTemplatesBioRepPlus. Both are returned as TarefasBioAbstract,
        /// so callers subscribe the same events.
        /// </summary>
        private static TarefasBioAbstract DefinirTarefaTemplate(RepBase repDominio)
        {
            TarefasBioAbstract gerenciadorTemplate = null;
            if (repDominio.ModeloFim == 2)
            {
                gerenciadorTemplate = GerenciadorTemplatesBioRepPlusSagem.getInstance(repDominio);
            }
            else
            {
                gerenciadorTemplate = GerenciadorTemplatesBioRepPlus.getInstance(repDominio);
            }
            return gerenciadorTemplate;
        }

        /// <summary>
        /// Loads the users pending deletion ("E") from the query matching ModeloFim (1, 2 or other)
        /// and queues a deletion task only if at least one user is Selecionado. Otherwise it closes
        /// the "E" template row at once.
        /// </summary>
        private void PrepararExcluirTemplatesNoRepPlus(RepUtilizado repDominio)
        {
            bool selecionado = false;
            EnvioREP _RepDominio = new EnvioREP();
            SortableBindingList<UsuarioBio> _usuarios = null;

            if (repDominio.ModeloFim == 1)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesCamaREPPorRepPlus(repDominio.RepId, "E");
            }
            else if (repDominio.ModeloFim == 2)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesSagemREPPorRepPlus(repDominio.RepId, "E");
            }
            else
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesREPPorRepPlus(repDominio.RepId, "E");
            }

            // The loop stops at the first selected user, so selecionado ends true only if some
            // user is selected, and an empty list leaves it false. Example: [false, true, false]
            // stops at the second user with true.
            foreach (UsuarioBio usuario in _usuarios)
            {
                selecionado = usuario.Selecionado;
                if (selecionado)
                    break;
            }

            // For InnerPonto4 or firmware major version 5 and above, each user's Pis is
            // overwritten with the Cpf. CarregarUsuariosRep matches users by Cpf under the same
            // condition.
            if (MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId) || VerificarRepV5(repDominio.VersaoFWCompleto))
            {
                foreach (UsuarioBio usuario in _usuarios)
                {
                    usuario.Pis = usuario.Cpf;
                }
            }

            // With nothing selected, the REP is released and the row closed as successful, so the
            // send row doesn't stay pending.
            if (!selecionado)
            {
                EnvironmentHelper.LiberarRep(repDominio.RepId);
                AtualizarEnvioREPTemplate(repDominio.RepId, "E", "");
            }
            else
            {
                TarefasBioAbstract gerenciadorTemplate = DefinirTarefaTemplate(repDominio);
                gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
                gerenciadorTemplate.ListaUsuariosBio = _usuarios;
                // The same list is stored on the entry as ListaBioAtualiza. After success,
                // ExcluirTemplatesEnvioRep walks it to delete each user's pending row.
                Maquina.dicRepsDominio[repDominio.RepId].ListaBioAtualiza = _usuarios;
                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(gerenciadorTemplate);
                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ExcluirTemplatesREP;
            }
        }

        /// <summary>
        /// Works like the Plus deletion builder, but for action "R". The manager also loads its
        /// request messages through CarregarMsgSolicitUsuarioBio before being queued as
        /// ImportarTemplatesREP.
        /// </summary>
        private void PrepararImportarTemplatesDoRepPlus(RepUtilizado repDominio)
        {
            bool selecionado = false;
            EnvioREP _RepDominio = new EnvioREP();
            SortableBindingList<UsuarioBio> _usuarios = null;

            if (repDominio.ModeloFim == 1)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesCamaREPPorRepPlus(repDominio.RepId, "R");
            }
            else if (repDominio.ModeloFim == 2)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesSagemREPPorRepPlus(repDominio.RepId, "R");
            }
            else
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesREPPorRepPlus(repDominio.RepId, "R");
            }
            foreach (UsuarioBio usuario in _usuarios)
            {
                selecionado = usuario.Selecionado;
                if (selecionado)
                    break;
            }

            if (MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId) || VerificarRepV5(repDominio.VersaoFWCompleto))
            {
                foreach (UsuarioBio usuario in _usuarios)
                {
                    usuario.Pis = usuario.Cpf;
                }
            }

            if (!selecionado)
            {
                EnvironmentHelper.LiberarRep(repDominio.RepId);
                AtualizarEnvioREPTemplate(repDominio.RepId, "R", "");
            }
            else
            {
                TarefasBioAbstract gerenciadorTemplate = DefinirTarefaTemplate(repDominio);
                gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
                gerenciadorTemplate.ListaUsuariosBio = _usuarios;
                gerenciadorTemplate.CarregarMsgSolicitUsuarioBio();
                Maquina.dicRepsDominio[repDominio.RepId].ListaBioAtualiza = _usuarios;

                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(gerenciadorTemplate);
                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ImportarTemplatesREP;
            }
        }

        /// <summary>
        /// Builds the Plus export task for action "I". Unlike delete and import, the list goes into
        /// ListaUsuariosBioNoDb, and the Pis rewrite happens in the same loop that counts selected
        /// users.
        /// </summary>
        private void PrepararExportarTemplatesNoRepPlus(RepUtilizado repDominio, int RepID, string RepDesc)
        {
            bool selecionado = false;
            int TotSelecionado = 0;
            EnvioREP _RepDominio = new EnvioREP();
            SortableBindingList<UsuarioBio> _usuarios = null;

            if (repDominio.ModeloFim == 1)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesCamaREPPorRepPlus(RepID, "I");
            }
            else if (repDominio.ModeloFim == 2)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesSagemREPPorRepPlus(RepID, "I");
            }
            else
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesREPPorRepPlus(RepID, "I");
            }

            foreach (UsuarioBio usuario in _usuarios)
            {
                selecionado = usuario.Selecionado;
                if (selecionado)
                    break;
            }

            foreach (UsuarioBio usuario in _usuarios)
            {
                if (usuario.Selecionado)
                {
                    TotSelecionado += 1;
                }
                if (MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId) || VerificarRepV5(repDominio.VersaoFWCompleto))
                {
                    usuario.Pis = usuario.Cpf;
                }
            }

            // With nothing selected, the "I" template row is closed and nothing is queued.
            // AtualizarEnvioREPTemplate also releases the REP.
            if (!selecionado)
            {
                AtualizarEnvioREPTemplate(RepID, "I", "");
            }
            else
            {
                TarefasBioAbstract gerenciadorTemplate = DefinirTarefaTemplate(repDominio);
                gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
                gerenciadorTemplate.ListaUsuariosBioNoDb = _usuarios;
                Maquina.dicRepsDominio[RepID].ListaBioAtualiza = _usuarios;

                Maquina.dicRepsDominio[RepID].TarefaAbstrata.Add(gerenciadorTemplate);
                Maquina.dicRepsDominio[RepID].TarefaAbstrata[Maquina.dicRepsDominio[RepID].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ExportarTemplatesREP;
            }
        }

        /// <summary>
        /// Handles template tasks of both families. The letter used to close the template row comes
        /// from the entry's AcaoTemplate, set in PrepararTarefas case 4. The success branch instead
        /// follows the head task's tag. Three outcomes are handled: Sucesso, Erro, and EmProgresso
        /// in the default branch.
        /// </summary>
        private void gerenciadorTemplate_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            RepBase _RepDominio = new RepBase();
            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase _repEntidade = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();
            EnvioRep _EnvioRepEnt = new EnvioRep();
            EnvioREP _RepDominioEnvio = new EnvioREP();
            // Reading the entry before the switches means the handler needs this RepId present in
            // Maquina.dicRepsDominio.
            string acao = Maquina.dicRepsDominio[e.RepId].AcaoTemplate;
            _repEntidade = _RepDominio.PesquisarRepPorID(e.RepId);
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    // The warning path has no direct LiberarRep call; AtualizarEnvioREPTemplate
                    // releases the REP.
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREPTemplate(e.RepId, acao, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREPTemplate(e.RepId, acao, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:

                    try
                    {
                        ProcessoTemplates tipoProcessamento = ProcessoTemplates.nenhum;
                        string tipoAcao = "";

                        // Uses the same tag-to-mode mapping as ProcessarTarefasTemplates and adds
                        // the row letter: excluir "E", importar "R", exportar "I". recuperar and
                        // ObterModeloFIM keep an empty letter.
                        switch (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa)
                        {
                            case Constantes.TIPO_TAREFA.ExcluirTemplatesREP:
                                tipoProcessamento = ProcessoTemplates.excluir;
                                tipoAcao = "E";
                                break;
                            case Constantes.TIPO_TAREFA.ImportarTemplatesREP:
                                tipoProcessamento = ProcessoTemplates.importar;
                                tipoAcao = "R";
                                break;
                            case Constantes.TIPO_TAREFA.ExportarTemplatesREP:
                                tipoProcessamento = ProcessoTemplates.exportar;
                                tipoAcao = "I";
                                break;
                            case Constantes.TIPO_TAREFA.RecuperarTemplatesREP:
                                tipoProcessamento = ProcessoTemplates.recuperar;
                                break;
                            case Constantes.TIPO_TAREFA.SolicitarModeloBio:
                                tipoProcessamento = ProcessoTemplates.ObterModeloFIM;
                                break;
                        }

                        switch (tipoProcessamento)
                        {
                            case ProcessoTemplates.recuperar:
                                // Recovery closes the device connection, saves ModeloFim to the
                                // send rows, then turns the recovered users into template rows
                                // through CarregarUsuariosRep. That call needs this task still at
                                // the head.
                                Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                                _EnvioRepEnt.ModeloFim = Maquina.dicRepsDominio[e.RepId].ModeloFim;
                                _EnvioRepEnt.Rep = e.RepId;
                                _RepDominioEnvio.AtualizarEnvioREPModeloFim(_EnvioRepEnt);
                                CarregarUsuariosRep(e);
                                if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ExportarTemplatesREP)
                                {
                                    if (MaquinaUtils.isRepPlus(_repEntidade.TerminalId) || MaquinaUtils.isInner373(_repEntidade.TerminalId) || MaquinaUtils.isInnerPonto4(_repEntidade.TerminalId))
                                    {
                                        PrepararExportarTemplatesNoRepPlus(Maquina.dicRepsDominio[e.RepId], e.RepId, e.RepDesc);
                                    }
                                    else
                                    {
                                        PrepararExportarTemplatesNoRep(Maquina.dicRepsDominio[e.RepId], e.RepId, e.RepDesc);
                                    }
                                }
                                LogService.getInstance().GravarLog("Tarefa Finalizada " + Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa, e.RepId);
                                // The head is removed directly rather than through
                                // FinalizarTarefa, so the status check, the situacao log and the
                                // LiberarRep there don't run on this path.
                                Maquina.dicRepsDominio[e.RepId].TarefaAbstrata.RemoveAt(0);

                                break;
                            case ProcessoTemplates.excluir:
                            case ProcessoTemplates.importar:
                            case ProcessoTemplates.exportar:
                                // Deletes each listed user's pending row for the action, pops the
                                // head, then closes the template row using the entry's letter.
                                ExcluirTemplatesEnvioRep(e.RepId, tipoAcao);
                                FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                                AtualizarEnvioREPTemplate(e.RepId, acao, "");
                                break;
                            case ProcessoTemplates.ObterModeloFIM:
                                // A model request pops the head first, then saves ModeloTemplate
                                // and closes the row.
                                FinalizarTarefa(e.RepId, e.Msg);
                                _EnvioRepEnt.ModeloTemplate = Maquina.dicRepsDominio[e.RepId].ModeloTemplate;
                                _EnvioRepEnt.Rep = e.RepId;
                                _RepDominioEnvio.AtualizarEnvioREPModeloTemplate(_EnvioRepEnt);
                                AtualizarEnvioREPTemplate(e.RepId, acao, "");
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure inside the success path pops the head and closes the row
                        // with e.Msg.
                        FinalizarTarefa(e.RepId, e.Msg);
                        AtualizarEnvioREPTemplate(e.RepId, acao, e.Msg);
                    }
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    try
                    {
                        string tipoAcao = "";
                        switch (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa)
                        {
                            case Constantes.TIPO_TAREFA.ExcluirTemplatesREP:
                                tipoAcao = "E";
                                break;
                            case Constantes.TIPO_TAREFA.ImportarTemplatesREP:
                                tipoAcao = "R";
                                break;
                            case Constantes.TIPO_TAREFA.ExportarTemplatesREP:
                                tipoAcao = "I";
                                break;
                        }

                        if (tipoAcao.Equals(""))
                        {
                            //exclui registros na tabela de envio templates
                            ExcluirTemplatesEnvioRep(e.RepId, tipoAcao);
                        }
                        // On error the head is popped with fixed log text. The row gets e.Msg, or
                        // "Falha de comunicação" when that is empty. Exceptions here are
                        // swallowed.
                        FinalizarTarefa(e.RepId, "Falha de comunicação");

                        if (e.Msg != "")
                        {
                            AtualizarEnvioREPTemplate(e.RepId, acao, e.Msg);
                        }
                        else
                        {
                            AtualizarEnvioREPTemplate(e.RepId, acao, "Falha de comunicação");
                        }
                    }
                    catch
                    {
                    }
                    break;
                default:
                    // EmProgresso is handled like recovery success, with two differences: the
                    // template row is closed before users are loaded, and the head is removed
                    // through FinalizarTarefa.
                    if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.EmProgresso)
                    {
                        Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].EncerrarConexao();
                        _EnvioRepEnt.ModeloFim = Maquina.dicRepsDominio[e.RepId].ModeloFim;
                        _EnvioRepEnt.Rep = e.RepId;
                        _RepDominioEnvio.AtualizarEnvioREPModeloFim(_EnvioRepEnt);

                        AtualizarEnvioREPTemplate(e.RepId, acao, "");

                        CarregarUsuariosRep(e);

                        if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ExportarTemplatesREP)
                        {
                            if (MaquinaUtils.isRepPlus(_repEntidade.TerminalId) || MaquinaUtils.isInner373(_repEntidade.TerminalId) || MaquinaUtils.isInnerPonto4(_repEntidade.TerminalId))
                            {
                                PrepararExportarTemplatesNoRepPlus(Maquina.dicRepsDominio[e.RepId], e.RepId, e.RepDesc);
                            }
                            else
                            {
                                PrepararExportarTemplatesNoRep(Maquina.dicRepsDominio[e.RepId], e.RepId, e.RepDesc);
                            }
                        }
                        FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    }
                    break;
            }
        }

        /// <summary>
        /// Deletes the pending template row for this REP, action letter and EmpregadoId, one call
        /// per user in the entry's ListaBioAtualiza. That list was set by the latest delete, import
        /// or export builder. An empty list deletes nothing.
        /// </summary>
        private void ExcluirTemplatesEnvioRep(int repId, string acaoTemplate)
        {
            EnvioREP _EnvioREP = new EnvioREP();
            EnvioTemplatesRep _DadosExcTemplatesEnviados;
            foreach (UsuarioBio usuario in Maquina.dicRepsDominio[repId].ListaBioAtualiza)
            {
                _DadosExcTemplatesEnviados = new EnvioTemplatesRep();
                _DadosExcTemplatesEnviados.Rep = repId;
                _DadosExcTemplatesEnviados.Acao = acaoTemplate;
                _DadosExcTemplatesEnviados.empregadoID = usuario.EmpregadoId;
                _EnvioREP.ExcluirTemplatesEnviadosAcao(_DadosExcTemplatesEnviados);
            }
        }

        /// <summary>
        /// Runs when a template task reports its biometric model. It compares the number of pending
        /// "I" template rows with a user limit. For the Plus family the limit is
        /// Empregado.LimiteEmpregadosRepPlus, and exceeding it pops the head. For other terminals
        /// the limit depends on e.ModeloBIO, and exceeding it releases the REP without removing the
        /// task. Both paths close row type 4 with the limit message.
        /// </summary>
        private void _gerenciadorTemplate_OnNotificarModeloBIO(object sender, NotificarModeloBIOEventArgs e)
        {
            RepBase _RepDominio = new RepBase();
            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase _RepEntidade = _RepDominio.PesquisarRepPorID(e.RepId);
            EnvioREP _EnvioRepDominio = new EnvioREP();
            int _totRegistrosTemplates = 0;
            if (MaquinaUtils.isRepPlus(_RepEntidade.TerminalId) || MaquinaUtils.isInner373(_RepEntidade.TerminalId) || MaquinaUtils.isInnerPonto4(_RepEntidade.TerminalId))
            {
                // The Plus count uses the generic Plus query whatever ModeloFim is.
                _totRegistrosTemplates = _EnvioRepDominio.PesquisarEnvioTemplatesREPPorRepPlus(e.RepId, "I").Count;

                if (_totRegistrosTemplates > BrimeNo.GerenciadorRep.Bi.Dominio.Empregado.LimiteEmpregadosRepPlus)
                {
                    // {0} is the count, {1} the limit, {2} the newline placed between the two
                    // sentences. Example: 120 against limit 100 gives "Foram selecionados 120
                    // usuários para o envio.", a newline, then the sentence ending "é 100
                    // usuários".
                    string _msg = string.Format("Foram selecionados {0} usuários para o envio.{2}O limite de usuários deste modelo de equipamento é {1} usuários", _totRegistrosTemplates, BrimeNo.GerenciadorRep.Bi.Dominio.Empregado.LimiteEmpregadosRepPlus, Environment.NewLine);
                    FinalizarTarefa(e.RepId, _msg);
                    AtualizarEnvioREP(e.RepId, 4, _msg);
                }
            }
            else
            {
                _totRegistrosTemplates = _EnvioRepDominio.PesquisarEnvioTemplatesREPPorRep(e.RepId, "I").Count;
                // Limits by ModeloBIO: 1 → 100, 2 → 4000, 4 → 1000, 5 → 5000; any other model is
                // not checked. The test is strictly greater, so ModeloBIO 4 with 1000 rows passes
                // and 1001 fails.
                switch (e.ModeloBIO)
                {
                    case 2:
                        {
                            if (_totRegistrosTemplates > 4000)
                            {
                                EnvironmentHelper.LiberarRep(e.RepId);
                                string _msg = string.Format("Foram selecionados {0} usuários para o envio.{2}O limite de usuários deste modelo de equipamento é {1} usuários", _totRegistrosTemplates, 4000, Environment.NewLine);
                                AtualizarEnvioREP(e.RepId, 4, _msg);
                            }
                            break;
                        }
                    case 1:
                        {
                            if (_totRegistrosTemplates > 100)
                            {
                                EnvironmentHelper.LiberarRep(e.RepId);
                                string _msg = string.Format("Foram selecionados {0} usuários para o envio.{2}O limite de usuários deste modelo de equipamento é {1} usuários", _totRegistrosTemplates, 100, Environment.NewLine);
                                AtualizarEnvioREP(e.RepId, 4, _msg);
                            }
                            break;
                        }
                    case 4:
                        {
                            if (_totRegistrosTemplates > 1000)
                            {
                                EnvironmentHelper.LiberarRep(e.RepId);
                                string _msg = string.Format("Foram selecionados {0} usuários para o envio.{2}O limite de usuários deste modelo de equipamento é {1} usuários", _totRegistrosTemplates, 1000, Environment.NewLine);
                                AtualizarEnvioREP(e.RepId, 4, _msg);
                            }
                            break;
                        }
                    case 5:
                        {
                            if (_totRegistrosTemplates > 5000)
                            {
                                EnvironmentHelper.LiberarRep(e.RepId);
                                string _msg = string.Format("Foram selecionados {0} usuários para o envio.{2}O limite de usuários deste modelo de equipamento é {1} usuários", _totRegistrosTemplates, 5000, Environment.NewLine);
                                AtualizarEnvioREP(e.RepId, 4, _msg);
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// After a recovery, writes one "A" template row per recovered user who matches an employee
        /// of the REP's employer. It first deletes the REP's existing template rows, then reads
        /// ListaUsuariosBio from the head task, casting by family. The deletion happens even when
        /// it returns early for a null list or a head not tagged RecuperarTemplatesREP. Any
        /// exception, including a failed cast, releases the REP and is swallowed.
        /// </summary>
        private void CarregarUsuariosRep(NotificarParaUsuarioEventArgs e)
        {
            try
            {
                RepBase _RepDominio = new RepBase();
                _RepDominio.PesquisarRepPorID(e.RepId);
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregador _EmpregadorDominio = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();
                BrimeNo.GerenciadorRep.Bi.Entidade.Empregador _EmpregadorEntidade = _EmpregadorDominio.PesquisarEmpregadorDeUmREP(e.RepId);
                ExcluirTemplatesRep(Maquina.dicRepsDominio[e.RepId]);
                SortableBindingList<UsuarioBio> _usuarios = null;

                if (MaquinaUtils.isRepPlus(_RepDominio.TipoTerminalId) || MaquinaUtils.isInner373(_RepDominio.TipoTerminalId) ||
                    MaquinaUtils.isInnerPonto4(_RepDominio.TipoTerminalId))
                {
                    _usuarios = ((TarefasBioAbstract)Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0]).ListaUsuariosBio;
                }
                else
                {
                    _usuarios = ((GerenciadorTemplatesBio)Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0]).ListaUsuariosBio;
                }

                if (_usuarios == null)
                {
                    return;
                }

                if (Maquina.dicRepsDominio[e.RepId].TarefaAbstrata[0].TipoTarefa != Constantes.TIPO_TAREFA.RecuperarTemplatesREP)
                {
                    return;
                }

                EnvioREP _EnvioREP = new EnvioREP();
                // Looks up the REP's send row so that _EnvioREP.Id identifies it for the update
                // after the loop.
                _EnvioREP.PesquisarEnvioREPPorRep(e.RepId);

                BrimeNo.GerenciadorRep.Bi.Dominio.Empregado dataEmpregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                // Employees are loaded once and then searched in memory for each user.
                System.Collections.Generic.List<BrimeNo.GerenciadorRep.Bi.Entidade.Empregado> _listaEmp = dataEmpregado.PesquisarListaEmpregadosPorEmpregador(_EmpregadorEntidade.EmpregadorId);
                foreach (UsuarioBio usuarioBio in _usuarios)
                {
                    BrimeNo.GerenciadorRep.Da.Empregado _Empregado = new BrimeNo.GerenciadorRep.Da.Empregado();
                    usuarioBio.EmpregadorID = _EmpregadorEntidade.EmpregadorId;
                    UsuarioBio _outroUsuarioBio = null;
                    // Association key: RepPlus with firmware below 5 matches by Pis, InnerPonto4
                    // or firmware 5 and above by Cpf. Everything else, such as Inner373 below 5,
                    // goes through AssociarEmpregadoBio.
                    if (MaquinaUtils.isRepPlus(_RepDominio.TipoTerminalId) && !VerificarRepV5(_RepDominio.VersaoFWCompleto))
                    {
                        _outroUsuarioBio = _Empregado.AssociarEmpregadoBioPorPis(usuarioBio);
                    }
                    else if (MaquinaUtils.isInnerPonto4(_RepDominio.TipoTerminalId) || VerificarRepV5(_RepDominio.VersaoFWCompleto))
                    {
                        _outroUsuarioBio = _Empregado.AssociarEmpregadoBioPorCpf(usuarioBio);
                    }
                    else
                    {
                        _outroUsuarioBio = _Empregado.AssociarEmpregadoBio(usuarioBio);
                    }

                    EnvioTemplatesRep templatesRepEnt = new EnvioTemplatesRep();

                    BrimeNo.GerenciadorRep.Bi.Entidade.Empregado empregado = null;
                    // The employee lookup uses Cpf under the same InnerPonto4-or-firmware-5
                    // condition and Pis otherwise. Users with no matching employee get no template
                    // row.
                    if (MaquinaUtils.isInnerPonto4(_RepDominio.TipoTerminalId) || VerificarRepV5(_RepDominio.VersaoFWCompleto))
                    {
                        empregado = _listaEmp.Find(x => x.Cpf == usuarioBio.Cpf);
                    }
                    else
                    {
                        empregado = _listaEmp.Find(x => x.Pis == usuarioBio.Pis);
                    }

                    if (empregado != null)
                    {

                        _outroUsuarioBio.Nome = empregado.Nome;
                        _outroUsuarioBio.EmpregadoId = empregado.EmpregadoId;

                        templatesRepEnt.empregadorID = _EmpregadorEntidade.EmpregadorId;
                        templatesRepEnt.Rep = e.RepId;
                        templatesRepEnt.Cartao = _outroUsuarioBio.IdBiometria;
                        // Null template and password values are stored as empty strings, and
                        // Cartao takes the IdBiometria.
                        templatesRepEnt.Template1 = _outroUsuarioBio.Template1 == null ? "" : _outroUsuarioBio.Template1;
                        templatesRepEnt.Template2 = _outroUsuarioBio.Template2 == null ? "" : _outroUsuarioBio.Template2;
                        templatesRepEnt.Nome = _outroUsuarioBio.Nome;
                        templatesRepEnt.Status = 1;
                        templatesRepEnt.Senha = _outroUsuarioBio.Senha == null ? "" : _outroUsuarioBio.Senha;
                        templatesRepEnt.Acao = "A";
                        templatesRepEnt.empregadoID = _outroUsuarioBio.EmpregadoId;
                        templatesRepEnt.TemplatesId = _outroUsuarioBio.Id;
                        _EnvioREP.InserirTemplatesREPAtualizado(templatesRepEnt);
                        // Pauses 10 ms after each insert, so a list of 500 matched users adds
                        // about 5 seconds.
                        System.Threading.Thread.Sleep(10);
                    }

                }
                BrimeNo.GerenciadorRep.Bi.Entidade.EnvioRep _EnvioRepEnt1 = new BrimeNo.GerenciadorRep.Bi.Entidade.EnvioRep();
                _EnvioRepEnt1.Enviado = true;
                _EnvioRepEnt1.ID = _EnvioREP.Id;
                // After the loop, the send row found above is marked Enviado through its Id.
                _EnvioREP.AtualizarEnvioREP(_EnvioRepEnt1);

                return;
            }
            catch
            {
                EnvironmentHelper.LiberarRep(e.RepId);
            }
        }

        /// <summary>
        /// Deletes the REP's template rows, filtered by the entry's RepEnt.EmpregadorId and its
        /// RepId.
        /// </summary>
        private void ExcluirTemplatesRep(RepUtilizado repA)
        {
            EnvioREP _EnvioREP = new EnvioREP();
            EnvioTemplatesRep _EntidadeExc = new EnvioTemplatesRep();
            _EntidadeExc.empregadorID = repA.RepEnt.EmpregadorId;
            _EntidadeExc.Rep = repA.RepId;
            _EnvioREP.ExcluirTemplatesREP(_EntidadeExc);
        }

        /// <summary>
        /// Non-Plus export builder. It reads "I" rows with the generic query and, when nothing is
        /// selected, closes row type 4 rather than the template row. Otherwise it queues a
        /// GerenciadorTemplatesBio with the list in ListaUsuariosBioNoDb after
        /// CarregarMsgSolicitInclusaoUsuarioBio. Any exception is swallowed.
        /// </summary>
        private void PrepararExportarTemplatesNoRep(RepUtilizado repDominio, int RepID, string RepDesc)
        {
            bool selecionado = false;
            int TotSelecionado = 0;
            try
            {
                EnvioREP _RepDominio = new EnvioREP();
                SortableBindingList<UsuarioBio> _usuarios = _RepDominio.PesquisarEnvioTemplatesREPPorRep(RepID, "I");

                foreach (UsuarioBio usuario in _usuarios)
                {
                    selecionado = usuario.Selecionado;
                    if (selecionado)
                        break;
                }

                foreach (UsuarioBio usuario in _usuarios)
                {
                    if (usuario.Selecionado)
                    {
                        TotSelecionado += 1;
                    }
                }

                if (!selecionado)
                {
                    AtualizarEnvioREP(RepID, 4, "");
                }
                else
                {
                    GerenciadorTemplatesBio gerenciadorTemplate = GerenciadorTemplatesBio.getInstance(repDominio);
                    gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                    gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
                    gerenciadorTemplate.ListaUsuariosBioNoDb = _usuarios;
                    gerenciadorTemplate.CarregarMsgSolicitInclusaoUsuarioBio();
                    Maquina.dicRepsDominio[RepID].ListaBioAtualiza = _usuarios;
                    Maquina.dicRepsDominio[RepID].TarefaAbstrata.Add(gerenciadorTemplate);
                    Maquina.dicRepsDominio[RepID].TarefaAbstrata[Maquina.dicRepsDominio[RepID].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ExportarTemplatesREP;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Non-Plus recovery always uses GerenciadorTemplatesBio, whatever ModeloFim is, with the
        /// same handlers and tag as the Plus variant.
        /// </summary>
        private void PrepararRecuperarTemplatesDoRep(RepUtilizado repDominio)
        {
            GerenciadorTemplatesBio gerenciadorTemplate = GerenciadorTemplatesBio.getInstance(repDominio);
            gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
            gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
            Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(gerenciadorTemplate);
            Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.RecuperarTemplatesREP;
        }

        /// <summary>
        /// Non-Plus delete builder. ModeloFim 1 and 2 use the same Cama and Sagem queries as the
        /// Plus builder, and other values use the non-Plus query. There is no Pis rewrite. With
        /// nothing selected it releases the REP and closes row type 4.
        /// </summary>
        private void PrepararExcluirTemplatesNoRep(RepUtilizado repDominio)
        {
            bool selecionado = false;
            EnvioREP _RepDominio = new EnvioREP();
            SortableBindingList<UsuarioBio> _usuarios = null;

            if (repDominio.ModeloFim == 1)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesCamaREPPorRepPlus(repDominio.RepId, "E");
            }
            else if (repDominio.ModeloFim == 2)
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesSagemREPPorRepPlus(repDominio.RepId, "E");
            }
            else
            {
                _usuarios = _RepDominio.PesquisarEnvioTemplatesREPPorRep(repDominio.RepId, "E");
            }

            foreach (UsuarioBio usuario in _usuarios)
            {
                selecionado = usuario.Selecionado;
                if (selecionado)
                    break;
            }

            if (!selecionado)
            {
                EnvironmentHelper.LiberarRep(repDominio.RepId);
                AtualizarEnvioREP(repDominio.RepId, 4, "");
            }
            else
            {
                GerenciadorTemplatesBio gerenciadorTemplate = GerenciadorTemplatesBio.getInstance(repDominio);
                gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
                gerenciadorTemplate.ListaUsuariosBio = _usuarios;
                gerenciadorTemplate.CarregarMsgSolicitExclusaoUsuarioBio();
                Maquina.dicRepsDominio[repDominio.RepId].ListaBioAtualiza = _usuarios;
                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(gerenciadorTemplate);
                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ExcluirTemplatesREP;
            }
        }

        /// <summary>
        /// Non-Plus import builder. It builds the manager with new instead of getInstance and
        /// stamps DataCriacao. With nothing selected it closes the template row for
        /// repDominio.AcaoTemplate.
        /// </summary>
        private void PrepararImportarTemplatesDoRep(RepUtilizado repDominio)
        {
            bool selecionado = false;
            EnvioREP _RepDominio = new EnvioREP();
            SortableBindingList<UsuarioBio> _usuarios = _RepDominio.PesquisarEnvioTemplatesREPPorRep(repDominio.RepId, "R");
            foreach (UsuarioBio usuario in _usuarios)
            {
                selecionado = usuario.Selecionado;
                if (selecionado)
                    break;
            }

            if (!selecionado)
            {
                EnvironmentHelper.LiberarRep(repDominio.RepId);
                AtualizarEnvioREPTemplate(repDominio.RepId, repDominio.AcaoTemplate, "");
            }
            else
            {

                GerenciadorTemplatesBio gerenciadorTemplate = new GerenciadorTemplatesBio(repDominio);
                gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                gerenciadorTemplate.OnNotificarModeloBIO += new EventHandler<NotificarModeloBIOEventArgs>(_gerenciadorTemplate_OnNotificarModeloBIO);
                gerenciadorTemplate.ListaUsuariosBio = _usuarios;
                gerenciadorTemplate.CarregarMsgSolicitUsuarioBio();
                gerenciadorTemplate.DataCriacao = DateTime.Now;

                Maquina.dicRepsDominio[repDominio.RepId].ListaBioAtualiza = _usuarios;

                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Add(gerenciadorTemplate);
                Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata[Maquina.dicRepsDominio[repDominio.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ImportarTemplatesREP;
            }
        }

        #endregion

        #endregion

        #region Coleta AFD

        /// <summary>
        /// Plus collection: manual true is tagged Coleta, false ColetaAutomatica. Processed-record
        /// events keep marking the REP in use. Unlike the non-Plus builder, no connection-closed
        /// handler is attached.
        /// </summary>
        private void PrepararColetarAFDRepPlus(RepUtilizado repAux, bool manual)
        {
            RepBase _RepColeta = repAux;
            GerenciadorColetaAFDRepPlus _Coleta = GerenciadorColetaAFDRepPlus.getInstance(_RepColeta);
            _Coleta.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(coleta_OnNotificarParaUsuario);
            _Coleta.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarBilhetesProcessadosParaUsuario);
            _Coleta.coletaManual = manual;
            Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata.Add(_Coleta);
            if (manual)
            {
                Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Coleta;
            }
            else
            {
                Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ColetaAutomatica;
            }
        }

        /// <summary>
        /// Non-Plus collection also subscribes OnNotificarConexaoEncerrada, which pops the head
        /// through FinalizarTarefa.
        /// </summary>
        private void PrepararColetarAFDRep(RepUtilizado repAux, bool manual)
        {
            RepBase _RepColeta = repAux;
            GerenciadorColetaAFD _Coleta = GerenciadorColetaAFD.getInstance(_RepColeta);
            _Coleta.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(coleta_OnNotificarParaUsuario);
            _Coleta.OnNotificarConexaoEncerrada += new EventHandler<NotificarParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarConexaoEncerrada);
            _Coleta.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarBilhetesProcessadosParaUsuario);
            _Coleta.coletaManual = manual;
            Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata.Add(_Coleta);
            if (manual)
            {
                Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Coleta;
            }
            else
            {
                Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepColeta.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ColetaAutomatica;
            }
        }

        /// <summary>
        /// Pops the head with e.Msg as log text. The removal only happens if the task has left
        /// AguardandoProcessamento.
        /// </summary>
        private void ColetaAutomatica_OnNotificarConexaoEncerrada(object sender, NotificarParaUsuarioEventArgs e)
        {
            FinalizarTarefa(e.RepId, e.Msg);
        }

        /// <summary>
        /// Marks the REP in use each time processed records are reported, the counterpart of the
        /// LiberarRep calls elsewhere.
        /// </summary>
        private void ColetaAutomatica_OnNotificarBilhetesProcessadosParaUsuario(object sender, NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            EnvironmentHelper.SetarRepEmUso(e.RepID);
        }

        #endregion

        #region Alterar empregados

        /// <summary>
        /// With enviarSincronizacao false, only the employees task is queued, untagged, and the
        /// caller tags it AlterarEmpregadosPlus. With true, it applies the same
        /// Sincronizado/chamadaClient guard as the Plus configuration, closing row 7 when the guard
        /// fails. It then queues the same six-task group with employee-change handlers, so success
        /// at ConfigNivelBio closes row 7.
        /// </summary>
        private void AlterarEmpregadosREPPlus(RepUtilizado repDominio, bool enviarSincronizacao, bool chamadaClient)
        {
            RepBase _RepEmpregados = repDominio;
            GerenciadorConfigEmpregadosRepPlus _EmpregadosConfig;

            if (!enviarSincronizacao)
            {
                _EmpregadosConfig = GerenciadorConfigEmpregadosRepPlus.getInstance(_RepEmpregados, enviarSincronizacao);
                _EmpregadosConfig.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(alterarEmpregados_OnNotificarParaUsuario);
                Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Add(_EmpregadosConfig);
                return;
            }

            if (!repDominio.Sincronizado && !chamadaClient)
            {
                AtualizarEnvioREP(_RepEmpregados.RepId, 7, "Não foi possível enviar as configurações para o Rep Plus, pois o leitor não está configurado.");
                return;
            }

            GerenciadorConfigFormatoCartaoREPRepPlus configFormatoCartao = GerenciadorConfigFormatoCartaoREPRepPlus.getInstance(_RepEmpregados);
            configFormatoCartao.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGeraisFormatoCartao_OnNotificarParaUsuario);

            GerenciadorConfigEmpregadorRepPlus configEmpregador = GerenciadorConfigEmpregadorRepPlus.getInstance(_RepEmpregados);
            configEmpregador.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(alterarEmpregados_OnNotificarParaUsuario);

            _EmpregadosConfig = GerenciadorConfigEmpregadosRepPlus.getInstance(_RepEmpregados, enviarSincronizacao);
            _EmpregadosConfig.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(alterarEmpregados_OnNotificarParaUsuario);

            GerenciadorConfigHorarioVeraoREPRepPlus configHorarioVerao = GerenciadorConfigHorarioVeraoREPRepPlus.getInstance(_RepEmpregados);
            configHorarioVerao.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(alterarEmpregados_OnNotificarParaUsuario);

            GerenciadorConfigSenhasREPRepPlus configSenhas = GerenciadorConfigSenhasREPRepPlus.getInstance(_RepEmpregados);
            configSenhas.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(alterarEmpregados_OnNotificarParaUsuario);

            AjusteBiometrico _AjBioEntity = new AjusteBiometrico();

            var dataRepbioDominio = new RepBio();
            var dataRepbioEntidade = dataRepbioDominio.RecuperaAjusteBiometricoPorRep(_RepEmpregados.RepId);

            _AjBioEntity.AjusteBiometricoId = dataRepbioEntidade.AjusteBiometricoId;
            _AjBioEntity.BioCaptura = dataRepbioEntidade.BioCaptura;
            _AjBioEntity.BioDedoDuplicado = dataRepbioEntidade.BioDedoDuplicado;
            _AjBioEntity.BioFiltro = dataRepbioEntidade.BioFiltro;
            _AjBioEntity.BioIdent = dataRepbioEntidade.BioIdent;
            _AjBioEntity.BioIdentCama = dataRepbioEntidade.BioIdentCama;
            _AjBioEntity.BioLeitor = dataRepbioEntidade.BioLeitor;
            _AjBioEntity.BioLFD = dataRepbioEntidade.BioLFD;
            _AjBioEntity.BioTimeOut = dataRepbioEntidade.BioTimeOut;
            _AjBioEntity.BioTimeOutCama = dataRepbioEntidade.BioTimeOutCama;
            _AjBioEntity.BioVerif = dataRepbioEntidade.BioVerif;
            _AjBioEntity.IdentSagem = dataRepbioEntidade.IdentSagem;
            _AjBioEntity.VerifSagem = dataRepbioEntidade.VerifSagem;
            _AjBioEntity.TimeoutSagem = dataRepbioEntidade.TimeoutSagem;
            _AjBioEntity.DedoDuplicadoSagem = dataRepbioEntidade.DedoDuplicadoSagem;

            _AjBioEntity.AdvancedMadchine = dataRepbioEntidade.AdvancedMadchine;
            _AjBioEntity.FFD = dataRepbioEntidade.FFD;

            TarefaAbstrata configNivelBiometria;
            if (_RepEmpregados.TipoTerminalId == 27 || _RepEmpregados.TipoTerminalId == 26 || _RepEmpregados.TipoTerminalId == 32)
            {
                configNivelBiometria = GerenciadorConfigNivelBiometriaRepPlusSagem.getInstance(_RepEmpregados, _AjBioEntity);
            }
            else
            {
                configNivelBiometria = GerenciadorConfigNivelBiometriaRepPlus.getInstance(_RepEmpregados, _AjBioEntity);
            }
            // Only the card-format task keeps configGeraisFormatoCartao; the other five report to
            // alterarEmpregados_OnNotificarParaUsuario.
            configNivelBiometria.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(alterarEmpregados_OnNotificarParaUsuario);

            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Add(configFormatoCartao);
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Configuracoes;
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Add(configEmpregador);
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Empregador;
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Add(_EmpregadosConfig);
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.Empregados;
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Add(configSenhas);
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ConfigSenhas;
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Add(configHorarioVerao);
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.HorarioVerao;
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Add(configNivelBiometria);
            Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_RepEmpregados.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.ConfigNivelBio;

        }

        #endregion

        #region Solicitar chave publica

        /// <summary>
        /// The public-key task subscribes OnNotificarChavePublica, not OnNotificarParaUsuario. The
        /// caller tags it SolicitarChavePublica.
        /// </summary>
        private void PrepararSolicitarChavePublicaREPPlus(RepUtilizado repDominio)
        {
            RepBase _Rep = repDominio;
            GerenciadorChavePublica _ChavePublica = GerenciadorChavePublica.getInstance(_Rep);
            _ChavePublica.OnNotificarChavePublica += new EventHandler<NotificarParaUsuarioEventArgs>(chavePublica_OnNotificarParaUsuario);
            Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata.Add(_ChavePublica);
        }

        #endregion

        #region Solicitar Modelo Biometria

        /// <summary>
        /// The model-request manager is chosen by the current ModeloFim. OnNotificarTipoPlacaFIM
        /// stores the reported value on the entry, and solicitarTemplate reads it on success.
        /// </summary>
        private void PrepararSolicitarModeloBiometriaREPPlus(RepUtilizado repAux)
        {
            var _Rep = repAux;
            var gerenciadorTemplate = DefinirTarefaTemplate(_Rep);
            gerenciadorTemplate.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(solicitarTemplate_OnNotificarParaUsuario);
            gerenciadorTemplate.OnNotificarTipoPlacaFIM += new EventHandler<BrimeNo.GerenciadorRep.Bi.Dominio.NotificarTipoPlacaFIMEventArgs>(gerenciadorTemplate_OnNotificarModeloTemplate);
            Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata.Add(gerenciadorTemplate);
            Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata.Count - 1].TipoTarefa =
                                                                                           Constantes.TIPO_TAREFA.SolicitarModeloBio;
        }

        /// <summary>
        /// Overwrites the entry's ModeloTemplate with TipoPlacaFim; the entry for e.repId must
        /// already exist.
        /// </summary>
        private void gerenciadorTemplate_OnNotificarModeloTemplate(object sender, BrimeNo.GerenciadorRep.Bi.Dominio.NotificarTipoPlacaFIMEventArgs e)
        {
            Maquina.dicRepsDominio[e.repId].ModeloTemplate = e.TipoPlacaFim;
        }

        #endregion

        #region Status Impressora

        /// <summary>
        /// Only RepPlus gets the Plus status manager; Inner373 and InnerPonto4 get the non-Plus
        /// one. The task is set to AguardandoProcessamento explicitly, so ExecutarTarefas will
        /// start it and FinalizarTarefa won't remove it before then. Exceptions are logged.
        /// </summary>
        public void PrepararVerificarStatusPapel(RepUtilizado repAux)
        {
            try
            {
                RepBase _Rep = repAux;
                if (MaquinaUtils.isRepPlus(_Rep.TipoTerminalId))
                {
                    GerenciadorStatusImpressorasREPRepPlus _Status = GerenciadorStatusImpressorasREPRepPlus.getInstance(_Rep);
                    _Status.OnNotificarStatusImpressora += new EventHandler<NotificarStatusImpressoraRepPlusEventArgs>(GerenciadorStatusImpressoras_OnNotificarStatusImpressora);
                    _Status.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(statusPapel_OnNotificarParaUsuario);
                    Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata.Add(_Status);
                }
                else
                {
                    GerenciadorStatusImpressorasREP _Status = GerenciadorStatusImpressorasREP.getInstance(_Rep);
                    _Status.OnNotificarStatusImpressora += new EventHandler<NotificarStatusImpressoraEventArgs>(GerenciadorStatusImpressoras_OnNotificarStatusImpressora);
                    _Status.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(statusPapel_OnNotificarParaUsuario);
                    Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata.Add(_Status);
                }

                Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata.Count - 1].StatusProcesso = Constantes.STATUS_PROCESSO_TAREFA.AguardandoProcessamento;
                Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata[Maquina.dicRepsDominio[_Rep.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Constantes.TIPO_TAREFA.StatusImpressora;
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - PrepararVerificarStatusPapel: " + ex.Message, repAux.RepId);
            }
        }

        /// <summary>
        /// Wraps the single result in a list and stores it. Exceptions are logged with the result's
        /// RepID.
        /// </summary>
        private void GerenciadorStatusImpressoras_OnNotificarStatusImpressora(object sender, NotificarStatusImpressoraEventArgs e)
        {
            System.Collections.Generic.List<ResultadoStatusImpressora> _ListaStatus = new System.Collections.Generic.List<ResultadoStatusImpressora>();
            try
            {
                _ListaStatus.Add(e.Resultado);

                GravaStatusNoBD(e.Resultado.RepID, _ListaStatus);
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - GerenciadorStatusImpressoras_OnNotificarStatusImpressora: " + ex.Message, e.Resultado.RepID);
            }
        }

        /// <summary>
        /// Plus overload with the same behaviour, distinguished by its event-args type and log tag.
        /// </summary>
        private void GerenciadorStatusImpressoras_OnNotificarStatusImpressora(object sender, NotificarStatusImpressoraRepPlusEventArgs e)
        {
            System.Collections.Generic.List<ResultadoStatusImpressora> _ListaStatus = new System.Collections.Generic.List<ResultadoStatusImpressora>();
            try
            {
                _ListaStatus.Add(e.Resultado);
                GravaStatusNoBD(e.Resultado.RepID, _ListaStatus);
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - GerenciadorStatusImpressoras_OnNotificarStatusImpressora_plus: " + ex.Message, e.Resultado.RepID);
            }
        }

        /// <summary>
        /// Replaces a REP's stored paper status by deleting its rows and then inserting the list.
        /// Each step has its own try, so a failed delete is logged and the insert still runs.
        /// </summary>
        private void GravaStatusNoBD(int repId, System.Collections.Generic.List<ResultadoStatusImpressora> lstResult)
        {
            StatusPapelDAO _StatusDao = new StatusPapelDAO();
            try
            {
                _StatusDao.ExcluirStatusPapel(repId);
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - GravaStatusNoBD1: " + ex.Message, repId);
            }
            try
            {
                _StatusDao.InserirListaStatusPapel(lstResult);
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - GravaStatusNoBD2: " + ex.Message, repId);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Starts a REP's head task if it is AguardandoProcessamento, marking it EmProcessamento
        /// first. That stops a repeat call from starting it again and lets FinalizarTarefa remove
        /// it once it reports. Only the head is ever started; later tasks wait until earlier ones
        /// are popped. Whenever the list is nonempty the REP is marked in use, even if the head was
        /// already running.
        /// </summary>
        public void ExecutarTarefas(RepUtilizado repDominio)
        {
            try
            {
                string mensagem = "";
                if (repDominio.TarefaAbstrata.Count > 0)
                {
                    if (repDominio.TarefaAbstrata[0].StatusProcesso == Constantes.STATUS_PROCESSO_TAREFA.AguardandoProcessamento)
                    {
                        repDominio.TarefaAbstrata[0].StatusProcesso = Constantes.STATUS_PROCESSO_TAREFA.EmProcessamento;

                        // Template tasks get a ProcessoTemplates mode and are started through the
                        // family's type: TarefasBioAbstract for the Plus family,
                        // GerenciadorTemplatesBio otherwise. A queued type that doesn't match the
                        // family throws InvalidCastException, which is logged below.
                        if (repDominio.TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ImportarTemplatesREP ||
                                repDominio.TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ExcluirTemplatesREP ||
                              repDominio.TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.ExportarTemplatesREP ||
                                repDominio.TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.RecuperarTemplatesREP ||
                                 repDominio.TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.SolicitarModeloBio)
                        {
                            ProcessoTemplates tipoProcessamento = ProcessoTemplates.nenhum;
                            tipoProcessamento = ProcessarTarefasTemplates(repDominio, tipoProcessamento);
                            mensagem = string.Format("Iniciou a tarefa {0}", repDominio.TarefaAbstrata[0].TipoTarefa.ToString());
                            LogService.getInstance().GravarLog(mensagem, repDominio.RepId);
                            if (MaquinaUtils.isRepPlus(repDominio.TipoTerminalId) || MaquinaUtils.isInner373(repDominio.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repDominio.TipoTerminalId))
                            {
                                ((TarefasBioAbstract)repDominio.TarefaAbstrata[0]).IniciarProcesso(tipoProcessamento);
                            }
                            else
                            {
                                ((BrimeNo.GerenciadorRep.Bi.Dominio.GerenciadorTemplatesBio)repDominio.TarefaAbstrata[0]).IniciarProcesso(tipoProcessamento);
                            }
                        }
                        else
                        {
                            // Other tasks start through the parameterless IniciarProcesso.
                            mensagem = string.Format("Iniciou a tarefa {0}", repDominio.TarefaAbstrata[0].TipoTarefa.ToString());
                            LogService.getInstance().GravarLog(mensagem, repDominio.RepId);
                            repDominio.TarefaAbstrata[0].IniciarProcesso();
                        }
                    }

                    // Runs on every call with a nonempty list, keeping the REP marked in use while
                    // any task remains.
                    EnvironmentHelper.SetarRepEmUso(repDominio.RepId);
                }
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - ExecutarTarefas: " + ex.Message, repDominio.RepId);
            }
        }

        /// <summary>
        /// Maps the head's tag to a mode: ExcluirTemplatesREP → excluir, ImportarTemplatesREP →
        /// importar, ExportarTemplatesREP → exportar, RecuperarTemplatesREP → recuperar,
        /// SolicitarModeloBio → ObterModeloFIM. Any other tag returns the tipoProcessamento passed
        /// in, which ExecutarTarefas sets to nenhum.
        /// </summary>
        private ProcessoTemplates ProcessarTarefasTemplates(RepUtilizado repDominio, ProcessoTemplates tipoProcessamento)
        {
            switch (repDominio.TarefaAbstrata[0].TipoTarefa)
            {
                case Constantes.TIPO_TAREFA.ExcluirTemplatesREP:
                    tipoProcessamento = ProcessoTemplates.excluir;
                    break;
                case Constantes.TIPO_TAREFA.ImportarTemplatesREP:
                    tipoProcessamento = ProcessoTemplates.importar;
                    break;
                case Constantes.TIPO_TAREFA.ExportarTemplatesREP:
                    tipoProcessamento = ProcessoTemplates.exportar;
                    break;
                case Constantes.TIPO_TAREFA.RecuperarTemplatesREP:
                    tipoProcessamento = ProcessoTemplates.recuperar;
                    break;
                case Constantes.TIPO_TAREFA.SolicitarModeloBio:
                    tipoProcessamento = ProcessoTemplates.ObterModeloFIM;
                    break;
            }

            return tipoProcessamento;
        }

        #region Fuso Horario       

        /// <summary>
        /// Handles the time-zone task on row type 12, with the same order as the clock handler:
        /// success closes the row and then pops the head; error releases, pops, then closes.
        /// </summary>
        private void configFuso_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    EnvironmentHelper.LiberarRep(e.RepId);
                    if (e.Msg != "")
                    {
                        AtualizarEnvioREP(e.RepId, 12, e.Msg);
                    }
                    else
                    {
                        AtualizarEnvioREP(e.RepId, 12, "Falha de comunicação");
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    break;

                case EnumEstadoNotificacaoParaUsuario.Processamento:

                    break;

                case EnumEstadoNotificacaoParaUsuario.OcultaInformacoes:

                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    AtualizarEnvioREP(e.RepId, 12, "");
                    FinalizarTarefa(e.RepId, "finalizadoComSucesso");
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    EnvironmentHelper.LiberarRep(e.RepId);
                    FinalizarTarefa(e.RepId, e.Msg);
                    AtualizarEnvioREP(e.RepId, 12, e.Msg);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Public entry for automatic collection. It appends a ColetaAutomatica task without
        /// checking what is already queued, and the task runs once it reaches the head.
        /// </summary>
        public void ColetarRegistrosAFD(RepUtilizado repUtilizado)
        {
            if (MaquinaUtils.isRepPlus(repUtilizado.TipoTerminalId) || MaquinaUtils.isInner373(repUtilizado.TipoTerminalId) || MaquinaUtils.isInnerPonto4(repUtilizado.TipoTerminalId))
            {
                PrepararColetarAFDRepPlus(repUtilizado, false);
            }
            else
            {
                PrepararColetarAFDRep(repUtilizado, false);
            }
        }

        /// <summary>
        /// Saves the public key on the REP's send row. The lookup sets the domain object's Id, and
        /// a new entity with Enviado true and the key is saved under that Id. Exceptions are
        /// logged.
        /// </summary>
        private void AtualizarEnvioREPChavePublica(int RepId, string chavePublica)
        {
            try
            {
                RepBase _Rep = new RepBase();
                _Rep.PesquisarRepPorID(RepId);

                EnvioREP _RepEnv = new EnvioREP();
                _RepEnv.PesquisarEnvioREPPorRep(RepId);
                EnvioRep _envioREP = new EnvioRep();
                _envioREP.Enviado = true;
                _envioREP.Chave_publica_rep_plus = chavePublica;
                _envioREP.ID = _RepEnv.Id;
                _RepEnv.AtualizarEnvioREP(_envioREP);
            }
            catch (Exception ex)
            {
                LogService.getInstance().GravarLog("EXCEPTION - AtualizarEnvioREPChavePublica: " + ex.Message, RepId);
            }
        }

        /// <summary>
        /// Returns true when the major firmware number, the text before the first '.', is 5 or
        /// more. Examples: "5.02" → true, "12.1" → true, "4.99" → false. An empty, null or
        /// non-numeric version throws inside and returns false, as with "v5.1".
        /// </summary>
        private static bool VerificarRepV5(string versaoCompleto)
        {
            try
            {
                string[] s = versaoCompleto.Trim().Split('.');
                if (s.Length <= 0)
                {
                    return false;
                }

                if (int.Parse(s[0]) >= 5)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
