using BrimeNo.SeniorEntity;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    public partial class RepBase
    {
        /// <summary>
        /// REP enviado pelo driver Senior (dispositivo gerenciador): conexão, número, modelo, série,
        /// local e os ids Senior do REP e do seu empregador.
        /// </summary>
        public RepBase(ManagerDevice device)
        {
            RepIdSenior = device.DeviceID;
            EmpregadorIdSenior = device.EmployerId;
            Desc = device.Description;
            Ip = device.IPAddress;
            Porta = device.Port;
            Numero = device.TerminalNumber;
            TerminalId = device.TerminalType;
            Serial = device.SerialNumber;
            Local = device.Location;
        }
    }
}
