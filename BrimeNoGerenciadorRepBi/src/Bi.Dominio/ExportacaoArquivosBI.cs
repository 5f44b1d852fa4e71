/*
 * Keeps the saved file-export parameters as one row of the ExportacaoArquivos table.
 * PesquisarExportacao reads the first row and maps its columns through the RepDados converters,
 * giving null when the table is empty. SalvarExportacao updates the row and inserts only when the
 * update affected nothing, so repeated saves reuse the same row instead of adding more.
 */
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Últimos parâmetros da exportação de arquivos (no máximo uma linha na tabela ExportacaoArquivos).
    /// </summary>
    public static class ExportacaoArquivosBI
    {
        /// <summary>Os parâmetros gravados; null quando nenhuma exportação foi gravada.</summary>
        public static Entidade.ExportacaoArquivos PesquisarExportacao()
        {
            DataTable tabela = BancoDados.Consultar(
                "SELECT EmpregadorId, RepId, TipoExportacao, Formato, LocalArquivo, Periodo, DataDe, DataAte FROM ExportacaoArquivos");
            if (tabela.Rows.Count == 0)
                return null;

            // Only the first row is read. Any further rows are ignored.
            DataRow linha = tabela.Rows[0];
            Entidade.ExportacaoArquivos exportacao = new Entidade.ExportacaoArquivos();
            exportacao.empregadorId = RepDados.Inteiro(linha["EmpregadorId"]);
            exportacao.repId = RepDados.Inteiro(linha["RepId"]);
            exportacao.tipoExportacao = RepDados.Inteiro(linha["TipoExportacao"]);
            exportacao.formato = RepDados.Texto(linha["Formato"]);
            exportacao.localArquivo = RepDados.Texto(linha["LocalArquivo"]);
            exportacao.periodo = RepDados.Logico(linha["Periodo"]);
            exportacao.dataDe = RepDados.Texto(linha["DataDe"]);
            exportacao.dataAte = RepDados.Texto(linha["DataAte"]);
            return exportacao;
        }

        /// <summary>Grava os parâmetros no lugar dos anteriores.</summary>
        public static void SalvarExportacao(Entidade.ExportacaoArquivos exportacao)
        {
            // Null strings are stored as empty text. One array feeds both statements because @p0
            // to @p7 appear in the same order in each.
            object[] valores =
            {
                exportacao.empregadorId, exportacao.repId, exportacao.tipoExportacao, exportacao.formato ?? string.Empty,
                exportacao.localArquivo ?? string.Empty, exportacao.periodo, exportacao.dataDe ?? string.Empty, exportacao.dataAte ?? string.Empty
            };
            // The UPDATE has no WHERE, so it rewrites every existing row. A result of 0 means the
            // table is empty.
            if (BancoDados.Executar(
                    "UPDATE ExportacaoArquivos SET EmpregadorId = @p0, RepId = @p1, TipoExportacao = @p2, Formato = @p3, " +
                    "LocalArquivo = @p4, Periodo = @p5, DataDe = @p6, DataAte = @p7", valores) == 0)
            {
                // This runs only on the first save into an empty table.
                BancoDados.Executar(
                    "INSERT INTO ExportacaoArquivos (EmpregadorId, RepId, TipoExportacao, Formato, LocalArquivo, Periodo, DataDe, DataAte) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", valores);
            }
        }
    }
}
