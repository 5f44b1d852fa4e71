/*
 * Base for Senior TCP messages. It holds header fields as raw bytes and leaves serialization to
 * subclasses, whose GetEnumerator yields the message bytes in send order. The protocol version
 * starts at 5 and is read-only, and type and ID have only getters, so only subclasses set them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.MeldaLix.MsgTcp
{
    [Serializable]
    public abstract class MsgTCPSenior
    {
        protected byte _protocolVersion = 5;

        /// <summary>
        /// Stored as byte arrays, so each subclass decides the byte order.
        /// </summary>
        protected byte[] _msgLength;
        protected byte _msgNumber;

        protected byte _msgType;
        protected byte _msgID;

        protected byte[] _headerLength;

        public abstract IEnumerator GetEnumerator();

        public byte[] MsgLength
        {
            get { return this._msgLength; }
            set { this._msgLength = value;}
        }

        public byte MsgNumber
        {
            get { return this._msgNumber; }
            set { this._msgNumber = value; }
        }

        public byte ProtocolVersion
        {
            get { return _protocolVersion; }
        }

        public byte Type
        {
            get { return _msgType; }
        }

        public byte ID
        {
            get { return _msgID; }
        }

        public byte[] HeaderLength
        {
            get { return this._headerLength; }
            set { this._headerLength = value; }
        }
    }
}
