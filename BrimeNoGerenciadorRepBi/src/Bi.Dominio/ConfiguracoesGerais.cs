/*
 * Reads and writes the one-row ConfiguracoesGerais table, and copies the remote-network option
 * into every row of ConfiguracaoRep. Reading takes the first row and converts each column through
 * RepDados into a new entity. Neither update has a WHERE clause, so each write applies to all rows
 * of its table.
 */
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Configurações gerais do sistema (linha única da tabela ConfiguracoesGerais).
    /// </summary>
    public class ConfiguracoesGerais
    {
        public Entidade.ConfiguracoesGerais PesquisarConfigGerais()
        {
            // Rows[0] requires the row to exist; an empty table makes the indexer throw.
            DataRow linha = BancoDados.Consultar(
                "SELECT TempoStatusPapel, UnificaColetaAFD, DuasDigitais, FormatoWiegandDec, GrupoEmpregados, RedeRemota, ValidaPis " +
                "FROM ConfiguracoesGerais").Rows[0];

            Entidade.ConfiguracoesGerais configuracoes = new Entidade.ConfiguracoesGerais();
            configuracoes.TempoStatusPapel = RepDados.Inteiro(linha["TempoStatusPapel"]);
            configuracoes.UnificaColetaAFD = RepDados.Logico(linha["UnificaColetaAFD"]);
            configuracoes.DuasDigitais = RepDados.Logico(linha["DuasDigitais"]);
            configuracoes.FormatoWiegandDec = RepDados.Logico(linha["FormatoWiegandDec"]);
            configuracoes.GrupoEmpregados = RepDados.Logico(linha["GrupoEmpregados"]);
            configuracoes.RedeRemota = RepDados.Logico(linha["RedeRemota"]);
            configuracoes.ValidaPis = RepDados.Logico(linha["ValidaPis"]);
            return configuracoes;
        }

        public int AtualizarConfiguracoesGerais(Entidade.ConfiguracoesGerais configuracoes)
        {
            // Returns whatever BancoDados.Executar reports, unchanged; with no WHERE clause every
            // row takes these values.
            return BancoDados.Executar(
                "UPDATE ConfiguracoesGerais SET TempoStatusPapel = @p0, UnificaColetaAFD = @p1, DuasDigitais = @p2, " +
                "FormatoWiegandDec = @p3, GrupoEmpregados = @p4, RedeRemota = @p5, ValidaPis = @p6",
                configuracoes.TempoStatusPapel, configuracoes.UnificaColetaAFD, configuracoes.DuasDigitais,
                configuracoes.FormatoWiegandDec, configuracoes.GrupoEmpregados, configuracoes.RedeRemota, configuracoes.ValidaPis);
        }

        /// <summary>Leva a opção de rede remota a todos os REPs; devolve 1 quando gravada, também sem REP cadastrado.</summary>
        public int AtualizarRepsConfiguracoesGeraisRedeRemota(Entidade.ConfiguracoesGerais configuracoes)
        {
            // The affected count is discarded, so the method returns 1 whether or not any REP row
            // exists. Only RedeRemota is touched; the other per-REP settings keep their values.
            BancoDados.Executar("UPDATE ConfiguracaoRep SET RedeRemota = @p0", configuracoes.RedeRemota);
            return 1;
        }
    }
}
