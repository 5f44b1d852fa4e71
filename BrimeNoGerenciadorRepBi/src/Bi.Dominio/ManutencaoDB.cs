using System;
using System.Diagnostics;
using System.IO;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Conexão e manutenção do banco configurado no ini.
    /// </summary>
    public static class ManutencaoDB
    {
        /// <summary>
        /// 0 quando o banco responde; -1 quando não conecta (servidor fora, senha errada, arquivo inacessível).
        /// </summary>
        public static int TestarConexaoDB()
        {
            try
            {
                BancoDados.Escalar("SELECT 1");
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public static Entidade.ManutencaoDB PesquisarManutencaoDB()
        {
            Entidade.ManutencaoDB manutencao = new Entidade.ManutencaoDB();
            System.Data.DataTable tabela = BancoDados.Consultar("SELECT ManutencaoHabilitada, CaminhoBackup FROM ManutencaoDB");
            manutencao.ManutencaoHabilitada = Convert.ToBoolean(tabela.Rows[0]["ManutencaoHabilitada"]);
            manutencao.CaminhoBackup = Convert.ToString(tabela.Rows[0]["CaminhoBackup"]);
            return manutencao;
        }

        public static void AlterarManutencaoDB(Entidade.ManutencaoDB manutencao)
        {
            BancoDados.Executar("UPDATE ManutencaoDB SET ManutencaoHabilitada = @p0, CaminhoBackup = @p1", manutencao.ManutencaoHabilitada, manutencao.CaminhoBackup);
        }

        /// <summary>
        /// Backup do banco do servidor (tipoConexao 1) na pasta gravada na configuração de manutenção.
        /// </summary>
        public static string CriarBKPSqlServer()
        {
            return CriarBKPSqlServer(PesquisarManutencaoDB());
        }

        /// <summary>
        /// Backup do banco do servidor: pg_dump do banco do ini para &lt;pasta&gt;/&lt;banco&gt;_aaaaMMdd_HHmmss.sql.
        /// </summary>
        /// <returns>O arquivo gravado.</returns>
        public static string CriarBKPSqlServer(Entidade.ManutencaoDB manutencao)
        {
            ConfigBD_Entidade config = ConfigBD_BI.getInstance();
            string arquivo = ArquivoBackup(manutencao, config.nomeDB, ".sql");

            ProcessStartInfo inicio = new ProcessStartInfo("pg_dump");
            inicio.Arguments = "--host=\"" + config.serverDB + "\" --username=\"" + config.userDB + "\" --no-password --file=\"" + arquivo + "\" \"" + config.nomeDB + "\"";
            inicio.EnvironmentVariables["PGPASSWORD"] = config.passwordDB;
            inicio.UseShellExecute = false;
            inicio.RedirectStandardError = true;
            inicio.CreateNoWindow = true;

            using (Process processo = Process.Start(inicio))
            {
                string erro = processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                if (processo.ExitCode != 0)
                    throw new AppBrimenoException("Falha no backup do banco: " + erro.Trim());
            }
            return arquivo;
        }

        /// <summary>
        /// Backup do banco local (arquivo SQLite): cópia do arquivo para &lt;pasta&gt;/&lt;nome&gt;_aaaaMMdd_HHmmss&lt;extensão&gt;.
        /// </summary>
        /// <returns>O arquivo gravado.</returns>
        public static string CopiarBase(Entidade.ManutencaoDB manutencao)
        {
            ConfigBD_Entidade config = ConfigBD_BI.getInstance();
            string origem = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, config.arquivoDB);
            string arquivo = ArquivoBackup(manutencao, Path.GetFileNameWithoutExtension(origem), Path.GetExtension(origem));
            File.Copy(origem, arquivo, true);
            return arquivo;
        }

        /// <summary>
        /// Copia o banco local para o servidor que "destino" descreve (ver BancoDados.CopiarBancoLocalParaServidor).
        /// </summary>
        public static int MigrarBase(ConfigBD_Entidade destino, Action<string, int> tabelaCopiada)
        {
            return BancoDados.CopiarBancoLocalParaServidor(destino, tabelaCopiada);
        }

        private static string ArquivoBackup(Entidade.ManutencaoDB manutencao, string nome, string extensao)
        {
            string pasta = string.IsNullOrEmpty(manutencao.CaminhoBackup)
                ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup")
                : manutencao.CaminhoBackup;
            Directory.CreateDirectory(pasta);
            return Path.Combine(pasta, nome + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + extensao);
        }
    }
}
