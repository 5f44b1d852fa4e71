/*
 * Drives the MeldaLix integration through DriverSenior. Each test connects with a numeric id,
 * triggers requests through Gerenciador or the driver's Servidor, and then checks the database,
 * the driver's log from Registro(), or completion events counted by Contar. Much of the state
 * being checked is static: GerenciadorMeldaLix.Instancia, its completion events, and the MeldaLix
 * sending flags are shared by every test. Contar therefore always unsubscribes, and tests wait on
 * those flags before asserting. The last two tests work without the driver: one checks the byte
 * layout of outgoing messages and the other checks the framing of incoming ones on a loopback
 * socket.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.MeldaLix;
using BrimeNo.MeldaLix.MsgTcp;
using BrimeNo.Rep;
using BrimeNo.SeniorEntity.Properties;
using Xunit;
using RegistroAFDEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.RegistroAFD;

namespace GerenciadorRep.Tests.MeldaLix
{
    public class MeldaLixTests
    {
        [Fact]
        public void Autenticacao_AceitaComODriverECertificadoCertos_RecusadaComOutroDriver()
        {
            using (var driver = new DriverSenior())
            {
                // Connecting with 300 must return the success message and leave the client
                // connected; 301 must be rejected.
                Assert.Equal(ResourceSenior.msgDRIVER_CONECTADO_COM_SUCESSO, driver.Conectar(300));
                Assert.True(driver.Gerenciador.ClientSenior.Conectado);

                // Clears the static manager instance before the second attempt, so that attempt
                // starts from no instance.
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
                // Esperar polls until the driver's log shows that the keep-alive was answered.
                DriverSenior.Esperar(() => driver.Registro().Contains("KEEPALIVE"));
            }
        }

        [Fact]
        public void DadosDosDispositivos_ViramRepEEmpregador_EOsAusentesDoDriverSaoExcluidos()
        {
            using (var driver = new DriverSenior())
            {
                // Seeds an employer and a REP with Senior ids 99 and 999. The device data does not
                // contain these ids, so the device-data update must delete both.
                var antigo = new BrimeNo.GerenciadorRep.Bi.Entidade.Empregador { RazaoSocial = "Antiga", EmpregadorDesc = "Antiga", EmpregadorIdSenior = 99 };
                new Empregador().InserirEmpregador(antigo, CommandType.Text);
                var repAntigo = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase { Desc = "Antigo", Ip = "127.0.0.2", Porta = 1, TerminalId = 5, RepIdSenior = 999, EmpregadorId = antigo.EmpregadorId };
                new TipoTerminal().InserirRep(repAntigo, CommandType.Text);

                driver.Conectar(300);
                // Atualizar runs the given request and returns once its effect is applied, so the
                // queries below see the result.
                driver.Atualizar(driver.Gerenciador.RequestDeviceData);

                var empregador = new Empregador().PesquisarEmpregadorPorIDSenior(10, CommandType.Text);
                Assert.Equal("12345678000190", empregador.Cnpj);
                Assert.Equal("Empresa Exemplo Ltda", empregador.RazaoSocial);
                var rep = new RepBarras().PesquisarRepPorIDSenior(100, CommandType.Text);
                // All mapped fields are compared in one array, including the reader id, the owning
                // employer and the synchronized flag.
                Assert.Equal(new object[] { "REP Portaria", "127.0.0.1", 3000, 5, 101, empregador.EmpregadorId, true },
                    new object[] { rep.Desc, rep.Ip, rep.Porta, rep.TerminalId, rep.RepIdLeitoraSenior, rep.EmpregadorId, rep.Sincronizado });

                // Exactly one REP and one employer remain, which shows the seeded ones were
                // removed.
                Assert.Single(new RepBarras().PesquisarReps());
                Assert.Single(new Empregador().PesquisarEmpregadores(CommandType.Text));
            }
        }

        [Fact]
        public void ListaDePessoas_ViraEmpregados_SemDuplicarNaSegundaVez()
        {
            using (var driver = new DriverSenior())
            {
                driver.Conectar(300);
                driver.Atualizar(driver.Gerenciador.RequestDeviceData);
                driver.Atualizar(driver.Gerenciador.RequestPersonList_M05_23);
                // Asking for the person list twice must still leave two employees; the second pass
                // must not add copies.
                driver.Atualizar(driver.Gerenciador.RequestPersonList_M05_23);

                int empregadorId = new Empregador().PesquisarEmpregadorPorIDSenior(10, CommandType.Text).EmpregadorId;
                List<BrimeNo.GerenciadorRep.Bi.Entidade.Empregado> empregados = new Empregado().PesquisarListaEmpregadosPorEmpregador(empregadorId);
                Assert.Equal(2, empregados.Count);
                var jose = empregados.Find(e => e.PersonId == "P0001");
                Assert.Equal(new object[] { "012345678901", "Jose da Silva", 1234UL }, new object[] { jose.Pis, jose.Nome, jose.Cartao });
            }
        }

        [Fact]
        public void PessoaIncluidaEExcluidaNoDriver_ChegaNoKeepAlive_EIncluiEExcluiOEmpregado()
        {
            using (var driver = new DriverSenior())
            {
                driver.Conectar(300);
                driver.Atualizar(driver.Gerenciador.RequestDeviceData);
                // senior.ini sits next to the driver's certificate, and the driver reports people
                // from it.
                string dados = Path.Combine(Path.GetDirectoryName(driver.Certificado), "senior.ini");
                string original = File.ReadAllText(dados);
                var ana = new BrimeNo.GerenciadorRep.Bi.Entidade.Empregado { PersonId = "P0003" };

                // Appending a [pessoa] section adds P0003. The keep-alive then makes the manager
                // pick up the change.
                File.AppendAllText(dados, "\n[pessoa]\nid=P0003\npis=011122233344\nnome=Ana Lima\ncartoes=3456");
                driver.Atualizar(driver.Servidor.EnviarKeepAlive);
                var incluido = new Empregado().PesquisarEmpregadoPorPersonId(ana);
                Assert.Equal(new object[] { "011122233344", "Ana Lima", 3456UL }, new object[] { incluido.Pis, incluido.Nome, incluido.Cartao });

                // Restoring the original file removes P0003 from the driver. After the next
                // keep-alive, the lookup must return an empty employee with EmpregadoId 0.
                File.WriteAllText(dados, original);
                driver.Atualizar(driver.Servidor.EnviarKeepAlive);
                Assert.Equal(0, new Empregado().PesquisarEmpregadoPorPersonId(ana).EmpregadoId);
            }
        }

        [Fact]
        public void EventoDeAcesso_ConfirmadoPeloDriver_MarcaOAFDComoProcessado()
        {
            using (var driver = new DriverSenior())
            {
                driver.Conectar(300);
                driver.Atualizar(driver.Gerenciador.RequestDeviceData);
                var repAFD = RepAFD.PesquisarRepAFDPorREP(new RepBarras().PesquisarRepPorIDSenior(100, CommandType.Text).RepId);
                // One type-3 record with NSR 5 is written to the AFD of the REP with Senior id
                // 100, so there is one access event to send.
                new BrimeNo.GerenciadorRep.Da.RegistroAFD().GravarRegistros(repAFD, new[]
                {
                    new RegistroAFDEntidade { NSR = 5, tipoRegistro = 3, dadosRegistro = "0000000053150120260815012345678901" }
                });

                // Shortens the timer to 500 ms so that sending starts within the wait below.
                driver.Gerenciador.TimerAccessEvents.Interval = 500;
                int fins = Contar(h => GerenciadorMeldaLix.OnFinalizouEnvioAccessEvents += h, h => GerenciadorMeldaLix.OnFinalizouEnvioAccessEvents -= h, () =>
                {
                    BrimeNo.MeldaLix.MeldaLix.ManterNotificacoes();
                    // Waits for both conditions: no unprocessed access events left, and the
                    // sending flag cleared.
                    DriverSenior.Esperar(() => RegistroAFD.PesquisarAccessEventsNaoProcessados(repAFD).Count == 0);
                    DriverSenior.Esperar(() => !GerenciadorMeldaLix.EnviandoAccessEvents);
                });

                Assert.Equal(1, fins);
                // The driver's log must show the reader id, date and time, NSR and PIS taken from
                // the stored record.
                Assert.Contains("leitora=100 data=2026-01-15T08:15:00", driver.Registro());
                Assert.Contains("nsr=000000005 pis=012345678901", driver.Registro());
            }
        }

        [Fact]
        public void AvisoDePapel_ConfirmadoPeloDriver_EncerraOEnvioUmaVez()
        {
            using (var driver = new DriverSenior())
            {
                driver.Conectar(300);
                driver.Gerenciador.TimerResourceEvents.Interval = 500;
                int fins = Contar(h => GerenciadorMeldaLix.OnFinalizouEnvioResourceEvent += h, h => GerenciadorMeldaLix.OnFinalizouEnvioResourceEvent -= h, () =>
                {
                    // The device id bytes 0,0,0,100 read as 100, the REP's Senior id.
                    BrimeNo.MeldaLix.MeldaLix.AdicionarResourceEvent(new ResourceEvent { DeviceId = new byte[] { 0, 0, 0, 100 }, Online = 1, ResourceType = 1 });
                    BrimeNo.MeldaLix.MeldaLix.NotificarEventoPapel();
                    DriverSenior.Esperar(() => !BrimeNo.MeldaLix.MeldaLix.EnviandoResourceStatus);
                });

                // One paper notice must end the resource-status sending exactly once.
                Assert.Equal(1, fins);
            }
        }

        [Fact]
        public void Reconexao_PrazoDoEnvioEsgotado_AvisaOFimUmaVez()
        {
            using (var driver = new DriverSenior())
            {
                driver.Conectar(300);
                // Disconnects and reconnects before starting the timer, so sending starts right
                // after a reconnection.
                driver.Gerenciador.ClientSenior.Desconectar();
                driver.Conectar(300);
                driver.Gerenciador.TimerAccessEvents.Interval = 200;

                // Starting the access-event timer at 200 ms must raise the completion event
                // exactly once within the counting window.
                Assert.Equal(1, Contar(h => GerenciadorMeldaLix.OnFinalizouEnvioAccessEvents += h, h => GerenciadorMeldaLix.OnFinalizouEnvioAccessEvents -= h,
                    driver.Gerenciador.TimerAccessEvents.Start));
            }
        }

        /// <summary>Counts the completion events raised while the action runs and in the second after it.</summary>
        private static int Contar(Action<EventHandler<EventArgs>> assinar, Action<EventHandler<EventArgs>> cancelar, Action acao)
        {
            // Handlers can run on timer or socket threads, so the count is raised with
            // Interlocked.
            int fins = 0;
            EventHandler<EventArgs> contar = (s, e) => Interlocked.Increment(ref fins);
            assinar(contar);
            try
            {
                acao();
                // The extra second catches late or repeated completion events raised after the
                // action returns.
                Thread.Sleep(1000);
            }
            finally
            {
                // Unsubscribing in finally keeps the static event from counting in later tests
                // when the action throws.
                cancelar(contar);
            }
            return fins;
        }

        [Fact]
        public void AtualizacaoDosReps_EnviaEmpregadorEmpregadosEConfiguracoesAoRepNaoSincronizado()
        {
            using (DispositivoRep dispositivo = DispositivoRep.Iniciar(Programas.PastaTemporaria()))
            using (var driver = new DriverSenior(dispositivo.Porta))
            {
                driver.Conectar(300);
                driver.Atualizar(driver.Gerenciador.RequestDeviceData);
                driver.Atualizar(driver.Gerenciador.RequestPersonList_M05_23);
                // Marks every REP as not synchronized, so the update loop has a REP to send to.
                new TipoTerminal().AtualizarStatusSincronizadoReps(false);

                BrimeNo.MeldaLix.MeldaLix.ManterAtualizacoes();
                // Waits until the update loop clears its sending flag before reading the device.
                DriverSenior.Esperar(() => !BrimeNo.MeldaLix.MeldaLix.EnviandoConfiguracoesReps);

                Assert.Equal("12345678000190", dispositivo.Memoria.LerEmpregador().Identificador);
                Assert.Equal(2, dispositivo.Memoria.LerEmpregados().Count);
                // After a successful send, no REP may remain unsynchronized.
                Assert.Empty(RepBase.PesquisarRepsNaoSincronizados());
            }
        }

        [Fact]
        public void MensagensDoCliente_TemOsBytesQueOCabecalhoDeclara()
        {
            // NACK: the 9-byte header and one byte after it.
            Assert.Equal(new byte[] { 0, 0, 0, 10, 7, 0, 1, 0, 9, 0 }, Bytes(new MsgTCP_R00_01_NACK(7)));
            // Device data request: the header with its length 00 09, then the date.
            Assert.Equal(new byte[] { 0, 0, 0, 13, 2, 1, 2, 0, 9, 0, 0, 0, 0 }, Bytes(new MsgTCP_M01_02_Request_Device_Data(new byte[4], 2)));
            // Person list request for one reader: the caller's reader id follows the count.
            var pessoas = new MsgTCP_M05_23_Request_Person_List(3);
            // The reader id and the count are set separately; the count bytes are used exactly as
            // given.
            pessoas.LstCardReaderDeviceID.Add(new byte[] { 0, 0, 0, 101 });
            pessoas.CardReaderDeviceCount = new byte[] { 1, 0 };
            // The fourth byte is the total length: 10, 13 and 27 in the three messages. Byte 4
            // carries the constructor's number (7, 2, 3), and bytes 5 and 6 match the code in the
            // class name.
            Assert.Equal(new byte[] { 0, 0, 0, 27, 3, 5, 23, 0, 9, 0, 0, 0, 0, 0, 1, 0, 0, 0, 101, 0, 0, 0, 0, 0, 0, 0, 0 }, Bytes(pessoas));
        }

        private static byte[] Bytes(MsgTCPSenior msg)
        {
            // Messages are serialized only through an envelope, so the header bytes come from
            // EnvelopeSenior.GetArrayBytes.
            return new EnvelopeSenior { MsgAplicacao = msg }.GetArrayBytes();
        }

        [Fact]
        public void Cliente_SeparaAsMensagensDeUmaLeitura_EJuntaAsQueChegamPartidas()
        {
            // Port 0 lets the system pick a free port, which is then read back for the client.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var cliente = new ClienteAssincronoSenior(((IPEndPoint)listener.LocalEndpoint).Port, IPAddress.Loopback, 0);
            var numeros = new List<byte>();
            // Envelopes arrive on the client's receive thread, so the list is only touched under
            // its lock.
            cliente.OnChegouEnvelope += (s, e) => { lock (numeros) numeros.Add(e.Envelope.msgNumber); };
            cliente.Conectar();
            using (Socket driver = listener.AcceptSocket())
            {
                // Two ACKs in one send, then a third in two sends.
                driver.Send(new byte[] { 0, 0, 0, 9, 1, 0, 0, 0, 9, 0, 0, 0, 9, 2, 0, 0, 0, 9 });
                // The pauses make the parts arrive as separate reads.
                Thread.Sleep(200);
                driver.Send(new byte[] { 0, 0, 0, 9, 3 });
                Thread.Sleep(200);
                driver.Send(new byte[] { 0, 0, 0, 9 });
                DriverSenior.Esperar(() => { lock (numeros) return numeros.Count == 3; });
                cliente.Desconectar();
            }
            listener.Stop();
            // The numbers must arrive in order with no message lost or duplicated.
            Assert.Equal(new byte[] { 1, 2, 3 }, numeros);
        }
    }
}
