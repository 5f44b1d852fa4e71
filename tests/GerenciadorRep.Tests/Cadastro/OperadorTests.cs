/*
 * Exercises the operator domain object on the SQLite test database: an operator is inserted, then
 * login, group details, privilege masks and duplicate checks are read back through the same
 * object. One test installs a security principal on the current thread and puts the previous one
 * back in a finally block, so tests that run later on the thread keep their own principal.
 */
using System.Data;
using System.Threading;
using BrimeNo.Framework.Seguranca.Bi;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Cadastro
{
    public class OperadorTests
    {
        [Fact]
        public void Login_AceitoComSenhaCertaRecusadoComErrada()
        {
            BancoTeste.UsarSqlite();
            var dominio = new Operador();
            // Before any insert the check reports no operator, so this test depends on starting
            // with an empty operator table.
            Assert.False(dominio.TemOperador(CommandType.Text));
            var admin = new Ent.Operador { Usuario = "ana", Senha = "1234" };
            admin.GrupoOperador.GrupoOperadorId = 1;
            dominio.InserirOperador(admin, CommandType.Text);
            Assert.True(dominio.TemOperador(CommandType.Text));

            Assert.False(dominio.ValidarLogin(new Ent.Operador { Usuario = "ana", Senha = "errada" }, CommandType.Text));
            var login = new Ent.Operador { Usuario = "ana", Senha = "1234" };
            // A successful login is expected to copy the stored id into the object passed in,
            // which is why its OperadorId must match the inserted one.
            Assert.True(dominio.ValidarLogin(login, CommandType.Text));
            Assert.Equal(admin.OperadorId, login.OperadorId);

            // RecuperarInformacaoOperador fills the group name and privilege masks through the ref
            // parameter; group 1 is expected to be named Administradores and to have bit 12 of the
            // registration mask set.
            dominio.RecuperarInformacaoOperador(ref login, CommandType.Text);
            Assert.Equal("Administradores", login.NomeGrupo);
            Assert.NotEqual(0, login.PrivilegioCadastro & (1L << 12));
        }

        [Fact]
        public void Privilegios_DoGrupoNoPrincipalDaThread()
        {
            BancoTeste.UsarSqlite();
            var dominio = new Operador();
            var consulta = new Ent.Operador { Usuario = "rui", Senha = "9999" };
            consulta.GrupoOperador.GrupoOperadorId = 3;
            dominio.InserirOperador(consulta, CommandType.Text);
            dominio.RecuperarInformacaoOperador(ref consulta, CommandType.Text);

            // SetSegurancaPrincipal returns the principal it replaces; the list order matters
            // because GetItemOperadorInfo(2) below must return the user name, which is the third
            // entry after name and password.
            var anterior = Principal.SetSegurancaPrincipal(
                new System.Collections.Generic.Dictionary<int, string> { { consulta.OperadorId, consulta.NomeGrupo } },
                new System.Collections.Generic.List<string> { consulta.Nome, consulta.Senha, consulta.Usuario, consulta.OperadorId.ToString(), consulta.NomeGrupo },
                consulta.PrivilegioCadastro, consulta.PrivilegioConfiguracao, consulta.PrivilegioComunicacao, consulta.PrivilegiosRelatorio);
            try
            {
                var principal = (Principal)Thread.CurrentPrincipal;
                // Group 3's registration mask is expected to have bit 6 clear and bit 3 set.
                Assert.Equal(0, principal.PrivilegiosCadastro & (1L << 6));
                Assert.NotEqual(0, principal.PrivilegiosCadastro & (1L << 3));
                Assert.Equal("rui", ((Identidade)principal.Identity).GetItemOperadorInfo(2));
            }
            finally
            {
                Thread.CurrentPrincipal = anterior;
            }
        }

        [Fact]
        public void UsuarioRepetidoEAdministradores_Contados()
        {
            BancoTeste.UsarSqlite();
            var dominio = new Operador();
            var ana = new Ent.Operador { Usuario = "ana", Senha = "1234" };
            ana.GrupoOperador.GrupoOperadorId = 1;
            dominio.InserirOperador(ana, CommandType.Text);

            // The check skips the operator's own record: an unsaved object with the same user name
            // clashes, while the saved operator compared with itself does not.
            Assert.True(dominio.ExisteOperador(new Ent.Operador { Usuario = "ana" }, CommandType.Text));
            Assert.False(dominio.ExisteOperador(ana, CommandType.Text));
            // Moving the only administrator to group 2 and saving drops the administrator count
            // from 1 to 0.
            Assert.Equal(1, dominio.TemOperadorAdministrador(ana));
            ana.GrupoOperador.GrupoOperadorId = 2;
            dominio.AtualizarOperador(ana, CommandType.Text);
            Assert.Equal(0, dominio.TemOperadorAdministrador(ana, CommandType.Text));
        }
    }
}
