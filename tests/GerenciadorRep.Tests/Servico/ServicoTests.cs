using System;
using System.Linq;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using GerenciadorRep.Tests.Relogios;
using InnerRepService.Controller.Maquina;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Servico
{
    /// <summary>
    /// The service's own loop (Maquina.Processar, as its worker thread runs it) over a database with
    /// one REP and one queued request, inserted the way the screens queue it for the service.
    /// </summary>
    public class ServicoTests
    {
        private static Ent.EnvioRep Atender(Bancada b, int tipoRegistro)
        {
            Maquina.dicRepsDominio.Clear();
            var pedido = new Ent.EnvioRep { Rep = b.Rep.RepId, empregadorID = b.Empregador.EmpregadorId, TipoRegistro = tipoRegistro, ChamadaClient = true };
            var fila = new EnvioREP();
            fila.InserirEnvioREP(pedido);
            var maquina = new Maquina();
            Ent.EnvioRep retorno;
            DateTime limite = DateTime.Now.AddSeconds(30);
            do
            {
                maquina.Processar();
                Thread.Sleep(20);
                retorno = fila.PesquisarRetornoEnvioREP(pedido);
            }
            while (!retorno.Enviado && DateTime.Now < limite);
            Assert.True(retorno.Enviado, "request type " + tipoRegistro + " was not answered");
            // The finished request leaves the REP's queue empty and the REP released.
            for (int i = 0; i < 4 && Maquina.dicRepsDominio[b.Rep.RepId].TarefaAbstrata.Count > 0; i++)
            {
                Thread.Sleep(200);
                maquina.Processar();
            }
            Assert.Empty(Maquina.dicRepsDominio[b.Rep.RepId].TarefaAbstrata);
            return retorno;
        }

        [Fact]
        public void Relogio_AcertadoEMarcadoEnviado()
        {
            using (var b = Bancada.Montar())
            {
                b.Dispositivo.Memoria.AcertarRelogio(DateTime.Now.AddHours(-2));
                Assert.Equal("", Atender(b, 3).Erro);
                Assert.True(Math.Abs((b.Dispositivo.Memoria.LerRelogio() - DateTime.Now).TotalSeconds) < 60);
            }
        }

        [Fact]
        public void Configuracao_EnviaEmpregadorEEmpregados()
        {
            using (var b = Bancada.Montar())
            {
                Assert.Equal("", Atender(b, 1).Erro);
                Assert.Equal("11222333000181", b.Dispositivo.Memoria.LerEmpregador().Identificador);
                Assert.Equal(new[] { "012345678901", "012345678902" }, b.Dispositivo.Memoria.LerEmpregados().Select(e => e.Pis).OrderBy(p => p));
            }
        }

        [Fact]
        public void RepInalcancavel_PedidoMarcadoComErro()
        {
            using (var b = Bancada.Montar())
            {
                b.Dispositivo.Parar();
                Assert.Contains("Equipamento não encontrado", Atender(b, 3).Erro);
            }
        }

        /// <summary>
        /// Type 7 on a REP Plus queues the employees task alone: its success closes the type-7 request,
        /// and its failure goes on the type-7 request, not on the REP's last configuration request.
        /// </summary>
        [Fact]
        public void AlteracaoEmpregadosPlus_FechaOProprioPedido()
        {
            using (var b = Bancada.Montar(19))
            {
                Assert.Equal("", Atender(b, 7).Erro);
                Assert.Equal(2, b.Dispositivo.Memoria.LerEmpregados().Count);

                Assert.Equal("", Atender(b, 1).Erro);
                b.Dispositivo.Parar();
                Assert.Contains("Equipamento não encontrado", Atender(b, 7).Erro);
                Assert.Equal("", new EnvioREP().PesquisarEnvioREPPorRegistro(b.Rep.RepId, 1).Erro);
            }
        }
    }
}
