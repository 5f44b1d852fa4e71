/*
 * Tests that open the file-registration, term-acceptance, message and AFD-export forms through
 * Tela.Executar, fill their fields and click their buttons from each form's Shown handler, then
 * close the form. Each test points the domain at SQLite first and inserts whatever employer or REP
 * rows the form reads. Values read inside the handlers are copied into locals and asserted only
 * after Executar returns. Where Executar's result is checked, it holds the texts it collected
 * while the forms ran, in the order they appeared.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using Xunit;
using static GerenciadorRep.Tests.Tela;
using Dom = BrimeNo.GerenciadorRep.Bi.Dominio;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;
using ServidorNuvem = Nuvem.ServidorNuvem;

namespace GerenciadorRep.Tests.Arquivos
{
    /// <summary>
    /// The Arquivos tab's file form and the screens around it, opened on the tests' UI thread as the
    /// main window opens them.
    /// </summary>
    public class ArquivosTests
    {
        [Fact]
        public void ArquivoCadastro_TestaAConexaoDaNuvemComSenhaErradaECerta()
        {
            BancoTeste.UsarSqlite();
            string pasta = Programas.PastaTemporaria();
            // The cloud server is started on this folder and reads its users from this file, so it
            // knows one user and password.
            File.WriteAllText(Path.Combine(pasta, ServidorNuvem.ARQUIVO_USUARIOS), "empresa/ana;senha123\n");
            var servidor = ServidorNuvem.Iniciar(pasta);
            // The cloud option is a licence: switched on only inside this test (the next test rewrites the ini).
            ConfigBD_BI.getInstance().nuvem = 1;
            // Authentication requests from the form go to this test server's prefix instead of a
            // real service.
            ConfigBD_BI.getInstance().UrlAutenticacao = servidor.Prefixo;

            var empregador = new Ent.Empregador { RazaoSocial = "ACME", EmpregadorDesc = "ACME", Cnpj = "11.222.333/0001-81", isCnpj = true, Cei = "00000000000000" };
            new Dom.Empregador().InserirEmpregador(empregador);
            // A REP with its configuration rows is inserted for the employer, so the form opens on
            // an employer that has one.
            var rep = new Ent.RepBase { EmpregadorId = empregador.EmpregadorId, Desc = "Entrada", Ip = "127.0.0.1", Porta = 51000, TerminalId = 13 };
            new Dom.TipoTerminal().InserirRep(rep);
            new Dom.TipoTerminal().InserirConfiguracoesRep(rep);

            // These flags are set on the form's thread and only asserted after the finally block,
            // once the cloud setting is reset.
            bool botoesNaJanela = false, botoesNaJanelaNuvem = false;
            try
            {
                var textos = Tela.Executar(() =>
                {
                    var form = new frmArquivoCadastro();
                    form.Shown += (s, e) =>
                    {
                        Button incluir = Campo<Button>(form, "btnEvento");
                        botoesNaJanela = incluir.Bottom <= form.ClientSize.Height;
                        Campo<RadioButton>(form, "rbNuvem").Checked = true;
                        // Checked again after choosing the cloud option, since that choice can
                        // change which controls show and where the button sits.
                        botoesNaJanelaNuvem = incluir.Bottom <= form.ClientSize.Height;
                        Campo<TextBox>(form, "txtUrlServidor").Text = "empresa.nuvem.local";
                        Campo<TextBox>(form, "txtUsuario").Text = "ana";
                        // Three tests in a row: empty password, wrong password, then the right
                        // one; each click adds one text to the result.
                        Clicar(form, "btnTestarCon_Click");
                        Campo<TextBox>(form, "txtSenha").Text = "errada";
                        Clicar(form, "btnTestarCon_Click");
                        Campo<TextBox>(form, "txtSenha").Text = "senha123";
                        Clicar(form, "btnTestarCon_Click");
                        form.Close();
                    };
                    form.ShowDialog(TipoBotao.Inserir, null, null, empregador.EmpregadorId, "ACME");
                });

                // The order matters: one text per click, so a missing or extra message shifts the
                // comparison.
                Assert.Equal(new[]
                {
                    "A senha de acesso do Servidor deve ser informada.",
                    "Falha na conexão! Verifique se os valores informados estão corretos.",
                    "Conexão bem sucedida!",
                }, textos);
            }
            finally
            {
                // Runs even when the texts differ, so the server stops and the cloud setting is
                // off before the layout asserts or any later test.
                servidor.Stop();
                ConfigBD_BI.getInstance().nuvem = 0;
            }
            // The form height is set in designer pixels; under a larger font scale the buttons must still show.
            Assert.True(botoesNaJanela);
            Assert.True(botoesNaJanelaNuvem);
        }

        [Fact]
        public void ArquivoCadastro_EmpregadorSemRepNaoQuebraOsBotoes()
        {
            BancoTeste.UsarSqlite();
            // An employer with no REP, so the event and custom buttons run on an empty REP list.
            var empregador = Cadastro.EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");

            var textos = Tela.Executar(() =>
            {
                var form = new frmArquivoCadastro();
                form.Shown += (s, e) =>
                {
                    // A folder that exists is given before the clicks, so any message seen would
                    // come from the missing REP and not from the path.
                    Campo<TextBox>(form, "txtCaminho").Text = Programas.PastaTemporaria();
                    Clicar(form, "btnEvento_Click");
                    Campo<RadioButton>(form, "rbCustom").Checked = true;
                    Clicar(form, "btnCustom_Click");
                    form.Close();
                };
                form.ShowDialog(TipoBotao.Inserir, null, null, empregador.EmpregadorId, "ACME");
            });

            // Empty means neither click showed any message.
            Assert.Empty(textos);
        }

        [Fact]
        public void TextosDasTelas_VisiveisNoLayout()
        {
            BancoTeste.UsarSqlite();
            // Color.Empty starts the values; if a handler never ran, the brightness checks below
            // compare empty colors and fail.
            Color termo = Color.Empty, fundoTermo = Color.Empty, detalhe = Color.Empty, fundoDetalhe = Color.Empty;
            int alturaCaminho = 0, alturaTexto = 0;
            Tela.Executar(() =>
            {
                var termos = new frmTermoAceite();
                termos.Shown += (s, e) =>
                {
                    TextBox txt = Campo<TextBox>(termos, "txtTermo");
                    termo = txt.ForeColor;
                    fundoTermo = txt.BackColor;
                    termos.Close();
                };
                termos.ShowDialog();

                var mensagem = new frmMensagem();
                mensagem.Shown += (s, e) =>
                {
                    TextBox txt = Campo<TextBox>(mensagem, "txtIdentificador");
                    detalhe = txt.ForeColor;
                    fundoDetalhe = txt.BackColor;
                    mensagem.Close();
                };
                mensagem.ShowDialog(new Mensagem { Titulo = "Rep", MensagemStatus = "Erro", DetalheErro = "detalhe", TipoMensagem = TipoMensagem.Erro }, null);

                // The chosen export folder is shown in a fixed-height label in the layout's font.
                var exportar = new frmExportarAFD();
                exportar.Shown += (s, e) =>
                {
                    Label caminho = Campo<Label>(exportar, "lblCaminho");
                    caminho.Text = "/tmp";
                    alturaCaminho = caminho.Height;
                    // The height needed for the text in the label's own font; a label shorter than
                    // this clips it.
                    alturaTexto = TextRenderer.MeasureText(caminho.Text, caminho.Font).Height;
                    exportar.Close();
                };
                exportar.ShowDialog();
            });

            // Text against its background: a clear difference in brightness.
            Assert.True(Math.Abs(termo.GetBrightness() - fundoTermo.GetBrightness()) > 0.3, termo + " / " + fundoTermo);
            Assert.True(Math.Abs(detalhe.GetBrightness() - fundoDetalhe.GetBrightness()) > 0.3, detalhe + " / " + fundoDetalhe);
            Assert.True(alturaCaminho >= alturaTexto, alturaCaminho + " < " + alturaTexto);
        }
    }
}
