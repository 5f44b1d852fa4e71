using System;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// O envio do empregador ao Rep Plus. Antes de enviar, lê o empregador gravado no REP e, se
    /// for outro (outro CNPJ/CPF), avisa por OnNotificarParaUsuarioEmpregadorREPDiferente: o envio
    /// dos empregados deve então tirar do REP os empregados do empregador anterior.
    /// </summary>
    public class GerenciadorConfigEmpregadorRepPlus : GerenciadorConfigEmpregador
    {
        public GerenciadorConfigEmpregadorRepPlus(RepBase rep) : base(rep)
        {
        }

        public event EventHandler<NotificarParaUsuarioEmpregadorREPDiferenteEventArgs> OnNotificarParaUsuarioEmpregadorREPDiferente;

        public new static GerenciadorConfigEmpregadorRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigEmpregadorRepPlus(rep));
        }

        protected override void AntesDeEnviar(ClienteRep cliente, Entidade.Empregador empregador)
        {
            EmpregadorRep gravado = cliente.LerEmpregador();
            EmpregadorRep novo = DadosDoRep.ParaRelogio(empregador);
            bool diferente = gravado != null && DadosDoRep.Digitos(gravado.Identificador).TrimStart('0') != novo.Identificador.TrimStart('0');
            Disparar(OnNotificarParaUsuarioEmpregadorREPDiferente, new NotificarParaUsuarioEmpregadorREPDiferenteEventArgs(RepId, diferente,
                diferente ? "O REP tinha outro empregador (" + gravado.Identificador + ")." : string.Empty));
        }
    }
}
