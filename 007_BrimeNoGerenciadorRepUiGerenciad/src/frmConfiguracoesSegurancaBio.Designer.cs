namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmConfiguracoesSegurancaBio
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
            this.grbAjuste = new System.Windows.Forms.GroupBox();
            this.lblNivelIdentificacao = new System.Windows.Forms.Label();
            this.cboNivelIdentificacao = new System.Windows.Forms.ComboBox();
            this.lblNivelVerificacao = new System.Windows.Forms.Label();
            this.cboNivelVerificacao = new System.Windows.Forms.ComboBox();
            this.chkLFD = new System.Windows.Forms.CheckBox();
            this.chkFFD = new System.Windows.Forms.CheckBox();
            this.lblUltimoEnvio = new System.Windows.Forms.Label();
            this.lblTxtUltimoEnvio = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbAjuste.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAjuste
            // 
            this.grbAjuste.Controls.Add(this.lblNivelIdentificacao);
            this.grbAjuste.Controls.Add(this.cboNivelIdentificacao);
            this.grbAjuste.Controls.Add(this.lblNivelVerificacao);
            this.grbAjuste.Controls.Add(this.cboNivelVerificacao);
            this.grbAjuste.Controls.Add(this.chkLFD);
            this.grbAjuste.Controls.Add(this.chkFFD);
            this.grbAjuste.Controls.Add(this.lblUltimoEnvio);
            this.grbAjuste.Controls.Add(this.lblTxtUltimoEnvio);
            this.grbAjuste.Location = new System.Drawing.Point(12, 12);
            this.grbAjuste.Name = "grbAjuste";
            this.grbAjuste.Size = new System.Drawing.Size(400, 176);
            this.grbAjuste.TabStop = false;
            this.grbAjuste.Text = "Nível de segurança biométrico";
            // 
            // lblNivelIdentificacao
            // 
            this.lblNivelIdentificacao.AutoSize = true;
            this.lblNivelIdentificacao.Location = new System.Drawing.Point(12, 28);
            this.lblNivelIdentificacao.Name = "lblNivelIdentificacao";
            this.lblNivelIdentificacao.Text = "Identificação:";
            // 
            // cboNivelIdentificacao
            // 
            this.cboNivelIdentificacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNivelIdentificacao.Location = new System.Drawing.Point(130, 25);
            this.cboNivelIdentificacao.Name = "cboNivelIdentificacao";
            this.cboNivelIdentificacao.Size = new System.Drawing.Size(160, 23);
            this.cboNivelIdentificacao.TabIndex = 0;
            // 
            // lblNivelVerificacao
            // 
            this.lblNivelVerificacao.AutoSize = true;
            this.lblNivelVerificacao.Location = new System.Drawing.Point(12, 60);
            this.lblNivelVerificacao.Name = "lblNivelVerificacao";
            this.lblNivelVerificacao.Text = "Verificação:";
            // 
            // cboNivelVerificacao
            // 
            this.cboNivelVerificacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNivelVerificacao.Location = new System.Drawing.Point(130, 57);
            this.cboNivelVerificacao.Name = "cboNivelVerificacao";
            this.cboNivelVerificacao.Size = new System.Drawing.Size(160, 23);
            this.cboNivelVerificacao.TabIndex = 1;
            // 
            // chkLFD
            // 
            this.chkLFD.AutoSize = true;
            this.chkLFD.Location = new System.Drawing.Point(12, 92);
            this.chkLFD.Name = "chkLFD";
            this.chkLFD.TabIndex = 2;
            this.chkLFD.Text = "Detecção de dedo vivo (LFD)";
            // 
            // chkFFD
            // 
            this.chkFFD.AutoSize = true;
            this.chkFFD.Location = new System.Drawing.Point(12, 118);
            this.chkFFD.Name = "chkFFD";
            this.chkFFD.TabIndex = 3;
            this.chkFFD.Text = "Detecção de dedo falso (FFD)";
            // 
            // lblUltimoEnvio
            // 
            this.lblUltimoEnvio.AutoSize = true;
            this.lblUltimoEnvio.Location = new System.Drawing.Point(12, 148);
            this.lblUltimoEnvio.Name = "lblUltimoEnvio";
            this.lblUltimoEnvio.Text = "Último envio:";
            // 
            // lblTxtUltimoEnvio
            // 
            this.lblTxtUltimoEnvio.Location = new System.Drawing.Point(130, 148);
            this.lblTxtUltimoEnvio.Name = "lblTxtUltimoEnvio";
            this.lblTxtUltimoEnvio.Size = new System.Drawing.Size(260, 18);
            this.lblTxtUltimoEnvio.Text = "-";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(162, 198);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(122, 32);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "&Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(290, 198);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmConfiguracoesSegurancaBio
            // 
            this.ClientSize = new System.Drawing.Size(424, 242);
            this.Controls.Add(this.grbAjuste);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguracoesSegurancaBio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ajuste biométrico";
            this.Load += new System.EventHandler(this.frmConfiguracoesSegurancaBio_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmConfiguracoesSegurancaBio_KeyUp);
            this.grbAjuste.ResumeLayout(false);
            this.grbAjuste.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbAjuste;
        private System.Windows.Forms.Label lblNivelIdentificacao;
        private System.Windows.Forms.ComboBox cboNivelIdentificacao;
        private System.Windows.Forms.Label lblNivelVerificacao;
        private System.Windows.Forms.ComboBox cboNivelVerificacao;
        private System.Windows.Forms.CheckBox chkLFD;
        private System.Windows.Forms.CheckBox chkFFD;
        private System.Windows.Forms.Label lblUltimoEnvio;
        private System.Windows.Forms.Label lblTxtUltimoEnvio;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
