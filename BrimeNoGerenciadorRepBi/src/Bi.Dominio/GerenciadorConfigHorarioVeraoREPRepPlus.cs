/*
 * Sends a Rep Plus the daylight saving period of the REP's configuration. The dates come from
 * GerenciadorConfigGeraisREP.HorarioVerao, and GerenciadorConfigGeraisREP.EnviarHorarioVerao
 * writes them only when they differ from those the REP already holds.
 */
using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Envia ao Rep Plus o horário de verão da configuração do REP (01/01/1900 = sem horário de verão).</summary>
    public class GerenciadorConfigHorarioVeraoREPRepPlus : TarefaAbstrata
    {
        public GerenciadorConfigHorarioVeraoREPRepPlus(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorConfigHorarioVeraoREPRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigHorarioVeraoREPRepPlus(rep));
        }

        protected override void Processar()
        {
            DateTime inicio, fim;
            GerenciadorConfigGeraisREP.HorarioVerao(DadosDoRep.Cadastro(RepId).ConfiguracaoId, out inicio, out fim);
            BrimeNo.Rep.ClienteRep cliente = Conectar();
            NotificarProgresso("Enviando horário de verão...");
            // False means the REP already had both dates. Otherwise a start year of 1900, the date
            // HorarioVerao sets when no period is defined, is reported as turning daylight saving
            // off.
            if (!GerenciadorConfigGeraisREP.EnviarHorarioVerao(cliente, inicio, fim))
                Concluir("Sem alterações para enviar.");
            else if (inicio.Year <= 1900)
                Concluir("Horário de verão desativado.");
            else
                Concluir("Horário de verão enviado: " + inicio.ToString("dd/MM/yyyy") + " a " + fim.ToString("dd/MM/yyyy") + ".");
        }
    }
}
