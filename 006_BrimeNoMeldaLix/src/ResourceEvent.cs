namespace BrimeNo.MeldaLix
{
    /// <summary>
    /// Evento de recurso de um REP (falta de papel) notificado ao driver na mensagem M03_05, com os
    /// bytes já na ordem do envio (big-endian): DeviceId (4, id Senior do REP), EventDate (4,
    /// segundos desde 01/01/1970), GmtOffSet (horas, com sinal), Online, ResourcePercent e
    /// ResourceType.
    /// </summary>
    public class ResourceEvent
    {
        private byte[] _deviceId = new byte[4];
        private byte[] _eventDate = new byte[4];
        private byte _gmtOffSet;
        private byte _online;
        private byte _resourcePercent;
        private byte _resourceType;

        public byte[] DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }

        public byte[] EventDate
        {
            get { return _eventDate; }
            set { _eventDate = value; }
        }

        public byte GmtOffSet
        {
            get { return _gmtOffSet; }
            set { _gmtOffSet = value; }
        }

        public byte Online
        {
            get { return _online; }
            set { _online = value; }
        }

        public byte ResourcePercent
        {
            get { return _resourcePercent; }
            set { _resourcePercent = value; }
        }

        public byte ResourceType
        {
            get { return _resourceType; }
            set { _resourceType = value; }
        }
    }
}
