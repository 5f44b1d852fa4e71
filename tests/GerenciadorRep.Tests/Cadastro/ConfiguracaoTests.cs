/*
 * Runs the configuration side of the domain against a fresh SQLite database that each test sets up
 * with BancoTeste.UsarSqlite. The areas covered are automatic collection and which machine may
 * collect, general settings copied to REP rows and the registry singleton, per-REP and all-REP
 * HorVerao dates, and the MultiGerenciador change flags. It also covers marcações and cloud file
 * destinations, saved export and CFG rows, and the database version check. REPs come from
 * RepCadastroTests.Incluir, whose returned RepId and ConfiguracaoId key the later calls. The
 * process-wide RegistrySingleton is the one piece of state that outlives a test, so the test that
 * changes it puts it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Da;
using Xunit;
using ArquivoBilheteBI = BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class ConfiguracaoTests
    {
        private static readonly DateTime NaoDefinido = new DateTime(1900, 1, 1, 1, 1, 1);

        [Fact]
        public void Configuracao_ColetaAutomaticaEPermissaoDaMaquina()
        {
            BancoTeste.UsarSqlite();
            // On a new database the three collection flags are all off, and this machine may
            // collect.
            Ent.ColetaAutomatica coleta = ColetaAutomatica.PesquisarColetaAutomatica();
            Assert.False(coleta.ColetaAutoHabilitada || coleta.ColetaProgHabilitada || coleta.GerarLog);
            Assert.True(ColetaAutomatica.PermissaoColeta());

            coleta.ColetaAutoHabilitada = true;
            coleta.ColetaAutoIntervaloIndex = 26;
            coleta.ColetaProgHorario1 = "08:30";
            coleta.NomeMaquina = "OUTRA-MAQUINA";
            Assert.True(ColetaAutomatica.AlterarColetaAutomatica(coleta));
            Assert.False(ColetaAutomatica.PermissaoColeta());
            coleta = ColetaAutomatica.PesquisarColetaAutomatica();
            // The interval is saved as an index and read back in seconds. Index 26 reads back as
            // ColetaAutoIntervaloS 180, and the programmed time comes back as typed.
            Assert.Equal(new object[] { true, 180, "08:30" }, new object[] { coleta.ColetaAutoHabilitada, coleta.ColetaAutoIntervaloS, coleta.ColetaProgHorario1 });

            // The name is written upper-cased and trimmed, the same form the permission check
            // needs for this machine to match again.
            coleta.NomeMaquina = Environment.MachineName.ToUpper().Trim();
            ColetaAutomatica.AlterarColetaAutomatica(coleta);
            Assert.True(ColetaAutomatica.PermissaoColeta());

            Ent.HorarioGerarArquivoAFD horarios = HorarioGerarArquivoAFD.PesquisarHorarioGerarArquivoAFD();
            // An unset time reads back as ":" rather than empty or null.
            Assert.Equal(":", horarios.Horario1);
            horarios.Horario2 = "23:00";
            Assert.True(HorarioGerarArquivoAFD.AlterarHorarioGerarArquivoAFD(horarios));
            Assert.Equal("23:00", HorarioGerarArquivoAFD.PesquisarHorarioGerarArquivoAFD().Horario2);
        }

        [Fact]
        public void Configuracao_GeraisChegamAosRepsEAoRegistro()
        {
            BancoTeste.UsarSqlite();
            RepCadastroTests.Incluir(1, "A", "10.0.0.1");
            var gerais = new ConfiguracoesGerais();
            Ent.ConfiguracoesGerais valores = gerais.PesquisarConfigGerais();
            Assert.Equal(30, valores.TempoStatusPapel);
            Assert.False(valores.GrupoEmpregados);

            valores.TempoStatusPapel = 10;
            valores.GrupoEmpregados = true;
            valores.RedeRemota = true;
            valores.ValidaPis = true;
            // Both updates return the rows they touched: the single general-settings row, then the
            // one REP created above.
            Assert.Equal(1, gerais.AtualizarConfiguracoesGerais(valores));
            Assert.Equal(1, gerais.AtualizarRepsConfiguracoesGeraisRedeRemota(valores));
            Assert.True(Convert.ToBoolean(BancoDados.Escalar("SELECT RedeRemota FROM ConfiguracaoRep")));

            var dominio = new RepBase();
            dominio.PesquisarRepPorID(1);
            Assert.True(dominio.redeRemota);

            new AtualizadorRegistroDAO().CarregarRegistrySingletonDaBase();
            // GetInstance hands out one shared object. CarregarRegistrySingletonDaBase fills it
            // from the database, so values only change after a reload.
            Ent.RegistrySingleton registro = Ent.RegistrySingleton.GetInstance();
            Assert.Equal(new object[] { 10, true, true, true }, new object[] { registro.TEMPOSTATUSPAPEL, registro.UTILIZA_GRUPOS, registro.REDE_REMOTA, registro.VALIDA_PIS });
            // Back to the shipped row, so the process-wide registry is left as it started.
            gerais.AtualizarConfiguracoesGerais(new Ent.ConfiguracoesGerais { TempoStatusPapel = 30 });
            // The assertion below still reads the reference taken before this reload. It therefore
            // relies on the reload updating the same instance in place.
            new AtualizadorRegistroDAO().CarregarRegistrySingletonDaBase();
            Assert.False(registro.UTILIZA_GRUPOS || registro.REDE_REMOTA || registro.VALIDA_PIS);
        }

        [Fact]
        public void Configuracao_HorarioDeVeraoDeUmRepEDeTodos()
        {
            BancoTeste.UsarSqlite();
            var a = RepCadastroTests.Incluir(1, "A", "10.0.0.1");
            var b = RepCadastroTests.Incluir(1, "B", "10.0.0.2");
            var relogio = new Relogio();
            Assert.Equal(NaoDefinido, relogio.PesquisarHorVerao(a.ConfiguracaoId).InicioHorVerao);

            DateTime inicio = new DateTime(2025, 10, 19), fim = new DateTime(2026, 2, 15);
            // The multi update writes every REP's configuration, here 2 rows for the two REPs.
            Assert.Equal(2, relogio.AtualizarHorVeraoMulti(new Ent.Relogio { InicioHorVerao = inicio, FimHorVerao = fim }));
            Assert.Equal(fim, relogio.PesquisarHorVeraoMulti().FimHorVerao);
            Assert.Equal(inicio, relogio.PesquisarHorVerao(b.ConfiguracaoId).InicioHorVerao);

            Assert.Equal(1, relogio.AtualizarHorVerao(new Ent.Relogio { ConfiguracaoId = a.ConfiguracaoId, InicioHorVerao = NaoDefinido, FimHorVerao = NaoDefinido }));
            Assert.Equal(NaoDefinido, relogio.PesquisarHorVerao(a.ConfiguracaoId).FimHorVerao);
            Assert.Equal(fim, relogio.PesquisarHorVerao(b.ConfiguracaoId).FimHorVerao);
        }

        [Fact]
        public void Configuracao_AvisoDeAlteracoesEntreMaquinas()
        {
            BancoTeste.UsarSqlite();
            Assert.False(MultiGerenciadorBI.RecuperaInstancia().AtualizaRep);
            // Each call raises only its own flag. AtualizaEmpregado and AtualizaEmpregador stay
            // false.
            MultiGerenciadorBI.AtualizaRep();
            MultiGerenciadorBI.AtualizarArquivoAFD();
            Ent.MultiGerenciador marcas = MultiGerenciadorBI.RecuperaInstancia();
            Assert.Equal(new[] { true, false, false, true }, new[] { marcas.AtualizaRep, marcas.AtualizaEmpregado, marcas.AtualizaEmpregador, marcas.AtualizaArquivoAFD });

            // AtualizacaoConcluida clears the flags RecuperaInstancia reports.
            MultiGerenciadorBI.AtualizacaoConcluida();
            Assert.False(MultiGerenciadorBI.RecuperaInstancia().AtualizaRep);
            MultiGerenciadorBI.ExcluirMaquinaDaLista(Environment.MachineName.ToUpper().Trim());
            // Removing this machine's name leaves the table empty, so every row written above
            // belonged to this machine.
            Assert.Equal(0L, Convert.ToInt64(BancoDados.Escalar("SELECT COUNT(*) FROM MultiGerenciador")));
        }

        [Fact]
        public void Configuracao_ArquivosDeMarcacoesENuvem()
        {
            BancoTeste.UsarSqlite();
            var a = RepCadastroTests.Incluir(1, "A", "10.0.0.1");
            var b = RepCadastroTests.Incluir(2, "B", "10.0.0.2");
            var arquivos = new ArquivoBilheteBI();
            // A REP with no saved file reads back an empty LocalBilhete, not null.
            Assert.Equal("", new ArquivoBilheteBI(a.RepId).PesquisarArquivoBilhete().LocalBilhete);

            var afd = new Ent.ArquivoBilhete { repID = a.RepId, LocalBilhete = "/tmp/a.txt", tipoExportacao = Ent.Constantes.TIPO_ARQUIVO.AFD };
            Assert.Equal(1, arquivos.InserirArquivoBilheteAFDPorEmpregador(afd));
            Assert.False(arquivos.VerificaAssociacaoREP_AFDRep());
            Assert.Equal(1, arquivos.VerificarSeExisteArquivo(new Ent.ArquivoBilhete { repID = b.RepId, LocalBilhete = "/tmp/a.txt" }));
            Assert.Equal(0, arquivos.VerificarSeExisteArquivo(afd));
            Assert.True(arquivos.UltimoArquivoRep(afd));

            var nuvem = new Ent.ArquivoBilhete { repID = b.RepId, tipoExportacao = Ent.Constantes.TIPO_ARQUIVO.NUVEM,
                                                 UrlServidor = "empresa.127.0.0.1", UsuarioServidor = "ana", SenhaServidor = "s" };
            arquivos.InserirArquivoBilheteAFDPorEmpregador(nuvem);
            Assert.True(arquivos.VerificaAssociacaoREP_AFDRep());
            // A cloud destination is matched by REP and type alone, without a path.
            Assert.Equal(1, arquivos.VerificarSeExisteArquivo(new Ent.ArquivoBilhete { repID = b.RepId, tipoExportacao = Ent.Constantes.TIPO_ARQUIVO.NUVEM }));
            // For 1, only REP A's description comes back, even though REP B now has a cloud row
            // too.
            Assert.Equal(new[] { "A" }, arquivos.PesquisarArquivoAFDPorEmpregador(1).Select(x => x.descricaoREP));
            Assert.Equal("/tmp/a.txt", new ArquivoBilheteBI(a.RepId).PesquisarArquivoBilhete().LocalBilhete);

            // The cloud path of 004 and 005: which REPs send, their credentials and the saved token.
            Assert.Equal(1, arquivos.VerificarPeloMenosUmaComunicacaoNuvem());
            // Only REP b has a cloud destination, so it is the only REP listed.
            Assert.Equal(new[] { b.RepId }, new RepBase().PesquisarRepsComunicacaoNuvem().Select(r => r.RepId));
            var da = new BrimeNo.GerenciadorRep.Da.ArquivoBilhete();
            Assert.Equal("ana", da.PesquisarArquivosAFDNuvem(b.RepId).UsuarioServidor);
            // A REP without a cloud row still gets an entity back, with an empty UrlServidor.
            Assert.Equal("", da.PesquisarArquivosAFDNuvem(a.RepId).UrlServidor);
            // The token row is found by user and server URL, not by REP. One row is updated and
            // then read back through REP b.
            Assert.Equal(1, da.atualizaTokenAtual("tok", "http://127.0.0.1/coleta", "ana", "empresa.127.0.0.1"));
            Assert.Equal("tok", da.PesquisarArquivosAFDNuvem(b.RepId).TokenAtual);

            // A customised file lists the REPs joined to it.
            var customizado = new Ent.ArquivoBilhete { LocalBilhete = "/tmp/c.txt", Formato = "{DD};" };
            arquivos.InserirArquivoBilheteAFDPorEmpregador(customizado);
            arquivos.InserirRepsDoArquivo(customizado, a.RepId);
            arquivos.InserirRepsDoArquivo(customizado, b.RepId);
            // The joined REPs' descriptions are merged into one string, "A, B".
            Assert.Equal("A, B", arquivos.PesquisarArquivosCustomizado().Single().descricaoREP);
            Assert.Equal(2, arquivos.PesquisarRepsDoArquivo(customizado).Rows.Count);
            // The REP links are dropped before the file row, so the file has no REPs left when it
            // is deleted.
            arquivos.ExcluirRepsDoArquivo(customizado);
            Assert.Equal(1, arquivos.ExcluirArquivoAFDPorEmpregador(customizado));
        }

        [Fact]
        public void Configuracao_ExportacaoCfgEVersaoDoBanco()
        {
            BancoTeste.UsarSqlite();
            // Null, not an empty entity, when nothing was ever saved.
            Assert.Null(ExportacaoArquivosBI.PesquisarExportacao());
            ExportacaoArquivosBI.SalvarExportacao(new Ent.ExportacaoArquivos { repId = 4, localArquivo = "/tmp", periodo = true, dataDe = "01/01/2024" });
            ExportacaoArquivosBI.SalvarExportacao(new Ent.ExportacaoArquivos { repId = 5, localArquivo = "/tmp" });
            // A second save replaces the first, so only one ExportacaoArquivos row exists, holding
            // repId 5.
            Assert.Equal(5, ExportacaoArquivosBI.PesquisarExportacao().repId);
            Assert.Equal(1L, Convert.ToInt64(BancoDados.Escalar("SELECT COUNT(*) FROM ExportacaoArquivos")));

            string cfg = Path.Combine(Programas.PastaTemporaria(), "empresa.cfg");
            // The file holds text with surrounding spaces, a CRLF and two control bytes. The
            // assertion below checks only the start of its hex form.
            File.WriteAllBytes(cfg, Encoding.ASCII.GetBytes(" Empresa Modelo \r\n\u0001\u0002"));
            string hex = PadraoTLM.GetCFGHex(cfg);
            Assert.StartsWith("20456D7072657361", hex);
            var arquivoCfg = new Ent.ArquivoCFGEntity { RepId = 3, CFG = hex, NomeEmpresa = PadraoTLM.GetNomeEmpresa(hex) };
            var cfgBI = new ArquivoCFGBI();
            // An unknown REP yields an entity with ID 0 rather than null.
            Assert.Equal(0, cfgBI.PesquisarArquivoCFGPorRepID(3).ID);
            Assert.Equal(1, cfgBI.InserirArquivoCFG(arquivoCfg));
            arquivoCfg.Tlm10Digitos = true;
            Assert.Equal(1, cfgBI.AtualizarArquivoCFG(arquivoCfg));
            Ent.ArquivoCFGEntity lido = cfgBI.PesquisarArquivoCFGPorRepID(3);
            // GetNomeEmpresa returns the name without the spaces around it in the file, and the
            // stored hex round-trips unchanged.
            Assert.Equal(new object[] { "Empresa Modelo", hex, true }, new object[] { lido.NomeEmpresa, lido.CFG, lido.Tlm10Digitos });

            // A freshly created schema passes the check. Once VersaoBanco holds 2, the same check
            // throws AppBrimenoException.
            AtualizadorBI.VerificaAtualizacao();
            BancoDados.Executar("UPDATE VersaoBanco SET Versao = 2");
            Assert.Throws<AppBrimenoException>(() => AtualizadorBI.VerificaAtualizacao());
        }
    }
}
