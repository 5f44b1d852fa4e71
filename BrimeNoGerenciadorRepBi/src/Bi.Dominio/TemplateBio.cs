/*
 * Reads and writes fingerprint rows in three module tables. Most public methods are thin wrappers
 * that pass one table name into a shared private helper. The helpers concatenate the table name
 * into the SQL, send values as @p0, @p1… parameters through BancoDados, and Pesquisar maps result
 * rows onto TemplatesBio. PesquisarTemplatesPorEmpregador and ExcluirTemplateIdBiometricoDuplicado
 * query TemplatesNitgen directly. The import region reads another product's SQLite file read-only
 * and copies its rows in one Executar per row, skipping those already present and raising
 * OnNotificarImportacaoTemplate for each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using BrimeNo.Framework.Core.EventArgsCustomizados;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;
using Mono.Data.Sqlite;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Digitais dos empregados. Uma tabela por módulo: TemplatesNitgen (FIM/LFD; TipoTemplate 1 =
    /// BIO100, 2 = BIO4000), TemplatesCama (LC, 4) e TemplatesSagem (5). Uma digital é a do
    /// empregador com o seu IdBiometrico (o cartão ou teclado) e TipoTemplate; EmpregadoID 0 é
    /// digital ainda sem empregado (importada de outro produto).
    /// </summary>
    public class TemplateBio
    {
        /// <summary>
        /// These names go straight into SQL text, so they must stay plain table identifiers.
        /// </summary>
        internal const string TabelaNitgen = "TemplatesNitgen";
        internal const string TabelaCama = "TemplatesCama";
        internal const string TabelaSagem = "TemplatesSagem";

        /// <summary>
        /// The names InserirTemplatesBIO accepts. A new table must be added here to be importable.
        /// </summary>
        internal static readonly string[] Tabelas = { TabelaNitgen, TabelaCama, TabelaSagem };

        /// <summary>Uma notificação por digital importada de outro produto (InserirTemplatesBIO).</summary>
        public static event EventHandler<NotificarImportacaoTemplate> OnNotificarImportacaoTemplate;

        #region Por empregado

        public List<Entidade.TemplatesBio> PesquisarTemplatesPorEmpregado(Entidade.Empregado empregado)
        {
            // Rows with EmpregadoID 0 are excluded by the helper, so unlinked imported prints
            // never show up here.
            return PesquisarDoEmpregado(TabelaNitgen, empregado);
        }

        public List<Entidade.TemplatesBio> PesquisarTemplatesCAMAPorEmpregado(Entidade.Empregado empregado)
        {
            return PesquisarDoEmpregado(TabelaCama, empregado);
        }

        public List<Entidade.TemplatesBio> PesquisarTemplatesSAGEMPorEmpregado(Entidade.Empregado empregado)
        {
            return PesquisarDoEmpregado(TabelaSagem, empregado);
        }

        public int InserirTemplatesBio(List<Entidade.TemplatesBio> templates)
        {
            return Inserir(TabelaNitgen, templates);
        }

        public int InserirTemplatesBioCAMA(List<Entidade.TemplatesBio> templates)
        {
            return Inserir(TabelaCama, templates);
        }

        public int InserirTemplatesBioSAGEM(List<Entidade.TemplatesBio> templates)
        {
            return Inserir(TabelaSagem, templates);
        }

        /// <summary>Exclui as digitais gravadas iguais às da lista (empregador, IdBiometrico e TipoTemplate).</summary>
        public int ExcluirTemplates(List<Entidade.TemplatesBio> templates)
        {
            return Excluir(TabelaNitgen, templates);
        }

        public int ExcluirTemplatesCAMA(List<Entidade.TemplatesBio> templates)
        {
            return Excluir(TabelaCama, templates);
        }

        public int ExcluirTemplatesSagem(List<Entidade.TemplatesBio> templates)
        {
            return Excluir(TabelaSagem, templates);
        }

        public bool EmpregadoTemTamplates(Entidade.Empregado empregado)
        {
            // Runs the full select and tests for at least one row.
            return PesquisarDoEmpregado(TabelaNitgen, empregado).Count > 0;
        }

        public bool EmpregadoTemTamplatesCAMA(Entidade.Empregado empregado)
        {
            return PesquisarDoEmpregado(TabelaCama, empregado).Count > 0;
        }

        /// <summary>
        /// Digital sem empregado, do empregador do empregado, gravada com o cartão ou o teclado
        /// dele (Id 0 quando não há).
        /// </summary>
        public Entidade.TemplatesBio PesquisarTemplatesSemEmpregado(Entidade.Empregado empregado)
        {
            // Returns an empty TemplatesBio rather than null when nothing matches, so callers test
            // its Id.
            return PesquisarSemEmpregado(TabelaNitgen, empregado);
        }

        public Entidade.TemplatesBio PesquisarTemplatesSemEmpregadoCAMA(Entidade.Empregado empregado)
        {
            return PesquisarSemEmpregado(TabelaCama, empregado);
        }

        /// <summary>Liga a digital (pelo Id) ao empregado posto nela.</summary>
        public int VincularTemplateCartao(Entidade.TemplatesBio template)
        {
            // Updates by template.Id alone, so the object should come from a prior search such as
            // PesquisarTemplatesSemEmpregado.
            return Vincular(TabelaNitgen, template);
        }

        public int VincularTemplateCartaoCAMA(Entidade.TemplatesBio template)
        {
            return Vincular(TabelaCama, template);
        }

        #endregion

        #region Por empregador

        /// <summary>
        /// As digitais FIM/LFD do empregador de um tipo (1 BIO100, 2 BIO4000), com o nome, o PIS e o
        /// CPF do empregado de cada uma.
        /// </summary>
        public SortableBindingList<Entidade.UsuarioBio> PesquisarTemplatesPorEmpregador(Entidade.Empregador empregador, int tipoTemplate, CommandType tipoComando)
        {
            SortableBindingList<Entidade.UsuarioBio> lista = new SortableBindingList<Entidade.UsuarioBio>();
            // The LEFT JOIN keeps rows with no matching Empregado, including EmpregadoID 0. Their
            // Nome, Pis and Cpf come back NULL, and Convert.ToString turns those into empty
            // strings.
            DataTable tabela = BancoDados.Consultar(
                "SELECT t.Id, t.EmpregadoID, t.EmpregadorID, t.IdBiometrico, t.Senha, t.Template1, t.Template2, t.TipoTemplate, " +
                "e.Nome, e.Pis, e.Cpf FROM TemplatesNitgen t LEFT JOIN Empregado e ON e.EmpregadoId = t.EmpregadoID " +
                "WHERE t.EmpregadorID = @p0 AND t.TipoTemplate = @p1 ORDER BY t.IdBiometrico, t.Id",
                empregador.EmpregadorId, tipoTemplate);
            foreach (DataRow linha in tabela.Rows)
            {
                Entidade.UsuarioBio usuario = new Entidade.UsuarioBio();
                usuario.Id = Convert.ToInt32(linha["Id"]);
                usuario.EmpregadoId = Convert.ToInt32(linha["EmpregadoID"]);
                usuario.EmpregadorID = Convert.ToInt32(linha["EmpregadorID"]);
                usuario.IdBiometria = Convert.ToInt64(linha["IdBiometrico"]);
                usuario.Senha = Convert.ToString(linha["Senha"]);
                usuario.Template1 = Convert.ToString(linha["Template1"]);
                usuario.Template2 = Convert.ToString(linha["Template2"]);
                usuario.TipoTemplate = Convert.ToInt32(linha["TipoTemplate"]);
                usuario.Nome = Convert.ToString(linha["Nome"]);
                usuario.Pis = Convert.ToString(linha["Pis"]);
                usuario.Cpf = Convert.ToString(linha["Cpf"]);
                lista.Add(usuario);
            }
            return lista;
        }

        /// <summary>
        /// Deixa uma só digital FIM/LFD com este IdBiometrico por empregador e tipo (fica a gravada primeiro).
        /// </summary>
        public int ExcluirTemplateIdBiometricoDuplicado(long idBiometrico)
        {
            // Among rows with this IdBiometrico, keeps the lowest Id in each EmpregadorID and
            // TipoTemplate group. Example: Ids 7 and 9 (employer 1, type 2) and 12 (employer 2,
            // type 2) keep 7 and 12 and delete 9.
            return BancoDados.Executar(
                "DELETE FROM TemplatesNitgen WHERE IdBiometrico = @p0 AND Id NOT IN " +
                "(SELECT MIN(Id) FROM TemplatesNitgen WHERE IdBiometrico = @p0 GROUP BY EmpregadorID, TipoTemplate)",
                idBiometrico);
        }

        #endregion

        #region Importação de outros produtos

        /// <summary>
        /// Lê as digitais FIM/LFD da base do outro produto (arquivo de banco local, com as mesmas
        /// tabelas de digitais que esta), postas no empregador dado e sem empregado.
        /// </summary>
        public static List<Entidade.TemplatesBio> RecuperarTemplatesBIO(string caminhoDB, Entidade.Constantes.PRODUTO produto, int empregadorId)
        {
            // Reads the TemplatesNitgen table of the given file.
            return LerBaseProduto(caminhoDB, TabelaNitgen, empregadorId);
        }

        /// <summary>As digitais LC da base do outro produto.</summary>
        public static List<Entidade.TemplatesBio> RecuperarTemplatesBIOLC(string caminhoDB, Entidade.Constantes.PRODUTO produto, int empregadorId)
        {
            // Reads the TemplatesCama table of the given file.
            return LerBaseProduto(caminhoDB, TabelaCama, empregadorId);
        }

        /// <summary>
        /// Grava as digitais importadas na tabela dada (TemplatesNitgen ou TemplatesCama). Uma digital
        /// que o empregador já tem (mesmo IdBiometrico e tipo) não é importada. Notifica cada uma.
        /// </summary>
        public static void InserirTemplatesBIO(List<Entidade.TemplatesBio> templates, string tabela)
        {
            // Checked before any write, so an unknown name fails with nothing imported. It also
            // keeps the concatenated name to one of the three tables.
            if (Array.IndexOf(Tabelas, tabela) < 0)
                throw new ArgumentException("Tabela de digitais desconhecida: " + tabela, "tabela");

            foreach (Entidade.TemplatesBio template in templates)
            {
                // Presence is checked per row on employer, IdBiometrico and type, ignoring
                // EmpregadoID. If the list holds the same key twice, the first is inserted and the
                // second is found and skipped.
                bool existe = Convert.ToInt32(BancoDados.Escalar(
                    "SELECT COUNT(*) FROM " + tabela + " WHERE EmpregadorID = @p0 AND IdBiometrico = @p1 AND TipoTemplate = @p2",
                    template.EmpregadorID, template.IdBiometrico, template.TipoTemplate)) > 0;
                if (!existe)
                    Inserir(tabela, new List<Entidade.TemplatesBio> { template });

                // Copies the delegate to a local so an unsubscribe between the null test and the
                // call cannot leave a null to invoke. The sender is null because the event is
                // static; the last argument is true when the row was inserted.
                EventHandler<NotificarImportacaoTemplate> notificar = OnNotificarImportacaoTemplate;
                if (notificar != null)
                    notificar(null, new NotificarImportacaoTemplate(template.IdBiometrico.ToString(), template.TipoTemplate, !existe));
            }
        }

        private static List<Entidade.TemplatesBio> LerBaseProduto(string caminhoDB, string tabela, int empregadorId)
        {
            // Throws with the path before any connection is opened.
            if (!File.Exists(caminhoDB))
                throw new FileNotFoundException("Base do produto não encontrada.", caminhoDB);

            List<Entidade.TemplatesBio> lista = new List<Entidade.TemplatesBio>();
            // Opened read-only and disposed by the using blocks, even when reading throws.
            using (DbConnection conexao = new SqliteConnection("Data Source=" + caminhoDB + ";Version=3;Read Only=True"))
            {
                conexao.Open();
                using (DbCommand comando = BancoDados.CriarComando(conexao,
                    "SELECT IdBiometrico, Senha, Template1, Template2, TipoTemplate FROM " + tabela + " ORDER BY IdBiometrico"))
                using (DbDataReader leitor = comando.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        Entidade.TemplatesBio template = new Entidade.TemplatesBio();
                        // Every row is stamped with the caller's empregadorId; the source file's
                        // employer is not read. EmpregadoID is not set, which is what the import
                        // checks and PesquisarSemEmpregado rely on.
                        template.EmpregadorID = empregadorId;
                        template.IdBiometrico = Convert.ToInt64(leitor["IdBiometrico"]);
                        template.Senha = Convert.ToString(leitor["Senha"]);
                        template.Template1 = Convert.ToString(leitor["Template1"]);
                        template.Template2 = Convert.ToString(leitor["Template2"]);
                        template.TipoTemplate = Convert.ToInt32(leitor["TipoTemplate"]);
                        lista.Add(template);
                    }
                }
            }
            return lista;
        }

        #endregion

        /// <summary>Todas as digitais do empregador na tabela dada.</summary>
        internal static List<Entidade.TemplatesBio> PesquisarDoEmpregador(string tabela, int empregadorId)
        {
            // Includes unlinked rows (EmpregadoID 0), ordered by IdBiometrico and then Id.
            return Pesquisar("SELECT Id, EmpregadoID, EmpregadorID, IdBiometrico, Senha, Template1, Template2, TipoTemplate FROM " + tabela +
                             " WHERE EmpregadorID = @p0 ORDER BY IdBiometrico, Id", empregadorId);
        }

        private static List<Entidade.TemplatesBio> PesquisarDoEmpregado(string tabela, Entidade.Empregado empregado)
        {
            // The EmpregadoID <> 0 test stops an employee object with id 0 from picking up
            // unlinked imported rows.
            return Pesquisar("SELECT Id, EmpregadoID, EmpregadorID, IdBiometrico, Senha, Template1, Template2, TipoTemplate FROM " + tabela +
                             " WHERE EmpregadoID = @p0 AND EmpregadoID <> 0 ORDER BY Id", empregado.EmpregadoId);
        }

        private static Entidade.TemplatesBio PesquisarSemEmpregado(string tabela, Entidade.Empregado empregado)
        {
            // Matches either the card or the keypad number. IdBiometrico <> 0 drops the zero that
            // a missing card or keypad gives: Cartao 1500 with Teclado 0 looks only for 1500. The
            // oldest row (lowest Id) is returned.
            List<Entidade.TemplatesBio> lista = Pesquisar(
                "SELECT Id, EmpregadoID, EmpregadorID, IdBiometrico, Senha, Template1, Template2, TipoTemplate FROM " + tabela +
                " WHERE EmpregadoID = 0 AND EmpregadorID = @p0 AND IdBiometrico IN (@p1, @p2) AND IdBiometrico <> 0 ORDER BY Id",
                empregado.EmpregadorId, (long)empregado.Cartao, (long)empregado.Teclado);
            return lista.Count > 0 ? lista[0] : new Entidade.TemplatesBio();
        }

        private static int Vincular(string tabela, Entidade.TemplatesBio template)
        {
            // The return value is what Executar returns for the update.
            return BancoDados.Executar("UPDATE " + tabela + " SET EmpregadoID = @p0 WHERE Id = @p1", template.EmpregadoID, template.Id);
        }

        private static int Inserir(string tabela, List<Entidade.TemplatesBio> templates)
        {
            int gravadas = 0;
            foreach (Entidade.TemplatesBio template in templates)
            {
                // Id is left out of the column list. Null Senha and templates are stored as empty
                // strings, and the total adds up what each Executar returns.
                gravadas += BancoDados.Executar(
                    "INSERT INTO " + tabela + " (EmpregadoID, EmpregadorID, IdBiometrico, Senha, Template1, Template2, TipoTemplate) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    template.EmpregadoID, template.EmpregadorID, template.IdBiometrico, template.Senha ?? "",
                    template.Template1 ?? "", template.Template2 ?? "", template.TipoTemplate);
            }
            return gravadas;
        }

        private static int Excluir(string tabela, List<Entidade.TemplatesBio> templates)
        {
            int excluidas = 0;
            foreach (Entidade.TemplatesBio template in templates)
            {
                // Deletes every row with this employer, IdBiometrico and type, whatever its Id or
                // EmpregadoID, so unlinked rows with that key go too.
                excluidas += BancoDados.Executar(
                    "DELETE FROM " + tabela + " WHERE EmpregadorID = @p0 AND IdBiometrico = @p1 AND TipoTemplate = @p2",
                    template.EmpregadorID, template.IdBiometrico, template.TipoTemplate);
            }
            return excluidas;
        }

        private static List<Entidade.TemplatesBio> Pesquisar(string sql, params object[] valores)
        {
            List<Entidade.TemplatesBio> lista = new List<Entidade.TemplatesBio>();
            // Convert.ToInt32 and ToInt64 throw on a NULL in a numeric column, while text columns
            // become empty strings.
            foreach (DataRow linha in BancoDados.Consultar(sql, valores).Rows)
            {
                Entidade.TemplatesBio template = new Entidade.TemplatesBio();
                template.Id = Convert.ToInt32(linha["Id"]);
                template.EmpregadoID = Convert.ToInt32(linha["EmpregadoID"]);
                template.EmpregadorID = Convert.ToInt32(linha["EmpregadorID"]);
                template.IdBiometrico = Convert.ToInt64(linha["IdBiometrico"]);
                template.Senha = Convert.ToString(linha["Senha"]);
                template.Template1 = Convert.ToString(linha["Template1"]);
                template.Template2 = Convert.ToString(linha["Template2"]);
                template.TipoTemplate = Convert.ToInt32(linha["TipoTemplate"]);
                lista.Add(template);
            }
            return lista;
        }
    }
}
