/*
 * Reads and writes the four AFD generation times. Neither query has a WHERE clause, so the read
 * takes the first row and the update changes every row of the table.
 */
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Horários de geração do arquivo AFD (linha única da tabela HorarioGerarArquivoAFD).
    /// </summary>
    public static class HorarioGerarArquivoAFD
    {
        public static Entidade.HorarioGerarArquivoAFD PesquisarHorarioGerarArquivoAFD()
        {
            // If the table has no rows, Rows[0] throws.
            DataRow linha = BancoDados.Consultar("SELECT Horario1, Horario2, Horario3, Horario4 FROM HorarioGerarArquivoAFD").Rows[0];

            Entidade.HorarioGerarArquivoAFD horarios = new Entidade.HorarioGerarArquivoAFD();
            horarios.Horario1 = RepDados.Texto(linha["Horario1"]);
            horarios.Horario2 = RepDados.Texto(linha["Horario2"]);
            horarios.Horario3 = RepDados.Texto(linha["Horario3"]);
            horarios.Horario4 = RepDados.Texto(linha["Horario4"]);
            return horarios;
        }

        public static bool AlterarHorarioGerarArquivoAFD(Entidade.HorarioGerarArquivoAFD horarios)
        {
            // A null time is stored as ":". The result is true when at least one row was updated.
            return BancoDados.Executar(
                "UPDATE HorarioGerarArquivoAFD SET Horario1 = @p0, Horario2 = @p1, Horario3 = @p2, Horario4 = @p3",
                horarios.Horario1 ?? ":", horarios.Horario2 ?? ":", horarios.Horario3 ?? ":", horarios.Horario4 ?? ":") > 0;
        }
    }
}
