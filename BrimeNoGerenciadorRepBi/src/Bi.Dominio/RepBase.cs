using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Um REP visto pelos gerenciadores: endereço e dados de conexão, senhas, estado de execução e
    /// as consultas e gravações do cadastro de REPs. PesquisarRepPorID também carrega o próprio
    /// objeto. As tarefas e os serviços por REP (EnvioRep, Empregador, ...) ficam na outra parte da
    /// classe.
    /// </summary>
    public partial class RepBase
    {
        #region Construtores

        public RepBase()
        {
            ClienteSocket = new ClienteRep();
            TipoTerminal = new TipoTerminal();
            IpAddress = string.Empty;
            ChaveComunicacao = string.Empty;
            Local = string.Empty;
            Desc = string.Empty;
            SenhaRelogio = string.Empty;
            SenhaComunic = string.Empty;
            SenhaBio = string.Empty;
            Host = string.Empty;
            nomeServidor = string.Empty;
            DNS = string.Empty;
            NomeRep = string.Empty;
            Serial = string.Empty;
            VersaoFWCompleto = string.Empty;
            ipServidor = string.Empty;
            Gateway = string.Empty;
            mascaraRede = string.Empty;
            ConfiguracaoLeitorCpf = string.Empty;
            CpfResponsavel = string.Empty;
            Gmt = string.Empty;
        }

        public RepBase(string ip, int porta, int numero, ushort terminalId, string chaveComunicacao, Empregador empregador,
                       string local, string desc, string senhaRelogio, string senhaComunic, string senhaBio, string host,
                       int tipoConexao, string nomeServidor, string dns, int tipoConexaoDNS, string nomeRep)
            : this(ip, porta, numero, (int)terminalId, chaveComunicacao, empregador, local, senhaRelogio, senhaComunic, senhaBio,
                   host, tipoConexao, nomeServidor, dns, tipoConexaoDNS, nomeRep)
        {
            Desc = desc ?? string.Empty;
        }

        public RepBase(string ip, int porta, int numero, int terminalId, string chaveComunicacao, Empregador empregador,
                       string local, string senhaRelogio, string senhaComunic, string senhaBio, string host,
                       int tipoConexao, string nomeServidor, string dns, int tipoConexaoDNS, string nomeRep)
            : this(ip, porta, numero, false, host, tipoConexao, nomeServidor, dns, tipoConexaoDNS, nomeRep)
        {
            TipoTerminalId = terminalId;
            ChaveComunicacao = chaveComunicacao ?? string.Empty;
            Empregador = empregador;
            Local = local ?? string.Empty;
            SenhaRelogio = senhaRelogio ?? string.Empty;
            SenhaComunic = senhaComunic ?? string.Empty;
            SenhaBio = senhaBio ?? string.Empty;
        }

        /// <summary>REP só com o endereço, para uma comunicação avulsa; o resto vem de PesquisarRepPorID.</summary>
        public RepBase(string ip, int porta, int numero, bool portaVariavel, string host, int tipoConexao,
                       string nomeServidor, string dns, int tipoConexaoDNS, string nomeRep)
            : this()
        {
            IpAddress = ip ?? string.Empty;
            Port = porta;
            NumTerminal = numero;
            PortaVariavel = portaVariavel;
            Host = host ?? string.Empty;
            TipoConexao = tipoConexao;
            this.nomeServidor = nomeServidor ?? string.Empty;
            DNS = dns ?? string.Empty;
            TipoConexaoDNS = tipoConexaoDNS;
            NomeRep = nomeRep ?? string.Empty;
        }

        #endregion

        #region Propriedades

        /// <summary>Conexão com o relógio (fechada até um gerenciador conectar).</summary>
        public ClienteRep ClienteSocket { get; set; }

        public int RepId { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
        /// <summary>Número do terminal usado na comunicação.</summary>
        public int NumTerminal { get; set; }
        /// <summary>Id da tabela TipoTerminal (modelo).</summary>
        public int TipoTerminalId { get; set; }
        /// <summary>Serviço de cadastro de REPs e modelos.</summary>
        public TipoTerminal TipoTerminal { get; set; }

        public string ChaveComunicacao { get; set; }
        public string Local { get; set; }
        public string Desc { get; set; }
        public string SenhaRelogio { get; set; }
        public string SenhaComunic { get; set; }
        public string SenhaBio { get; set; }
        /// <summary>Empregados se identificam por senha no relógio.</summary>
        public bool SenhaEmpregado { get; set; }
        /// <summary>Empregados se identificam por cartão no relógio.</summary>
        public bool CartaoEmpregado { get; set; }

        public string Host { get; set; }
        /// <summary>0 legado (só IP), 1 por IP, 2 por host.</summary>
        public int TipoConexao { get; set; }
        public string nomeServidor { get; set; }
        public string DNS { get; set; }
        public int TipoConexaoDNS { get; set; }
        public string NomeRep { get; set; }
        public string Gateway { get; set; }
        public string mascaraRede { get; set; }

        public string Serial { get; set; }
        /// <summary>Versão do firmware como o relógio informa (ex.: "5.02.1").</summary>
        public string VersaoFWCompleto { get; set; }
        /// <summary>Primeiro campo de VersaoFWCompleto (5 em "5.02.1").</summary>
        public int VersaoFW { get; set; }
        /// <summary>Segundo campo de VersaoFWCompleto (2 em "5.02.1").</summary>
        public int VersaoBaixaFW { get; set; }

        /// <summary>REP cliente: o relógio abre a conexão com o servidor ipServidor:portaServidor.</summary>
        public bool repClient { get; set; }
        public string ipServidor { get; set; }
        public int portaServidor { get; set; }
        public bool PortaVariavel { get; set; }
        public int intervaloConexao { get; set; }
        public int tempoEspera { get; set; }

        public int grupoId { get; set; }
        public int ConfiguracaoId { get; set; }
        public string ConfiguracaoLeitorCpf { get; set; }
        public DateTime ConfiguracaoLeitorDataHora { get; set; }
        /// <summary>CPF de quem pede o envio ao relógio.</summary>
        public string CpfResponsavel { get; set; }
        public bool Sincronizado { get; set; }
        public int RepIdSenior { get; set; }
        public int RepIdLeitoraSenior { get; set; }
        /// <summary>Fuso do REP-A (GMTRepA do cadastro).</summary>
        public string Gmt { get; set; }
        /// <summary>Comunicação por rede remota (configuração do REP).</summary>
        public bool redeRemota { get; set; }
        /// <summary>O modelo tem leitor biométrico.</summary>
        public bool TecnologiaBio { get; set; }
        /// <summary>O modelo tem leitor de proximidade.</summary>
        public bool TecnologiaProx { get; set; }

        /// <summary>Enviar também as configurações avançadas.</summary>
        public bool EnvioConfigAvancadas { get; set; }
        /// <summary>NSR a partir do qual os registros são enviados.</summary>
        public int EnvioNSR { get; set; }
        /// <summary>Operação feita para vários REPs de uma vez.</summary>
        public bool MultiRep { get; set; }
        /// <summary>Estado de execução do REP no gerenciador.</summary>
        public int Status { get; set; }
        /// <summary>Tentativas de conexão (0 = padrão do gerenciador).</summary>
        public int Tentativas { get; set; }
        /// <summary>Espera da conexão em milissegundos (0 = padrão do gerenciador).</summary>
        public int TempoEsperaConexao { get; set; }
        /// <summary>Milissegundos somados às esperas de resposta.</summary>
        public int TimeoutExtra { get; set; }

        #endregion

        #region Consultas

        public List<Entidade.RepBase> PesquisarReps()
        {
            return RepDados.Consultar("ORDER BY r.RepId");
        }

        /// <summary>
        /// O REP cadastrado com o id dado, e o próprio objeto passa a ser esse REP. Sem cadastro
        /// devolve um REP vazio (RepId 0) e não muda o objeto.
        /// </summary>
        public Entidade.RepBase PesquisarRepPorID(int repId)
        {
            DataTable tabela = BancoDados.Consultar(RepDados.Selecao + "WHERE r.RepId = @p0", repId);
            if (tabela.Rows.Count == 0)
                return new Entidade.RepBase();

            Entidade.RepBase rep = RepDados.Preencher(tabela.Rows[0], new Entidade.RepBase());
            Carregar(rep, tabela.Rows[0]);
            return rep;
        }

        public Entidade.RepBase PesquisarRepPorID(int repId, CommandType tipoComando)
        {
            return PesquisarRepPorID(repId);
        }

        /// <summary>O REP com o id do driver Senior; RepId 0 quando não há.</summary>
        public Entidade.RepBase PesquisarRepPorIDSenior(int repIdSenior, CommandType tipoComando)
        {
            List<Entidade.RepBase> reps = RepDados.Consultar("WHERE r.RepIdSenior = @p0", repIdSenior);
            return reps.Count > 0 ? reps[0] : new Entidade.RepBase();
        }

        /// <summary>REPs com arquivo de envio para a nuvem.</summary>
        public List<Entidade.RepBase> PesquisarRepsComunicacaoNuvem()
        {
            return RepDados.Consultar(
                "WHERE r.RepId IN (SELECT RepId FROM ArquivoBilhete WHERE TipoExportacao = @p0) ORDER BY r.RepId",
                (int)Entidade.Constantes.TIPO_ARQUIVO.NUVEM);
        }

        public SortableBindingList<Entidade.RepBase> PesquisarRepsPorEmpregador(int empregadorId)
        {
            return new SortableBindingList<Entidade.RepBase>(
                RepDados.Consultar("WHERE r.EmpregadorId = @p0 ORDER BY r.RepId", empregadorId));
        }

        /// <summary>REPs da linha Rep Plus do empregador.</summary>
        public SortableBindingList<Entidade.RepBase> PesquisarRepsPlusPorEmpregador(int empregadorId)
        {
            return new SortableBindingList<Entidade.RepBase>(
                RepDados.Consultar("WHERE r.EmpregadorId = @p0 AND t.RepPlus = @p1 ORDER BY r.RepId", empregadorId, true));
        }

        /// <summary>REPs do empregador fora da linha Rep Plus.</summary>
        public SortableBindingList<Entidade.RepBase> PesquisarRepsNaoPlusPorEmpregador(int empregadorId)
        {
            return new SortableBindingList<Entidade.RepBase>(
                RepDados.Consultar("WHERE r.EmpregadorId = @p0 AND (t.RepPlus IS NULL OR t.RepPlus = @p1) ORDER BY r.RepId", empregadorId, false));
        }

        /// <summary>REPs ainda não sincronizados com o driver Senior.</summary>
        public static List<Entidade.RepBase> PesquisarRepsNaoSincronizados()
        {
            return RepDados.Consultar("WHERE r.Sincronizado = @p0 ORDER BY r.RepId", false);
        }

        /// <summary>O empregador tem ao menos um REP com leitor biométrico.</summary>
        public static bool EmpregadorPossuiRepBIO(int empregadorId)
        {
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Rep r JOIN TipoTerminal t ON t.TerminalId = r.TerminalId WHERE r.EmpregadorId = @p0 AND t.Biometria = @p1",
                empregadorId, true)) > 0;
        }

        /// <summary>Maior id de configuração de REP gravado (0 sem nenhum).</summary>
        public int PesquisarUltimoIdConfiguracaoGeral()
        {
            return RepDados.Inteiro(BancoDados.Escalar("SELECT MAX(ConfiguracaoId) FROM ConfiguracaoRep"));
        }

        #endregion

        #region Gravações

        /// <summary>Grava o IP do REP cadastrado; este objeto passa a usar o novo endereço.</summary>
        public int AtualizarIP(Entidade.RepBase rep)
        {
            int linhas = BancoDados.Executar("UPDATE Rep SET Ip = @p0 WHERE RepId = @p1", rep.Ip ?? string.Empty, rep.RepId);
            IpAddress = rep.Ip ?? string.Empty;
            return linhas;
        }

        public int AtualizarIP(Entidade.RepBase rep, CommandType tipoComando)
        {
            return AtualizarIP(rep);
        }

        /// <summary>Grava quem configurou o leitor de cartões do REP e quando.</summary>
        public int AtualizarConfiguracoesLeitorCPF(Entidade.RepBase rep)
        {
            return BancoDados.Executar(
                "UPDATE Rep SET ConfiguracaoLeitorCpf = @p0, ConfiguracaoLeitorDataHora = @p1 WHERE RepId = @p2",
                rep.ConfiguracaoLeitorCpf ?? string.Empty, rep.ConfiguracaoLeitorDataHora, rep.RepId);
        }

        /// <summary>Exclui o REP e os seus dados de configuração e arquivos.</summary>
        public int ExdluirRepPorId(int repId)
        {
            return RepDados.Excluir(repId);
        }

        #endregion

        /// <summary>Copia o cadastro (e, da mesma linha, rede remota e leitores do modelo) para este objeto.</summary>
        private void Carregar(Entidade.RepBase rep, DataRow linha)
        {
            RepId = rep.RepId;
            IpAddress = rep.Ip;
            Port = rep.Porta;
            NumTerminal = rep.Numero;
            TipoTerminalId = rep.TerminalId;
            ChaveComunicacao = rep.ChaveComunicacao;
            Local = rep.Local;
            Desc = rep.Desc;
            SenhaRelogio = rep.SenhaRelogio;
            SenhaComunic = rep.SenhaComunic;
            SenhaBio = rep.SenhaBio;
            Host = rep.Host;
            TipoConexao = rep.TipoConexao;
            nomeServidor = rep.nomeServidor;
            DNS = rep.DNS;
            TipoConexaoDNS = rep.TipoConexaoDNS;
            NomeRep = rep.NomeRep;
            Gateway = rep.Gateway;
            mascaraRede = rep.mascaraRede;
            Serial = rep.Serial;
            VersaoFWCompleto = rep.VersaoFWCompleto;
            VersaoFW = CampoVersao(rep.VersaoFWCompleto, 0);
            VersaoBaixaFW = CampoVersao(rep.VersaoFWCompleto, 1);
            repClient = rep.repClient;
            ipServidor = rep.ipServidor;
            portaServidor = rep.portaServidor;
            PortaVariavel = rep.portaVariavel;
            intervaloConexao = rep.intervaloConexao;
            tempoEspera = rep.tempoEspera;
            grupoId = rep.grupoId;
            ConfiguracaoId = rep.ConfiguracaoId;
            ConfiguracaoLeitorCpf = rep.ConfiguracaoLeitorCpf;
            ConfiguracaoLeitorDataHora = rep.ConfiguracaoLeitorDataHora;
            Sincronizado = rep.Sincronizado;
            RepIdSenior = rep.RepIdSenior;
            RepIdLeitoraSenior = rep.RepIdLeitoraSenior;
            Gmt = rep.GMTRepA;

            redeRemota = RepDados.Logico(linha["RedeRemota"]);
            TecnologiaBio = RepDados.Logico(linha["Biometria"]);
            TecnologiaProx = RepDados.Logico(linha["Proximidade"]);
        }

        /// <summary>Campo numérico da versão ("5.02.1": 0 → 5, 1 → 2); 0 quando não há.</summary>
        private static int CampoVersao(string versao, int posicao)
        {
            string[] campos = (versao ?? string.Empty).Trim().Split('.');
            int numero;
            if (campos.Length > posicao && int.TryParse(campos[posicao], NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
                return numero;
            return 0;
        }
    }
}
