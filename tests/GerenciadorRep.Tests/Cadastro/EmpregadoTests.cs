/*
 * Checks employee rules in the domain Empregado. PIS, CPF and card must be unique within one
 * employer, a REP's pending updates must not carry one PIS twice, the RepPlus limit is counted,
 * and the data layer matches a biometric user by PIS. The uniqueness test runs on both SQLite and
 * PostgreSQL through BancoTeste.Usar.
 */
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class EmpregadoTests
    {
        /// <summary>
        /// Cartao is parsed from the PIS, so pis must be all digits. The insert fills EmpregadoId
        /// on the returned entity, and later asserts compare against it.
        /// </summary>
        internal static Ent.Empregado NovoEmpregado(int empregadorId, string pis, string cpf)
        {
            var empregado = new Ent.Empregado { EmpregadorId = empregadorId, Nome = "Empregado " + pis, Pis = pis, Cpf = cpf, Cartao = ulong.Parse(pis) };
            new Empregado().InserirEmpregadoPorEmpregador(empregado);
            return empregado;
        }

        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void PisCpfCartaoRepetidos_RecusadosNoMesmoEmpregador(string banco)
        {
            BancoTeste.Usar(banco);
            var dominio = new Empregado();
            var gravado = NovoEmpregado(1, "012345678901", "52998224725");

            var outro = new Ent.Empregado { EmpregadorId = 1, Pis = gravado.Pis, Cpf = gravado.Cpf, Cartao = gravado.Cartao };
            // Each check returns a count of matching rows under the same employer, here 1 for each
            // field.
            Assert.Equal(1, dominio.VerificarSeExistePisPorEmpregador(outro));
            Assert.Equal(1, dominio.VerificarSeExisteCpfPorEmpregador(outro));
            Assert.Equal(1, dominio.VerificarSeExisteCartaoPorEmpregador(outro));

            // Same data under another employer, or the employee itself, is no duplicate.
            outro.EmpregadorId = 2;
            Assert.Equal(0, dominio.VerificarSeExistePisPorEmpregador(outro));
            // The stored employee checked against itself counts 0, so its own row is left out of
            // the match.
            Assert.Equal(0, dominio.VerificarSeExisteCpfPorEmpregador(gravado));

            var lido = dominio.PesquisarEmpregadosPorEmpregador(1)[0];
            // The card was parsed from "012345678901", so the leading zero is lost and 12345678901
            // is stored.
            Assert.Equal(12345678901UL, lido.Cartao);
            Assert.Equal(gravado.EmpregadoId, dominio.PesquisarEmpregadoPorCpf(outro = new Ent.Empregado { EmpregadorId = 1, Cpf = "52998224725" }).EmpregadoId);
        }

        [Fact]
        public void Atualizacoes_PisDeDoisEmpregadosNoMesmoRep()
        {
            BancoTeste.UsarSqlite();
            var dominio = new Empregado();
            dominio.InserirLogAtualizacao(new Ent.StatusAtualizacao { RepId = 5, EmpregadoId = 1, EmpregadorId = 1, Pis = "1", TipoAtualizacao = "I" });
            dominio.InserirLogAtualizacao(new Ent.StatusAtualizacao { RepId = 5, EmpregadoId = 2, EmpregadorId = 1, Pis = "2", TipoAtualizacao = "I" });
            // Two pending entries on REP 5 with different PIS are not a duplicate.
            Assert.False(dominio.VerificaPisDuplicadoAtualizacao(5, 1));

            dominio.InserirLogAtualizacao(new Ent.StatusAtualizacao { RepId = 5, EmpregadoId = 3, EmpregadorId = 1, Pis = "2", TipoAtualizacao = "A" });
            Assert.True(dominio.VerificaPisDuplicadoAtualizacao(5, 1));
            Assert.Equal(3, new StatusAtualizacao().PesquisarTodosStatusAtualizacaoNoBD(1).Count);
        }

        [Fact]
        public void LimiteRepPlus_ContaOsQueSeraoIncluidos()
        {
            BancoTeste.UsarSqlite();
            NovoEmpregado(1, "1", "");
            var dominio = new Empregado();
            // One employee is already stored. Asking to include Limite−1 brings the total to
            // exactly the limit and passes, while Limite goes one over and fails.
            Assert.False(dominio.LimiteDeEmpregadosUltrapassado(Empregado.LimiteEmpregadosRepPlus - 1, 1, true));
            Assert.True(dominio.LimiteDeEmpregadosUltrapassado(Empregado.LimiteEmpregadosRepPlus, 1, true));
        }

        [Fact]
        public void AssociarEmpregadoBio_PeloPisDoRep()
        {
            BancoTeste.UsarSqlite();
            var gravado = NovoEmpregado(1, "012345678901", "");
            var usuario = new Ent.UsuarioBio { EmpregadorID = 1, Pis = "012345678901", IdBiometria = 99, Template1 = "AA" };

            // The data layer finds the employee by employer and PIS and returns it with the REP
            // user's template copied in.
            var associado = new BrimeNo.GerenciadorRep.Da.Empregado().AssociarEmpregadoBioPorPis(usuario);
            Assert.Equal(gravado.EmpregadoId, associado.EmpregadoId);
            Assert.Equal(gravado.Nome, associado.Nome);
            Assert.Equal("AA", associado.Template1);
        }
    }
}
