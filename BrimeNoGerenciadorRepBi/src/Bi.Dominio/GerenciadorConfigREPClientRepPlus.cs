namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>O teste de comunicação e o modo REP client do Rep Plus.</summary>
    public class GerenciadorConfigREPClientRepPlus : GerenciadorConfigREPClient
    {
        public GerenciadorConfigREPClientRepPlus(RepBase rep) : base(rep)
        {
        }

        public new static GerenciadorConfigREPClientRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigREPClientRepPlus(rep));
        }
    }
}
