using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BrimeNo.MeldaLix.MsgTcp
{
    /// <summary>
    /// Device data request: the 9-byte header, followed by a 4-byte date.
    /// </summary>
    public class MsgTCP_M01_02_Request_Device_Data : MsgTCPSenior
    {

        #region Informações do Protocolo Senior (Documento de Ref.:DOC-SC-5000-055.01

        private const byte Type = (byte)0x01;                //Tipo de Mensagem para M01_02_Request_Device_Data
        private const byte Id = (byte)0x02;                  //Id para M01-02_Request_Device_Data

        #endregion

        #region Atributos

        private byte[] _date;

        #endregion

        #region Propriedades

        public byte[] Date
        {
            get { return _date; }
            set { _date = value; }
        }
        #endregion

        #region Métodos
        public MsgTCP_M01_02_Request_Device_Data()
        {
            InitConfigAutenticacao();
        }
        /// <summary>
        /// The data argument is stored as the date, and the length is 9 + the date length.
        /// </summary>
        public MsgTCP_M01_02_Request_Device_Data(byte[] data, byte msgNumber)
        {
            InitConfigAutenticacao();
            _msgNumber = msgNumber;
            _date = data;
            
            _msgLength = BitConverter.GetBytes(9 + _date.Length);

        }

        /// <summary>
        /// Yields the 9-byte header (4+1+1+1+2) and the date, as many bytes as the length declares.
        /// </summary>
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

            foreach (byte data in _headerLength)
                yield return data;
            
            // The date is reversed to go out big-endian and restored afterwards.
            System.Array.Reverse(_date);
            foreach (byte data in _date)
                yield return data;
            System.Array.Reverse(_date);
        }

        private void InitConfigAutenticacao()
        {
            _msgType = MsgTCP_M01_02_Request_Device_Data.Type;
            _msgID = MsgTCP_M01_02_Request_Device_Data.Id;
            _msgLength = new byte[4];
            _headerLength = new byte[2];
            _date = new byte[4];
            _headerLength[1] = (byte)9;
        }

        #endregion

    }
}
