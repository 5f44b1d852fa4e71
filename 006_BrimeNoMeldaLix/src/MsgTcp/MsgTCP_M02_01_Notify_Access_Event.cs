/*
 * Builds an access-event notification (type 0x02, id 0x01) and enumerates its bytes in wire order:
 * the 4-byte big-endian length, message number, type, id, the 2-byte header length, then the
 * AccessEvent fields one after another. The order of the yields is the wire order, so moving a
 * field in GetEnumerator moves it in the sent bytes.
 */
using System;
using BrimeNo.SeniorEntity;

namespace BrimeNo.MeldaLix.MsgTcp
{
    public class MsgTCP_M02_01_Notify_Access_Event : MsgTCPSenior
    {
        private const Byte Type = 0x02;
        private const byte Id = 0x01;

        private AccessEvent _accessEvent;

        public AccessEvent AccessEvent
        {
            get { return _accessEvent; }
            set { _accessEvent = value; }
        }
        
        public MsgTCP_M02_01_Notify_Access_Event()
        {
            this.InitConfigAccessEvent();
        }        
        /// <summary>
        /// Sets the declared total length to 53 bytes. The parameterless constructor leaves
        /// AccessEvent null, so enumerating its bytes fails until it is assigned.
        /// </summary>
        public MsgTCP_M02_01_Notify_Access_Event(AccessEvent evento, byte msgNumber)
        {
            this.InitConfigAccessEvent();
            this._msgNumber = msgNumber;
            this._msgLength = BitConverter.GetBytes(53);
            this._accessEvent = evento;            
        }

        public override System.Collections.IEnumerator GetEnumerator()
        {
            // The length array is reversed in place for output and reversed back after its four
            // bytes are yielded, so the field keeps BitConverter order between enumerations. On a
            // little-endian machine, 53 is stored as 35 00 00 00 and goes out as 00 00 00 35.
            Array.Reverse(_msgLength);
            foreach (byte b0 in _msgLength)
            {
                yield return b0;
            }
            Array.Reverse(_msgLength);
            yield return _msgNumber;
            yield return _msgType;
            yield return _msgID;

            #region [ INÍCIO-CABEÇALHO DA MENSAGEM]
            foreach (byte b1 in _headerLength)
            {
                yield return b1;
            }
            foreach (byte b2 in _accessEvent.CardReaderDeviceId)
            {
                yield return b2;
            }
            foreach (byte b3 in _accessEvent.EventDate)
            {
                yield return b3;
            }
            yield return _accessEvent.GMTOffset;
            yield return _accessEvent.Function;
            yield return _accessEvent.Direction;            
            foreach (byte b12 in _accessEvent.CardId)
            {
                yield return b12;
            }
            yield return _accessEvent.Online;
            yield return _accessEvent.EventType;
            yield return _accessEvent.Level;
            yield return _accessEvent.AccessCreditRange;
            foreach (byte b14 in _accessEvent.NSR)
            {
                yield return b14;
            }
            foreach (byte b4 in _accessEvent.PIS)
            {
                yield return b4;
            }
            #endregion
        }

        private void InitConfigAccessEvent()
        {
            this._msgType = Type;
            this._msgID = Id;

            this._msgLength = new byte[4];

            this._headerLength = new byte[2];
            // The header length bytes 00 09, read big-endian, give 9, the size of the fixed
            // header.
            this._headerLength[1] = 0x09;
        }
    }
}
