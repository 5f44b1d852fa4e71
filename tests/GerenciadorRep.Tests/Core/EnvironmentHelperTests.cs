/*
 * Checks how the RepComunicacao table marks a REP as busy and how the Servico table keeps the
 * service's heartbeat, on both engines. Direct UPDATEs change the process column or age the usage
 * time to reach the states that another process or the passage of time would leave.
 */
using System;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Da;
using Xunit;

namespace GerenciadorRep.Tests.Core
{
    public class EnvironmentHelperTests
    {
        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void RepEmUso_DeOutroProcessoEAteQuatroMinutos(string banco)
        {
            BancoTeste.Usar(banco);

            EnvironmentHelper.SetarRepEmUso(7);
            Assert.True(EnvironmentHelper.VerificarRepEmUso(7));
            // A REP that this process marked in use does not show as busy to the service check;
            // that check turns true only after the row's process is set to -1.
            Assert.False(EnvironmentHelper.VerificarRepEmUsoServico(7));
            Assert.False(EnvironmentHelper.VerificarRepEmUso(8));

            BancoDados.Executar("UPDATE RepComunicacao SET Processo = @p0", -1);
            Assert.True(EnvironmentHelper.VerificarRepEmUsoServico(7));

            // Five minutes ago is outside the four-minute window, so the REP no longer counts as
            // in use.
            BancoDados.Executar("UPDATE RepComunicacao SET DtHrUtilizacao = @p0", DateTime.Now.AddMinutes(-5));
            Assert.False(EnvironmentHelper.VerificarRepEmUso(7));
            Assert.True(RepComunicacaoBI.PesquisarRepComunicacao(7).DtHrUtilizacao < DateTime.Now.AddMinutes(-4));

            EnvironmentHelper.SetarRepEmUso(7);
            Assert.True(EnvironmentHelper.VerificarRepEmUso(7));
            // The machine's rows are keyed by the upper-cased, trimmed machine name, and deleting
            // them frees the REP at once.
            RepComunicacaoBI.ExcluirMaquinaComunicacao(Environment.MachineName.ToUpper().Trim());
            Assert.False(EnvironmentHelper.VerificarRepEmUso(7));
        }

        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void Servico_SinalDeVidaNoRelogioDoBanco(string banco)
        {
            BancoTeste.Usar(banco);
            Assert.Null(EnvironmentHelper.PesquisarServico());

            // Two updates in a row must still leave a single Servico row, stamped within 60
            // seconds of the time ServicoBI.PesquisarDataSistema reports.
            EnvironmentHelper.AtualizarServico();
            EnvironmentHelper.AtualizarServico();

            TimeSpan idade = ServicoBI.PesquisarDataSistema() - EnvironmentHelper.PesquisarServico().DtHrUtilizacao;
            Assert.InRange(idade.TotalSeconds, 0, 60);
            Assert.Equal(1, Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Servico")));
        }
    }
}
