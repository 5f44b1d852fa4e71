namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmMascaraDigitosCartao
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
            this.grbMascara = new System.Windows.Forms.GroupBox();
            this.lblMascara = new System.Windows.Forms.Label();
            this.txtMascara = new System.Windows.Forms.TextBox();
            this.lblExtraMascara = new System.Windows.Forms.Label();
            this.lblDigitosFixos = new System.Windows.Forms.Label();
            this.nudDigitosFixos = new System.Windows.Forms.NumericUpDown();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbMascara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitosFixos)).BeginInit();
            this.SuspendLayout();
            // 
            // grbMascara
            // 
            this.grbMascara.Controls.Add(this.lblMascara);
            this.grbMascara.Controls.Add(this.txtMascara);
            this.grbMascara.Controls.Add(this.lblExtraMascara);
            this.grbMascara.Controls.Add(this.lblDigitosFixos);
            this.grbMascara.Controls.Add(this.nudDigitosFixos);
            this.grbMascara.Location = new System.Drawing.Point(12, 12);
            this.grbMascara.Name = "grbMascara";
            this.grbMascara.Size = new System.Drawing.Size(400, 150);
            this.grbMascara.TabStop = false;
            this.grbMascara.Text = "Cartão de barras";
            // 
            // lblMascara
            // 
            this.lblMascara.AutoSize = true;
            this.lblMascara.Location = new System.Drawing.Point(12, 28);
            this.lblMascara.Name = "lblMascara";
            this.lblMascara.Text = "Máscara:";
            // 
            // txtMascara
            // 
            this.txtMascara.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMascara.Font = new System.Drawing.Font("Courier New", 10F);
            this.txtMascara.Location = new System.Drawing.Point(110, 25);
            this.txtMascara.MaxLength = 20;
            this.txtMascara.Name = "txtMascara";
            this.txtMascara.Size = new System.Drawing.Size(200, 23);
            this.txtMascara.TabIndex = 0;
            this.txtMascara.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMascara_KeyPress);
            // 
            // lblExtraMascara
            // 
            this.lblExtraMascara.Location = new System.Drawing.Point(12, 56);
            this.lblExtraMascara.Name = "lblExtraMascara";
            this.lblExtraMascara.Size = new System.Drawing.Size(380, 48);
            this.lblExtraMascara.Text = "Um caractere por dígito do cartão: X para o dígito lido pelo Rep e - para o dígito ignorado (até 20 dígitos).";
            // 
            // lblDigitosFixos
            // 
            this.lblDigitosFixos.AutoSize = true;
            this.lblDigitosFixos.Location = new System.Drawing.Point(12, 114);
            this.lblDigitosFixos.Name = "lblDigitosFixos";
            this.lblDigitosFixos.Text = "Dígitos fixos:";
            // 
            // nudDigitosFixos
            // 
            this.nudDigitosFixos.Location = new System.Drawing.Point(110, 112);
            this.nudDigitosFixos.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudDigitosFixos.Name = "nudDigitosFixos";
            this.nudDigitosFixos.Size = new System.Drawing.Size(60, 23);
            this.nudDigitosFixos.TabIndex = 1;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(162, 172);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(122, 32);
            this.btnGravar.TabIndex = 2;
            this.btnGravar.Text = "&Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(290, 172);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmMascaraDigitosCartao
            // 
            this.ClientSize = new System.Drawing.Size(424, 216);
            this.Controls.Add(this.grbMascara);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMascaraDigitosCartao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuração de dígitos do cartão";
            this.Load += new System.EventHandler(this.frmMascaraDigitosCartao_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMascaraDigitosCartao_KeyUp);
            this.grbMascara.ResumeLayout(false);
            this.grbMascara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitosFixos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbMascara;
        private System.Windows.Forms.Label lblMascara;
        private System.Windows.Forms.TextBox txtMascara;
        private System.Windows.Forms.Label lblExtraMascara;
        private System.Windows.Forms.Label lblDigitosFixos;
        private System.Windows.Forms.NumericUpDown nudDigitosFixos;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
