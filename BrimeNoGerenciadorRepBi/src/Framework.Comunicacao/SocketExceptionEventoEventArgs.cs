using System;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// Erro de socket ocorrido na recepção: o código do socket (0 quando não veio de um socket) e
    /// o motivo.
    /// </summary>
    public class SocketExceptionEventoEventArgs : EventArgs
    {
        private int _codigoErro;
        private EnumMsgErro _msgErro;

        public SocketExceptionEventoEventArgs(int codigoErro, EnumMsgErro msgErro)
        {
            _codigoErro = codigoErro;
            _msgErro = msgErro;
        }

        public int CodigoErro
        {
            get { return _codigoErro; }
        }

        public EnumMsgErro MsgErro
        {
            get { return _msgErro; }
        }
    }
}
