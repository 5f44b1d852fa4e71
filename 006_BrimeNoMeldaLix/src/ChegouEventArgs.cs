/*
 * Hold the data passed to this library's event handlers: received envelopes (plain,
 * acknowledgement and negative acknowledgement), connection outcomes, counts of received or saved
 * records, and text for a label. Each class derives from EventArgs and takes all its values
 * through the constructor. The envelope classes expose their value read-only. The others also have
 * public setters, so a handler can change a value that later handlers of the same event will then
 * see.
 */
using System;
using BrimeNo.SeniorEntity;

namespace BrimeNo.MeldaLix
{
    /// <summary>
    /// Wraps a received envelope. EnvelopeSenior is a class, so handlers share the same instance
    /// and see any later changes made to it.
    /// </summary>
    public class ChegouEnvelopeSeniorEventArgs : EventArgs
    {
        // Para adicionar novos atributos, os parametros do construtor
        // devem ser alterados juntamente.
        private EnvelopeSenior _envelope;

        public ChegouEnvelopeSeniorEventArgs(EnvelopeSenior envelope)
        {
            _envelope = envelope;
        }

        public EnvelopeSenior Envelope
        {
            get { return _envelope; }
        }
    }

    /// <summary>
    /// Same shape as the envelope event data above, but the envelope is exposed through Data rather
    /// than Envelope.
    /// </summary>
    public class ChegouAckSeniorEventArgs : EventArgs
    {
        EnvelopeSenior _envelope;

        public ChegouAckSeniorEventArgs(EnvelopeSenior envelope)
        {
            _envelope = envelope;
        }

        public EnvelopeSenior Data
        {
            get { return _envelope; }
        }
    }

    /// <summary>
    /// Identical to the acknowledgement class. Only the type tells a negative acknowledgement
    /// apart.
    /// </summary>
    public class ChegouNackSeniorEventArgs : EventArgs
    {
        EnvelopeSenior _envelope;

        public ChegouNackSeniorEventArgs(EnvelopeSenior envelope)
        {
            _envelope = envelope;
        }

        public EnvelopeSenior Data
        {
            get { return _envelope; }
        }

    }

    /// <summary>
    /// Msg accompanies the connection outcome. The constructor stores whatever it gets, so Msg may
    /// be null.
    /// </summary>
    public class ConexaoSeniorEventArgs : EventArgs
    {
        private bool _sucesso;
        private string _msg;


         public bool Sucesso
        {
            get { return _sucesso; }
            set { _sucesso = value; }
        }
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        public ConexaoSeniorEventArgs(bool sucesso, string msg)
        {
            _msg = msg;
            _sucesso = sucesso;
        }
    }

    /// <summary>
    /// Sucesso and QtdRegistros are stored as given, with no check on the count's range.
    /// </summary>
    public class OnRecebeuEmpregadosEventArgs : EventArgs
    {
        private bool _sucesso;
        private int _qtdRegistros;

        public bool Sucesso
        {
            get { return _sucesso; }
            set { _sucesso = value; }
        }
        public int QtdRegistros
        {
            get { return _qtdRegistros; }
            set { _qtdRegistros = value; }
        }
        public OnRecebeuEmpregadosEventArgs(bool sucesso, int qtdRegistros)
        {
            _qtdRegistros = qtdRegistros;
            _sucesso = sucesso;
        }
    }


    public class OnRecebeuDispositivosEventArgs : EventArgs
    {
        private bool _sucesso;
        private int _qtdRegistros;

        public bool Sucesso
        {
            get { return _sucesso; }
            set { _sucesso = value; }
        }
        public int QtdRegistros
        {
            get { return _qtdRegistros; }
            set { _qtdRegistros = value; }
        }

        public OnRecebeuDispositivosEventArgs(bool sucesso, int qtdRegistros)
        {
            _qtdRegistros = qtdRegistros;
            _sucesso = sucesso;
        }
    }

    public class OnNotificaGravacaoEmpregadosEventArgs : EventArgs
    {
        private bool _finalizado;
        private int _qtdRegistros;

   public bool Finalizado
        {
            get { return _finalizado; }
            set { _finalizado = value; }
        }
        public int QtdRegistros
        {
            get { return _qtdRegistros; }
            set { _qtdRegistros = value; }
        }
        /// <summary>
        /// The first argument, although named sucesso, is stored as Finalizado.
        /// </summary>
        public OnNotificaGravacaoEmpregadosEventArgs(bool sucesso, int qtdRegistros)
        {
            _qtdRegistros = qtdRegistros;
            _finalizado = sucesso;
        }
    }


        /// <summary>
        /// Holds only the label text, which may be null because the constructor stores whatever it
        /// gets.
        /// </summary>
        public class OnUpdateLabelEventArgs : EventArgs
    {
        private string _msg;
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        public OnUpdateLabelEventArgs(string msg)
        {
            _msg = msg;
        }
    }
}
