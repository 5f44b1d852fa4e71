/*
 * Runs the employee report, the print-failure path, fingerprint enrolment and REP-A AFD export
 * through each form's own handlers. Private fields and methods are reached by reflection or by
 * Tela's Campo and Clicar helpers. Each test first seeds data: database rows through the
 * Empregador/Empregado test helpers, or device memory through a Bancada. Process-wide state is
 * then set: environment variables, the cross-thread check, the current directory or the signer
 * URL. Every change except the signer URL is undone in finally. Abrir is the common entry point.
 * It returns the message texts, and it passes any other window that appears, such as the report
 * viewer or the enrolment dialog, to a callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using BrimeNo.Rep;
using GerenciadorRep.Tests.Cadastro;
using GerenciadorRep.Tests.Relogios;
using Microsoft.Reporting.WinForms;
using Xunit;
using static GerenciadorRep.Tests.Tela;
using ServidorNuvem = Nuvem.ServidorNuvem;
using Dom = BrimeNo.GerenciadorRep.Bi.Dominio;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Formularios
{
    /// <summary>
    /// The three jobs of 007 that rest on outside code (stubs/ReportViewer, stubs/NBioBSP, the embedded REP-A zip
    /// tool with stubs/Nuvem as signer), each through its form's own handlers as the menus open them.
    /// </summary>
    public class FerramentasExternasTests
    {
        [Fact]
        public void RelatorioEmpregados_TodosOsEmpregadoresNoVisualizadorEExportadosEmPdf()
        {
            // Two employers, each with one employee, so the PDF must list rows from both employers
            // and not only the first.
            BancoTeste.UsarSqlite();
            var primeiro = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            var segundo = EmpregadorTests.NovoEmpregador("45.997.418/0001-53", "00000000000000");
            EmpregadoTests.NovoEmpregado(primeiro.EmpregadorId, "012345678901", "52998224725");
            EmpregadoTests.NovoEmpregado(segundo.EmpregadorId, "098765432109", "11144477735");
            string pdf = null;

            // Clicking Visualizar opens the viewer as another window, so the checks run in the
            // outraJanela callback, which ignores every other window.
            Abrir(new frmSelRelatoriosEmpregados(), f => Clicar(f, "btnVisualizar_Click"), janela =>
            {
                if (!(janela is frmVizualizadorRelatorios))
                    return;
                // The viewer shown (the control on the window) renders what its data source holds.
                var viewer = janela.Controls.OfType<ReportViewer>().Single();
                string mime, encoding, extensao;
                string[] streams;
                Warning[] avisos;
                // Rendering to PDF returns bytes. ASCII decoding maps each byte to one character,
                // so StartsWith and Contains can search the raw PDF text.
                pdf = Encoding.ASCII.GetString(viewer.LocalReport.Render("PDF", null, out mime, out encoding, out extensao, out streams, out avisos));
                janela.Close();
            });

            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Empregado 012345678901", pdf);
            Assert.Contains("Empregado 098765432109", pdf);
        }

        [Fact]
        public void RelatorioEmpregados_FalhaDaImpressoraAvisadaNaTelaDoRelatorio()
        {
            Exception erro = null;
            // The global cross-thread check is saved here and restored in the inner finally block.
            bool checar = Control.CheckForIllegalCrossThreadCalls;
            var textos = Abrir(new frmVizualizadorRelatorios(), f =>
            {
                var doc = new PrintDocument();
                // As Windows reports a printer it cannot reach.
                doc.BeginPrint += delegate { throw new Win32Exception(1722); };
                // Impressao uses these private fields. This PrintDocument fails on BeginPrint, and
                // the empty stream list stands in for rendered pages.
                typeof(frmVizualizadorRelatorios).GetField("printDoc", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, doc);
                typeof(frmVizualizadorRelatorios).GetField("m_streams", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, new List<Stream>());
                // The thread Imprima starts, which may reach the window only through Invoke.
                var impressao = new Thread(() =>
                {
                    try { typeof(frmVizualizadorRelatorios).GetMethod("Impressao", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null); }
                    catch (Exception ex) { erro = ex; }
                });
                // The printing thread runs in a single-threaded apartment, like the form's own
                // thread.
                impressao.SetApartmentState(ApartmentState.STA);
                // With the check on, any direct use of the window's controls from the printing
                // thread throws. A null erro together with the expected message therefore means
                // the failure reached the window through Invoke.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    impressao.Start();
                    // These steps run on the form's thread. Joining the printing thread here would
                    // block the thread that its Invoke calls wait on, so the test polls until the
                    // thread has ended.
                    Esperar(() => !impressao.IsAlive);
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = checar;
                }
            }, abrir: f => ((frmVizualizadorRelatorios)f).ShowDialog(new List<Ent.Empregado>()));

            Assert.Null(erro);
            Assert.Equal(new[] { "Não foi possível se comunicar com a impressora.\nPor favor verifique se a mesma está conectada." }, textos);
        }

        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void CadastroHamster_DuasDigitaisGravadasComOEmpregadoIncluido(string banco)
        {
            // The same enrolment runs against SQLite and against PostgreSQL.
            BancoTeste.Usar(banco);
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            string pasta = Programas.PastaTemporaria();
            // The two images use different grey levels. The list names the darker one twice and
            // then the lighter one twice, and the later assertion that the two templates differ
            // depends on the two images differing.
            string a = Dedo(pasta, "a.png", 40), b = Dedo(pasta, "b.png", 200);
            Environment.SetEnvironmentVariable("NBioLeitor", "Hamster");
            Environment.SetEnvironmentVariable("NBioImagem", string.Join(";", a, a, b, b));
            try
            {
                bool capturou = false;
                var textos = Abrir(new frmEmpregadoCadastro(), f =>
                {
                    Campo<TextBox>(f, "txtNome").Text = "Ana";
                    Campo<MaskedTextBox>(f, "txtPis").Text = "012345678901";
                    Campo<MaskedTextBox>(f, "txtCpf").Text = "52998224725";
                    Campo<ComboBox>(f, "cboVerificacao").SelectedIndex = 1;
                    // Fingerprints are captured before the employee is saved. The form must
                    // therefore hold the templates until btnEvento_Click inserts the employee, and
                    // only then are they found by that employee below.
                    Clicar(f, "btnHamster_Click");
                    Clicar(f, "btnEvento_Click");
                }, janela =>
                {
                    // Any later call for the same enrolment window is ignored, so the capture and
                    // save clicks happen once.
                    if (!(janela is frmCadastroHamster) || capturou)
                        return;
                    capturou = true;
                    Clicar(janela, "btnCapturar1_Click");
                    Clicar(janela, "btnCapturar2_Click");
                    Clicar(janela, "btnGravarTemplates_Click");
                }, f => ((frmEmpregadoCadastro)f).ShowDialog(TipoBotao.Inserir, null, empregador.EmpregadorId, empregador.RazaoSocial));

                // The enrolment message comes before the employee-insert message, matching the
                // order of the two clicks.
                Assert.Equal(new[] { "Digitais incluídas com sucesso.", "Inclusão realizada com sucesso." }, textos);
                var ana = new Dom.Empregado().PesquisarListaEmpregadosPorEmpregador(empregador.EmpregadorId).Single();
                var template = new Dom.TemplateBio().PesquisarTemplatesPorEmpregado(ana).Single();
                Assert.Equal((int)TipoLeitor.Real, template.TipoTemplate);
                Assert.NotEqual(template.Template1, template.Template2);
                Assert.True(template.Template1.Length > 0 && template.Template2.Length > 0);
            }
            finally
            {
                Environment.SetEnvironmentVariable("NBioLeitor", null);
                Environment.SetEnvironmentVariable("NBioImagem", null);
            }
        }

        [Fact]
        public void CadastroHamster_FechadoPelaJanelaDevolveAsDigitaisGravadas()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            var ana = EmpregadoTests.NovoEmpregado(empregador.EmpregadorId, "012345678901", "52998224725");
            // A stored template with known text, so the test can tell which templates the dialog
            // hands back.
            new Dom.TemplateBio().InserirTemplatesBio(new List<Ent.TemplatesBio>
            {
                new Ent.TemplatesBio { EmpregadoID = ana.EmpregadoId, EmpregadorID = empregador.EmpregadorId, IdBiometrico = 1, TipoTemplate = (int)TipoLeitor.Real, Template1 = "0a", Template2 = "0b" }
            });
            Environment.SetEnvironmentVariable("NBioLeitor", "Hamster");
            List<Ent.TemplatesBio> devolvidas = null;
            List<string> textos;
            try
            {
                // Closed as by the title bar's close button, not by Cancelar.
                textos = Abrir(new frmCadastroHamster(), f => { }, abrir: f => devolvidas = ((frmCadastroHamster)f).ShowDialog(ana, TipoBotao.Alterar));
            }
            finally
            {
                Environment.SetEnvironmentVariable("NBioLeitor", null);
            }
            Assert.Empty(textos);
            // The single template returned is the one stored before the dialog opened.
            Assert.Equal("0a", Assert.Single(devolvidas).Template1);
        }

        /// <summary>
        /// Draws a 64x80 white image with a filled grey ellipse; cinza is used for all three colour
        /// channels, so it sets the shade.
        /// </summary>
        private static string Dedo(string pasta, string nome, int cinza)
        {
            string caminho = Path.Combine(pasta, nome);
            using (var imagem = new Bitmap(64, 80))
            {
                using (var g = Graphics.FromImage(imagem))
                {
                    g.Clear(Color.White);
                    g.FillEllipse(new SolidBrush(Color.FromArgb(cinza, cinza, cinza)), 8, 8, 48, 64);
                }
                imagem.Save(caminho);
            }
            return caminho;
        }

        [Fact]
        public void GerarAFDRepA_ArquivoCompactadoEAssinadoPelaNuvem()
        {
            string pastaAfd = Programas.PastaTemporaria();
            string anterior = Directory.GetCurrentDirectory();
            using (var b = Bancada.Montar(24))
            {
                // A local signing server in its own temporary folder; it is stopped in the inner
                // finally block.
                var nuvem = ServidorNuvem.Iniciar(Programas.PastaTemporaria());
                // The form's signing requests go to this local server's address prefix.
                ConfigBD_BI.getInstance().UrlAssinador = nuvem.Prefixo;
                // The device memory gets one employer, one employee and one mark for that
                // employee's PIS, which is the data the exported AFD should contain.
                b.Dispositivo.Memoria.GravarEmpregador(new EmpregadorRep { TipoIdentificador = 1, Identificador = "11222333000181", Cei = "445566", RazaoSocial = "ACME" });
                b.Dispositivo.Memoria.GravarEmpregados(new[] { new EmpregadoRep { Pis = "012345678901", Cpf = "52998224725", Nome = "Ana" } });
                b.Dispositivo.Memoria.Marcar("012345678901");
                // The form writes the zip tool beside the working folder, as the program does beside itself.
                Directory.SetCurrentDirectory(Programas.PastaTemporaria());
                try
                {
                    var status = new List<string>();
                    Abrir(new frmGerarAFDRepA(), f =>
                    {
                        Campo<ComboBox>(f, "cboMainEmpregador").SelectedIndex = 0;
                        Campo<ComboBox>(f, "cboRep").SelectedIndex = 0;
                        // The label's text is the folder the AFD is written to.
                        Campo<Control>(f, "lblCaminho").Text = pastaAfd;
                        Clicar(f, "btnExportar_Click");
                        // The export finishes in the background, and the button is enabled again
                        // only when it is done. The result list is read only after that.
                        Tela.Esperar(() => Campo<Button>(f, "btnExportar").Enabled);
                        status.AddRange(Campo<ListBox>(f, "lstResultados").Items.Cast<string>());
                    });

                    Assert.EndsWith("Exportação finalizada com sucesso", status.Last());
                    string afd = Directory.GetFiles(pastaAfd, "AFD11222333000181REP_A*.txt").Single();
                    string[] linhas = File.ReadAllLines(afd);
                    // Looks for a line with '3' at index 9 that holds the CPF seeded above, which
                    // is the mark recorded by Marcar.
                    Assert.Contains(linhas, l => l[9] == '3' && l.Contains("52998224725"));
                    // The AFD ends with a fixed marker line, and the signature is in the .p7s file
                    // next to it.
                    Assert.Equal("ASSINATURA_DIGITAL_EM_ARQUIVO_P7S", linhas.Last().Trim());
                    var assinatura = new SignedCms();
                    // Decode parses the CMS signature file, and there must be exactly one signer.
                    assinatura.Decode(File.ReadAllBytes(afd + ".p7s"));
                    Assert.Single(assinatura.SignerInfos);
                    // No zip file may be left in the output folder.
                    Assert.Empty(Directory.GetFiles(pastaAfd, "*.zip"));
                }
                finally
                {
                    // The working directory is put back before the local signing server is
                    // stopped.
                    Directory.SetCurrentDirectory(anterior);
                    nuvem.Stop();
                }
            }
        }

        /// <summary>Opens the form on the screens' thread as the menu does; once shown, runs the steps and closes
        /// it. Meanwhile the visible windows but message boxes (the form too) are handed to outraJanela; message texts are returned.</summary>
        private static List<string> Abrir(Form form, Action<Form> passos, Action<Form> outraJanela = null, Action<Form> abrir = null)
        {
            return Tela.Executar(() =>
            {
                // Closing inside Shown makes the blocking ShowDialog, or the caller's abrir
                // action, return once the steps have run.
                form.Shown += (s, e) => { passos(form); form.Close(); };
                if (abrir != null) abrir(form); else form.ShowDialog();
            }, true, outraJanela);
        }
    }
}
