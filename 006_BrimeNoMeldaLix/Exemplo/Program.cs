/*
 * Main runs one session with the Senior driver in a fixed order, and each step that needs the
 * driver's answer blocks before the next one starts. The connection handler and the
 * FinalizouAtualizacao handler go through Avisar, which sets the shared _aviso event, so each
 * _aviso.WaitOne(10000) in Main resumes on the next signal or after ten seconds. Steps that expose
 * an "Enviando..." flag are awaited by polling in Esperar instead. The connection handler also
 * stores its message in _conexao, and Main compares it with the success text. Main returns 1 when
 * the certificate or the connection fails, and 0 after Enter.
 */
using System;
using System.Net;
using System.Threading;
using BrimeNo.SeniorEntity;
using BrimeNo.SeniorEntity.Properties;

namespace BrimeNo.MeldaLix.Exemplo
{
    /// <summary>
    /// Liga o gerenciador ao driver Senior como um programa hospedeiro faria: lê a configuração do
    /// banco (ConfigBD.ini ao lado do programa), ou grava a dos argumentos, conecta, envia as
    /// configurações dos REPs não sincronizados, pede os dispositivos e as pessoas, envia as
    /// marcações pendentes e um aviso de falta de papel por REP, e fica conectado até o Enter,
    /// mostrando o que o gerenciador avisa (pessoas incluídas, alteradas ou excluídas no driver).
    /// Uso: MeldaLixExemplo [&lt;ip&gt; &lt;porta&gt; &lt;driverId&gt; &lt;certificado&gt;]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Auto-reset: a Set releases one WaitOne and then clears. A Set that comes before the wait
        /// stays pending, and several Sets made before one wait count as a single signal.
        /// </summary>
        private static readonly AutoResetEvent _aviso = new AutoResetEvent(false);
        /// <summary>
        /// Written by the connection handler's thread and read by Main after the wait returns.
        /// </summary>
        private static string _conexao;

        public static int Main(string[] args)
        {
            ConfigSenior config = MeldaLix.PesquisarConfiguracoes();
            // Any argument count other than four leaves the stored configuration untouched.
            if (args.Length == 4)
            {
                config.IP = args[0];
                // int.Parse throws on non-numeric text, which ends the program before anything is
                // saved.
                config.Port = int.Parse(args[1]);
                config.DriverId = int.Parse(args[2]);
                config.CaminhoCer = args[3];
                config.EnvioAutomaticoEventos = true;
                MeldaLix.AlterarConfiguracoes(config);
            }
            GerenciadorMeldaLix gerenciador = GerenciadorMeldaLix.GetInstance();
            // Read again after the optional save, not taken from config.
            gerenciador.ConfigSenior = MeldaLix.PesquisarConfiguracoes();
            Console.WriteLine("Driver " + config.DriverId + " em " + config.IP + ":" + config.Port);

            MeldaLix.InicializarEventos();
            // Subscribed before IiciarConexaoSenior is called, so the connection callback already
            // has a handler when it fires.
            GerenciadorMeldaLix.OnConectouDriverSenior += (s, e) => { _conexao = e.Msg; Avisar("Conexão: " + e.Msg); };
            GerenciadorMeldaLix.OnRecebeuDispositivos += (s, e) => Console.WriteLine(e.Msg);
            GerenciadorMeldaLix.OnRecebeuEmpregados += (s, e) => Console.WriteLine(e.Msg);
            GerenciadorMeldaLix.OnNotificaGravacaoEmpregados += (s, e) => { if (e.Finalizado) Console.WriteLine("Empregados novos gravados: " + e.QtdRegistros); };
            GerenciadorMeldaLix.FinalizouAtualizacao += (s, e) => Avisar("Banco atualizado com os dados do driver.");

            if (!gerenciador.getCertificado(config.CaminhoCer))
                return 1;
            gerenciador.IniciarConexaoSenior(config.Port, config.DriverId, IPAddress.Parse(config.IP));
            // Ten seconds with no signal, or any message other than the success text, ends with
            // exit code 1.
            if (!_aviso.WaitOne(10000) || _conexao != ResourceSenior.msgDRIVER_CONECTADO_COM_SUCESSO)
                return 1;

            MeldaLix.ManterAtualizacoes();
            Esperar(() => MeldaLix.EnviandoConfiguracoesReps, "Configurações dos REPs enviadas.");

            gerenciador.RequestDeviceData();
            // The result is ignored, so the counts below print whether or not a signal came within
            // 10 s.
            _aviso.WaitOne(10000);
            Console.WriteLine("REPs do driver: " + GerenciadorMeldaLix.LstRepsDriver.Count + ", empregadores: " + GerenciadorMeldaLix.LstEmpregadorDriver.Count);

            gerenciador.RequestPersonList_M05_23();
            _aviso.WaitOne(10000);
            Console.WriteLine("Pessoas do driver: " + GerenciadorMeldaLix.LstEmpregadosDriver.Count);

            MeldaLix.ManterConexao();
            MeldaLix.ManterNotificacoes();
            Esperar(() => MeldaLix.EnviandoAccessEvents, "Marcações pendentes enviadas.");

            foreach (var rep in GerenciadorMeldaLix.LstRepsDriver)
            {
                ResourceEvent papel = new ResourceEvent();
                papel.DeviceId = BigEndian(rep.RepIdSenior);
                // Seconds since 1970-01-01 counted on the local clock, with the zone offset sent
                // separately in GmtOffSet.
                papel.EventDate = BigEndian((int)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds);
                // Keeps the sign in one byte by casting through sbyte, for example -3 hours
                // becomes 0xFD (253).
                papel.GmtOffSet = unchecked((byte)(sbyte)TimeZoneInfo.Local.BaseUtcOffset.Hours);
                papel.Online = 1;
                papel.ResourceType = 1;
                MeldaLix.AdicionarResourceEvent(papel);
            }
            MeldaLix.NotificarEventoPapel();
            Esperar(() => MeldaLix.EnviandoResourceStatus, "Avisos de papel enviados.");

            Console.WriteLine("Conectado ao driver; Enter encerra.");
            Console.ReadLine();
            gerenciador.ClientSenior.Desconectar();
            return 0;
        }

        private static void Avisar(string texto)
        {
            Console.WriteLine(texto);
            _aviso.Set();
        }

        private static void Esperar(Func<bool> enviando, string texto)
        {
            // At most 300 polls of 100 ms, about 30 s, and the loop stops early once the flag
            // turns false.
            for (int i = 0; i < 300 && enviando(); i++)
                Thread.Sleep(100);
            // The flag is read again, so a send that finished after the last poll still counts as
            // done.
            Console.WriteLine(enviando() ? "Sem resposta do driver." : texto);
        }

        private static byte[] BigEndian(int valor)
        {
            // Puts the most significant byte first, and each cast keeps the low 8 bits, for
            // example 258 becomes {0, 0, 1, 2}.
            return new[] { (byte)(valor >> 24), (byte)(valor >> 16), (byte)(valor >> 8), (byte)valor };
        }
    }
}
