namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmEmpregador
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmpregador));
            this.grbEmpregador = new System.Windows.Forms.GroupBox();
            this.txtCei = new System.Windows.Forms.TextBox();
            this.lblCei = new System.Windows.Forms.Label();
            this.txtCpf = new System.Windows.Forms.MaskedTextBox();
            this.txtCnpj = new System.Windows.Forms.MaskedTextBox();
            this.optCpf = new System.Windows.Forms.RadioButton();
            this.optCnpj = new System.Windows.Forms.RadioButton();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lblRazaoSocial = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGravarAjusteBio = new System.Windows.Forms.Button();
            this.grbEmpregador.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbEmpregador
            // 
            this.grbEmpregador.Controls.Add(this.txtCei);
            this.grbEmpregador.Controls.Add(this.lblCei);
            this.grbEmpregador.Controls.Add(this.txtCpf);
            this.grbEmpregador.Controls.Add(this.txtCnpj);
            this.grbEmpregador.Controls.Add(this.optCpf);
            this.grbEmpregador.Controls.Add(this.optCnpj);
            this.grbEmpregador.Controls.Add(this.txtRazaoSocial);
            this.grbEmpregador.Controls.Add(this.lblRazaoSocial);
            this.grbEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbEmpregador.Location = new System.Drawing.Point(11, 13);
            this.grbEmpregador.Name = "grbEmpregador";
            this.grbEmpregador.Size = new System.Drawing.Size(454, 193);
            this.grbEmpregador.TabIndex = 0;
            this.grbEmpregador.TabStop = false;
            this.grbEmpregador.Text = "Empregador";
            // 
            // txtCei
            // 
            this.txtCei.Location = new System.Drawing.Point(139, 157);
            this.txtCei.MaxLength = 12;
            this.txtCei.Name = "txtCei";
            this.txtCei.Size = new System.Drawing.Size(212, 20);
            this.txtCei.TabIndex = 5;
            this.txtCei.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCei_KeyPress);
            // 
            // lblCei
            // 
            this.lblCei.AutoSize = true;
            this.lblCei.Location = new System.Drawing.Point(19, 160);
            this.lblCei.Name = "lblCei";
            this.lblCei.Size = new System.Drawing.Size(27, 13);
            this.lblCei.TabIndex = 18;
            this.lblCei.Text = "CEI:";
            // 
            // txtCpf
            // 
            this.txtCpf.Location = new System.Drawing.Point(139, 115);
            this.txtCpf.Mask = "999\\.999\\.999-99";
            this.txtCpf.Name = "txtCpf";
            this.txtCpf.Size = new System.Drawing.Size(212, 20);
            this.txtCpf.TabIndex = 4;
            this.txtCpf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCpf_MouseClick);
            // 
            // txtCnpj
            // 
            this.txtCnpj.Location = new System.Drawing.Point(139, 73);
            this.txtCnpj.Mask = "99\\.999\\.999/9999-99";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(212, 20);
            this.txtCnpj.TabIndex = 2;
            this.txtCnpj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCnpj_MouseClick);
            // 
            // optCpf
            // 
            this.optCpf.AutoSize = true;
            this.optCpf.Location = new System.Drawing.Point(19, 118);
            this.optCpf.Name = "optCpf";
            this.optCpf.Size = new System.Drawing.Size(48, 17);
            this.optCpf.TabIndex = 3;
            this.optCpf.Text = "CPF:";
            this.optCpf.UseVisualStyleBackColor = true;
            this.optCpf.CheckedChanged += new System.EventHandler(this.optCpf_CheckedChanged);
            // 
            // optCnpj
            // 
            this.optCnpj.AutoSize = true;
            this.optCnpj.Checked = true;
            this.optCnpj.Location = new System.Drawing.Point(19, 76);
            this.optCnpj.Name = "optCnpj";
            this.optCnpj.Size = new System.Drawing.Size(55, 17);
            this.optCnpj.TabIndex = 1;
            this.optCnpj.TabStop = true;
            this.optCnpj.Text = "CNPJ:";
            this.optCnpj.UseVisualStyleBackColor = true;
            this.optCnpj.CheckedChanged += new System.EventHandler(this.optCnpj_CheckedChanged);
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(139, 35);
            this.txtRazaoSocial.MaxLength = 150;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(296, 20);
            this.txtRazaoSocial.TabIndex = 0;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRazaoSocial.Location = new System.Drawing.Point(16, 38);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(73, 13);
            this.lblRazaoSocial.TabIndex = 12;
            this.lblRazaoSocial.Text = "Razão Social:";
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
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(351, 213);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGravarAjusteBio
            // 
            this.btnGravarAjusteBio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarAjusteBio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGravarAjusteBio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarAjusteBio.FlatAppearance.BorderSize = 0;
            this.btnGravarAjusteBio.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarAjusteBio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarAjusteBio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarAjusteBio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravarAjusteBio.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnGravarAjusteBio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnGravarAjusteBio.Image = ((System.Drawing.Image)(resources.GetObject("btnGravarAjusteBio.Image")));
            this.btnGravarAjusteBio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGravarAjusteBio.Location = new System.Drawing.Point(228, 214);
            this.btnGravarAjusteBio.Margin = new System.Windows.Forms.Padding(4);
            this.btnGravarAjusteBio.Name = "btnGravarAjusteBio";
            this.btnGravarAjusteBio.Size = new System.Drawing.Size(122, 32);
            this.btnGravarAjusteBio.TabIndex = 6;
            this.btnGravarAjusteBio.Text = "&Gravar";
            this.btnGravarAjusteBio.UseVisualStyleBackColor = false;
            this.btnGravarAjusteBio.Click += new System.EventHandler(this.btnGravarAjusteBio_Click);
            // 
            // frmEmpregador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(477, 250);
            this.Controls.Add(this.btnGravarAjusteBio);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbEmpregador);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEmpregador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Empregador";
            this.Load += new System.EventHandler(this.frmEmpregador_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEmpregador_KeyUp);
            this.grbEmpregador.ResumeLayout(false);
            this.grbEmpregador.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbEmpregador;
        public System.Windows.Forms.Button btnCancelar;
        public System.Windows.Forms.Button btnGravarAjusteBio;
        private System.Windows.Forms.Label lblRazaoSocial;
        private System.Windows.Forms.RadioButton optCnpj;
        private System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label lblCei;
        private System.Windows.Forms.MaskedTextBox txtCpf;
        private System.Windows.Forms.MaskedTextBox txtCnpj;
        private System.Windows.Forms.RadioButton optCpf;
        private System.Windows.Forms.TextBox txtCei;
    }
}
