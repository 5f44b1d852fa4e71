namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmMensagem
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
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnSim = new System.Windows.Forms.Button();
            this.btnTipoEvento = new System.Windows.Forms.Button();
            this.lblExtraDetalhes = new System.Windows.Forms.LinkLabel();
            this.txtIdentificador = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // picStatus
            // 
            this.picStatus.Location = new System.Drawing.Point(12, 15);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(48, 48);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatus.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(72, 15);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(340, 60);
            // 
            // btnSim
            // 
            this.btnSim.Location = new System.Drawing.Point(196, 88);
            this.btnSim.Name = "btnSim";
            this.btnSim.Size = new System.Drawing.Size(105, 30);
            this.btnSim.TabIndex = 0;
            this.btnSim.Click += new System.EventHandler(this.btnSim_Click);
            // 
            // btnTipoEvento
            // 
            this.btnTipoEvento.Location = new System.Drawing.Point(307, 88);
            this.btnTipoEvento.Name = "btnTipoEvento";
            this.btnTipoEvento.Size = new System.Drawing.Size(105, 30);
            this.btnTipoEvento.TabIndex = 1;
            this.btnTipoEvento.Click += new System.EventHandler(this.btnTipoEvento_Click);
            // 
            // lblExtraDetalhes
            // 
            this.lblExtraDetalhes.AutoSize = true;
            this.lblExtraDetalhes.Location = new System.Drawing.Point(12, 96);
            this.lblExtraDetalhes.Name = "lblExtraDetalhes";
            this.lblExtraDetalhes.TabIndex = 2;
            this.lblExtraDetalhes.TabStop = true;
            this.lblExtraDetalhes.Text = "Exibir detalhes";
            this.lblExtraDetalhes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblExtraDetalhes_LinkClicked);
            // 
            // txtIdentificador
            // 
            this.txtIdentificador.Location = new System.Drawing.Point(12, 128);
            this.txtIdentificador.Multiline = true;
            this.txtIdentificador.Name = "txtIdentificador";
            this.txtIdentificador.ReadOnly = true;
            this.txtIdentificador.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIdentificador.Size = new System.Drawing.Size(400, 80);
            this.txtIdentificador.TabIndex = 3;
            // 
            // frmMensagem
            // 
            this.ClientSize = new System.Drawing.Size(424, 130);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnSim);
            this.Controls.Add(this.btnTipoEvento);
            this.Controls.Add(this.lblExtraDetalhes);
            this.Controls.Add(this.txtIdentificador);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMensagem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmMensagem_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMensagem_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnSim;
        private System.Windows.Forms.Button btnTipoEvento;
        private System.Windows.Forms.LinkLabel lblExtraDetalhes;
        private System.Windows.Forms.TextBox txtIdentificador;
    }
}
