namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Configuração da conexão com o driver Senior (endereço, driver, certificado e logs).
    /// </summary>
    public class ConfigSenior
    {
        private string _ip;
        private int _port;
        private int _driverId;
        private string _caminhoCer;
        private bool _envioAutomaticoEventos;
        private bool _geracaoLogsHabilitado;

        /// <summary>
        /// Endereço IP literal do driver (lido com IPAddress.Parse).
        /// </summary>
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public int DriverId
        {
            get { return _driverId; }
            set { _driverId = value; }
        }

        /// <summary>
        /// Arquivo do certificado cujo texto é enviado na autenticação.
        /// </summary>
        public string CaminhoCer
        {
            get { return _caminhoCer; }
            set { _caminhoCer = value; }
        }

        public bool EnvioAutomaticoEventos
        {
            get { return _envioAutomaticoEventos; }
            set { _envioAutomaticoEventos = value; }
        }

        public bool GeracaoLogsHabilitado
        {
            get { return _geracaoLogsHabilitado; }
            set { _geracaoLogsHabilitado = value; }
        }
    }
}
