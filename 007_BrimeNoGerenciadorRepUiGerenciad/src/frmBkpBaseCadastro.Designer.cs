namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmBkpBaseCadastro
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grbBackup = new System.Windows.Forms.GroupBox();
            this.chkBackupAoSair = new System.Windows.Forms.CheckBox();
            this.lblCaminho = new System.Windows.Forms.Label();
            this.txtCaminho = new System.Windows.Forms.TextBox();
            this.btnProcurar = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.fbdPasta = new System.Windows.Forms.FolderBrowserDialog();
            this.grbBackup.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbBackup
            // 
            this.grbBackup.Controls.Add(this.chkBackupAoSair);
            this.grbBackup.Controls.Add(this.lblCaminho);
            this.grbBackup.Controls.Add(this.txtCaminho);
            this.grbBackup.Controls.Add(this.btnProcurar);
            this.grbBackup.Location = new System.Drawing.Point(12, 12);
            this.grbBackup.Name = "grbBackup";
            this.grbBackup.Size = new System.Drawing.Size(460, 110);
            this.grbBackup.TabStop = false;
            this.grbBackup.Text = "Backup da base de dados";
            // 
            // chkBackupAoSair
            // 
            this.chkBackupAoSair.AutoSize = true;
            this.chkBackupAoSair.Location = new System.Drawing.Point(12, 24);
            this.chkBackupAoSair.Name = "chkBackupAoSair";
            this.chkBackupAoSair.TabIndex = 0;
            this.chkBackupAoSair.Text = "Realizar backup ao sair do programa";
            // 
            // lblCaminho
            // 
            this.lblCaminho.AutoSize = true;
            this.lblCaminho.Location = new System.Drawing.Point(12, 60);
            this.lblCaminho.Name = "lblCaminho";
            this.lblCaminho.Text = "Pasta:";
            // 
            // txtCaminho
            // 
            this.txtCaminho.Location = new System.Drawing.Point(70, 57);
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.Size = new System.Drawing.Size(300, 20);
            this.txtCaminho.TabIndex = 1;
            // 
            // btnProcurar
            // 
            this.btnProcurar.Location = new System.Drawing.Point(376, 52);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new System.Drawing.Size(75, 30);
            this.btnProcurar.TabIndex = 2;
            this.btnProcurar.Text = "...";
            this.btnProcurar.Click += new System.EventHandler(this.btnProcurar_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(12, 135);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(180, 30);
            this.btnBackup.TabIndex = 3;
            this.btnBackup.Text = "Backup agora";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(256, 135);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(105, 30);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(367, 135);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(105, 30);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmBkpBaseCadastro
            // 
            this.AcceptButton = this.btnGravar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(484, 177);
            this.Controls.Add(this.grbBackup);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBkpBaseCadastro";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configurar backup de base de dados";
            this.Load += new System.EventHandler(this.frmBkpBaseCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmBkpBaseCadastro_KeyUp);
            this.grbBackup.ResumeLayout(false);
            this.grbBackup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbBackup;
        private System.Windows.Forms.CheckBox chkBackupAoSair;
        private System.Windows.Forms.Label lblCaminho;
        private System.Windows.Forms.TextBox txtCaminho;
        private System.Windows.Forms.Button btnProcurar;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.FolderBrowserDialog fbdPasta;
    }
}
