/*
 * Processar first resets both results and then connects. It reads the employer and then every
 * employee from the REP, copying each one onto a new entity, with each missing text turned into an
 * empty string. Only after every employee has been converted does it publish both results through
 * the properties. If a read fails midway, Empregador stays null and Empregados stays empty, so the
 * caller never sees a partial list.
 */
using System.Collections.Generic;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Recebimento dos cadastros gravados num REP da linha Rep Plus: lê o empregador e os
    /// empregados do REP e os deixa em Empregador e Empregados (como entidades, sem ids) para a
    /// tela gravá-los na base. O cartão do empregado é o primeiro que o REP tem.
    /// </summary>
    public class GerenciadorReceberCadastrosRepPlus : TarefaAbstrata
    {
        public GerenciadorReceberCadastrosRepPlus(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorReceberCadastrosRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorReceberCadastrosRepPlus(rep));
        }

        public Entidade.Empregador Empregador { get; private set; }

        public List<Entidade.Empregado> Empregados { get; private set; }

        protected override void Processar()
        {
            Empregador = null;
            Empregados = new List<Entidade.Empregado>();
            ClienteRep cliente = Conectar();

            EmpregadorRep empregadorRep = cliente.LerEmpregador();
            Entidade.Empregador empregador = new Entidade.Empregador();
            // TipoIdentificador 1 means CNPJ. Any other value fills Cpf instead, and only one of
            // the two documents is set.
            empregador.isCnpj = empregadorRep.TipoIdentificador == 1;
            if (empregador.isCnpj)
                empregador.Cnpj = empregadorRep.Identificador ?? string.Empty;
            else
                empregador.Cpf = empregadorRep.Identificador ?? string.Empty;
            empregador.Cei = empregadorRep.Cei ?? string.Empty;
            empregador.RazaoSocial = empregadorRep.RazaoSocial ?? string.Empty;
            empregador.Local = empregadorRep.Local ?? string.Empty;

            List<Entidade.Empregado> empregados = new List<Entidade.Empregado>();
            foreach (EmpregadoRep empregadoRep in cliente.LerEmpregados())
            {
                Entidade.Empregado empregado = new Entidade.Empregado();
                empregado.Pis = empregadoRep.Pis ?? string.Empty;
                empregado.Cpf = empregadoRep.Cpf ?? string.Empty;
                empregado.Nome = empregadoRep.Nome ?? string.Empty;
                empregado.NomeExibicao = empregado.Nome;
                ulong cartao;
                // Only the first card is used, and only if it parses as an unsigned number. For
                // example, a first card "12AB" leaves Cartao at the entity's default, as does an
                // empty card list.
                if (empregadoRep.Cartoes.Count > 0 && ulong.TryParse(empregadoRep.Cartoes[0], out cartao))
                    empregado.Cartao = cartao;
                empregado.Senha = empregadoRep.Senha ?? string.Empty;
                empregado.VerificaBiometria = empregadoRep.VerificaBiometria;
                empregados.Add(empregado);
            }

            // Both results are assigned together here, after the loop has finished.
            Empregador = empregador;
            Empregados = empregados;
            Concluir("Cadastros recebidos: " + empregados.Count + " empregado(s).");
        }
    }
}
