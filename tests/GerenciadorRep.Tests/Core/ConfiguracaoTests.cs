using System.IO;
using BrimeNo.Framework.Core;
using Xunit;

namespace GerenciadorRep.Tests.Core
{
    public class ConfiguracaoTests
    {
        [Fact]
        public void ArquivoIni_CriadoQuandoFaltaELidoDeVolta()
        {
            File.Delete(ConfigBD_BI.ArquivoIni);

            ConfigBD_BI.VerificarArquivoIni();
            ConfigBD_Entidade padrao = ConfigBD_BI.LerArquivoIni();
            Assert.Equal(0, padrao.tipoConexao);
            Assert.Equal(0, padrao.nuvem);
            Assert.Equal("127.0.0.1", padrao.serverDB);

            // VerificarArquivoIni runs again after the keys are appended and must keep them; the
            // values read next depend on that.
            File.AppendAllText(ConfigBD_BI.ArquivoIni, "nuvem=1\nLogNuvem=1\nUrlAutenticacao=http://127.0.0.1:1/a\n");
            ConfigBD_BI.VerificarArquivoIni();
            ConfigBD_Entidade lida = ConfigBD_BI.LerArquivoIni();
            // LerArquivoIni returns the same object that getInstance hands out, so a reread
            // changes the settings that every caller shares.
            Assert.Same(lida, ConfigBD_BI.getInstance());
            Assert.Equal(1, lida.nuvem);
            Assert.True(lida.LogNuvem);
            Assert.Equal("http://127.0.0.1:1/a", lida.UrlAutenticacao);
        }

        [Theory]
        [InlineData("tipoConexao=um")]
        [InlineData("campoQueNaoExiste=1")]
        [InlineData("LogNuvem=talvez")]
        [InlineData("linha sem igual")]
        public void ArquivoIni_Invalido_Lanca(string linha)
        {
            // Each case is a single line under the section header: a non-numeric value, an unknown
            // key, a non-boolean flag or a line without an equals sign.
            File.WriteAllText(ConfigBD_BI.ArquivoIni, "[GerenciadorRep]\n" + linha + "\n");

            AppBrimenoException erro = Assert.Throws<AppBrimenoException>(() => ConfigBD_BI.LerArquivoIni());
            Assert.NotNull(erro.InnerException.Data["mensagem"]);
        }
    }
}
