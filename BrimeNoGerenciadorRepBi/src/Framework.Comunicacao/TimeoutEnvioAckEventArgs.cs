using System;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// Aviso de que o ACK de uma mensagem enviada não chegou no tempo esperado.
    /// </summary>
    public class TimeoutEnvioAckEventArgs : EventArgs
    {
    }
}
