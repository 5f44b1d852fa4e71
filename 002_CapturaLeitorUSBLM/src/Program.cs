/*
 * Runs one reader operation chosen by the first command-line argument and prints its string
 * result.
 */
using System;

namespace Captura_Leitor_USB_LM
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                if (args.Length != 0)
                {
                    // 0 checks devices and 1 captures; other numbers or no arguments print
                    // nothing, and non-numeric text throws into the catch.
                    switch (Convert.ToInt32(args[0]))
                    {
                        case 0:
                            Console.WriteLine(LeitoLM.VerificaDispositivos());
                            break;
                        case 1:
                            Console.WriteLine(LeitoLM.CapturarBio());
                            break;
                    }
                }
            }
            catch
            {
                Console.WriteLine("ERROR");
            }
        }
    }
}
