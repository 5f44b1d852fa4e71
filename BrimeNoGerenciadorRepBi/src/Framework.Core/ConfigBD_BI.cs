/*
 * Loads and saves a ConfigBD_Entidade as an ini file in the program's base folder, matching each
 * "campo=valor" key to a public property by reflection, ignoring case. getInstance creates the
 * file with default values if it is absent, then parses it once and caches the result.
 * LerArquivoIni re-reads the file and replaces the cache. The reading paths share one lock, so the
 * cached instance changes only after a whole file parses without error. GravarArquivoIni writes
 * every property with booleans as 1/0, which is a form Converter reads back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace BrimeNo.Framework.Core
{
    /// <summary>
    /// Arquivo ini de configuração ao lado do programa: uma linha "campo=valor" por campo de
    /// ConfigBD_Entidade, sob a seção [GerenciadorRep]; linhas vazias e iniciadas por ';' são ignoradas.
    /// </summary>
    public static class ConfigBD_BI
    {
        private const string Secao = "[GerenciadorRep]";
        private static readonly object _trava = new object();
        private static ConfigBD_Entidade _instancia;

        public static string ArquivoIni
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigBD.ini"); }
        }

        /// <summary>
        /// Cria o arquivo ini com os valores padrão quando ele não existe.
        /// </summary>
        public static void VerificarArquivoIni()
        {
            lock (_trava)
            {
                if (!File.Exists(ArquivoIni))
                {
                    GravarArquivoIni(new ConfigBD_Entidade());
                }
            }
        }

        /// <summary>
        /// Configuração em memória; lê o arquivo na primeira chamada.
        /// </summary>
        public static ConfigBD_Entidade getInstance()
        {
            lock (_trava)
            {
                if (_instancia == null)
                {
                    // The lock is re-entrant for the same thread, so the nested calls that take
                    // _trava again do not block.
                    VerificarArquivoIni();
                    LerArquivoIni();
                }
                return _instancia;
            }
        }

        /// <summary>
        /// Relê o arquivo e substitui a configuração em memória. Lança AppBrimenoException se o
        /// arquivo faltar, tiver linha fora do formato, campo desconhecido ou valor inválido.
        /// </summary>
        public static ConfigBD_Entidade LerArquivoIni()
        {
            lock (_trava)
            {
                // Parsing goes into a fresh object, so a failing line leaves the previous
                // _instancia untouched. Keys missing from the file keep the defaults set in
                // ConfigBD_Entidade.
                ConfigBD_Entidade config = new ConfigBD_Entidade();
                try
                {
                    int numero = 0;
                    foreach (string linhaArquivo in File.ReadAllLines(ArquivoIni))
                    {
                        numero++;
                        string linha = linhaArquivo.Trim();
                        // Only this section header is skipped. Any other bracketed line has no '='
                        // and fails below.
                        if (linha.Length == 0 || linha.StartsWith(";") || linha.Equals(Secao, StringComparison.OrdinalIgnoreCase))
                            continue;

                        int igual = linha.IndexOf('=');
                        // A value of 0 or less rejects both a line without '=' and an empty key.
                        // For example, "=abc" gives 0 and throws.
                        if (igual <= 0)
                            throw new FormatException("Linha " + numero + " fora do formato campo=valor: " + linha);

                        string campo = linha.Substring(0, igual).Trim();
                        string valor = linha.Substring(igual + 1).Trim();
                        PropertyInfo propriedade = typeof(ConfigBD_Entidade).GetProperty(campo,
                            BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (propriedade == null)
                            throw new FormatException("Linha " + numero + ": campo desconhecido " + campo);

                        // If a key appears twice, the later line overwrites the earlier value.
                        propriedade.SetValue(config, Converter(propriedade.PropertyType, valor, numero));
                    }
                }
                catch (Exception ex)
                {
                    // Every failure is wrapped here, including a missing file, an unknown key and
                    // a parse error, and the whole file is rejected.
                    throw new AppBrimenoException("Arquivo de configuração inválido: " + ArquivoIni, ex);
                }
                _instancia = config;
                return config;
            }
        }

        private static object Converter(Type tipo, string valor, int numero)
        {
            if (tipo == typeof(string))
                return valor;
            if (tipo == typeof(int))
                return int.Parse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture);
            // Any type other than string or int is treated as bool. "1", "true" and "TRUE" give
            // true; "yes" throws.
            if (valor == "1" || valor.Equals("true", StringComparison.OrdinalIgnoreCase))
                return true;
            if (valor == "0" || valor.Equals("false", StringComparison.OrdinalIgnoreCase))
                return false;
            throw new FormatException("Linha " + numero + ": valor lógico inválido " + valor);
        }

        public static void GravarArquivoIni(ConfigBD_Entidade config)
        {
            StringBuilder texto = new StringBuilder();
            // The header starts with ';', so LerArquivoIni skips it when reading.
            texto.AppendLine("; Configuração do Gerenciador REP (tipoConexao 1 = PostgreSQL; outro valor = arquivo SQLite)");
            texto.AppendLine(Secao);
            foreach (PropertyInfo propriedade in typeof(ConfigBD_Entidade).GetProperties())
            {
                object valor = propriedade.GetValue(config);
                if (valor is bool)
                    valor = (bool)valor ? "1" : "0";
                // Invariant culture keeps numbers free of local formatting, so the output parses
                // back.
                texto.AppendLine(propriedade.Name + "=" + Convert.ToString(valor, CultureInfo.InvariantCulture));
            }
            // Replaces the whole file; manual comments or key order are not preserved.
            File.WriteAllText(ArquivoIni, texto.ToString());
        }
    }
}
