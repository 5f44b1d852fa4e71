using System;
using System.Collections.Generic;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Coleta de bilhetes: lê do REP os registros a partir do NSR seguinte ao último bilhete
    /// guardado e guarda as marcações (tipo 3) na tabela de bilhetes (Marcacao). TotBilhetesRecebidos
    /// é o total de registros lidos; com foramEncontradosBilhetes a contagem continua a de antes.
    /// </summary>
    public class GerenciadorColeta : TarefaAbstrata
    {
        private uint _ultimoNsr;

        public GerenciadorColeta()
        {
        }

        public GerenciadorColeta(RepBase rep) : base(rep)
        {
        }

        public int TotBilhetesRecebidos { get; private set; }

        public event EventHandler<NotificarTotBilhetesParaUsuarioEventArgs> OnNotificarBilhetesProcessadosParaUsuario;

        public static GerenciadorColeta getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorColeta(rep));
        }

        public void IniciarProcesso(bool foramEncontradosBilhetes, uint ultimoNsr)
        {
            _ultimoNsr = ultimoNsr;
            if (!foramEncontradosBilhetes)
                TotBilhetesRecebidos = 0;
            IniciarProcesso();
        }

        protected override void Processar()
        {
            ClienteRep cliente = Conectar();
            NotificarProgresso("Coletando bilhetes a partir do NSR " + (_ultimoNsr + 1) + "...");
            Marcacao marcacao = new Marcacao();
            int proximo = (int)_ultimoNsr + 1;
            int lidosAgora = 0;
            while (!Encerrada)
            {
                List<RegistroRep> lidos = cliente.ColetarAFD(proximo, GerenciadorColetaAFD.RegistrosPorLote);
                if (lidos.Count == 0)
                    break;
                marcacao.GravarBilhetes(RepId, DadosDoRep.ParaRegistros(lidos, string.Empty));
                lidosAgora += lidos.Count;
                TotBilhetesRecebidos += lidos.Count;
                proximo = lidos[lidos.Count - 1].Nsr + 1;
                Disparar(OnNotificarBilhetesProcessadosParaUsuario, new NotificarTotBilhetesParaUsuarioEventArgs(RepId, TotBilhetesRecebidos.ToString()));
            }
            Concluir(lidosAgora == 0 ? "Nenhum bilhete novo no REP." : lidosAgora + " bilhete(s) coletado(s).");
        }
    }
}
