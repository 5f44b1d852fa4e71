namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>A coleta de bilhetes do Rep Plus (as marcações vêm do AFD, como nos demais REPs).</summary>
    public class GerenciadorColetaRepPlus : GerenciadorColeta
    {
        public GerenciadorColetaRepPlus(RepBase rep) : base(rep)
        {
        }

        public new static GerenciadorColetaRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorColetaRepPlus(rep));
        }
    }
}
