/*
 * Checks connection testing and first-run schema setup on both engines through ManutencaoDB.
 * BancoDados.Descartar is called after the settings or data change, so the next call has to open
 * its connection again and works against the state as it then stands.
 */
using System;
using System.IO;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Da;
using Xunit;

namespace GerenciadorRep.Tests.Core
{
    public class BancoDadosTests
    {
        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void TestarConexaoDB_ConectaNoBancoDoIni(string banco)
        {
            BancoTeste.Usar(banco);
            // Zero means the connection succeeded; the wrong-password test expects a negative
            // value instead.
            Assert.Equal(0, ManutencaoDB.TestarConexaoDB());
        }

        [Fact]
        public void TestarConexaoDB_SenhaErrada_Negativo()
        {
            BancoTeste.UsarPostgreSql();
            // The appended passwordDB line must win over the password already in the file; the ini
            // is reread and the connection dropped so that it takes effect.
            File.AppendAllText(ConfigBD_BI.ArquivoIni, "passwordDB=errada\n");
            ConfigBD_BI.LerArquivoIni();
            BancoDados.Descartar();

            Assert.True(ManutencaoDB.TestarConexaoDB() < 0);
        }

        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void Esquema_AplicadoSoNoBancoVazio(string banco)
        {
            BancoTeste.Usar(banco);
            Assert.False(ManutencaoDB.PesquisarManutencaoDB().ManutencaoHabilitada);
            ManutencaoDB.AlterarManutencaoDB(new BrimeNo.GerenciadorRep.Bi.Entidade.ManutencaoDB { ManutencaoHabilitada = true });

            // After a reconnect the existing tables are reused: the flag set above survives and
            // ManutencaoDB still has one row, so the schema is not applied again over existing
            // data.
            BancoDados.Descartar();

            Assert.True(ManutencaoDB.PesquisarManutencaoDB().ManutencaoHabilitada);
            Assert.Equal(1, Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM ManutencaoDB")));
        }
    }
}
