using System.Collections.Generic;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Empregado de um empregador: identificação (PIS, CPF, matrícula), cartões, senha de
    /// teclado, modo de verificação e as digitais cadastradas.
    /// </summary>
    public partial class Empregado
    {
        public Empregado()
        {
        }

        public int EmpregadoId { get; set; }
        public int EmpregadorId { get; set; }
        public string Nome { get; set; } = string.Empty;
        public string NomeExibicao { get; set; } = string.Empty;
        public string Pis { get; set; } = string.Empty;
        public string Cpf { get; set; } = string.Empty;
        public string Matricula { get; set; } = string.Empty;
        public ulong Cartao { get; set; }
        public ulong CartaoBarras { get; set; }
        public ulong CartaoProx { get; set; }
        public ulong Teclado { get; set; }
        public string Senha { get; set; } = string.Empty;
        public bool VerificaBiometria { get; set; }
        public bool DuplaVerificacao { get; set; }
        /// <summary>Id da pessoa no driver Senior.</summary>
        public string PersonId { get; set; } = string.Empty;
        public bool Processado { get; set; }

        /// <summary>Digitais do empregado.</summary>
        public List<TemplatesBio> Templates { get; set; } = new List<TemplatesBio>();
    }
}
