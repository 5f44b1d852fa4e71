namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmNivelSegurancaCadastro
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
            this.grbNivelSeguranca = new System.Windows.Forms.GroupBox();
            this.lblNivelSeguranca = new System.Windows.Forms.Label();
            this.cboNivelSeguranca = new System.Windows.Forms.ComboBox();
            this.lblExtraNivelSeguranca = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbNivelSeguranca.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbNivelSeguranca
            // 
            this.grbNivelSeguranca.Controls.Add(this.lblNivelSeguranca);
            this.grbNivelSeguranca.Controls.Add(this.cboNivelSeguranca);
            this.grbNivelSeguranca.Controls.Add(this.lblExtraNivelSeguranca);
            this.grbNivelSeguranca.Location = new System.Drawing.Point(12, 12);
            this.grbNivelSeguranca.Name = "grbNivelSeguranca";
            this.grbNivelSeguranca.Size = new System.Drawing.Size(400, 110);
            this.grbNivelSeguranca.TabStop = false;
            this.grbNivelSeguranca.Text = "Nível de segurança biométrico";
            // 
            // lblNivelSeguranca
            // 
            this.lblNivelSeguranca.AutoSize = true;
            this.lblNivelSeguranca.Location = new System.Drawing.Point(12, 28);
            this.lblNivelSeguranca.Name = "lblNivelSeguranca";
            this.lblNivelSeguranca.Text = "Nível:";
            // 
            // cboNivelSeguranca
            // 
            this.cboNivelSeguranca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNivelSeguranca.Location = new System.Drawing.Point(110, 25);
            this.cboNivelSeguranca.Name = "cboNivelSeguranca";
            this.cboNivelSeguranca.Size = new System.Drawing.Size(160, 23);
            this.cboNivelSeguranca.TabIndex = 0;
            // 
            // lblExtraNivelSeguranca
            // 
            this.lblExtraNivelSeguranca.Location = new System.Drawing.Point(12, 60);
            this.lblExtraNivelSeguranca.Name = "lblExtraNivelSeguranca";
            this.lblExtraNivelSeguranca.Size = new System.Drawing.Size(380, 40);
            this.lblExtraNivelSeguranca.Text = "Vale para todos os Reps biométricos; envie as configurações aos Reps para aplicá-lo.";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(162, 132);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(122, 32);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "&Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(290, 132);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmNivelSegurancaCadastro
            // 
            this.ClientSize = new System.Drawing.Size(424, 176);
            this.Controls.Add(this.grbNivelSeguranca);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNivelSegurancaCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nível de segurança biométrico";
            this.Load += new System.EventHandler(this.frmNivelSegurancaCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmNivelSegurancaCadastro_KeyUp);
            this.grbNivelSeguranca.ResumeLayout(false);
            this.grbNivelSeguranca.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbNivelSeguranca;
        private System.Windows.Forms.Label lblNivelSeguranca;
        private System.Windows.Forms.ComboBox cboNivelSeguranca;
        private System.Windows.Forms.Label lblExtraNivelSeguranca;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
