using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Tipo da placa biométrica (FIM) do REP: 0 padrão, 1 Cama, 2 Sagem.
    /// </summary>
    public class NotificarTipoPlacaFIMEventArgs : EventArgs
    {
        public NotificarTipoPlacaFIMEventArgs(int tipoPlacaFim, int repId)
        {
            TipoPlacaFim = tipoPlacaFim;
            this.repId = repId;
        }

        public int TipoPlacaFim { get; set; }
        public int repId { get; set; }
    }
}
