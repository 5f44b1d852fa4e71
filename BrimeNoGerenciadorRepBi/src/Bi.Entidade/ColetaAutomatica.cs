using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Configuração da coleta automática de AFD (linha única): coleta por intervalo, coleta
    /// programada em até quatro horários ("HH:mm") e a máquina que coleta.
    /// </summary>
    public class ColetaAutomatica
    {
        public bool ColetaAutoHabilitada { get; set; }
        public bool ColetaProgHabilitada { get; set; }

        /// <summary>
        /// Intervalo escolhido, na ordem da lista da tela deslocada de um: 0 = 10 minutos, de 5 em
        /// 5 minutos até 9 = 55 minutos, 10 = 1 hora, de meia em meia hora até 24 = 8 horas,
        /// 25 = instantânea (coleta a cada passagem) e 26 = 3 minutos.
        /// </summary>
        public int ColetaAutoIntervaloIndex { get; set; }

        /// <summary>
        /// O intervalo de ColetaAutoIntervaloIndex em segundos (0 na coleta instantânea; um índice
        /// fora da lista vale 10 minutos).
        /// </summary>
        public int ColetaAutoIntervaloS
        {
            get
            {
                int indice = ColetaAutoIntervaloIndex;
                if (indice == 25)
                    return 0;
                if (indice == 26)
                    return 3 * 60;
                if (indice >= 10 && indice <= 24)
                    return (60 + (indice - 10) * 30) * 60;
                if (indice >= 0 && indice <= 9)
                    return (10 + indice * 5) * 60;
                return 10 * 60;
            }
        }

        public DateTime ColetaAutoUltimaColeta { get; set; }
        public string ColetaProgHorario1 { get; set; } = string.Empty;
        public string ColetaProgHorario2 { get; set; } = string.Empty;
        public string ColetaProgHorario3 { get; set; } = string.Empty;
        public string ColetaProgHorario4 { get; set; } = string.Empty;

        /// <summary>Única máquina que coleta; vazio = qualquer máquina.</summary>
        public string NomeMaquina { get; set; } = string.Empty;
        /// <summary>A coleta fica a cargo do serviço.</summary>
        public bool Servidor { get; set; }
        public bool GerarArquivoAFD { get; set; }
        public bool GerarLog { get; set; }
        public bool VerificarStatusPapel { get; set; }
    }
}
