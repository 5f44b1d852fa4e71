/*
 * Keeps operators in the Operador table and checks logins, all through BancoDados, with @p0, @p1
 * and so on bound to the trailing arguments in order. A login runs in two steps: ValidarLogin
 * matches user and password and writes the found OperadorId into the entity, and
 * RecuperarInformacaoOperador then loads name, group and privileges by that id, so the id must be
 * set first. Reads share the SelecaoOperador query and Preencher, so a column added to one must be
 * added to the other.
 */
using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Operadores do sistema (tabela Operador) e o login. Os privilégios vêm do grupo do operador
    /// (tabela GrupoOperador; grupo 1 = administradores).
    /// </summary>
    public class Operador
    {
        /// <summary>
        /// Only this group id counts as administrators; TemOperadorAdministrador counts every
        /// operator that has it.
        /// </summary>
        private const int GrupoAdministradores = 1;

        /// <summary>
        /// The LEFT JOIN keeps operators whose group row is missing; the group columns then arrive
        /// as DBNull, which Preencher turns into an empty group name and zero privileges.
        /// GrupoOperadorId is read from Operador, so it stays set.
        /// </summary>
        private const string SelecaoOperador =
            "SELECT o.OperadorId, o.Nome, o.Usuario, o.Senha, o.Cpf, o.GrupoOperadorId, g.Nome AS NomeGrupo, " +
            "g.PrivilegioCadastro, g.PrivilegioConfiguracao, g.PrivilegioComunicacao, g.PrivilegiosRelatorio " +
            "FROM Operador o LEFT JOIN GrupoOperador g ON g.GrupoOperadorId = o.GrupoOperadorId";

        /// <summary>Há pelo menos um operador cadastrado (sem operador a interface abre direto).</summary>
        public bool TemOperador(CommandType tipoComando)
        {
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Operador")) > 0;
        }

        /// <summary>Quantidade de operadores do grupo administradores.</summary>
        public int TemOperadorAdministrador(Entidade.Operador operador)
        {
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Operador WHERE GrupoOperadorId = @p0", GrupoAdministradores));
        }

        public int TemOperadorAdministrador(Entidade.Operador operador, CommandType tipoComando)
        {
            return TemOperadorAdministrador(operador);
        }

        /// <summary>
        /// Usuário e senha conferem com um operador cadastrado; nesse caso o id do operador é
        /// posto na entidade.
        /// </summary>
        public bool ValidarLogin(Entidade.Operador operador, CommandType tipoComando)
        {
            // Both user and password must match one row; the password is compared as the stored
            // text.
            object id = BancoDados.Escalar("SELECT OperadorId FROM Operador WHERE Usuario = @p0 AND Senha = @p1",
                                           operador.Usuario, operador.Senha);
            // When no row is found, the entity is left unchanged and the login fails.
            if (id == null)
                return false;

            operador.OperadorId = Convert.ToInt32(id);
            return true;
        }

        /// <summary>Preenche a entidade (pelo OperadorId) com os dados, o grupo e os privilégios.</summary>
        public void RecuperarInformacaoOperador(ref Entidade.Operador operador, CommandType tipoComando)
        {
            DataTable tabela = BancoDados.Consultar(SelecaoOperador + " WHERE o.OperadorId = @p0", operador.OperadorId);
            // An id with no row leaves the entity as it was, without an error.
            if (tabela.Rows.Count > 0)
                Preencher(operador, tabela.Rows[0]);
        }

        public SortableBindingList<Entidade.Operador> PesquisarOperador()
        {
            SortableBindingList<Entidade.Operador> lista = new SortableBindingList<Entidade.Operador>();
            foreach (DataRow linha in BancoDados.Consultar(SelecaoOperador + " ORDER BY o.Usuario").Rows)
            {
                Entidade.Operador operador = new Entidade.Operador();
                Preencher(operador, linha);
                lista.Add(operador);
            }
            return lista;
        }

        /// <summary>Outro operador já usa este usuário.</summary>
        public bool ExisteOperador(Entidade.Operador operador, CommandType tipoComando)
        {
            // Excluding the entity's own id lets an existing operator be saved with its unchanged
            // username; for a new entity whose id matches no row, any operator with that username
            // counts.
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Operador WHERE Usuario = @p0 AND OperadorId <> @p1",
                                                      operador.Usuario, operador.OperadorId)) > 0;
        }

        /// <summary>Grava o operador novo e põe o id gerado na entidade; devolve as linhas gravadas.</summary>
        public int InserirOperador(Entidade.Operador operador, CommandType tipoComando)
        {
            // RETURNING hands back the generated key in the same statement; a null Nome or Cpf is
            // stored as empty text, and GrupoOperador must not be null.
            object id = BancoDados.Escalar(
                "INSERT INTO Operador (Nome, Usuario, Senha, Cpf, GrupoOperadorId) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING OperadorId",
                operador.Nome ?? "", operador.Usuario, operador.Senha, operador.Cpf ?? "", operador.GrupoOperador.GrupoOperadorId);
            operador.OperadorId = Convert.ToInt32(id);
            // A fixed 1, not a count read from the database.
            return 1;
        }

        public int AtualizarOperador(Entidade.Operador operador, CommandType tipoComando)
        {
            // All five columns are overwritten, so the entity must carry the current Senha and
            // group even when only the name changes.
            return BancoDados.Executar(
                "UPDATE Operador SET Nome = @p0, Usuario = @p1, Senha = @p2, Cpf = @p3, GrupoOperadorId = @p4 WHERE OperadorId = @p5",
                operador.Nome ?? "", operador.Usuario, operador.Senha, operador.Cpf ?? "", operador.GrupoOperador.GrupoOperadorId, operador.OperadorId);
        }

        public int ExcluirOperador(Entidade.Operador operador)
        {
            return BancoDados.Executar("DELETE FROM Operador WHERE OperadorId = @p0", operador.OperadorId);
        }

        private static void Preencher(Entidade.Operador operador, DataRow linha)
        {
            operador.OperadorId = Convert.ToInt32(linha["OperadorId"]);
            operador.Nome = Convert.ToString(linha["Nome"]);
            operador.Usuario = Convert.ToString(linha["Usuario"]);
            operador.Senha = Convert.ToString(linha["Senha"]);
            operador.Cpf = Convert.ToString(linha["Cpf"]);
            operador.GrupoOperador = new Entidade.GrupoOperador();
            operador.GrupoOperador.GrupoOperadorId = Convert.ToInt32(linha["GrupoOperadorId"]);
            operador.NomeGrupo = Convert.ToString(linha["NomeGrupo"]);
            operador.GrupoOperador.Nome = operador.NomeGrupo;
            // A missing group or a null column gives 0 for that privilege instead of failing the
            // conversion.
            operador.PrivilegioCadastro = linha["PrivilegioCadastro"] is DBNull ? 0 : Convert.ToInt64(linha["PrivilegioCadastro"]);
            operador.PrivilegioConfiguracao = linha["PrivilegioConfiguracao"] is DBNull ? 0 : Convert.ToInt64(linha["PrivilegioConfiguracao"]);
            operador.PrivilegioComunicacao = linha["PrivilegioComunicacao"] is DBNull ? 0 : Convert.ToInt64(linha["PrivilegioComunicacao"]);
            operador.PrivilegiosRelatorio = linha["PrivilegiosRelatorio"] is DBNull ? 0 : Convert.ToInt64(linha["PrivilegiosRelatorio"]);
        }
    }
}
