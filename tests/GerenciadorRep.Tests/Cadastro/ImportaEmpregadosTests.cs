/*
 * Tests ImportaEmpregados on ';'-separated text files. It covers counts of included and changed
 * employees, progress events, PIS padding, repeats found in the file or already in the database,
 * invalid fields, empty files, and TopPonto lines that begin with the employer's CNPJ. The
 * response reports failures by status, field and line number.
 */
using System.IO;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class ImportaEmpregadosTests
    {
        /// <summary>
        /// Rewrites the same temp file on every call and imports it with ';' as the separator.
        /// </summary>
        private static Ent.RespostaImportacao Importar(bool topPonto, params string[] linhas)
        {
            string arquivo = Path.Combine(Programas.PastaTemporaria(), "empregados.txt");
            File.WriteAllLines(arquivo, linhas);
            return new ImportaEmpregados().ImportaArquivoEmpregados(arquivo, ';', 1, topPonto);
        }

        [Fact]
        public void ArquivoCompleto_IncluiEAltera()
        {
            BancoTeste.UsarSqlite();
            var importador = new ImportaEmpregados();
            int notificados = 0;
            importador.OnNotificarProgressBar += (s, e) => notificados = e.Incremento;
            string arquivo = Path.Combine(Programas.PastaTemporaria(), "empregados.txt");
            // A blank line sits between the two employees, and Rui has only a name and a PIS.
            File.WriteAllLines(arquivo, new[] { "Ana;12345678901;52998224725;100;ANA;1234;1", "", "Rui;2222" });

            var resposta = importador.ImportaArquivoEmpregados(arquivo, ';', 1, false);
            Assert.Equal(Ent.TipoResposta.arquivoOk, resposta.Status);
            Assert.Equal(2, resposta.NumeroEmpregadosImportados);
            // Notificados ends at the last Incremento sent, matching the two imported lines.
            Assert.Equal(2, notificados);
            // The short PIS "2222" is stored padded to 12 digits, and the card keeps 2222.
            var rui = new Empregado().PesquisarEmpregadoPorPisComCpf(new Ent.Empregado { EmpregadorId = 1, Pis = "000000002222" });
            Assert.Equal(2222UL, rui.Cartao);

            resposta = Importar(false, "Ana Maria;12345678901;52998224725;100", "Rui;2222");
            // On re-import, Ana's changed name counts as one change. Rui is unchanged and counts
            // as neither included nor changed.
            Assert.Equal(0, resposta.NumeroEmpregadosImportados);
            Assert.Equal(1, resposta.NumeroEmpregadosAlterados);
        }

        [Fact]
        public void DadosRepetidos_NoArquivoENoBanco_NadaGravado()
        {
            BancoTeste.UsarSqlite();
            var resposta = Importar(false, "Ana;1111", "Rui;2222", "Eva;1111");
            Assert.Equal(Ent.TipoResposta.errDadoRepetido, resposta.Status);
            Assert.Equal(Ent.TipoCampoLinha.pis, resposta.CampoComErro);
            Assert.Equal(1, resposta.LinhaRepetida);
            Assert.Equal(3, resposta.LinhaComErro);

            EmpregadoTests.NovoEmpregado(1, "000000009999", "52998224725");
            resposta = Importar(false, "Ana;1111", "Rui;2222;52998224725");
            Assert.Equal(Ent.TipoResposta.errDadoRepetidoBanco, resposta.Status);
            Assert.Equal(Ent.TipoCampoLinha.cpf, resposta.CampoComErro);
            Assert.Equal(2, resposta.LinhaComErro);
            Assert.Single(new Empregado().PesquisarListaEmpregadosPorEmpregador(1));
        }

        [Fact]
        public void CampoInvalidoEArquivoVazio()
        {
            BancoTeste.UsarSqlite();
            var resposta = Importar(false, "Ana;1111", "Rui;22a2");
            // A PIS with a non-digit is an invalid field, reported with its line.
            Assert.Equal(Ent.TipoResposta.errCampoInvalido, resposta.Status);
            Assert.Equal(Ent.TipoCampoLinha.pis, resposta.CampoComErro);
            Assert.Equal(2, resposta.LinhaComErro);

            // A file with only blank or whitespace lines is reported as empty.
            Assert.Equal(Ent.TipoResposta.errArquivoVazio, Importar(false, "", "  ").Status);
        }

        [Fact]
        public void TopPonto_PulaOutrosEmpregadoresECpfInvalido()
        {
            BancoTeste.UsarSqlite();
            EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "0");
            // Each line starts with the employer CNPJ digits, and the second line belongs to
            // another CNPJ.
            var resposta = Importar(true, "11222333000181;Ana;1111", "99888777000166;Rui;2222", "11222333000181;Eva;3333;11111111112");

            Assert.Equal(Ent.TipoResposta.arquivoOk_com_usuarios_fora_da_empresa, resposta.Status);
            // Only one employee counts as imported, and Eva's CPF appears once in LstCpfInvalidos.
            Assert.Equal(1, resposta.NumeroEmpregadosImportados);
            Assert.Single(resposta.LstCpfInvalidos);
        }
    }
}
