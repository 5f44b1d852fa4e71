namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Parte comum de um dispositivo na resposta de dados de dispositivos: DeviceID (4),
    /// ParentDevice (4, 0 quando não tem pai), DeviceType (1), descrição (texto com tamanho) e o
    /// tamanho (2) dos dados próprios do tipo, que vêm em seguida. Inteiros big-endian.
    /// </summary>
    public class Device
    {
        private int _deviceID;
        private int _parentDevice;
        private byte _deviceType;
        private string _description;
        private int _tamanhoDadosEspecificos;

        /// <summary>
        /// Lê a parte comum e consome-a do buffer. Com descartarDadosEspecificos os dados próprios
        /// do tipo também são consumidos; sem ele ficam no buffer para o DeviceFactory.
        /// </summary>
        public Device(ref byte[] buffer, bool descartarDadosEspecificos)
        {
            _deviceID = Ferramentas.LerInt32(ref buffer);
            _parentDevice = Ferramentas.LerInt32(ref buffer);
            _deviceType = Ferramentas.LerByte(ref buffer);
            _description = Ferramentas.LerTexto(ref buffer);
            _tamanhoDadosEspecificos = Ferramentas.LerUInt16(ref buffer);

            if (descartarDadosEspecificos)
            {
                Ferramentas.DeslocaBufferResposta(ref buffer, _tamanhoDadosEspecificos);
            }
        }

        protected Device(Device device)
        {
            _deviceID = device._deviceID;
            _parentDevice = device._parentDevice;
            _deviceType = device._deviceType;
            _description = device._description;
            _tamanhoDadosEspecificos = device._tamanhoDadosEspecificos;
        }

        public int DeviceID
        {
            get { return _deviceID; }
        }

        public int ParentDevice
        {
            get { return _parentDevice; }
        }

        /// <summary>
        /// Tipo do dispositivo, veja as constantes de DeviceFactory.
        /// </summary>
        public byte DeviceType
        {
            get { return _deviceType; }
        }

        public string Description
        {
            get { return _description; }
        }

        internal int TamanhoDadosEspecificos
        {
            get { return _tamanhoDadosEspecificos; }
        }
    }
}
