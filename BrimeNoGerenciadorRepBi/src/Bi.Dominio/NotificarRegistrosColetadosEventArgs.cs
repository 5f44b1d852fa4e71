using System;
using System.Collections.Generic;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Um lote de registros do AFD lido do REP, em ordem de NSR.
    /// </summary>
    public class NotificarRegistrosColetadosEventArgs : EventArgs
    {
        public NotificarRegistrosColetadosEventArgs(int repId, List<Entidade.RegistroAFD> lstResultado)
        {
            RepId = repId;
            LstResultado = lstResultado;
        }

        public int RepId { get; set; }
        public List<Entidade.RegistroAFD> LstResultado { get; set; }
    }
}
