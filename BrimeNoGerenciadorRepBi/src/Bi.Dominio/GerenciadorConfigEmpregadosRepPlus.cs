namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// O envio dos empregados ao Rep Plus. Com enviarSincronizacao (ou quando o REP tinha outro
    /// empregador, EmpregadorREPDiferente) a lista do REP fica igual à do cadastro; sem ela só são
    /// enviadas as inclusões e alterações e as exclusões pendentes deste REP. QuantidadeUsuarioLM
    /// é a ocupação informada pelo módulo biométrico LM: 0 (módulo sem digitais) envia os
    /// empregados sem verificação biométrica; -1 = não informada.
    /// </summary>
    public class GerenciadorConfigEmpregadosRepPlus : GerenciadorConfigEmpregados
    {
        public GerenciadorConfigEmpregadosRepPlus(RepBase rep, bool enviarSincronizacao) : base(rep)
        {
            EnviarSincronizacao = enviarSincronizacao;
            QuantidadeUsuarioLM = -1;
        }

        public bool EnviarSincronizacao { get; set; }

        public bool EmpregadorREPDiferente { get; set; }

        public int QuantidadeUsuarioLM { get; set; }

        public static GerenciadorConfigEmpregadosRepPlus getInstance(RepBase rep, bool enviarSincronizacao)
        {
            GerenciadorConfigEmpregadosRepPlus gerenciador = Instancia(rep, () => new GerenciadorConfigEmpregadosRepPlus(rep, enviarSincronizacao));
            gerenciador.EnviarSincronizacao = enviarSincronizacao;
            return gerenciador;
        }

        protected override bool Sincronizar
        {
            get { return EnviarSincronizacao || EmpregadorREPDiferente; }
        }

        protected override bool VerificaBiometria
        {
            get { return QuantidadeUsuarioLM != 0; }
        }
    }
}
