/*
 * Opens connections to PostgreSQL or to an SQLite file, as the ini configuration selects, and runs
 * parameterized commands, scalars and queries. Each call opens and disposes its own connection.
 * The first time a connection text is seen, AbrirConexao creates the server database if it is
 * missing and applies the embedded schema script to an empty database. The last verified text is
 * kept in a static field under a lock, so changing the configuration or calling Descartar runs
 * this check again. CopiarBancoLocalParaServidor moves the SQLite data into a server database in
 * one transaction. It converts values to the server column types and realigns the sequences.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Reflection;
using BrimeNo.Framework.Core;
using Mono.Data.Sqlite;
using Npgsql;

namespace BrimeNo.GerenciadorRep.Da
{
    /// <summary>
    /// Acesso ao banco escolhido no ini (ConfigBD_BI): tipoConexao 1 = PostgreSQL (serverDB, userDB,
    /// passwordDB, nomeDB); outro valor = arquivo SQLite (arquivoDB). Valores vão como parâmetros
    /// @p0, @p1, ... na ordem dada; null vira DBNull.
    /// </summary>
    public static class BancoDados
    {
        /// <summary>
        /// Serializes the first-open check and every read or write of _conexaoVerificada, so two
        /// threads never create or verify the same database at once.
        /// </summary>
        private static readonly object _trava = new object();
        /// <summary>
        /// Only one text is remembered. If calls alternate between two configurations, as happens
        /// after a migration opens both origin and destination, each switch repeats the check.
        /// </summary>
        private static string _conexaoVerificada;

        /// <summary>
        /// Abre uma conexão. Na primeira abertura de cada banco cria o banco no servidor se ele não
        /// existir e aplica o script de tabelas se o banco estiver vazio.
        /// </summary>
        public static DbConnection AbrirConexao()
        {
            return AbrirConexao(ConfigBD_BI.getInstance());
        }

        /// <summary>Abre uma conexão com o banco que a configuração dada descreve (não a do ini).</summary>
        public static DbConnection AbrirConexao(ConfigBD_Entidade config)
        {
            // Here tipoConexao 1 selects PostgreSQL with the configured database name. Any other
            // value selects the SQLite file given in arquivoDB.
            bool servidor = config.tipoConexao == 1;
            string textoConexao = servidor ? TextoConexaoServidor(config, config.nomeDB) : TextoConexaoArquivo(config);

            lock (_trava)
            {
                // The first call for a given text enters this branch. Later calls with the same
                // text skip it and open a plain connection further down.
                if (_conexaoVerificada != textoConexao)
                {
                    // The database is created through a separate connection first, because a
                    // connection to a PostgreSQL database that does not exist cannot be opened.
                    if (servidor)
                        CriarBancoServidor(config);

                    DbConnection nova = NovaConexao(servidor, textoConexao);
                    try
                    {
                        // If the schema fails to apply, the new connection is disposed and the
                        // exception propagates. _conexaoVerificada stays unchanged, so the next
                        // call tries again.
                        AplicarEsquemaSeVazio(nova, servidor);
                    }
                    catch
                    {
                        nova.Dispose();
                        throw;
                    }
                    // The text is recorded only after the database has been created and the schema
                    // applied successfully.
                    _conexaoVerificada = textoConexao;
                    return nova;
                }
            }
            // Connections for an already verified text are opened outside the lock, so normal
            // opens do not wait on one another.
            return NovaConexao(servidor, textoConexao);
        }

        public static int Executar(string sql, params object[] valores)
        {
            using (DbConnection conexao = AbrirConexao())
            using (DbCommand comando = CriarComando(conexao, sql, valores))
            {
                // Returns the number of rows affected, as ExecuteNonQuery reports it.
                return comando.ExecuteNonQuery();
            }
        }

        /// <summary>Primeira coluna da primeira linha; null se não houver linha ou o valor for nulo.</summary>
        public static object Escalar(string sql, params object[] valores)
        {
            using (DbConnection conexao = AbrirConexao())
            using (DbCommand comando = CriarComando(conexao, sql, valores))
            {
                object valor = comando.ExecuteScalar();
                // DBNull is turned into null, so callers such as CarregarRegistrySingletonDaBase
                // test a missing row and a null value in the same way.
                return valor is DBNull ? null : valor;
            }
        }

        public static DataTable Consultar(string sql, params object[] valores)
        {
            using (DbConnection conexao = AbrirConexao())
            using (DbCommand comando = CriarComando(conexao, sql, valores))
            using (DbDataReader leitor = comando.ExecuteReader())
            {
                // All rows are copied into the DataTable before the reader and connection are
                // disposed, so the result stays usable after this method returns.
                return Preencher(leitor);
            }
        }

        /// <summary>Data e hora local do relógio do banco.</summary>
        public static DateTime DataHoraServidor()
        {
            bool servidor = ConfigBD_BI.getInstance().tipoConexao == 1;
            // PostgreSQL returns LOCALTIMESTAMP as a DateTime. SQLite's datetime() returns text in
            // the form "YYYY-MM-DD HH:MM:SS", which is parsed with the invariant culture.
            object valor = Escalar(servidor ? "SELECT LOCALTIMESTAMP" : "SELECT datetime('now', 'localtime')");
            return valor is DateTime ? (DateTime)valor : DateTime.Parse((string)valor, CultureInfo.InvariantCulture);
        }

        /// <summary>Esquece o banco já verificado (chamar após mudar a configuração).</summary>
        public static void Descartar()
        {
            lock (_trava)
            {
                // Clearing the text makes the next AbrirConexao check the database again: create
                // it if missing and apply the schema if empty.
                _conexaoVerificada = null;
            }
        }

        /// <summary>Comando na conexão dada, com os valores como @p0, @p1, ...</summary>
        public static DbCommand CriarComando(DbConnection conexao, string sql, params object[] valores)
        {
            DbCommand comando = conexao.CreateCommand();
            comando.CommandText = sql;
            // A null array adds no parameters. Values are named by position: with the values (5,
            // null), @p0 gets 5 and @p1 gets DBNull.
            for (int i = 0; valores != null && i < valores.Length; i++)
            {
                DbParameter parametro = comando.CreateParameter();
                parametro.ParameterName = "@p" + i;
                parametro.Value = valores[i] ?? DBNull.Value;
                comando.Parameters.Add(parametro);
            }
            return comando;
        }

        /// <summary>Comando na conexão e transação dadas, com os valores como @p0, @p1, ...</summary>
        public static DbCommand CriarComando(DbConnection conexao, DbTransaction transacao, string sql, params object[] valores)
        {
            DbCommand comando = CriarComando(conexao, sql, valores);
            comando.Transaction = transacao;
            return comando;
        }

        /// <summary>
        /// Copia todas as tabelas do banco local (arquivo SQLite do ini) para o banco do servidor que
        /// "destino" descreve (criado e com o esquema aplicado se preciso; as tabelas criadas sob demanda
        /// são criadas lá com o mesmo comando), substituindo as linhas que ele tinha, numa transação só. As tabelas seguem a ordem de criação no arquivo (as
        /// referenciadas antes). Avisa cada tabela copiada com o número de linhas.
        /// </summary>
        /// <returns>Total de linhas copiadas.</returns>
        public static int CopiarBancoLocalParaServidor(ConfigBD_Entidade destino, Action<string, int> tabelaCopiada)
        {
            ConfigBD_Entidade origem = ConfigBD_BI.getInstance();
            // Copying only runs from SQLite to PostgreSQL. The origin must be the ini's local file
            // and the destination must be a server configuration.
            if (origem.tipoConexao == 1 || destino.tipoConexao != 1)
                throw new AppBrimenoException("A migração copia o banco local para o servidor.");

            int total = 0;
            // Opening the destination through AbrirConexao creates that database and applies its
            // schema if needed. It also makes the destination the remembered verified text.
            using (DbConnection local = AbrirConexao(origem))
            using (DbConnection servidor = AbrirConexao(destino))
            {
                List<string> tabelas = new List<string>();
                // In sqlite_master, rowid follows creation order, so tables that are referenced
                // come before the tables that point to them.
                using (DbCommand listar = CriarComando(local, "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY rowid"))
                using (DbDataReader leitor = listar.ExecuteReader())
                {
                    while (leitor.Read())
                        tabelas.Add(leitor.GetString(0));
                }

                using (DbTransaction transacao = servidor.BeginTransaction())
                {
                    // Rows are deleted in reverse creation order, so referencing tables are
                    // emptied before the tables they reference. Tables missing on the server
                    // return no columns and are skipped.
                    for (int i = tabelas.Count - 1; i >= 0; i--)
                    {
                        if (TiposColunasServidor(servidor, transacao, tabelas[i]).Count > 0)
                            ExecutarServidor(servidor, transacao, "DELETE FROM " + tabelas[i]);
                    }

                    foreach (string tabela in tabelas)
                    {
                        Dictionary<string, string> tipos = TiposColunasServidor(servidor, transacao, tabela);
                        // No columns found means the table does not exist on the server yet. After
                        // creating it, the types are read again so the values can be converted.
                        if (tipos.Count == 0)
                        {
                            // Tabela criada sob demanda (ex.: AFD de um REP): o mesmo CREATE TABLE, que os dois bancos aceitam.
                            using (DbCommand criacao = CriarComando(local, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0", tabela))
                                ExecutarServidor(servidor, transacao, (string)criacao.ExecuteScalar());
                            tipos = TiposColunasServidor(servidor, transacao, tabela);
                        }

                        int linhas = 0;
                        using (DbCommand ler = CriarComando(local, "SELECT * FROM " + tabela))
                        using (DbDataReader leitor = ler.ExecuteReader())
                        {
                            while (leitor.Read())
                            {
                                // The column list is rebuilt from the SQLite reader for each row,
                                // and every row becomes its own INSERT with @p0..@pN in column
                                // order.
                                string[] colunas = new string[leitor.FieldCount];
                                string[] marcas = new string[leitor.FieldCount];
                                object[] valores = new object[leitor.FieldCount];
                                for (int c = 0; c < leitor.FieldCount; c++)
                                {
                                    colunas[c] = leitor.GetName(c);
                                    marcas[c] = "@p" + c;
                                    string tipo;
                                    // The keys are lower-case because PostgreSQL folds unquoted
                                    // names to lower case. A column missing on the server leaves
                                    // tipo null, and its value goes through unconverted.
                                    tipos.TryGetValue(colunas[c].ToLowerInvariant(), out tipo);
                                    valores[c] = ValorParaServidor(leitor.GetValue(c), tipo);
                                }
                                ExecutarServidor(servidor, transacao, "INSERT INTO " + tabela + " (" + string.Join(", ", colunas)
                                    + ") VALUES (" + string.Join(", ", marcas) + ")", valores);
                                linhas++;
                            }
                        }

                        // As chaves copiadas não passam pela sequência: ela segue do maior valor.
                        foreach (string coluna in tipos.Keys)
                        {
                            // pg_get_serial_sequence returns the sequence name for serial or
                            // identity columns. For other columns it returns null, which is not a
                            // string, so those columns are skipped.
                            object sequencia = EscalarServidor(servidor, transacao, "SELECT pg_get_serial_sequence(@p0, @p1)", tabela.ToLowerInvariant(), coluna);
                            // setval with is_called false makes the next nextval return MAX+1. For
                            // example, a maximum of 42 gives 43, and an empty table gives 1.
                            if (sequencia is string)
                                EscalarServidor(servidor, transacao, "SELECT setval(CAST(@p0 AS regclass), COALESCE(MAX(" + coluna + "), 0) + 1, false) FROM " + tabela, sequencia);
                        }

                        // The callback is optional. It is told about each table after that table's
                        // rows are inserted, with zero rows reported as 0.
                        total += linhas;
                        if (tabelaCopiada != null)
                            tabelaCopiada(tabela, linhas);
                    }
                    // There is a single commit after all tables. An exception anywhere leaves the
                    // transaction uncommitted, and disposing it rolls back the deletes, creations
                    // and inserts together.
                    transacao.Commit();
                }
            }
            return total;
        }

        private static Dictionary<string, string> TiposColunasServidor(DbConnection servidor, DbTransaction transacao, string tabela)
        {
            Dictionary<string, string> tipos = new Dictionary<string, string>();
            // information_schema stores the folded, lower-case names, so the table name is lowered
            // to match. Only the current schema is searched.
            using (DbCommand comando = CriarComando(servidor, transacao, "SELECT column_name, data_type FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = @p0", tabela.ToLowerInvariant()))
            {
                using (DbDataReader leitor = comando.ExecuteReader())
                {
                    while (leitor.Read())
                        tipos[leitor.GetString(0)] = leitor.GetString(1);
                }
            }
            return tipos;
        }

        /// <summary>O SQLite guarda inteiros, lógicos e datas no tipo que quiser: converte para o da coluna do servidor.</summary>
        private static object ValorParaServidor(object valor, string tipo)
        {
            // Null values and columns with no known server type are passed through unchanged.
            if (valor == null || valor is DBNull || tipo == null)
                return valor;
            switch (tipo)
            {
                case "boolean":
                    // Text "1" or "true" (any case) becomes true, and any other text becomes
                    // false. Numbers go through Convert.ToBoolean, where non-zero means true.
                    return valor is string ? ((string)valor == "1" || ((string)valor).Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToBoolean(valor);
                case "smallint":
                    return Convert.ToInt16(valor, CultureInfo.InvariantCulture);
                case "integer":
                    return Convert.ToInt32(valor, CultureInfo.InvariantCulture);
                case "bigint":
                    return Convert.ToInt64(valor, CultureInfo.InvariantCulture);
                case "numeric":
                    return Convert.ToDecimal(valor, CultureInfo.InvariantCulture);
                case "real":
                case "double precision":
                    return Convert.ToDouble(valor, CultureInfo.InvariantCulture);
                case "date":
                case "timestamp without time zone":
                    // SQLite keeps dates as text, which is parsed with the invariant culture.
                    // Other stored forms are converted by Convert.ToDateTime.
                    return valor is string ? DateTime.Parse((string)valor, CultureInfo.InvariantCulture) : Convert.ToDateTime(valor, CultureInfo.InvariantCulture);
                case "text":
                case "character varying":
                case "character":
                    // A blob headed for a text column is decoded as UTF-8. Anything else is
                    // formatted with the invariant culture.
                    return valor is byte[] ? (object)System.Text.Encoding.UTF8.GetString((byte[])valor) : Convert.ToString(valor, CultureInfo.InvariantCulture);
                default:
                    return valor;
            }
        }

        private static void ExecutarServidor(DbConnection conexao, DbTransaction transacao, string sql, params object[] valores)
        {
            using (DbCommand comando = CriarComando(conexao, transacao, sql, valores))
                comando.ExecuteNonQuery();
        }

        private static object EscalarServidor(DbConnection conexao, DbTransaction transacao, string sql, params object[] valores)
        {
            using (DbCommand comando = CriarComando(conexao, transacao, sql, valores))
                return comando.ExecuteScalar();
        }

        private static DbConnection NovaConexao(bool servidor, string textoConexao)
        {
            // The provider is chosen by the same server flag used to build the text: Npgsql for
            // the server, Mono's SQLite for the file.
            DbConnection conexao = servidor ? (DbConnection)new NpgsqlConnection(textoConexao) : new SqliteConnection(textoConexao);
            try
            {
                conexao.Open();
            }
            catch
            {
                // The connection is disposed when Open fails, so a failed open does not leave an
                // unclosed connection object behind.
                conexao.Dispose();
                throw;
            }
            return conexao;
        }

        private static string TextoConexaoServidor(ConfigBD_Entidade config, string banco)
        {
            NpgsqlConnectionStringBuilder texto = new NpgsqlConnectionStringBuilder();
            texto.Host = config.serverDB;
            texto.Username = config.userDB;
            texto.Password = config.passwordDB;
            texto.Database = banco;
            return texto.ConnectionString;
        }

        private static string TextoConexaoArquivo(ConfigBD_Entidade config)
        {
            // A relative arquivoDB resolves against the application's base directory. An absolute
            // path replaces that directory, as Path.Combine does.
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, config.arquivoDB);
            return "Data Source=" + arquivo + ";Version=3";
        }

        private static void CriarBancoServidor(ConfigBD_Entidade config)
        {
            // The check connects to the "postgres" maintenance database, because the target
            // database may not exist yet.
            using (DbConnection conexao = NovaConexao(true, TextoConexaoServidor(config, "postgres")))
            {
                using (DbCommand existe = CriarComando(conexao, "SELECT COUNT(*) FROM pg_database WHERE datname = @p0", config.nomeDB))
                {
                    if (Convert.ToInt32(existe.ExecuteScalar()) > 0)
                        return;
                }
                // CREATE DATABASE takes no parameter, so the name is quoted and inner double
                // quotes are doubled. For example, a"b becomes "a""b". The quotes also keep the
                // name's letter case.
                using (DbCommand criar = CriarComando(conexao, "CREATE DATABASE \"" + config.nomeDB.Replace("\"", "\"\"") + "\""))
                {
                    criar.ExecuteNonQuery();
                }
            }
        }

        private static void AplicarEsquemaSeVazio(DbConnection conexao, bool servidor)
        {
            string contarTabelas = servidor
                ? "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = current_schema()"
                : "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
            using (DbCommand contar = CriarComando(conexao, contarTabelas))
            {
                // Any existing table in the schema is enough to skip the script. Only a completely
                // empty database receives it.
                if (Convert.ToInt32(contar.ExecuteScalar()) > 0)
                    return;
            }

            // The script is read from a resource embedded in this assembly, with a separate file
            // for each kind of database.
            string recurso = servidor ? "Da/Schema.PostgreSql.sql" : "Da/Schema.Sqlite.sql";
            string script;
            using (Stream fluxo = Assembly.GetExecutingAssembly().GetManifestResourceStream(recurso))
            using (StreamReader leitor = new StreamReader(fluxo))
            {
                script = leitor.ReadToEnd();
            }

            // The whole script runs as one command inside a transaction, which is committed only
            // after it finishes without error.
            using (DbTransaction transacao = conexao.BeginTransaction())
            using (DbCommand aplicar = CriarComando(conexao, transacao, script))
            {
                aplicar.ExecuteNonQuery();
                transacao.Commit();
            }
        }

        /// <summary>
        /// Cada coluna leva o tipo que o leitor informa, ou object quando algum valor não é desse
        /// tipo (o SQLite guarda qualquer valor em qualquer coluna).
        /// </summary>
        private static DataTable Preencher(DbDataReader leitor)
        {
            DataTable tabela = new DataTable();
            List<object[]> linhas = new List<object[]>();
            // All rows are buffered first, because a column's type can only be chosen after every
            // value in it has been seen.
            while (leitor.Read())
            {
                object[] linha = new object[leitor.FieldCount];
                leitor.GetValues(linha);
                linhas.Add(linha);
            }

            for (int i = 0; i < leitor.FieldCount; i++)
            {
                // A provider that reports no type for a column gets object.
                Type tipo = leitor.GetFieldType(i) ?? typeof(object);
                foreach (object[] linha in linhas)
                {
                    // For example, if SQLite reports Int64 for a column but one row holds a
                    // string, the column becomes object, so DataTable accepts every row.
                    if (!(linha[i] is DBNull) && linha[i].GetType() != tipo)
                    {
                        tipo = typeof(object);
                        break;
                    }
                }
                string nome = leitor.GetName(i);
                // Repeated names, such as two Id columns from a join, become Id and Id_, because
                // DataTable needs unique column names.
                while (tabela.Columns.Contains(nome))
                    nome += "_";
                tabela.Columns.Add(nome, tipo);
            }

            // Rows.Add with an object array fills the values by position, which matches the column
            // order built above.
            foreach (object[] linha in linhas)
                tabela.Rows.Add(linha);
            return tabela;
        }
    }
}
