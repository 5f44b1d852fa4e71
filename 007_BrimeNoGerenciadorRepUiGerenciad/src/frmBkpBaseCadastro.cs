/*
 * Edits the maintenance settings, namely the backup folder and the backup-on-exit flag, and runs
 * an immediate backup. Load copies the stored ManutencaoDB into the checkbox and text box. Gravar
 * and Backup agora each build a fresh ManutencaoDB from the fields through LerCampos, so an
 * immediate backup uses the folder as typed even if it was never saved. ValidarPasta guards both
 * actions, and every message goes through the single _mensagem object filled by SetarMensagem.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Backup da base de dados: a pasta do backup e se ele é feito ao sair do programa (gravados
    /// na configuração de manutenção), e o backup na hora – cópia do arquivo local ou dump do banco
    /// do servidor, conforme a conexão configurada.
    /// </summary>
    public partial class frmBkpBaseCadastro : Form
    {
        /// <summary>
        /// Created in Load, so ValidarPasta and SetarMensagem depend on Load having run.
        /// </summary>
        private Mensagem _mensagem;

        public frmBkpBaseCadastro()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        private void frmBkpBaseCadastro_Load(object sender, EventArgs e)
        {
            _mensagem = new Mensagem();
            Interface.RecuperarLayout(this);

            try
            {
                ManutencaoDB manutencao = Bi.Dominio.ManutencaoDB.PesquisarManutencaoDB();
                chkBackupAoSair.Checked = manutencao.ManutencaoHabilitada;
                txtCaminho.Text = manutencao.CaminhoBackup;
            }
            catch (Exception ex)
            {
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
            }
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            // The folder browser opens at the typed path. Cancelling it leaves the text unchanged.
            fbdPasta.SelectedPath = txtCaminho.Text;
            if (fbdPasta.ShowDialog(this) == DialogResult.OK)
            {
                txtCaminho.Text = fbdPasta.SelectedPath;
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // A pasta só é exigida quando o backup ao sair fica ligado.
            if (chkBackupAoSair.Checked && !ValidarPasta())
            {
                return;
            }

            try
            {
                // With the checkbox off, the folder is stored as typed, even if empty or missing.
                Bi.Dominio.ManutencaoDB.AlterarManutencaoDB(LerCampos());

                SetarMensagem(Text, Resources.msgAVISO_ATUALIZACAO_REALIZADA, TipoMensagem.Concluido, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                // DialogResult is set before Close so the caller receives OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                if (frmMensagem.TratarErro(this, ex, Resources.errALTERAR))
                    throw;
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (!ValidarPasta())
            {
                return;
            }

            try
            {
                // The wait cursor is reset on both the success path and the error path.
                Cursor = Cursors.WaitCursor;
                string arquivo;
                // A tipoConexao of 1 selects CriarBKPSqlServer, and any other value selects
                // CopiarBase. Both return a string that is appended to the success message.
                if (ConfigBD_BI.getInstance().tipoConexao == 1)
                {
                    arquivo = Bi.Dominio.ManutencaoDB.CriarBKPSqlServer(LerCampos());
                }
                else
                {
                    arquivo = Bi.Dominio.ManutencaoDB.CopiarBase(LerCampos());
                }
                Cursor = Cursors.Default;

                SetarMensagem(Text, Resources.msgBKP_REALIZADO + Environment.NewLine + arquivo, TipoMensagem.Concluido, null);
                new frmMensagem().ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a backup failure is never rethrown. The exception
                // text is shown as the error detail.
                Cursor = Cursors.Default;
                SetarMensagem(Text, Resources.msgERRO_AO_REALIZAR_BKP, TipoMensagem.Erro, ex.Message);
                new frmMensagem().ShowDialog(_mensagem, this);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Also runs on Esc, since this button is the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private ManutencaoDB LerCampos()
        {
            ManutencaoDB manutencao = new ManutencaoDB();
            manutencao.ManutencaoHabilitada = chkBackupAoSair.Checked;
            // The folder is trimmed, matching the trimmed value that ValidarPasta checks.
            manutencao.CaminhoBackup = txtCaminho.Text.Trim();
            return manutencao;
        }

        /// <summary>
        /// A pasta do backup precisa ser informada e existir.
        /// </summary>
        private bool ValidarPasta()
        {
            string mensagem = null;
            // Blank or whitespace-only text is caught first, so Directory.Exists only ever sees a
            // non-empty path.
            if (txtCaminho.Text.Trim().Length == 0)
            {
                mensagem = Resources.msgAVISO_CAMINHO_DO_ARQUIVO_DEVE_SER_INFORMADO;
            }
            else if (!Directory.Exists(txtCaminho.Text.Trim()))
            {
                mensagem = Resources.msgAVISO_CAMINHO_ARQUIVO_INVALIDO;
            }

            // A null message means both checks passed.
            if (mensagem == null)
            {
                return true;
            }

            SetarMensagem(Text, mensagem, TipoMensagem.Aviso, null);
            new frmMensagem().ShowDialog(_mensagem, this);
            // Focus returns to the folder field so the user can correct it.
            txtCaminho.Focus();
            return false;
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void frmBkpBaseCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
