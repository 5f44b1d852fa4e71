using System;
using System.Collections.Generic;

namespace BrimeNo.MeldaLix
{
    /// <summary>
    /// Outgoing queue in first-in first-out order; every access is locked on the queue, so
    /// producers and senders may run on different threads.
    /// </summary>
    public class ManagerEnvelope
    {
        private readonly Queue<EnvelopeSenior> _envelopeParaEnvioQueue = new Queue<EnvelopeSenior>();

        ///<summary>
        ///Adiciona envelope a ser enviado
        ///<summary/>        
        public void AddEnvelopeParaEnvio(EnvelopeSenior envelope)
        {
            lock (_envelopeParaEnvioQueue)
                _envelopeParaEnvioQueue.Enqueue(envelope);
        }

        ///<summary>
        ///Retorna o envelope a ser enviado, caso há envelopes disponíveis pra enviar
        ///<summary/>             
        public EnvelopeSenior GetEnvelopeParaEnvio()
        {
            // Returns null instead of throwing when the queue is empty.
            EnvelopeSenior envelope = null;

            lock (_envelopeParaEnvioQueue)
                if (_envelopeParaEnvioQueue.Count > 0)
                    envelope = _envelopeParaEnvioQueue.Dequeue();

            return envelope;
        }
              

        public void EliminarEnvelope()
        {
            lock (_envelopeParaEnvioQueue)
            {
                _envelopeParaEnvioQueue.Clear();
            }
        }

        /// <summary>
        /// The answer may be stale as soon as the lock is released; use GetEnvelopeParaEnvio's null
        /// result as the real check.
        /// </summary>
        public Boolean EnvelopeParaEnvioDisponivel
        {
            get
            {
                bool disponivel;

                lock (_envelopeParaEnvioQueue)
                    disponivel = _envelopeParaEnvioQueue.Count > 0;

                return disponivel;
            }
        }
    }

    public class ManagerEnvelopeRecebido
    {
        private List<EnvelopeSenior> _envelopeRecebidoLst = new List<EnvelopeSenior>();

        ///<summary>
        ///Retorna todos os envelope recebido do buffer.
        ///<summary/>  
        public List<EnvelopeSenior> EnvelopesRecebidos
        {
            get
            {
                List<EnvelopeSenior> envelopeLst;

                // Returns a copy taken under the lock, so callers may enumerate it
                // while envelopes are added concurrently.
                lock (_envelopeRecebidoLst)
                    envelopeLst = new List<EnvelopeSenior>(_envelopeRecebidoLst);

                return envelopeLst;


            }
        }

        /// <summary>
        /// Adiciona envelope ao final da lista de envelopes recebidos
        /// </summary>
        /// <param name="envelope"></param>
        public void AddEnvelopeRecebido(EnvelopeSenior envelope)
        {
            lock (_envelopeRecebidoLst)
                _envelopeRecebidoLst.Add(envelope);
        }
    }
}
