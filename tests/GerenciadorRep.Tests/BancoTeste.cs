using System.IO;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Da;
using Npgsql;

namespace GerenciadorRep.Tests
{
    /// <summary>
    /// Points the ini beside the tests at a fresh database (new SQLite file, or new PostgreSQL database on
    /// 127.0.0.1 as gerenciador/gerenciador) and drops the cached settings and schema check.
    /// </summary>
    public static class BancoTeste
    {
        private static string bancoAnterior;

        public static void UsarSqlite()
        {
            Configurar(0, Path.Combine(Programas.PastaTemporaria(), "teste.db"), "gerenciadorrep");
        }

        public static void UsarPostgreSql()
        {
            // Drops only the database this process made last, so parallel runs elsewhere keep theirs.
            if (bancoAnterior != null)
                Apagar(bancoAnterior);
            bancoAnterior = "gr_teste_" + System.Guid.NewGuid().ToString("N");
            Configurar(1, "GerenciadorRep.db", bancoAnterior);
        }

        /// <summary>"sqlite" uses a new SQLite file, anything else a new PostgreSQL database.</summary>
        public static void Usar(string banco)
        {
            if (banco == "sqlite") UsarSqlite(); else UsarPostgreSql();
        }

        /// <summary>Drops the PostgreSQL database of that name, if there is one.</summary>
        public static void Apagar(string nomeBanco)
        {
            NpgsqlConnection.ClearAllPools();
            using (var conexao = new NpgsqlConnection("Host=127.0.0.1;Username=gerenciador;Password=gerenciador;Database=postgres"))
            {
                conexao.Open();
                using (var comando = new NpgsqlCommand("DROP DATABASE IF EXISTS \"" + nomeBanco + "\" WITH (FORCE)", conexao))
                    comando.ExecuteNonQuery();
            }
        }

        private static void Configurar(int tipoConexao, string arquivo, string banco)
        {
            File.WriteAllLines(ConfigBD_BI.ArquivoIni, new[]
            {
                "[GerenciadorRep]",
                "tipoConexao=" + tipoConexao,
                "serverDB=127.0.0.1",
                "userDB=gerenciador",
                "passwordDB=gerenciador",
                "nomeDB=" + banco,
                "arquivoDB=" + arquivo,
            });
            ConfigBD_BI.LerArquivoIni();
            BancoDados.Descartar();
        }
    }
}
