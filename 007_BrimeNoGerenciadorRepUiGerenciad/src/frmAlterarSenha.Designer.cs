namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmAlterarSenha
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
            this.grbSenha = new System.Windows.Forms.GroupBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblTxtUsuario = new System.Windows.Forms.Label();
            this.lblSenhaAtual = new System.Windows.Forms.Label();
            this.txtSenhaAtual = new System.Windows.Forms.TextBox();
            this.lblNovaSenha = new System.Windows.Forms.Label();
            this.txtNovaSenha = new System.Windows.Forms.TextBox();
            this.lblConfSenha = new System.Windows.Forms.Label();
            this.txtConfSenha = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbSenha.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSenha
            // 
            this.grbSenha.Controls.Add(this.lblUsuario);
            this.grbSenha.Controls.Add(this.lblTxtUsuario);
            this.grbSenha.Controls.Add(this.lblSenhaAtual);
            this.grbSenha.Controls.Add(this.txtSenhaAtual);
            this.grbSenha.Controls.Add(this.lblNovaSenha);
            this.grbSenha.Controls.Add(this.txtNovaSenha);
            this.grbSenha.Controls.Add(this.lblConfSenha);
            this.grbSenha.Controls.Add(this.txtConfSenha);
            this.grbSenha.Location = new System.Drawing.Point(12, 12);
            this.grbSenha.Name = "grbSenha";
            this.grbSenha.Size = new System.Drawing.Size(400, 150);
            this.grbSenha.TabStop = false;
            this.grbSenha.Text = "Senha do operador";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(12, 27);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuário:";
            // 
            // lblTxtUsuario
            // 
            this.lblTxtUsuario.AutoSize = true;
            this.lblTxtUsuario.Location = new System.Drawing.Point(145, 27);
            this.lblTxtUsuario.Name = "lblTxtUsuario";
            // 
            // lblSenhaAtual
            // 
            this.lblSenhaAtual.AutoSize = true;
            this.lblSenhaAtual.Location = new System.Drawing.Point(12, 57);
            this.lblSenhaAtual.Name = "lblSenhaAtual";
            this.lblSenhaAtual.Text = "Senha atual:";
            // 
            // txtSenhaAtual
            // 
            this.txtSenhaAtual.Location = new System.Drawing.Point(145, 54);
            this.txtSenhaAtual.MaxLength = 16;
            this.txtSenhaAtual.Name = "txtSenhaAtual";
            this.txtSenhaAtual.Size = new System.Drawing.Size(240, 20);
            this.txtSenhaAtual.TabIndex = 0;
            this.txtSenhaAtual.UseSystemPasswordChar = true;
            // 
            // lblNovaSenha
            // 
            this.lblNovaSenha.AutoSize = true;
            this.lblNovaSenha.Location = new System.Drawing.Point(12, 87);
            this.lblNovaSenha.Name = "lblNovaSenha";
            this.lblNovaSenha.Text = "Nova senha:";
            // 
            // txtNovaSenha
            // 
            this.txtNovaSenha.Location = new System.Drawing.Point(145, 84);
            this.txtNovaSenha.MaxLength = 16;
            this.txtNovaSenha.Name = "txtNovaSenha";
            this.txtNovaSenha.Size = new System.Drawing.Size(240, 20);
            this.txtNovaSenha.TabIndex = 1;
            this.txtNovaSenha.UseSystemPasswordChar = true;
            // 
            // lblConfSenha
            // 
            this.lblConfSenha.AutoSize = true;
            this.lblConfSenha.Location = new System.Drawing.Point(12, 117);
            this.lblConfSenha.Name = "lblConfSenha";
            this.lblConfSenha.Text = "Confirmar senha:";
            // 
            // txtConfSenha
            // 
            this.txtConfSenha.Location = new System.Drawing.Point(145, 114);
            this.txtConfSenha.MaxLength = 16;
            this.txtConfSenha.Name = "txtConfSenha";
            this.txtConfSenha.Size = new System.Drawing.Size(240, 20);
            this.txtConfSenha.TabIndex = 2;
            this.txtConfSenha.UseSystemPasswordChar = true;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(196, 172);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(105, 30);
            this.btnGravar.TabIndex = 3;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(307, 172);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(105, 30);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmAlterarSenha
            // 
            this.AcceptButton = this.btnGravar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(424, 214);
            this.Controls.Add(this.grbSenha);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlterarSenha";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alterar senha";
            this.Load += new System.EventHandler(this.frmAlterarSenha_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAlterarSenha_KeyUp);
            this.grbSenha.ResumeLayout(false);
            this.grbSenha.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbSenha;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblTxtUsuario;
        private System.Windows.Forms.Label lblSenhaAtual;
        private System.Windows.Forms.TextBox txtSenhaAtual;
        private System.Windows.Forms.Label lblNovaSenha;
        private System.Windows.Forms.TextBox txtNovaSenha;
        private System.Windows.Forms.Label lblConfSenha;
        private System.Windows.Forms.TextBox txtConfSenha;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
