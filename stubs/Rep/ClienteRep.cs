// Stands for the time-clock communication library the device managers call: connect to a REP and run one device operation per method.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace BrimeNo.Rep
{
    /// <summary>
    /// Conexão com um relógio. Conectar falha logo com SocketException quando ninguém atende (ErrorCode 10061
    /// recusada, 10060 tempo esgotado); uma resposta que não chega no tempo dá SocketException 10060 e uma
    /// conexão derrubada pelo relógio 10058. Um comando recusado pelo relógio dá ExcecaoRep com a mensagem dele.
    /// </summary>
    public class ClienteRep : IDisposable
    {
        private TcpClient _conexao;
        private StreamReader _leitor;
        private StreamWriter _escritor;

        public ClienteRep()
        {
        }

        public ClienteRep(string ip, int porta, int timeout)
        {
            Conectar(ip, porta, timeout);
        }

        public bool Conectado
        {
            get { return _conexao != null && _conexao.Connected; }
        }

        /// <summary>Abre a conexão; timeout em milissegundos vale para conectar e para cada resposta.</summary>
        public void Conectar(string ip, int porta, int timeout)
        {
            Desconectar();
            TcpClient conexao = new TcpClient();
            try
            {
                IAsyncResult tentativa = conexao.BeginConnect(ip, porta, null, null);
                if (!tentativa.AsyncWaitHandle.WaitOne(timeout))
                    throw new SocketException((int)SocketError.TimedOut);
                conexao.EndConnect(tentativa);
                conexao.ReceiveTimeout = timeout;
                conexao.SendTimeout = timeout;
            }
            catch
            {
                conexao.Close();
                throw;
            }
            _conexao = conexao;
            NetworkStream fluxo = conexao.GetStream();
            _leitor = new StreamReader(fluxo, Protocolo.Codificacao);
            _escritor = new StreamWriter(fluxo, Protocolo.Codificacao) { NewLine = "\n" };
        }

        public void Desconectar()
        {
            if (_conexao != null)
                _conexao.Close();
            _conexao = null;
            _leitor = null;
            _escritor = null;
        }

        public void Dispose()
        {
            Desconectar();
        }

        #region Identificação

        /// <summary>Teste de comunicação: volta sem erro quando o relógio responde.</summary>
        public void Ping()
        {
            Pedir(new MensagemRep("PING"));
        }

        /// <summary>Serial, versão do firmware, módulo biométrico (modelo e placa FIM) e último NSR.</summary>
        public InfoRep LerInfo()
        {
            return InfoRep.DeCampos(Pedir(new MensagemRep("INFO")).Campos);
        }

        #endregion

        #region Empregador e empregados

        /// <summary>null quando o relógio ainda não tem empregador.</summary>
        public EmpregadorRep LerEmpregador()
        {
            MensagemRep resposta = Pedir(new MensagemRep("EMPREGADOR_LER"));
            return resposta.Itens.Count == 0 ? null : EmpregadorRep.DeCampos(resposta.Itens[0]);
        }

        /// <summary>Devolve o NSR do registro tipo 2 anotado, ou 0 quando o empregador já era este.</summary>
        public int EnviarEmpregador(EmpregadorRep empregador)
        {
            return int.Parse(Pedir(new MensagemRep("EMPREGADOR_ENVIAR", empregador.ParaCampos())).Campo(0));
        }

        public List<EmpregadoRep> LerEmpregados()
        {
            return Pedir(new MensagemRep("EMPREGADOS_LER")).Itens.Select(EmpregadoRep.DeCampos).ToList();
        }

        /// <summary>Inclui ou altera os empregados; devolve quantos registros tipo 5 o relógio anotou (sem mudança, nenhum).</summary>
        public int EnviarEmpregados(IEnumerable<EmpregadoRep> empregados)
        {
            MensagemRep pedido = new MensagemRep("EMPREGADOS_ENVIAR");
            pedido.Itens.AddRange(empregados.Select(e => e.ParaCampos()));
            return int.Parse(Pedir(pedido).Campo(0));
        }

        /// <summary>Exclui por PIS ou CPF; devolve quantos empregados o relógio excluiu.</summary>
        public int ExcluirEmpregados(IEnumerable<string> pisOuCpf)
        {
            MensagemRep pedido = new MensagemRep("EMPREGADOS_EXCLUIR");
            pedido.Itens.AddRange(pisOuCpf.Select(p => new string[] { p }));
            return int.Parse(Pedir(pedido).Campo(0));
        }

        #endregion

        #region Relógio, horário de verão e fuso

        public DateTime LerRelogio()
        {
            return MemoriaRep.LerData(Pedir(new MensagemRep("RELOGIO_LER")).Campo(0));
        }

        /// <summary>Acerta o relógio; devolve o NSR do registro tipo 4.</summary>
        public int AcertarRelogio(DateTime dataHora)
        {
            return int.Parse(Pedir(new MensagemRep("RELOGIO_ACERTAR", DispositivoRep.Data(dataHora))).Campo(0));
        }

        /// <summary>01/01/1900 nas duas datas quando não há horário de verão.</summary>
        public void LerHorarioVerao(out DateTime inicio, out DateTime fim)
        {
            MensagemRep resposta = Pedir(new MensagemRep("HORARIO_VERAO_LER"));
            inicio = MemoriaRep.LerData(resposta.Campo(0));
            fim = MemoriaRep.LerData(resposta.Campo(1));
        }

        /// <summary>01/01/1900 nas duas datas desliga o horário de verão.</summary>
        public void EnviarHorarioVerao(DateTime inicio, DateTime fim)
        {
            Pedir(new MensagemRep("HORARIO_VERAO_ENVIAR", DispositivoRep.Data(inicio), DispositivoRep.Data(fim)));
        }

        public string LerFusoHorario()
        {
            return Pedir(new MensagemRep("FUSO_LER")).Campo(0);
        }

        /// <summary>Fuso como ±HHMM, por exemplo -0300.</summary>
        public void EnviarFusoHorario(string fuso)
        {
            Pedir(new MensagemRep("FUSO_ENVIAR", fuso));
        }

        #endregion

        #region Configurações (gerais, formato de cartão, senhas, nível de biometria, REP client)

        public Dictionary<string, string> LerConfiguracoes(SecaoConfiguracao secao)
        {
            return Pedir(new MensagemRep("CONFIG_LER", secao.ToString())).Itens.ToDictionary(i => i[0], i => i.Length > 1 ? i[1] : "");
        }

        /// <summary>Grava os valores dados na seção; as demais chaves da seção ficam como estavam.</summary>
        public void EnviarConfiguracoes(SecaoConfiguracao secao, IDictionary<string, string> valores)
        {
            MensagemRep pedido = new MensagemRep("CONFIG_ENVIAR", secao.ToString());
            pedido.Itens.AddRange(valores.Select(par => new string[] { par.Key, par.Value ?? "" }));
            Pedir(pedido);
        }

        #endregion

        #region Papel e chave pública

        /// <summary>Estado da impressora: Instalada, NivelPapelBaixo, SemPapel, PapelEnroscado, TampaAberta, ...</summary>
        public string LerStatusPapel()
        {
            return Pedir(new MensagemRep("PAPEL_LER")).Campo(0);
        }

        public string LerChavePublica()
        {
            return Pedir(new MensagemRep("CHAVE_PUBLICA_LER")).Campo(0);
        }

        #endregion

        #region Templates

        /// <summary>IdBiometria de cada usuário com digitais no módulo.</summary>
        public List<string> ListarTemplates()
        {
            return Pedir(new MensagemRep("TEMPLATES_LISTAR")).Itens.Select(i => i[0]).ToList();
        }

        /// <summary>Recupera as digitais guardadas no relógio.</summary>
        public List<TemplateRep> LerTemplates()
        {
            return Pedir(new MensagemRep("TEMPLATES_LER")).Itens.Select(TemplateRep.DeCampos).ToList();
        }

        /// <summary>Inclui ou substitui por IdBiometria; ExcecaoRep quando passa da capacidade do módulo.</summary>
        public int EnviarTemplates(IEnumerable<TemplateRep> templates)
        {
            MensagemRep pedido = new MensagemRep("TEMPLATES_ENVIAR");
            pedido.Itens.AddRange(templates.Select(t => t.ParaCampos()));
            return int.Parse(Pedir(pedido).Campo(0));
        }

        public int ExcluirTemplates(IEnumerable<string> idsBiometria)
        {
            MensagemRep pedido = new MensagemRep("TEMPLATES_EXCLUIR");
            pedido.Itens.AddRange(idsBiometria.Select(id => new string[] { id }));
            return int.Parse(Pedir(pedido).Campo(0));
        }

        #endregion

        #region AFD

        /// <summary>Registros a partir do NSR nsrInicial, no máximo quantidadeMaxima (0 = todos), em ordem de NSR.</summary>
        public List<RegistroRep> ColetarAFD(int nsrInicial, int quantidadeMaxima)
        {
            return Pedir(new MensagemRep("AFD_COLETAR", nsrInicial.ToString(), quantidadeMaxima.ToString())).Itens.Select(i => RegistroRep.DaLinha(i[0])).ToList();
        }

        /// <summary>O registro de um NSR, ou null quando o relógio não o tem.</summary>
        public RegistroRep LerRegistroNsr(int nsr)
        {
            MensagemRep resposta = Pedir(new MensagemRep("AFD_NSR", nsr.ToString()));
            return resposta.Itens.Count == 0 ? null : RegistroRep.DaLinha(resposta.Itens[0][0]);
        }

        #endregion

        private MensagemRep Pedir(MensagemRep pedido)
        {
            if (_conexao == null)
                throw new InvalidOperationException("Relógio não conectado.");
            MensagemRep resposta;
            try
            {
                Protocolo.Escrever(_escritor, pedido);
                resposta = Protocolo.Ler(_leitor);
            }
            catch (IOException ex)
            {
                Desconectar();
                SocketException erroRede = ex.InnerException as SocketException;
                if (erroRede != null && erroRede.SocketErrorCode == SocketError.WouldBlock)
                    throw new SocketException((int)SocketError.TimedOut);
                throw erroRede ?? new SocketException((int)SocketError.Shutdown);
            }
            if (resposta == null)
            {
                Desconectar();
                throw new SocketException((int)SocketError.Shutdown);
            }
            if (resposta.Verbo == "ERRO")
                throw new ExcecaoRep(resposta.Campos.Count > 0 ? resposta.Campos[0] : "Erro no relógio.");
            return resposta;
        }
    }
}
