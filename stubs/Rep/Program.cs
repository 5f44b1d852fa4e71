// Stands for a time clock (REP) as a program: "Rep.exe <ip> <porta> <pasta>" turns one on; "Rep.exe marcar <pasta> <pis|cpf>" punches on it.
using System;
using System.Threading;

namespace BrimeNo.Rep
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "marcar")
            {
                try
                {
                    RegistroRep registro = new MemoriaRep(args[1]).Marcar(args[2]);
                    Console.WriteLine(registro.Linha);
                    return 0;
                }
                catch (ExcecaoRep ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    return 1;
                }
            }
            int porta;
            if (args.Length != 3 || !int.TryParse(args[1], out porta))
            {
                Console.Error.WriteLine("Uso: Rep.exe <ip> <porta> <pasta>   |   Rep.exe marcar <pasta> <pis|cpf>");
                return 2;
            }
            DispositivoRep rep = DispositivoRep.Iniciar(args[0], porta, args[2]);
            InfoRep info = rep.Memoria.LerInfo();
            Console.WriteLine("REP " + info.Serial + " (firmware " + info.VersaoFirmware + ") escutando em " + rep.Ip + ":" + rep.Porta + ", memória em " + rep.Memoria.Pasta);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
