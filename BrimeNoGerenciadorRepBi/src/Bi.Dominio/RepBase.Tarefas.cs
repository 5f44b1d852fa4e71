using System.Collections.Generic;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// A parte do REP voltada ao equipamento: a fila de tarefas de comunicação, o modelo da placa
    /// biométrica e os serviços de banco usados por REP.
    /// </summary>
    public partial class RepBase
    {
        private List<TarefaAbstrata> _tarefaAbstrata = new List<TarefaAbstrata>();
        private EnvioREP _envioRep = new EnvioREP();
        private Marcacao _marcacao = new Marcacao();
        private GerenciadorTemplatesBio _gerenciadorTemplatesBio;
        private GerenciadorColetaAFD _gerenciadorColetaAFD;

        /// <summary>Fila de tarefas do REP; só a primeira é executada, e sai da fila ao terminar.</summary>
        public List<TarefaAbstrata> TarefaAbstrata
        {
            get { return _tarefaAbstrata; }
            set { _tarefaAbstrata = value; }
        }

        /// <summary>Placa biométrica (FIM) do REP: 0 padrão, 1 Cama, 2 Sagem.</summary>
        public int ModeloFim { get; set; }

        public EnvioREP EnvioRep
        {
            get { return _envioRep; }
            set { _envioRep = value; }
        }

        public Marcacao Marcacao
        {
            get { return _marcacao; }
            set { _marcacao = value; }
        }

        /// <summary>Gerenciador de digitais deste REP, criado na primeira leitura; null descarta.</summary>
        public GerenciadorTemplatesBio GerenciadorTemplatesBio
        {
            get
            {
                if (_gerenciadorTemplatesBio == null)
                    _gerenciadorTemplatesBio = new GerenciadorTemplatesBio(this);
                return _gerenciadorTemplatesBio;
            }
            set { _gerenciadorTemplatesBio = value; }
        }

        /// <summary>Gerenciador de coleta de AFD deste REP, criado na primeira leitura; null descarta.</summary>
        public GerenciadorColetaAFD GerenciadorColetaAFD
        {
            get
            {
                if (_gerenciadorColetaAFD == null)
                    _gerenciadorColetaAFD = new GerenciadorColetaAFD(this);
                return _gerenciadorColetaAFD;
            }
            set { _gerenciadorColetaAFD = value; }
        }
    }
}
