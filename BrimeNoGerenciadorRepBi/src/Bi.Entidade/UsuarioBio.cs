namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Usuário biométrico como o REP e o banco o listam: id biométrico, digitais e o resultado
    /// da última operação (IdResultado: 1 sucesso, 4 já cadastrado, 5 não cadastrado,
    /// 22 template inválido; Status é o texto mostrado).
    /// </summary>
    public class UsuarioBio
    {
        public int Id { get; set; }
        public int EmpregadoId { get; set; }
        public int EmpregadorID { get; set; }
        public string Nome { get; set; } = string.Empty;
        public string Pis { get; set; } = string.Empty;
        public string Cpf { get; set; } = string.Empty;
        public string Senha { get; set; } = string.Empty;
        public long IdBiometria { get; set; }
        public int IdResultado { get; set; }
        public string Status { get; set; } = string.Empty;
        public string Template1 { get; set; } = string.Empty;
        public string Template2 { get; set; } = string.Empty;
        public int TipoTemplate { get; set; }
        public bool Selecionado { get; set; }
    }
}
