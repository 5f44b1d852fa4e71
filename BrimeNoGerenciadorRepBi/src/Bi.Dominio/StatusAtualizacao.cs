/*
 * Maintains the StatusAtualizacao queue of employee changes waiting to be sent to REPs. One method
 * adds entries and one lists an employer's entries with each REP's description. The rest delete
 * entries that no longer apply, or delete by employee, by REP or all at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Alterações de empregados pendentes de envio aos REPs (tabela StatusAtualizacao; uma linha
    /// por empregado e REP, TipoAtualizacao "I", "A" ou "E").
    /// </summary>
    public class StatusAtualizacao
    {
        /// <summary>
        /// Null text fields are stored as empty strings, so readers get empty text rather than NULL
        /// for them.
        /// </summary>
        public int InserirLogAtualizacao(Entidade.StatusAtualizacao statusAtualizacao)
        {
            return BancoDados.Executar(
                "INSERT INTO StatusAtualizacao (RepId, EmpregadoId, EmpregadorId, Cpf, Pis, Nome, Status, TipoAtualizacao) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                statusAtualizacao.RepId, statusAtualizacao.EmpregadoId, statusAtualizacao.EmpregadorId, statusAtualizacao.Cpf ?? "",
                statusAtualizacao.Pis ?? "", statusAtualizacao.Nome ?? "", statusAtualizacao.Status ?? "", statusAtualizacao.TipoAtualizacao ?? "");
        }

        /// <summary>As pendências do empregador, com a descrição do REP de cada uma.</summary>
        public SortableBindingList<Entidade.StatusAtualizacao> PesquisarTodosStatusAtualizacaoNoBD(int empregadorId)
        {
            SortableBindingList<Entidade.StatusAtualizacao> lista = new SortableBindingList<Entidade.StatusAtualizacao>();
            // The left join keeps entries whose REP row no longer exists, and COALESCE gives them
            // an empty Descricao. Rows come in StatusAtualizacaoId order.
            DataTable tabela = BancoDados.Consultar(
                "SELECT s.RepId, s.EmpregadoId, s.EmpregadorId, s.Cpf, s.Pis, s.Nome, s.Status, s.TipoAtualizacao, COALESCE(r.Descricao, '') AS Descricao " +
                "FROM StatusAtualizacao s LEFT JOIN Rep r ON r.RepId = s.RepId WHERE s.EmpregadorId = @p0 ORDER BY s.StatusAtualizacaoId", empregadorId);
            foreach (DataRow linha in tabela.Rows)
            {
                Entidade.StatusAtualizacao status = new Entidade.StatusAtualizacao();
                status.RepId = Convert.ToInt32(linha["RepId"]);
                status.EmpregadoId = Convert.ToInt32(linha["EmpregadoId"]);
                status.EmpregadorId = Convert.ToInt32(linha["EmpregadorId"]);
                status.Cpf = Convert.ToString(linha["Cpf"]);
                status.Pis = Convert.ToString(linha["Pis"]);
                status.Nome = Convert.ToString(linha["Nome"]);
                status.Status = Convert.ToString(linha["Status"]);
                status.TipoAtualizacao = Convert.ToString(linha["TipoAtualizacao"]);
                status.Descricao = Convert.ToString(linha["Descricao"]);
                lista.Add(status);
            }
            return lista;
        }

        /// <summary>
        /// Tira as pendências do empregador que já não valem: as de REP que não é (mais) dele e as
        /// de inclusão ou alteração de empregado que não existe mais.
        /// </summary>
        public int ExluirStatusAtualizacaoInvalido(int empregadorId)
        {
            // The one value fills all three uses of @p0. An entry is removed when its REP is not
            // among the employer's REPs. It is also removed when it is not an exclusion ('E') and
            // its employee is no longer among the employer's employees. Exclusions stay even
            // though their employee is gone.
            return BancoDados.Executar(
                "DELETE FROM StatusAtualizacao WHERE EmpregadorId = @p0 AND " +
                "(RepId NOT IN (SELECT RepId FROM Rep WHERE EmpregadorId = @p0) OR " +
                "(TipoAtualizacao <> 'E' AND EmpregadoId NOT IN (SELECT EmpregadoId FROM Empregado WHERE EmpregadorId = @p0)))",
                empregadorId);
        }

        public int ExluirStatusAtualizacaoNoBDByEmpregadoId(int empregadoId)
        {
            // Matches the employee on any REP and under any employer.
            return BancoDados.Executar("DELETE FROM StatusAtualizacao WHERE EmpregadoId = @p0", empregadoId);
        }

        public int ExluirStatusAtualizacaoNoBDByRepId(int repId)
        {
            // Removes the REP's entries for every employee.
            return BancoDados.Executar("DELETE FROM StatusAtualizacao WHERE RepId = @p0", repId);
        }

        /// <summary>Tira todas as pendências.</summary>
        public int ExluirStatusAtualizacaoNoBD()
        {
            // No filter, so the entries of every employer and every REP are removed.
            return BancoDados.Executar("DELETE FROM StatusAtualizacao");
        }
    }
}
