/*
 * Wraps one application message and turns it into the bytes that are sent. GetArrayBytes copies
 * the message number from MsgAplicacao, sizes a buffer from that message's length field, and fills
 * the buffer by enumerating the message.
 */
using System;
using BrimeNo.SeniorEntity;
using BrimeNo.MeldaLix.MsgTcp;

namespace BrimeNo.MeldaLix
{
    public class EnvelopeSenior
    {
        // Atributos
        public byte[] msgLength;
        public byte msgNumber;
        public byte msgType;
        public byte msgID;
        public byte[] HeaderLength;
        public byte[] MsgAplicacaoEmBytes;
        public MsgTCPSenior MsgAplicacao;
        public EnumEstadoEnvelopeSenior ResultadoEstadoEnvelope;

        // Métodos
        public EnvelopeSenior()
        {
            InicializaEnvelope();
        }

        private void InicializaEnvelope()
        {
            this.msgLength = new Byte[4];
            this.msgNumber = 0x01;
            this.msgID = 0x00;
            this.msgType = 0x00;
            this.HeaderLength = new Byte[2];
            // The state starts as Erro until other code sets it.
            this.ResultadoEstadoEnvelope = EnumEstadoEnvelopeSenior.Erro;
        }

        /// <summary>
        /// Retorna um array contendo os dados da aplicação. 
        /// Atribui o msgNumber conforme a mensagem da aplicaçao.
        /// </summary>
        /// <returns></returns>
        public byte[] GetArrayBytes()
        {
            msgNumber = MsgAplicacao.MsgNumber;
            int iEnvelopeSize = 0;
            int iMsgNumber = 0;

            // MsgLength is read in host order. That holds because the messages reverse it only
            // while it is being enumerated. For example, a length of 9 gives a 9-byte buffer.
            iEnvelopeSize += BitConverter.ToInt32(MsgAplicacao.MsgLength, 0);
            
            byte[] resultado = new byte[iEnvelopeSize];
            try
            {
                // MsgAplicacao must be set beforehand. If the message yields more bytes than its
                // length declares, the index overflows and the exception is rethrown unchanged. If
                // it yields fewer, the tail of the buffer stays zero.
                foreach (byte data in this.MsgAplicacao)
                {
                    resultado[iMsgNumber] = data;
                    iMsgNumber++;
                }
            }
            catch (Exception)
            {

                throw;
            }

            return resultado;
        }

    }

}
