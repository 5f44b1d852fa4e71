/*
 * Starts the application. It hooks handlers for exceptions that escape on any thread or on the UI
 * message loop, and stops if another process with the same name is running. It then applies the
 * configured culture, shows a splash screen, and runs the login form or the main form depending on
 * whether an operator exists. Errors go to the Enterprise Library exception policies and are
 * reported through frmMensagem, usually followed by Application.Exit.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Dominio;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    internal static class Inicializador
    {
        public static void Inicializar()
        {
            // Both handlers are attached before any form exists, so failures while building or
            // running the first form reach them.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            
            try
            {
                Process me = Process.GetCurrentProcess();
                string localizacao = me.ProcessName;

                // The current process is included in the list, so a count above one means another
                // copy is running. Matching is by process name alone.
                if (Process.GetProcessesByName(localizacao).Length > 1)
                {
                    string erro = Resources.msgSOMENTE_UMA_INSTANCIA;

                    Mensagem mensagem = new Mensagem();
                    mensagem.Titulo = "Rep";
                    mensagem.MensagemStatus = erro;
                    mensagem.TipoMensagem = TipoMensagem.Aviso;
                    mensagem.DetalheErro = erro;

                    frmMensagem frmMensagem = new frmMensagem(mensagem);
                    frmMensagem.ShowDialog();

                    // No message loop has started on this path, so Exit only closes open forms,
                    // and Inicializar then returns without running anything.
                    Application.Exit();
                }
                else
                {
                    // A missing or unknown culture name makes the CultureInfo constructor throw,
                    // and the outer catch reports it.
                    string culture = ConfigurationManager.AppSettings["culture"];
                    CultureInfo cultureInfo = new CultureInfo(culture);

                    // This is set on the thread that later runs Application.Run, so every form
                    // formats and parses with this culture.
                    Thread.CurrentThread.CurrentCulture = cultureInfo;
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;

                    // Both calls come before any window on this path is created;
                    // SetCompatibleTextRenderingDefault throws once a window exists.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Anything escaping this block, including a rethrow from the policy check
                    // below, is passed on to the outer catch, which reports it.
                    try
                    {
                        Forms.SplashScreen frmSplash = new Forms.SplashScreen();
                        // The splash is faded in and closed before the first form runs, so it
                        // never stays up beside it.
                        frmSplash.Show("1.0.10.0");
                        Interface.FadeIn(frmSplash);
                        frmSplash.Close();

                        try
                        {
                            // Application.Run blocks until the chosen form closes. With the
                            // ThreadException handler attached, exceptions from form event
                            // handlers go there instead of reaching these catches.
                            if (TemOperador())
                            {
                                Application.Run(new frmLogin(true));
                            }
                            else
                            {
                                Application.Run(new frmMainMulti(false));  
                            }
                        }
                        catch (AppBrimenoException ex)
                        {
                            Mensagem mensagem = new Mensagem();
                            string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                            // The result of this policy is ignored, so this path never rethrows.
                            ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                            // The detail text reads Data["mensagem"] from the inner exception, so
                            // this handler relies on an AppBrimenoException that carries an inner
                            // exception with that entry.
                            string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                            
                            mensagem.Titulo = "Rep";
                            mensagem.MensagemStatus = mensagemStatus;
                            mensagem.TipoMensagem = TipoMensagem.Erro;
                            mensagem.DetalheErro = detalheErro;
                            
                            frmMensagem frmMensagem = new frmMensagem();
                            frmMensagem.StartPosition = FormStartPosition.CenterScreen;
                            frmMensagem.ShowDialog(mensagem, null);

                            Application.Exit();
                        }
                        catch (Exception ex)
                        {
                            Mensagem mensagem;
                            string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                            mensagem = new Mensagem();
                            mensagem.Titulo = "Rep";

                            string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                            mensagem.MensagemStatus = mensagemStatus;
                            mensagem.TipoMensagem = TipoMensagem.Erro;
                            mensagem.DetalheErro = detalheErro;

                            // If the policy asks for a rethrow, the exception passes through the
                            // enclosing catch to the outer catch. That catch applies "Politica Ui"
                            // again, so the exception can end up leaving Inicializar.
                            bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                            if (rethrow) throw;

                            frmMensagem frmMensagem = new frmMensagem();
                            frmMensagem.StartPosition = FormStartPosition.CenterScreen;
                            frmMensagem.ShowDialog(mensagem, null);

                            Application.Exit();
                        }
                    }
                    catch (Exception)
                    {
                        //Caso ocorra algum erro ao carregar a tela de SPLASH, o erro é repassado 
                        //ao tratamento externo, que exibe a mensagem ao usuário...
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch handles failures in the instance check, the culture setup or the
                // splash, plus rethrows from inside. Unlike the other handlers it does not call
                // Application.Exit.
                Mensagem mensagem;
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                mensagem = new Mensagem();
                mensagem.Titulo = "Rep";

                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                mensagem.MensagemStatus = mensagemStatus;
                mensagem.TipoMensagem = TipoMensagem.Erro;
                mensagem.DetalheErro = detalheErro;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow) throw;

                frmMensagem frmMensagem = new frmMensagem();
                frmMensagem.StartPosition = FormStartPosition.CenterScreen;
                frmMensagem.ShowDialog(mensagem, null);
            }
        }

        /// <summary>
        /// Asks the Operador domain object whether any operator exists, using a text command. An
        /// exception here is reported by the general catch around Application.Run.
        /// </summary>
        private static bool TemOperador()
        {
            bool temOperador = false;
            Operador operador = new Operador();
            temOperador = operador.TemOperador(CommandType.Text);
            return temOperador;
        }

        /// <summary>
        /// Handles exceptions no other code caught, on any thread. A thrown object that is not an
        /// Exception is ignored. The dialog shows the generic message as both status and detail, so
        /// the exception text reaches only the policy, whose result is ignored.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
            {
                Mensagem mensagem;
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                mensagem = new Mensagem();
                mensagem.Titulo = "Rep";

                string detalheErro = mensagemStatus;
                mensagem.MensagemStatus = mensagemStatus;
                mensagem.TipoMensagem = TipoMensagem.Erro;
                mensagem.DetalheErro = detalheErro;

                Exception ex = (Exception) e.ExceptionObject;
                ExceptionPolicy.HandleException(ex, "Politica Ui");

                frmMensagem frmMensagem = new frmMensagem();
                frmMensagem.StartPosition = FormStartPosition.CenterScreen;
                frmMensagem.ShowDialog(mensagem, null);

                Application.Exit();
            }
        }

        /// <summary>
        /// Runs for exceptions escaping Windows Forms event handlers on the UI thread. It shows the
        /// generic message, logs through "Politica Ui" without honouring a rethrow, and exits.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Mensagem mensagem;
            string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
            mensagem = new Mensagem();
            mensagem.Titulo = "Rep";

            string detalheErro = mensagemStatus;
            mensagem.MensagemStatus = mensagemStatus;
            mensagem.TipoMensagem = TipoMensagem.Erro;
            mensagem.DetalheErro = detalheErro;

            ExceptionPolicy.HandleException(e.Exception, "Politica Ui");

            frmMensagem frmMensagem = new frmMensagem();
            frmMensagem.StartPosition = FormStartPosition.CenterScreen;
            frmMensagem.ShowDialog(mensagem, null);

            Application.Exit();
        }
   }
}
