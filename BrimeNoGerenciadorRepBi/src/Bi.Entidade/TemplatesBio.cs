namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Digital gravada de um empregado (TipoTemplate 4 = Cama, 5 = Sagem, outros = padrão).
    /// Id 0 = não encontrada.
    /// </summary>
    public class TemplatesBio
    {
        public int Id { get; set; }
        public int EmpregadoID { get; set; }
        public int EmpregadorID { get; set; }
        public long IdBiometrico { get; set; }
        public string Senha { get; set; } = string.Empty;
        public string Template1 { get; set; } = string.Empty;
        public string Template2 { get; set; } = string.Empty;
        public int TipoTemplate { get; set; }
        public bool Selecionado { get; set; }
    }
}
