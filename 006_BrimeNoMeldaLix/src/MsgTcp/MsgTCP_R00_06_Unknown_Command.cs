/*
 * Builds the unknown-command reply, a message made only of the 9-byte header. The numbered
 * constructor sets type 0x00, ID 0x06, the header length and a total length of 9. GetEnumerator
 * yields these in sending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BrimeNo.MeldaLix.MsgTcp
{
    public class MsgTCP_R00_06_Unknown_Command : MsgTCPSenior
    {

        #region Informações do Protocolo Senior (Documento de Ref.:DOC-SC-5000-055.01

        private const byte Type = (byte)0x00;                //Tipo de Mensagem para MsgTCP_R00_06_Unknown_Command
        private const byte Id = (byte)0x06;                 //Id para MsgTCP_R00_06_Unknown_Command

        #endregion

        #region Métodos
        /// <summary>
        /// Leaves type, ID and both lengths as the base class provides them, since the init method
        /// isn't called.
        /// </summary>
        public MsgTCP_R00_06_Unknown_Command()
        {
        }
        public MsgTCP_R00_06_Unknown_Command(byte msgNumber)
        {
            InitConfigUnknownCommand();            
            _msgNumber = msgNumber;
        }

        /// <summary>
        /// With message number 5 on a little-endian host, this yields 00 00 00 09 05 00 06 00 09,
        /// exactly the 9 bytes that GetArrayBytes allocates.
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

            byte[] hLen = _headerLength;
            foreach (byte data in hLen)
                yield return data;
            
        }

        private void InitConfigUnknownCommand()
        {
            _msgType = MsgTCP_R00_06_Unknown_Command.Type;
            _msgID = MsgTCP_R00_06_Unknown_Command.Id;
            _msgLength = new byte[4];
            _headerLength = new byte[2];
            _headerLength[1] = (byte)9;
            _msgLength = BitConverter.GetBytes(9);
        }

        #endregion

    }
}
