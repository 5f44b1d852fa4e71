// Stands for the cloud and REP-A signer services of part 004: starts ServidorNuvem from the command line.
using System;
using System.IO;
using System.Threading;

namespace Nuvem
{
    internal static class Program
    {
        /// <summary>Nuvem.exe [prefixo, default http://127.0.0.1:8089/] [pasta de dados, default ./dados]</summary>
        private static int Main(string[] args)
        {
            string prefixo = args.Length > 0 ? args[0] : "http://127.0.0.1:8089/";
            string pasta = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "dados");

            ServidorNuvem servidor = new ServidorNuvem(prefixo, pasta);
            servidor.Start();
            Console.WriteLine("Nuvem em " + servidor.Prefixo + " | dados em " + servidor.PastaDados + " | Ctrl+C encerra");

            ManualResetEvent fim = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; fim.Set(); };
            fim.WaitOne();
            servidor.Stop();
            return 0;
        }
    }
}
