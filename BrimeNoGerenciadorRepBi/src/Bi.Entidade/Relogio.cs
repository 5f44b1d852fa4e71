using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Horário de verão de uma configuração de REP; 01/01/1900 01:01:01 = não definido.
    /// </summary>
    public class Relogio
    {
        public int ConfiguracaoId { get; set; }
        public DateTime InicioHorVerao { get; set; }
        public DateTime FimHorVerao { get; set; }
    }
}
