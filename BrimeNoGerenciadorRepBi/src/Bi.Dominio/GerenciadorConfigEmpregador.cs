using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Envia ao REP o empregador do cadastro (CNPJ ou CPF, CEI, razão social, local); o REP anota o
    /// registro tipo 2 no AFD quando algo mudou. Termina com "Enviado com sucesso." ou, quando o REP
    /// já tinha esse empregador, "Sem alterações para enviar.".
    /// </summary>
    public class GerenciadorConfigEmpregador : TarefaAbstrata
    {
        public GerenciadorConfigEmpregador()
        {
        }

        public GerenciadorConfigEmpregador(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorConfigEmpregador getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigEmpregador(rep));
        }

        protected override void Processar()
        {
            Entidade.Empregador empregador = DadosDoRep.EmpregadorDoRep(RepId);
            ClienteRep cliente = Conectar();
            AntesDeEnviar(cliente, empregador);
            NotificarProgresso("Enviando empregador...");
            int nsr = cliente.EnviarEmpregador(DadosDoRep.ParaRelogio(empregador));
            Concluir(nsr == 0 ? "Sem alterações para enviar." : "Enviado com sucesso.");
        }

        /// <summary>Passo antes do envio, com a conexão aberta.</summary>
        protected virtual void AntesDeEnviar(ClienteRep cliente, Entidade.Empregador empregador)
        {
        }
    }
}
