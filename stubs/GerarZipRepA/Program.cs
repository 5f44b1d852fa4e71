// Stands for GerarZipRepA.exe, the zip tool that the UI writes out of its resources and runs for REP-A AFD files.
using System;
using System.IO;
using Ionic.Zip;

namespace GerarZipRepA
{
    class Program
    {
        /// <summary>
        /// GerarZipRepA "&lt;afd&gt;.txt": compacta o arquivo em "&lt;afd&gt;.zip" na mesma pasta. Em caso de
        /// sucesso escreve o caminho do zip; em caso de falha escreve ERROR (quem chama lê a última linha).
        /// </summary>
        static int Main(string[] args)
        {
            try
            {
                if (args.Length < 1 || !File.Exists(args[0]))
                {
                    Console.WriteLine("ERROR");
                    return 1;
                }

                string arquivo = Path.GetFullPath(args[0]);
                string arquivoZip = Path.ChangeExtension(arquivo, ".zip");

                if (File.Exists(arquivoZip))
                    File.Delete(arquivoZip);

                using (ZipFile zip = new ZipFile())
                {
                    // O arquivo fica na raiz do zip, só com o nome.
                    zip.AddFile(arquivo, "");
                    zip.Save(arquivoZip);
                }

                Console.WriteLine(arquivoZip);
                return 0;
            }
            catch (Exception)
            {
                Console.WriteLine("ERROR");
                return 1;
            }
        }
    }
}
