/*
 * Round-trips registration data through CriptoBI. The test writes RB1/RB2 file pairs for the
 * employer, the employees and the biometric templates of one employer. It then imports the
 * employee and biometric files into a second employer and checks that one employee, with its CPF
 * and template, arrives. Errors are picked up only through the OnNotificarCripto event.
 */
using System.Collections.Generic;
using System.IO;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class CriptoBITests
    {
        [Fact]
        public void ArquivosDeCadastro_GeradosEImportadosEmOutroEmpregador()
        {
            BancoTeste.UsarSqlite();
            string pasta = Programas.PastaTemporaria();
            var origem = EmpregadorTests.NovoEmpregador("11.222.333/0001-81", "0");
            var comCpf = EmpregadoTests.NovoEmpregado(origem.EmpregadorId, "012345678901", "52998224725");
            EmpregadoTests.NovoEmpregado(origem.EmpregadorId, "000000002222", "");
            new TemplateBio().InserirTemplatesBio(new List<Ent.TemplatesBio>
                { new Ent.TemplatesBio { EmpregadoID = comCpf.EmpregadoId, EmpregadorID = origem.EmpregadorId, IdBiometrico = 5, TipoTemplate = 2, Template1 = "A" } });

            var cripto = new CriptoBI { Objempregador = origem };
            string erro = null;
            cripto.OnNotificarCripto += (s, e) => { if (e.Status == (int)NotificarEventArgsCripto.EnumMsgCripto.ERRO) erro = e.Texto; };
            foreach (int tipo in new[] { CriptoBI.TipoEmpregador, CriptoBI.TipoEmpregados, CriptoBI.TipoBiometria })
            {
                cripto.TipoExportacao = tipo;
                // Type files are named "T" plus the type value. The import below reads T1 for the
                // employer and T2 for employees. The biometric name keeps a {0} placeholder that
                // GerarDados fills, since the import reads BIO_LFD.RB2.
                string nome = Path.Combine(pasta, tipo == CriptoBI.TipoBiometria ? "BIO_{0}" : "T" + tipo);
                Assert.True(cripto.GerarDados(nome + ".RB1", nome + ".RB2"));
            }
            Assert.Equal("11.222.333/0001-81", cripto.RecuperarRB1Empregador(Path.Combine(pasta, "T1.RB1")).Cnpj);

            var destino = EmpregadorTests.NovoEmpregador("99.888.777/0001-66", "0");
            cripto.Objempregador = destino;
            cripto.ImportarDados(Path.Combine(pasta, "T2.RB2"), 0);
            cripto.ImportarDados(Path.Combine(pasta, "BIO_LFD.RB2"), 0);
            Assert.Null(erro);

            // Only one of the two source employees comes back under the new employer, and it is
            // the one with the CPF.
            var importado = Assert.Single(new Empregado().PesquisarListaEmpregadosPorEmpregador(destino.EmpregadorId));
            Assert.Equal("52998224725", importado.Cpf);
            Assert.True(new TemplateBio().EmpregadoTemTamplates(importado));
        }
    }
}
