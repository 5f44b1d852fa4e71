/*
 * Tests the cloud upload of AFD records, token renewal, login rejection and the signing of an AFD
 * zip, all against a ServidorNuvem started for each test in its own temporary folder. The
 * constructor seeds that folder's users file with one login and starts the server. It then points
 * the authentication and signer URLs of the shared ConfigBD_BI singleton at the server's prefix,
 * so every controller under test reaches it; Dispose stops it. PrepararRep writes an employer, a
 * REP, its cloud export row and two AFD records to the database, and NaoEnviados counts how many
 * of those records are still unsent. The assertions read back the files the server wrote and the
 * token stored in the database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Controller.DTO;
using Xunit;
using Dominio = BrimeNo.GerenciadorRep.Bi.Dominio;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;
using Da = BrimeNo.GerenciadorRep.Da;
using ServidorNuvem = Nuvem.ServidorNuvem;

namespace GerenciadorRep.Tests.Nuvem
{
    /// <summary>
    /// 004 against the cloud stand-in on a free loopback port, with the REP, its cloud file and its AFD
    /// records in a fresh SQLite database.
    /// </summary>
    public class NuvemTests : IDisposable
    {
        /// <summary>
        /// Two AFD lines of record type 3, stored as NSR 1 and 2 by PrepararRep; the tests compare
        /// these exact strings with the file the server writes, so a change here changes every
        /// expected file content.
        /// </summary>
        private static readonly string[] Linhas =
        {
            "0000000013" + "2024-03-04T08:00:00-0300" + "012345678901" + "ABCD",
            "0000000023" + "2024-03-04T12:00:00-0300" + "012345678901" + "EF01",
        };

        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own server and
        /// folder through the constructor and Dispose.
        /// </summary>
        private readonly ServidorNuvem servidor;

        public NuvemTests()
        {
            // The database is chosen before anything is written, so the unsent counts only see
            // this test's records.
            BancoTeste.UsarSqlite();
            string pasta = Programas.PastaTemporaria();
            // The tests expect this login and password to be accepted and any other password to be
            // refused.
            File.WriteAllText(Path.Combine(pasta, ServidorNuvem.ARQUIVO_USUARIOS), "empresa/ana;senha123\n");
            servidor = ServidorNuvem.Iniciar(pasta);
            // ConfigBD_BI is a singleton, so these URLs reach the token and signing code without
            // being passed in; both use the same server prefix.
            ConfigBD_BI.getInstance().UrlAutenticacao = servidor.Prefixo;
            ConfigBD_BI.getInstance().UrlAssinador = servidor.Prefixo;
        }

        public void Dispose()
        {
            // xUnit runs this after each test, whether it passed or failed.
            servidor.Stop();
        }

        /// <summary>An employer, a REP sending to the cloud as empresa/ana and its two unsent AFD records.</summary>
        private static Ent.RepBase PrepararRep(string senha)
        {
            // The CNPJ and CEI set here are the values the first test expects the server to log
            // with the batch.
            var empregador = new Ent.Empregador { RazaoSocial = "Empresa Teste", Cnpj = "12345678000195", isCnpj = true, Cei = "001234567890" };
            new Dominio.Empregador().InserirEmpregador(empregador);
            // The serial names the file the server writes the records to, so each test finds its
            // output through ArquivoMarcacoes(rep.Serial).
            var rep = new Ent.RepBase { EmpregadorId = empregador.EmpregadorId, Desc = "Portaria", Ip = "127.0.0.1", Porta = 51000, TerminalId = 13, Serial = "00004000010001234" };
            var tipo = new Dominio.TipoTerminal();
            // InserirRep must run first: the configuration row, the cloud row and the AFD table
            // below all use the rep.RepId it leaves on the object.
            tipo.InserirRep(rep);
            tipo.InserirConfiguracoesRep(rep);
            // The password given here is the one the upload later logs in with, which is how
            // SenhaErrada makes the upload fail.
            new Dominio.ArquivoBilhete().InserirArquivoBilheteAFDPorEmpregador(new Ent.ArquivoBilhete
            {
                repID = rep.RepId, tipoExportacao = Ent.Constantes.TIPO_ARQUIVO.NUVEM,
                UrlServidor = "empresa.nuvem.local", UsuarioServidor = "ana", SenhaServidor = senha
            });

            var registros = new List<Ent.RegistroAFD>();
            // NSR is numbered from 1 in the order of Linhas.
            for (int i = 0; i < Linhas.Length; i++)
                registros.Add(new Ent.RegistroAFD { NSR = i + 1, tipoRegistro = 3, dadosRegistro = Linhas[i] });
            // NaoEnviados finds this same table again through PesquisarRepAFDPorREP for the REP
            // id.
            var repAFD = new Ent.RepAFD { repID = rep.RepId, nomeTabela = Da.RegistroAFD.NomeTabelaRep(rep.RepId, false) };
            new Da.RegistroAFD().GravarRegistros(repAFD, registros);
            return rep;
        }

        private static int NaoEnviados(Ent.RepBase rep)
        {
            // The REP's AFD row is read again from the database, so the count shows what the
            // upload marked and not the objects built in PrepararRep.
            return new Da.RegistroAFD().PesquisarRegistrosNaoEnviadoNuvem(Dominio.RepAFD.PesquisarRepAFDPorREP(rep.RepId)).Count;
        }

        [Fact]
        public void EnviarAFDTopPonto_PedeTokenEnviaEMarcaRegistros()
        {
            Ent.RepBase rep = PrepararRep("senha123");

            // As 005 and 007 call it. A finished pass pauses 60 s before returning true; the records
            // are marked before that pause, so the test watches the database.
            Task<bool> envio = Task.Run(() => new ComunicaTopPonto().EnviarAFDTopPonto());
            // The loop ends when no record is left unsent, when the upload returns early, or after
            // 30 s; the assertions below then tell which case happened.
            Stopwatch relogio = Stopwatch.StartNew();
            while (NaoEnviados(rep) > 0 && !envio.IsCompleted && relogio.Elapsed.TotalSeconds < 30)
                Thread.Sleep(200);

            Assert.Equal(0, NaoEnviados(rep));
            // Both lines must reach the server in NSR order.
            Assert.Equal(Linhas, File.ReadAllLines(servidor.ArquivoMarcacoes(rep.Serial)));
            // Login, CNPJ and the CEI padded to 14 with its leading "00" dropped.
            Assert.EndsWith(";empresa/ana;12345678000195;123456789000;2",
                File.ReadAllText(Path.ChangeExtension(servidor.ArquivoMarcacoes(rep.Serial), ".lotes.txt")).Trim());
            // After the pass the cloud row holds a token obtained from the server, and the
            // collection URL is the server's prefix.
            Ent.ArquivoBilhete nuvem = new Da.ArquivoBilhete().PesquisarArquivosAFDNuvem(rep.RepId);
            Assert.NotEqual("", nuvem.TokenAtual);
            Assert.Equal(servidor.Prefixo, nuvem.UrlColeta);
        }

        [Fact]
        public void EnviarAFD_TokenRecusado_RenovaUmaVezEReenvia()
        {
            Ent.RepBase rep = PrepararRep("senha123");
            // An invalid token is stored for this login and host, so the first send is refused and
            // the controller has to renew the token.
            new Da.ArquivoBilhete().atualizaTokenAtual("vencido", servidor.Prefixo, "ana", "empresa.nuvem.local");

            var cliente = new ClienteController("empresa/ana", "senha123", rep);
            // http is passed by ref and receives the final status code; 200 shows that the retried
            // send succeeded.
            int http = 0;
            var afd = new AFDDTO { afd = new List<string> { Linhas[0] }, repSerial = rep.Serial, documento = "12345678000195", cei = "123456789000" };
            Assert.True(cliente.enviarAFD(afd, ref http));

            Assert.Equal(200, http);
            Assert.Equal(new[] { Linhas[0] }, File.ReadAllLines(servidor.ArquivoMarcacoes(rep.Serial)));
            // The changed token shows that the renewal ran and was saved to this REP's cloud row.
            Assert.NotEqual("vencido", new Da.ArquivoBilhete().PesquisarArquivosAFDNuvem(rep.RepId).TokenAtual);
        }

        [Fact]
        public void SenhaErrada_UsuarioOuSenhaInvalido()
        {
            // The connection test of frmArquivoCadastro.
            Exception erro = Assert.ThrowsAny<Exception>(() => new ClienteController("empresa/ana", "errada").testarCon());
            // The exception type is compared by name, so the test does not depend on where that
            // type is declared.
            Assert.Equal("ControllerExeption", erro.GetType().Name);
            Assert.Equal("Usuário ou senha inválido!", erro.Message);

            // The upload fails at once (no pause), sends nothing and leaves the records unsent.
            Ent.RepBase rep = PrepararRep("errada");
            // The 30 s bound tells an immediate failure from a finished pass, which pauses 60 s
            // before it returns.
            Stopwatch relogio = Stopwatch.StartNew();
            Assert.False(new ComunicaTopPonto().EnviarAFDTopPonto());
            Assert.True(relogio.Elapsed.TotalSeconds < 30);
            // Both records stay unsent, and the server never created this REP's marks file.
            Assert.Equal(2, NaoEnviados(rep));
            Assert.False(File.Exists(servidor.ArquivoMarcacoes(rep.Serial)));
        }

        [Fact]
        public void AssinarArquivoZip_AssinaturaConfereComChaveDoAssinador()
        {
            // The content is the two lines joined with CRLF rather than a real archive; the test
            // only needs fixed bytes to check the signature against.
            string zip = Path.Combine(Programas.PastaTemporaria(), "AFD00004000010001234.zip");
            File.WriteAllBytes(zip, Encoding.ASCII.GetBytes(string.Join("\r\n", Linhas)));
            // Portaria 671 header: document type at 10, CNPJ at 11, company name at 39, process at 189.
            string cabecalho = "000000000" + "1" + "1" + "12345678000195" + new string(' ', 14)
                               + "EMPRESA TESTE LTDA".PadRight(150) + "00000000000012345" + "2024-03-042024-03-04";

            // As frmGerarAFDRepA does: connection test, then signing.
            string msg = "";
            // testarConexao returns its failure text through msg, which xUnit shows if the
            // assertion fails.
            Assert.True(new AssinaturaAFDRepA().testarConexao(ref msg), msg);
            var assinatura = new AssinaturaAFDRepA();
            // _msgErro carries the failure text; on success _assinatura holds the signature bytes
            // decoded below.
            Assert.True(assinatura.AssinarArquivoZip(zip, cabecalho), assinatura._msgErro);

            // Detached mode: the CMS carries only the signature, so the zip bytes are supplied as
            // the content that CheckSignature verifies.
            var cms = new SignedCms(new ContentInfo(File.ReadAllBytes(zip)), true);
            cms.Decode(assinatura._assinatura);
            // Only the signer certificate from the server is offered, and true checks the
            // signature alone without validating the certificate chain.
            cms.CheckSignature(new X509Certificate2Collection(servidor.CertificadoAssinador), true);
            // The header data arrived through the AES-encrypted key.
            Assert.Contains(";1;12345678000195;EMPRESA TESTE LTDA;00000000000012345;",
                File.ReadAllText(Path.Combine(servidor.PastaDados, "assinaturas.txt")));
        }
    }
}
