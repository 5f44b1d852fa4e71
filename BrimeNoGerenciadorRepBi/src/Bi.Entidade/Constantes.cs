namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Enumerações compartilhadas pela interface, pelo serviço e pelos gerenciadores de REP.
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Tipo de uma tarefa na fila de um REP. Onde há tipo de registro de EnvioRep
        /// correspondente, o valor é o mesmo (Configuracoes = 1, HorarioVerao = 6, ...).
        /// </summary>
        public enum TIPO_TAREFA
        {
            Configuracoes = 1,
            TesteConexao = 2,
            Relogio = 3,
            /// <summary>Coleta de AFD pedida (manual).</summary>
            Coleta = 5,
            HorarioVerao = 6,
            AlterarEmpregadosPlus = 7,
            SolicitarChavePublica = 8,
            SolicitarModeloBio = 10,
            /// <summary>Verificação do papel da impressora.</summary>
            StatusImpressora = 11,
            Fuso = 12,
            Empregador = 13,
            Empregados = 14,
            ConfiguracoesGerais = 15,
            ConfigSenhas = 16,
            ConfigNivelBio = 17,
            /// <summary>Coleta de AFD automática (por intervalo, horário ou nuvem).</summary>
            ColetaAutomatica = 18,
            RecuperarTemplatesREP = 19,
            ExportarTemplatesREP = 20,
            ExcluirTemplatesREP = 21,
            ImportarTemplatesREP = 22,
            /// <summary>Coleta de bilhetes (REP sem AFD).</summary>
            COLETA_BILHETE = 23,
            /// <summary>Importação completa das marcações.</summary>
            IMP_COMPLETA_MARCACAO = 24,
            CapturarDigitosBIO = 25,
            CapturarFace = 26
        }

        /// <summary>
        /// Andamento de uma tarefa na fila: só a primeira tarefa da fila é iniciada, e só quando
        /// está aguardando.
        /// </summary>
        public enum STATUS_PROCESSO_TAREFA
        {
            AguardandoProcessamento,
            EmProcessamento
        }

        /// <summary>
        /// Tipo de arquivo exportado. AFD, AFDINMETRO, CUSTOM e NUVEM são os tipos de
        /// ArquivoBilhete (AFD e AFDINMETRO valem 0 e 1, as posições da lista de tipos da
        /// exportação); TODOS_REG, INMETRO e CUSTOMIZADO são os de ParametrosExportacaoAFD.
        /// MANUAL e AUTOMATICO dizem como a exportação de um REP é disparada.
        /// </summary>
        public enum TIPO_ARQUIVO
        {
            AFD = 0,
            AFDINMETRO = 1,
            CUSTOM = 2,
            NUVEM = 3,
            TODOS_REG = 4,
            INMETRO = 5,
            CUSTOMIZADO = 6,
            MANUAL = 7,
            AUTOMATICO = 8
        }

        /// <summary>
        /// Registros lidos na exportação de AFD.
        /// </summary>
        public enum ARQUIVO_AFD
        {
            TODOS_REG_AFD,
            ARQUIVO_CUSTOMIZADO
        }

        /// <summary>
        /// Situação da coleta automática de um REP: COLETADO enquanto recebe registros, OK ou ERRO
        /// ao terminar.
        /// </summary>
        public enum RESULTADO_COLETA
        {
            COLETADO,
            OK,
            ERRO
        }

        /// <summary>
        /// Intervalos especiais da coleta automática (ColetaAutomatica.ColetaAutoIntervaloIndex).
        /// </summary>
        public enum INTERVALO_COLETA
        {
            /// <summary>Coleta instantânea, a cada passagem.</summary>
            COLETA_POR_DEMANDA = 25
        }

        public enum STATUS_COMUNICACAO
        {
            SEM_COMUNICACAO,
            ERRO_COMUNICACAO,
            SEM_RESPOSTA
        }

        /// <summary>
        /// Estado de uma impressora do REP.
        /// </summary>
        public enum STATUS_IMPRESSORA
        {
            IPM_INDEFINIDA,
            IPM_VERIFICANDO,
            Ocupado,
            Instalada,
            NivelPapelBaixo,
            PapelInclinado,
            PapelEnroscado,
            Power_Off
        }

        /// <summary>
        /// Estado de uma impressora do Rep Plus.
        /// </summary>
        public enum STATUS_IMPRESSORA_REP_PLUS
        {
            IPM_INDEFINIDA,
            IPM_VERIFICANDO,
            IPM_OCUPADA,
            Instalada,
            NaoInstalada,
            SemPapel,
            NivelPapelBaixo,
            PapelInclinado,
            PapelEnroscado,
            AguardandoRetirarEnroscado,
            TampaAberta,
            Inativa,
            Erro
        }

        /// <summary>
        /// Andamento da verificação do papel de um REP.
        /// </summary>
        public enum STATUS_PROCESSO_VERIFICA_IMPRESSORA
        {
            AGUARDANDO_VERIFICACAO,
            EXECUTANDO_VERIFICACAO_PAPEL,
            Finalizado_Erro_Comunicação
        }

        /// <summary>
        /// Produto de origem da base de digitais importada, na ordem da lista da tela.
        /// </summary>
        public enum PRODUTO
        {
            /// <summary>Gerenciador de Inners 5.</summary>
            INNER_50 = 0,
            /// <summary>Gerenciador Inner Pro.</summary>
            INNER_10 = 1
        }
    }
}
