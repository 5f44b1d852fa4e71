namespace BrimeNo.SeniorEntity.Properties
{
    /// <summary>
    /// Textos de log e de tela da comunicação com o driver Senior. Os que terminam em ": " são
    /// seguidos do número da mensagem, de um id ou da mensagem de erro.
    /// </summary>
    public static class ResourceSenior
    {
        public const string BI_ALTEROU_CONFIGS_DRIVER = "Alterando as configurações do driver Senior.";
        public const string BI_ENVIANDO_CONFIGS_REP = "Enviando as configurações para o REP Senior: ";
        public const string BI_INICIALIZACAO_EVENTOS_GERENCIADOR = "Inicializando os eventos do gerenciador Senior.";
        public const string BI_NOTIFY_ACCESS_EVENT = "Notificando os eventos de acesso do REP Senior: ";
        public const string BI_REP_SEM_PAPEL = "Notificando REP sem papel: ";
        public const string BI_SOLICITA_CONEXAO_DRIVER = "Solicitando conexão com o driver Senior.";
        public const string BI_SOLICITA_DESCONEXAO_DRIVER = "Solicitando desconexão do driver Senior.";

        public const string COMUNIC_RCV_ACK = "Recebido ACK. Mensagem: ";
        public const string COMUNIC_RCV_AUTHENTICATION_SUCCESSFULL = "Recebida autenticação com sucesso. Mensagem: ";
        public const string COMUNIC_RCV_DELETE_PERSON = "Recebida exclusão de pessoa. Mensagem: ";
        public const string COMUNIC_RCV_DEVICE_CONFIGURATION = "Recebida configuração de dispositivo. Mensagem: ";
        public const string COMUNIC_RCV_DEVICE_DATA_RESPONSE = "Recebidos os dados dos dispositivos. Mensagem: ";
        public const string COMUNIC_RCV_INSERT_UPDATE_PERSON = "Recebida inclusão/alteração de pessoa. Mensagem: ";
        public const string COMUNIC_RCV_NACK = "Recebido NACK. Mensagem: ";
        public const string COMUNIC_RCV_PERSON_LIST_RESPONSE = "Recebida a lista de pessoas. Mensagem: ";
        public const string COMUNIC_SND_ACK = "Enviado ACK. Mensagem: ";
        public const string COMUNIC_SND_NACK = "Enviado NACK. Mensagem: ";
        public const string COMUNIC_SND_NOTIFY_ACCESS_EVENT = "Enviado evento de acesso. Mensagem: ";
        public const string COMUNIC_SND_NOTIFY_DEVICE_RESOURCE_STATUS = "Enviado status de recurso do dispositivo. Mensagem: ";
        public const string COMUNIC_SND_REQUEST_AUTHENTICATION = "Enviada solicitação de autenticação. Mensagem: ";
        public const string COMUNIC_SND_REQUEST_DEVICE_DATA = "Enviada solicitação dos dados dos dispositivos. Mensagem: ";
        public const string COMUNIC_SND_REQUEST_PERSON_LIST = "Enviada solicitação da lista de pessoas. Mensagem: ";
        public const string COMUNIC_SND_UNKNOWN_COMMAND = "Enviado comando desconhecido. Mensagem: ";

        public const string EXCEPTION_BI_ALTERAR_CONFIGS_DRIVER = "Erro ao alterar as configurações do driver Senior.";
        public const string EXCEPTION_BI_CARREGAR_CONFIGS_DRIVER = "Erro ao carregar as configurações do driver Senior.";
        public const string EXCEPTION_BI_MANTER_CONEXAO = "Erro ao manter a conexão com o driver Senior: ";
        public const string EXCEPTION_COMUNIC_CONEXAO = "Erro ao conectar com o driver Senior: ";
        public const string EXCEPTION_COMUNIC_MSG_DEVICE_CONFIG = "Erro ao tratar a mensagem de configuração de dispositivo: ";
        public const string EXCEPTION_COMUNIC_RECUPERAR_CERTIFICADO = "Erro ao recuperar o certificado: ";
        public const string EXCEPTION_COMUNIC_SOCKET_NAO_INICIALIZADO = "A conexão com o driver Senior não foi inicializada.";
        public const string EXCEPTION_COMUNIC_TRATAR_ENVELOPE = "Erro ao tratar o envelope recebido: ";
        public const string EXCEPTION_COMUNIC_TRATAR_LISTA_DE_DADOS = "Erro ao tratar a lista de dados recebida: ";
        public const string EXCEPTION_COMUNIC_TRATAR_RESPOSTA_COMUNIC = "Erro ao tratar a resposta de comunicação: ";

        public const string msgDRIVER_CONECTADO_COM_SUCESSO = "Driver Senior conectado com sucesso.";
        public const string msgDRIVER_CONEXAO_REJEITADA = "Conexão rejeitada pelo driver Senior.";
    }
}
