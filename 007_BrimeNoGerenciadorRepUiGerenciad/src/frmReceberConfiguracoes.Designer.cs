namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmReceberConfiguracoes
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
            this.grbReceber = new System.Windows.Forms.GroupBox();
            this.lblRep = new System.Windows.Forms.Label();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.lblExtraAviso = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.linklblSaibaMais = new System.Windows.Forms.LinkLabel();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbReceber.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbReceber
            // 
            this.grbReceber.Controls.Add(this.lblRep);
            this.grbReceber.Controls.Add(this.cboRep);
            this.grbReceber.Controls.Add(this.lblExtraAviso);
            this.grbReceber.Controls.Add(this.lblStatus);
            this.grbReceber.Controls.Add(this.linklblSaibaMais);
            this.grbReceber.Location = new System.Drawing.Point(12, 12);
            this.grbReceber.Name = "grbReceber";
            this.grbReceber.Size = new System.Drawing.Size(440, 200);
            this.grbReceber.TabStop = false;
            this.grbReceber.Text = "Receber cadastros do Rep";
            // 
            // lblRep
            // 
            this.lblRep.AutoSize = true;
            this.lblRep.Location = new System.Drawing.Point(12, 28);
            this.lblRep.Name = "lblRep";
            this.lblRep.Text = "Rep:";
            // 
            // cboRep
            // 
            this.cboRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRep.Location = new System.Drawing.Point(80, 25);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(340, 23);
            this.cboRep.TabIndex = 0;
            // 
            // lblExtraAviso
            // 
            this.lblExtraAviso.Location = new System.Drawing.Point(12, 60);
            this.lblExtraAviso.Name = "lblExtraAviso";
            this.lblExtraAviso.Size = new System.Drawing.Size(416, 64);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 128);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(416, 40);
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Location = new System.Drawing.Point(12, 172);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.TabIndex = 1;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // btnEvento
            // 
            this.btnEvento.Location = new System.Drawing.Point(202, 222);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(122, 32);
            this.btnEvento.TabIndex = 2;
            this.btnEvento.Text = "&Receber";
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(330, 222);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmReceberConfiguracoes
            // 
            this.ClientSize = new System.Drawing.Size(464, 266);
            this.Controls.Add(this.grbReceber);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReceberConfiguracoes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receber cadastros";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReceberConfiguracoes_FormClosing);
            this.Load += new System.EventHandler(this.frmReceberConfiguracoes_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmReceberConfiguracoes_KeyUp);
            this.grbReceber.ResumeLayout(false);
            this.grbReceber.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbReceber;
        private System.Windows.Forms.Label lblRep;
        private System.Windows.Forms.ComboBox cboRep;
        private System.Windows.Forms.Label lblExtraAviso;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.LinkLabel linklblSaibaMais;
        private System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
    }
}
