namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmMigraAccessSqlServer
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
            this.grbServidor = new System.Windows.Forms.GroupBox();
            this.lblServidor = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.lblBanco = new System.Windows.Forms.Label();
            this.txtBanco = new System.Windows.Forms.TextBox();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.btnMigrar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbServidor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbServidor
            // 
            this.grbServidor.Controls.Add(this.lblServidor);
            this.grbServidor.Controls.Add(this.txtServidor);
            this.grbServidor.Controls.Add(this.lblUsuario);
            this.grbServidor.Controls.Add(this.txtUsuario);
            this.grbServidor.Controls.Add(this.lblSenha);
            this.grbServidor.Controls.Add(this.txtSenha);
            this.grbServidor.Controls.Add(this.lblBanco);
            this.grbServidor.Controls.Add(this.txtBanco);
            this.grbServidor.Location = new System.Drawing.Point(12, 12);
            this.grbServidor.Name = "grbServidor";
            this.grbServidor.Size = new System.Drawing.Size(400, 150);
            this.grbServidor.TabStop = false;
            this.grbServidor.Text = "Banco de dados do servidor (destino)";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Location = new System.Drawing.Point(12, 27);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Text = "Servidor:";
            // 
            // txtServidor
            // 
            this.txtServidor.Location = new System.Drawing.Point(110, 24);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(275, 20);
            this.txtServidor.TabIndex = 0;
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(12, 57);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuário:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(110, 54);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(275, 20);
            this.txtUsuario.TabIndex = 1;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(12, 87);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Text = "Senha:";
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(110, 84);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(275, 20);
            this.txtSenha.TabIndex = 2;
            // 
            // lblBanco
            // 
            this.lblBanco.AutoSize = true;
            this.lblBanco.Location = new System.Drawing.Point(12, 117);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Text = "Banco:";
            // 
            // txtBanco
            // 
            this.txtBanco.Location = new System.Drawing.Point(110, 114);
            this.txtBanco.Name = "txtBanco";
            this.txtBanco.Size = new System.Drawing.Size(275, 20);
            this.txtBanco.TabIndex = 3;
            // 
            // lstLog
            // 
            this.lstLog.Location = new System.Drawing.Point(12, 172);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(400, 108);
            this.lstLog.TabStop = false;
            // 
            // btnMigrar
            // 
            this.btnMigrar.Location = new System.Drawing.Point(196, 292);
            this.btnMigrar.Name = "btnMigrar";
            this.btnMigrar.Size = new System.Drawing.Size(105, 30);
            this.btnMigrar.TabIndex = 4;
            this.btnMigrar.Text = "Migrar";
            this.btnMigrar.Click += new System.EventHandler(this.btnMigrar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(307, 292);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(105, 30);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmMigraAccessSqlServer
            // 
            this.AcceptButton = this.btnMigrar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(424, 334);
            this.Controls.Add(this.grbServidor);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.btnMigrar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMigraAccessSqlServer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Migrar base local para o servidor";
            this.Load += new System.EventHandler(this.frmMigraAccessSqlServer_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMigraAccessSqlServer_KeyUp);
            this.grbServidor.ResumeLayout(false);
            this.grbServidor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbServidor;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label lblBanco;
        private System.Windows.Forms.TextBox txtBanco;
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.Button btnMigrar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
