// Stands for the Senior HR/access driver that part 006 connects to: starts the loopback server from the command line.
using System;
using System.Threading;

namespace SeniorDriver
{
    public static class Program
    {
        /// <summary>
        /// SeniorDriver.exe &lt;porta&gt; &lt;arquivo de dados&gt;: atende em 127.0.0.1 até ser encerrado.
        /// </summary>
        public static int Main(string[] args)
        {
            int porta;
            if (args.Length != 2 || !int.TryParse(args[0], out porta))
            {
                Console.WriteLine("Uso: SeniorDriver <porta> <arquivo de dados>");
                return 1;
            }

            ServidorSenior servidor = new ServidorSenior(porta, args[1]);
            servidor.Iniciar();
            Console.WriteLine("SeniorDriver em 127.0.0.1:" + servidor.Porta + ", dados " + args[1] + ", registro " + servidor.ArquivoRegistro);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
