/*
 * Checks REP records end to end through the TipoTerminal, RepBase, RepBio, RepBarras and
 * FormatoCartao domain objects. BancoDados runs raw SQL to set up states the screens would reach
 * and to count rows afterwards. The shared helper Incluir inserts a REP and then its configuration
 * row, in that order, and returns the entity, so later lookups by RepId or ConfiguracaoId find
 * both. Several tests change a column by a direct UPDATE and confirm that the domain query follows
 * the change, for example the client flag, the terminal id or the synced flag.
 */
using System;
using System.Linq;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Da;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class RepCadastroTests
    {
        /// <summary>Inclui um REP como a tela de cadastro: REP, depois a linha de configuração.</summary>
        internal static Ent.RepBase Incluir(int empregadorId, string desc, string ip, int terminalId = 13)
        {
            // Only these fields are set; the read-back test expects TerminalId 13 to come back
            // with a model name that was never assigned.
            var rep = new Ent.RepBase
            {
                EmpregadorId = empregadorId, Desc = desc, Ip = ip, Porta = 51000, TerminalId = terminalId,
                ChaveComunicacao = "chave", Local = "Portaria", SenhaComunic = "123456", SenhaRelogio = "111", SenhaBio = "222"
            };
            var tipo = new TipoTerminal();
            // Each insert must return a positive value, so a failed setup stops the test here and
            // not at a later, less clear assertion.
            Assert.True(tipo.InserirRep(rep) > 0);
            Assert.True(tipo.InserirConfiguracoesRep(rep) > 0);
            return rep;
        }

        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void Rep_GravadoELidoComConfiguracoes(string banco)
        {
            // The theory runs once per database engine, and the same read-back values must come
            // out of both.
            BancoTeste.Usar(banco);
            var rep = Incluir(3, "Entrada", "127.0.0.1");
            rep.VersaoFWCompleto = "5.02.1";
            rep.repClient = true;
            rep.portaServidor = 3000;
            rep.Local = "Fábrica";
            var tipo = new TipoTerminal();
            // Each update is expected to report exactly one affected row.
            Assert.Equal(1, tipo.AtualizarRep(rep));
            Assert.Equal(1, tipo.AtualizarConfiguracoesRep(rep));

            var dominio = new RepBase();
            // The lookup both returns a filled entity and loads the same REP into the domain
            // object itself, as the assertions on dominio's fields show.
            Ent.RepBase lido = dominio.PesquisarRepPorID(rep.RepId);
            Assert.Equal(new object[] { "Entrada", "127.0.0.1", 51000, 13, "Inner Rep Plus LFD", "Fábrica", "111", "222", true, 3000 },
                         new object[] { lido.Desc, lido.Ip, lido.Porta, lido.TerminalId, lido.Modelo, lido.Local, lido.SenhaRelogio, lido.SenhaBio, lido.repClient, lido.portaServidor });
            Assert.Equal(rep.ConfiguracaoId, lido.ConfiguracaoId);
            // The newest configuration id is this REP's, because it is the only configuration
            // inserted.
            Assert.Equal(rep.ConfiguracaoId, dominio.PesquisarUltimoIdConfiguracaoGeral());

            // The domain object becomes the stored REP, as the service loads it.
            Assert.Equal(new object[] { rep.RepId, "127.0.0.1", 51000, 13, 5, 2, true, false, "chave" },
                         new object[] { dominio.RepId, dominio.IpAddress, dominio.Port, dominio.TipoTerminalId, dominio.VersaoFW,
                                        dominio.VersaoBaixaFW, dominio.TecnologiaBio, dominio.TecnologiaProx, dominio.ChaveComunicacao });

            // An id with no REP gives an empty REP and leaves the object as it was.
            Assert.Equal(0, dominio.PesquisarRepPorID(999).RepId);
            // The failed lookup did not reset the loaded state: the object still holds the earlier
            // REP's id.
            Assert.Equal(rep.RepId, dominio.RepId);
        }

        [Fact]
        public void Rep_DuplicidadesDeIpDescricaoEPortaRecusadas()
        {
            BancoTeste.UsarSqlite();
            var primeiro = Incluir(1, "Entrada", "10.0.0.5");
            var tipo = new TipoTerminal();
            // Every REP is switched to client mode on port 3000, with @p0 bound to true, so the
            // port check has a row it can clash with.
            BancoDados.Executar("UPDATE Rep SET RepClient = @p0, PortaServidor = 3000", true);

            var novo = new Ent.RepBase { EmpregadorId = 1, Desc = "Entrada", Ip = "10.0.0.5", portaServidor = 3000 };
            // novo has no RepId, so the stored REP with the same IP, the same description under
            // the same employer and the same client port counts once in each check.
            Assert.Equal(1, tipo.VerificarSeExisteIp(novo));
            Assert.Equal(1, tipo.VerificarSeExisteDescricaoPorEmpregador(novo));
            Assert.Equal(1, tipo.VerificarSePortaServidorDuplicada(novo));

            // The REP being edited does not clash with itself; other employers and empty IPs do not count.
            Assert.Equal(0, tipo.VerificarSeExisteIp(primeiro));
            Assert.Equal(0, tipo.VerificarSeExisteDescricaoPorEmpregador(primeiro));
            Assert.Equal(0, tipo.VerificarSePortaServidorDuplicada(primeiro));
            Assert.Equal(0, tipo.VerificarSeExisteDescricaoPorEmpregador(new Ent.RepBase { EmpregadorId = 2, Desc = "Entrada" }));
            Assert.Equal(0, tipo.VerificarSeExisteIp(new Ent.RepBase { Ip = "" }));

            // Once client mode is off, port 3000 no longer clashes, which shows that the port
            // check counts only REPs in client mode.
            BancoDados.Executar("UPDATE Rep SET RepClient = @p0", false);
            Assert.Equal(0, tipo.VerificarSePortaServidorDuplicada(novo));
        }

        [Fact]
        public void Rep_FamiliasPlusEBiometria()
        {
            BancoTeste.UsarSqlite();
            // TerminalId 19 must land in the Plus list, 2 in the non-Plus list and 1 among the
            // biometric REPs; the assertions below depend on this split.
            Incluir(1, "Plus", "10.0.0.1", 19);
            Incluir(1, "Barras", "10.0.0.2", 2);
            Incluir(2, "Bio", "10.0.0.3", 1);
            var dominio = new RepBase();
            var tipo = new TipoTerminal();

            Assert.Equal(new[] { "Plus" }, dominio.PesquisarRepsPlusPorEmpregador(1).Select(r => r.Desc));
            Assert.Equal(new[] { "Barras" }, dominio.PesquisarRepsNaoPlusPorEmpregador(1).Select(r => r.Desc));
            Assert.Equal(2, dominio.PesquisarRepsPorEmpregador(1).Count);
            Assert.Equal(1, tipo.VerificarPelosMenosUmRepPlusCadastradoPorEmpregador(1));
            Assert.Equal(0, tipo.VerificarPelosMenosUmRepPlusCadastradoPorEmpregador(2));
            // Despite its name, this check returns a count across every employer: 2 of the three
            // REPs here.
            Assert.Equal(2, tipo.VerificarPelosMenosUmRepBioCadastrado());
            Assert.True(RepBase.EmpregadorPossuiRepBIO(2));
            // Changing employer 2's only REP to terminal type 2 leaves that employer without a
            // biometric REP.
            BancoDados.Executar("UPDATE Rep SET TerminalId = 2 WHERE EmpregadorId = 2");
            Assert.False(RepBase.EmpregadorPossuiRepBIO(2));
        }

        [Fact]
        public void Rep_SincronizacaoComODriver()
        {
            BancoTeste.UsarSqlite();
            var rep = Incluir(1, "A", "10.0.0.1");
            Incluir(1, "B", "10.0.0.2");
            // RepIdSenior links the first REP to driver id 40, which PesquisarRepPorIDSenior has
            // to resolve back to this REP below.
            BancoDados.Executar("UPDATE Rep SET RepIdSenior = 40 WHERE RepId = @p0", rep.RepId);
            var tipo = new TipoTerminal();

            // Newly inserted REPs start unsynced, so both are listed.
            Assert.Equal(2, RepBase.PesquisarRepsNaoSincronizados().Count);
            // Marking one REP as synced removes only that REP from the unsynced list.
            tipo.AtualizarSincronizado(new Ent.TipoTerminal { RepId = rep.RepId, Sincronizado = true });
            Assert.Equal(new[] { "B" }, RepBase.PesquisarRepsNaoSincronizados().Select(r => r.Desc));
            Assert.Equal(rep.RepId, new RepBarras().PesquisarRepPorIDSenior(40, System.Data.CommandType.Text).RepId);
            // An unknown driver id gives an entity with RepId 0, not null.
            Assert.Equal(0, new RepBarras().PesquisarRepPorIDSenior(41, System.Data.CommandType.Text).RepId);

            // A single call sets the synced flag on every REP.
            tipo.AtualizarStatusSincronizadoReps(true);
            Assert.Empty(RepBase.PesquisarRepsNaoSincronizados());
        }

        [Fact]
        public void Rep_ExclusaoLevaConfiguracaoBiometriaEArquivos()
        {
            BancoTeste.UsarSqlite();
            var rep = Incluir(1, "A", "10.0.0.1");
            var outro = Incluir(1, "B", "10.0.0.2");
            var tipo = new TipoTerminal();
            // A biometric configuration tied to the first REP's configuration and a ticket file
            // tied to its id give the delete dependent rows to remove.
            tipo.InserirConfiguracoesBio(rep.ConfiguracaoId, new RepBio().PequisarPrimeiroAjusteBiometrico(), new Ent.AjusteBiometrico());
            new BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete().InserirArquivoBilheteAFDPorEmpregador(new Ent.ArquivoBilhete { repID = rep.RepId, LocalBilhete = "a.txt" });

            // The four counts that follow are, in order, this REP's configurations, all biometric
            // configurations, all ticket files and all REPs: only the second REP should remain.
            Assert.Equal(1, tipo.ExcluirRepPorEmpregador(rep));
            Assert.Equal(new[] { 0L, 0L, 0L, 1L }, new[]
            {
                Convert.ToInt64(BancoDados.Escalar("SELECT COUNT(*) FROM ConfiguracaoRep WHERE RepId = @p0", rep.RepId)),
                Convert.ToInt64(BancoDados.Escalar("SELECT COUNT(*) FROM ConfiguracaoBio")),
                Convert.ToInt64(BancoDados.Escalar("SELECT COUNT(*) FROM ArquivoBilhete")),
                Convert.ToInt64(BancoDados.Escalar("SELECT COUNT(*) FROM Rep"))
            });
            // Deleting by id alone removes one row, after which no REP is left.
            Assert.Equal(1, new RepBase().ExdluirRepPorId(outro.RepId));
            Assert.Empty(new RepBase().PesquisarReps());
        }

        [Fact]
        public void Rep_AjusteBiometricoLeitorCpfECodigoEmpresa()
        {
            BancoTeste.UsarSqlite();
            var rep = Incluir(1, "A", "10.0.0.1");
            var repBio = new RepBio();
            // Before a biometric configuration exists, the lookup returns an entity with id 0, not
            // null.
            Assert.Equal(0, repBio.RecuperaAjusteBiometricoPorRep(rep.RepId).AjusteBiometricoId);

            var tipo = new TipoTerminal();
            Assert.Equal(0, tipo.PesquisarConfiguracaoBioPorRep(rep.ConfiguracaoId).ConfiguracaoBioId);
            // The first adjustment read back is id 1, described as Padrão, and BioLFD 1 comes from
            // the third argument.
            tipo.InserirConfiguracoesBio(rep.ConfiguracaoId, repBio.PequisarPrimeiroAjusteBiometrico(), new Ent.AjusteBiometrico { BioLFD = 1 });
            Assert.NotEqual(0, tipo.PesquisarConfiguracaoBioPorRep(rep.ConfiguracaoId).ConfiguracaoBioId);

            Ent.RepBio ajuste = repBio.RecuperaAjusteBiometricoPorRep(rep.RepId);
            Assert.Equal(new object[] { 1, "Padrão", 1, rep.ConfiguracaoId }, new object[] { ajuste.AjusteBiometricoId, ajuste.BioDescricao, ajuste.BioLFD, ajuste.ConfiguracaoId });
            ajuste.BioIdent = 7;
            ajuste.CpfResponsavel = "12345678909";
            ajuste.DataHoraEnvio = new DateTime(2024, 5, 1, 8, 0, 0);
            // The update stores the identification mode, the responsible CPF and the send time,
            // and all three must read back unchanged.
            Assert.Equal(1, repBio.AtualizarConfiguracaoBio(ajuste));
            ajuste = repBio.RecuperaAjusteBiometricoPorRep(rep.RepId);
            Assert.Equal(new object[] { 7, "12345678909", new DateTime(2024, 5, 1, 8, 0, 0) }, new object[] { ajuste.BioIdent, ajuste.CpfResponsavel, ajuste.DataHoraEnvio });

            var dominio = new RepBase();
            // The update is keyed by RepId, and the next read of the same REP must show the new
            // CPF.
            dominio.AtualizarConfiguracoesLeitorCPF(new Ent.RepBase { RepId = rep.RepId, ConfiguracaoLeitorCpf = "98765432100", ConfiguracaoLeitorDataHora = new DateTime(2024, 6, 2) });
            Assert.Equal("98765432100", dominio.PesquisarRepPorID(rep.RepId).ConfiguracaoLeitorCpf);

            var barras = new RepBarras { RepId = rep.RepId };
            // -1 means no company code is stored yet; after the update, 42 is read back.
            Assert.Equal(-1, barras.PesquisarCodigoEmpresa(System.Data.CommandType.Text));
            barras.AtualizarCodigoEmpresa(new Ent.RepBarras { RepId = rep.RepId, CodEmpresa = 42 }, System.Data.CommandType.Text);
            Assert.Equal(42, barras.PesquisarCodigoEmpresa(System.Data.CommandType.Text));
        }

        [Fact]
        public void Rep_FormatosDeCartaoNaOrdemQueATelaUsa()
        {
            BancoTeste.UsarSqlite();
            var rep = Incluir(1, "A", "10.0.0.1");
            var formatos = new FormatoCartao();

            // The classic list is indexed by id, with id 6 at position 6 and no proximity format;
            // the Rep Plus list has id 0 first, 6 at [4] and 10 at [7].
            var classica = formatos.PesquisarFormatosCartao();
            Assert.Equal(6, classica[6].formatoCartaoID);
            Assert.DoesNotContain(classica, f => f.formatoCartaoID == 7);
            var plus = formatos.PesquisarFormatosCartaoBarrasRepPlus(rep.ConfiguracaoId);
            Assert.Equal(new[] { 0, 6, 10 }, new[] { plus[0].formatoCartaoID, plus[4].formatoCartaoID, plus[7].formatoCartaoID });
            Assert.Equal(7, formatos.PesquisarFormatosCartaoProxRepPlus(rep.ConfiguracaoId)[0].formatoCartaoID);

            // The free format {#####} with 5 fixed digits goes into slot 0 of this configuration's
            // Plus bar-code formats.
            FormatoCartao.AtualizarFormatoPadraoLivreRepPlus("{#####}", 0, 5, rep.ConfiguracaoId);
            Ent.FormatoCartao livre = FormatoCartao.PesquisarLstFormatosCartaoBarrasRepPlus(0, rep.ConfiguracaoId);
            Assert.Equal(new object[] { "{#####}", 5 }, new object[] { livre.formatoCartao, livre.numDigitosFixos });
            // Slot 1 has no free format stored, so its text comes back empty, not null.
            Assert.Equal("", FormatoCartao.PesquisarLstFormatosCartaoBarrasRepPlus(1, rep.ConfiguracaoId).formatoCartao);
            // The list the screen uses sees the 5 fixed digits in its first entry, the id 0 slot.
            Assert.Equal(5, formatos.PesquisarFormatosCartaoBarrasRepPlus(rep.ConfiguracaoId)[0].numDigitosFixos);
        }
    }
}
