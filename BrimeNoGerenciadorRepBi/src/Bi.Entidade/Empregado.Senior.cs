using BrimeNo.SeniorEntity;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    public partial class Empregado
    {
        /// <summary>
        /// Empregado a partir de uma pessoa do driver Senior: PersonId, PIS, nome (também o de
        /// exibição), o primeiro cartão e a senha de teclado.
        /// </summary>
        public Empregado(Person pessoa)
        {
            PersonId = pessoa.PersonId;
            Pis = pessoa.PIS;
            Nome = pessoa.Name;
            NomeExibicao = pessoa.Name;
            if (pessoa.Cards.Count > 0)
                Cartao = pessoa.Cards[0];
            Senha = pessoa.Password;
        }
    }
}
