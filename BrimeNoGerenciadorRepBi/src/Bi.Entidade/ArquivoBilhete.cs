namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Arquivo de marcações gerado para um REP: local, tipo (AFD, AFD INMETRO, customizado com a
    /// máscara em Formato, ou envio para a nuvem com o servidor, usuário e token).
    /// </summary>
    public class ArquivoBilhete
    {
        public int ArquivoBilheteId { get; set; }
        public int EmpregadorId { get; set; }
        public int repID { get; set; }
        public string descricaoREP { get; set; } = string.Empty;
        public string LocalBilhete { get; set; } = string.Empty;
        /// <summary>Máscara do arquivo customizado, com ";" entre os campos.</summary>
        public string Formato { get; set; } = string.Empty;
        public int TipoArquivo { get; set; }
        public Constantes.TIPO_ARQUIVO tipoExportacao { get; set; }
        public bool adicionarData { get; set; }
        /// <summary>Dias de marcações no arquivo; 0 = período completo.</summary>
        public int diasPeriodo { get; set; }

        public string UrlServidor { get; set; } = string.Empty;
        public string UsuarioServidor { get; set; } = string.Empty;
        public string SenhaServidor { get; set; } = string.Empty;
        public string TokenAtual { get; set; } = string.Empty;
        public string UrlColeta { get; set; } = string.Empty;
    }
}
