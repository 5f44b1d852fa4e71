/*
 * Tests the server side of database maintenance. The first test selects PostgreSQL, saves
 * maintenance settings that point the backup at a temporary folder, and checks that the dump lands
 * there and holds the manutencaodb table definition. The second test writes one AFD record into a
 * per-REP table on SQLite and migrates to a freshly named server database. It checks the reported
 * row count and the copied data, then checks that migration throws once the source is the server.
 * The finally block drops that database whichever way the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Da;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Manutencao
{
    /// <summary>
    /// The database maintenance the 007 backup and migration screens rest on, where it differs from the
    /// SQLite file copy those screens' tests cover: the server dump, and the migration of tables made on demand.
    /// </summary>
    public class ManutencaoBancoTests
    {
        [Fact]
        public void BackupDoServidor_DumpDoBancoNaPastaConfigurada()
        {
            BancoTeste.UsarPostgreSql();
            string pasta = Programas.PastaTemporaria();
            // The backup folder comes from the saved maintenance settings, so they must be stored
            // before CriarBKPSqlServer runs.
            ManutencaoDB.AlterarManutencaoDB(new Ent.ManutencaoDB { ManutencaoHabilitada = true, CaminhoBackup = pasta });

            string arquivo = ManutencaoDB.CriarBKPSqlServer();

            Assert.Equal(pasta, Path.GetDirectoryName(arquivo));
            Assert.Contains("CREATE TABLE public.manutencaodb", File.ReadAllText(arquivo));
        }

        [Fact]
        public void Migracao_LevaAsTabelasFeitasSobDemandaERecusaOrigemNoServidor()
        {
            BancoTeste.UsarSqlite();
            // NomeTabelaRep(3, false) must yield the name the checks below read, AFD_0003.
            var repAFD = new Ent.RepAFD { repID = 3, nomeTabela = BrimeNo.GerenciadorRep.Da.RegistroAFD.NomeTabelaRep(3, false) };
            new BrimeNo.GerenciadorRep.Da.RegistroAFD().GravarRegistros(repAFD, new List<Ent.RegistroAFD>
            {
                new Ent.RegistroAFD { NSR = 1, tipoRegistro = 3, dadosRegistro = "0000000013150320240812012345678901" }
            });
            // A Guid in "N" format (32 hex digits, no hyphens) gives each run its own target
            // database, so runs never meet an earlier run's tables.
            var destino = new ConfigBD_Entidade { tipoConexao = 1, serverDB = "127.0.0.1", userDB = "gerenciador", passwordDB = "gerenciador", nomeDB = "gr_teste_" + Guid.NewGuid().ToString("N") };
            var copiadas = new Dictionary<string, int>();
            try
            {
                // The callback stores the last row count reported for each table name, so one
                // record written means an entry of 1 under AFD_0003.
                ManutencaoDB.MigrarBase(destino, (tabela, linhas) => copiadas[tabela] = linhas);

                Assert.Equal(1, copiadas["AFD_0003"]);
                using (var conexao = BancoDados.AbrirConexao(destino))
                using (var comando = BancoDados.CriarComando(conexao, "SELECT DadosRegistro FROM AFD_0003 WHERE NSR = 1"))
                    Assert.Equal("0000000013150320240812012345678901", comando.ExecuteScalar());

                BancoTeste.UsarPostgreSql();
                // The source is now the server, so the same call must throw AppBrimenoException.
                Assert.Throws<AppBrimenoException>(() => ManutencaoDB.MigrarBase(destino, null));
            }
            finally
            {
                // Runs even when an assertion fails, so the per-run database created by the
                // migration does not pile up on the server.
                BancoTeste.Apagar(destino.nomeDB);
            }
        }
    }
}
