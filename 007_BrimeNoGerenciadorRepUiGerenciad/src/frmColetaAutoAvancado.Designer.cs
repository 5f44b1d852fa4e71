namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmColetaAutoAvancado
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColetaAutoAvancado));
            this.grbColeta = new System.Windows.Forms.GroupBox();
            this.grbSelecaoMaquina = new System.Windows.Forms.GroupBox();
            this.txtOutraMaq = new System.Windows.Forms.TextBox();
            this.rbOutraMaq = new System.Windows.Forms.RadioButton();
            this.rbNestaMaq = new System.Windows.Forms.RadioButton();
            this.chkSomenteUma = new System.Windows.Forms.CheckBox();
            this.lblSomenteUmaMaq = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grbColeta.SuspendLayout();
            this.grbSelecaoMaquina.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbColeta
            // 
            this.grbColeta.Controls.Add(this.grbSelecaoMaquina);
            this.grbColeta.Controls.Add(this.chkSomenteUma);
            this.grbColeta.Controls.Add(this.lblSomenteUmaMaq);
            this.grbColeta.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbColeta.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grbColeta.Location = new System.Drawing.Point(7, 2);
            this.grbColeta.Name = "grbColeta";
            this.grbColeta.Size = new System.Drawing.Size(444, 121);
            this.grbColeta.TabIndex = 0;
            this.grbColeta.TabStop = false;
            // 
            // grbSelecaoMaquina
            // 
            this.grbSelecaoMaquina.Controls.Add(this.txtOutraMaq);
            this.grbSelecaoMaquina.Controls.Add(this.rbOutraMaq);
            this.grbSelecaoMaquina.Controls.Add(this.rbNestaMaq);
            this.grbSelecaoMaquina.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.grbSelecaoMaquina.Location = new System.Drawing.Point(6, 41);
            this.grbSelecaoMaquina.Name = "grbSelecaoMaquina";
            this.grbSelecaoMaquina.Size = new System.Drawing.Size(432, 74);
            this.grbSelecaoMaquina.TabIndex = 14;
            this.grbSelecaoMaquina.TabStop = false;
            // 
            // txtOutraMaq
            // 
            this.txtOutraMaq.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOutraMaq.Location = new System.Drawing.Point(100, 41);
            this.txtOutraMaq.MaxLength = 255;
            this.txtOutraMaq.Name = "txtOutraMaq";
            this.txtOutraMaq.Size = new System.Drawing.Size(326, 23);
            this.txtOutraMaq.TabIndex = 15;
            // 
            // rbOutraMaq
            // 
            this.rbOutraMaq.AutoSize = true;
            this.rbOutraMaq.Location = new System.Drawing.Point(24, 44);
            this.rbOutraMaq.Name = "rbOutraMaq";
            this.rbOutraMaq.Size = new System.Drawing.Size(70, 20);
            this.rbOutraMaq.TabIndex = 14;
            this.rbOutraMaq.TabStop = true;
            this.rbOutraMaq.Text = "Utilizar";
            this.rbOutraMaq.UseVisualStyleBackColor = true;
            // 
            // rbNestaMaq
            // 
            this.rbNestaMaq.AutoSize = true;
            this.rbNestaMaq.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rbNestaMaq.Location = new System.Drawing.Point(24, 16);
            this.rbNestaMaq.Name = "rbNestaMaq";
            this.rbNestaMaq.Size = new System.Drawing.Size(163, 20);
            this.rbNestaMaq.TabIndex = 13;
            this.rbNestaMaq.TabStop = true;
            this.rbNestaMaq.Text = "Utilizar esta Máquina";
            this.rbNestaMaq.UseVisualStyleBackColor = true;
            // 
            // chkSomenteUma
            // 
            this.chkSomenteUma.AutoSize = true;
            this.chkSomenteUma.Location = new System.Drawing.Point(99, 23);
            this.chkSomenteUma.Name = "chkSomenteUma";
            this.chkSomenteUma.Size = new System.Drawing.Size(15, 14);
            this.chkSomenteUma.TabIndex = 12;
            this.chkSomenteUma.UseVisualStyleBackColor = true;
            this.chkSomenteUma.CheckedChanged += new System.EventHandler(this.chkSomenteUma_CheckedChanged);
            // 
            // lblSomenteUmaMaq
            // 
            this.lblSomenteUmaMaq.AutoSize = true;
            this.lblSomenteUmaMaq.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.lblSomenteUmaMaq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSomenteUmaMaq.Location = new System.Drawing.Point(120, 22);
            this.lblSomenteUmaMaq.Name = "lblSomenteUmaMaq";
            this.lblSomenteUmaMaq.Size = new System.Drawing.Size(234, 16);
            this.lblSomenteUmaMaq.TabIndex = 11;
            this.lblSomenteUmaMaq.Text = "Coletar Somente em Uma Máquina";
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(220, 130);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGravar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGravar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGravar.FlatAppearance.BorderSize = 0;
            this.btnGravar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGravar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGravar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGravar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravar.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.btnGravar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnGravar.Image = ((System.Drawing.Image)(resources.GetObject("btnGravar.Image")));
            this.btnGravar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGravar.Location = new System.Drawing.Point(114, 130);
            this.btnGravar.Margin = new System.Windows.Forms.Padding(4);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(122, 32);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "&Ok";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // frmColetaAutoAvancado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(463, 167);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbColeta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmColetaAutoAvancado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Avançado";
            this.Load += new System.EventHandler(this.frmColetaCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmBkpBaseCadastro_KeyUp);
            this.grbColeta.ResumeLayout(false);
            this.grbColeta.PerformLayout();
            this.grbSelecaoMaquina.ResumeLayout(false);
            this.grbSelecaoMaquina.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grbColeta;
        public System.Windows.Forms.Button btnCancelar;
        public System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.FolderBrowserDialog fbDialog;
        private System.Windows.Forms.CheckBox chkSomenteUma;
        private System.Windows.Forms.Label lblSomenteUmaMaq;
        private System.Windows.Forms.RadioButton rbNestaMaq;
        private System.Windows.Forms.GroupBox grbSelecaoMaquina;
        private System.Windows.Forms.TextBox txtOutraMaq;
        private System.Windows.Forms.RadioButton rbOutraMaq;
    }
}
