/*
 * Loads and saves the one-row ColetaAutomatica configuration, and decides whether the current
 * machine may run the collection. Reading converts each column through RepDados into a new entity.
 * Saving has no WHERE clause, so it rewrites every row the table holds. PermissaoColeta queries
 * the table again on each call, so it sees the machine name most recently saved.
 */
using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Configuração da coleta automática (linha única da tabela ColetaAutomatica) e a permissão
    /// desta máquina para coletar.
    /// </summary>
    public static partial class ColetaAutomatica
    {
        public static Entidade.ColetaAutomatica PesquisarColetaAutomatica()
        {
            // Rows[0] requires the table to hold at least one row; on an empty table the indexer
            // throws instead of returning defaults.
            DataRow linha = BancoDados.Consultar(
                "SELECT ColetaAutoHabilitada, ColetaProgHabilitada, ColetaAutoIntervaloIndex, ColetaAutoUltimaColeta, ColetaProgHorario1, " +
                "ColetaProgHorario2, ColetaProgHorario3, ColetaProgHorario4, NomeMaquina, Servidor, GerarArquivoAFD, GerarLog, " +
                "VerificarStatusPapel FROM ColetaAutomatica").Rows[0];

            Entidade.ColetaAutomatica coleta = new Entidade.ColetaAutomatica();
            coleta.ColetaAutoHabilitada = RepDados.Logico(linha["ColetaAutoHabilitada"]);
            coleta.ColetaProgHabilitada = RepDados.Logico(linha["ColetaProgHabilitada"]);
            coleta.ColetaAutoIntervaloIndex = RepDados.Inteiro(linha["ColetaAutoIntervaloIndex"]);
            // The last-collection time is read with the date converter and written back by
            // AlterarColetaAutomatica as given, so a save keeps it only if the caller passes the
            // loaded value back.
            coleta.ColetaAutoUltimaColeta = RepDados.Data(linha["ColetaAutoUltimaColeta"]);
            // The four scheduled times stay as text here; nothing in this class parses or
            // validates them.
            coleta.ColetaProgHorario1 = RepDados.Texto(linha["ColetaProgHorario1"]);
            coleta.ColetaProgHorario2 = RepDados.Texto(linha["ColetaProgHorario2"]);
            coleta.ColetaProgHorario3 = RepDados.Texto(linha["ColetaProgHorario3"]);
            coleta.ColetaProgHorario4 = RepDados.Texto(linha["ColetaProgHorario4"]);
            coleta.NomeMaquina = RepDados.Texto(linha["NomeMaquina"]);
            coleta.Servidor = RepDados.Logico(linha["Servidor"]);
            coleta.GerarArquivoAFD = RepDados.Logico(linha["GerarArquivoAFD"]);
            coleta.GerarLog = RepDados.Logico(linha["GerarLog"]);
            coleta.VerificarStatusPapel = RepDados.Logico(linha["VerificarStatusPapel"]);
            return coleta;
        }

        /// <summary>
        /// True when at least one row was affected. Null text fields are written as empty strings,
        /// so NomeMaquina reads back as "" rather than null, and PermissaoColeta then treats it as
        /// no machine chosen.
        /// </summary>
        public static bool AlterarColetaAutomatica(Entidade.ColetaAutomatica coleta)
        {
            return BancoDados.Executar(
                "UPDATE ColetaAutomatica SET ColetaAutoHabilitada = @p0, ColetaProgHabilitada = @p1, ColetaAutoIntervaloIndex = @p2, " +
                "ColetaAutoUltimaColeta = @p3, ColetaProgHorario1 = @p4, ColetaProgHorario2 = @p5, ColetaProgHorario3 = @p6, " +
                "ColetaProgHorario4 = @p7, NomeMaquina = @p8, Servidor = @p9, GerarArquivoAFD = @p10, GerarLog = @p11, " +
                "VerificarStatusPapel = @p12",
                coleta.ColetaAutoHabilitada, coleta.ColetaProgHabilitada, coleta.ColetaAutoIntervaloIndex, coleta.ColetaAutoUltimaColeta,
                coleta.ColetaProgHorario1 ?? string.Empty, coleta.ColetaProgHorario2 ?? string.Empty,
                coleta.ColetaProgHorario3 ?? string.Empty, coleta.ColetaProgHorario4 ?? string.Empty, coleta.NomeMaquina ?? string.Empty,
                coleta.Servidor, coleta.GerarArquivoAFD, coleta.GerarLog, coleta.VerificarStatusPapel) > 0;
        }

        /// <summary>
        /// Esta máquina pode coletar: nenhuma máquina foi escolhida para a coleta, ou a escolhida é
        /// esta.
        /// </summary>
        public static bool PermissaoColeta()
        {
            string nomeMaquina = PesquisarColetaAutomatica().NomeMaquina;
            // A blank name, e.g. "   ", trims to length 0 and lets any machine collect; otherwise
            // the name is upper-cased and trimmed before EnvironmentHelper.VerifyMachineName
            // compares it.
            return nomeMaquina.Trim().Length == 0 || EnvironmentHelper.VerifyMachineName(nomeMaquina.ToUpper().Trim());
        }
    }
}
