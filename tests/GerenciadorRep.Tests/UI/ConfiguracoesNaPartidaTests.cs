using System.Linq;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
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
            bool[] menus = null;
            try
            {
                InicioTests.Executar(InicioTests.Inicializar, principal =>
                    menus = new[] { "gruposToolStripMenuItem", "empregadoXGrupoToolStripMenuItem" }
                        .Select(n => Tela.Campo<ToolStripItem>(principal, n).Available)
                        .ToArray());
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
