/*
 * Drives the program's start-up on the tests' UI thread and checks what the user would see.
 * Executar runs a start action, spots the visible main window from an Application.Idle handler,
 * passes it to a callback, then ends the message loop and disposes the window's timer fields.
 * Inicializar reaches the program's own start routine by reflection. The tests use both to check
 * the message boxes shown, the REP grid and a failed then successful login.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;
using Dom = BrimeNo.GerenciadorRep.Bi.Dominio;

namespace GerenciadorRep.Tests.UI
{
    public class InicioTests
    {
        // Runs acao on the tests' UI thread (Tela answers the message boxes); once the main window
        // is up, it is handed to aberta and the program is ended as on shutdown. Returns the messages
        // and whether the main window opened.
        internal static Tuple<string[], bool> Executar(Action acao, Action<frmMainMulti> aberta = null)
        {
            // Captured by the idle handler and set only once, so the callback and shutdown run on
            // the first sighting of the main window even though Idle keeps firing.
            bool janelaPrincipal = false;
            var mensagens = Tela.Executar(() =>
            {
                // Idle fires each time the message loop runs out of messages, so this checks for
                // the main window after every burst of work without a timer of its own.
                EventHandler ocioso = (s, e) =>
                {
                    // A main window that exists but is not yet visible is skipped until a later
                    // Idle.
                    frmMainMulti principal = Application.OpenForms.OfType<frmMainMulti>().FirstOrDefault(f => f.Visible);
                    if (!janelaPrincipal && principal != null)
                    {
                        janelaPrincipal = true;
                        if (aberta != null) aberta(principal);
                        // Ends the message loop that acao is blocked in, which lets acao return
                        // and Tela.Executar finish.
                        Application.Exit();
                        // The process would end here: the window's pool timers do not go on into the next tests' databases.
                        foreach (var campo in typeof(frmMainMulti).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                        {
                            // Only private instance fields whose value is a System.Timers or
                            // System.Threading timer are disposed; every other field is left
                            // alone.
                            object valor = campo.GetValue(principal);
                            if (valor is System.Timers.Timer || valor is System.Threading.Timer)
                                ((IDisposable)valor).Dispose();
                        }
                    }
                };
                // Subscribed before acao because acao blocks inside the message loop; the finally
                // unsubscribes even if acao throws, so later tests don't inherit the handler.
                Application.Idle += ocioso;
                try { acao(); }
                finally { Application.Idle -= ocioso; }
            });
            // Item1 holds the message box texts Tela collected in order, Item2 whether the main
            // window was ever seen.
            return Tuple.Create(mensagens.ToArray(), janelaPrincipal);
        }

        /// <summary>Starts the program as its Main does (Inicializador.Inicializar).</summary>
        internal static void Inicializar()
        {
            // Invoke with null target and arguments requires Inicializar to be a static method
            // with no parameters.
            typeof(frmMainMulti).Assembly.GetType("BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Inicializador").GetMethod("Inicializar").Invoke(null, null);
        }

        [Fact]
        public void SemOperadorOInicializadorAbreAJanelaPrincipal()
        {
            BancoTeste.UsarSqlite();
            var resultado = Executar(Inicializar);

            // A clean start shows no message box and still reaches the main window.
            Assert.Empty(resultado.Item1);
            Assert.True(resultado.Item2);
        }

        [Fact]
        public void RepComSerieCurtaApareceNaGradeDaJanelaPrincipal()
        {
            BancoTeste.UsarSqlite();
            var empregador = Cadastro.EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            var rep = Cadastro.RepCadastroTests.Incluir(empregador.EmpregadorId, "Portaria", "127.0.0.1");
            // The grid value must equal this twelve-character string exactly, leading zeros
            // included.
            rep.Serial = "000040000123";
            new Dom.TipoTerminal().AtualizarRep(rep);

            object serialNaGrade = null;
            // Row 0 is read because this test registers a single REP.
            var resultado = Executar(Inicializar, principal => serialNaGrade = Tela.Campo<DataGridView>(principal, "dgvRep").Rows[0].Cells["serial"].Value);

            Assert.Empty(resultado.Item1);
            Assert.Equal("000040000123", serialNaGrade);
        }

        [Fact]
        public void LoginRecusaSenhaErradaEComACertaAbreAJanelaPrincipal()
        {
            BancoTeste.UsarSqlite();
            // The operator gets group 1 and a known password so the login form can be driven with
            // a wrong and then the right password.
            var ana = new Ent.Operador { Usuario = "ana", Senha = "1234" };
            ana.GrupoOperador.GrupoOperadorId = 1;
            new Dom.Operador().InserirOperador(ana, CommandType.Text);

            bool loginAbertoAposErro = false;
            var resultado = Executar(() =>
            {
                var login = new frmLogin(true);
                // Both attempts run inside one Shown handler, when the form's controls exist and
                // its message loop is already running.
                login.Shown += (s, e) =>
                {
                    Entrar(login, "ana", "errada");
                    // After the wrong password the login form must still be visible with no main
                    // window opened.
                    loginAbertoAposErro = login.Visible && !Application.OpenForms.OfType<frmMainMulti>().Any();
                    Entrar(login, "ana", "1234");
                };
                Application.Run(login);
            });

            Assert.True(loginAbertoAposErro);
            // Exactly one message: only the wrong attempt raised a box, the right one went
            // straight to the main window.
            Assert.Equal(new[] { "Usuário ou senha inválidos." }, resultado.Item1);
            Assert.True(resultado.Item2);
        }

        private static void Entrar(frmLogin login, string usuario, string senha)
        {
            // Find with true searches nested containers as well; indexing [0] throws if the named
            // control is missing.
            login.Controls.Find("txtUsuario", true)[0].Text = usuario;
            login.Controls.Find("txtSenha", true)[0].Text = senha;
            ((Button)login.Controls.Find("btnLogin", true)[0]).PerformClick();
        }
    }
}
