using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Grupos de REPs de cada empregador (tabela GrupoRep). O REP aponta o seu grupo em
    /// Rep.grupoId (0 = sem grupo); os empregados de cada grupo ficam em GrupoRepXEmpregado.
    /// </summary>
    public static class GrupoRepBI
    {
        private const string SelecaoGrupo = "SELECT grupoID, nomeGrupo, descGrupo, empregadorId FROM GrupoRep";

        public static SortableBindingList<Entidade.GrupoRep> PesquisarTodosGrupos()
        {
            return Pesquisar(SelecaoGrupo + " ORDER BY nomeGrupo, grupoID");
        }

        public static SortableBindingList<Entidade.GrupoRep> PesquisarGrupoPorEmpregador(int empregadorId)
        {
            return Pesquisar(SelecaoGrupo + " WHERE empregadorId = @p0 ORDER BY nomeGrupo, grupoID", empregadorId);
        }

        /// <summary>O empregador já tem um grupo com este nome (os nomes são gravados em maiúsculas).</summary>
        public static bool ExisteNomeCadastrado(string nomeGrupo, int empregadorId)
        {
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM GrupoRep WHERE UPPER(nomeGrupo) = @p0 AND empregadorId = @p1",
                (nomeGrupo ?? "").ToUpper(), empregadorId)) > 0;
        }

        /// <summary>Grava o grupo novo e põe o id gerado na entidade; devolve as linhas gravadas.</summary>
        public static int InserirGrupoRep(Entidade.GrupoRep grupo)
        {
            object id = BancoDados.Escalar(
                "INSERT INTO GrupoRep (nomeGrupo, descGrupo, empregadorId) VALUES (@p0, @p1, @p2) RETURNING grupoID",
                grupo.nomeGrupo ?? "", grupo.descGrupo ?? "", grupo.empregadorId);
            grupo.grupoID = Convert.ToInt32(id);
            return 1;
        }

        public static int AtualizaGrupoRep(Entidade.GrupoRep grupo)
        {
            return BancoDados.Executar("UPDATE GrupoRep SET nomeGrupo = @p0, descGrupo = @p1 WHERE grupoID = @p2",
                                       grupo.nomeGrupo ?? "", grupo.descGrupo ?? "", grupo.grupoID);
        }

        /// <summary>Exclui o grupo; os seus REPs ficam sem grupo e os seus empregados saem dele.</summary>
        public static int ExcluirGrupoRep(int grupoId)
        {
            BancoDados.Executar("UPDATE Rep SET grupoId = 0 WHERE grupoId = @p0", grupoId);
            BancoDados.Executar("DELETE FROM GrupoRepXEmpregado WHERE grupoID = @p0", grupoId);
            return BancoDados.Executar("DELETE FROM GrupoRep WHERE grupoID = @p0", grupoId);
        }

        internal static SortableBindingList<Entidade.GrupoRep> Pesquisar(string sql, params object[] valores)
        {
            SortableBindingList<Entidade.GrupoRep> lista = new SortableBindingList<Entidade.GrupoRep>();
            foreach (DataRow linha in BancoDados.Consultar(sql, valores).Rows)
            {
                Entidade.GrupoRep grupo = new Entidade.GrupoRep();
                grupo.grupoID = Convert.ToInt32(linha["grupoID"]);
                grupo.nomeGrupo = Convert.ToString(linha["nomeGrupo"]);
                grupo.descGrupo = Convert.ToString(linha["descGrupo"]);
                grupo.empregadorId = Convert.ToInt32(linha["empregadorId"]);
                lista.Add(grupo);
            }
            return lista;
        }
    }
}
