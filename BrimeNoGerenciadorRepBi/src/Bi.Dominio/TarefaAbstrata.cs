using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Uma tarefa de comunicação com um REP, posta na fila do REP (RepBase.TarefaAbstrata) pelo
    /// serviço ou pela tela. IniciarProcesso abre a conexão (ClienteRep) e faz a operação numa
    /// thread própria, avisando o andamento e o fim por OnNotificarParaUsuario: sucesso com
    /// EstadoResultadoProcesso Sucesso; falha (REP que não responde, comando recusado) com Aviso e
    /// Erro. EncerrarConexao fecha a conexão; uma operação interrompida assim termina sem aviso.
    /// getInstance de cada gerenciador devolve a mesma instância (com seus assinantes) para o
    /// mesmo REP até que EncerrarConexao a encerre; depois disso devolve uma nova.
    /// </summary>
    public abstract class TarefaAbstrata
    {
        private static readonly Dictionary<string, TarefaAbstrata> _instancias = new Dictionary<string, TarefaAbstrata>();

        protected RepBase _rep;
        private string _chaveInstancia;
        private volatile bool _emExecucao;
        private readonly object _travaCliente = new object();
        private ClienteRep _cliente;
        private volatile bool _encerrada;
        private volatile bool _finalizada;

        protected TarefaAbstrata()
        {
        }

        protected TarefaAbstrata(RepBase rep)
        {
            _rep = rep;
        }

        public Constantes.TIPO_TAREFA TipoTarefa { get; set; }

        public Constantes.STATUS_PROCESSO_TAREFA StatusProcesso { get; set; }

        public event EventHandler<NotificarParaUsuarioEventArgs> OnNotificarParaUsuario;

        /// <summary>
        /// A instância do gerenciador T registrada para o REP (criada por criar quando não há);
        /// uma instância parada passa a usar o RepBase dado.
        /// </summary>
        protected static T Instancia<T>(RepBase rep, Func<T> criar) where T : TarefaAbstrata
        {
            string chave = typeof(T).FullName + "|" + rep.RepId;
            lock (_instancias)
            {
                TarefaAbstrata atual;
                if (_instancias.TryGetValue(chave, out atual))
                {
                    if (!atual._emExecucao)
                        atual._rep = rep;
                    return (T)atual;
                }
                T nova = criar();
                nova._chaveInstancia = chave;
                _instancias[chave] = nova;
                return nova;
            }
        }

        protected int RepId
        {
            get { return _rep == null ? 0 : _rep.RepId; }
        }

        protected string RepDesc
        {
            get { return _rep == null ? string.Empty : _rep.Desc; }
        }

        /// <summary>Começa a operação da tarefa numa thread própria e volta em seguida.</summary>
        public virtual void IniciarProcesso()
        {
            Iniciar(Processar);
        }

        /// <summary>A operação no REP; roda na thread da tarefa e termina com Concluir ou Falhar.</summary>
        protected abstract void Processar();

        /// <summary>Fecha a conexão com o REP; a operação em andamento termina sem notificar.</summary>
        public virtual void EncerrarConexao()
        {
            _encerrada = true;
            FecharCliente();
            if (_chaveInstancia != null)
            {
                lock (_instancias)
                {
                    TarefaAbstrata atual;
                    if (_instancias.TryGetValue(_chaveInstancia, out atual) && atual == this)
                        _instancias.Remove(_chaveInstancia);
                }
            }
        }

        protected void Iniciar(Action operacao)
        {
            _encerrada = false;
            _finalizada = false;
            _emExecucao = true;
            Thread processo = new Thread(() => Executar(operacao));
            processo.IsBackground = true;
            processo.Name = GetType().Name + " REP " + RepId;
            processo.Start();
        }

        private void Executar(Action operacao)
        {
            try
            {
                operacao();
            }
            catch (Exception ex)
            {
                if (!_encerrada)
                    Falhar(MensagemErro(ex));
            }
            finally
            {
                FecharCliente();
                _emExecucao = false;
            }
        }

        /// <summary>
        /// Conecta ao REP pelo endereço do cadastro (o host quando TipoConexao é 2, senão o IP) com
        /// o tempo de espera base (RegistrySingleton.TIMEOUT_BASE).
        /// </summary>
        protected ClienteRep Conectar()
        {
            string endereco = _rep.TipoConexao == 2 && !string.IsNullOrEmpty(_rep.Host) ? _rep.Host : _rep.IpAddress;
            NotificarProgresso("Conectando ao equipamento " + endereco + ":" + _rep.Port + "...");
            ClienteRep cliente = new ClienteRep();
            lock (_travaCliente)
            {
                _cliente = cliente;
            }
            cliente.Conectar(endereco, _rep.Port, RegistrySingleton.GetInstance().TIMEOUT_BASE);
            if (_encerrada)
                throw new SocketException((int)SocketError.Shutdown);
            return cliente;
        }

        /// <summary>Grava a seção de configuração no REP se algum valor difere do gravado; true quando gravou.</summary>
        protected static bool EnviarSeMudou(ClienteRep cliente, SecaoConfiguracao secao, IDictionary<string, string> valores)
        {
            Dictionary<string, string> gravados = cliente.LerConfiguracoes(secao);
            foreach (KeyValuePair<string, string> valor in valores)
            {
                string gravado;
                if (!gravados.TryGetValue(valor.Key, out gravado) || gravado != (valor.Value ?? string.Empty))
                {
                    cliente.EnviarConfiguracoes(secao, valores);
                    return true;
                }
            }
            return false;
        }

        private void FecharCliente()
        {
            lock (_travaCliente)
            {
                if (_cliente != null)
                    _cliente.Desconectar();
                _cliente = null;
            }
        }

        /// <summary>Texto da falha: "código - descrição" nas falhas de rede, a mensagem do REP nas recusas.</summary>
        protected static string MensagemErro(Exception ex)
        {
            SocketException erroRede = ex as SocketException;
            if (erroRede != null)
            {
                switch (erroRede.SocketErrorCode)
                {
                    case SocketError.ConnectionRefused:
                    case SocketError.HostUnreachable:
                    case SocketError.NetworkUnreachable:
                    case SocketError.HostNotFound:
                        return erroRede.ErrorCode + " - Equipamento não encontrado no endereço informado.";
                    case SocketError.TimedOut:
                        return erroRede.ErrorCode + " - O equipamento não respondeu no tempo esperado.";
                    default:
                        return erroRede.ErrorCode + " - A comunicação com o equipamento foi interrompida.";
                }
            }
            if (ex is ExcecaoRep)
                return "Equipamento recusou o comando - " + ex.Message;
            return ex.Message;
        }

        protected virtual void Notificar(string msg, EnumEstadoNotificacaoParaUsuario estado, EnumEstadoResultadoFinalProcesso resultado)
        {
            NotificarEm(OnNotificarParaUsuario, msg, estado, resultado);
        }

        /// <summary>Entrega a notificação; exceções de quem a recebe não voltam para a tarefa nem impedem os demais de recebê-la.</summary>
        protected void NotificarEm(EventHandler<NotificarParaUsuarioEventArgs> evento, string msg, EnumEstadoNotificacaoParaUsuario estado, EnumEstadoResultadoFinalProcesso resultado)
        {
            NotificarParaUsuarioEventArgs args = new NotificarParaUsuarioEventArgs(msg, estado, RepId, RepDesc);
            args.EstadoResultadoProcesso = resultado;
            Disparar(evento, args);
        }

        protected void Disparar<T>(EventHandler<T> evento, T args) where T : EventArgs
        {
            if (evento == null)
                return;
            // Um a um: o assinante de uma tela já fechada (a instância passa de tela em tela) falha
            // sem tirar o aviso das que vêm depois dele.
            foreach (EventHandler<T> assinante in evento.GetInvocationList())
            {
                try
                {
                    assinante(this, args);
                }
                catch (Exception)
                {
                }
            }
        }

        protected void NotificarProgresso(string msg)
        {
            if (!_encerrada)
                Notificar(msg, EnumEstadoNotificacaoParaUsuario.Processamento, EnumEstadoResultadoFinalProcesso.Nenhum);
        }

        /// <summary>Fim com sucesso (uma vez por execução).</summary>
        protected virtual void Concluir(string msg)
        {
            if (_finalizada)
                return;
            _finalizada = true;
            Notificar(msg, EnumEstadoNotificacaoParaUsuario.RemoveAviso, EnumEstadoResultadoFinalProcesso.Sucesso);
        }

        /// <summary>Fim com falha (uma vez por execução).</summary>
        protected virtual void Falhar(string msg)
        {
            if (_finalizada)
                return;
            _finalizada = true;
            Notificar(msg, EnumEstadoNotificacaoParaUsuario.Aviso, EnumEstadoResultadoFinalProcesso.Erro);
        }

        protected bool Encerrada
        {
            get { return _encerrada; }
        }
    }
}
