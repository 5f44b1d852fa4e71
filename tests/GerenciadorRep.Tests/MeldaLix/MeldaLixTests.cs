using BrimeNo.MeldaLix;
using BrimeNo.SeniorEntity.Properties;
using Xunit;

namespace GerenciadorRep.Tests.MeldaLix
{
    public class MeldaLixTests
    {
        [Fact]
        public void Autenticacao_AceitaComODriverECertificadoCertos_RecusadaComOutroDriver()
        {
            using (var driver = new DriverSenior())
            {
                Assert.Equal(ResourceSenior.msgDRIVER_CONECTADO_COM_SUCESSO, driver.Conectar(300));
                Assert.True(driver.Gerenciador.ClientSenior.Conectado);

                GerenciadorMeldaLix.Instancia = null;
                Assert.Equal(ResourceSenior.msgDRIVER_CONEXAO_REJEITADA, driver.Conectar(301));
            }
        }

        [Fact]
        public void KeepAlive_DoDriverERespondido()
        {
            using (var driver = new DriverSenior())
            {
                driver.Conectar(300);
                driver.Servidor.EnviarKeepAlive();
                DriverSenior.Esperar(() => driver.Registro().Contains("KEEPALIVE"));
            }
        }
    }
}
