/*
 * Updates the InnerRepService Windows service from a new executable staged in a tmp folder beside
 * this program. It first checks whether the service is installed and running. It then writes an
 * uninstall batch script and runs it if the service is installed, swaps the executable, deletes
 * tmp, and writes and runs an install script that also sets restart-on-failure. The running state
 * captured at the start decides whether the service is started again at the end. Errors are mostly
 * swallowed, and each failure path still tries to delete tmp.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

namespace InstaladorServicoSetup
{
    class Program
    {
        static void Main(string[] args)
        {

            // Strips the program's file name from its full path, so C:\App\CALVETO.exe gives
            // C:\App\ with a trailing separator; if the executable has another name, nothing is
            // replaced.
            string Path = Assembly.GetExecutingAssembly().Location.Replace("CALVETO.exe", "");
            bool runing = false;
            bool serv = false;
            ServiceController _serv = null;
            try
            {

                try
                {
                    // The constructor does not check that the service exists, but reading Status
                    // throws when it is not installed, so serv ends true only for an installed
                    // service.
                    _serv = new ServiceController("InnerRepService");
                    runing = _serv.Status.Equals(ServiceControllerStatus.Running);
                    serv = true;
                }
                catch
                {
                    serv = false;
                }
                try
                {
                    try
                    {
                        if (!Directory.Exists(Path + @"\Serviço\"))
                        {
                            Directory.CreateDirectory(Path + @"\Serviço\");
                        }

                        try
                        {
                            // Removes a stale install script; a failure here is ignored because
                            // the script is rewritten later with overwrite.
                            File.Delete(Path + @"\Serviço\InstaladorServico.bat");
                        }
                        catch
                        {
                        }

                        StreamWriter insDes = new StreamWriter(Path + @"\Serviço\DesinstaladorServico.bat", false);
                        insDes.WriteLine(@"@ECHO OFF");
                        insDes.WriteLine(@"REM The following directory is for .NET 2.0");
                        insDes.WriteLine(@"set DOTNETFX2=%SystemRoot%\Microsoft.NET\Framework\v2.0.50727");
                        insDes.WriteLine(@"set PATH=%PATH%;%DOTNETFX2%");
                        insDes.WriteLine(@"  ");
                        insDes.WriteLine(@" echo Desinstalling InnerRepService...");
                        insDes.WriteLine(@" echo ---------------------------------------------------");
                        // The executable path is quoted so InstallUtil receives it as one argument
                        // even when the folder contains spaces.
                        insDes.WriteLine(@" InstallUtil /u " + "\"" + Path + @"InnerRepService.exe" + "\"");
                        insDes.WriteLine(@" echo ---------------------------------------------------");
                        insDes.WriteLine(@" echo Done.");
                        insDes.Close();



                        // Uninstalls only when the service was found at the start; WaitForExit
                        // makes the executable swap below happen only after the uninstall script
                        // finishes.
                        if (serv)
                        {
                            Console.WriteLine("Desinstalando serviço,Aguarde.....");
                            Process pro = new Process();
                            ProcessStartInfo parms1 = new ProcessStartInfo();
                            parms1.FileName = Path + @"\Serviço\DesinstaladorServico.bat";
                            parms1.CreateNoWindow = false;
                            parms1.WindowStyle = ProcessWindowStyle.Hidden;
                            pro.StartInfo = parms1;
                            pro.Start();
                            pro.WaitForExit();
                        }

                        // apagar o executavel
                        if (File.Exists(Path + @"\tmp\InnerRepService.exe"))
                        {
                            // The current executable is removed only when a staged replacement
                            // exists. File.Copy with overwrite then puts the new one in place; if
                            // tmp holds no executable the copy throws, and the empty catch below
                            // skips the rest of this block.
                            File.Delete(Path + "InnerRepService.exe");
                        }
                        //copiar
                        File.Copy(Path + @"\tmp\InnerRepService.exe", Path + @"\InnerRepService.exe", true);

                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Deleting tmp is attempted whether or not the copy succeeded, so a failed
                        // copy also discards the staged file.
                        Directory.Delete(Path + @"\tmp", true);
                    }
                    catch (Exception)
                    {
                    }

                    //instalar o serviço
                    Thread.Sleep(200);
                    if (serv)
                    {
                        Console.WriteLine("Instalando serviço,Aguarde.....");
                    }
                    if (File.Exists(Path + @"\Serviço\InstaladorServico.bat"))
                    {
                        try
                        {
                            File.Delete(Path + @"\Serviço\InstaladorServico.bat");
                        }
                        catch (IOException ioxe)
                        {
                            Console.WriteLine(ioxe.Message);
                        }

                    }
                    StreamWriter sw = new StreamWriter(Path + @"\Serviço\InstaladorServico.bat", false);
                    sw.WriteLine(@"@ECHO OFF");
                    sw.WriteLine(@"REM The following directory is for .NET 2.0");
                    sw.WriteLine(@"set DOTNETFX2=%SystemRoot%\Microsoft.NET\Framework\v2.0.50727");
                    sw.WriteLine(@"set PATH=%PATH%;%DOTNETFX2%");
                    sw.WriteLine(@"  ");
                    sw.WriteLine(@" echo Installing InnerRepService...");
                    sw.WriteLine(@" echo ---------------------------------------------------");
                    // The script uninstalls before installing, so the same script can run whether
                    // or not the service is currently registered.
                    sw.WriteLine(@" InstallUtil /u " + "\"" + Path + @"InnerRepService.exe" + "\"");
                    sw.WriteLine(@" InstallUtil /i " + "\"" + Path + @"InnerRepService.exe" + "\"");
                    // Asks the service control manager to restart the service 60000 ms after a
                    // failure, and to reset the failure count after 100000 seconds without
                    // failures.
                    sw.WriteLine(@" sc failure ""InnerRepService"" reset= 100000 actions= restart/60000");
                    sw.WriteLine(@" echo ---------------------------------------------------");
                    sw.WriteLine(@" echo Done.");
                    sw.Close();
                    // The install script runs only when the service was found at the start;
                    // otherwise it is written and left on disk.
                    if (serv)
                    {
                        Process proc = new Process();
                        ProcessStartInfo parms = new ProcessStartInfo();
                        parms.FileName = Path + @"\Serviço\InstaladorServico.bat";
                        parms.CreateNoWindow = false;
                        parms.WindowStyle = ProcessWindowStyle.Hidden;
                        proc.StartInfo = parms;
                        proc.Start();
                        proc.WaitForExit();
                    }
                    // inicia se estava iniciado
                    if (runing)
                    {
                        // _serv still names the service, so it can start the reinstalled service;
                        // a service that was stopped before is not started here.
                        _serv.Start();
                    }

                    // Keeps the process alive two more seconds before it exits.
                    Thread.Sleep(2000);
                }
                catch (Exception)
                {

                    // Any failure after the status check ends here, and only the tmp cleanup is
                    // retried.
                    try
                    {
                        Directory.Delete(Path + @"\tmp", true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
                try
                {
                    Directory.Delete(Path + @"\tmp", true);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
