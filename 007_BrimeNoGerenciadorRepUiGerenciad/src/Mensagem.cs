namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Conteúdo de uma mensagem modal: título da janela, texto, tipo (define ícone e botões) e o
    /// detalhe do erro exibido sob demanda.
    /// </summary>
    public class Mensagem
    {
        public string Titulo { get; set; }

        public string MensagemStatus { get; set; }

        public TipoMensagem TipoMensagem { get; set; }

        public string DetalheErro { get; set; }
    }
}
