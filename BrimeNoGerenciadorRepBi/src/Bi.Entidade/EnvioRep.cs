namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Pedido de envio a um REP na fila que o serviço atende (tabela EnvioREP). TipoRegistro:
    /// 1 configurações, 2 teste de conexão, 3 relógio, 4 digitais (AcaoTemplate "A" recuperar,
    /// "I" exportar, "E" excluir, "R" importar), 5 coleta de AFD, 6 horário de verão, 7 alteração
    /// de empregados (Rep Plus), 8 chave pública, 10 modelo da placa FIM, 11 status do papel,
    /// 12 fuso horário. ID 0 = nenhum pedido.
    /// </summary>
    public class EnvioRep
    {
        public int ID { get; set; }
        /// <summary>RepId do REP.</summary>
        public int Rep { get; set; }
        public int empregadorID { get; set; }
        public int TipoRegistro { get; set; }
        public bool Enviado { get; set; }
        /// <summary>Mensagem de erro do envio; vazia quando deu certo.</summary>
        public string Erro { get; set; } = string.Empty;
        public string AcaoTemplate { get; set; } = string.Empty;
        /// <summary>Pedido feito pela interface, que aguarda o retorno.</summary>
        public bool ChamadaClient { get; set; }
        public bool RepClient { get; set; }
        public string Cpf_responsavel { get; set; } = string.Empty;
        public int ModeloTemplate { get; set; }
        public int ModeloFim { get; set; }
        public string Chave_publica_rep_plus { get; set; } = string.Empty;
    }
}
