namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Dispositivo gerenciador (o REP) com o seu empregador. Dados próprios do tipo, em ordem:
    /// IP (4), porta (2), número do terminal (2), tipo do terminal (1), número de série (texto),
    /// local (texto), id Senior do empregador (4), razão social (texto), tipo do documento (1:
    /// 1 CNPJ, 2 CPF), documento (texto) e CEI (texto).
    /// </summary>
    public class ManagerDevice : Device
    {
        private string _ipAddress;
        private int _port;
        private int _terminalNumber;
        private int _terminalType;
        private string _serialNumber;
        private string _location;
        private int _employerId;
        private string _employerName;
        private byte _employerDocumentType;
        private string _employerDocument;
        private string _employerCEI;

        internal ManagerDevice(Device device, byte[] dados) : base(device)
        {
            _ipAddress = dados[0] + "." + dados[1] + "." + dados[2] + "." + dados[3];
            Ferramentas.DeslocaBufferResposta(ref dados, 4);
            _port = Ferramentas.LerUInt16(ref dados);
            _terminalNumber = Ferramentas.LerUInt16(ref dados);
            _terminalType = Ferramentas.LerByte(ref dados);
            _serialNumber = Ferramentas.LerTexto(ref dados);
            _location = Ferramentas.LerTexto(ref dados);
            _employerId = Ferramentas.LerInt32(ref dados);
            _employerName = Ferramentas.LerTexto(ref dados);
            _employerDocumentType = Ferramentas.LerByte(ref dados);
            _employerDocument = Ferramentas.LerTexto(ref dados);
            _employerCEI = Ferramentas.LerTexto(ref dados);
        }

        public string IPAddress
        {
            get { return _ipAddress; }
        }

        public int Port
        {
            get { return _port; }
        }

        public int TerminalNumber
        {
            get { return _terminalNumber; }
        }

        /// <summary>
        /// Id do tipo de terminal (tabela TipoTerminal).
        /// </summary>
        public int TerminalType
        {
            get { return _terminalType; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        public string Location
        {
            get { return _location; }
        }

        /// <summary>
        /// Id Senior do empregador; 0 quando o REP não tem empregador.
        /// </summary>
        public int EmployerId
        {
            get { return _employerId; }
        }

        public string EmployerName
        {
            get { return _employerName; }
        }

        /// <summary>
        /// 1 quando EmployerDocument é um CNPJ, 2 quando é um CPF.
        /// </summary>
        public byte EmployerDocumentType
        {
            get { return _employerDocumentType; }
        }

        public string EmployerDocument
        {
            get { return _employerDocument; }
        }

        public string EmployerCEI
        {
            get { return _employerCEI; }
        }
    }
}
