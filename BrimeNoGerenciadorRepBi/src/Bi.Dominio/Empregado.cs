/*
 * Reads and writes the Empregado table through BancoDados, using positional parameters @p0, @p1
 * and so on. Queries select the SelecaoEmpregado columns and map each row with Ler. Single lookups
 * go through PesquisarUm, which returns a fresh entity instead of null. Writes build their
 * parameter array with Valores, where nulls become empty strings and card numbers become the same
 * text that ContarOutros compares when it checks for duplicates. Deleting an employee removes its
 * biometric templates and group links before the row itself. Pending REP updates are handed to
 * StatusAtualizacao.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Empregados de cada empregador (tabela Empregado). As verificações de duplicidade contam os
    /// outros empregados do mesmo empregador (o próprio, pelo EmpregadoId, fica de fora); as
    /// pesquisas de um empregado devolvem EmpregadoId 0 quando não o acham.
    /// </summary>
    public class Empregado
    {
        /// <summary>Quantos empregados um REP Plus guarda.</summary>
        public const int LimiteEmpregadosRepPlus = 10000;

        /// <summary>
        /// This list must contain every column Ler reads; if a column is dropped here, Ler cannot
        /// find that field.
        /// </summary>
        private const string SelecaoEmpregado =
            "SELECT EmpregadoId, EmpregadorId, Nome, NomeExibicao, Pis, Cpf, Matricula, Cartao, CartaoBarras, CartaoProx, " +
            "Teclado, Senha, VerificaBiometria, DuplaVerificacao, PersonId, Processado FROM Empregado";

        #region Pesquisas

        public SortableBindingList<Entidade.Empregado> PesquisarEmpregadosPorEmpregador(int empregadorId)
        {
            SortableBindingList<Entidade.Empregado> lista = new SortableBindingList<Entidade.Empregado>();
            foreach (Entidade.Empregado empregado in PesquisarListaEmpregadosPorEmpregador(empregadorId))
                lista.Add(empregado);
            return lista;
        }

        public List<Entidade.Empregado> PesquisarListaEmpregadosPorEmpregador(int empregadorId)
        {
            // Ordering by name and then by id keeps employees who share a name in a stable order.
            return Pesquisar(SelecaoEmpregado + " WHERE EmpregadorId = @p0 ORDER BY Nome, EmpregadoId", empregadorId);
        }

        public int PesquisarQuantidadeEmpregadoPorEmpregador(Entidade.Empregado empregado)
        {
            // Only the argument's EmpregadorId is used. The count includes the employee itself if
            // it is already saved.
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Empregado WHERE EmpregadorId = @p0", empregado.EmpregadorId));
        }

        /// <summary>O id do último empregado gravado com este PIS no empregador (0 se não há).</summary>
        public int PesquisarUltimoIdEmpregado(string pis, int empregadorId)
        {
            object id = BancoDados.Escalar("SELECT MAX(EmpregadoId) FROM Empregado WHERE Pis = @p0 AND EmpregadorId = @p1", pis, empregadorId);
            // MAX over no matching rows gives no value, and a null result is reported as 0, which
            // matches the not-found convention.
            return id == null ? 0 : Convert.ToInt32(id);
        }

        /// <summary>O empregado do empregador com este PIS (traz também o CPF gravado).</summary>
        public Entidade.Empregado PesquisarEmpregadoPorPisComCpf(Entidade.Empregado empregado)
        {
            // If several employees of the employer share this PIS, only the first row returned is
            // used.
            return PesquisarUm(SelecaoEmpregado + " WHERE Pis = @p0 AND EmpregadorId = @p1", empregado.Pis, empregado.EmpregadorId);
        }

        public Entidade.Empregado PesquisarEmpregadoPorCpf(Entidade.Empregado empregado)
        {
            return PesquisarUm(SelecaoEmpregado + " WHERE Cpf = @p0 AND EmpregadorId = @p1", empregado.Cpf, empregado.EmpregadorId);
        }

        /// <summary>O empregado com a pessoa (id Senior) dada, em qualquer empregador.</summary>
        public Entidade.Empregado PesquisarEmpregadoPorPersonId(Entidade.Empregado empregado)
        {
            // The PersonId <> '' condition stops an empty PersonId from matching every employee
            // that has none. There is no EmpregadorId filter, so any employer's employee can
            // match.
            return PesquisarUm(SelecaoEmpregado + " WHERE PersonId = @p0 AND PersonId <> ''", empregado.PersonId);
        }

        #endregion

        #region Verificações

        public int VerificarSeExistePisPorEmpregador(Entidade.Empregado empregado)
        {
            return ContarOutros("Pis", empregado.Pis, empregado);
        }

        public int VerificarSeExisteCpfPorEmpregador(Entidade.Empregado empregado)
        {
            return ContarOutros("Cpf", empregado.Cpf, empregado);
        }

        public int VerificarSeExisteCartaoPorEmpregador(Entidade.Empregado empregado)
        {
            // Cards are stored as text, so the number is converted to the same text before
            // counting. Card 0 becomes "0", which ContarOutros skips, so an employee with no card
            // never counts as a duplicate.
            return ContarOutros("Cartao", Cartao(empregado.Cartao), empregado);
        }

        public int VerificarSeExisteCartaoBarrasPorEmpregadorRepPlus(Entidade.Empregado empregado)
        {
            return ContarOutros("CartaoBarras", Cartao(empregado.CartaoBarras), empregado);
        }

        public int VerificarSeExisteCartaoProxPorEmpregadorRepPlus(Entidade.Empregado empregado)
        {
            return ContarOutros("CartaoProx", Cartao(empregado.CartaoProx), empregado);
        }

        public int VerificarSeExisteTecladoPorEmpregadorRepPlus(Entidade.Empregado empregado)
        {
            return ContarOutros("Teclado", Cartao(empregado.Teclado), empregado);
        }

        /// <summary>Quantos empregados do empregador não têm CPF.</summary>
        public int VerificarSeExisteCpfEmBrancoPorEmpregador(int empregadorId)
        {
            // Only the empty string counts as blank here; a Cpf that is NULL does not satisfy Cpf
            // = ''.
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Empregado WHERE EmpregadorId = @p0 AND Cpf = ''", empregadorId));
        }

        /// <summary>
        /// Os empregados do empregador mais os que serão incluídos passam do que um REP Plus
        /// guarda. O limite vale para o REP Plus (repPlus); os outros modelos não têm limite aqui.
        /// </summary>
        public bool LimiteDeEmpregadosUltrapassado(int quantidadeIncluir, int empregadorId, bool repPlus)
        {
            // Any model other than REP Plus returns false without querying.
            if (!repPlus)
                return false;
            int quantidade = PesquisarQuantidadeEmpregadoPorEmpregador(new Entidade.Empregado { EmpregadorId = empregadorId });
            // The test is strictly greater: 9,990 saved plus 10 new makes exactly 10,000 and
            // passes, while 9,995 plus 10 makes 10,005 and returns true.
            return quantidade + quantidadeIncluir > LimiteEmpregadosRepPlus;
        }

        /// <summary>
        /// Há, nas atualizações pendentes do REP para o empregador, um PIS de mais de um empregado.
        /// </summary>
        public bool VerificaPisDuplicadoAtualizacao(int repId, int empregadorId)
        {
            // The inner query keeps each non-empty PIS that appears in the pending updates under
            // two or more different EmpregadoId values. The result is true when at least one such
            // PIS exists. The same employee listed twice with one PIS does not count.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM (SELECT Pis FROM StatusAtualizacao WHERE RepId = @p0 AND EmpregadorId = @p1 AND Pis <> '' " +
                "GROUP BY Pis HAVING COUNT(DISTINCT EmpregadoId) > 1) repetidos", repId, empregadorId)) > 0;
        }

        #endregion

        #region Gravação

        /// <summary>Grava o empregado novo e põe o id gerado na entidade; devolve as linhas gravadas.</summary>
        public int InserirEmpregadoPorEmpregador(Entidade.Empregado empregado)
        {
            // RETURNING gives the generated key back as the scalar result, so inserting and
            // reading the id happen in one call.
            object id = BancoDados.Escalar(
                "INSERT INTO Empregado (EmpregadorId, Nome, NomeExibicao, Pis, Cpf, Matricula, Cartao, CartaoBarras, CartaoProx, Teclado, " +
                "Senha, VerificaBiometria, DuplaVerificacao, PersonId, Processado) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14) RETURNING EmpregadoId",
                Valores(empregado));
            empregado.EmpregadoId = Convert.ToInt32(id);
            // Returns 1 once the id is set; the value is not a count read from the database.
            return 1;
        }

        /// <summary>
        /// tipoComando is not used; this overload, like the other CommandType overloads here, runs
        /// the same SQL as the plain one.
        /// </summary>
        public int InserirEmpregadoPorEmpregador(Entidade.Empregado empregado, CommandType tipoComando)
        {
            return InserirEmpregadoPorEmpregador(empregado);
        }

        /// <summary>Grava os dados do empregado (o empregador dele não muda).</summary>
        public int AtualizarEmpregado(Entidade.Empregado empregado)
        {
            // Valores puts EmpregadorId at position 0. Overwriting it with EmpregadoId makes @p0
            // the key in the WHERE clause, so the UPDATE sets no EmpregadorId while positions 1 to
            // 14 keep their meaning.
            object[] valores = Valores(empregado);
            valores[0] = empregado.EmpregadoId;
            return BancoDados.Executar(
                "UPDATE Empregado SET Nome = @p1, NomeExibicao = @p2, Pis = @p3, Cpf = @p4, Matricula = @p5, Cartao = @p6, " +
                "CartaoBarras = @p7, CartaoProx = @p8, Teclado = @p9, Senha = @p10, VerificaBiometria = @p11, " +
                "DuplaVerificacao = @p12, PersonId = @p13, Processado = @p14 WHERE EmpregadoId = @p0",
                valores);
        }

        public int AtualizarEmpregado(Entidade.Empregado empregado, CommandType tipoComando)
        {
            return AtualizarEmpregado(empregado);
        }

        public int AtualizarEmpregadoPis(Entidade.Empregado empregado)
        {
            // Only the PIS column changes; every other column keeps its saved value.
            return BancoDados.Executar("UPDATE Empregado SET Pis = @p0 WHERE EmpregadoId = @p1", empregado.Pis, empregado.EmpregadoId);
        }

        public int AtualizarEmpregadoCpf(Entidade.Empregado empregado)
        {
            return BancoDados.Executar("UPDATE Empregado SET Cpf = @p0 WHERE EmpregadoId = @p1", empregado.Cpf, empregado.EmpregadoId);
        }

        /// <summary>Exclui o empregado com as suas digitais e a sua participação em grupos.</summary>
        public int ExcluirEmpregadoPorEmpregador(Entidade.Empregado empregado)
        {
            // Templates go first from every table in TemplateBio.Tabelas, then the group links,
            // then the employee row. The value returned counts only the last delete, so it is 0
            // when the employee row was already gone, even if templates were removed.
            foreach (string tabela in TemplateBio.Tabelas)
                BancoDados.Executar("DELETE FROM " + tabela + " WHERE EmpregadoID = @p0", empregado.EmpregadoId);
            BancoDados.Executar("DELETE FROM GrupoRepXEmpregado WHERE EmpregadoId = @p0", empregado.EmpregadoId);
            return BancoDados.Executar("DELETE FROM Empregado WHERE EmpregadoId = @p0", empregado.EmpregadoId);
        }

        public int ExcluirEmpregadoPorEmpregador(Entidade.Empregado empregado, CommandType tipoComando)
        {
            return ExcluirEmpregadoPorEmpregador(empregado);
        }

        #endregion

        #region Atualizações pendentes para os REPs

        public int InserirLogAtualizacao(Entidade.StatusAtualizacao statusAtualizacao)
        {
            return new StatusAtualizacao().InserirLogAtualizacao(statusAtualizacao);
        }

        public int ExcluirStatusAtualizacaoByRepId(int repId)
        {
            return new StatusAtualizacao().ExluirStatusAtualizacaoNoBDByRepId(repId);
        }

        public int ExcluirStatusAtualizacaoCpfEmBranco(int repId)
        {
            // Removes only this REP's pending entries whose CPF is the empty string.
            return BancoDados.Executar("DELETE FROM StatusAtualizacao WHERE RepId = @p0 AND Cpf = ''", repId);
        }

        #endregion

        /// <summary>Cartão como é gravado: o número em texto.</summary>
        internal static string Cartao(ulong numero)
        {
            // For example, 1234 is stored as "1234" and 0 as "0", which ContarOutros treats as no
            // card.
            return numero.ToString();
        }

        /// <summary>Outros empregados do empregador com o valor dado na coluna (valores vazios ou 0 não contam).</summary>
        private static int ContarOutros(string coluna, string valor, Entidade.Empregado empregado)
        {
            // Null, "" or "0" means the field is not filled, so no query runs and the result is 0.
            if (string.IsNullOrEmpty(valor) || valor == "0")
                return 0;
            // EmpregadoId <> @p2 leaves the employee itself out, so saving a record with its own
            // values finds no duplicate. A new employee with id 0 is compared with every saved row
            // of the employer.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Empregado WHERE " + coluna + " = @p0 AND EmpregadorId = @p1 AND EmpregadoId <> @p2",
                valor, empregado.EmpregadorId, empregado.EmpregadoId));
        }

        private static Entidade.Empregado PesquisarUm(string sql, params object[] valores)
        {
            List<Entidade.Empregado> lista = Pesquisar(sql, valores);
            // When nothing is found the result is a new entity rather than null, so callers test
            // EmpregadoId instead of checking for null.
            return lista.Count > 0 ? lista[0] : new Entidade.Empregado();
        }

        private static List<Entidade.Empregado> Pesquisar(string sql, params object[] valores)
        {
            List<Entidade.Empregado> lista = new List<Entidade.Empregado>();
            foreach (DataRow linha in BancoDados.Consultar(sql, valores).Rows)
                lista.Add(Ler(linha));
            return lista;
        }

        private static object[] Valores(Entidade.Empregado empregado)
        {
            // An item's position is its parameter number: 0 is EmpregadorId, 1 is Nome, and so on
            // up to 14 for Processado. This matches the INSERT column list and, once position 0 is
            // replaced, the UPDATE.
            return new object[]
            {
                empregado.EmpregadorId, empregado.Nome ?? "", empregado.NomeExibicao ?? "", empregado.Pis ?? "", empregado.Cpf ?? "",
                empregado.Matricula ?? "", Cartao(empregado.Cartao), Cartao(empregado.CartaoBarras), Cartao(empregado.CartaoProx),
                Cartao(empregado.Teclado), empregado.Senha ?? "", empregado.VerificaBiometria, empregado.DuplaVerificacao,
                empregado.PersonId ?? "", empregado.Processado
            };
        }

        /// <summary>
        /// Text columns that hold NULL are read as empty strings. Numeric and boolean columns need
        /// a value, or their Convert call throws.
        /// </summary>
        internal static Entidade.Empregado Ler(DataRow linha)
        {
            Entidade.Empregado empregado = new Entidade.Empregado();
            empregado.EmpregadoId = Convert.ToInt32(linha["EmpregadoId"]);
            empregado.EmpregadorId = Convert.ToInt32(linha["EmpregadorId"]);
            empregado.Nome = Convert.ToString(linha["Nome"]);
            empregado.NomeExibicao = Convert.ToString(linha["NomeExibicao"]);
            empregado.Pis = Convert.ToString(linha["Pis"]);
            empregado.Cpf = Convert.ToString(linha["Cpf"]);
            empregado.Matricula = Convert.ToString(linha["Matricula"]);
            // Cards are stored as text and parsed back here, so stored text that is not a whole
            // number within ulong range makes the read throw.
            empregado.Cartao = Convert.ToUInt64(linha["Cartao"]);
            empregado.CartaoBarras = Convert.ToUInt64(linha["CartaoBarras"]);
            empregado.CartaoProx = Convert.ToUInt64(linha["CartaoProx"]);
            empregado.Teclado = Convert.ToUInt64(linha["Teclado"]);
            empregado.Senha = Convert.ToString(linha["Senha"]);
            empregado.VerificaBiometria = Convert.ToBoolean(linha["VerificaBiometria"]);
            empregado.DuplaVerificacao = Convert.ToBoolean(linha["DuplaVerificacao"]);
            empregado.PersonId = Convert.ToString(linha["PersonId"]);
            empregado.Processado = Convert.ToBoolean(linha["Processado"]);
            return empregado;
        }
    }
}
