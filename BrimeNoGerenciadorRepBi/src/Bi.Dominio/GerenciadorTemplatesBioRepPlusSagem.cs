/*
 * Biometric task for the Rep Plus that differs from the other Rep Plus task only in Placa. Here
 * Placa is fixed at 2, whatever the REP's ModeloFim.
 */
namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Digitais no Rep Plus com placa Sagem (tabela Sagem).</summary>
    public class GerenciadorTemplatesBioRepPlusSagem : TarefasBioAbstract
    {
        public GerenciadorTemplatesBioRepPlusSagem(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorTemplatesBioRepPlusSagem getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorTemplatesBioRepPlusSagem(rep));
        }

        protected override int Placa
        {
            get { return 2; }
        }
    }
}
