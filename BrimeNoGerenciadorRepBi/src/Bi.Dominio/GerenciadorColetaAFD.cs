using System;
using System.Collections.Generic;
using System.Net.Sockets;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Coleta do AFD do REP: lê os registros a partir do NSR seguinte ao último guardado
    /// (RepAFD), em lotes, e grava cada lote na tabela de AFD do REP (ou na ColetaAFD unificada)
    /// com o NSR. Avisa o início (OnNotificarInicioColeta), o total gravado a cada lote
    /// (OnNotificarBilhetesProcessadosParaUsuario) e, quando o REP derruba a conexão no meio,
    /// OnNotificarConexaoEncerrada antes da falha. coletaManual distingue a coleta pedida pelo
    /// usuário (intervalo 0 no aviso de início) da automática.
    /// </summary>
    public class GerenciadorColetaAFD : TarefaAbstrata
    {
        /// <summary>Registros pedidos ao REP por vez.</summary>
        public const int RegistrosPorLote = 200;

        public GerenciadorColetaAFD(RepBase rep) : base(rep)
        {
        }

        public bool coletaManual { get; set; }

        public event EventHandler<NotificarInicioColetaEventArgs> OnNotificarInicioColeta;
        public event EventHandler<NotificarTotBilhetesParaUsuarioEventArgs> OnNotificarBilhetesProcessadosParaUsuario;
        public event EventHandler<NotificarParaUsuarioEventArgs> OnNotificarConexaoEncerrada;

        public static GerenciadorColetaAFD getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorColetaAFD(rep));
        }

        protected override void Processar()
        {
            Entidade.RepAFD repAFD = RepAFD.PesquisarRepAFDPorREP(RepId);
            ClienteRep cliente = Conectar();
            int intervalo = 0;
            if (!coletaManual)
            {
                Entidade.ColetaAutomatica coleta = ColetaAutomatica.PesquisarColetaAutomatica();
                intervalo = coleta == null ? 0 : coleta.ColetaAutoIntervaloS;
            }
            AvisarInicioColeta(intervalo);
            NotificarProgresso("Coletando registros a partir do NSR " + (repAFD.ultimoNSR + 1) + "...");

            int total;
            try
            {
                total = Coletar(cliente, repAFD.ultimoNSR + 1, repAFD);
            }
            catch (SocketException ex)
            {
                if (!Encerrada && (ex.SocketErrorCode == SocketError.Shutdown || ex.SocketErrorCode == SocketError.ConnectionReset))
                    NotificarEm(OnNotificarConexaoEncerrada, MensagemErro(ex), EnumEstadoNotificacaoParaUsuario.OcultaInformacoes, EnumEstadoResultadoFinalProcesso.Nenhum);
                throw;
            }
            Concluir(total == 0 ? "Nenhum registro novo no REP." : total + " registro(s) coletado(s).");
        }

        protected void AvisarInicioColeta(int intervalo)
        {
            Disparar(OnNotificarInicioColeta, new NotificarInicioColetaEventArgs(RepId, intervalo));
        }

        /// <summary>Lê os lotes a partir do NSR dado até o REP não ter mais registros; devolve quantos foram lidos.</summary>
        protected int Coletar(ClienteRep cliente, int nsrInicial, Entidade.RepAFD repAFD)
        {
            int total = 0;
            int proximo = nsrInicial;
            Da.RegistroAFD gravacao = new Da.RegistroAFD();
            while (!Encerrada)
            {
                List<RegistroRep> lidos = cliente.ColetarAFD(proximo, RegistrosPorLote);
                if (lidos.Count == 0)
                    break;
                List<Entidade.RegistroAFD> registros = DadosDoRep.ParaRegistros(lidos, _rep.CpfResponsavel);
                Tratar(registros, repAFD, gravacao);
                total += registros.Count;
                proximo = lidos[lidos.Count - 1].Nsr + 1;
                Disparar(OnNotificarBilhetesProcessadosParaUsuario, new NotificarTotBilhetesParaUsuarioEventArgs(RepId, total.ToString()));
            }
            return total;
        }

        /// <summary>Guarda o lote lido na tabela de AFD do REP.</summary>
        protected virtual void Tratar(List<Entidade.RegistroAFD> registros, Entidade.RepAFD repAFD, Da.RegistroAFD gravacao)
        {
            gravacao.GravarRegistros(repAFD, registros);
        }
    }
}
