/*
 * Reads, inserts and updates the CFG record of a REP in table ArquivoCFG through BancoDados with
 * positional @p parameters. The lookup fills a new entity only when a row exists, so a caller can
 * tell a stored record from a new one and choose between InserirArquivoCFG and
 * AtualizarArquivoCFG. Both writes store a null NomeEmpresa or CFG as an empty string.
 */
using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Arquivo CFG (padrão TLM) de cada REP, tabela ArquivoCFG.
    /// </summary>
    public class ArquivoCFGBI
    {
        /// <summary>O arquivo CFG do REP; ID 0 quando ainda não foi gravado.</summary>
        public Entidade.ArquivoCFGEntity PesquisarArquivoCFGPorRepID(int repId)
        {
            Entidade.ArquivoCFGEntity arquivo = new Entidade.ArquivoCFGEntity();
            // ORDER BY ID together with Rows[0] means that if a REP has several rows, the lowest
            // ID wins and the others are ignored.
            DataTable tabela = BancoDados.Consultar(
                "SELECT ID, RepId, NomeEmpresa, CFG, Tlm10Digitos FROM ArquivoCFG WHERE RepId = @p0 ORDER BY ID", repId);
            if (tabela.Rows.Count > 0)
            {
                DataRow linha = tabela.Rows[0];
                arquivo.ID = RepDados.Inteiro(linha["ID"]);
                arquivo.RepId = RepDados.Inteiro(linha["RepId"]);
                arquivo.NomeEmpresa = RepDados.Texto(linha["NomeEmpresa"]);
                arquivo.CFG = RepDados.Texto(linha["CFG"]);
                arquivo.Tlm10Digitos = RepDados.Logico(linha["Tlm10Digitos"]);
            }
            return arquivo;
        }

        /// <summary>Grava um novo arquivo CFG; o ID novo fica na entidade. Devolve as linhas incluídas.</summary>
        public int InserirArquivoCFG(Entidade.ArquivoCFGEntity arquivo)
        {
            // RETURNING ID makes the insert a scalar query, so the new key comes back in the same
            // call and is written into the passed entity; e.g. a returned 7 sets arquivo.ID to 7
            // and the method returns 1.
            arquivo.ID = Convert.ToInt32(BancoDados.Escalar(
                "INSERT INTO ArquivoCFG (RepId, NomeEmpresa, CFG, Tlm10Digitos) VALUES (@p0, @p1, @p2, @p3) RETURNING ID",
                arquivo.RepId, arquivo.NomeEmpresa ?? string.Empty, arquivo.CFG ?? string.Empty, arquivo.Tlm10Digitos));
            return arquivo.ID > 0 ? 1 : 0;
        }

        /// <summary>
        /// Every column of the row whose ID is arquivo.ID is overwritten, so the entity must carry
        /// an ID from a previous lookup or insert.
        /// </summary>
        public int AtualizarArquivoCFG(Entidade.ArquivoCFGEntity arquivo)
        {
            return BancoDados.Executar(
                "UPDATE ArquivoCFG SET RepId = @p0, NomeEmpresa = @p1, CFG = @p2, Tlm10Digitos = @p3 WHERE ID = @p4",
                arquivo.RepId, arquivo.NomeEmpresa ?? string.Empty, arquivo.CFG ?? string.Empty, arquivo.Tlm10Digitos, arquivo.ID);
        }
    }
}
