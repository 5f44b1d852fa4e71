using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// O REP tinha gravado outro empregador (outro CNPJ/CPF) antes do envio.
    /// </summary>
    public class NotificarParaUsuarioEmpregadorREPDiferenteEventArgs : EventArgs
    {
        public NotificarParaUsuarioEmpregadorREPDiferenteEventArgs(int repId, bool empregadorREPDiferente, string msg)
        {
            RepId = repId;
            EmpregadorREPDiferente = empregadorREPDiferente;
            Msg = msg;
        }

        public int RepId { get; set; }
        public bool EmpregadorREPDiferente { get; set; }
        public string Msg { get; set; }
    }
}
