using System;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Acerta o relógio do REP pela hora deste computador; o REP anota o registro tipo 4 (hora
    /// antes e depois) no AFD. A mensagem final traz a hora gravada.
    /// </summary>
    public class GerenciadorRelogio : TarefaAbstrata
    {
        public GerenciadorRelogio(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorRelogio getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorRelogio(rep));
        }

        protected override void Processar()
        {
            ClienteRep cliente = Conectar();
            NotificarProgresso("Atualizando relógio...");
            DateTime agora = DateTime.Now;
            cliente.AcertarRelogio(agora);
            Conferir(cliente, agora);
            Concluir("Relógio atualizado: " + agora.ToString("dd/MM/yyyy HH:mm:ss"));
        }

        /// <summary>Conferência depois de acertar, com a conexão aberta.</summary>
        protected virtual void Conferir(ClienteRep cliente, DateTime enviada)
        {
        }
    }
}
