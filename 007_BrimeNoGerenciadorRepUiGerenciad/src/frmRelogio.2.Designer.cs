namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmRelogio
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelogio));
            this.grbRelogio = new System.Windows.Forms.GroupBox();
            this.lblRelogio = new System.Windows.Forms.Label();
            this.lblHora = new System.Windows.Forms.Label();
            this.linklblSaibaMais = new System.Windows.Forms.LinkLabel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.timerRelogio = new System.Windows.Forms.Timer(this.components);
            this.grbStatus = new System.Windows.Forms.GroupBox();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.grbRelogio.SuspendLayout();
            this.grbStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbRelogio
            // 
            this.grbRelogio.Controls.Add(this.lblRelogio);
            this.grbRelogio.Controls.Add(this.lblHora);
            this.grbRelogio.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbRelogio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbRelogio.Location = new System.Drawing.Point(11, 12);
            this.grbRelogio.Name = "grbRelogio";
            this.grbRelogio.Size = new System.Drawing.Size(454, 122);
            this.grbRelogio.TabIndex = 2;
            this.grbRelogio.TabStop = false;
            this.grbRelogio.Text = "Hora do computador";
            // 
            // lblRelogio
            // 
            this.lblRelogio.AutoSize = true;
            this.lblRelogio.BackColor = System.Drawing.Color.Teal;
            this.lblRelogio.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRelogio.ForeColor = System.Drawing.Color.White;
            this.lblRelogio.Location = new System.Drawing.Point(142, 56);
            this.lblRelogio.Name = "lblRelogio";
            this.lblRelogio.Size = new System.Drawing.Size(173, 18);
            this.lblRelogio.TabIndex = 5;
            this.lblRelogio.Text = "18/05/2009 10:59";
            // 
            // lblHora
            // 
            this.lblHora.AutoSize = true;
            this.lblHora.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblHora.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHora.ForeColor = System.Drawing.Color.White;
            this.lblHora.ImageKey = "(none)";
            this.lblHora.Location = new System.Drawing.Point(183, -8);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(0, 29);
            this.lblHora.TabIndex = 4;
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.linklblSaibaMais.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linklblSaibaMais.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.linklblSaibaMais.Location = new System.Drawing.Point(115, 46);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.Size = new System.Drawing.Size(83, 16);
            this.linklblSaibaMais.TabIndex = 55;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais ";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Teal;
            this.lblMsg.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(8, 19);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(422, 26);
            this.lblMsg.TabIndex = 6;
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.Location = new System.Drawing.Point(252, 227);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(104, 32);
            this.btnEvento.TabIndex = 42;
            this.btnEvento.Text = "&Enviar";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(362, 227);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(102, 32);
            this.btnCancelar.TabIndex = 43;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // timerRelogio
            // 
            this.timerRelogio.Interval = 1000;
            this.timerRelogio.Tick += new System.EventHandler(this.timerRelogio_Tick);
            // 
            // grbStatus
            // 
            this.grbStatus.Controls.Add(this.lblCodErro);
            this.grbStatus.Controls.Add(this.linklblSaibaMais);
            this.grbStatus.Controls.Add(this.lblMsg);
            this.grbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbStatus.Location = new System.Drawing.Point(10, 140);
            this.grbStatus.Name = "grbStatus";
            this.grbStatus.Size = new System.Drawing.Size(455, 81);
            this.grbStatus.TabIndex = 44;
            this.grbStatus.TabStop = false;
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lblCodErro.Location = new System.Drawing.Point(3, 46);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(59, 13);
            this.lblCodErro.TabIndex = 56;
            this.lblCodErro.Text = " Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // frmRelogio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(476, 261);
            this.Controls.Add(this.grbStatus);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbRelogio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmRelogio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atualizar Relógio";
            this.Load += new System.EventHandler(this.frmRelogio_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmRelogio_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRelogio_FormClosing);
            this.grbRelogio.ResumeLayout(false);
            this.grbRelogio.PerformLayout();
            this.grbStatus.ResumeLayout(false);
            this.grbStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbRelogio;
        private System.Windows.Forms.Label lblRelogio;
        private System.Windows.Forms.Label lblHora;
        public System.Windows.Forms.Button btnEvento;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Timer timerRelogio;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.LinkLabel linklblSaibaMais;
        private System.Windows.Forms.GroupBox grbStatus;
        private System.Windows.Forms.Label lblCodErro;
    }
}
