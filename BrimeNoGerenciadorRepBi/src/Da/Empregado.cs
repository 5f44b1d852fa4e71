using System;
using System.Data;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Da
{
    /// <summary>
    /// Associa um usuário biométrico lido de um REP ao empregado do seu empregador
    /// (UsuarioBio.EmpregadorID): pelo PIS, pelo CPF ou, nos modelos que identificam a digital
    /// pelo cartão, pelo cartão igual ao IdBiometria. Devolve uma cópia do usuário com o id, o
    /// nome, o PIS e o CPF do empregado achado (EmpregadoId 0 quando nenhum confere).
    /// </summary>
    public class Empregado
    {
        public UsuarioBio AssociarEmpregadoBioPorPis(UsuarioBio usuarioBio)
        {
            return Associar("Pis", usuarioBio.Pis ?? "", usuarioBio);
        }

        public UsuarioBio AssociarEmpregadoBioPorCpf(UsuarioBio usuarioBio)
        {
            return Associar("Cpf", usuarioBio.Cpf ?? "", usuarioBio);
        }

        public UsuarioBio AssociarEmpregadoBio(UsuarioBio usuarioBio)
        {
            return Associar("Cartao", usuarioBio.IdBiometria.ToString(), usuarioBio);
        }

        private static UsuarioBio Associar(string coluna, string valor, UsuarioBio usuarioBio)
        {
            UsuarioBio associado = new UsuarioBio();
            associado.Id = usuarioBio.Id;
            associado.EmpregadorID = usuarioBio.EmpregadorID;
            associado.Nome = usuarioBio.Nome;
            associado.Pis = usuarioBio.Pis;
            associado.Cpf = usuarioBio.Cpf;
            associado.Senha = usuarioBio.Senha;
            associado.IdBiometria = usuarioBio.IdBiometria;
            associado.IdResultado = usuarioBio.IdResultado;
            associado.Status = usuarioBio.Status;
            associado.Template1 = usuarioBio.Template1;
            associado.Template2 = usuarioBio.Template2;
            associado.TipoTemplate = usuarioBio.TipoTemplate;
            associado.Selecionado = usuarioBio.Selecionado;

            if (valor == "")
                return associado;

            DataTable tabela = BancoDados.Consultar(
                "SELECT EmpregadoId, Nome, Pis, Cpf FROM Empregado WHERE " + coluna + " = @p0 AND EmpregadorId = @p1 ORDER BY EmpregadoId",
                valor, usuarioBio.EmpregadorID);
            if (tabela.Rows.Count > 0)
            {
                DataRow linha = tabela.Rows[0];
                associado.EmpregadoId = Convert.ToInt32(linha["EmpregadoId"]);
                associado.Nome = Convert.ToString(linha["Nome"]);
                associado.Pis = Convert.ToString(linha["Pis"]);
                associado.Cpf = Convert.ToString(linha["Cpf"]);
            }
            return associado;
        }
    }
}
