/*
 * Serializes a device resource status notification (type 3, id 5) into a byte stream by
 * enumeration. The constructors set the shared header fields through InitConfigResourceEvent, and
 * GetEnumerator emits the header and then the ResourceEvent fields in a fixed order.
 */
namespace BrimeNo.MeldaLix.MsgTcp
{
    using System.Collections;
    using System;

    public class MsgTCP_M03_05_Notify_Device_Resource_Status : MsgTCPSenior
    {
        private const byte Type = 3;
        private const byte Id  = 5;
        private ResourceEvent _resourceEvent;

        public ResourceEvent ResourceEvent
        {
            get { return _resourceEvent; }
            set { _resourceEvent = value; }
        }

        /// <summary>
        /// Leaves the length as four zero bytes and no event, so ResourceEvent must be set before
        /// enumerating past the header.
        /// </summary>
        public MsgTCP_M03_05_Notify_Device_Resource_Status()
        {
            InitConfigResourceEvent();
        }

        public MsgTCP_M03_05_Notify_Device_Resource_Status(ResourceEvent evento, byte msgNumber)
        {
            InitConfigResourceEvent();
            _msgNumber = msgNumber;
            // Length is fixed at 21 and is not computed from the event's arrays.
            _msgLength = BitConverter.GetBytes(21);
            _resourceEvent = evento;
        }

        public override IEnumerator GetEnumerator()
        {
            Array.Reverse(_msgLength);
            foreach (var item in _msgLength)
            {
                yield return item;
            }
            // Restores the stored byte order so each enumeration emits the same bytes.
            Array.Reverse(_msgLength);

            yield return _msgNumber;
            yield return _msgType;
            yield return _msgID;

            foreach (var item in _headerLength)
            {
                yield return item;
            }

            foreach (var item in _resourceEvent.DeviceId)
            {
                yield return item;
            }

            foreach (var item in _resourceEvent.EventDate)
            {
                yield return item;
            }

            yield return _resourceEvent.GmtOffSet;

            yield return _resourceEvent.Online;
            yield return _resourceEvent.ResourcePercent;
            yield return _resourceEvent.ResourceType;
        }

        private void InitConfigResourceEvent()
        {
            _msgType = Type;
            _msgID = Id;
            _msgLength = new byte[4];
            _headerLength = new byte[2];
            // Header length bytes become {0, 9}, with the high byte first.
            _headerLength[1] = 9;
        }
    }
}
