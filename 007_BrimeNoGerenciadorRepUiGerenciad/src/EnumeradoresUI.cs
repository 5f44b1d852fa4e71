namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Ids da tabela TipoTerminal usados na escolha das figuras de boas-vindas.
    /// </summary>
    public enum TipoTerminalEnum
    {
        RepBio = 1,
        RepBarras = 2,
        RepProx = 3,
        RepBioBarras = 6,
        RepBioProx = 7
    }

    /// <summary>
    /// Ids da tabela TipoTerminal dos modelos cujo AFD tem tratamento próprio na exportação: a linha
    /// Task (21 e 28 a 31, mais o InovaCommPont) e os Inner mais recentes da versão 5 (36 a 38).
    /// </summary>
    public enum TiposEquipamentos
    {
        REP_TASK_ULTIMA_VERSAO = 21,
        REP_TASK_MAIS_NOVO_INNER_CONTROL = 28,
        REP_TASK_MAIS_NOVO_SCI = 29,
        REP_TASK_MAIS_NOVO_INOVAFOL = 30,
        REP_TASK_MAIS_NOVO_INOVAFOL_EX = 31,
        REP_TASK_MAIS_NOVO_INOVA_COMMPONT = 39,
        REP_INNER_MAIS_RECENTE_V5_V2 = 36,
        REP_INNER_MAIS_RECENTE_V5_V2_E_V3 = 37,
        REP_INNER_MAIS_RECENTE_V5PONTO1_V5PONTO1_E_V5PONTO2 = 38
    }

    /// <summary>
    /// Bit de privilégio exigido (ver Privilegio) por módulo da tela principal.
    /// </summary>
    public enum ListaModulos
    {
        Empregador = Privilegio.PRIVILEGIO_OPERADOR,
        Sistema = Privilegio.PRIVILEGIO_ADMINISTRADOR
    }

    /// <summary>
    /// Bit de privilégio exigido para incluir, alterar e excluir empregados, REPs e arquivos.
    /// </summary>
    public enum DominioFormularios
    {
        PerfilAcesso = Privilegio.PRIVILEGIO_OPERADOR
    }

    /// <summary>
    /// Bit de privilégio exigido pelos menus de comunicação.
    /// </summary>
    public enum MenusSistema
    {
        ColetarAFD = Privilegio.PRIVILEGIO_OPERADOR
    }

    public partial struct Privilegio
    {
        /// <summary>
        /// Bit de privilégio exigido pelos menus de Configurações Gerais e da base de dados do Rep Plus.
        /// </summary>
        public enum PrivilegioCodigo
        {
            GerarBaseDeDados = PRIVILEGIO_OPERADOR,
            ConfiguracoesGeraisTotal = PRIVILEGIO_ADMINISTRADOR
        }
    }

    /// <summary>
    /// Colunas da grade de REPs (dgvRep).
    /// </summary>
    public enum DOMINIOGRIDREP
    {
        status = 5,
        alterar = 6,
        excluir = 7
    }

    /// <summary>
    /// Colunas da grade de empregados (dgvListaAcesso).
    /// </summary>
    public enum DOMINIOGRIDEMPREGADO
    {
        alterar = 8,
        excluir = 9
    }

    /// <summary>
    /// Abas de tabConfiguracao da tela principal.
    /// </summary>
    public enum TipoTab
    {
        Inicio = 0,
        Empregador = 1,
        ListaStatusPapel = 5
    }

    /// <summary>
    /// Posição, na lista de intervalos da coleta automática, da coleta instantânea (a última).
    /// </summary>
    public enum PeriodoApos
    {
        Encerrar = 26
    }

    /// <summary>
    /// ConfigBD_Entidade.tipoConexao do banco em arquivo local.
    /// </summary>
    public enum DominioTipoConexao
    {
        Access = 0
    }

    /// <summary>
    /// RepBase.TipoConexao do REP endereçado por nome: a grade mostra o host no lugar do IP.
    /// </summary>
    public enum CTipoConexao
    {
        ConexaoUSB = 2
    }

    /// <summary>
    /// Resultado de frmEnviarClient: 1 enviado, 2 não enviado.
    /// </summary>
    public enum TaskDialogResult
    {
        OK = 1,
        Cancel = 2
    }

    /// <summary>
    /// Tipo de registro do envio pedido a frmEnviarClient (EnvioRep.TipoRegistro).
    /// </summary>
    public enum TelasEnvio
    {
        ConfigRep = 2
    }

    /// <summary>
    /// TemplatesBio.TipoTemplate das digitais lidas no leitor de mesa (formato Nitgen, o mesmo do
    /// módulo LFD).
    /// </summary>
    public enum TipoLeitor
    {
        Real = 2
    }
}
