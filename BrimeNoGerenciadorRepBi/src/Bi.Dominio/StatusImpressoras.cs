using System;
using System.Collections.Generic;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Estado do papel dos REPs guardado no banco (StatusPapelDAO) e a tradução do estado que o
    /// REP informa (Instalada, NivelPapelBaixo, SemPapel, PapelEnroscado, TampaAberta...) para os
    /// estados e textos das grades de papel.
    /// </summary>
    public static class StatusImpressoras
    {
        public static List<ResultadoStatusImpressora> PesquisarStatusPapel()
        {
            return new StatusPapelDAO().PesquisarStatusPapel();
        }

        /// <summary>Grava os resultados, cada um no lugar do estado anterior do seu REP.</summary>
        public static void GravaStatusNoBD(List<ResultadoStatusImpressora> resultados)
        {
            new StatusPapelDAO().InserirListaStatusPapel(resultados);
        }

        public static void ExluirStatusRepNoBD(int repId)
        {
            new StatusPapelDAO().ExcluirStatusPapel(repId);
        }

        /// <summary>O estado do Rep Plus pelo nome que o REP informa; Erro para um nome desconhecido.</summary>
        internal static Constantes.STATUS_IMPRESSORA_REP_PLUS EstadoRepPlus(string estadoRep)
        {
            Constantes.STATUS_IMPRESSORA_REP_PLUS estado;
            if (Enum.TryParse((estadoRep ?? string.Empty).Trim(), out estado) && Enum.IsDefined(typeof(Constantes.STATUS_IMPRESSORA_REP_PLUS), estado)
                && estado != Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_INDEFINIDA && estado != Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_VERIFICANDO)
                return estado;
            return Constantes.STATUS_IMPRESSORA_REP_PLUS.Erro;
        }

        /// <summary>O estado equivalente do REP clássico (sem papel, tampa aberta e erros ficam indefinidos).</summary>
        internal static Constantes.STATUS_IMPRESSORA EquivalenteRep(Constantes.STATUS_IMPRESSORA_REP_PLUS estado)
        {
            switch (estado)
            {
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.Instalada:
                    return Constantes.STATUS_IMPRESSORA.Instalada;
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.NivelPapelBaixo:
                    return Constantes.STATUS_IMPRESSORA.NivelPapelBaixo;
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.PapelInclinado:
                    return Constantes.STATUS_IMPRESSORA.PapelInclinado;
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.PapelEnroscado:
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.AguardandoRetirarEnroscado:
                    return Constantes.STATUS_IMPRESSORA.PapelEnroscado;
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_OCUPADA:
                    return Constantes.STATUS_IMPRESSORA.Ocupado;
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_VERIFICANDO:
                    return Constantes.STATUS_IMPRESSORA.IPM_VERIFICANDO;
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.Inativa:
                    return Constantes.STATUS_IMPRESSORA.Power_Off;
                default:
                    return Constantes.STATUS_IMPRESSORA.IPM_INDEFINIDA;
            }
        }

        /// <summary>O texto das grades para o estado.</summary>
        internal static string Mensagem(Constantes.STATUS_IMPRESSORA_REP_PLUS estado)
        {
            switch (estado)
            {
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.Instalada: return "Com Papel";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.NivelPapelBaixo: return "Pouco Papel";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.SemPapel: return "Sem Papel";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.PapelInclinado: return "Papel Inclinado";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.PapelEnroscado: return "Papel Enroscado";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.AguardandoRetirarEnroscado: return "Retirar Papel Enroscado";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.TampaAberta: return "Tampa Aberta";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.NaoInstalada: return "Não Instalada";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.Inativa: return "Inativa";
                case Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_OCUPADA: return "Ocupado";
                default: return "Sem resposta";
            }
        }
    }
}
