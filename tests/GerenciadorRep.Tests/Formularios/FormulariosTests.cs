/*
 * Each test seeds data through the domain objects or the registration-test helpers, opens one
 * form, and then checks two things: the message texts Executar returns, in the order the boxes
 * appeared, and what the handlers wrote, read back through the domain objects, direct SQL or files
 * on disk. Controls and private fields are reached by name through Campo, and handlers are fired
 * by name through Clicar, so renaming a control or handler in a form breaks these tests. The
 * migration test switches the connection to a server and puts the SQLite setup back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca.Bi;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using GerenciadorRep.Tests.Cadastro;
using Xunit;
using static GerenciadorRep.Tests.Tela;
using Dom = BrimeNo.GerenciadorRep.Bi.Dominio;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;
using DaRegistroAFD = BrimeNo.GerenciadorRep.Da.RegistroAFD;

namespace GerenciadorRep.Tests.Formularios
{
    /// <summary>
    /// Each form's job through its own handlers, on SQLite: the form is opened as the program opens it, its
    /// controls are filled and its handlers invoked once it is shown; every message box that appears is answered
    /// (Yes to confirmations) and its text recorded.
    /// </summary>
    public class FormulariosTests
    {
        /// <summary>
        /// Runs the steps on the screens' UI thread (Tela), answering Yes to confirmations; other windows
        /// that open meanwhile (e.g. the report viewer) are handed to outraJanela.
        /// </summary>
        private static List<string> Executar(Action acao, Action<Form> outraJanela = null)
        {
            // The true argument is what makes confirmation boxes answered with Yes; the returned
            // list holds the text of every box shown.
            return Tela.Executar(acao, true, outraJanela);
        }

        /// <summary>Opens the form modally; once shown, runs the steps and closes it.</summary>
        private static void Abrir(Form form, Action<Form> passos, Func<Form, object> abrir = null)
        {
            // Shown has to be hooked before ShowDialog, because ShowDialog blocks until the form
            // closes; closing the form at the end of the steps lets the dialog return.
            form.Shown += (s, e) => { passos(form); form.Close(); };
            // abrir lets a test call a form's own ShowDialog overload, which hands the form its
            // data, instead of the plain ShowDialog.
            if (abrir != null) abrir(form); else form.ShowDialog();
        }

        private static Ent.Empregado NovoEmpregado(int empregadorId, string nome, string pis, string cpf)
        {
            // Matricula is the PIS from its ninth character on, so 012345678901 gives 8901; a PIS
            // shorter than eight characters would throw here.
            var empregado = new Ent.Empregado { EmpregadorId = empregadorId, Nome = nome, Pis = pis, Cpf = cpf, Matricula = pis.Substring(8) };
            new Dom.Empregado().InserirEmpregadoPorEmpregador(empregado);
            return empregado;
        }

        [Fact]
        public void BkpBaseCadastro_PastaObrigatoriaCopiaDoBancoEConfiguracaoGravada()
        {
            BancoTeste.UsarSqlite();
            string pasta = Programas.PastaTemporaria();
            var textos = Executar(() => Abrir(new frmBkpBaseCadastro(), f =>
            {
                // The first click has no folder and must show the missing-path message; the second
                // one backs up into the temporary folder.
                Clicar(f, "btnBackup_Click");
                Campo<TextBox>(f, "txtCaminho").Text = pasta;
                Clicar(f, "btnBackup_Click");
                Campo<CheckBox>(f, "chkBackupAoSair").Checked = true;
                Clicar(f, "btnGravar_Click");
            }));

            // A single backup named teste_*.db must exist, and its full path is appended to the
            // success message.
            string copia = Directory.GetFiles(pasta, "teste_*.db").Single();
            Assert.Equal(new[] { "O caminho do arquivo deve ser informado.", "Backup realizado com sucesso." + Environment.NewLine + copia, "Atualização realizada com sucesso." }, textos);
            var manutencao = Dom.ManutencaoDB.PesquisarManutencaoDB();
            Assert.True(manutencao.ManutencaoHabilitada);
            Assert.Equal(pasta, manutencao.CaminhoBackup);
        }

        [Fact]
        public void MigraAccessSqlServer_CopiaABaseLocalEPassaAUsarOServidor()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            NovoEmpregado(empregador.EmpregadorId, "Ana", "012345678901", "52998224725");
            ConfigBD_Entidade config = ConfigBD_BI.getInstance();
            // A fresh name for each run keeps the server database apart from earlier runs, and the
            // finally block deletes it and returns to SQLite even when an assertion fails.
            string banco = "gr_teste_" + Guid.NewGuid().ToString("N");
            try
            {
                MigrarPara(config, banco, empregador);
            }
            finally
            {
                BancoTeste.Apagar(banco);
                BancoTeste.UsarSqlite();
            }
        }

        private static void MigrarPara(ConfigBD_Entidade config, string banco, Ent.Empregador empregador)
        {
            var textos = Executar(() => Abrir(new frmMigraAccessSqlServer(), f =>
            {
                Campo<TextBox>(f, "txtServidor").Text = "127.0.0.1";
                Campo<TextBox>(f, "txtUsuario").Text = "gerenciador";
                Campo<TextBox>(f, "txtSenha").Text = "";
                Campo<TextBox>(f, "txtBanco").Text = banco;
                // The first click has an empty password and must stop with the fill-in message;
                // the second one, with the password, runs the migration.
                Clicar(f, "btnMigrar_Click");
                Campo<TextBox>(f, "txtSenha").Text = "gerenciador";
                Clicar(f, "btnMigrar_Click");
            }, m => ((frmMigraAccessSqlServer)m).ShowDialog(config)));

            Assert.Equal("Preencha o servidor, o usuário e a senha do banco de dados.", textos[0]);
            // The connection type becomes 1 both in the shared settings object and in the ini file
            // read back from disk.
            Assert.Equal(1, config.tipoConexao);
            Assert.Equal(1, ConfigBD_BI.LerArquivoIni().tipoConexao);
            // The connection is dropped so that the next query opens one with the new settings and
            // reads the employee from the copied data.
            BancoDados.Descartar();
            Assert.Equal("Ana", new Dom.Empregado().PesquisarEmpregadosPorEmpregador(empregador.EmpregadorId)[0].Nome);
            // A new employer on the server gets the next key after the copied ones.
            Assert.True(EmpregadorTests.NovoEmpregador("45.997.418/0001-53", "00000000000000").EmpregadorId > empregador.EmpregadorId);
        }

        [Fact]
        public void ArqCustomizado_MontaAMascaraRecusandoMascaraVaziaETextoComSeparador()
        {
            string formato = null;
            var textos = Executar(() =>
            {
                var form = new frmArqCustomizado();
                form.Shown += (s, e) =>
                {
                    // Saving the empty mask fails first; then the Dia field, the text a;b (refused
                    // for its separator), the text / and NSR at 6 digits are added, which gives
                    // {DD};[/];{SSSSSS};.
                    Clicar(form, "btnGravar_Click");
                    var campo = Campo<ComboBox>(form, "cboCampo");
                    campo.SelectedIndex = 0;                       // Dia
                    Clicar(form, "btnInserirCampo_Click");
                    Campo<TextBox>(form, "txtTexto").Text = "a;b";
                    Clicar(form, "btnInserirTexto_Click");
                    Campo<TextBox>(form, "txtTexto").Text = "/";
                    Clicar(form, "btnInserirTexto_Click");
                    campo.SelectedIndex = 6;                       // NSR, 9 digits by default
                    Campo<NumericUpDown>(form, "nudDigitos").Value = 6;
                    Clicar(form, "btnInserirCampo_Click");
                    Clicar(form, "btnGravar_Click");
                };
                formato = form.ShowDialog(new Ent.ArquivoBilhete(), true);
            });

            Assert.Equal("É obrigatório montar uma máscara.", textos[0]);
            Assert.StartsWith("O texto livre não pode conter", textos[1]);
            Assert.Equal("{DD};[/];{SSSSSS};", formato);
        }

        [Fact]
        public void FormatarArqCustomizado_CamposDeLarguraFixaSemTextoLivre_CancelarDevolveOFormatoAnterior()
        {
            string formato = null, cancelado = null;
            bool textoLivre = true;
            Executar(() =>
            {
                var form = new frmFormatarArqCustomizado();
                form.Shown += (s, e) =>
                {
                    // This form offers no free text, so its text box must be hidden.
                    textoLivre = Campo<TextBox>(form, "txtTexto").Visible;
                    Campo<ComboBox>(form, "cboCampo").SelectedIndex = 0;   // PIS
                    Campo<NumericUpDown>(form, "nudDigitos").Value = 6;
                    // PIS at 6 digits gives {######}; NSR left at its default 9 digits gives
                    // {SSSSSSSSS}.
                    Clicar(form, "btnInserirCampo_Click");
                    Campo<ComboBox>(form, "cboCampo").SelectedIndex = 1;   // NSR, 9 digits by default
                    Clicar(form, "btnInserirCampo_Click");
                    Clicar(form, "btnGravar_Click");
                };
                formato = form.ShowDialog(new Ent.ArquivoBilhete(), new Ent.RepBase { TerminalId = 13 });

                var outro = new frmFormatarArqCustomizado();
                outro.Shown += (s, e) => { Clicar(outro, "btnLimpar_Click"); Clicar(outro, "btnCancelar_Click"); };
                // Cancelling after Limpar must return the format the form was opened with, not the
                // cleared one.
                cancelado = outro.ShowDialog(new Ent.ArquivoBilhete { Formato = "{##########};" }, new Ent.RepBase { TerminalId = 13 });
            });

            Assert.False(textoLivre);
            Assert.Equal("{######};{SSSSSSSSS};", formato);
            Assert.Equal("{##########};", cancelado);
        }

        [Fact]
        public void AlterarSenha_ConfereASenhaAtualEGravaANova()
        {
            BancoTeste.UsarSqlite();
            var operadorDom = new Dom.Operador();
            var ana = new Ent.Operador { Nome = "Ana", Usuario = "ana", Senha = "1234" };
            ana.GrupoOperador.GrupoOperadorId = 1;
            operadorDom.InserirOperador(ana, CommandType.Text);

            var textos = Executar(() =>
            {
                // The form takes the current operator from the thread principal, so one is
                // installed before the form opens and the previous principal is restored in
                // finally.
                var anterior = Principal.SetSegurancaPrincipal(new Dictionary<int, string> { { ana.OperadorId, "Administradores" } },
                    new List<string> { "Ana", "1234", "ana", ana.OperadorId.ToString(), "Administradores" }, 0, 0, 0, 0);
                try
                {
                    Abrir(new frmAlterarSenha(), f =>
                    {
                        // Three saves follow: without the confirmation, with the wrong current
                        // password, and with the right one; only the last one may write, which the
                        // two login checks below confirm.
                        Campo<TextBox>(f, "txtSenhaAtual").Text = "9999";
                        Campo<TextBox>(f, "txtNovaSenha").Text = "4321";
                        Clicar(f, "btnGravar_Click");
                        Campo<TextBox>(f, "txtConfSenha").Text = "4321";
                        Clicar(f, "btnGravar_Click");
                        Campo<TextBox>(f, "txtSenhaAtual").Text = "1234";
                        Clicar(f, "btnGravar_Click");
                    });
                }
                finally
                {
                    Thread.CurrentPrincipal = anterior;
                }
            });

            Assert.Equal(new[] { "O campo Confirmar senha deve ser informado.", "Usuário ou senha inválidos.", "Atualização realizada com sucesso." }, textos);
            Assert.True(operadorDom.ValidarLogin(new Ent.Operador { Usuario = "ana", Senha = "4321" }, CommandType.Text));
            Assert.False(operadorDom.ValidarLogin(new Ent.Operador { Usuario = "ana", Senha = "1234" }, CommandType.Text));
        }

        [Fact]
        public void EmpregadorEnhanced_ListaEExcluiOEmpregadorSemRep()
        {
            BancoTeste.UsarSqlite();
            var primeiro = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            var segundo = EmpregadorTests.NovoEmpregador("45.997.418/0001-53", "00000000000000");
            NovoEmpregado(segundo.EmpregadorId, "Rui", "012345678901", "52998224725");
            DialogResult resultado = DialogResult.None;
            int linhas = 0;

            var textos = Executar(() =>
            {
                var form = new frmEmpregadorEnhanced();
                form.Shown += (s, e) =>
                {
                    var grade = Campo<DataGridView>(form, "dgvEmpregador");
                    // Both employers must be listed before the delete.
                    linhas = grade.Rows.Count;
                    int coluna = Campo<DataGridViewColumn>(form, "colExcluir").Index;
                    // The row is found by the bound employer id, so the click reaches the second
                    // employer whatever the grid order is.
                    int linha = grade.Rows.Cast<DataGridViewRow>().First(r => ((Ent.Empregador)r.DataBoundItem).EmpregadorId == segundo.EmpregadorId).Index;
                    Clicar(form, "dgvEmpregador_CellClick", new DataGridViewCellEventArgs(coluna, linha));
                    form.Close();
                };
                // After a deletion the dialog is expected to return OK.
                resultado = form.ShowDialog(true, null);
            });

            Assert.Equal(2, linhas);
            Assert.Equal("Exclusão realizada com sucesso.", textos.Last());
            Assert.Equal(DialogResult.OK, resultado);
            Assert.Single(new Dom.Empregador().PesquisarEmpregadores());
            // Removing the employer also removes its employees.
            Assert.Empty(new Dom.Empregado().PesquisarEmpregadosPorEmpregador(segundo.EmpregadorId));
        }

        [Fact]
        public void PesquisaEmpregado_FiltraPorNomeOuDocumento()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            NovoEmpregado(empregador.EmpregadorId, "Maria Souza", "012345678901", "52998224725");
            NovoEmpregado(empregador.EmpregadorId, "João Lima", "098765432109", "11144477735");
            var achados = new List<int>();

            Executar(() => Abrir(new frmPesquisaEmpregado(empregador, false), f =>
            {
                var grade = Campo<DataGridView>(f, "dgvEmpregado");
                achados.Add(grade.Rows.Count);
                // mar matches the first employee by name, and 111.444 matches the second one's CPF
                // 11144477735, which is stored without dots; each search must leave exactly one
                // row.
                Campo<TextBox>(f, "txtPesquisa").Text = "mar";
                Clicar(f, "btnPesquisar_Click");
                achados.Add(grade.Rows.Count);
                Campo<TextBox>(f, "txtPesquisa").Text = "111.444";
                Clicar(f, "btnPesquisar_Click");
                achados.Add(grade.Rows.Count);
            }));

            Assert.Equal(new[] { 2, 1, 1 }, achados);
        }

        [Fact]
        public void AssociacaoEmpregadoGrupo_GravaOGrupoEPendenciasDosRepsDele()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            var ana = NovoEmpregado(empregador.EmpregadorId, "Ana", "012345678901", "52998224725");
            NovoEmpregado(empregador.EmpregadorId, "Rui", "098765432109", "11144477735");
            var grupo = new Ent.GrupoRep { nomeGrupo = "PORTARIA", descGrupo = "Portaria", empregadorId = empregador.EmpregadorId };
            Dom.GrupoRepBI.InserirGrupoRep(grupo);
            var rep = new Ent.RepBase { EmpregadorId = empregador.EmpregadorId, grupoId = grupo.grupoID, Desc = "Entrada", Ip = "127.0.0.1", Porta = 51000, TerminalId = 13 };
            new Dom.TipoTerminal().InserirRep(rep);
            new Dom.TipoTerminal().InserirConfiguracoesRep(rep);

            var textos = Executar(() => Abrir(new frmAssociacaoEmpregadoGrupo(), f =>
            {
                var lista = Campo<CheckedListBox>(f, "clbEmpregados");
                // Entry texts begin with the employee name, so the first employee's entry is found
                // by prefix and checked alone.
                lista.SetItemChecked(lista.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("Ana")), true);
                Clicar(f, "btnGravar_Click");
            }, m => ((frmAssociacaoEmpregadoGrupo)m).ShowDialog(empregador.EmpregadorId)));

            Assert.Equal("Associações gravadas com sucesso.", textos.Single());
            Assert.Equal(new List<int> { ana.EmpregadoId }, Dom.GrupoRepXempregadoBI.PesquisarEmpregadosDoGrupo(grupo.grupoID));
            // Saving queues one pending inclusion, marked I, for the group's REP and the checked
            // employee.
            var pendencia = new Dom.StatusAtualizacao().PesquisarTodosStatusAtualizacaoNoBD(empregador.EmpregadorId).Single();
            Assert.Equal(new object[] { rep.RepId, ana.EmpregadoId, "I" }, new object[] { pendencia.RepId, pendencia.EmpregadoId, pendencia.TipoAtualizacao });
        }

        [Fact]
        public void SelRelatoriosEmpregados_AbreOVisualizadorComOsEmpregadosDoEmpregador()
        {
            BancoTeste.UsarSqlite();
            var primeiro = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            var segundo = EmpregadorTests.NovoEmpregador("45.997.418/0001-53", "00000000000000");
            NovoEmpregado(primeiro.EmpregadorId, "Ana", "012345678901", "52998224725");
            NovoEmpregado(segundo.EmpregadorId, "Rui", "098765432109", "11144477735");
            var linhas = new List<Ent.RelatorioEmpregados>();

            Executar(() => Abrir(new frmSelRelatoriosEmpregados(), f =>
            {
                var combo = Campo<ComboBox>(f, "cboEmpregador");
                // Picking the second employer means only that employer's employee may reach the
                // report.
                combo.SelectedItem = combo.Items.OfType<Ent.Empregador>().First(e => e.EmpregadorId == segundo.EmpregadorId);
                Clicar(f, "btnVisualizar_Click");
            }), janela =>
            {
                // The viewer opens as another window; its binding source gives the rows, and
                // closing it lets the test finish.
                if (janela is frmVizualizadorRelatorios)
                {
                    linhas.AddRange((List<Ent.RelatorioEmpregados>)Campo<BindingSource>(janela, "bsReport").DataSource);
                    janela.Close();
                }
            });

            Assert.Equal("Rui", linhas.Single().Nome);
            Assert.Equal(segundo.RazaoSocial, linhas.Single().RazaoSocial);
        }

        [Fact]
        public void ImportacaoDigitais_AsDuasDigitaisDaBaseDoProdutoGravadasNoEmpregador()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            string baseProduto = TemplateBioTests.BaseProduto();
            var status = new List<object>();

            var textos = Executar(() => Abrir(new frmImportacaoDigitais(), f =>
            {
                // The file the Localizar dialog hands the form.
                typeof(frmImportacaoDigitais).GetField("_caminhoDB", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, baseProduto);
                // Carregar fills the grid from the file, the menu item selects every row and
                // Importar writes them; each row's status column is read afterwards.
                Clicar(f, "btnCarregar_Click");
                Clicar(f, "selecionarTodosToolStripMenuItem1_Click");
                Clicar(f, "btnImportar_Click");
                status.AddRange(Campo<DataGridView>(f, "dgvDigBaseProduto").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["status"].Value));
            }, m => ((frmImportacaoDigitais)m).ShowDialog(empregador)));

            Assert.Equal(new[] { "Importação das digitais finalizada." }, textos);
            Assert.Equal(new object[] { "Digital importada", "Digital importada" }, status);
            // Stored under the employer with no employee yet: the employee whose card is the id takes it.
            var gravadas = new Dom.TemplateBio().PesquisarTemplatesPorEmpregador(empregador, 2, CommandType.Text);
            Assert.Equal(new long[] { 10, 11 }, gravadas.Select(t => t.IdBiometria));
            Assert.All(gravadas, t => Assert.Equal(0, t.EmpregadoId));
        }

        [Fact]
        public void ExportarArquivoCustomizado_GravaAsMarcacoesDosRepsDoArquivoNaMascara()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            var rep = new Ent.RepBase { EmpregadorId = empregador.EmpregadorId, Desc = "Entrada", Ip = "127.0.0.1", Porta = 51000, TerminalId = 13, Numero = 7 };
            new Dom.TipoTerminal().InserirRep(rep);
            new Dom.TipoTerminal().InserirConfiguracoesRep(rep);
            string caminho = Path.Combine(Programas.PastaTemporaria(), "marcacoes.txt");
            // The mask gives day/month, hour:minute, the 12-digit PIS and the REP number in 3
            // digits, so Numero 7 prints as 007, as in 15/03 08:12 012345678901 007.
            var arquivo = new Ent.ArquivoBilhete { LocalBilhete = caminho, Formato = "{DD};[/];{MM};[ ];{HH};[:];{UU};[ ];{############};[ ];{III};", tipoExportacao = Ent.Constantes.TIPO_ARQUIVO.CUSTOMIZADO };
            var arquivoDom = new Dom.ArquivoBilhete();
            arquivoDom.InserirArquivoBilheteAFDPorEmpregador(arquivo);
            // Linking the REP to the file is what makes its punches part of the export.
            arquivoDom.InserirRepsDoArquivo(arquivo, rep.RepId);
            // Two punches (AFD type 3, Portaria 1510 layout) on different days, and an employer record.
            new DaRegistroAFD().GravarRegistros(new Ent.RepAFD { repID = rep.RepId, nomeTabela = DaRegistroAFD.NomeTabelaRep(rep.RepId, false) },
                new List<Ent.RegistroAFD>
                {
                    new Ent.RegistroAFD { NSR = 1, tipoRegistro = 2, dadosRegistro = "0000000012150320240800" },
                    new Ent.RegistroAFD { NSR = 2, tipoRegistro = 3, dadosRegistro = "0000000023150320240812012345678901" },
                    new Ent.RegistroAFD { NSR = 3, tipoRegistro = 3, dadosRegistro = "0000000033160320241745012345678901" },
                });

            string[] doPeriodo = null;
            var textos = Executar(() => Abrir(new frmExportarArquivoCustomizado(), f =>
            {
                Campo<CheckBox>(f, "chkPeriodo").Checked = true;
                Campo<DateTimePicker>(f, "dtpDe").Value = new DateTime(2024, 3, 16);
                // The start date after the end date must give Data inválida; with both dates on
                // 15/03 only the first punch is exported, and with the period unchecked both are.
                Campo<DateTimePicker>(f, "dtpAte").Value = new DateTime(2024, 3, 15);
                Clicar(f, "btnExportar_Click");
                Campo<DateTimePicker>(f, "dtpDe").Value = new DateTime(2024, 3, 15);
                Clicar(f, "btnExportar_Click");
                // The file is read between clicks because the next export overwrites it and does
                // not add to it.
                doPeriodo = File.ReadAllLines(caminho);
                Campo<DateTimePicker>(f, "dtpAte").Value = new DateTime(2024, 3, 16);
                Campo<CheckBox>(f, "chkPeriodo").Checked = false;
                Clicar(f, "btnExportar_Click");
            }));

            Assert.Equal("Data inválida.", textos[0]);
            Assert.Equal(new[] { "15/03 08:12 012345678901 007" }, doPeriodo);
            Assert.Equal(new[] { "15/03 08:12 012345678901 007", "16/03 17:45 012345678901 007" }, File.ReadAllLines(caminho));
        }

        [Fact]
        public void CustomizadoArquivoCadastro_LeiauteSemRepEExclusaoDaLinhaClicadaNaGradeOrdenada()
        {
            BancoTeste.UsarSqlite();
            var empregador = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            // Both opens pass the employer's id and name in insert mode.
            Func<Form, object> abrir = f => ((frmCustomizadoArquivoCadastro)f).ShowDialog(TipoBotao.Inserir, null, null, empregador.EmpregadorId, empregador.RazaoSocial);

            // No REP registered: the layout, the same for every REP, still opens for editing.
            bool formatador = false;
            // With no REP registered, Custom must still open the format editor, which arrives as
            // another window and is closed there.
            Executar(() => Abrir(new frmCustomizadoArquivoCadastro(), f => Clicar(f, "btnCustom_Click"), abrir),
                f => { if (f is frmFormatarArqCustomizado) { formatador = true; f.Close(); } });
            Assert.True(formatador);

            RepCadastroTests.Incluir(empregador.EmpregadorId, "Saida", "127.0.0.1");
            RepCadastroTests.Incluir(empregador.EmpregadorId, "Entrada", "127.0.0.1");
            DataTable reps = null;
            var textos = Executar(() => Abrir(new frmCustomizadoArquivoCadastro(), f =>
            {
                var combo = Campo<ComboBox>(f, "cboRep");
                combo.SelectedIndex = 0;
                Clicar(f, "btnAdicionarRep_Click");
                combo.SelectedIndex = 1;
                Clicar(f, "btnAdicionarRep_Click");
                // Sorted by description the grid shows Entrada first, while the table holds Saida first.
                var grade = Campo<DataGridView>(f, "dgvReps");
                grade.Sort(grade.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                // Column 3 holds the delete action; after sorting, row 0 shows Entrada, so the
                // handler has to map the clicked grid row to the matching table row, which leaves
                // only Saida.
                Clicar(f, "dgvReps_CellClick", new DataGridViewCellEventArgs(3, 0));
                reps = Campo<DataTable>(f, "RepsSelecionados");
            }, abrir));

            Assert.StartsWith("Deseja excluir o Rep Entrada ", textos.Last());
            Assert.Equal(new object[] { "Saida" }, reps.Rows.Cast<DataRow>().Select(r => r[1]));
        }

        [Fact]
        public void GeraBaseEmpregados_OutroEmpregadorEscolhidoExportaComOsDadosDele()
        {
            BancoTeste.UsarSqlite();
            string pasta = Programas.PastaTemporaria();
            var comRep = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "00000000000000");
            NovoEmpregado(comRep.EmpregadorId, "Ana", "012345678901", "");
            var rep = RepCadastroTests.Incluir(comRep.EmpregadorId, "Portaria", "127.0.0.1");
            rep.Serial = "00004000010000123";
            new Dom.TipoTerminal().AtualizarRep(rep);
            var semRep = EmpregadorTests.NovoEmpregador("99.888.777/0001-66", "00000000000000");
            NovoEmpregado(semRep.EmpregadorId, "Bia", "000000002222", "52998224725");

            var textos = Executar(() => Abrir(new frmGeraBaseEmpregados(), f =>
            {
                Campo<ComboBox>(f, "cboRep").SelectedIndex = 1;
                var empregadores = Campo<ComboBox>(f, "cboMainEmpregador");
                // The REP is picked first and the employer after it, so the export has to follow
                // the employer chosen last.
                empregadores.SelectedItem = empregadores.Items.Cast<Ent.Empregador>().Single(e => e.EmpregadorId == semRep.EmpregadorId);
                Campo<TextBox>(f, "txtCaminho").Text = pasta;
                Campo<ComboBox>(f, "cboTipoArquivo").SelectedIndex = 2;
                Clicar(f, "btnEvento_Click");
            }, m => { ((frmGeraBaseEmpregados)m).ShowDialog(TipoBotao.Inserir, null, 2, comRep.EmpregadorId); return null; }));

            // No warning of the first employer's employee without CPF, and no serial of its Rep in the name.
            Assert.DoesNotContain(textos, t => t.Contains("sem CPF"));
            Assert.Equal(new[] { "BASE_IMPORTA_EMPREGADOS_REP.RB1" }, Directory.GetFiles(pasta, "*.RB1").Select(Path.GetFileName));
        }

        [Fact]
        public void HorarioVeraoCadastro_SoOFimPreenchidoPedeOsDoisHorariosENaoGrava()
        {
            BancoTeste.UsarSqlite();
            RepCadastroTests.Incluir(1, "Portaria", "127.0.0.1");

            var textos = Executar(() => Abrir(new frmHorarioVeraoCadastro(), f =>
            {
                // Only the end date is filled, so the form must ask for both dates and not save
                // the typed 15/02/2026.
                Campo<MaskedTextBox>(f, "mskDataInicioHorVerao").Text = "";
                Campo<MaskedTextBox>(f, "mskDataFimHorVerao").Text = "15/02/2026";
                Clicar(f, "btnGravarHorVerao_Click");
            }));

            Assert.Equal(new[] { "Os horários devem ser preenchidos." }, textos);
            // The stored end is expected to be the fixed value below and not the typed date.
            Assert.Equal(new DateTime(1900, 1, 1, 1, 1, 1), new Dom.Relogio().PesquisarHorVeraoMulti().FimHorVerao);
        }

        [Fact]
        public void LeiautesDasTelasLocalizaveis_PosicionamOsControles()
        {
            Executar(() =>
            {
                using (var operador = new frmOperador())
                using (var consulta = new frmConsultaOperador())
                using (var mensagem = new frmMensagemFormatoCartaoRepPlus())
                {
                    foreach (Form form in new Form[] { operador, consulta, mensagem })
                    {
                        // Each of the three forms must have a title, and each top-level control
                        // must be placed away from the origin.
                        Assert.False(string.IsNullOrEmpty(form.Text));
                        // Without the layout values every control would sit at (0, 0).
                        Assert.All(form.Controls.Cast<Control>(), c => Assert.True(c.Location != System.Drawing.Point.Empty, form.Name + "." + c.Name));
                    }
                    // One exact position checks the layout values themselves, not only that some
                    // layout was applied.
                    Assert.Equal(new System.Drawing.Point(130, 27), Campo<TextBox>(operador, "txtUsuario").Location);
                }
            });
        }
    }
}
