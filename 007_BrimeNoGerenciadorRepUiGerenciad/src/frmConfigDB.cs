using System;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Configuração do banco de dados: servidor (tipoConexao 1, PostgreSQL) com servidor,
    /// usuário e senha, ou arquivo local (qualquer outro valor). Gravar copia os campos para a
    /// entidade recebida e grava o arquivo de configuração; Cancelar não altera nada.
    /// </summary>
    public partial class frmConfigDB : Form
    {
        /// <summary>
        /// Quando true, a tela abre avisando que a configuração atual está incompleta ou que a
        /// conexão falhou.
        /// </summary>
        public bool exibeMsgErro;

        private ConfigBD_Entidade _config;
        private Mensagem _mensagem;

        public frmConfigDB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mostra a configuração recebida para edição.
        /// </summary>
        /// <returns>OK quando gravada; Cancel quando o usuário desistiu.</returns>
        public DialogResult ShowDialog(ConfigBD_Entidade config)
        {
            _config = config;
            return base.ShowDialog();
        }

        private void frmConfigDB_Load(object sender, EventArgs e)
        {
            _mensagem = new Mensagem();
            Interface.RecuperarLayout(this);

            lblErro.Visible = exibeMsgErro;
            rdbServidor.Checked = _config.tipoConexao == 1;
            rdbArquivoLocal.Checked = _config.tipoConexao != 1;
            txtServidor.Text = _config.serverDB;
            txtUsuario.Text = _config.userDB;
            txtSenha.Text = _config.passwordDB;
            HabilitarCamposServidor();
        }

        private void rdbServidor_CheckedChanged(object sender, EventArgs e)
        {
            HabilitarCamposServidor();
        }

        private void HabilitarCamposServidor()
        {
            txtServidor.Enabled = rdbServidor.Checked;
            txtUsuario.Enabled = rdbServidor.Checked;
            txtSenha.Enabled = rdbServidor.Checked;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // O servidor precisa dos três campos; o arquivo local não usa nenhum deles.
            if (rdbServidor.Checked && (txtServidor.Text.Trim().Length == 0 || txtUsuario.Text.Trim().Length == 0 || txtSenha.Text.Length == 0))
            {
                _mensagem.Titulo = Text;
                _mensagem.MensagemStatus = Resources.msgVALIDA_CAMPOS_CONFIG_SQL;
                _mensagem.TipoMensagem = TipoMensagem.Aviso;
                _mensagem.DetalheErro = null;
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            _config.tipoConexao = rdbServidor.Checked ? 1 : 0;
            _config.serverDB = txtServidor.Text.Trim();
            _config.userDB = txtUsuario.Text.Trim();
            _config.passwordDB = txtSenha.Text;
            GravarConfiguracao(_config);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Grava a configuração no arquivo lido por ConfigBD_BI.
        /// </summary>
        private static void GravarConfiguracao(ConfigBD_Entidade config)
        {
            ConfigBD_BI.GravarArquivoIni(config);
            ConfigBD_BI.LerArquivoIni();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmConfigDB_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
