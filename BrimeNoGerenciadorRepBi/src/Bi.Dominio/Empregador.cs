/*
 * Reads and writes the Empregador table through BancoDados, using positional parameters.
 * Single-employer lookups go through PesquisarUm, which returns an entity with EmpregadorId 0 when
 * nothing is found. It also copies the result into this object's own properties, so the instance
 * reflects the last lookup. List and detail lookups can attach the employer's REPs through
 * CarregarReps. Duplicate checks count only other employers, leaving out the one being edited by
 * its id. Deleting an employer first clears templates, group links, groups, pending updates and
 * employees.
 */
using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Empregadores (tabela Empregador). Os métodos que pesquisam um só empregador devolvem uma
    /// entidade com EmpregadorId 0 quando não o acham, e copiam o achado para as propriedades
    /// deste objeto (o REP de domínio leva o seu empregador assim).
    /// </summary>
    public class Empregador
    {
        /// <summary>
        /// The alias e lets the same text be joined with Rep. Every column Ler reads must stay in
        /// this list.
        /// </summary>
        private const string SelecaoEmpregador =
            "SELECT e.EmpregadorId, e.RazaoSocial, e.EmpregadorDesc, e.Cnpj, e.Cpf, e.isCnpj, e.Cei, e.Local, " +
            "e.ConvencaoColetiva, e.Empresa, e.EmpregadorIdSenior FROM Empregador e";

        /// <summary>
        /// These properties hold a copy of the last employer found by PesquisarUm, including the
        /// empty values of a lookup that found nothing.
        /// </summary>
        public int EmpregadorId { get; set; }
        public string RazaoSocial { get; set; } = string.Empty;
        public string Cnpj { get; set; } = string.Empty;
        public string Cpf { get; set; } = string.Empty;
        public bool isCnpj { get; set; }
        public string Cei { get; set; } = string.Empty;
        public string Local { get; set; } = string.Empty;

        #region Pesquisas

        /// <summary>Todos os empregadores, pela descrição, cada um com os seus REPs em ListaRep.</summary>
        public SortableBindingList<Entidade.Empregador> PesquisarEmpregadores()
        {
            SortableBindingList<Entidade.Empregador> lista = new SortableBindingList<Entidade.Empregador>();
            // Ordered by description, then by id so employers with the same description stay in a
            // stable order.
            foreach (DataRow linha in BancoDados.Consultar(SelecaoEmpregador + " ORDER BY e.EmpregadorDesc, e.EmpregadorId").Rows)
            {
                Entidade.Empregador empregador = Ler(linha);
                // The REPs are loaded with one extra query for each employer.
                CarregarReps(empregador, false);
                lista.Add(empregador);
            }
            return lista;
        }

        public SortableBindingList<Entidade.Empregador> PesquisarEmpregadores(CommandType tipoComando)
        {
            return PesquisarEmpregadores();
        }

        /// <summary>
        /// tipoComando is ignored and the result equals PesquisarEmpregadores, which already loads
        /// the REPs.
        /// </summary>
        public SortableBindingList<Entidade.Empregador> PesquisarEmpregadoresComAssociados(CommandType tipoComando)
        {
            return PesquisarEmpregadores();
        }

        public Entidade.Empregador PesquisarEmpregadorPorID(int empregadorId)
        {
            return PesquisarUm(SelecaoEmpregador + " WHERE e.EmpregadorId = @p0", empregadorId);
        }

        /// <summary>O empregador com os seus REPs em ListaRep.</summary>
        public Entidade.Empregador PesquisarEmpregadorComAssociadosPorID(int empregadorId)
        {
            Entidade.Empregador empregador = PesquisarEmpregadorPorID(empregadorId);
            // The REPs are loaded even when the employer is not found, using id 0.
            CarregarReps(empregador, false);
            return empregador;
        }

        /// <summary>O empregador com os seus REPs Plus em ListaRep.</summary>
        public Entidade.Empregador PesquisarEmpregadorComAssociadosPorIDRepPlus(int empregadorId)
        {
            Entidade.Empregador empregador = PesquisarEmpregadorPorID(empregadorId);
            CarregarReps(empregador, true);
            return empregador;
        }

        public Entidade.Empregador PesquisarEmpregadorPorIDSenior(int empregadorIdSenior, CommandType tipoComando)
        {
            return PesquisarUm(SelecaoEmpregador + " WHERE e.EmpregadorIdSenior = @p0", empregadorIdSenior);
        }

        /// <summary>O empregador do REP dado.</summary>
        public Entidade.Empregador PesquisarEmpregadorDeUmREP(int repId)
        {
            // The join goes through Rep, so an unknown repId or a REP without an employer gives
            // the not-found entity.
            return PesquisarUm(SelecaoEmpregador + " JOIN Rep r ON r.EmpregadorId = e.EmpregadorId WHERE r.RepId = @p0", repId);
        }

        public Entidade.Empregador PesquisarEmpregadorDeUmREP(int repId, CommandType tipoComando)
        {
            return PesquisarEmpregadorDeUmREP(repId);
        }

        /// <summary>O empregador do REP dado (a tela do empregador de um REP).</summary>
        public Entidade.Empregador PesquisarEmpregador(int repId)
        {
            return PesquisarEmpregadorDeUmREP(repId);
        }

        public int PesquisarQuatidadeEmpregadores()
        {
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Empregador"));
        }

        #endregion

        #region Verificações

        /// <summary>Outro empregador já tem este CNPJ.</summary>
        public bool ExisteCnpj(Entidade.Empregador empregador)
        {
            // An empty CNPJ is excluded, so two employers without a CNPJ are not duplicates;
            // ExisteCpf follows the same rule.
            return Contar("Cnpj = @p0 AND Cnpj <> ''", empregador.Cnpj, empregador.EmpregadorId) > 0;
        }

        /// <summary>Outro empregador já tem este CPF.</summary>
        public bool ExisteCpf(Entidade.Empregador empregador)
        {
            return Contar("Cpf = @p0 AND Cpf <> ''", empregador.Cpf, empregador.EmpregadorId) > 0;
        }

        /// <summary>Outro empregador já tem esta razão social.</summary>
        public bool ExisteRazaoSocial(Entidade.Empregador empregador)
        {
            // There is no empty-value exclusion here, so two blank company names do count as
            // duplicates.
            return Contar("RazaoSocial = @p0", empregador.RazaoSocial, empregador.EmpregadorId) > 0;
        }

        /// <summary>
        /// O documento (CNPJ ou CPF) pode repetir porque este CEI é outro: nenhum outro empregador
        /// com o mesmo documento tem o mesmo CEI.
        /// </summary>
        public bool VerificaMultiploCEI(Entidade.Empregador empregador)
        {
            // isCnpj picks the column and the value together. If another employer has the same
            // CNPJ but a different CEI, the count is 0 and the result is true; the same CNPJ with
            // the same CEI gives false.
            string documento = empregador.isCnpj ? "Cnpj" : "Cpf";
            string valor = empregador.isCnpj ? empregador.Cnpj : empregador.Cpf;
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Empregador WHERE " + documento + " = @p0 AND Cei = @p1 AND EmpregadorId <> @p2",
                valor, empregador.Cei, empregador.EmpregadorId)) == 0;
        }

        #endregion

        #region Gravação

        /// <summary>Grava o empregador novo e põe o id gerado na entidade; devolve as linhas gravadas.</summary>
        public int InserirEmpregador(Entidade.Empregador empregador)
        {
            // RETURNING gives the new key back as the scalar result, so the id is known right
            // after the insert.
            object id = BancoDados.Escalar(
                "INSERT INTO Empregador (RazaoSocial, EmpregadorDesc, Cnpj, Cpf, isCnpj, Cei, Local, ConvencaoColetiva, Empresa, EmpregadorIdSenior) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9) RETURNING EmpregadorId",
                Valores(empregador));
            empregador.EmpregadorId = Convert.ToInt32(id);
            return 1;
        }

        public int InserirEmpregador(Entidade.Empregador empregador, CommandType tipoComando)
        {
            return InserirEmpregador(empregador);
        }

        public int AtualizarEmpregador(Entidade.Empregador empregador)
        {
            object[] valores = Valores(empregador);
            // Valores fills @p0 to @p9. The id is added as an eleventh item so it becomes @p10 in
            // the WHERE clause.
            Array.Resize(ref valores, valores.Length + 1);
            valores[valores.Length - 1] = empregador.EmpregadorId;
            return BancoDados.Executar(
                "UPDATE Empregador SET RazaoSocial = @p0, EmpregadorDesc = @p1, Cnpj = @p2, Cpf = @p3, isCnpj = @p4, Cei = @p5, " +
                "Local = @p6, ConvencaoColetiva = @p7, Empresa = @p8, EmpregadorIdSenior = @p9 WHERE EmpregadorId = @p10",
                valores);
        }

        public int AtualizarEmpregador(Entidade.Empregador empregador, CommandType tipoComando)
        {
            return AtualizarEmpregador(empregador);
        }

        /// <summary>Grava as alterações do cadastro de empregadores.</summary>
        public int AtualizarEmpregadores(Entidade.Empregador empregador)
        {
            // Delegates to AtualizarEmpregador, so one employer row is written per call.
            return AtualizarEmpregador(empregador);
        }

        /// <summary>Exclui o empregador com os seus empregados, digitais, pendências e grupos.</summary>
        public int ExcluirEmpregador(Entidade.Empregador empregador, CommandType tipoComando)
        {
            // Dependent rows go first, in this order: the employer's templates, the group links of
            // its employees, the links of its groups, the groups, the pending updates, and the
            // employees. Only the count from the final delete is returned.
            int id = empregador.EmpregadorId;
            foreach (string tabela in TemplateBio.Tabelas)
                BancoDados.Executar("DELETE FROM " + tabela + " WHERE EmpregadorID = @p0", id);
            BancoDados.Executar("DELETE FROM GrupoRepXEmpregado WHERE EmpregadoId IN (SELECT EmpregadoId FROM Empregado WHERE EmpregadorId = @p0)", id);
            BancoDados.Executar("DELETE FROM GrupoRepXEmpregado WHERE grupoID IN (SELECT grupoID FROM GrupoRep WHERE empregadorId = @p0)", id);
            BancoDados.Executar("DELETE FROM GrupoRep WHERE empregadorId = @p0", id);
            BancoDados.Executar("DELETE FROM StatusAtualizacao WHERE EmpregadorId = @p0", id);
            BancoDados.Executar("DELETE FROM Empregado WHERE EmpregadorId = @p0", id);
            return BancoDados.Executar("DELETE FROM Empregador WHERE EmpregadorId = @p0", id);
        }

        #endregion

        private int Contar(string condicao, string valor, int empregadorId)
        {
            // condicao must use @p0 for the value, because @p1 is the excluded id. A null value
            // becomes "", which the <> '' part turns into a count of 0 for CNPJ and CPF.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Empregador WHERE " + condicao + " AND EmpregadorId <> @p1", valor ?? "", empregadorId));
        }

        private Entidade.Empregador PesquisarUm(string sql, int valor)
        {
            DataTable tabela = BancoDados.Consultar(sql, valor);
            Entidade.Empregador empregador = tabela.Rows.Count > 0 ? Ler(tabela.Rows[0]) : new Entidade.Empregador();
            // The empty entity is copied too, so a lookup that finds nothing clears the values
            // left by an earlier one.
            EmpregadorId = empregador.EmpregadorId;
            RazaoSocial = empregador.RazaoSocial;
            Cnpj = empregador.Cnpj;
            Cpf = empregador.Cpf;
            isCnpj = empregador.isCnpj;
            Cei = empregador.Cei;
            Local = empregador.Local;
            return empregador;
        }

        /// <summary>REPs do empregador (só os REP Plus, se pedido) em ListaRep.</summary>
        private static void CarregarReps(Entidade.Empregador empregador, bool somenteRepPlus)
        {
            RepBase rep = new RepBase();
            // somenteRepPlus picks the query limited to REP Plus units, and the result replaces
            // whatever ListaRep held before.
            empregador.ListaRep = somenteRepPlus
                ? rep.PesquisarRepsPlusPorEmpregador(empregador.EmpregadorId)
                : rep.PesquisarRepsPorEmpregador(empregador.EmpregadorId);
        }

        private static object[] Valores(Entidade.Empregador empregador)
        {
            // Array order is parameter order, from RazaoSocial at @p0 to EmpregadorIdSenior at
            // @p9, matching the INSERT column list and the UPDATE.
            return new object[]
            {
                empregador.RazaoSocial ?? "", empregador.EmpregadorDesc ?? "", empregador.Cnpj ?? "", empregador.Cpf ?? "",
                empregador.isCnpj, empregador.Cei ?? "", empregador.Local ?? "", empregador.ConvencaoColetiva ?? "",
                empregador.Empresa, empregador.EmpregadorIdSenior
            };
        }

        /// <summary>
        /// Text columns that hold NULL are read as empty strings. isCnpj, Empresa and
        /// EmpregadorIdSenior need values, or their Convert call throws.
        /// </summary>
        private static Entidade.Empregador Ler(DataRow linha)
        {
            Entidade.Empregador empregador = new Entidade.Empregador();
            empregador.EmpregadorId = Convert.ToInt32(linha["EmpregadorId"]);
            empregador.RazaoSocial = Convert.ToString(linha["RazaoSocial"]);
            empregador.EmpregadorDesc = Convert.ToString(linha["EmpregadorDesc"]);
            empregador.Cnpj = Convert.ToString(linha["Cnpj"]);
            empregador.Cpf = Convert.ToString(linha["Cpf"]);
            empregador.isCnpj = Convert.ToBoolean(linha["isCnpj"]);
            empregador.Cei = Convert.ToString(linha["Cei"]);
            empregador.Local = Convert.ToString(linha["Local"]);
            empregador.ConvencaoColetiva = Convert.ToString(linha["ConvencaoColetiva"]);
            empregador.Empresa = Convert.ToInt32(linha["Empresa"]);
            empregador.EmpregadorIdSenior = Convert.ToInt32(linha["EmpregadorIdSenior"]);
            return empregador;
        }
    }
}
