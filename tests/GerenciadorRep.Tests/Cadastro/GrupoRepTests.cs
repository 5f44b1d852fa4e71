/*
 * Checks that group names are unique per employer regardless of case, and that an employee's
 * groups are read through GrupoRepXEmpregado.
 */
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Da;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class GrupoRepTests
    {
        [Fact]
        public void Grupos_NomePorEmpregadorEEmpregadosDoGrupo()
        {
            BancoTeste.UsarSqlite();
            var grupo = new Ent.GrupoRep { nomeGrupo = "PORTARIA", descGrupo = "Entrada", empregadorId = 1 };
            GrupoRepBI.InserirGrupoRep(grupo);

            // The lowercase name matches "PORTARIA" for employer 1 but not for employer 2.
            Assert.True(GrupoRepBI.ExisteNomeCadastrado("portaria", 1));
            Assert.False(GrupoRepBI.ExisteNomeCadastrado("portaria", 2));

            // The employee link is written with raw SQL using @p0/@p1 parameters.
            BancoDados.Executar("INSERT INTO GrupoRepXEmpregado (grupoID, EmpregadoId) VALUES (@p0, @p1)", grupo.grupoID, 7);
            Assert.Equal("PORTARIA", Assert.Single(GrupoRepXempregadoBI.PesquisarGruposDoEmpregado(7)).nomeGrupo);
        }
    }
}
