using System.Collections.Generic;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Envia ao REP os empregados do empregador do REP (inclusões e alterações; o REP anota um
    /// registro tipo 5 por mudança) e tira do REP os que não estão mais no cadastro. Termina com a
    /// quantidade de empregados alterados e excluídos; as pendências de envio dos empregados a este
    /// REP (StatusAtualizacao) são baixadas.
    /// </summary>
    public class GerenciadorConfigEmpregados : TarefaAbstrata
    {
        public GerenciadorConfigEmpregados()
        {
        }

        public GerenciadorConfigEmpregados(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorConfigEmpregados getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigEmpregados(rep));
        }

        /// <summary>Empregados do REP que não estão no cadastro são excluídos dele.</summary>
        protected virtual bool Sincronizar
        {
            get { return true; }
        }

        /// <summary>Verificação biométrica enviada aos empregados que a têm no cadastro.</summary>
        protected virtual bool VerificaBiometria
        {
            get { return true; }
        }

        protected override void Processar()
        {
            Entidade.Empregador empregador = DadosDoRep.EmpregadorDoRep(RepId);
            List<Entidade.Empregado> cadastro = new Empregado().PesquisarListaEmpregadosPorEmpregador(empregador.EmpregadorId);
            List<string> excluir = new List<string>();
            foreach (Entidade.StatusAtualizacao pendente in new StatusAtualizacao().PesquisarTodosStatusAtualizacaoNoBD(empregador.EmpregadorId))
            {
                if (pendente.RepId == RepId && pendente.TipoAtualizacao == "E")
                    excluir.Add(DadosDoRep.Digitos(string.IsNullOrEmpty(pendente.Pis) ? pendente.Cpf : pendente.Pis));
            }

            ClienteRep cliente = Conectar();
            if (Sincronizar)
            {
                foreach (EmpregadoRep noRelogio in cliente.LerEmpregados())
                {
                    if (!cadastro.Exists(e => DadosDoRep.MesmoEmpregado(noRelogio, e.Pis, e.Cpf)))
                        excluir.Add(noRelogio.Identificacao);
                }
            }

            int excluidos = 0;
            if (excluir.Count > 0)
            {
                NotificarProgresso("Excluindo " + excluir.Count + " empregado(s) do REP...");
                excluidos = cliente.ExcluirEmpregados(excluir);
            }

            List<EmpregadoRep> enviar = new List<EmpregadoRep>();
            foreach (Entidade.Empregado empregado in cadastro)
                enviar.Add(DadosDoRep.ParaRelogio(empregado, VerificaBiometria));
            NotificarProgresso("Enviando " + enviar.Count + " empregado(s)...");
            int alterados = enviar.Count > 0 ? cliente.EnviarEmpregados(enviar) : 0;

            new StatusAtualizacao().ExluirStatusAtualizacaoNoBDByRepId(RepId);
            if (alterados == 0 && excluidos == 0)
                Concluir("Sem alterações para enviar.");
            else
                Concluir("Enviado com sucesso. " + alterados + " empregado(s) incluído(s) ou alterado(s), " + excluidos + " excluído(s).");
        }
    }
}
