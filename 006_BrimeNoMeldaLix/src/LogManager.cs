/*
 * Appends a timestamped line to a daily text file under LogSN in the application folder, with one
 * file per log type, and raises OnNotificaEvento with the same text. Nothing is written when
 * logging is disabled in the configuration, and any exception, including one from an event
 * handler, is swallowed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BrimeNo.SeniorEntity;
using BrimeNo.SeniorEntity.Properties;

namespace BrimeNo.MeldaLix
{
    public static class LogManager
    {
        public static event EventHandler<OnUpdateLabelEventArgs> OnNotificaEvento;

        public static void GravarLog(string tipo, string informacao)
        {
            try
            {          
                if (GerenciadorMeldaLix.GetInstance().ConfigSenior.GeracaoLogsHabilitado == false)
                {
                    return;
                }

                string path = Application.StartupPath + "\\LogSN";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                FileStream FS;
               
                // Name example: type "bi" on 5 March gives log_bi_05.03.txt. The format has no
                // year, so the same day in another year appends to the same file.
                if (!File.Exists(path + "\\log_" + tipo + "_" + DateTime.Now.ToString("dd.MM")+".txt"))
                {
                    FS = File.Create(path + "\\log_" + tipo + "_" + DateTime.Now.ToString("dd.MM") + ".txt");
                }
                else
                {
                    FS = File.Open(path + "\\log_" + tipo + "_" + DateTime.Now.ToString("dd.MM") + ".txt", FileMode.Append);
                }

                StreamWriter streamWriter = new StreamWriter(FS);
                streamWriter.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + " - " + informacao);

                // Handlers run synchronously before the file is closed, with a null sender.
                if (OnNotificaEvento != null)
                {
                    OnUpdateLabelEventArgs e = new OnUpdateLabelEventArgs(DateTime.Now.ToString("HH:mm:ss:fff") + " - " + informacao);
                    OnNotificaEvento(null, e);
                }
                streamWriter.Close();
                FS.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
