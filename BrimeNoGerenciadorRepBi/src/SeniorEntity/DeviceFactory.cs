namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Completa um dispositivo lido pela parte comum com os dados próprios do seu tipo.
    /// </summary>
    public static class DeviceFactory
    {
        /// <summary>
        /// Gerenciador: o REP, que vira REP e empregador no banco.
        /// </summary>
        public const byte DISPOSITIVO_GERENCIADOR = 1;
        /// <summary>
        /// Leitora ligada a um gerenciador (ParentDevice).
        /// </summary>
        public const byte DISPOSITIVO_LEITORA = 2;

        /// <summary>
        /// Consome do buffer os dados próprios do tipo do dispositivo. Um gerenciador volta como
        /// ManagerDevice; os outros tipos voltam como o próprio dispositivo.
        /// </summary>
        public static Device CreateDevice(Device device, ref byte[] buffer)
        {
            byte[] dados = new byte[device.TamanhoDadosEspecificos];
            System.Array.Copy(buffer, dados, dados.Length);
            Ferramentas.DeslocaBufferResposta(ref buffer, dados.Length);

            if (device.DeviceType == DISPOSITIVO_GERENCIADOR)
            {
                return new ManagerDevice(device, dados);
            }
            return device;
        }
    }
}
