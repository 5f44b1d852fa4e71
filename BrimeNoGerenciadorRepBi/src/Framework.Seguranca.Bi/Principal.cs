using System.Collections.Generic;
using System.Security.Principal;
using System.Threading;

namespace BrimeNo.Framework.Seguranca.Bi
{
    /// <summary>
    /// Operador que entrou, com os papéis (id do operador → nome do grupo) e as máscaras de
    /// privilégio por área; o privilégio n é o bit 2^n da máscara.
    /// </summary>
    public class Principal : IPrincipal
    {
        private readonly Identidade _identidade;
        private readonly Dictionary<int, string> _papeis;

        public Principal(Identidade identidade, Dictionary<int, string> papeis, long privilegiosCadastro,
                         long privilegiosConfiguracao, long privilegiosComunicacao, long privilegiosRelatorio)
        {
            _identidade = identidade;
            _papeis = new Dictionary<int, string>(papeis);
            PrivilegiosCadastro = privilegiosCadastro;
            PrivilegiosConfiguracao = privilegiosConfiguracao;
            PrivilegiosComunicacao = privilegiosComunicacao;
            PrivilegiosRelatorio = privilegiosRelatorio;
        }

        public IIdentity Identity
        {
            get { return _identidade; }
        }

        public long PrivilegiosCadastro { get; private set; }
        public long PrivilegiosConfiguracao { get; private set; }
        public long PrivilegiosComunicacao { get; private set; }
        public long PrivilegiosRelatorio { get; private set; }

        /// <summary>O papel é o nome do grupo do operador.</summary>
        public bool IsInRole(string papel)
        {
            return _papeis.ContainsValue(papel);
        }

        /// <summary>
        /// Põe o operador como principal da thread (o contexto o leva às tarefas que ela iniciar);
        /// devolve o principal que a thread tinha antes.
        /// </summary>
        public static IPrincipal SetSegurancaPrincipal(Dictionary<int, string> papeis, List<string> operador, long privilegiosCadastro,
                                                       long privilegiosConfiguracao, long privilegiosComunicacao, long privilegiosRelatorio)
        {
            IPrincipal original = Thread.CurrentPrincipal;
            Principal principal = new Principal(new Identidade(operador), papeis, privilegiosCadastro,
                                                privilegiosConfiguracao, privilegiosComunicacao, privilegiosRelatorio);
            Thread.CurrentPrincipal = principal;
            return original;
        }
    }
}
