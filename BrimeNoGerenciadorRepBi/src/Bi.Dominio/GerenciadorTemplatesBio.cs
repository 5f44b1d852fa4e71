using System;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Digitais no REP clássico (placa padrão). Avisa o andamento das operações por
    /// OnNotificarProgressBar (usuários tratados); os CarregarMsgSolicit... preparam a lista de
    /// usuários da próxima operação.
    /// </summary>
    public class GerenciadorTemplatesBio : TarefasBioAbstract
    {
        public GerenciadorTemplatesBio(RepBase rep) : base(rep)
        {
            DataCriacao = DateTime.Now;
        }

        /// <summary>Quando a tarefa foi criada.</summary>
        public DateTime DataCriacao { get; set; }

        public event EventHandler<NotificarProgressBarEventArgs> OnNotificarProgressBar;

        public static GerenciadorTemplatesBio getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorTemplatesBio(rep));
        }

        protected override int Placa
        {
            get { return 0; }
        }

        /// <summary>Prepara o envio das digitais dos usuários escolhidos de ListaUsuariosBioNoDb (exportar).</summary>
        public void CarregarMsgSolicitInclusaoUsuarioBio()
        {
            DefinirSolicitados(Escolhidos(ListaUsuariosBioNoDb));
        }

        /// <summary>Prepara a exclusão das digitais dos usuários escolhidos de ListaUsuariosBio (excluir).</summary>
        public void CarregarMsgSolicitExclusaoUsuarioBio()
        {
            DefinirSolicitados(Escolhidos(ListaUsuariosBio));
        }

        /// <summary>Apaga do banco a digital do usuário (sem o REP); devolve quantas apagou.</summary>
        public static int ExcluirTemplatesBD(UsuarioBio usuario)
        {
            return ExcluirDoBanco(usuario);
        }

        protected override void Avancar(int usuarios)
        {
            Disparar(OnNotificarProgressBar, new NotificarProgressBarEventArgs(usuarios));
        }
    }
}
