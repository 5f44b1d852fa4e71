using BrimeNo.SeniorEntity;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    public partial class Empregador
    {
        /// <summary>
        /// Empregador do REP enviado pelo driver Senior: razão social (também a descrição), CNPJ
        /// ou CPF conforme o tipo do documento, CEI, local do REP e o id Senior do empregador.
        /// </summary>
        public Empregador(ManagerDevice device)
        {
            EmpregadorIdSenior = device.EmployerId;
            RazaoSocial = device.EmployerName;
            EmpregadorDesc = device.EmployerName;
            isCnpj = device.EmployerDocumentType == 1;
            if (isCnpj)
                Cnpj = device.EmployerDocument;
            else
                Cpf = device.EmployerDocument;
            Cei = device.EmployerCEI;
            Local = device.Location;
        }
    }
}
