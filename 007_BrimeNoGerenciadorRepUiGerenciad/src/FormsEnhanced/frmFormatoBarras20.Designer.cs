namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    partial class frmFormatoBarras20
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
            this.grbCartoesEspeciais = new System.Windows.Forms.GroupBox();
            this.chkTLM = new System.Windows.Forms.CheckBox();
            this.lblExtraTLM = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbCartoesEspeciais.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCartoesEspeciais
            // 
            this.grbCartoesEspeciais.Controls.Add(this.chkTLM);
            this.grbCartoesEspeciais.Controls.Add(this.lblExtraTLM);
            this.grbCartoesEspeciais.Location = new System.Drawing.Point(12, 12);
            this.grbCartoesEspeciais.Name = "grbCartoesEspeciais";
            this.grbCartoesEspeciais.Size = new System.Drawing.Size(400, 100);
            this.grbCartoesEspeciais.TabStop = false;
            this.grbCartoesEspeciais.Text = "Cartões especiais";
            // 
            // chkTLM
            // 
            this.chkTLM.AutoSize = true;
            this.chkTLM.Location = new System.Drawing.Point(12, 26);
            this.chkTLM.Name = "chkTLM";
            this.chkTLM.TabIndex = 0;
            this.chkTLM.Text = "Cartões no padrão TLM";
            // 
            // lblExtraTLM
            // 
            this.lblExtraTLM.Location = new System.Drawing.Point(12, 54);
            this.lblExtraTLM.Name = "lblExtraTLM";
            this.lblExtraTLM.Size = new System.Drawing.Size(380, 40);
            this.lblExtraTLM.Text = "O padrão TLM usa o arquivo CFG da empresa, informado no cadastro do Rep. Opção somente para os firmware 4.*.";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(162, 122);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(122, 32);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "&Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(290, 122);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmFormatoBarras20
            // 
            this.ClientSize = new System.Drawing.Size(424, 166);
            this.Controls.Add(this.grbCartoesEspeciais);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFormatoBarras20";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cartões especiais";
            this.Load += new System.EventHandler(this.frmFormatoBarras20_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmFormatoBarras20_KeyUp);
            this.grbCartoesEspeciais.ResumeLayout(false);
            this.grbCartoesEspeciais.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbCartoesEspeciais;
        private System.Windows.Forms.CheckBox chkTLM;
        private System.Windows.Forms.Label lblExtraTLM;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
