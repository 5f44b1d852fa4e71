/*
 * Reads and rewrites the links between employees and REP groups. The read of groups reuses
 * GrupoRepBI.Pesquisar, so it returns the same entities ordered by name and then by id. The write
 * replaces the whole membership of a group. An empty list leaves the group with no employees, and
 * a duplicate id is sent as a second insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Empregados × grupos de REPs (tabela GrupoRepXEmpregado).</summary>
    public static class GrupoRepXempregadoBI
    {
        /// <summary>Os grupos de que o empregado faz parte.</summary>
        public static SortableBindingList<Entidade.GrupoRep> PesquisarGruposDoEmpregado(int empregadoId)
        {
            // The query must return grupoID, nomeGrupo, descGrupo and empregadorId, because
            // Pesquisar reads exactly these columns from each row.
            return GrupoRepBI.Pesquisar(
                "SELECT g.grupoID, g.nomeGrupo, g.descGrupo, g.empregadorId FROM GrupoRep g " +
                "JOIN GrupoRepXEmpregado x ON x.grupoID = g.grupoID WHERE x.EmpregadoId = @p0 ORDER BY g.nomeGrupo, g.grupoID",
                empregadoId);
        }

        /// <summary>Ids dos empregados do grupo (tela de associação empregado × grupo).</summary>
        public static List<int> PesquisarEmpregadosDoGrupo(int grupoId)
        {
            List<int> ids = new List<int>();
            foreach (DataRow linha in BancoDados.Consultar("SELECT EmpregadoId FROM GrupoRepXEmpregado WHERE grupoID = @p0 ORDER BY EmpregadoId", grupoId).Rows)
                ids.Add(Convert.ToInt32(linha["EmpregadoId"]));
            return ids;
        }

        /// <summary>Deixa no grupo exatamente os empregados dados.</summary>
        public static void GravarEmpregadosDoGrupo(int grupoId, List<int> empregadosIds)
        {
            // Every existing link is deleted first, so ids that are left out of the list leave the
            // group.
            BancoDados.Executar("DELETE FROM GrupoRepXEmpregado WHERE grupoID = @p0", grupoId);
            foreach (int empregadoId in empregadosIds)
                BancoDados.Executar("INSERT INTO GrupoRepXEmpregado (grupoID, EmpregadoId) VALUES (@p0, @p1)", grupoId, empregadoId);
        }
    }
}
