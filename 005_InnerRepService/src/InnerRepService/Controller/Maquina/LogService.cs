using System;
using System.IO;
using InnerRepService.Controller.Entidades;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace InnerRepService.Controller.Maquina
{
    /// <summary>
    /// Writes log lines on thread-pool threads. All writes are serialised by PoolLog, with one
    /// folder per day and per-device files.
    /// </summary>
    public class LogService
    {
        //Pool
        private static Semaphore PoolLog = new Semaphore(1, 1);
        /// <summary>
        /// 5 MiB (5 × 1024 × 1024), the size above which a file is rotated.
        /// </summary>
        private const int maximoBytes = 5242880;

        private static LogService objetoUnico;

        public static LogService getInstance()
        {
            // objetoUnico is never assigned, so every call builds a new instance. This creates the
            // day folder again and resets the day tracking on each call.
            return objetoUnico != null ? objetoUnico : new LogService();
        }

        private string diretorioLog = "";

        //Utilizado para validação da virada de data
        private DateTime data = DateTime.Now;

        public LogService()
        {
            if (!RegistrySingleton.GetInstance().GERAR_LOG)
                return;

            diretorioLog = CriaDiretorioLog();
        }

        /// <summary>
        /// Cria string do caminho do arquivo ou diretorio no sistema
        /// </summary>
        /// <returns></returns>
        private static string CriaDiretorioLog()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory.ToString();
            // Appends the Bin\Brimeno\ subfolder unless the base directory already ends with those
            // 12 characters. A base path shorter than 12 characters makes Substring throw.
            if (!pasta.Substring(pasta.Length - 12).Equals("Bin\\Brimeno\\"))
                pasta = pasta + "Bin\\Brimeno\\";
            pasta = pasta + "LOG\\" + DateTime.Now.ToString("yyyyMMdd");

            if (!Directory.Exists(pasta))
                Directory.CreateDirectory(pasta);

            return pasta;
        }

        /// <summary>
        /// Metodo utilizado para gravar logs gerais
        /// </summary>
        /// <param name="informacao">string do log</param>
        public void GravarLog(string informacao)
        {
            try
            {
                if (!RegistrySingleton.GetInstance().GERAR_LOG)
                    return;
                ConfigLog objLog = new ConfigLog();
                objLog.LogEquipamento = false;
                objLog.Informacao = informacao;
                PrepararLog(objLog);
            }
            catch { }
        }

        /// <summary>
        /// Metodo utilizado para gravar logs de um equipamento
        /// </summary>
        /// <param name="informacao">string do log</param>
        public void GravarLog(string informacao, int repId)
        {
            try
            {
                if (!RegistrySingleton.GetInstance().GERAR_LOG)
                    return;
                ConfigLog objLog = new ConfigLog();
                objLog.LogEquipamento = true;
                objLog.Informacao = informacao;
                objLog.RepId = repId;
                PrepararLog(objLog);
            }
            catch { }
        }

        private void PrepararLog(ConfigLog objLog)
        {
            try
            {
                objLog.Informacao = DateTime.Now.ToString("HH:mm:ss:fff") + " - " + objLog.Informacao;
                // The timestamp is taken here rather than in the worker, so it records when the
                // event happened, not when it was written.
                ThreadPool.QueueUserWorkItem(new WaitCallback(EscreveLog), objLog);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Metodo privado que trata de escrever o log no arquivo em memoria desktop
        /// </summary>
        /// <param name="o">objeto do tipo config log</param>
        private void EscreveLog(object o)
        {
            try
            {
                PoolLog.WaitOne();
           
                ConfigLog objLog = (ConfigLog)o;
                StreamWriter stmlog = null;
                
                ValidarViradaDeDia();

                string diretorio;

                if (objLog.LogEquipamento)
                    diretorio = diretorioLog + "\\LOG_" + System.DateTime.Now.ToString("dd.MM") + "_RepId" + objLog.RepId.ToString() + ".txt";
                else
                    diretorio = diretorioLog + "\\LOG_" + System.DateTime.Now.ToString("dd.MM") + ".txt";

                Thread.BeginCriticalRegion();
                stmlog = new StreamWriter(diretorio, true);
                stmlog.WriteLine(objLog.Informacao);
                // The size is read after the write, so a file rotates once it has crossed 5 MiB.
                long size = stmlog.BaseStream.Length;
                stmlog.Dispose();
                stmlog.Close();

                if (size > maximoBytes)
                {
                    CascatarArquivo(diretorio);
                }

                Thread.EndCriticalRegion();
            }
            catch (Exception) { }
            finally
            {
              // Released in finally so a failed write never blocks later log lines.
              PoolLog.Release();
            }
                       
        }

        private void ValidarViradaDeDia()
        {
            //Valida se existe uma nova pasta, caso o serviço rode no pc durante a virada do dia
            if (data.Day != DateTime.Now.Day)
            {
                data = System.DateTime.Now;
                diretorioLog = CriaDiretorioLog();
            }
        }

        private void CascatarArquivo(string caminho)
        {
            try
            {
                int maiorArquivo = 1;
                // Finds the first free numeric suffix. Checks stop at _50, so beyond that the
                // highest file is moved onto an existing name and the move throws.
                for (int i = 1; i <= 50; i++)
                {
                    if (!File.Exists(caminho.Replace(".txt", "_" + i + ".txt")))
                        break;

                    maiorArquivo = i + 1;
                }

                // Shifts files from the highest suffix down, so _1 moves to _2 before the live
                // file becomes _1, and no name is overwritten.
                for (int i = maiorArquivo; i > 0; i--)
                {
                    System.Threading.Thread.Sleep(100);
                    if (i == 1)
                        File.Move(caminho, caminho.Replace(".txt", "_" + i + ".txt"));
                    else
                        File.Move(caminho.Replace(".txt", "_" + (i - 1) + ".txt"), caminho.Replace(".txt", "_" + i + ".txt"));
                }
            }
            catch (Exception e)
            {
                // lançando exception apenas no console
                Console.WriteLine("Exception - CascatarArquivo: " + e.ToString());
            }
        }
    }
}
