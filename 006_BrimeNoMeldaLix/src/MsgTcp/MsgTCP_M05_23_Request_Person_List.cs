/*
 * Builds the request for a person list: a 9-byte header and a 4-byte date and time, then three
 * counted sections of card reader device IDs, person records and card IDs. Each count is a byte
 * array in host order. Setting a count recomputes the total length, and GetEnumerator yields the
 * header, then each count followed by that many entries from the matching list. Counts and lists
 * are set separately, so a caller must keep each list at least as long as its count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BrimeNo.MeldaLix.MsgTcp
{
    public class MsgTCP_M05_23_Request_Person_List : MsgTCPSenior
    {

        #region Informações do Protocolo Senior (Documento de Ref.:DOC-SC-5000-055.01

        private const byte Type = (byte)0x05;                //Tipo de Mensagem
        private const byte Id = (byte)23;                    //Comando para solicitar lista de Pessoas

        #endregion

        #region Atributos

        private byte[] _datetime;
        private byte[] _cardReaderDeviceCount;
        /// <summary>
        /// The length assumes each reader ID is 4 bytes, each person record 23 and each card ID 8.
        /// The lists themselves do not check this.
        /// </summary>
        private List<byte[]> _lstCardReaderDeviceID = new List<byte[]>();
        private byte[] _personCount;
        private List<byte[]> _lstPerson = new List<byte[]>();
        private byte[] _cardCount;
        private List<byte[]> _lstCardID = new List<byte[]>();

        #endregion

        #region Propriedades

        public byte[] DateTime
        {
            get { return _datetime; }
            set { _datetime = value; }
        }
        public byte[] CardReaderDeviceCount
        {
            get { return _cardReaderDeviceCount; }
            // The assigned array must have at least 2 bytes, because the length recompute reads it
            // with ToInt16. The list setters do not recompute the length.
            set { _cardReaderDeviceCount = value; AtualizaMsgLen(); }
        }
        public List<byte[]> LstCardReaderDeviceID
        {
            get { return _lstCardReaderDeviceID; }
            set { _lstCardReaderDeviceID = value; }
        }
        public byte[] PersonCount
        {
            get { return _personCount; }
            // Must have at least 4 bytes, because it is read with ToInt32, both here and when
            // enumerating.
            set { _personCount = value; AtualizaMsgLen(); }
        }
        public List<byte[]> LstPerson
        {
            get { return _lstPerson; }
            set { _lstPerson = value; }
        }
        public byte[] CardCount
        {
            get { return _cardCount; }
            set { _cardCount = value; AtualizaMsgLen(); }
        }
        public List<byte[]> LstCardID
        {
            get { return _lstCardID; }
            set { _lstCardID = value; }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// This constructor does not compute the length, so it stays all zeros until a count is
        /// set.
        /// </summary>
        public MsgTCP_M05_23_Request_Person_List()
        {
            InitConfigAutenticacao();
            
        }

        /// <summary>
        /// The default counts are zero, so the length is 9+4+2+4+4 = 23 bytes. The length is
        /// recomputed from the counts each time a count is set.
        /// </summary>
        public MsgTCP_M05_23_Request_Person_List(byte msgNumber)
        {
            InitConfigAutenticacao();
            _msgNumber = msgNumber;
            AtualizaMsgLen();
        }

        private void AtualizaMsgLen()
        {
            // Example: 2 readers, 1 person and 3 cards give 9+4+2+8+4+23+4+24 = 78. The date size
            // is taken as it is at this moment, since the DateTime setter does not trigger a
            // recompute.
            _msgLength = BitConverter.GetBytes(9 + _datetime.Length + _cardReaderDeviceCount.Length +  (BitConverter.ToInt16(_cardReaderDeviceCount, 0) * 4) +
                           _personCount.Length + (BitConverter.ToInt32(_personCount, 0) * 23) +
                                     _cardCount.Length + (BitConverter.ToInt32(_cardCount, 0) * 8));    
        }
        
        public override IEnumerator GetEnumerator()
        {
            //Os dados serão enviados assim como especificado no Documento de Ref.: DOC-SC-5000-055.01
            System.Array.Reverse(_msgLength);
            foreach (byte data in _msgLength)
                yield return data;
            System.Array.Reverse(_msgLength);

            yield return _msgNumber;

            yield return _msgType;
            yield return _msgID;

            byte[] hLen = _headerLength;
            foreach (byte data in hLen)
                yield return data;

            System.Array.Reverse(_datetime);
            foreach (byte data in _datetime)
                yield return data;
            System.Array.Reverse(_datetime);

            System.Array.Reverse(_cardReaderDeviceCount);
            foreach (byte data in _cardReaderDeviceCount)
                yield return data;
            System.Array.Reverse(_cardReaderDeviceCount);

            // The bound is read after the count has been reversed back, so it uses the host-order
            // value. Having fewer list entries than the count throws ArgumentOutOfRangeException.
            for (int i = 0; i < BitConverter.ToInt16(_cardReaderDeviceCount, 0); i++)
            {
                foreach (byte data in _lstCardReaderDeviceID[i])
                    yield return data;
            }

            System.Array.Reverse(_personCount);
            foreach (byte data in _personCount)
                yield return data;
            System.Array.Reverse(_personCount);

            for (int i = 0; i < BitConverter.ToInt32(_personCount, 0); i++)
            {
                // Person records are yielded exactly as stored, without the reversal applied to
                // the counts.
                foreach (byte data in _lstPerson[i])
                    yield return data;
            }

            System.Array.Reverse(_cardCount);
            foreach (byte data in _cardCount)
                yield return data;
            System.Array.Reverse(_cardCount);


            for (int i = 0; i < BitConverter.ToInt32(_cardCount, 0); i++)
            {
                foreach (byte data in _lstCardID[i])
                    yield return data;
            }

        }

        private void InitConfigAutenticacao()
        {
            _msgType = MsgTCP_M05_23_Request_Person_List.Type;
            _msgID = MsgTCP_M05_23_Request_Person_List.Id;
            _msgLength = new byte[4];
            _headerLength = new byte[2];
            _datetime = new byte[4];
            _cardReaderDeviceCount = new byte[2];
            _personCount = new byte[4];
            _cardCount = new byte[4];
            // 9 covers the header: 4 length bytes plus number, type and ID, plus 2 header-length
            // bytes. The high byte stays zero, so this field needs no reversal.
            _headerLength[1] = (byte)9;
        }

        #endregion

    }
}
