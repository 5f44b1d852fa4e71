namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Grupo de REPs de um empregador.
    /// </summary>
    public class GrupoRep
    {
        public int grupoID { get; set; }
        public string nomeGrupo { get; set; } = string.Empty;
        public string descGrupo { get; set; } = string.Empty;
        public int empregadorId { get; set; }

        /// <summary>
        /// Texto mostrado nas listas de seleção de grupo.
        /// </summary>
        public override string ToString()
        {
            return nomeGrupo;
        }
    }
}
