using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using Xunit;

namespace GerenciadorRep.Tests
{
    /// <summary>
    /// Runs screens on one STA thread kept for the whole run, which also gets the BackgroundWorker results;
    /// each message box is closed as it opens and its text returned.
    /// </summary>
    internal static class Tela
    {
        private static Control despachante;
        private static List<string> mensagens = new List<string>();
        private static bool confirmar;

        /// <param name="confirmarSim">Confirmations are answered Yes (otherwise closing them answers No).</param>
        /// <param name="outraJanela">While acao runs, given every visible window but the message boxes every 50 ms
        /// (the screen acao opens among them), e.g. to handle the report viewer a screen opens.</param>
        public static List<string> Executar(Action acao, bool confirmarSim = false, Action<Form> outraJanela = null)
        {
            Iniciar();
            var lidas = new List<string>();
            lock (mensagens) { mensagens = lidas; confirmar = confirmarSim; }
            Exception erro = null;
            var fim = new ManualResetEventSlim();
            despachante.BeginInvoke((MethodInvoker)(() =>
            {
                try { if (outraJanela == null) acao(); else EntregarJanelas(acao, outraJanela); }
                catch (Exception ex) { erro = ex; }
                finally { fim.Set(); }
            }));
            Assert.True(fim.Wait(120000), "screen did not close");
            if (erro != null)
                throw new Exception("screen failed", erro);
            lock (mensagens) return new List<string>(lidas);
        }

        private static void EntregarJanelas(Action acao, Action<Form> outraJanela)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmMensagem)).ToList())
                        outraJanela(f);
                };
                timer.Start();
                acao();
            }
        }

        private static void Iniciar()
        {
            if (despachante != null)
                return;
            var pronto = new ManualResetEventSlim();
            var t = new Thread(() =>
            {
                despachante = new Control();
                despachante.CreateControl();
                // Mono posts every WindowsFormsSynchronizationContext callback (BackgroundWorker results among them) to
                // one control, made on the first thread that built a control: a test that built its form first would
                // leave them on a thread that never pumps.
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, despachante);
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (var msg in Application.OpenForms.OfType<frmMensagem>().Where(f => f.Visible).ToList())
                    {
                        var sim = (Button)msg.Controls.Find("btnSim", true)[0];
                        lock (mensagens) mensagens.Add(msg.Controls.Find("lblMsg", true)[0].Text);
                        if (confirmar && sim.Visible) sim.PerformClick(); else msg.Close();
                    }
                };
                timer.Start();
                pronto.Set();
                // A program under test may end with Application.Exit, which also ends this loop: start it again.
                while (true)
                    Application.Run();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            pronto.Wait();
        }

        /// <summary>Pumps the screen's messages until the condition holds (30 s at most).</summary>
        public static void Esperar(Func<bool> condicao)
        {
            DateTime limite = DateTime.Now.AddSeconds(30);
            while (!condicao() && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condicao(), "screen did not finish");
        }

        /// <summary>A form's field by name, declared on its class or any base class, public or not.</summary>
        public static T Campo<T>(object form, string nome)
        {
            for (Type tipo = form.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                FieldInfo campo = tipo.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (campo != null)
                    return (T)campo.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, nome);
        }

        /// <summary>Runs a form's event handler (declared on its class or any base class) as the control would:
        /// the form as sender, and the given arguments or EventArgs.Empty.</summary>
        public static void Clicar(object form, string metodo, EventArgs argumentos = null)
        {
            for (Type tipo = form.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                MethodInfo manipulador = tipo.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (manipulador != null)
                {
                    manipulador.Invoke(form, new object[] { form, argumentos ?? EventArgs.Empty });
                    return;
                }
            }
            throw new MissingMethodException(form.GetType().Name, metodo);
        }
    }
}
