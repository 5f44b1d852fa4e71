/*
 * Tests employer, pending-update and group queries that join to REP rows. REPs are created here
 * through TipoTerminal, one REP row plus its configuration row each. They check that an employer
 * is found from its REP, that a RepPlus query returns only the matching terminal, that pending
 * updates pointing at another employer's REP are removed, and that deleting a group leaves its REP
 * with grupoId 0.
 */
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    /// <summary>The people side joined to the REP table (REPs written through TipoTerminal).</summary>
    public class EmpregadorRepTests
    {
        /// <summary>
        /// The IP is built from the terminal id. Both the REP row and its configuration row are
        /// inserted, and RepId is filled on the returned entity for later lookups.
        /// </summary>
        private static Ent.RepBase NovoRep(int empregadorId, string desc, int terminalId, int grupoId = 0)
        {
            var rep = new Ent.RepBase { EmpregadorId = empregadorId, Desc = desc, Ip = "127.0.0." + terminalId, TerminalId = terminalId, grupoId = grupoId };
            new TipoTerminal().InserirRep(rep);
            new TipoTerminal().InserirConfiguracoesRep(rep);
            return rep;
        }

        [Fact]
        public void EmpregadorDoRepEReps_AssociadosAoEmpregador()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("1", "0");
            var plus = NovoRep(empregador.EmpregadorId, "Plus", 13);
            NovoRep(empregador.EmpregadorId, "Classico", 1);

            var dominio = new Empregador();
            Assert.Equal(empregador.EmpregadorId, dominio.PesquisarEmpregadorDeUmREP(plus.RepId).EmpregadorId);
            // Besides returning the employer, the lookup leaves its id on the domain object
            // itself.
            Assert.Equal(empregador.EmpregadorId, dominio.EmpregadorId);
            Assert.Equal(2, Assert.Single(dominio.PesquisarEmpregadores()).ListaRep.Count);
            // Of the two REPs, only the one with TerminalId 13 comes back from the RepPlus query.
            Assert.Equal("Plus", Assert.Single(dominio.PesquisarEmpregadorComAssociadosPorIDRepPlus(empregador.EmpregadorId).ListaRep).Desc);
        }

        [Fact]
        public void Pendencias_ComDescricaoDoRepEInvalidasExcluidas()
        {
            BancoTeste.UsarSqlite();
            var empregado = EmpregadoTests.NovoEmpregado(1, "1111", "");
            var rep = NovoRep(1, "Portaria", 13);
            var deOutro = NovoRep(2, "Outro", 14);
            var status = new StatusAtualizacao();
            status.InserirLogAtualizacao(new Ent.StatusAtualizacao { RepId = rep.RepId, EmpregadoId = empregado.EmpregadoId, EmpregadorId = 1, TipoAtualizacao = "I" });
            // This entry points employer 1's employee at a REP of employer 2, which makes it the
            // invalid one.
            status.InserirLogAtualizacao(new Ent.StatusAtualizacao { RepId = deOutro.RepId, EmpregadoId = empregado.EmpregadoId, EmpregadorId = 1, TipoAtualizacao = "I" });

            // Exactly that entry is deleted. The one left reports its REP's description,
            // "Portaria".
            Assert.Equal(1, status.ExluirStatusAtualizacaoInvalido(1));
            Assert.Equal("Portaria", Assert.Single(status.PesquisarTodosStatusAtualizacaoNoBD(1)).Descricao);
        }

        [Fact]
        public void ExcluirGrupo_RepFicaSemGrupo()
        {
            BancoTeste.UsarSqlite();
            var grupo = new Ent.GrupoRep { nomeGrupo = "A", empregadorId = 1 };
            GrupoRepBI.InserirGrupoRep(grupo);
            var rep = NovoRep(1, "Portaria", 13, grupo.grupoID);

            Assert.Equal(1, GrupoRepBI.ExcluirGrupoRep(grupo.grupoID));
            // Deleting the group resets the REP's grupoId to 0 instead of removing the REP.
            Assert.Equal(0, new RepBase().PesquisarRepPorID(rep.RepId).grupoId);
        }
    }
}
