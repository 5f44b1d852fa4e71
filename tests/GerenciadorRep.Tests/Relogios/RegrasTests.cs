/*
 * Checks domain rules outside the managers' device exchange. These are the EnvioREP request queue,
 * the Portaria 671 AFD line built from a punch in the older layout, unified AFD collection and its
 * export to a file, and reading records from a memory position without storing them. The queue
 * test uses only a SQLite database, and the AFD line test uses only objects. The last two tests
 * use Bancada's database and device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade.AFD;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Relogios
{
    public class RegrasTests
    {
        [Fact]
        public void FilaEnvioREP_MaisAntigoPrimeiroECanceladoSaiDaFila()
        {
            BancoTeste.UsarSqlite();
            var fila = new EnvioREP();
            // Two requests for REP 4, with type 3 inserted first.
            fila.InserirEnvioREP(new Ent.EnvioRep { Rep = 4, TipoRegistro = 3 });
            fila.InserirEnvioREP(new Ent.EnvioRep { Rep = 4, TipoRegistro = 11 });

            var pendente = fila.PesquisarEnvioREPPorRepNaoEnviados(4);
            // The oldest unsent request comes back first, and the queue's own Id then equals that
            // request's ID.
            Assert.Equal(new[] { 3, pendente.ID }, new[] { pendente.TipoRegistro, fila.Id });
            var atendido = fila.PesquisarEnvioREPPorRegistro(4, 3);
            atendido.Enviado = true;
            atendido.Erro = "Falha";
            // Enviado with an error text marks the request as answered but failed, and the return
            // lookup sees that text.
            fila.AtualizarEnvioREP(atendido);
            Assert.Equal("Falha", fila.PesquisarRetornoEnvioREP(new Ent.EnvioRep { Rep = 4, TipoRegistro = 3 }).Erro);

            var papel = new Ent.EnvioRep { Rep = 4, TipoRegistro = 11 };
            fila.CancelarEnvioREP(papel);
            // Once the type-11 request is cancelled no unsent request is left, and the lookup
            // returns an empty request with ID 0.
            Assert.Equal(0, fila.PesquisarEnvioREPPorRepNaoEnviados(4).ID);
            Assert.Equal(11, fila.PesquisarCancelarEnvioREP(4).Single().TipoRegistro);
            // The cancelled request stays listed for cancellation until it is deleted; deleting
            // removes one row, after which the return lookup also finds nothing.
            Assert.Equal(1, fila.ExcluirEnvioREP(papel));
            Assert.Equal(0, fila.PesquisarRetornoEnvioREP(papel).ID);
        }

        [Fact]
        public void AFD671_MarcacaoComCpfFusoECrc()
        {
            // gmt is the offset written into the timestamp of the new line.
            var marcacao = new AFDMarcacao { gmt = "-0200" };
            // Older layout: NSR, type 3, date and time as ddMMyyyyHHmm, then the 12-digit PIS;
            // 150320241230 becomes 2024-03-15T12:30.
            string linha = "000000042" + "3" + "150320241230" + "012345678901";
            marcacao.tratar(linha);
            marcacao.formarObjeto(linha);
            // The line's PIS matches this employee without its leading zero, and the new line
            // carries the employee's CPF instead, digits only and padded to 12 with a zero.
            marcacao.lstEmpregado = new List<Ent.Empregado> { new Ent.Empregado { Pis = "12345678901", Cpf = "529.982.247-25" } };
            string esperado = "0000000423" + "2024-03-15T12:30:00-0200" + "052998224725";
            // The expected line is the built fields followed by the CRC that GerarCRC computes
            // over them.
            Assert.Equal(esperado + RepAFD.GerarCRC(esperado), marcacao.formarAFD671());
            Assert.Equal("", marcacao.erro);

            // A short line or a PIS with no employee is written anyway and reported in erro.
            var outra = new AFDMarcacao();
            outra.tratar("0000000433150320241231");
            outra.formarObjeto("0000000433150320241231");
            // The line has 22 characters instead of 34, and the error names the expected length.
            Assert.Contains("esperado 34", outra.erro);
            // Even so, formarAFD671 still returns a 50-character line.
            Assert.Equal(50, outra.formarAFD671().Length);
            // A 671 header line is 302 characters long.
            Assert.Equal(302, new AFDCabecalho { identificador = "11222333000181", dataInicial = DateTime.Today, dataFinal = DateTime.Today }.formarAFD671().Length);
        }

        [Fact]
        public void ColetaUnificadaEExportacao_ArquivoAFDComCabecalhoETrailer()
        {
            using (var b = Bancada.Montar())
            {
                // With UnificaColetaAFD on, collected records go to the shared ColetaAFD table, as
                // the assertion below checks.
                BrimeNo.GerenciadorRep.Da.BancoDados.Executar("UPDATE ConfiguracoesGerais SET UnificaColetaAFD = @p0", true);
                Bancada.Executar(GerenciadorConfigEmpregador.getInstance(b.Rep));
                Bancada.Executar(GerenciadorConfigEmpregados.getInstance(b.Rep));
                b.Dispositivo.Memoria.Marcar("52998224725");
                Bancada.Executar(GerenciadorColetaAFD.getInstance(b.Rep));
                var repAFD = RepAFD.PesquisarRepAFDPorREP(b.Rep.RepId);
                Assert.Equal("ColetaAFD", repAFD.nomeTabela);
                Assert.Equal(4, RegistroAFD.PesquisarTodosOsRegistrosColetaAFD(repAFD, new Ent.ParametrosExportacaoAFD()).Count);

                string pasta = Programas.PastaTemporaria();
                new ArquivoBilhete().InserirArquivoBilheteAFDPorEmpregador(new Ent.ArquivoBilhete
                    { repID = b.Rep.RepId, LocalBilhete = pasta, tipoExportacao = Ent.Constantes.TIPO_ARQUIVO.AFD });
                Assert.True(ArquivoAFD.ExportarAFDporREP(b.Cadastro));
                string[] linhas = File.ReadAllLines(Directory.GetFiles(pasta).Single());
                // The first ten characters are NSR and type: the header is 0000000001, and the
                // punch is 0000000043, NSR 4 of type 3.
                Assert.Equal(new[] { "0000000001", "0000000012", "0000000043", "9999999990" }, new[] { 0, 1, 4, 5 }.Select(i => linhas[i].Substring(0, 10)));
                // After the type field, the header carries 1 for a CNPJ, then the CNPJ and the CEI
                // of Bancada's employer.
                Assert.Equal("1" + "11222333000181" + "000000445566", linhas[0].Substring(10, 27));
                Assert.Equal("999999999" + "000000001" + "000000001" + "000000000" + "000000002" + "9", linhas[5]);
            }
        }

        [Fact]
        public void ColetaRepA_LeDaPosicaoDeMemoriaSemGravar()
        {
            using (var b = Bancada.Montar(19))
            {
                Bancada.Executar(GerenciadorConfigEmpregados.getInstance(b.Rep));
                var busca = GerenciadorColetaRepANSR.getInstance(b.Rep);
                string posicao = null;
                busca.OnNotificarColetaParaRepA += (s, e) => posicao = e.PosMem;
                // Asking for NSR 2 returns that record's memory position through
                // OnNotificarColetaParaRepA as a string in spaced groups.
                busca.SolicitaRegistroDoNsr(2);
                Bancada.Executar(busca);
                Assert.Equal("000 000 000 001", posicao);

                var coleta = GerenciadorColetaAFDRepPlus.getInstance(b.Rep, true);
                var lidos = new List<int>();
                coleta.onNotificarColetados += (s, e) => lidos.AddRange(e.LstResultado.Select(r => r.NSR));
                // Given that position, the collection reads from NSR 2, and the event reports only
                // that record.
                coleta.PosMem671 = posicao;
                Bancada.Executar(coleta);
                Assert.Equal(new[] { 2 }, lidos);
                // ultimoNSR stays 0, so this collection reported the record without storing it.
                Assert.Equal(0, RepAFD.PesquisarRepAFDPorREP(b.Rep.RepId).ultimoNSR);
            }
        }
    }
}
