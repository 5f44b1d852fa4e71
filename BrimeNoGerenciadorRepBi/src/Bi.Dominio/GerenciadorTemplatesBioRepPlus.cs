namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Digitais no Rep Plus com placa padrão ou Cama (ModeloFim 1 grava na tabela Cama).</summary>
    public class GerenciadorTemplatesBioRepPlus : TarefasBioAbstract
    {
        public GerenciadorTemplatesBioRepPlus(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorTemplatesBioRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorTemplatesBioRepPlus(rep));
        }

        protected override int Placa
        {
            get { return _rep.ModeloFim == 1 ? 1 : 0; }
        }
    }
}
