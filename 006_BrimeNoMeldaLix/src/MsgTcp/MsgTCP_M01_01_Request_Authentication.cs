/*
 * Builds the authentication request: a 10-byte header followed by a 2-byte driver ID and the
 * certificate bytes. The constructor records the ID and certificate and computes the total length.
 * GetEnumerator then yields the fields in sending order, reversing the multi-byte numeric fields
 * so they go out in the opposite byte order from BitConverter's. The parameterless constructor
 * leaves Certificado null, so it must be set before enumerating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BrimeNo.SeniorEntity;

namespace BrimeNo.MeldaLix.MsgTcp
{
    public class MsgTCP_M01_01_Request_Authentication : MsgTCPSenior
    {

        #region Informações do Protocolo Senior (Documento de Ref.:DOC-SC-5000-055.01

        private const byte Type = (byte)0x01;                //Tipo de Mensagem para M01_01_Request_Device_Authentication
        private const byte Id = (byte)0x01;                  //Id para M01-01_Request_Device_Authentication

        #endregion

        #region Atributos

        private byte[] _driverId;
        private byte[] _certificado;

        #endregion

        #region Propriedades

        public byte[] DriverId
        {
            get { return _driverId; }
            set { _driverId = value; }
        }
        public byte[] Certificado
        {
            get { return _certificado; }
            set { _certificado = value; }
        }

        #endregion

        #region Métodos
        public MsgTCP_M01_01_Request_Authentication()
        {
            InitConfigAutenticacao();
        }
        public MsgTCP_M01_01_Request_Authentication(int driverId, byte[] certificado)
        {
            InitConfigAutenticacao();
            
            
            byte[] driverIdInBytes = BitConverter.GetBytes(driverId);
            // Only the first two bytes of the int are kept, which are the low-order ones on a
            // little-endian host. IDs above 65535 therefore lose their high bytes; for example,
            // 300 gives 2C 01.
            System.Array.Copy(driverIdInBytes,_driverId,2);
            
            _certificado = certificado;

            // Length is 10 header bytes plus 2 ID bytes plus the certificate, e.g. 28 for a
            // 16-byte certificate. A null certificate throws here.
            _msgLength = BitConverter.GetBytes(10 + _driverId.Length + certificado.Length);

        }

        public override IEnumerator GetEnumerator()
        {
            //Os dados serão enviados assim como especificado no Documento de Ref.: DOC-SC-5000-055.01
            System.Array.Reverse(_msgLength);
            foreach (byte data in _msgLength)
                yield return data;
            System.Array.Reverse(_msgLength);

            yield return _msgNumber;
            
            // This protocol version byte makes the header one byte longer than in the other
            // messages, which is why the header length is 10.
            yield return _protocolVersion;
            yield return _msgType;
            yield return _msgID;

            byte[] hLen = _headerLength;
            foreach (byte data in hLen)
                yield return data;

            // Reversed in place for output and reversed back afterwards, so the field is in host
            // order between enumerations; 300 goes out as 01 2C. The restoring reversal runs only
            // if enumeration continues that far.
            System.Array.Reverse(_driverId);
            byte[] drIDLen = _driverId;
            foreach (byte data in drIDLen)
                yield return data;

            System.Array.Reverse(_driverId);
            byte[] cert = _certificado;
            foreach (byte data in cert)
                yield return data;
            
        }

        private void InitConfigAutenticacao()
        {
            _msgType = MsgTCP_M01_01_Request_Authentication.Type;
            _msgID = MsgTCP_M01_01_Request_Authentication.Id;
            _driverId = new Byte[2];
            _msgLength = new byte[4];
            _headerLength = new byte[2];
            _msgNumber = 0x01;
           
            _headerLength[1] = (byte)10;
        }

        #endregion

    }
}
