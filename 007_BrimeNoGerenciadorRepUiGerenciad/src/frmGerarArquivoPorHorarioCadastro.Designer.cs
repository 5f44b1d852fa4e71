namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmGerarArquivoPorHorarioCadastro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerarArquivoPorHorarioCadastro));
            this.grbHorVerao = new System.Windows.Forms.GroupBox();
            this.lblHorario2 = new System.Windows.Forms.Label();
            this.mskHorario4 = new System.Windows.Forms.MaskedTextBox();
            this.lblHorario3 = new System.Windows.Forms.Label();
            this.lblHorario1 = new System.Windows.Forms.Label();
            this.mskHorario2 = new System.Windows.Forms.MaskedTextBox();
            this.mskHorario1 = new System.Windows.Forms.MaskedTextBox();
            this.lblHorario4 = new System.Windows.Forms.Label();
            this.mskHorario3 = new System.Windows.Forms.MaskedTextBox();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbHorVerao.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbHorVerao
            // 
            this.grbHorVerao.Controls.Add(this.lblHorario2);
            this.grbHorVerao.Controls.Add(this.mskHorario4);
            this.grbHorVerao.Controls.Add(this.lblHorario3);
            this.grbHorVerao.Controls.Add(this.lblHorario1);
            this.grbHorVerao.Controls.Add(this.mskHorario2);
            this.grbHorVerao.Controls.Add(this.mskHorario1);
            this.grbHorVerao.Controls.Add(this.lblHorario4);
            this.grbHorVerao.Controls.Add(this.mskHorario3);
            this.grbHorVerao.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbHorVerao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbHorVerao.Location = new System.Drawing.Point(6, 8);
            this.grbHorVerao.Name = "grbHorVerao";
            this.grbHorVerao.Size = new System.Drawing.Size(304, 151);
            this.grbHorVerao.TabIndex = 19;
            this.grbHorVerao.TabStop = false;
            this.grbHorVerao.Text = "Horário";
            // 
            // lblHorario2
            // 
            this.lblHorario2.AutoSize = true;
            this.lblHorario2.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario2.Location = new System.Drawing.Point(87, 52);
            this.lblHorario2.Name = "lblHorario2";
            this.lblHorario2.Size = new System.Drawing.Size(73, 16);
            this.lblHorario2.TabIndex = 12;
            this.lblHorario2.Text = "Horário 2:";
            // 
            // mskHorario4
            // 
            this.mskHorario4.BackColor = System.Drawing.Color.White;
            this.mskHorario4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario4.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario4.Location = new System.Drawing.Point(166, 107);
            this.mskHorario4.Mask = "00:00";
            this.mskHorario4.Name = "mskHorario4";
            this.mskHorario4.Size = new System.Drawing.Size(51, 23);
            this.mskHorario4.TabIndex = 15;
            // 
            // lblHorario3
            // 
            this.lblHorario3.AutoSize = true;
            this.lblHorario3.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario3.Location = new System.Drawing.Point(87, 82);
            this.lblHorario3.Name = "lblHorario3";
            this.lblHorario3.Size = new System.Drawing.Size(73, 16);
            this.lblHorario3.TabIndex = 14;
            this.lblHorario3.Text = "Horário 3:";
            // 
            // lblHorario1
            // 
            this.lblHorario1.AutoSize = true;
            this.lblHorario1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario1.Location = new System.Drawing.Point(87, 22);
            this.lblHorario1.Name = "lblHorario1";
            this.lblHorario1.Size = new System.Drawing.Size(73, 16);
            this.lblHorario1.TabIndex = 9;
            this.lblHorario1.Text = "Horário 1:";
            // 
            // mskHorario2
            // 
            this.mskHorario2.BackColor = System.Drawing.Color.White;
            this.mskHorario2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario2.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario2.Location = new System.Drawing.Point(166, 49);
            this.mskHorario2.Mask = "00:00";
            this.mskHorario2.Name = "mskHorario2";
            this.mskHorario2.Size = new System.Drawing.Size(51, 23);
            this.mskHorario2.TabIndex = 11;
            // 
            // mskHorario1
            // 
            this.mskHorario1.BackColor = System.Drawing.Color.White;
            this.mskHorario1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario1.Location = new System.Drawing.Point(166, 20);
            this.mskHorario1.Mask = "00:00";
            this.mskHorario1.Name = "mskHorario1";
            this.mskHorario1.Size = new System.Drawing.Size(51, 23);
            this.mskHorario1.TabIndex = 10;
            // 
            // lblHorario4
            // 
            this.lblHorario4.AutoSize = true;
            this.lblHorario4.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario4.Location = new System.Drawing.Point(87, 112);
            this.lblHorario4.Name = "lblHorario4";
            this.lblHorario4.Size = new System.Drawing.Size(73, 16);
            this.lblHorario4.TabIndex = 16;
            this.lblHorario4.Text = "Horário 4:";
            // 
            // mskHorario3
            // 
            this.mskHorario3.BackColor = System.Drawing.Color.White;
            this.mskHorario3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario3.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario3.Location = new System.Drawing.Point(166, 78);
            this.mskHorario3.Mask = "00:00";
            this.mskHorario3.Name = "mskHorario3";
            this.mskHorario3.Size = new System.Drawing.Size(51, 23);
            this.mskHorario3.TabIndex = 13;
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
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(62, 166);
            this.btnEvento.Margin = new System.Windows.Forms.Padding(4);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(122, 32);
            this.btnEvento.TabIndex = 69;
            this.btnEvento.Text = "&Gravar";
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
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(170, 166);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 68;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmGerarArquivoPorHorarioCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(322, 204);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbHorVerao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGerarArquivoPorHorarioCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Horário para gerar arquivos AFD";
            this.Load += new System.EventHandler(this.frmGerarArquivoPorHorarioCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmGerarArquivoPorHorarioCadastro_KeyUp);
            this.grbHorVerao.ResumeLayout(false);
            this.grbHorVerao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbHorVerao;
        public System.Windows.Forms.Button btnEvento;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblHorario2;
        private System.Windows.Forms.MaskedTextBox mskHorario4;
        private System.Windows.Forms.Label lblHorario3;
        private System.Windows.Forms.Label lblHorario1;
        private System.Windows.Forms.MaskedTextBox mskHorario2;
        private System.Windows.Forms.MaskedTextBox mskHorario1;
        private System.Windows.Forms.Label lblHorario4;
        private System.Windows.Forms.MaskedTextBox mskHorario3;
        private Mensagem _mensagem;

    }
}
