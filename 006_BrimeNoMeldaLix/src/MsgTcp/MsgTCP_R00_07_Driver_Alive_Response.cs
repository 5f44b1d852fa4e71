namespace BrimeNo.MeldaLix.MsgTcp
{
    using System.Collections;
    using System;

    /// <summary>
    /// Objeto utilizado para a resposta da Mensagem de "DriverStatus" Sonic -> Cliente TCP
    /// </summary>
    public class MsgTCP_R00_07_Driver_Alive_Response : MsgTCPSenior
    {
        private const byte Type = 0;
        private const byte Id  = 7;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public MsgTCP_R00_07_Driver_Alive_Response()
        {
        }

        /// <summary>
        /// Construtor padrão com descrição
        /// </summary>
        /// <param name="msgNumber">Numero da Mensagem usado como id</param>
        public MsgTCP_R00_07_Driver_Alive_Response(byte msgNumber)
        {
            InitConfigKeepAlive();
            _msgNumber = msgNumber;
        }

        public override IEnumerator GetEnumerator()
        {
            // BitConverter gives bytes in machine order, little-endian on Windows; reversing sends
            // the length big-endian, e.g. 9 goes out as 00 00 00 09.
            Array.Reverse(_msgLength);
            foreach (var item in _msgLength)
            {
                yield return item;
            }
            // Reverses back so the array is in machine order again and the next enumeration sends
            // the same bytes.
            Array.Reverse(_msgLength);

            yield return _msgNumber;
            yield return _msgType;
            yield return _msgID;

            foreach (var item in _headerLength)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Header of 9 bytes: 4 length, number, type, id and 2 header-length bytes; the keep-alive
        /// has no body, so its length is also 9.
        /// </summary>
        private void InitConfigKeepAlive()
        {
            _msgType = Type;
            _msgID  = Id;
            _msgLength = new byte[4];
            _headerLength = new byte[2];
            // Header length is two bytes, high byte first, so 9 goes out as 00 09.
            _headerLength[1] = 9;
            _msgLength = BitConverter.GetBytes(Convert.ToInt32(9));
        }
    }
}
