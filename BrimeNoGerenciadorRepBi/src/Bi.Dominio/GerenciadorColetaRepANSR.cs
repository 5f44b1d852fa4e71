using System;
using BrimeNo.GerenciadorRep.Bi.Entidade.AFD;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Busca no REP o registro de um NSR (SolicitaRegistroDoNsr) para retomar a coleta do REP-A: avisa
    /// por OnNotificarColetaParaRepA se o registro existe e a posição de memória dele (no formato de
    /// GerenciadorColetaAFDRepPlus.PosMem671). NSR 0 (nada coletado ainda) é o início da memória.
    /// </summary>
    public class GerenciadorColetaRepANSR : TarefaAbstrata
    {
        private int _nsr;

        public GerenciadorColetaRepANSR(RepBase rep) : base(rep)
        {
        }

        public event EventHandler<NotificarRegistroDoNsrSolicitadoRepAEventArgs> OnNotificarColetaParaRepA;

        public static GerenciadorColetaRepANSR getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorColetaRepANSR(rep));
        }

        public void SolicitaRegistroDoNsr(int nsr)
        {
            _nsr = nsr;
        }

        protected override void Processar()
        {
            ClienteRep cliente = Conectar();
            NotificarProgresso("Buscando o NSR " + _nsr + " no REP...");
            bool encontrado = _nsr <= 0 ? PingOk(cliente) : cliente.LerRegistroNsr(_nsr) != null;
            string posicao = GerenciadorColetaAFDRepPlus.PosicaoMemoria(Math.Max(_nsr, 1));
            Disparar(OnNotificarColetaParaRepA, new NotificarRegistroDoNsrSolicitadoRepAEventArgs(RepId,
                encontrado ? ResultadoBuscaRegistroNsr.RegistroEncontrado : ResultadoBuscaRegistroNsr.RegistroNaoEncontrado, posicao));
            if (encontrado)
                Concluir("NSR " + _nsr + " localizado no REP.");
            else
                Falhar("O REP não tem o NSR " + _nsr + ".");
        }

        private static bool PingOk(ClienteRep cliente)
        {
            cliente.Ping();
            return true;
        }
    }
}
