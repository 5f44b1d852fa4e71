using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Empregados × grupos de REPs (tabela GrupoRepXEmpregado).</summary>
    public static class GrupoRepXempregadoBI
    {
        /// <summary>Os grupos de que o empregado faz parte.</summary>
        public static SortableBindingList<Entidade.GrupoRep> PesquisarGruposDoEmpregado(int empregadoId)
        {
            return GrupoRepBI.Pesquisar(
                "SELECT g.grupoID, g.nomeGrupo, g.descGrupo, g.empregadorId FROM GrupoRep g " +
                "JOIN GrupoRepXEmpregado x ON x.grupoID = g.grupoID WHERE x.EmpregadoId = @p0 ORDER BY g.nomeGrupo, g.grupoID",
                empregadoId);
        }
    }
}
