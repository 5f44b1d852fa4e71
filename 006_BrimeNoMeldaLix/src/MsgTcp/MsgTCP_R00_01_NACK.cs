using System;
using BrimeNo.Framework.Comunicacao;

namespace BrimeNo.MeldaLix.MsgTcp
{
    public class MsgTCP_R00_01_NACK : MsgTCPSenior
    {
        private const Byte Type = 0x00;
        private const Byte Id = 0x01;

        public MsgTCP_R00_01_NACK()
        {

        }
        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="msgNumber">Valor do MsgNumber</param>
        public MsgTCP_R00_01_NACK(byte msgNumber)
        {
            this.InitConfigNACK();
            this._msgNumber = msgNumber;
        }

        /// <summary>
        /// Enumera os bytes da mensagem NACK
        /// </summary>
        /// <returns></returns>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            // The length is stored little-endian and reversed to send it big-endian, then restored
            // so repeated enumeration emits the same bytes.
            Array.Reverse(_msgLength);
            foreach (byte b1 in _msgLength)
            {
                yield return b1;
            }
            Array.Reverse(_msgLength);
            yield return _msgNumber;
            yield return _msgType;
            yield return _msgID;
            foreach (byte b2 in _headerLength)
            {
                yield return b2;
            }
            // Final zero byte closes the message body; with 4 length, 3 id and 2 header bytes the
            // total is 10 bytes.
            yield return Convert.ToByte(0);
        }

       
        /// <summary>
        /// Inicializa as variáveis de configuração deste Envelope
        /// </summary>
        private void InitConfigNACK()
        {
            this._msgType = Type;
            this._msgID = Id;

            this._msgLength = new byte[4];

            this._headerLength = new byte[2];
            // Header length is 9, big-endian in two bytes: 00 09.
            this._headerLength[1] = 0x09;

            // Replaces the array created above; the declared length is 10, the 9-byte header and
            // the zero byte after it.
            this._msgLength = BitConverter.GetBytes(Convert.ToInt32(0x0A));

        }
        //=========================================================
    }
}
