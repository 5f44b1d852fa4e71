using System;

namespace BrimeNo.Framework.Core
{
    /// <summary>
    /// Erro tratado da aplicação. As telas mostram a Message e, como detalhe,
    /// InnerException.Data["mensagem"]; por isso a exceção interna sempre leva essa entrada.
    /// </summary>
    public class AppBrimenoException : Exception
    {
        public AppBrimenoException(string mensagem)
            : this(mensagem, new Exception(mensagem))
        {
        }

        public AppBrimenoException(string mensagem, Exception interna)
            : base(mensagem, interna)
        {
            if (interna.Data["mensagem"] == null)
            {
                interna.Data["mensagem"] = interna.Message;
            }
        }
    }
}
