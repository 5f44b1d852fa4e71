/*
 * Copies the local database to a server chosen on the form. Only if the copy finishes without an
 * exception does it rewrite the configuration handed to ShowDialog to point at that server and
 * save it. ShowDialog stores the configuration before the Load handler reads it to prefill the
 * fields. The migrate button validates the fields, builds a separate destination configuration and
 * runs MigrarBase with a callback that logs each table's row count. On success it copies the
 * destination into _config. ShowDialog returns the dialog result left by the handlers: OK after a
 * migration, and Cancel when the form is closed without one.
 */
using System;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Migração da base local (arquivo) para o banco de dados do servidor: copia todas as tabelas
    /// para o servidor informado e, concluída a cópia, grava a configuração apontando para ele.
    /// </summary>
    public partial class frmMigraAccessSqlServer : Form
    {
        /// <summary>
        /// Set by ShowDialog before Load runs. It is changed in place only after a successful
        /// migration, so a failed or cancelled run leaves it as received.
        /// </summary>
        private ConfigBD_Entidade _config;
        /// <summary>
        /// A single object is reused for every message box. SetarMensagem overwrites all four
        /// fields each time, so no detail from an earlier message carries over.
        /// </summary>
        private Mensagem _mensagem;

        public frmMigraAccessSqlServer()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        /// <summary>
        /// Abre a tela para a configuração em uso, que passa a apontar para o servidor quando a
        /// migração termina.
        /// </summary>
        /// <returns>OK quando a base foi migrada; Cancel quando não.</returns>
        public DialogResult ShowDialog(ConfigBD_Entidade config)
        {
            // This must happen before base.ShowDialog, because the Load handler reads _config to
            // fill the text boxes.
            _config = config;
            base.ShowDialog();
            return DialogResult;
        }

        private void frmMigraAccessSqlServer_Load(object sender, EventArgs e)
        {
            _mensagem = new Mensagem();
            Interface.RecuperarLayout(this);

            txtServidor.Text = _config.serverDB;
            txtUsuario.Text = _config.userDB;
            txtSenha.Text = _config.passwordDB;
            txtBanco.Text = _config.nomeDB;
        }

        private void btnMigrar_Click(object sender, EventArgs e)
        {
            // The password is checked without trimming, so a password made only of spaces passes
            // and is stored as typed. The other three fields must still have text after trimming.
            if (txtServidor.Text.Trim().Length == 0 || txtUsuario.Text.Trim().Length == 0
                || txtSenha.Text.Length == 0 || txtBanco.Text.Trim().Length == 0)
            {
                SetarMensagem(Text, Resources.msgVALIDA_CAMPOS_CONFIG_SQL, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            // A fresh object is used so that a migration that throws leaves _config untouched.
            ConfigBD_Entidade destino = new ConfigBD_Entidade();
            destino.tipoConexao = 1;
            destino.serverDB = txtServidor.Text.Trim();
            destino.userDB = txtUsuario.Text.Trim();
            destino.passwordDB = txtSenha.Text;
            destino.nomeDB = txtBanco.Text.Trim();

            lstLog.Items.Clear();
            lstLog.Items.Add(Resources.msgMIGRA_INICIO);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The callback runs once per table that MigrarBase reports. Refresh repaints the
                // log as each line is added, while the handler is still waiting inside MigrarBase.
                Bi.Dominio.ManutencaoDB.MigrarBase(destino, delegate(string tabela, int registros)
                {
                    lstLog.Items.Add(String.Format(Resources.msgMIGRA_QTD_REGISTROS, tabela, registros));
                    lstLog.Refresh();
                });
            }
            catch (Exception ex)
            {
                // The cursor is restored here because the return skips the restore after the try
                // block. _config and the settings file stay unchanged, and the form stays open for
                // another attempt.
                Cursor = Cursors.Default;
                lstLog.Items.Add(Resources.msgMIGRA_ABORT);
                SetarMensagem(Text, Resources.msgMIGRA_ABORT, TipoMensagem.Erro, ex.Message);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }
            Cursor = Cursors.Default;

            // Só agora a configuração em uso passa a ser a do servidor.
            _config.tipoConexao = destino.tipoConexao;
            _config.serverDB = destino.serverDB;
            _config.userDB = destino.userDB;
            _config.passwordDB = destino.passwordDB;
            _config.nomeDB = destino.nomeDB;
            // This is written only after _config has been updated, so the saved file matches the
            // configuration in memory.
            ConfigBD_BI.GravarArquivoIni(_config);

            lstLog.Items.Add(Resources.msgMIGRA_SUCESSO);
            SetarMensagem(Text, Resources.msgMIGRA_SUCESSO, TipoMensagem.Concluido, null);
            new frmMensagem().ShowDialog(_mensagem, this);
            // OK is set only on this path, so the caller can tell a completed migration from a
            // cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void frmMigraAccessSqlServer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
