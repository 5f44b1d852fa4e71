/*
 * Drives the REP-related Windows Forms screens by opening each one as a modal dialog inside
 * Tela.Executar, acting on it from its Shown handler, and then checking the database or the device
 * memory. Each test builds a Bancada that holds the database, a registered REP and a device, and
 * disposes it at the end. The message box texts that Tela.Executar returns are compared as lists.
 * The helpers Abrir, Testar, Mascara, Bio and Nsr each wrap this open-act-close pattern for one
 * form, so the action runs only once the dialog is shown. Controls and handlers are reached by
 * their field and method names through Campo and Clicar, so renaming one in a form breaks these
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using BrimeNo.Rep;
using GerenciadorRep.Tests.Cadastro;
using GerenciadorRep.Tests.Relogios;
using Xunit;
using static GerenciadorRep.Tests.Tela;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Formularios
{
    /// <summary>
    /// The REP-side screens of 007 driven through their own handlers on SQLite, against the REP
    /// stand-in where they talk to a REP. Message boxes are closed as they open and their texts kept.
    /// </summary>
    public class FormulariosRepTests
    {
        [Fact]
        public void ComunicRep_AtualizaORelogioDosRepsMarcadosERecusaSemRep()
        {
            using (var b = Bancada.Montar(19))
            using (var segundo = DispositivoRep.Iniciar(Programas.PastaTemporaria()))
            {
                // Registers a second REP for the same employer, then points its port at the second
                // device, so each REP in the list reaches its own device instance.
                var outro = RepCadastroTests.Incluir(b.Empregador.EmpregadorId, "Fundos", "127.0.0.1", 19);
                outro.Porta = segundo.Porta;
                foreach (var rep in new[] { b.Cadastro, outro })
                {
                    // Both REPs get a communication key that is saved through AtualizarRep,
                    // because the screen works on copies read back from the database.
                    rep.ChaveComunicacao = "chave-de-16-caracteres";
                    new TipoTerminal().AtualizarRep(rep);
                }
                // The clocks are skewed in opposite directions, one 3 hours behind and one 5 hours
                // ahead. The later checks for a time within 60 seconds of now can only pass if the
                // screen really set each device's clock.
                b.Dispositivo.Memoria.AcertarRelogio(DateTime.Now.AddHours(-3));
                segundo.Memoria.AcertarRelogio(DateTime.Now.AddHours(5));
                // The list is reloaded with PesquisarRepPorID so that the form sees the stored
                // keys rather than the in-memory objects.
                var lista = new SortableBindingList<Ent.RepBase> { new RepBase().PesquisarRepPorID(b.Cadastro.RepId), new RepBase().PesquisarRepPorID(outro.RepId) };

                // With no REP checked, the click must show only the selection warning; the
                // returned list holds every message box text that was shown.
                var vazio = Tela.Executar(() => Abrir(lista, f => Clicar(f, "btnEvento_Click")));
                Assert.Equal(new[] { "Selecione pelo menos um Rep." }, vazio);

                Tela.Executar(() => Abrir(lista, f =>
                {
                    // chkTodos marks every REP in the list before the click, so both devices must
                    // be updated.
                    Campo<CheckBox>(f, "chkTodos").Checked = true;
                    Clicar(f, "btnEvento_Click");
                }));
                Assert.True(Math.Abs((b.Dispositivo.Memoria.LerRelogio() - DateTime.Now).TotalSeconds) < 60);
                Assert.True(Math.Abs((segundo.Memoria.LerRelogio() - DateTime.Now).TotalSeconds) < 60);
            }
        }

        [Fact]
        public void ComunicRep_EnviaConfiguracoesAoRepPlusMarcado()
        {
            using (var b = Bancada.Montar(19))
            {
                b.Cadastro.ChaveComunicacao = "chave-de-16-caracteres";
                new TipoTerminal().AtualizarRep(b.Cadastro);
                var lista = new SortableBindingList<Ent.RepBase> { new RepBase().PesquisarRepPorID(b.Cadastro.RepId) };
                // Passes TipoComunicacao.Configuracoes and an operator CPF in place of Abrir's
                // defaults, Relogio and null.
                Tela.Executar(() => Abrir(lista, f => Clicar(f, "btnEvento_Click"), TipoComunicacao.Configuracoes, "52998224725"));
                Assert.Equal("11222333000181", b.Dispositivo.Memoria.LerEmpregador().Identificador);
                // Two employees on the device means the whole employee list went out with the
                // employer.
                Assert.Equal(2, b.Dispositivo.Memoria.LerEmpregados().Count);
            }
        }

        [Fact]
        public void Relogio_ChaveCurtaNaoEnviaEEmLoteFecha()
        {
            using (var b = Bancada.Montar(19))
            {
                // The flags start opposite to their expected values, so the asserts fail if a
                // handler never ran.
                bool botao = true, ficouAberta = false;
                Tela.Executar(() =>
                {
                    var form = new frmRelogio();
                    // Records whether the send button was enabled at the moment the form appeared,
                    // then closes the form. No key was set on this REP.
                    form.Shown += (s, e) => { botao = form.btnEvento.Enabled; form.Close(); };
                    form.ShowDialog(b.Rep);

                    var lote = new frmRelogio { MultiRep = true };
                    // A 5-second timer guards the batch dialog: if it is still open when the timer
                    // fires, the timer records that and closes it. This keeps the test from
                    // hanging and makes the test fail.
                    using (var limite = new System.Windows.Forms.Timer { Interval = 5000 })
                    {
                        limite.Tick += (s, e) => { limite.Stop(); ficouAberta = true; lote.Close(); };
                        limite.Start();
                        // In batch mode the form must close by itself, and this ShowDialog
                        // overload must return 2.
                        Assert.Equal(2, lote.ShowDialog(b.Rep, false, true));
                    }
                });
                Assert.False(botao);
                Assert.False(ficouAberta);
            }
        }

        [Fact]
        public void Relogio_FechadaEsperandoOServicoNaoAtualiza()
        {
            using (var b = Bancada.Montar(19))
            {
                b.Cadastro.ChaveComunicacao = "chave-de-16-caracteres";
                new TipoTerminal().AtualizarRep(b.Cadastro);
                // Refreshes b.Rep from the database so that it carries the saved key.
                b.Rep.PesquisarRepPorID(b.Cadastro.RepId);
                EnvironmentHelper.SetarRepEmUso(b.Rep.RepId);
                // Sets Processo to -1 on every RepComunicacao row before the screen checks the
                // service.
                BrimeNo.GerenciadorRep.Da.BancoDados.Executar("UPDATE RepComunicacao SET Processo = @p0", -1);
                Tela.Executar(() =>
                {
                    var form = new frmRelogio();
                    form.Shown += (s, e) =>
                    {
                        Clicar(form, "btnEvento_Click");
                        // Waits until the screen writes its message, which shows the click was
                        // handled, before closing.
                        Tela.Esperar(() => Campo<Label>(form, "lblMsg").Text != "");
                        form.Close();
                    };
                    form.ShowDialog(b.Rep);
                    // After the dialog returns, the test waits for the background worker to
                    // finish. DoEvents then lets its completion callback, queued on this thread,
                    // run before the assert.
                    Tela.Esperar(() => !Campo<System.ComponentModel.BackgroundWorker>(form, "bckValidarProcesso").IsBusy);
                    Application.DoEvents();
                });
                // Closing the form while it waited must leave the REP still marked as in use by
                // the service.
                Assert.True(EnvironmentHelper.VerificarRepEmUsoServico(b.Rep.RepId));
            }
        }

        /// <summary>
        /// Runs the action once the form is shown and then closes it. The positional 1 and
        /// "Empresa" are passed unchanged on every call.
        /// </summary>
        private static void Abrir(SortableBindingList<Ent.RepBase> lista, Action<frmComunicRep> acao,
                                  TipoComunicacao tipo = TipoComunicacao.Relogio, string cpfOperador = null)
        {
            var form = new frmComunicRep();
            form.Shown += (s, e) => { acao(form); form.Close(); };
            form.ShowDialog(cpfOperador, tipo, null, 1, "Empresa", lista);
        }

        [Fact]
        public void TestaComunicREP_RespondeOuFalha()
        {
            using (var b = Bancada.Montar(19))
            {
                Assert.StartsWith("Comunicação com o Rep realizada com sucesso.", Testar(b.Rep));
                // Disposing the device makes the next connection attempt fail, so the same screen
                // must report the failure text exactly.
                b.Dispositivo.Dispose();
                Assert.Equal("Falha na comunicação com o Rep.", Testar(b.Rep));
            }
        }

        private static string Testar(RepBase rep)
        {
            string resultado = null;
            Tela.Executar(() =>
            {
                var form = new frmTestaComunicREP();
                form.Shown += (s, e) =>
                {
                    Label lbl = Campo<Label>(form, "lblResultado");
                    // The enabled button is the signal that the test run has finished and the
                    // label holds its final text.
                    Tela.Esperar(() => Campo<Button>(form, "btnEvento").Enabled);
                    resultado = lbl.Text;
                    form.Close();
                };
                form.ShowDialog(rep);
            });
            return resultado;
        }

        [Fact]
        public void ReceberConfiguracoes_GravaOsEmpregadosQueFaltam()
        {
            using (var b = Bancada.Montar(19))
            {
                // The device starts with one employer and two employees; one of them has no CPF
                // and a card.
                b.Dispositivo.Memoria.GravarEmpregador(new EmpregadorRep { TipoIdentificador = 1, Identificador = "11222333000181", RazaoSocial = "Empresa" });
                b.Dispositivo.Memoria.GravarEmpregados(new[]
                {
                    new EmpregadoRep { Pis = "012345678901", Cpf = "52998224725", Nome = "Ana" },
                    new EmpregadoRep { Pis = "012345678909", Cpf = "", Nome = "Bia", Cartoes = { "123" } }
                });
                string status = null;
                Tela.Executar(() =>
                {
                    var form = new frmReceberConfiguracoes();
                    form.Shown += (s, e) =>
                    {
                        Clicar(form, "btnEvento_Click");
                        Tela.Esperar(() => Campo<Button>(form, "btnEvento").Enabled);
                        status = Campo<Label>(form, "lblStatus").Text;
                        form.Close();
                    };
                    form.ShowDialog();
                });
                // Two employees are read but only one is counted as included, so the other was
                // already in the database.
                Assert.EndsWith("2 empregado(s) recebido(s), 1 incluído(s).", status);
                var empregados = new Empregado().PesquisarListaEmpregadosPorEmpregador(b.Empregador.EmpregadorId);
                // The card string "123" is stored as the number 123.
                Assert.Equal(123UL, empregados.Single(e => e.Nome == "Bia").Cartao);
                // The received employer must match the existing one, not be added as a second one.
                Assert.Single(new Empregador().PesquisarEmpregadores());
            }
        }

        [Fact]
        public void MascaraDigitosCartao_DevolveAMascaraERecusaVazia()
        {
            // Uses only the SQLite database, with no Bancada, because the form only receives a
            // terminal object.
            BancoTeste.UsarSqlite();
            var terminal = new Ent.TipoTerminal { TerminalId = 19 };
            Ent.FormatoCartao formato = null;
            // An empty mask must be refused with a message and leave the returned format null.
            var recusa = Tela.Executar(() => formato = Mascara(terminal, "", 0));
            Assert.Equal(new[] { "É obrigatório montar uma máscara." }, recusa);
            Assert.Null(formato);

            Tela.Executar(() => formato = Mascara(terminal, "--XXXX", 6));
            // The three fields are compared as one array; the id comes back as 0 and the mask and
            // digit count come back as entered.
            Assert.Equal(new object[] { 0, "--XXXX", 6 }, new object[] { formato.formatoCartaoID, formato.formatoCartao, formato.numDigitosFixos });
        }

        private static Ent.FormatoCartao Mascara(Ent.TipoTerminal terminal, string mascara, int digitos)
        {
            var form = new frmMascaraDigitosCartao(null);
            form.Shown += (s, e) =>
            {
                Campo<TextBox>(form, "txtMascara").Text = mascara;
                Campo<NumericUpDown>(form, "nudDigitosFixos").Value = digitos;
                Clicar(form, "btnGravar_Click");
                form.Close();
            };
            // This ShowDialog overload returns the format that was built, or null when nothing was
            // accepted.
            return form.ShowDialog(terminal, 0, 0, 0);
        }

        [Fact]
        public void NivelSeguranca_GravadoNoAjusteDoRepEEmTodosOsBio()
        {
            using (var b = Bancada.Montar(19))
            {
                // Seeds the REP's configuration with a biometric adjustment whose BioLFD is 1, so
                // the test can check that saving keeps that value.
                new TipoTerminal().InserirConfiguracoesBio(b.Cadastro.ConfiguracaoId, new RepBio().PequisarPrimeiroAjusteBiometrico(),
                                                           new Ent.AjusteBiometrico { BioLFD = 1 });

                // Saving with no level chosen must be refused.
                var recusa = Tela.Executar(() => Bio(b.Rep, f => Clicar(f, "btnGravar_Click")));
                Assert.Equal(new[] { "Selecione o nível de segurança." }, recusa);

                Tela.Executar(() => Bio(b.Rep, f =>
                {
                    Campo<ComboBox>(f, "cboNivelIdentificacao").SelectedIndex = 1;
                    Campo<ComboBox>(f, "cboNivelVerificacao").SelectedIndex = 3;
                    Campo<CheckBox>(f, "chkFFD").Checked = true;
                    Clicar(f, "btnGravar_Click");
                }));
                var ajuste = new RepBio().RecuperaAjusteBiometricoPorRep(b.Rep.RepId);
                // Stored values are the combo index plus one: index 1 gives 2 and index 3 gives 4.
                // BioLFD keeps its seeded 1, and the checked FFD box gives 1.
                Assert.Equal(new[] { 2, 4, 1, 1 }, new[] { ajuste.BioIdent, ajuste.BioVerif, ajuste.BioLFD, ajuste.FFD });

                Tela.Executar(() =>
                {
                    var form = new frmNivelSegurancaCadastro();
                    form.Shown += (s, e) =>
                    {
                        // Index 0 in the general security screen must write 1 to the
                        // identification and verification levels of every bio setting. That
                        // includes the Sagem ones read back below.
                        Campo<ComboBox>(form, "cboNivelSeguranca").SelectedIndex = 0;
                        Clicar(form, "btnGravar_Click");
                    };
                    // The Shown handler does not close this form, so ShowDialog returns only when
                    // the form ends the dialog itself after saving.
                    form.ShowDialog();
                });
                ajuste = new RepBio().RecuperaAjusteBiometricoPorRep(b.Rep.RepId);
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { ajuste.BioIdent, ajuste.BioVerif, ajuste.IdentSagem, ajuste.VerifSagem });
            }
        }

        private static void Bio(RepBase rep, Action<frmConfiguracoesSegurancaBio> acao)
        {
            var form = new frmConfiguracoesSegurancaBio();
            form.Shown += (s, e) => { acao(form); form.Close(); };
            form.ShowDialog(rep, "52998224725");
        }

        [Fact]
        public void EnvioNSRaPartir_SoOsRegistrosDesdeONsrVaoParaANuvem()
        {
            using (var b = Bancada.Montar(19))
            {
                var repAFD = RepAFD.PesquisarRepAFDPorREP(b.Rep.RepId);
                // Writes records with NSR 1 to 3. Each one's data is the NSR padded to 9 digits
                // followed by "3", so NSR 2 gives "0000000023".
                new BrimeNo.GerenciadorRep.Da.RegistroAFD().GravarRegistros(repAFD, Enumerable.Range(1, 3)
                    .Select(n => new Ent.RegistroAFD { NSR = n, tipoRegistro = 3, dadosRegistro = n.ToString("D9") + "3" }).ToList());

                // An empty NSR must be refused with this single message.
                Assert.Equal(new[] { "Informe o NSR a partir do qual os registros serão enviados à nuvem." }, Nsr(b.Rep, ""));
                Nsr(b.Rep, "2");
                // After choosing NSR 2, only records 2 and 3 remain pending for the cloud.
                Assert.Equal(new[] { 2, 3 }, new BrimeNo.GerenciadorRep.Da.RegistroAFD().PesquisarRegistrosNaoEnviadoNuvem(RepAFD.PesquisarRepAFDPorREP(b.Rep.RepId)).Select(r => r.NSR));
            }
        }

        private static List<string> Nsr(RepBase rep, string nsr)
        {
            // Returns the message box texts shown while the form was open, which is empty when the
            // entry is accepted.
            return Tela.Executar(() =>
            {
                var form = new frmEnvioNSRaPartir();
                form.Shown += (s, e) =>
                {
                    Campo<TextBox>(form, "txtNsr").Text = nsr;
                    Clicar(form, "btnGravar_Click");
                    form.Close();
                };
                form.ShowDialog(rep);
            });
        }

        [Fact]
        public void FormatoBarras20_GravaOPadraoTLM()
        {
            using (var b = Bancada.Montar(19))
            {
                Tela.Executar(() =>
                {
                    var form = new frmFormatoBarras20(b.Cadastro);
                    form.Shown += (s, e) =>
                    {
                        // As with the security screen, the form is not closed here, so it must end
                        // the dialog itself after saving.
                        Campo<CheckBox>(form, "chkTLM").Checked = true;
                        Clicar(form, "btnGravar_Click");
                    };
                    form.ShowDialog();
                });
                // VerificarSeExistTLM returns 1 once the TLM pattern is saved for this REP.
                Assert.Equal(1, new ConfiguracaoBarras20().VerificarSeExistTLM(b.Cadastro.RepId));
            }
        }
    }
}
