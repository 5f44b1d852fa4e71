using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Empregador: documento (CNPJ ou CPF, conforme isCnpj), CEI, razão social e os REPs
    /// associados a ele.
    /// </summary>
    public partial class Empregador
    {
        public Empregador()
        {
        }

        public int EmpregadorId { get; set; }
        public string RazaoSocial { get; set; } = string.Empty;
        public string EmpregadorDesc { get; set; } = string.Empty;
        public string Cnpj { get; set; } = string.Empty;
        public string Cpf { get; set; } = string.Empty;
        /// <summary>true: o documento do empregador é o CNPJ; false: o CPF.</summary>
        public bool isCnpj { get; set; }
        public string Cei { get; set; } = string.Empty;
        public string Local { get; set; } = string.Empty;
        public string ConvencaoColetiva { get; set; } = string.Empty;
        /// <summary>Código da empresa usado no arquivo customizado.</summary>
        public int Empresa { get; set; }
        public int EmpregadorIdSenior { get; set; }

        /// <summary>REPs do empregador.</summary>
        public SortableBindingList<RepBase> ListaRep { get; set; } = new SortableBindingList<RepBase>();

        /// <summary>
        /// Texto mostrado nas listas de seleção de empregador.
        /// </summary>
        public override string ToString()
        {
            return RazaoSocial;
        }
    }
}
