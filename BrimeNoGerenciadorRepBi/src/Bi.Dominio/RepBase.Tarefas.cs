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
        private Empregador _empregador = new Empregador();
        private Empregado _empregado = new Empregado();
        private Relogio _relogio = new Relogio();
        private ArquivoBilhete _arquivoBilhete;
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

        /// <summary>O empregador do REP (o construtor recebe o carregado pelo chamador).</summary>
        public Empregador Empregador
        {
            get { return _empregador; }
            set { _empregador = value; }
        }

        public Empregado Empregado
        {
            get { return _empregado; }
            set { _empregado = value; }
        }

        /// <summary>Horário de verão das configurações de REP.</summary>
        public Relogio Relogio
        {
            get { return _relogio; }
            set { _relogio = value; }
        }

        /// <summary>Arquivos de marcações, como serviço deste REP (RepId).</summary>
        public ArquivoBilhete ArquivoBilhete
        {
            get
            {
                if (_arquivoBilhete == null)
                    _arquivoBilhete = new ArquivoBilhete();
                _arquivoBilhete.RepId = RepId;
                return _arquivoBilhete;
            }
            set { _arquivoBilhete = value; }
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
