using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;
using Dom = BrimeNo.GerenciadorRep.Bi.Dominio;

namespace GerenciadorRep.Tests.UI
{
    public class InicioTests
    {
        // Runs acao on an STA thread. Whenever a message loop is idle, every open frmMensagem is
        // recorded (its text) and answered; the main window is recorded and ends the program.
        private static List<string> Executar(Action acao)
        {
            var vistos = new List<string>();
            Exception erro = null;
            var t = new Thread(() =>
            {
                Application.Idle += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (f is frmMensagem)
                        {
                            vistos.Add(f.Controls.Find("lblMsg", true)[0].Text);
                            f.Close();
                        }
                        else if (f is frmMainMulti && !vistos.Contains("frmMainMulti"))
                        {
                            vistos.Add("frmMainMulti");
                            Application.Exit();
                        }
                    }
                };
                try { acao(); } catch (Exception ex) { erro = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(120000), "the program did not end");
            Assert.Null(erro);
            return vistos;
        }

        [Fact]
        public void SemOperadorOInicializadorAbreAJanelaPrincipal()
        {
            BancoTeste.UsarSqlite();
            var inicializar = typeof(frmMainMulti).Assembly
                .GetType("BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Inicializador").GetMethod("Inicializar");

            Assert.Equal(new[] { "frmMainMulti" }, Executar(() => inicializar.Invoke(null, null)));
        }

        [Fact]
        public void LoginRecusaSenhaErradaEComACertaAbreAJanelaPrincipal()
        {
            BancoTeste.UsarSqlite();
            var ana = new Ent.Operador { Usuario = "ana", Senha = "1234" };
            ana.GrupoOperador.GrupoOperadorId = 1;
            new Dom.Operador().InserirOperador(ana, CommandType.Text);

            bool loginAbertoAposErro = false;
            var vistos = Executar(() =>
            {
                var login = new frmLogin(true);
                login.Shown += (s, e) =>
                {
                    Entrar(login, "ana", "errada");
                    loginAbertoAposErro = login.Visible;
                    Entrar(login, "ana", "1234");
                };
                Application.Run(login);
            });

            Assert.True(loginAbertoAposErro);
            Assert.Equal(new[] { "Usuário ou senha inválidos.", "frmMainMulti" }, vistos);
        }

        private static void Entrar(frmLogin login, string usuario, string senha)
        {
            login.Controls.Find("txtUsuario", true)[0].Text = usuario;
            login.Controls.Find("txtSenha", true)[0].Text = senha;
            ((Button)login.Controls.Find("btnLogin", true)[0]).PerformClick();
        }
    }
}
