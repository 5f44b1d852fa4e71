/*
 * Runs the REP management tasks through Bancada and checks the device's memory and the database
 * afterwards. The tasks covered are employer and employee upload, AFD collection, clock setting,
 * biometric templates, card format and printer status. Each test builds a fresh database and a REP
 * device listening locally, then gets each task from a getInstance call for the domain REP.
 * Bancada.Executar starts the task, waits for its final Sucesso or Erro notification and returns
 * it. Tests that pass 19 as the terminal id use the managers with RepPlus in their names. The
 * collection test runs once on each database through its bool parameter.
 */
using System;
using System.Linq;
using System.IO;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using StatusPapelDAO = BrimeNo.GerenciadorRep.Da.StatusPapelDAO;
using BancoDados = BrimeNo.GerenciadorRep.Da.BancoDados;
using BrimeNo.GerenciadorRep.Ferramentas;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Relogios
{
    public class GerenciadoresTests
    {
        [Fact]
        public void EmpregadorEEmpregados_EnviadosFicamNaMemoriaDoRep()
        {
            using (var b = Bancada.Montar())
            {
                // The employer is sent first; Msg holds the text a screen would show.
                var e = Bancada.Executar(GerenciadorConfigEmpregador.getInstance(b.Rep));
                Assert.Equal("Enviado com sucesso.", e.Msg);
                Assert.Equal("11222333000181", b.Dispositivo.Memoria.LerEmpregador().Identificador);
                Assert.Equal(EnumEstadoResultadoFinalProcesso.Sucesso, Bancada.Executar(GerenciadorConfigEmpregados.getInstance(b.Rep)).EstadoResultadoProcesso);
                // The PIS values are sorted before comparing, so the order in which the device
                // returns the employees does not matter.
                Assert.Equal(new[] { "012345678901", "012345678902" }, b.Dispositivo.Memoria.LerEmpregados().Select(x => x.Pis).OrderBy(x => x));

                // Nothing changed: the REP records nothing; an employee removed from the register leaves the REP.
                Assert.Equal("Sem alterações para enviar.", Bancada.Executar(GerenciadorConfigEmpregados.getInstance(b.Rep)).Msg);
                // Once the employee is removed from the register, the next run sends the
                // difference, and the device is left with only the first PIS.
                new Empregado().ExcluirEmpregadoPorEmpregador(b.Empregados[1]);
                Bancada.Executar(GerenciadorConfigEmpregados.getInstance(b.Rep));
                Assert.Equal("012345678901", b.Dispositivo.Memoria.LerEmpregados().Single().Pis);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Marcacao_ColetadaComProximoNsrEGravada(bool postgreSql)
        {
            using (var b = Bancada.Montar(1, postgreSql))
            {
                // The employees are sent first, so the punch below is made with a PIS the device
                // knows.
                Bancada.Executar(GerenciadorConfigEmpregados.getInstance(b.Rep));
                // Rep.exe runs in its own process over the device's memory folder and prints the
                // new AFD line; its first ten characters give NSR 3 and type 3, so two records
                // come before the punch.
                string linha = Programas.Executar(Programas.Saida("Rep.exe"), b.Dispositivo.Memoria.Pasta, "marcar", b.Dispositivo.Memoria.Pasta, "012345678901").Trim();
                Assert.Equal("0000000033", linha.Substring(0, 10));

                var coleta = GerenciadorColetaAFD.getInstance(b.Rep);
                // This instance is marked as a manual collection before it runs.
                coleta.coletaManual = true;
                Assert.Equal("3 registro(s) coletado(s).", Bancada.Executar(coleta).Msg);
                var repAFD = RepAFD.PesquisarRepAFDPorREP(b.Rep.RepId);
                // The REP's AFD row records the last NSR and a per-REP table named AFD_ followed
                // by the REP id in four digits, so REP 1 gives AFD_0001.
                Assert.Equal(new object[] { 3, "AFD_" + b.Rep.RepId.ToString("D4") }, new object[] { repAFD.ultimoNSR, repAFD.nomeTabela });
                // ultNsrPesquisado = 2 asks for the records after NSR 2, so only the punch comes
                // back, and it must equal the printed line.
                var lote = RegistroAFD.PesquisarTodosOsRegistrosAFD(repAFD, new Ent.ParametrosExportacaoAFD { ultNsrPesquisado = 2 });
                Assert.Equal(linha, lote.Single().dadosRegistro);

                // The next collection starts after the last NSR stored.
                Assert.Equal("Nenhum registro novo no REP.", Bancada.Executar(GerenciadorColetaAFD.getInstance(b.Rep)).Msg);

                // The punch becomes one access event for the Senior driver until it is marked.
                BancoDados.Executar("UPDATE Rep SET RepIdSenior = @p0 WHERE RepId = @p1", 77, b.Rep.RepId);
                // The RepIdSenior value set just above, 77, appears in the event's device id as
                // four bytes with the most significant byte first.
                var evento = RegistroAFD.PesquisarAccessEventsNaoProcessados(repAFD).Single();
                Assert.Equal(new byte[] { 0, 0, 0, 77 }, evento.CardReaderDeviceId);
                // Marking the event updates exactly one row, after which the query no longer
                // returns it.
                Assert.Equal(1, new BrimeNo.GerenciadorRep.Da.RegistroAFD().AtualizarRegistroAFDPorAccessEvent(evento));
                Assert.Empty(RegistroAFD.PesquisarAccessEventsNaoProcessados(repAFD));
            }
        }

        [Fact]
        public void Relogio_AcertadoPelaHoraDoComputador()
        {
            using (var b = Bancada.Montar(19))
            {
                // The device clock is set three hours behind, so the check below passes only if
                // the task wrote the computer's time.
                b.Dispositivo.Memoria.AcertarRelogio(DateTime.Now.AddHours(-3));
                Assert.Equal(EnumEstadoResultadoFinalProcesso.Sucesso, Bancada.Executar(GerenciadorRelogioRepPlus.getInstance(b.Rep)).EstadoResultadoProcesso);
                // The 60 s tolerance allows for the time the task takes to run.
                Assert.True(Math.Abs((b.Dispositivo.Memoria.LerRelogio() - DateTime.Now).TotalSeconds) < 60);
                // The clock change adds a record of type 4 as the last one in the device's memory.
                Assert.Equal(4, b.Dispositivo.Memoria.LerRegistros(1, 0).Last().Tipo);
            }
        }

        [Fact]
        public void Relogio_AvisaAposAssinanteDeTelaFechada()
        {
            using (var b = Bancada.Montar(19))
            {
                // The instance outlives the screen that subscribed first; that screen's handler now fails.
                var gerenciador = GerenciadorRelogioRepPlus.getInstance(b.Rep);
                // This handler throws on every notification; the task must still reach Sucesso and
                // notify Executar's handler despite the failing subscriber.
                gerenciador.OnNotificarParaUsuario += (s, e) => { throw new InvalidOperationException("tela fechada"); };
                Assert.Equal(EnumEstadoResultadoFinalProcesso.Sucesso, Bancada.Executar(gerenciador).EstadoResultadoProcesso);
            }
        }

        [Fact]
        public void Digital_EnviadaERecuperada()
        {
            using (var b = Bancada.Montar())
            {
                var gerenciador = b.Rep.GerenciadorTemplatesBio;
                // One user has two templates and the other has none; the 11-digit IdBiometria
                // needs a long.
                var usuario = new Ent.UsuarioBio { IdBiometria = 12345678901, Pis = "012345678901", Template1 = "AQID", Template2 = "BAUG", Selecionado = true };
                var semDigital = new Ent.UsuarioBio { IdBiometria = 7, Pis = "012345678902", Selecionado = true };
                gerenciador.ListaUsuariosBioNoDb = new SortableBindingList<Ent.UsuarioBio> { usuario, semDigital };
                gerenciador.CarregarMsgSolicitInclusaoUsuarioBio();
                Bancada.Executar(gerenciador, () => gerenciador.IniciarProcesso(ProcessoTemplates.exportar));
                // IdResultado holds each user's outcome: 1 for the user whose templates were sent
                // and 22 for the user without templates, and only the first reaches the device.
                Assert.Equal(new[] { 1, 22 }, new[] { usuario.IdResultado, semDigital.IdResultado });
                Assert.Equal("AQID", b.Dispositivo.Memoria.LerTemplates().Single().Template1);
                Bancada.Executar(gerenciador, () => gerenciador.IniciarProcesso(ProcessoTemplates.exportar));
                // Sending the same user a second time gives 4 instead of 1.
                Assert.Equal(4, usuario.IdResultado);

                // The property is read again before recovery, which then fills ListaUsuariosBio
                // from the device and saves the templates for the matching employee.
                gerenciador = b.Rep.GerenciadorTemplatesBio;
                Bancada.Executar(gerenciador, () => gerenciador.IniciarProcesso(ProcessoTemplates.recuperar));
                Assert.Equal(12345678901, gerenciador.ListaUsuariosBio.Single().IdBiometria);
                var gravada = new TemplateBio().PesquisarTemplatesPorEmpregado(b.Empregados[0]).Single();
                // The recovered templates and the biometric id are stored against the first
                // employee.
                Assert.Equal(new object[] { "AQID", "BAUG", 12345678901L }, new object[] { gravada.Template1, gravada.Template2, gravada.IdBiometrico });
            }
        }

        [Fact]
        public void FormatoCartao_MascaraEDigitosDaConfiguracaoFicamNaMemoriaDoRep()
        {
            using (var b = Bancada.Montar(19))
            {
                // Saves a free bar-code format with mask --XXXXXX-- and the arguments 0 and 6 in
                // the REP's configuration row; the 6 comes back from the device as digitosBarras.
                FormatoCartao.AtualizarFormatoPadraoLivreRepPlus("--XXXXXX--", 0, 6, b.Cadastro.ConfiguracaoId);
                Assert.Equal("Enviado com sucesso.", Bancada.Executar(GerenciadorConfigFormatoCartaoREPRepPlus.getInstance(b.Rep)).Msg);
                var formatos = b.Dispositivo.Memoria.LerConfiguracoes(BrimeNo.Rep.SecaoConfiguracao.FormatoCartao);
                Assert.Equal(new[] { "--XXXXXX--", "6" }, new[] { formatos["mascaraBarras"], formatos["digitosBarras"] });

                // The classic REPs take the bar-code mask with their general settings.
                Bancada.Executar(GerenciadorConfigGeraisREP.getInstance(b.Rep));
                // The general settings section also receives the same mask, as mascaraCartao.
                Assert.Equal("--XXXXXX--", b.Dispositivo.Memoria.LerConfiguracoes(BrimeNo.Rep.SecaoConfiguracao.Gerais)["mascaraCartao"]);
            }
        }

        [Fact]
        public void Papel_StatusLidoEGuardado()
        {
            using (var b = Bancada.Montar(19))
            {
                // papel.txt in the device folder sets the paper status the device reports.
                File.WriteAllText(Path.Combine(b.Dispositivo.Memoria.Pasta, "papel.txt"), "SemPapel\n");
                var status = GerenciadorStatusImpressorasREPRepPlus.getInstance(b.Rep);
                // The task only raises the status event; this handler saves the status the way a
                // screen would, deleting the REP's old rows first so Single below finds exactly
                // one.
                status.OnNotificarStatusImpressora += (s, e) =>
                {
                    var dao = new StatusPapelDAO();
                    dao.ExcluirStatusPapel(e.Resultado.RepID);
                    dao.InserirListaStatusPapel(new System.Collections.Generic.List<Ent.ResultadoStatusImpressora> { e.Resultado });
                };
                // Msg shows the status as spaced text, while the database stores the enum value.
                Assert.Equal("Sem Papel", Bancada.Executar(status).Msg);
                var gravado = StatusImpressoras.PesquisarStatusPapel().Single();
                Assert.Equal(Ent.Constantes.STATUS_IMPRESSORA_REP_PLUS.SemPapel, gravado.StatusImpressoraRepPlus1);
            }
        }

        [Fact]
        public void RepInacessivel_TerminaComErro()
        {
            using (var b = Bancada.Montar())
            {
                // After this nothing answers on the device's port.
                b.Dispositivo.Parar();
                DateTime inicio = DateTime.Now;
                var e = Bancada.Executar(GerenciadorRelogio.getInstance(b.Rep));
                Assert.Equal(EnumEstadoNotificacaoParaUsuario.Aviso, e.EstadoNotificacao);
                // An unreachable REP ends in Erro with an Aviso notification.
                Assert.Equal(EnumEstadoResultadoFinalProcesso.Erro, e.EstadoResultadoProcesso);
                Assert.Contains("Equipamento não encontrado", e.Msg);
                // The 10 s bound checks that the task fails quickly rather than waiting out long
                // retries.
                Assert.True((DateTime.Now - inicio).TotalSeconds < 10);
            }
        }
    }
}
