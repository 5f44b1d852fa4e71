namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmConfigDB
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
            this.lblErro = new System.Windows.Forms.Label();
            this.grbConexao = new System.Windows.Forms.GroupBox();
            this.rdbServidor = new System.Windows.Forms.RadioButton();
            this.rdbArquivoLocal = new System.Windows.Forms.RadioButton();
            this.lblServidor = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbConexao.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblErro
            // 
            this.lblErro.Location = new System.Drawing.Point(12, 9);
            this.lblErro.Name = "lblErro";
            this.lblErro.Size = new System.Drawing.Size(400, 36);
            this.lblErro.Text = "Não foi possível conectar ao banco de dados. Verifique a configuração.";
            // 
            // grbConexao
            // 
            this.grbConexao.Controls.Add(this.rdbServidor);
            this.grbConexao.Controls.Add(this.rdbArquivoLocal);
            this.grbConexao.Controls.Add(this.lblServidor);
            this.grbConexao.Controls.Add(this.txtServidor);
            this.grbConexao.Controls.Add(this.lblUsuario);
            this.grbConexao.Controls.Add(this.txtUsuario);
            this.grbConexao.Controls.Add(this.lblSenha);
            this.grbConexao.Controls.Add(this.txtSenha);
            this.grbConexao.Location = new System.Drawing.Point(12, 48);
            this.grbConexao.Name = "grbConexao";
            this.grbConexao.Size = new System.Drawing.Size(400, 160);
            this.grbConexao.TabStop = false;
            this.grbConexao.Text = "Banco de dados";
            // 
            // rdbServidor
            // 
            this.rdbServidor.AutoSize = true;
            this.rdbServidor.Location = new System.Drawing.Point(12, 22);
            this.rdbServidor.Name = "rdbServidor";
            this.rdbServidor.TabIndex = 0;
            this.rdbServidor.Text = "Servidor (PostgreSQL)";
            this.rdbServidor.CheckedChanged += new System.EventHandler(this.rdbServidor_CheckedChanged);
            // 
            // rdbArquivoLocal
            // 
            this.rdbArquivoLocal.AutoSize = true;
            this.rdbArquivoLocal.Location = new System.Drawing.Point(210, 22);
            this.rdbArquivoLocal.Name = "rdbArquivoLocal";
            this.rdbArquivoLocal.TabIndex = 1;
            this.rdbArquivoLocal.Text = "Arquivo local";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Location = new System.Drawing.Point(12, 58);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Text = "Servidor:";
            // 
            // txtServidor
            // 
            this.txtServidor.Location = new System.Drawing.Point(110, 55);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(275, 20);
            this.txtServidor.TabIndex = 2;
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(12, 91);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuário:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(110, 88);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(275, 20);
            this.txtUsuario.TabIndex = 3;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(12, 124);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Text = "Senha:";
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(110, 121);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(275, 20);
            this.txtSenha.TabIndex = 4;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(196, 220);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(105, 30);
            this.btnGravar.TabIndex = 5;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(307, 220);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(105, 30);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmConfigDB
            // 
            this.AcceptButton = this.btnGravar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(424, 262);
            this.Controls.Add(this.lblErro);
            this.Controls.Add(this.grbConexao);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurar banco de dados";
            this.Load += new System.EventHandler(this.frmConfigDB_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmConfigDB_KeyUp);
            this.grbConexao.ResumeLayout(false);
            this.grbConexao.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblErro;
        private System.Windows.Forms.GroupBox grbConexao;
        private System.Windows.Forms.RadioButton rdbServidor;
        private System.Windows.Forms.RadioButton rdbArquivoLocal;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
