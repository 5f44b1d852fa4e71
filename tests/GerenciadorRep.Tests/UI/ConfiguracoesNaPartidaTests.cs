using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using GerenciadorRep.Tests.Formularios;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.UI
{
    /// <summary>
    /// General settings saved in the database apply from the next start: with employee groups on, the
    /// program starts with the Grupos and Empregado X Grupo menus.
    /// </summary>
    public class ConfiguracoesNaPartidaTests
    {
        [Fact]
        public void GruposLigadosNoBancoAParecemNoMenuAoIniciar()
        {
            BancoTeste.UsarSqlite();
            BancoDados.Executar("UPDATE ConfiguracoesGerais SET GrupoEmpregados = @p0", true);
            var inicializar = typeof(frmMainMulti).Assembly
                .GetType("BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Inicializador").GetMethod("Inicializar");
            bool[] menus = null;
            try
            {
                Tela.Executar(() =>
                {
                    EventHandler ocioso = (s, e) =>
                    {
                        frmMainMulti principal = Application.OpenForms.OfType<frmMainMulti>().FirstOrDefault(f => f.Visible);
                        if (menus == null && principal != null)
                        {
                            menus = new[] { "gruposToolStripMenuItem", "empregadoXGrupoToolStripMenuItem" }
                                .Select(n => ((ToolStripItem)typeof(frmMainMulti).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(principal)).Available)
                                .ToArray();
                            Application.Exit();
                        }
                    };
                    Application.Idle += ocioso;
                    try { inicializar.Invoke(null, null); }
                    finally { Application.Idle -= ocioso; }
                });
            }
            finally
            {
                // The registry is process-wide: back to the shipped settings for the other tests.
                BancoDados.Executar("UPDATE ConfiguracoesGerais SET GrupoEmpregados = @p0", false);
                new AtualizadorRegistroDAO().CarregarRegistrySingletonDaBase();
            }

            Assert.Equal(new[] { true, true }, menus);
        }
    }
}
