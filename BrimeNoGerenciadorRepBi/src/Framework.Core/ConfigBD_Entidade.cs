namespace BrimeNo.Framework.Core
{
    /// <summary>
    /// Configurações lidas do arquivo ini ao lado do programa (ver ConfigBD_BI).
    /// </summary>
    public class ConfigBD_Entidade
    {
        /// <summary>1 = servidor de banco (PostgreSQL); qualquer outro valor = arquivo local (SQLite).</summary>
        public int tipoConexao { get; set; } = 0;
        public string serverDB { get; set; } = "127.0.0.1";
        public string userDB { get; set; } = string.Empty;
        public string passwordDB { get; set; } = string.Empty;
        /// <summary>Nome do banco no servidor (tipoConexao 1).</summary>
        public string nomeDB { get; set; } = "gerenciadorrep";
        /// <summary>Arquivo do banco local; relativo = ao lado do programa.</summary>
        public string arquivoDB { get; set; } = "GerenciadorRep.db";

        /// <summary>Endereço base do serviço de autenticação da nuvem.</summary>
        public string UrlAutenticacao { get; set; } = "http://127.0.0.1/";
        /// <summary>Endereço base do assinador de AFD do REP-A, nesta máquina (vazio = o do próprio código).</summary>
        public string UrlAssinador { get; set; } = "http://127.0.0.1/";
        public bool LogNuvem { get; set; } = false;

        /// <summary>Licença da nuvem (1 = habilitada).</summary>
        public int nuvem { get; set; } = 0;
        /// <summary>Licença da coleta instantânea (diferente de 0 = habilitada).</summary>
        public int instantaneo { get; set; } = 0;
        public int MascaraEspecial { get; set; } = 0;
        public int TipoConexaoIpHost { get; set; } = 0;
        public int TipoPingInativo { get; set; } = 0;
        /// <summary>1 = exportação em arquivo customizado.</summary>
        public int TipoArquivoCustomizado { get; set; } = 0;
    }
}
