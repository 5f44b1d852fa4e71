namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Valores de execução compartilhados pelo processo (interface ou serviço): preenchidos na
    /// partida a partir do app.config, do ini e do banco, e lidos por todas as camadas.
    /// </summary>
    public class RegistrySingleton
    {
        private static readonly object _trava = new object();
        private static RegistrySingleton _instancia;

        private RegistrySingleton()
        {
        }

        public static RegistrySingleton GetInstance()
        {
            if (_instancia == null)
            {
                lock (_trava)
                {
                    if (_instancia == null)
                    {
                        _instancia = new RegistrySingleton();
                    }
                }
            }
            return _instancia;
        }

        public static RegistrySingleton Instancia
        {
            get { return GetInstance(); }
        }

        /// <summary>Equipamentos da marca (app.config isBrimeno = 1).</summary>
        public bool EQUIPAMENTO_BRIMENO;
        /// <summary>1 = exportação em arquivo customizado.</summary>
        public int ArquivoCustomizado;
        public int PINGINATIVO;
        public bool GERAR_LOG;
        public bool REDE_REMOTA;
        public bool VALIDAR_SERIAL;
        /// <summary>Tempo base das esperas de comunicação com o REP, em milissegundos.</summary>
        public int TIMEOUT_BASE = 7500;
        /// <summary>Intervalo da verificação automática do papel, em minutos.</summary>
        public int TEMPOSTATUSPAPEL;
        /// <summary>Grupos de REPs e empregados habilitados.</summary>
        public bool UTILIZA_GRUPOS;
        public bool VALIDA_PIS;
        public bool FORMATO_WIEGAND_DEC;
    }
}
