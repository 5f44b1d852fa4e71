/*
 * Sets up a fixture for MeldaLix tests. It writes a certificate and an INI file into a temporary
 * folder and starts ServidorSenior from them on port 0. It clears the GerenciadorMeldaLix
 * singleton and wires the MeldaLix events only once per process. Conectar and Atualizar share one
 * pattern: subscribe to a static manager event, trigger the action, wait up to ten seconds on a
 * ManualResetEventSlim, and unsubscribe in finally. Esperar polls any condition the same way.
 * Dispose disconnects the client before stopping the server.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using BrimeNo.MeldaLix;
using BrimeNo.SeniorEntity;
using SeniorDriver;
using Xunit;

namespace GerenciadorRep.Tests.MeldaLix
{
    /// <summary>
    /// The driver stand-in on a free loopback port with one REP (Senior id 100, reader 101, employer 10)
    /// and two persons, a fresh SQLite database and a fresh GerenciadorMeldaLix connected to it as the UI does.
    /// </summary>
    public sealed class DriverSenior : IDisposable
    {
        /// <summary>
        /// Static, so InicializarEventos runs for the first fixture only, even though each test
        /// builds a new one.
        /// </summary>
        private static bool _eventosIniciados;
        public readonly ServidorSenior Servidor;
        public readonly string Certificado;

        /// <summary>
        /// portaRep is only written into the REP's INI entry. The server is built with 0, and
        /// Conectar reads its actual port back from Servidor.Porta.
        /// </summary>
        public DriverSenior(int portaRep = 3000)
        {
            BancoTeste.UsarSqlite();
            string pasta = Programas.PastaTemporaria();
            Certificado = Path.Combine(pasta, "driver.cer");
            // The INI's certificado key names this file, and Conectar passes the same path to
            // getCertificado.
            File.WriteAllText(Certificado, "certificado do driver 300");
            File.WriteAllText(Path.Combine(pasta, "senior.ini"), string.Join("\n",
                "[driver]", "id=300", "certificado=driver.cer", "keepalive=0",
                "[biometria]", "id=1", "formato=2", "tamanho=400",
                "[dispositivo]", "id=100", "pai=0", "tipo=1", "descricao=REP Portaria", "ip=127.0.0.1", "porta=" + portaRep,
                "numero=1", "tipoTerminal=5", "serie=00004000000000001", "local=Portaria", "empregador=10",
                "razaoSocial=Empresa Exemplo Ltda", "tipoDocumento=1", "documento=12345678000190",
                "[dispositivo]", "id=101", "pai=100", "tipo=2", "descricao=Leitora Portaria",
                "[pessoa]", "id=P0001", "pis=012345678901", "nome=Jose da Silva", "cartoes=1234",
                "[pessoa]", "id=P0002", "pis=098765432109", "nome=Maria Souza", "cartoes=5678,9012"));
            Servidor = new ServidorSenior(0, Path.Combine(pasta, "senior.ini"));
            Servidor.Iniciar();

            // Reset so that Gerenciador does not keep handing back the manager of an earlier
            // fixture.
            GerenciadorMeldaLix.Instancia = null;
            if (!_eventosIniciados)
            {
                BrimeNo.MeldaLix.MeldaLix.InicializarEventos();
                _eventosIniciados = true;
            }
        }

        public GerenciadorMeldaLix Gerenciador
        {
            get { return GerenciadorMeldaLix.GetInstance(); }
        }

        /// <summary>Connects with the given driver id and returns the text of the connection event.</summary>
        public string Conectar(int driverId)
        {
            string resposta = null;
            var chegou = new ManualResetEventSlim();
            // resposta is set before Set, so it is already filled when Wait returns true.
            EventHandler<OnUpdateLabelEventArgs> aoConectar = (s, e) => { resposta = e.Msg; chegou.Set(); };
            GerenciadorMeldaLix.OnConectouDriverSenior += aoConectar;
            try
            {
                Assert.True(Gerenciador.getCertificado(Certificado));
                Gerenciador.IniciarConexaoSenior(Servidor.Porta, driverId, IPAddress.Loopback);
                // If no event arrives within 10 seconds, the test fails with this message instead
                // of hanging.
                Assert.True(chegou.Wait(10000), "no answer to the authentication");
                return resposta;
            }
            finally
            {
                // The event is static, so a handler left attached would keep firing into finished
                // tests.
                GerenciadorMeldaLix.OnConectouDriverSenior -= aoConectar;
            }
        }

        /// <summary>Runs the request and waits until the manager reports the database updated.</summary>
        public void Atualizar(Action pedido)
        {
            var chegou = new ManualResetEventSlim();
            EventHandler<EventArgs> fim = (s, e) => chegou.Set();
            GerenciadorMeldaLix.FinalizouAtualizacao += fim;
            try
            {
                pedido();
                Assert.True(chegou.Wait(10000), "the database was not updated");
            }
            finally
            {
                GerenciadorMeldaLix.FinalizouAtualizacao -= fim;
            }
        }

        public string Registro()
        {
            // Returns an empty string while the server has not written its log file.
            return File.Exists(Servidor.ArquivoRegistro) ? File.ReadAllText(Servidor.ArquivoRegistro) : string.Empty;
        }

        public static void Esperar(Func<bool> condicao)
        {
            // Polls up to 100 times at 100 ms, about 10 seconds in all. The assertion then checks
            // once more, so a condition that turns true after the last poll still passes.
            for (int i = 0; i < 100 && !condicao(); i++)
                Thread.Sleep(100);
            Assert.True(condicao());
        }

        public void Dispose()
        {
            try
            {
                // Instancia is null if no test touched Gerenciador. The catch takes every
                // exception, so Parar is still reached.
                GerenciadorMeldaLix.Instancia.ClientSenior.Desconectar();
            }
            catch (Exception)
            {
                // Not connected, or the driver already closed the link.
            }
            Servidor.Parar();
        }
    }
}
