using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RegistrySingleton = BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Ajuste biométrico de um REP: nível de segurança da identificação e da verificação
    /// (NivelSeguranca: muito alto a baixo) e as detecções de dedo vivo (LFD) e de dedo falso
    /// (FFD). Gravar guarda o ajuste na configuração do REP, com o CPF do operador; o envio ao REP
    /// é feito pelo envio de configurações.
    /// </summary>
    public partial class frmConfiguracoesSegurancaBio : Form
    {
        private Mensagem _mensagem;
        private Bi.Dominio.RepBase _rep;
        private string _cpfOperador;
        private Bi.Entidade.RepBio _ajuste;

        public frmConfiguracoesSegurancaBio()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        public void ShowDialog(Bi.Dominio.RepBase rep, string cpfOperador)
        {
            _rep = rep;
            _cpfOperador = cpfOperador;
            base.ShowDialog();
        }

        private void frmConfiguracoesSegurancaBio_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            _mensagem = new Mensagem();

            cboNivelIdentificacao.Items.AddRange(NiveisSeguranca());
            cboNivelVerificacao.Items.AddRange(NiveisSeguranca());

            _ajuste = new Bi.Dominio.RepBio().RecuperaAjusteBiometricoPorRep(_rep.RepId);
            if (_ajuste.AjusteBiometricoId == 0)
            {
                SetarMensagem(this.Text, Resources.msg_REP_NAO_EH_BIO, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                btnGravar.Enabled = false;
                return;
            }

            cboNivelIdentificacao.SelectedIndex = IndiceNivel(_ajuste.BioIdent);
            cboNivelVerificacao.SelectedIndex = IndiceNivel(_ajuste.BioVerif);
            chkLFD.Checked = _ajuste.BioLFD == 1;
            chkFFD.Checked = _ajuste.FFD == 1;
            if (_ajuste.DataHoraEnvio != DateTime.MinValue)
                lblTxtUltimoEnvio.Text = _ajuste.DataHoraEnvio.ToString("dd/MM/yyyy HH:mm") + " - CPF " + _ajuste.CpfResponsavel;
        }

        /// <summary>
        /// Os nomes dos níveis na ordem de NivelSeguranca (MUITO_ALTO = 1 ... BAIXO = 4).
        /// </summary>
        internal static object[] NiveisSeguranca()
        {
            return new object[] { Resources.msgAJUSTE_BIO_MUITO_ALTO, Resources.msgAJUSTE_BIO_ALTO, Resources.msgAJUSTE_BIO_MEDIO, Resources.msgAJUSTE_BIO_BAIXO };
        }

        /// <summary>
        /// Posição do nível na lista; -1 (nada escolhido) para um valor fora de NivelSeguranca.
        /// </summary>
        internal static int IndiceNivel(int nivel)
        {
            return nivel >= NivelSeguranca.MUITO_ALTO && nivel <= NivelSeguranca.BAIXO ? nivel - NivelSeguranca.MUITO_ALTO : -1;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (cboNivelIdentificacao.SelectedIndex < 0 || cboNivelVerificacao.SelectedIndex < 0)
            {
                SetarMensagem(this.Text, Resources.msgAVISO_SELECIONAR_NIVEL_SEGURANCA, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            // O mesmo nível vale para o leitor padrão e para o Sagem; o gerenciador do modelo usa o seu.
            int identificacao = cboNivelIdentificacao.SelectedIndex + NivelSeguranca.MUITO_ALTO;
            int verificacao = cboNivelVerificacao.SelectedIndex + NivelSeguranca.MUITO_ALTO;
            _ajuste.BioIdent = identificacao;
            _ajuste.IdentSagem = identificacao;
            _ajuste.BioVerif = verificacao;
            _ajuste.VerifSagem = verificacao;
            _ajuste.BioLFD = chkLFD.Checked ? 1 : 0;
            _ajuste.FFD = chkFFD.Checked ? 1 : 0;
            if (!string.IsNullOrEmpty(_cpfOperador))
                _ajuste.CpfResponsavel = _cpfOperador;

            if (new Bi.Dominio.RepBio().AtualizarConfiguracaoBio(_ajuste) > 0)
            {
                SetarMensagem(this.Text, Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO, TipoMensagem.Concluido, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmConfiguracoesSegurancaBio_KeyUp(object sender, KeyEventArgs e)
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
