/*
 * Builds the acknowledgement message, type 0 and ID 0, that echoes a message number. GetEnumerator
 * yields nine bytes: the 4-byte length in reversed array order, then the number, type and ID, then
 * the header length [0, 9]. The length value 9 equals that count, 4 + 1 + 1 + 1 + 2, and the
 * version byte is not sent.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.MeldaLix.MsgTcp
{
    public class MsgTCP_R00_00_ACK : MsgTCPSenior
    {
        private const byte Type = 0x00;
        private const byte Id = 0x00;

        /// <summary>
        /// GetEnumerator needs the arrays that InitConfigACK sets, and only the msgNumber
        /// constructor sets them.
        /// </summary>
        public MsgTCP_R00_00_ACK()
        {
        }

        public MsgTCP_R00_00_ACK(byte msgNumber)
        {
            InitConfigACK();
            this._msgNumber = msgNumber;
        }

        public override IEnumerator GetEnumerator()
        {
            // On a little-endian machine GetBytes(9) is 09 00 00 00, so reversing sends 00 00 00
            // 09. The second Reverse restores the field for the next enumeration.
            Array.Reverse(this._msgLength);

            foreach (byte item in this._msgLength)
            {
                yield return item;
            }
            Array.Reverse(this._msgLength);

            yield return this._msgNumber;
            yield return this._msgType;
            yield return this._msgID;

            foreach (byte item in this._headerLength)
            {
                yield return item;
            }
        }
        private void InitConfigACK()
        {
            this._msgType = MsgTCP_R00_00_ACK.Type;
            this._msgID = MsgTCP_R00_00_ACK.Id;
            _msgLength = new byte[4];
            _headerLength = new byte[2];
            _headerLength[1] = (byte)9;
            this._msgLength = BitConverter.GetBytes(Convert.ToInt32(9));
        }
    }
}
