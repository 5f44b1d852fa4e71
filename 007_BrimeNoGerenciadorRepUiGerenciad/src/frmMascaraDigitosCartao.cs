using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Máscara de dígitos do cartão do formato livre (barras ou proximidade) de um REP: um
    /// caractere por dígito do cartão, X para o dígito lido pelo REP e - para o ignorado; na
    /// família REP Plus também a quantidade fixa de dígitos. Gravar devolve o formato editado, que a
    /// tela do REP grava com a configuração; Cancelar devolve o formato recebido.
    /// </summary>
    public partial class frmMascaraDigitosCartao : Form
    {
        private Mensagem _mensagem;
        private FormatoCartao _formatoRecebido;
        private FormatoCartao _formato;
        private int _formatoCartaoId;

        public frmMascaraDigitosCartao(FormatoCartao formatoCartao)
        {
            InitializeComponent();
            _formatoRecebido = formatoCartao;

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        /// <summary>
        /// Edita a máscara do formato formatoCartaoId. tipoMascara 0 = cartão de barras, 1 =
        /// proximidade. Sem formato recebido no construtor, parte do gravado na configuração.
        /// </summary>
        public FormatoCartao ShowDialog(TipoTerminal tipoTerminal, int tipoMascara, int configuracaoId, int formatoCartaoId)
        {
            _mensagem = new Mensagem();
            _formatoCartaoId = formatoCartaoId;
            bool repPlus = UIValidacoes.isRepFamiliaPlus(tipoTerminal.TerminalId);

            FormatoCartao atual = _formatoRecebido;
            if (atual == null)
            {
                if (!repPlus)
                    atual = Bi.Dominio.FormatoCartao.PesquisarLstFormatosCartao(formatoCartaoId, configuracaoId);
                else if (tipoMascara == 1)
                    atual = Bi.Dominio.FormatoCartao.PesquisarLstFormatosCartaoProxRepPlus(formatoCartaoId, configuracaoId);
                else
                    atual = Bi.Dominio.FormatoCartao.PesquisarLstFormatosCartaoBarrasRepPlus(formatoCartaoId, configuracaoId);
            }

            grbMascara.Text = tipoMascara == 1 ? "Cartão de proximidade" : "Cartão de barras";
            txtMascara.Text = atual.formatoCartao;
            lblDigitosFixos.Visible = repPlus;
            nudDigitosFixos.Visible = repPlus;
            nudDigitosFixos.Value = Math.Max(nudDigitosFixos.Minimum, Math.Min(nudDigitosFixos.Maximum, atual.numDigitosFixos));

            base.ShowDialog();
            return _formato ?? _formatoRecebido;
        }

        private void frmMascaraDigitosCartao_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
        }

        /// <summary>
        /// Aceita só X e - (x vira X) e as teclas de controle.
        /// </summary>
        private void txtMascara_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'x')
                e.KeyChar = 'X';
            if (!char.IsControl(e.KeyChar) && e.KeyChar != 'X' && e.KeyChar != '-')
                e.Handled = true;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            string mascara = txtMascara.Text.Trim().ToUpperInvariant();
            if (mascara.IndexOf('X') < 0 || mascara.Trim('X', '-').Length > 0)
            {
                SetarMensagem(this.Text, Resources.msgAVISO_OBRIGATORIO_MONTAR_UMA_MASCARA, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                txtMascara.Focus();
                return;
            }

            _formato = new FormatoCartao();
            _formato.formatoCartaoID = _formatoCartaoId;
            _formato.formatoCartao = mascara;
            _formato.numDigitosFixos = nudDigitosFixos.Visible ? (int)nudDigitosFixos.Value : 0;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMascaraDigitosCartao_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
    }
}
