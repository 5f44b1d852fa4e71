using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.SeniorEntity;

namespace BrimeNo.SeniorDA
{
    /// <summary>
    /// Configuração da conexão com o driver Senior, guardada na linha única da tabela ConfigSenior.
    /// </summary>
    public class SeniorDA
    {
        /// <summary>
        /// Lê a configuração; sem linha na tabela devolve a configuração vazia (envio e logs desligados).
        /// </summary>
        public ConfigSenior PesquisarConfiguracoes()
        {
            ConfigSenior config = new ConfigSenior();
            DataTable tabela = BancoDados.Consultar(
                "SELECT IP, Port, DriverId, CaminhoCer, EnvioAutomaticoEventos, GeracaoLogsHabilitado FROM ConfigSenior");
            if (tabela.Rows.Count > 0)
            {
                DataRow linha = tabela.Rows[0];
                config.IP = Convert.ToString(linha["IP"]);
                config.Port = Convert.ToInt32(linha["Port"]);
                config.DriverId = Convert.ToInt32(linha["DriverId"]);
                config.CaminhoCer = Convert.ToString(linha["CaminhoCer"]);
                config.EnvioAutomaticoEventos = Convert.ToBoolean(linha["EnvioAutomaticoEventos"]);
                config.GeracaoLogsHabilitado = Convert.ToBoolean(linha["GeracaoLogsHabilitado"]);
            }
            return config;
        }

        /// <summary>
        /// Grava a configuração na linha única (criando-a se faltar); true quando gravou.
        /// </summary>
        public bool AlterarConfiguracoes(ConfigSenior config)
        {
            object[] valores = { config.IP ?? string.Empty, config.Port, config.DriverId, config.CaminhoCer ?? string.Empty,
                config.EnvioAutomaticoEventos, config.GeracaoLogsHabilitado };
            int linhas = BancoDados.Executar(
                "UPDATE ConfigSenior SET IP = @p0, Port = @p1, DriverId = @p2, CaminhoCer = @p3, " +
                "EnvioAutomaticoEventos = @p4, GeracaoLogsHabilitado = @p5", valores);
            if (linhas == 0)
            {
                linhas = BancoDados.Executar(
                    "INSERT INTO ConfigSenior (IP, Port, DriverId, CaminhoCer, EnvioAutomaticoEventos, GeracaoLogsHabilitado) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", valores);
            }
            return linhas > 0;
        }
    }
}
