using System;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Configuração de cartões especiais (barras 2.0) de um REP, tabela ConfiguracaoBarras20: se o
    /// REP usa o padrão TLM e se ignora o formato padrão.
    /// </summary>
    public class ConfiguracaoBarras20
    {
        /// <summary>Quantas configurações TLM o REP tem.</summary>
        public int VerificarSeExistTLM(int repId)
        {
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM ConfiguracaoBarras20 WHERE RepId = @p0 AND TLM = @p1", repId, true));
        }

        /// <summary>Grava se o REP ignora o formato padrão, na configuração que ele tiver.</summary>
        public int AtualizarIgnoraFTPadrao(int repId, bool ignora)
        {
            return BancoDados.Executar("UPDATE ConfiguracaoBarras20 SET IgnoraFTPadrao = @p0 WHERE RepId = @p1", ignora, repId);
        }

        /// <summary>Grava a configuração de cartões especiais do REP, criando-a quando o REP não tem.</summary>
        public int GravarConfiguracaoBarras20(int repId, bool tlm, bool ignoraFTPadrao)
        {
            ExcluirBarras20(repId);
            return BancoDados.Executar("INSERT INTO ConfiguracaoBarras20 (RepId, TLM, IgnoraFTPadrao) VALUES (@p0, @p1, @p2)", repId, tlm, ignoraFTPadrao);
        }

        public static int ExcluirBarras20(int repId)
        {
            return BancoDados.Executar("DELETE FROM ConfiguracaoBarras20 WHERE RepId = @p0", repId);
        }
    }
}
