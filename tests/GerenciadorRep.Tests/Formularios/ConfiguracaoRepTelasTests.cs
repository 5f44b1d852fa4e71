/*
 * Runs the REP-model, advanced network, general settings and collection forms through their Shown
 * events and private click handlers, then checks what the screens showed and what reached the
 * database. The tests that use RegistrySingleton flags save those flags first and restore them in
 * finally, because the singleton lasts for the whole test process. Each form reads its values,
 * runs the handler and closes itself inside Shown. Closing there lets the ShowDialog call return.
 * Assertions run only after that, on values captured from the form, on the message texts that
 * Tela.Executar collects, or on fresh reads through the domain classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using Xunit;
using static GerenciadorRep.Tests.Tela;
using Dom = BrimeNo.GerenciadorRep.Bi.Dominio;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Formularios
{
    /// <summary>
    /// REP and general settings screens opened as the main window opens them, on SQLite,
    /// with the licence values as shipped (isBrimeno off).
    /// </summary>
    public class ConfiguracaoRepTelasTests
    {
        [Fact]
        public void ModeloCadastro_ListaOsModelosTaskESugereOEnderecoIPv4DoComputador()
        {
            // The form takes the employer's id, so a real employer row must exist in the SQLite
            // database before the form opens.
            BancoTeste.UsarSqlite();
            var empregador = new Ent.Empregador { RazaoSocial = "ACME", EmpregadorDesc = "ACME", Cnpj = "11.222.333/0001-81", isCnpj = true, Cei = "" };
            new Dom.Empregador().InserirEmpregador(empregador);
            // The original flag value is kept so the finally block can put it back for later
            // tests.
            bool marca = Ent.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO;
            Ent.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO = false;
            int[] modelos = null;
            string ipServidor = null;
            try
            {
                Tela.Executar(() =>
                {
                    var form = new frmModeloCadastro();
                    // The reads happen inside Shown, after the form's load has filled the combo
                    // and the entity, while the modal dialog is still open.
                    form.Shown += (s, e) =>
                    {
                        // Cast throws if any item is not a TipoTerminal, so the placeholder entry
                        // must also be a TipoTerminal for the expected array to match.
                        modelos = Campo<ComboBox>(form, "cboModelo").Items.Cast<Ent.TipoTerminal>().Select(t => t.TerminalId).ToArray();
                        ipServidor = Campo<Ent.RepBase>(form, "_repEnt").ipServidor;
                        form.Close();
                    };
                    form.ShowDialog(TipoBotao.Inserir, null, empregador.EmpregadorId, empregador.RazaoSocial, "");
                });
            }
            finally
            {
                Ent.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO = marca;
            }
            // The placeholder, then the Task line: without its rows no REP could be registered.
            Assert.Equal(new[] { 5, 21, 28, 29, 30, 31 }, modelos);
            // The REP takes a dotted address; empty when the computer has no IPv4 interface.
            IPAddress endereco;
            // IPAddress.TryParse also accepts IPv6 text, so the family check is what limits this
            // to a dotted IPv4 address; ipServidor is passed as the failure message so a bad value
            // is shown.
            Assert.True(ipServidor == "" || (IPAddress.TryParse(ipServidor, out endereco) && endereco.AddressFamily == AddressFamily.InterNetwork), ipServidor);
        }

        [Fact]
        public void ModeloCadastroAvancado_EnderecoComCincoPartesRecusado()
        {
            // The entity starts out valid, so the only thing that can make the save fail is the
            // address typed below.
            var rep = new Ent.RepBase { Porta = 51000, ipServidor = "192.168.0.10", mascaraRede = "255.255.255.0", Gateway = "192.168.0.1" };
            var textos = Tela.Executar(() =>
            {
                var form = new frmModeloCadastroAvancado();
                form.Shown += (s, e) =>
                {
                    // Five dotted parts, one more than an IPv4 address has.
                    Campo<TextBox>(form, "txtIpServidor").Text = "192.168.0.10.5";
                    Clicar(form, "btnGravar_Click");
                    form.Close();
                };
                // ShowDialog(RepBase) is internal to the program.
                typeof(frmModeloCadastroAvancado).GetMethod("ShowDialog", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Ent.RepBase) }, null).Invoke(form, new object[] { rep });
            });

            Assert.Equal(new[] { "IP do servidor inválido." }, textos);
            // The entity keeps its earlier address, so the rejected text was never written back to
            // it.
            Assert.Equal("192.168.0.10", rep.ipServidor);
        }

        [Fact]
        public void ConfiguracoesGerais_BotoesDentroDaJanelaEGravaSemRepCadastrado()
        {
            BancoTeste.UsarSqlite();
            var registro = Ent.RegistrySingleton.GetInstance();
            // Both flags are saved because pressing save changes VALIDA_PIS, as the finally block
            // notes.
            bool marca = registro.EQUIPAMENTO_BRIMENO, validaPis = registro.VALIDA_PIS;
            registro.EQUIPAMENTO_BRIMENO = false;
            bool dentro = false;
            try
            {
                Tela.Executar(() =>
                {
                    var form = new frmConfiguracoesGeraisCadastro();
                    form.Shown += (s, e) =>
                    {
                        var gravar = Campo<Button>(form, "btnEvento");
                        // The save button counts as inside the window only when it is visible and
                        // its bottom edge is within the client area.
                        dentro = gravar.Visible && gravar.Bottom <= form.ClientSize.Height;
                        Campo<CheckBox>(form, "chkValidarPis").Checked = true;
                        Campo<CheckBox>(form, "chkHabilitaLog").Checked = true;
                        Clicar(form, "btnEvento_Click");
                        form.Close();
                    };
                    form.ShowDialog();
                });
            }
            finally
            {
                // Saving also sets the process-wide PIS check, which other tests' PIS values would fail.
                registro.EQUIPAMENTO_BRIMENO = marca;
                registro.VALIDA_PIS = validaPis;
            }
            Assert.True(dentro);
            // Reading the setting back from the database shows that the save went through.
            Assert.True(new Dom.ConfiguracoesGerais().PesquisarConfigGerais().ValidaPis);
            // With no REP registered the collection settings are saved too.
            Assert.True(Dom.ColetaAutomatica.PesquisarColetaAutomatica().GerarLog);
        }

        [Fact]
        public void ConfiguracoesGerais_ServicoEmOutraMaquinaSemNomeNaoGrava()
        {
            BancoTeste.UsarSqlite();
            var registro = Ent.RegistrySingleton.GetInstance();
            bool marca = registro.EQUIPAMENTO_BRIMENO, validaPis = registro.VALIDA_PIS;
            // The service options show only with this flag on.
            registro.EQUIPAMENTO_BRIMENO = true;
            List<string> textos;
            try
            {
                textos = Tela.Executar(() =>
                {
                    var form = new frmConfiguracoesGeraisCadastro();
                    form.Shown += (s, e) =>
                    {
                        Campo<CheckBox>(form, "chkValidarPis").Checked = true;
                        // The service is set to run on another machine, but the machine name is
                        // left empty.
                        Campo<CheckBox>(form, "chkServidor").Checked = true;
                        Campo<RadioButton>(form, "rbOutraMaq").Checked = true;
                        Clicar(form, "btnEvento_Click");
                        form.Close();
                    };
                    form.ShowDialog();
                });
            }
            finally
            {
                registro.EQUIPAMENTO_BRIMENO = marca;
                registro.VALIDA_PIS = validaPis;
            }
            Assert.Equal(new[] { "É obrigatório preencher o nome da máquina." }, textos);
            // Both settings still read false, so the validation stopped the save before any value
            // was written.
            Assert.False(new Dom.ConfiguracoesGerais().PesquisarConfigGerais().ValidaPis);
            Assert.False(Dom.ColetaAutomatica.PesquisarColetaAutomatica().Servidor);
        }

        [Fact]
        public void ColetaCadastro_InstantaneaForaDaConexaoEmbarcadaGravaUmIntervaloDaLista()
        {
            BancoTeste.UsarSqlite();
            // Instant collection (25) was saved, but the embedded connection does not offer it.
            var coleta = Dom.ColetaAutomatica.PesquisarColetaAutomatica();
            // The value 25 is written straight to the database so that the form opens with an
            // index its list does not offer.
            coleta.ColetaAutoIntervaloIndex = 25;
            Dom.ColetaAutomatica.AlterarColetaAutomatica(coleta);
            var textos = Tela.Executar(() =>
            {
                var form = new frmColetaCadastro();
                form.Shown += (s, e) => { Clicar(form, "btnGravar_Click"); form.Close(); };
                form.ShowDialog(null);
            }, true);

            // Only the count of message boxes is checked, not their wording.
            Assert.Equal(2, textos.Count);
            // 0 is the 10-minute interval, the one an index outside the list runs as.
            Assert.Equal(0, Dom.ColetaAutomatica.PesquisarColetaAutomatica().ColetaAutoIntervaloIndex);
        }
    }
}
