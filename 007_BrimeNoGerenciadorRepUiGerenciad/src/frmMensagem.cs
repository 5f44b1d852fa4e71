using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Mensagem modal do sistema: título, texto, ícone do tipo, detalhe do erro sob demanda e os
    /// botões. Confirmação devolve Yes ou No; os demais tipos devolvem OK.
    /// </summary>
    public partial class frmMensagem : Form
    {
        #region Atributos

        private Mensagem _mensagem;
        private DialogResult _result = DialogResult.OK;
        private bool _detalhesVisiveis;
        private int _alturaRecolhida;

        #endregion

        #region Construtores

        public frmMensagem()
        {
            InitializeComponent();
        }

        public frmMensagem(Mensagem mensagem)
        {
            InitializeComponent();
            _mensagem = mensagem;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Exibe a mensagem de forma modal sobre o form pai (ou centralizada na tela, sem pai).
        /// </summary>
        /// <returns>Yes ou No para Confirmacao/ConfirmacaoComprida; OK para os demais tipos.</returns>
        public DialogResult ShowDialog(Mensagem mensagem, IWin32Window pai)
        {
            _mensagem = mensagem;
            if (pai != null)
                base.ShowDialog(pai);
            else
                base.ShowDialog();
            return _result;
        }

        /// <summary>
        /// Exibe a mensagem sem form pai.
        /// </summary>
        public DialogResult ShowDialog(Mensagem mensagem)
        {
            return ShowDialog(mensagem, null);
        }

        /// <summary>
        /// Mostra o erro de uma tela pela política de exceções; true quando a política pede para relançar.
        /// </summary>
        public static bool TratarErro(Form dono, Exception ex, string titulo)
        {
            string detalhe;
            if (ex is AppBrimenoException)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                detalhe = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message);
            }
            else
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    return true;
                detalhe = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message);
            }
            Mensagem mensagem = new Mensagem { Titulo = dono.Text, MensagemStatus = titulo, TipoMensagem = TipoMensagem.Erro, DetalheErro = detalhe };
            new frmMensagem().ShowDialog(mensagem, dono);
            return false;
        }

        #endregion

        #region Métodos Privados

        private static bool EhConfirmacao(TipoMensagem tipo)
        {
            return tipo == TipoMensagem.Confirmacao || tipo == TipoMensagem.ConfirmacaoComprida;
        }

        /// <summary>
        /// Preenche a tela conforme o tipo da mensagem e ajusta a altura ao texto.
        /// </summary>
        private void ExibirMensagem(Mensagem mensagem)
        {
            Text = mensagem.Titulo;
            lblMsg.Text = mensagem.MensagemStatus;
            txtIdentificador.Text = mensagem.DetalheErro;

            if (EhConfirmacao(mensagem.TipoMensagem))
            {
                _result = DialogResult.No;
                btnSim.Visible = true;
                btnSim.Text = Resources.btnSIM;
                btnTipoEvento.Text = Resources.btnNAO;
                AcceptButton = btnSim;
                Interface.SetarImagemMensagem(TipoMensagem.Confirmacao, picStatus);
            }
            else
            {
                _result = DialogResult.OK;
                btnSim.Visible = false;
                btnTipoEvento.Text = Resources.btnOk;
                AcceptButton = btnTipoEvento;
                // Resultado usa o mesmo ícone do aviso.
                Interface.SetarImagemMensagem(mensagem.TipoMensagem == TipoMensagem.Resultado ? TipoMensagem.Aviso : mensagem.TipoMensagem, picStatus);
            }

            // Só o erro traz detalhe para exibir.
            lblExtraDetalhes.Visible = mensagem.TipoMensagem == TipoMensagem.Erro && !String.IsNullOrEmpty(mensagem.DetalheErro);

            // O rótulo cresce para baixo até caber o texto, e a janela acompanha.
            Size texto = TextRenderer.MeasureText(lblMsg.Text ?? String.Empty, lblMsg.Font,
                new Size(lblMsg.Width, int.MaxValue), TextFormatFlags.WordBreak);
            int acrescimo = Math.Max(0, texto.Height - lblMsg.Height);
            lblMsg.Height += acrescimo;
            btnSim.Top += acrescimo;
            btnTipoEvento.Top += acrescimo;
            lblExtraDetalhes.Top += acrescimo;
            txtIdentificador.Top += acrescimo;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + acrescimo);
            _alturaRecolhida = ClientSize.Height;
        }

        private void frmMensagem_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
            // O layout pinta o fundo do detalhe com a cor da tela; o texto leva a cor de fonte do layout.
            txtIdentificador.ForeColor = btnTipoEvento.ForeColor;
            txtIdentificador.Visible = false;
            if (_mensagem != null)
                ExibirMensagem(_mensagem);
        }

        private void lblExtraDetalhes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _detalhesVisiveis = !_detalhesVisiveis;
            txtIdentificador.Visible = _detalhesVisiveis;
            lblExtraDetalhes.Text = _detalhesVisiveis ? "Ocultar detalhes" : "Exibir detalhes";
            ClientSize = new Size(ClientSize.Width, _detalhesVisiveis ? txtIdentificador.Bottom + 10 : _alturaRecolhida);
        }

        private void btnSim_Click(object sender, EventArgs e)
        {
            _result = DialogResult.Yes;
            Close();
        }

        private void btnTipoEvento_Click(object sender, EventArgs e)
        {
            _result = (_mensagem != null && EhConfirmacao(_mensagem.TipoMensagem)) ? DialogResult.No : DialogResult.OK;
            Close();
        }

        private void frmMensagem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        #endregion
    }
}
