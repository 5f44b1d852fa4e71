namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Tecnologia biométrica da resposta de dados de dispositivos: 5 bytes lidos do início do
    /// buffer, sem consumi-lo (quem chama desloca o buffer): id (1), formato do template (2) e
    /// tamanho do template (2), big-endian.
    /// </summary>
    public class BiometricTechnology
    {
        private byte _technologyId;
        private int _templateFormat;
        private int _templateSize;

        public BiometricTechnology(byte[] buffer)
        {
            _technologyId = buffer[0];
            _templateFormat = (buffer[1] << 8) | buffer[2];
            _templateSize = (buffer[3] << 8) | buffer[4];
        }

        public byte TechnologyId
        {
            get { return _technologyId; }
        }

        public int TemplateFormat
        {
            get { return _templateFormat; }
        }

        public int TemplateSize
        {
            get { return _templateSize; }
        }
    }
}
