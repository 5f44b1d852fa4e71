/*
 * Proximity REP that adds no members of its own.
 */
namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// REP de proximidade.
    /// </summary>
    public class RepProx : RepBase
    {
        /// <summary>
        /// The terminal id arrives as ushort and is widened to int; the six trailing base arguments
        /// are passed as empty strings and zeros.
        /// </summary>
        public RepProx(string ip, int porta, int numero, ushort terminalId, string chaveComunicacao, Empregador empregador,
                       string local, string senhaRelogio, string senhaComunic, string senhaBio)
            : base(ip, porta, numero, (int)terminalId, chaveComunicacao, empregador, local, senhaRelogio, senhaComunic, senhaBio,
                   string.Empty, 0, string.Empty, string.Empty, 0, string.Empty)
        {
        }
    }
}
