using System.Collections.Generic;
using System.Security.Principal;

namespace BrimeNo.Framework.Seguranca.Bi
{
    /// <summary>
    /// Identidade do operador que entrou. Os dados do operador vão numa lista por posição:
    /// 0 nome, 1 senha, 2 usuário, 3 id (texto), 4 nome do grupo.
    /// </summary>
    public class Identidade : IIdentity
    {
        private readonly List<string> _operadorInfo;

        public Identidade(List<string> operadorInfo)
        {
            _operadorInfo = new List<string>(operadorInfo);
        }

        /// <summary>O usuário (posição 2).</summary>
        public string Name
        {
            get { return GetItemOperadorInfo(2); }
        }

        public string AuthenticationType
        {
            get { return "GerenciadorRep"; }
        }

        public bool IsAuthenticated
        {
            get { return true; }
        }

        public string GetItemOperadorInfo(int posicao)
        {
            return _operadorInfo[posicao];
        }

        public void SetItemOperadorInfo(int posicao, string valor)
        {
            _operadorInfo[posicao] = valor;
        }
    }
}
