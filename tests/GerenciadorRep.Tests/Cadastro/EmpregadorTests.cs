/*
 * Tests the employer rules of the domain Empregador. CNPJ and CPF must be unique unless the record
 * is the one being edited, a repeated CNPJ is accepted under another CEI, and deleting an employer
 * also removes its employees, templates and groups. The CNPJ test runs on both databases.
 */
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class EmpregadorTests
    {
        /// <summary>
        /// Inserts a CNPJ employer and returns it with EmpregadorId filled by the insert. Other
        /// test classes reuse it.
        /// </summary>
        internal static Ent.Empregador NovoEmpregador(string cnpj, string cei)
        {
            var empregador = new Ent.Empregador { RazaoSocial = "ACME " + cnpj, EmpregadorDesc = "ACME", Cnpj = cnpj, isCnpj = true, Cei = cei };
            new Empregador().InserirEmpregador(empregador);
            return empregador;
        }

        [Theory]
        [InlineData("sqlite")]
        [InlineData("postgresql")]
        public void CnpjRepetido_RecusadoSalvoOutroCei(string banco)
        {
            BancoTeste.Usar(banco);
            var dominio = new Empregador();
            var gravado = NovoEmpregador("11.222.333/0001-81", "00000000000000");

            // Same CNPJ and same CEI as the stored row: the CNPJ exists, and VerificaMultiploCEI
            // is false.
            var novo = new Ent.Empregador { Cnpj = gravado.Cnpj, isCnpj = true, Cei = "00000000000000" };
            Assert.True(dominio.ExisteCnpj(novo));
            Assert.False(dominio.VerificaMultiploCEI(novo));
            novo.Cei = "12345678901234";
            // VerificaMultiploCEI turns true only once the CEI differs from the stored one.
            Assert.True(dominio.VerificaMultiploCEI(novo));

            // The employer itself, when edited, is no duplicate.
            Assert.False(dominio.ExisteCnpj(gravado));
            Assert.Equal("ACME 11.222.333/0001-81", dominio.PesquisarEmpregadorPorID(gravado.EmpregadorId).RazaoSocial);
        }

        [Fact]
        public void CpfRepetido_Recusado()
        {
            BancoTeste.UsarSqlite();
            var dominio = new Empregador();
            var gravado = new Ent.Empregador { RazaoSocial = "Maria", Cpf = "529.982.247-25", isCnpj = false, Cei = "0" };
            dominio.InserirEmpregador(gravado);

            // CPFs are compared as written, punctuation included. A different CPF does not match.
            Assert.True(dominio.ExisteCpf(new Ent.Empregador { Cpf = "529.982.247-25" }));
            Assert.False(dominio.ExisteCpf(gravado));
            Assert.False(dominio.ExisteCpf(new Ent.Empregador { Cpf = "111.444.777-35" }));
        }

        [Fact]
        public void ExcluirEmpregador_LevaEmpregadosDigitaisEGrupos()
        {
            BancoTeste.UsarSqlite();
            var empregador = NovoEmpregador("1", "0");
            var empregado = EmpregadoTests.NovoEmpregado(empregador.EmpregadorId, "012345678901", "");
            new TemplateBio().InserirTemplatesBio(new System.Collections.Generic.List<Ent.TemplatesBio>
                { new Ent.TemplatesBio { EmpregadoID = empregado.EmpregadoId, EmpregadorID = empregador.EmpregadorId, IdBiometrico = 7, TipoTemplate = 2 } });
            GrupoRepBI.InserirGrupoRep(new Ent.GrupoRep { nomeGrupo = "A", empregadorId = empregador.EmpregadorId });

            // One employer row is deleted. The asserts below show its employees, templates and
            // groups go with it.
            Assert.Equal(1, new Empregador().ExcluirEmpregador(empregador, System.Data.CommandType.Text));
            Assert.Empty(new Empregado().PesquisarListaEmpregadosPorEmpregador(empregador.EmpregadorId));
            Assert.False(new TemplateBio().EmpregadoTemTamplates(empregado));
            Assert.Empty(GrupoRepBI.PesquisarGrupoPorEmpregador(empregador.EmpregadorId));
        }
    }
}
