/*
 * Splash form that, once shown with a version string, runs the application's startup sequence
 * synchronously on the UI thread. Show writes the version into the label, displays the form and
 * calls prgMain. prgMain reads the ini configuration through ConfigBD_BI. For connection type 1 it
 * opens frmConfigDB when a database field is empty or the connection test fails. It then calls
 * AtualizadorBI.VerificaAtualizacao and stores MeldaLix settings on the GerenciadorMeldaLix
 * singleton. A failure while reading the ini, or any other exception reaching the outer handler,
 * is logged, shown through frmMensagem and ends the application, as does cancelling a
 * configuration dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.MeldaLix;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Forms
{
    /// <summary>
    /// Summary description for SplashScreen.
    /// </summary>
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblVersao;
        private System.Windows.Forms.Label lblVersion;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // lblVersion
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblVersion.ForeColor = System.Drawing.SystemColors.Control;
            this.lblVersion.Location = new System.Drawing.Point(388, 206);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(0, 13);
            this.lblVersion.TabIndex = 0;
            // SplashScreen
            this.BackgroundImage = Resources.splash;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(497, 300);
            this.ControlBox = false;
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.Opacity = 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public SplashScreen()
        {
            InitializeComponent();
        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds an overload beside Form.Show and returns only after every startup step has
        /// finished, because prgMain runs inline after the form appears.
        /// </summary>
        public void Show(string versao)
        {
            lblVersion.Text = "Versão " + versao;
            base.Show();
            prgMain();
        }

        private void prgMain()
        {
            // Stays true unless one of the three database fields checked below is an empty string.
            bool DBCompleto = true;
            try
            {
                ConfigBD_Entidade configEntidade = new ConfigBD_Entidade();

                ConfigBD_BI.VerificarArquivoIni();
                try
                {
                    // This read has its own catch so that its errors bypass the outer handler and
                    // get a simpler message without the inner-exception detail.
                    configEntidade = ConfigBD_BI.LerArquivoIni();
                }
                catch (Exception ex)
                {
                    Mensagem messageBox = new Mensagem();
                    string retornoStatus = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                    Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                    string detalheErro = ex.Message.ToString();
                    messageBox.Titulo = "Rep";
                    messageBox.MensagemStatus = retornoStatus;
                    messageBox.TipoMensagem = TipoMensagem.Erro;
                    messageBox.DetalheErro = detalheErro;
                    frmMensagem formMessageBox = new frmMensagem();
                    formMessageBox.StartPosition = FormStartPosition.CenterScreen;
                    formMessageBox.ShowDialog(messageBox, null);
                    // Application.Exit does not stop this method, so the return is needed to keep
                    // the rest of prgMain from running.
                    Application.Exit();
                    return;
                }

                // Only connection type 1 is checked for database fields and connectivity; any
                // other type goes straight to the update check.
                if (configEntidade.tipoConexao == 1)
                {

                    // Example: serverDB is "" while userDB and passwordDB are filled, so
                    // DBCompleto becomes false and the configuration dialog opens.
                    if (configEntidade.serverDB.Equals(String.Empty))
                        DBCompleto = false;

                    if (configEntidade.userDB.Equals(String.Empty))
                        DBCompleto = false;

                    if (configEntidade.passwordDB.Equals(String.Empty))
                        DBCompleto = false;

                    if (!DBCompleto)
                    {
                        frmConfigDB msgConfigDB = new frmConfigDB();
                        msgConfigDB.exibeMsgErro = true;
                        // Any result other than Cancel continues to the connection test below with
                        // the same configEntidade.
                        if (msgConfigDB.ShowDialog(configEntidade) == DialogResult.Cancel)
                        {
                            Application.Exit();
                            return;
                        }
                    }

                    // A negative return counts as a failed connection; zero or above continues
                    // without a dialog.
                    int Ret = BrimeNo.GerenciadorRep.Bi.Dominio.ManutencaoDB.TestarConexaoDB();
                    if (Ret < 0)
                    {
                        frmConfigDB msgConfigDB = new frmConfigDB();
                        msgConfigDB.exibeMsgErro = true;
                        if (msgConfigDB.ShowDialog(configEntidade) == DialogResult.Cancel)
                        {
                            Application.Exit();
                            return;
                        }
                    }
                }

                AtualizadorBI.VerificaAtualizacao();

                try
                {
                    // Failures here are swallowed, so startup continues without these settings
                    // instead of exiting.
                    GerenciadorMeldaLix.GetInstance().ConfigSenior = BrimeNo.MeldaLix.MeldaLix.PesquisarConfiguracoes();
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                Mensagem messageBox = new Mensagem();
                string retornoStatus = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                // Extra detail comes only from a "mensagem" entry in the inner exception's Data;
                // with no inner exception or no such entry it is empty.
                string mensagemInterna = (ex.InnerException != null && ex.InnerException.Data["mensagem"] != null)
                    ? ex.InnerException.Data["mensagem"].ToString()
                    : string.Empty;
                // Resources.errACONTECEU_ERRO is filled with the inner message as argument 0 and
                // the outer exception message as argument 1.
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, mensagemInterna, ex.Message.ToString());
                messageBox.Titulo = "Rep";
                messageBox.MensagemStatus = retornoStatus;
                messageBox.TipoMensagem = TipoMensagem.Erro;
                messageBox.DetalheErro = detalheErro;
                frmMensagem formMessageBox = new frmMensagem();
                formMessageBox.StartPosition = FormStartPosition.CenterScreen;
                formMessageBox.ShowDialog(messageBox, null);
                Application.Exit();
            }
        }
        private void SplashScreen_Shown(object sender, EventArgs e)
        {

        }
    }
}
