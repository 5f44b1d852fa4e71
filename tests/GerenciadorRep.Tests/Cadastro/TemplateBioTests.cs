/*
 * Checks how the TemplateBio domain object stores, finds, links and imports fingerprint templates
 * on the SQLite test database. Digital builds a template for employer 1 whose text is T followed
 * by its id; an employee id of 0 gives a template that the card lookup treats as free. BaseProduto
 * writes a separate SQLite file holding two type 2 templates, and both the import test here and
 * the form tests use it as the source database. The import test subscribes to a static event and
 * unsubscribes in finally, so the handler does not outlive the test.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Mono.Data.Sqlite;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class TemplateBioTests
    {
        private static Ent.TemplatesBio Digital(int empregadoId, long id, int tipo)
        {
            return new Ent.TemplatesBio { EmpregadoID = empregadoId, EmpregadorID = 1, IdBiometrico = id, TipoTemplate = tipo, Template1 = "T" + id };
        }

        [Fact]
        public void DigitaisDoEmpregado_GravadasEExcluidasPorTipo()
        {
            BancoTeste.UsarSqlite();
            var empregado = EmpregadoTests.NovoEmpregado(1, "1111", "");
            var tpl = new TemplateBio();
            // The two templates share biometric id 1111 and differ only in type, 1 and 2.
            tpl.InserirTemplatesBio(new List<Ent.TemplatesBio> { Digital(empregado.EmpregadoId, 1111, 1), Digital(empregado.EmpregadoId, 1111, 2) });

            Assert.Equal(2, tpl.PesquisarTemplatesPorEmpregado(empregado).Count);
            // Deletion is keyed by biometric id and type, so only the type 1 row goes and the type
            // 2 row remains for the employer query below.
            Assert.Equal(1, tpl.ExcluirTemplates(new List<Ent.TemplatesBio> { Digital(0, 1111, 1) }));
            // The employer query is filtered on type 2 and brings the employee name with each
            // template.
            var restantes = tpl.PesquisarTemplatesPorEmpregador(new Ent.Empregador { EmpregadorId = 1 }, 2, CommandType.Text);
            Assert.Equal(empregado.Nome, Assert.Single(restantes).Nome);
            Assert.Empty(tpl.PesquisarTemplatesCAMAPorEmpregado(empregado));
        }

        [Fact]
        public void DigitalSemEmpregado_AchadaPeloCartaoEVinculada()
        {
            BancoTeste.UsarSqlite();
            var tpl = new TemplateBio();
            tpl.InserirTemplatesBio(new List<Ent.TemplatesBio> { Digital(0, 4321, 2) });
            // The card number equals the free template's biometric id, 4321, which is how
            // PesquisarTemplatesSemEmpregado finds it.
            var empregado = new Ent.Empregado { EmpregadorId = 1, Nome = "Ana", Pis = "1", Cartao = 4321 };
            new Empregado().InserirEmpregadoPorEmpregador(empregado);

            var livre = tpl.PesquisarTemplatesSemEmpregado(empregado);
            Assert.True(livre.Id > 0);
            // A template found by card does not yet belong to the employee; that changes only
            // after VincularTemplateCartao stores the employee id.
            Assert.False(tpl.EmpregadoTemTamplates(empregado));
            livre.EmpregadoID = empregado.EmpregadoId;
            Assert.Equal(1, tpl.VincularTemplateCartao(livre));
            Assert.True(tpl.EmpregadoTemTamplates(empregado));
            // Once linked, the template is no longer free, so the search returns an entity with Id
            // 0.
            Assert.Equal(0, tpl.PesquisarTemplatesSemEmpregado(empregado).Id);
        }

        /// <summary>The other product's database (a local database file) with two LFD templates, ids 10 and 11.</summary>
        internal static string BaseProduto()
        {
            string baseProduto = Path.Combine(Programas.PastaTemporaria(), "INNER5.mdb");
            using (var conexao = new SqliteConnection("Data Source=" + baseProduto + ";Version=3"))
            {
                conexao.Open();
                using (var comando = conexao.CreateCommand())
                {
                    comando.CommandText = "CREATE TABLE TemplatesNitgen (IdBiometrico INTEGER, Senha TEXT, Template1 TEXT, Template2 TEXT, TipoTemplate INTEGER);" +
                                          "INSERT INTO TemplatesNitgen VALUES (10, '', 'A', 'B', 2), (11, '', 'C', 'D', 2);";
                    comando.ExecuteNonQuery();
                }
            }
            return baseProduto;
        }

        [Fact]
        public void ImportacaoDeOutroProduto_DigitalJaGravadaNaoEntra()
        {
            BancoTeste.UsarSqlite();
            string baseProduto = BaseProduto();
            // Template 11 is stored first, so the import meets one new id, 10, and one id that is
            // already stored, 11.
            new TemplateBio().InserirTemplatesBio(new List<Ent.TemplatesBio> { Digital(0, 11, 2) });

            var lidas = TemplateBio.RecuperarTemplatesBIO(baseProduto, Ent.Constantes.PRODUTO.INNER_50, 1);
            var resultados = new Dictionary<string, bool>();
            // The handler records each outcome under the biometric id as text, so the keys are
            // "10" and "11".
            System.EventHandler<BrimeNo.Framework.Core.EventArgsCustomizados.NotificarImportacaoTemplate> anotar = (s, e) => resultados[e.IdBiometrico] = e.ImportacaoOk;
            TemplateBio.OnNotificarImportacaoTemplate += anotar;
            try
            {
                TemplateBio.InserirTemplatesBIO(lidas, "TemplatesNitgen");
            }
            finally
            {
                TemplateBio.OnNotificarImportacaoTemplate -= anotar;
            }

            Assert.True(resultados["10"]);
            Assert.False(resultados["11"]);
            // Exactly two type 2 templates exist afterwards, the preloaded 11 and the imported 10,
            // with no second copy of 11.
            Assert.Equal(2, new TemplateBio().PesquisarTemplatesPorEmpregador(new Ent.Empregador { EmpregadorId = 1 }, 2, CommandType.Text).Count);
        }
    }
}
