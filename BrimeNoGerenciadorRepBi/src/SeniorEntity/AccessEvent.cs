namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Evento de acesso (marcação) notificado ao driver na mensagem M02_01, que tem 53 bytes:
    /// cabeçalho de 9 e 44 de corpo. Os campos guardam os bytes já na ordem do envio (big-endian):
    /// CardReaderDeviceId (4, id Senior do REP), EventDate (4, segundos desde 01/01/1970),
    /// GMTOffset (horas, com sinal), Function, Direction, CardId (8, número do cartão), Online,
    /// EventType, Level, AccessCreditRange, NSR (9 dígitos ASCII) e PIS (12 dígitos ASCII), como no AFD.
    /// </summary>
    public class AccessEvent
    {
        private byte[] _cardReaderDeviceId = new byte[4];
        private byte[] _eventDate = new byte[4];
        private byte _gmtOffset;
        private byte _function;
        private byte _direction;
        private byte[] _cardId = new byte[8];
        private byte _online;
        private byte _eventType;
        private byte _level;
        private byte _accessCreditRange;
        private byte[] _nsr = new byte[9];
        private byte[] _pis = new byte[12];

        public byte[] CardReaderDeviceId
        {
            get { return _cardReaderDeviceId; }
            set { _cardReaderDeviceId = value; }
        }

        public byte[] EventDate
        {
            get { return _eventDate; }
            set { _eventDate = value; }
        }

        public byte GMTOffset
        {
            get { return _gmtOffset; }
            set { _gmtOffset = value; }
        }

        public byte Function
        {
            get { return _function; }
            set { _function = value; }
        }

        public byte Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public byte[] CardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }

        public byte Online
        {
            get { return _online; }
            set { _online = value; }
        }

        public byte EventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        public byte Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public byte AccessCreditRange
        {
            get { return _accessCreditRange; }
            set { _accessCreditRange = value; }
        }

        public byte[] NSR
        {
            get { return _nsr; }
            set { _nsr = value; }
        }

        public byte[] PIS
        {
            get { return _pis; }
            set { _pis = value; }
        }
    }
}
