namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmTestaComunicREP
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
            this.grbTeste = new System.Windows.Forms.GroupBox();
            this.lblRep = new System.Windows.Forms.Label();
            this.lblTxtRep = new System.Windows.Forms.Label();
            this.lblResultado = new System.Windows.Forms.Label();
            this.linklblSaibaMais = new System.Windows.Forms.LinkLabel();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbTeste.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbTeste
            // 
            this.grbTeste.Controls.Add(this.lblRep);
            this.grbTeste.Controls.Add(this.lblTxtRep);
            this.grbTeste.Controls.Add(this.lblResultado);
            this.grbTeste.Controls.Add(this.linklblSaibaMais);
            this.grbTeste.Location = new System.Drawing.Point(12, 12);
            this.grbTeste.Name = "grbTeste";
            this.grbTeste.Size = new System.Drawing.Size(380, 118);
            this.grbTeste.TabStop = false;
            this.grbTeste.Text = "Comunicação";
            // 
            // lblRep
            // 
            this.lblRep.AutoSize = true;
            this.lblRep.Location = new System.Drawing.Point(12, 26);
            this.lblRep.Name = "lblRep";
            this.lblRep.Text = "Rep:";
            // 
            // lblTxtRep
            // 
            this.lblTxtRep.Location = new System.Drawing.Point(80, 26);
            this.lblTxtRep.Name = "lblTxtRep";
            this.lblTxtRep.Size = new System.Drawing.Size(290, 18);
            // 
            // lblResultado
            // 
            this.lblResultado.Location = new System.Drawing.Point(12, 54);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new System.Drawing.Size(358, 36);
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Location = new System.Drawing.Point(12, 92);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.TabIndex = 0;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // btnEvento
            // 
            this.btnEvento.Location = new System.Drawing.Point(142, 140);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(122, 32);
            this.btnEvento.TabIndex = 1;
            this.btnEvento.Text = "&Testar";
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(270, 140);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmTestaComunicREP
            // 
            this.ClientSize = new System.Drawing.Size(404, 184);
            this.Controls.Add(this.grbTeste);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTestaComunicREP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Testar comunicação";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTestaComunicREP_FormClosing);
            this.Load += new System.EventHandler(this.frmTestaComunicREP_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTestaComunicREP_KeyUp);
            this.grbTeste.ResumeLayout(false);
            this.grbTeste.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbTeste;
        private System.Windows.Forms.Label lblRep;
        private System.Windows.Forms.Label lblTxtRep;
        private System.Windows.Forms.Label lblResultado;
        private System.Windows.Forms.LinkLabel linklblSaibaMais;
        private System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
    }
}
