using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// REP de código de barras: o código da empresa gravado para o REP (-1 = ignorar).
    /// </summary>
    public class RepBarras : RepBase
    {
        public RepBarras()
        {
        }

        public RepBarras(string ip, int porta, int numero, ushort terminalId, string chaveComunicacao, Empregador empregador,
                         string local, string senhaRelogio, string senhaComunic, string senhaBio)
            : base(ip, porta, numero, (int)terminalId, chaveComunicacao, empregador, local, senhaRelogio, senhaComunic, senhaBio,
                   string.Empty, 0, string.Empty, string.Empty, 0, string.Empty)
        {
        }

        /// <summary>Código da empresa deste REP (RepId); -1 quando ignorado ou sem cadastro.</summary>
        public int PesquisarCodigoEmpresa(CommandType tipoComando)
        {
            object codigo = BancoDados.Escalar("SELECT CodEmpresa FROM Rep WHERE RepId = @p0", RepId);
            return codigo == null ? -1 : RepDados.Inteiro(codigo);
        }

        public int AtualizarCodigoEmpresa(Entidade.RepBarras repBarras, CommandType tipoComando)
        {
            return BancoDados.Executar("UPDATE Rep SET CodEmpresa = @p0 WHERE RepId = @p1", repBarras.CodEmpresa, repBarras.RepId);
        }
    }
}
