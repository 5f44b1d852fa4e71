/*
 * Writes timestamped log lines to a daily text file in a Log_Nuvem folder, but only when the
 * configuration's LogNuvem flag is set. getInstance hands out one shared instance. GravarLog
 * stamps the line with the time of the call and hands it to a BackgroundWorker, whose work method
 * appends it to the file under a static lock. The instance counts the bytes written and keeps a
 * rollover number; when the count passes 5 MB, CascatarArquivo shifts the current file into
 * numbered copies _1 up to _10. The constructor seeds these counters from files already on disk
 * through ValidarCaminho.
 */
using System;
using System.Text;

using System.IO;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    public class ComunicacaoLogs
    {
        #region Atributos
        /// <summary>
        /// Equals 5 × 1024 × 1024 bytes. It is checked after each write, so a file can exceed it by
        /// one line.
        /// </summary>
        private const int maximoBytes = 5242880; // -> 5 MB
        /// <summary>
        /// Static lock that serializes file writes, counter updates and rollover across all
        /// workers.
        /// </summary>
        private static readonly object travaArquivo = new object();
        /// <summary>
        /// Highest numbered copy in use. It is capped at 10 and reset to 0 when the day changes.
        /// </summary>
        private int numeroArquivoComunic = 0;
        /// <summary>
        /// UTF-8 byte count of the lines written since the last rollover, not counting line breaks.
        /// </summary>
        private int qtdBytesComunic = 0;
        private static ComunicacaoLogs objetoUnico;
        private String diretorioLog = "";
        /// <summary>
        /// Time of the last write; ValidarViradaDeDia compares its day of month with today's.
        /// </summary>
        private DateTime data = DateTime.Now;
        private ConfigBD_Entidade configEnt = new ConfigBD_Entidade();
        #endregion
         
        #region Construtor

        /// <summary>
        /// Creates the shared instance on the first call. Because the constructor reads
        /// configuration, that first call also checks the ini file.
        /// </summary>
        public static ComunicacaoLogs getInstance()
        {
            if (objetoUnico == null)
            {
                objetoUnico = new ComunicacaoLogs();
            }

            return objetoUnico;
        }


        /// <summary>
        /// The directory and the counters are set only when LogNuvem is on. Otherwise diretorioLog
        /// stays empty and every write is skipped.
        /// </summary>
        public ComunicacaoLogs()
        {
            ConfigBD_BI.VerificarArquivoIni();
            configEnt = ConfigBD_BI.getInstance();
            if (configEnt.LogNuvem)
            {
                diretorioLog = VerificaDiretorio();
                // The path is passed without an extension, because ValidarCaminho appends ".txt"
                // and the "_n" suffixes itself.
                ValidarCaminho(diretorioLog + "\\LOG_" + DateTime.Now.ToString("dd.MM") + "_Nuvem", ref numeroArquivoComunic, ref qtdBytesComunic);
            }
        }

        #endregion

        /// <summary>
        /// Async - Background
        /// </summary>
        /// <param name="Rep"></param>
        /// <param name="informacao"></param>
        public void GravarLog(String Rep, String informacao)
        {
            try
            {
                // A resulting line looks like "14:03:07:125 - REP1: Enviando". The time is taken
                // here, so it reflects the call and not the later write.
                informacao = DateTime.Now.ToString("HH:mm:ss:fff") + " - " + Rep + ": " + informacao;

                // Each call starts its own worker on the thread pool, so lines from separate calls
                // may reach the file in a different order than the calls. The completion handler
                // disposes the worker. Any exception while starting the worker is swallowed.
                BackgroundWorker bw = new BackgroundWorker();
                //define que quer suportar o cancelamento do método em execução
                bw.WorkerSupportsCancellation = true;
                //informa o método que será chamado de forma assíncrona
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);

                //informa o método que será chamado quando o método assíncrono terminar a sua execução
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

                //inicia a execução do método assíncrono                
                bw.RunWorkerAsync(informacao);

            }
            catch (Exception ex)
            {

            }
        }

        #region Métodos ASYNC

        /// <summary>
        /// Reports a cancellation or an error to the console, then disposes the worker that raised
        /// the event.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                System.Console.WriteLine("Canceled");
            }
            else if (e.Error != null)
            {
                System.Console.WriteLine("Error: " + e.Error.Message);
            }

            ((BackgroundWorker)sender).Dispose();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            GravarLogComunic((String)e.Argument);
        }

        /// <summary>
        /// The LogNuvem flag is rechecked for every line. Inside the lock, the file name is rebuilt
        /// from today's date, so a new day writes to a new file. Every exception is swallowed, so a
        /// logging failure does not reach the caller.
        /// </summary>
        private void GravarLogComunic(String informacao)
        {
            try
            {
                StreamWriter sr = null;

                try
                {
                    if (configEnt.LogNuvem)
                    {
                        lock (travaArquivo)
                        {
                            ValidarViradaDeDia(ref data, ref numeroArquivoComunic);

                            var arquivoLog = diretorioLog + "\\LOG_" + DateTime.Now.ToString("dd.MM") + "_Nuvem.txt";

                            Thread.BeginCriticalRegion();

                            // The file is opened in append mode and closed after each line, so it
                            // is not held open when CascatarArquivo moves it.
                            sr = new StreamWriter(arquivoLog, true);

                            sr.WriteLine(informacao);
                            sr.Close();

                            qtdBytesComunic += System.Text.Encoding.UTF8.GetBytes(informacao).Length;

                            if (qtdBytesComunic > maximoBytes)
                            {
                                // For example, when the number is 3 and 5 MB is passed, it becomes
                                // 4: _3 moves to _4, _2 to _3, _1 to _2 and the live file to _1.
                                // At 10 it stays 10, and the oldest copy is replaced.
                                numeroArquivoComunic = (numeroArquivoComunic == 10) ? numeroArquivoComunic : numeroArquivoComunic + 1;
                                qtdBytesComunic = 0;
                                CascatarArquivo(arquivoLog, numeroArquivoComunic);
                            }

                            Thread.EndCriticalRegion();
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Dispose();
                        sr.Close();
                    }
                }


            }
            catch (Exception ex)
            {
            }

        }

        #endregion

        /// <summary>
        /// Verificando se o dia se caso estiver em outro dia, mudo o nome do arquivo
        /// </summary>
        private void ValidarViradaDeDia(ref DateTime data, ref int numero)
        {
            // On a change of day the rollover number restarts at 0, matching the new dd.MM file
            // name; the byte count is left unchanged.
            if (data.Day != DateTime.Now.Day)
            {
                data = DateTime.Now;
                numero = 0;
            }
        }

        /// <summary>
        /// Works from the highest index down so that each slot is freed before the file below moves
        /// into it. For each i, it deletes _i if present, then moves _(i-1) to _i, or the live file
        /// to _1 when i is 1. With numero 0 or below nothing moves. Each step waits 100 ms, and a
        /// failed delete or move ends the cascade.
        /// </summary>
        private void CascatarArquivo(String caminho, int numero)
        {
            try
            {
                Stopwatch stw = Stopwatch.StartNew();

                for (int i = numero; i > 0; i--)
                {
                    System.Threading.Thread.Sleep(100);

                    if (File.Exists(caminho.Replace(".txt", "_" + i + ".txt")))
                    {
                        File.Delete(caminho.Replace(".txt", "_" + i + ".txt"));
                    }
                    if (i == 1)
                    {
                        File.Move(caminho, caminho.Replace(".txt", "_" + i + ".txt"));
                    }
                    else
                    {
                        File.Move(caminho.Replace(".txt", "_" + (i - 1) + ".txt"), caminho.Replace(".txt", "_" + i + ".txt"));
                    }
                }
                stw.Stop();

                DateTime dt = new DateTime(stw.ElapsedTicks);

                System.Console.WriteLine("Processo final Tickes {0}", dt.ToString("HH:mm:ss fff"));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Teste");
            }
        }

        /// <summary>
        /// Recebe o Caminho sem a extensão (.txt)
        /// </summary>
        /// <param name="caminho"></param>
        private void ValidarCaminho(String caminho, ref int numero, ref int qtdbytes)
        {
            // Reads the live file's size into qtdbytes. It then probes the live file, _1, _2 and
            // so on until one is missing, and steps back one. For example, with the live file, _1
            // and _2 present, numero ends at 2; with no live file it ends at -1. The loop exits
            // only through break, and errors are swallowed.
            String verify = "";
            try
            {
                if (File.Exists(caminho + ".txt")) { qtdbytes = File.ReadAllBytes(caminho + ".txt").Length; }
                bool achouDisponivel = false;
                do
                {
                    verify = caminho + ((numero == 0) ? "" : "_" + numero.ToString()) + ".txt";

                    if (File.Exists(verify))
                    {
                        numero = numero + 1;
                    }
                    else
                    {
                        numero = numero - 1;
                        break;
                    }
                } while (!achouDisponivel);
            }
            catch
            {

            }
        }


        #region Verifica se o diretório existe
        /// <summary>
        /// Returns the folder Log_Nuvem under the program's Bin\Brimeno folder and creates it if
        /// needed. Substring needs a base path of at least 12 characters.
        /// </summary>
        private static String VerificaDiretorio()
        {
            String diretorio = AppDomain.CurrentDomain.BaseDirectory.ToString();
            // "Bin\Brimeno\" is exactly 12 characters, so this compares the tail of the base
            // directory with it. For example, "C:\App\" becomes "C:\App\Bin\Brimeno\Log_Nuvem".
            if (!diretorio.Substring(diretorio.Length - 12).Equals("Bin\\Brimeno\\"))
            {
                diretorio += "Bin\\Brimeno\\";
            }
            diretorio += "Log_Nuvem";

            if (!Directory.Exists(diretorio))
            {
                Directory.CreateDirectory(diretorio);
            }
            return diretorio;
        }
        #endregion
    }
}
