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
        private static readonly object _trava = new object();
        private static string _conexaoVerificada;

        /// <summary>
        /// Abre uma conexão. Na primeira abertura de cada banco cria o banco no servidor se ele não
        /// existir e aplica o script de tabelas se o banco estiver vazio.
        /// </summary>
        public static DbConnection AbrirConexao()
        {
            ConfigBD_Entidade config = ConfigBD_BI.getInstance();
            bool servidor = config.tipoConexao == 1;
            string textoConexao = servidor ? TextoConexaoServidor(config, config.nomeDB) : TextoConexaoArquivo(config);

            lock (_trava)
            {
                if (_conexaoVerificada != textoConexao)
                {
                    if (servidor)
                        CriarBancoServidor(config);

                    DbConnection nova = NovaConexao(servidor, textoConexao);
                    try
                    {
                        AplicarEsquemaSeVazio(nova, servidor);
                    }
                    catch
                    {
                        nova.Dispose();
                        throw;
                    }
                    _conexaoVerificada = textoConexao;
                    return nova;
                }
            }
            return NovaConexao(servidor, textoConexao);
        }

        public static int Executar(string sql, params object[] valores)
        {
            using (DbConnection conexao = AbrirConexao())
            using (DbCommand comando = CriarComando(conexao, sql, valores))
            {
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
                return valor is DBNull ? null : valor;
            }
        }

        public static DataTable Consultar(string sql, params object[] valores)
        {
            using (DbConnection conexao = AbrirConexao())
            using (DbCommand comando = CriarComando(conexao, sql, valores))
            using (DbDataReader leitor = comando.ExecuteReader())
            {
                return Preencher(leitor);
            }
        }

        /// <summary>Data e hora local do relógio do banco.</summary>
        public static DateTime DataHoraServidor()
        {
            bool servidor = ConfigBD_BI.getInstance().tipoConexao == 1;
            object valor = Escalar(servidor ? "SELECT LOCALTIMESTAMP" : "SELECT datetime('now', 'localtime')");
            return valor is DateTime ? (DateTime)valor : DateTime.Parse((string)valor, CultureInfo.InvariantCulture);
        }

        /// <summary>Esquece o banco já verificado (chamar após mudar a configuração).</summary>
        public static void Descartar()
        {
            lock (_trava)
            {
                _conexaoVerificada = null;
            }
        }

        /// <summary>Comando na conexão dada, com os valores como @p0, @p1, ...</summary>
        public static DbCommand CriarComando(DbConnection conexao, string sql, params object[] valores)
        {
            DbCommand comando = conexao.CreateCommand();
            comando.CommandText = sql;
            for (int i = 0; valores != null && i < valores.Length; i++)
            {
                DbParameter parametro = comando.CreateParameter();
                parametro.ParameterName = "@p" + i;
                parametro.Value = valores[i] ?? DBNull.Value;
                comando.Parameters.Add(parametro);
            }
            return comando;
        }

        private static DbConnection NovaConexao(bool servidor, string textoConexao)
        {
            DbConnection conexao = servidor ? (DbConnection)new NpgsqlConnection(textoConexao) : new SqliteConnection(textoConexao);
            try
            {
                conexao.Open();
            }
            catch
            {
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
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, config.arquivoDB);
            return "Data Source=" + arquivo + ";Version=3";
        }

        private static void CriarBancoServidor(ConfigBD_Entidade config)
        {
            using (DbConnection conexao = NovaConexao(true, TextoConexaoServidor(config, "postgres")))
            {
                using (DbCommand existe = CriarComando(conexao, "SELECT COUNT(*) FROM pg_database WHERE datname = @p0", config.nomeDB))
                {
                    if (Convert.ToInt32(existe.ExecuteScalar()) > 0)
                        return;
                }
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
                if (Convert.ToInt32(contar.ExecuteScalar()) > 0)
                    return;
            }

            string recurso = servidor ? "Da/Schema.PostgreSql.sql" : "Da/Schema.Sqlite.sql";
            string script;
            using (Stream fluxo = Assembly.GetExecutingAssembly().GetManifestResourceStream(recurso))
            using (StreamReader leitor = new StreamReader(fluxo))
            {
                script = leitor.ReadToEnd();
            }

            using (DbTransaction transacao = conexao.BeginTransaction())
            using (DbCommand aplicar = CriarComando(conexao, script))
            {
                aplicar.Transaction = transacao;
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
            while (leitor.Read())
            {
                object[] linha = new object[leitor.FieldCount];
                leitor.GetValues(linha);
                linhas.Add(linha);
            }

            for (int i = 0; i < leitor.FieldCount; i++)
            {
                Type tipo = leitor.GetFieldType(i) ?? typeof(object);
                foreach (object[] linha in linhas)
                {
                    if (!(linha[i] is DBNull) && linha[i].GetType() != tipo)
                    {
                        tipo = typeof(object);
                        break;
                    }
                }
                string nome = leitor.GetName(i);
                while (tabela.Columns.Contains(nome))
                    nome += "_";
                tabela.Columns.Add(nome, tipo);
            }

            foreach (object[] linha in linhas)
                tabela.Rows.Add(linha);
            return tabela;
        }
    }
}
