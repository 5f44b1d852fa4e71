namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    partial class frmEnvioNSRaPartir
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
            this.grbEnvioNuvem = new System.Windows.Forms.GroupBox();
            this.lblNsr = new System.Windows.Forms.Label();
            this.txtNsr = new System.Windows.Forms.TextBox();
            this.lblUltimoNsr = new System.Windows.Forms.Label();
            this.lblTxtUltimoNsr = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbEnvioNuvem.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbEnvioNuvem
            // 
            this.grbEnvioNuvem.Controls.Add(this.lblNsr);
            this.grbEnvioNuvem.Controls.Add(this.txtNsr);
            this.grbEnvioNuvem.Controls.Add(this.lblUltimoNsr);
            this.grbEnvioNuvem.Controls.Add(this.lblTxtUltimoNsr);
            this.grbEnvioNuvem.Location = new System.Drawing.Point(12, 12);
            this.grbEnvioNuvem.Name = "grbEnvioNuvem";
            this.grbEnvioNuvem.Size = new System.Drawing.Size(340, 90);
            this.grbEnvioNuvem.TabStop = false;
            this.grbEnvioNuvem.Text = "Envio à nuvem";
            // 
            // lblNsr
            // 
            this.lblNsr.AutoSize = true;
            this.lblNsr.Location = new System.Drawing.Point(12, 28);
            this.lblNsr.Name = "lblNsr";
            this.lblNsr.Text = "Enviar a partir do NSR:";
            // 
            // txtNsr
            // 
            this.txtNsr.Location = new System.Drawing.Point(190, 25);
            this.txtNsr.MaxLength = 9;
            this.txtNsr.Name = "txtNsr";
            this.txtNsr.Size = new System.Drawing.Size(100, 23);
            this.txtNsr.TabIndex = 0;
            this.txtNsr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNsr_KeyPress);
            // 
            // lblUltimoNsr
            // 
            this.lblUltimoNsr.AutoSize = true;
            this.lblUltimoNsr.Location = new System.Drawing.Point(12, 60);
            this.lblUltimoNsr.Name = "lblUltimoNsr";
            this.lblUltimoNsr.Text = "Último NSR coletado:";
            // 
            // lblTxtUltimoNsr
            // 
            this.lblTxtUltimoNsr.Location = new System.Drawing.Point(190, 60);
            this.lblTxtUltimoNsr.Name = "lblTxtUltimoNsr";
            this.lblTxtUltimoNsr.Size = new System.Drawing.Size(100, 18);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(102, 112);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(122, 32);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "&Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(230, 112);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmEnvioNSRaPartir
            // 
            this.ClientSize = new System.Drawing.Size(364, 156);
            this.Controls.Add(this.grbEnvioNuvem);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnvioNSRaPartir";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Envio NSR a partir";
            this.Load += new System.EventHandler(this.frmEnvioNSRaPartir_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEnvioNSRaPartir_KeyUp);
            this.grbEnvioNuvem.ResumeLayout(false);
            this.grbEnvioNuvem.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbEnvioNuvem;
        private System.Windows.Forms.Label lblNsr;
        private System.Windows.Forms.TextBox txtNsr;
        private System.Windows.Forms.Label lblUltimoNsr;
        private System.Windows.Forms.Label lblTxtUltimoNsr;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
