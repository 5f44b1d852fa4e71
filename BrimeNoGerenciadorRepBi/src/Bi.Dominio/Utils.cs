using System;
using System.IO;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Utilitários da interface: log auxiliar da coleta automática.
    /// </summary>
    public static class Utils
    {
        private static readonly object _trava = new object();

        /// <summary>
        /// Acrescenta uma linha com data e hora ao LogTemp.txt da pasta LOG do programa, quando o
        /// log da coleta está ligado (GERAR_LOG). Falhas de escrita são ignoradas.
        /// </summary>
        public static void GerarLogTemp(string informacao)
        {
            if (!RegistrySingleton.GetInstance().GERAR_LOG)
                return;

            try
            {
                string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LOG");
                lock (_trava)
                {
                    Directory.CreateDirectory(pasta);
                    File.AppendAllText(Path.Combine(pasta, "LogTemp.txt"),
                        DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fff") + " - " + informacao + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
