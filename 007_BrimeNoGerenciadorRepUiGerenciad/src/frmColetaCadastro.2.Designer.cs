namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmColetaCadastro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColetaCadastro));
            this.grbColeta = new System.Windows.Forms.GroupBox();
            this.btnAvancado = new System.Windows.Forms.Button();
            this.lblHorario2 = new System.Windows.Forms.Label();
            this.mskHorario4 = new System.Windows.Forms.MaskedTextBox();
            this.lblCheckColetaProg = new System.Windows.Forms.Label();
            this.cboIntervaloColetaAuto = new System.Windows.Forms.ComboBox();
            this.lblCheckColetaAuto = new System.Windows.Forms.Label();
            this.lblHorario3 = new System.Windows.Forms.Label();
            this.lblHorario1 = new System.Windows.Forms.Label();
            this.ckbAutomatica = new System.Windows.Forms.CheckBox();
            this.ckbProgramada = new System.Windows.Forms.CheckBox();
            this.mskHorario2 = new System.Windows.Forms.MaskedTextBox();
            this.mskHorario1 = new System.Windows.Forms.MaskedTextBox();
            this.lblHorario4 = new System.Windows.Forms.Label();
            this.mskHorario3 = new System.Windows.Forms.MaskedTextBox();
            this.lblHorarios = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.grbColeta.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbColeta
            // 
            this.grbColeta.Controls.Add(this.btnAvancado);
            this.grbColeta.Controls.Add(this.lblHorario2);
            this.grbColeta.Controls.Add(this.mskHorario4);
            this.grbColeta.Controls.Add(this.lblCheckColetaProg);
            this.grbColeta.Controls.Add(this.cboIntervaloColetaAuto);
            this.grbColeta.Controls.Add(this.lblCheckColetaAuto);
            this.grbColeta.Controls.Add(this.lblHorario3);
            this.grbColeta.Controls.Add(this.lblHorario1);
            this.grbColeta.Controls.Add(this.ckbAutomatica);
            this.grbColeta.Controls.Add(this.ckbProgramada);
            this.grbColeta.Controls.Add(this.mskHorario2);
            this.grbColeta.Controls.Add(this.mskHorario1);
            this.grbColeta.Controls.Add(this.lblHorario4);
            this.grbColeta.Controls.Add(this.mskHorario3);
            this.grbColeta.Controls.Add(this.lblHorarios);
            this.grbColeta.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbColeta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbColeta.Location = new System.Drawing.Point(7, 2);
            this.grbColeta.Name = "grbColeta";
            this.grbColeta.Size = new System.Drawing.Size(270, 310);
            this.grbColeta.TabIndex = 0;
            this.grbColeta.TabStop = false;
            // 
            // btnAvancado
            // 
            this.btnAvancado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAvancado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAvancado.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAvancado.FlatAppearance.BorderSize = 0;
            this.btnAvancado.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAvancado.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAvancado.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAvancado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAvancado.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnAvancado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnAvancado.Image = ((System.Drawing.Image)(resources.GetObject("btnAvancado.Image")));
            this.btnAvancado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAvancado.Location = new System.Drawing.Point(7, 271);
            this.btnAvancado.Margin = new System.Windows.Forms.Padding(4);
            this.btnAvancado.Name = "btnAvancado";
            this.btnAvancado.Size = new System.Drawing.Size(122, 32);
            this.btnAvancado.TabIndex = 14;
            this.btnAvancado.Text = "&Avançado";
            this.btnAvancado.UseVisualStyleBackColor = false;
            this.btnAvancado.Click += new System.EventHandler(this.btnAvancado_Click);
            // 
            // lblHorario2
            // 
            this.lblHorario2.AutoSize = true;
            this.lblHorario2.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario2.Location = new System.Drawing.Point(69, 165);
            this.lblHorario2.Name = "lblHorario2";
            this.lblHorario2.Size = new System.Drawing.Size(73, 16);
            this.lblHorario2.TabIndex = 4;
            this.lblHorario2.Text = "Horário 2:";
            // 
            // mskHorario4
            // 
            this.mskHorario4.BackColor = System.Drawing.Color.White;
            this.mskHorario4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario4.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario4.Location = new System.Drawing.Point(148, 220);
            this.mskHorario4.Mask = "00:00";
            this.mskHorario4.Name = "mskHorario4";
            this.mskHorario4.Size = new System.Drawing.Size(51, 23);
            this.mskHorario4.TabIndex = 6;
            // 
            // lblCheckColetaProg
            // 
            this.lblCheckColetaProg.AutoSize = true;
            this.lblCheckColetaProg.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCheckColetaProg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCheckColetaProg.Location = new System.Drawing.Point(25, 84);
            this.lblCheckColetaProg.Name = "lblCheckColetaProg";
            this.lblCheckColetaProg.Size = new System.Drawing.Size(85, 16);
            this.lblCheckColetaProg.TabIndex = 13;
            this.lblCheckColetaProg.Text = "Programada";
            // 
            // cboIntervaloColetaAuto
            // 
            this.cboIntervaloColetaAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIntervaloColetaAuto.FormattingEnabled = true;
            this.cboIntervaloColetaAuto.Items.AddRange(new object[] {
            "10 minutos",
            "15 minutos",
            "20 minutos",
            "25 minutos",
            "30 minutos",
            "35 minutos",
            "40 minutos",
            "45 minutos",
            "50 minutos",
            "55 minutos",
            "1 hora",
            "1 horas e 30 minutos",
            "2 horas",
            "2 horas e 30 minutos",
            "3 horas",
            "3 horas e 30 minutos",
            "4 horas",
            "4 horas e 30 minutos",
            "5 horas",
            "5 horas e 30 minutos",
            "6 horas",
            "6 horas e 30 minutos",
            "7 horas",
            "7 horas e 30 minutos",
            "8 horas"});
            this.cboIntervaloColetaAuto.Location = new System.Drawing.Point(6, 45);
            this.cboIntervaloColetaAuto.Name = "cboIntervaloColetaAuto";
            this.cboIntervaloColetaAuto.Size = new System.Drawing.Size(253, 26);
            this.cboIntervaloColetaAuto.TabIndex = 1;
            // 
            // lblCheckColetaAuto
            // 
            this.lblCheckColetaAuto.AutoSize = true;
            this.lblCheckColetaAuto.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCheckColetaAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCheckColetaAuto.Location = new System.Drawing.Point(27, 25);
            this.lblCheckColetaAuto.Name = "lblCheckColetaAuto";
            this.lblCheckColetaAuto.Size = new System.Drawing.Size(83, 16);
            this.lblCheckColetaAuto.TabIndex = 12;
            this.lblCheckColetaAuto.Text = "Automática";
            // 
            // lblHorario3
            // 
            this.lblHorario3.AutoSize = true;
            this.lblHorario3.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario3.Location = new System.Drawing.Point(69, 195);
            this.lblHorario3.Name = "lblHorario3";
            this.lblHorario3.Size = new System.Drawing.Size(73, 16);
            this.lblHorario3.TabIndex = 6;
            this.lblHorario3.Text = "Horário 3:";
            // 
            // lblHorario1
            // 
            this.lblHorario1.AutoSize = true;
            this.lblHorario1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario1.Location = new System.Drawing.Point(69, 135);
            this.lblHorario1.Name = "lblHorario1";
            this.lblHorario1.Size = new System.Drawing.Size(73, 16);
            this.lblHorario1.TabIndex = 1;
            this.lblHorario1.Text = "Horário 1:";
            // 
            // ckbAutomatica
            // 
            this.ckbAutomatica.AutoSize = true;
            this.ckbAutomatica.Location = new System.Drawing.Point(6, 25);
            this.ckbAutomatica.Name = "ckbAutomatica";
            this.ckbAutomatica.Size = new System.Drawing.Size(15, 14);
            this.ckbAutomatica.TabIndex = 0;
            this.ckbAutomatica.UseVisualStyleBackColor = true;
            this.ckbAutomatica.CheckedChanged += new System.EventHandler(this.ckbAutomatica_CheckedChanged);
            // 
            // ckbProgramada
            // 
            this.ckbProgramada.AutoSize = true;
            this.ckbProgramada.Location = new System.Drawing.Point(6, 85);
            this.ckbProgramada.Name = "ckbProgramada";
            this.ckbProgramada.Size = new System.Drawing.Size(15, 14);
            this.ckbProgramada.TabIndex = 2;
            this.ckbProgramada.UseVisualStyleBackColor = true;
            this.ckbProgramada.CheckedChanged += new System.EventHandler(this.ckbProgramada_CheckedChanged);
            // 
            // mskHorario2
            // 
            this.mskHorario2.BackColor = System.Drawing.Color.White;
            this.mskHorario2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario2.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario2.Location = new System.Drawing.Point(148, 162);
            this.mskHorario2.Mask = "00:00";
            this.mskHorario2.Name = "mskHorario2";
            this.mskHorario2.Size = new System.Drawing.Size(51, 23);
            this.mskHorario2.TabIndex = 4;
            // 
            // mskHorario1
            // 
            this.mskHorario1.BackColor = System.Drawing.Color.White;
            this.mskHorario1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario1.Location = new System.Drawing.Point(148, 133);
            this.mskHorario1.Mask = "00:00";
            this.mskHorario1.Name = "mskHorario1";
            this.mskHorario1.Size = new System.Drawing.Size(51, 23);
            this.mskHorario1.TabIndex = 3;
            // 
            // lblHorario4
            // 
            this.lblHorario4.AutoSize = true;
            this.lblHorario4.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblHorario4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorario4.Location = new System.Drawing.Point(69, 225);
            this.lblHorario4.Name = "lblHorario4";
            this.lblHorario4.Size = new System.Drawing.Size(73, 16);
            this.lblHorario4.TabIndex = 8;
            this.lblHorario4.Text = "Horário 4:";
            // 
            // mskHorario3
            // 
            this.mskHorario3.BackColor = System.Drawing.Color.White;
            this.mskHorario3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskHorario3.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskHorario3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.mskHorario3.Location = new System.Drawing.Point(148, 191);
            this.mskHorario3.Mask = "00:00";
            this.mskHorario3.Name = "mskHorario3";
            this.mskHorario3.Size = new System.Drawing.Size(51, 23);
            this.mskHorario3.TabIndex = 5;
            // 
            // lblHorarios
            // 
            this.lblHorarios.AutoSize = true;
            this.lblHorarios.Location = new System.Drawing.Point(3, 102);
            this.lblHorarios.Name = "lblHorarios";
            this.lblHorarios.Size = new System.Drawing.Size(285, 18);
            this.lblHorarios.TabIndex = 11;
            this.lblHorarios.Text = "Horários para coleta Programada:";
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
            this.btnCancelar.Location = new System.Drawing.Point(155, 319);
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
            this.btnGravar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGravar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravar.FlatAppearance.BorderSize = 0;
            this.btnGravar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnGravar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnGravar.Image = ((System.Drawing.Image)(resources.GetObject("btnGravar.Image")));
            this.btnGravar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGravar.Location = new System.Drawing.Point(41, 319);
            this.btnGravar.Margin = new System.Windows.Forms.Padding(4);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(122, 32);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "&Gravar";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // frmColetaCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(289, 366);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbColeta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmColetaCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurar Coleta";
            this.Load += new System.EventHandler(this.frmColetaCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmColetaCadastro_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmColetaCadastro_FormClosing);
            this.grbColeta.ResumeLayout(false);
            this.grbColeta.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbColeta;
        private System.Windows.Forms.MaskedTextBox mskHorario1;
        private System.Windows.Forms.Label lblHorario1;
        public System.Windows.Forms.Button btnCancelar;
        public System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.CheckBox ckbProgramada;
        private System.Windows.Forms.CheckBox ckbAutomatica;
        private System.Windows.Forms.ComboBox cboIntervaloColetaAuto;
        private System.Windows.Forms.Label lblHorario4;
        private System.Windows.Forms.MaskedTextBox mskHorario4;
        private System.Windows.Forms.Label lblHorario3;
        private System.Windows.Forms.MaskedTextBox mskHorario3;
        private System.Windows.Forms.Label lblHorario2;
        private System.Windows.Forms.MaskedTextBox mskHorario2;
        private System.Windows.Forms.Label lblHorarios;
        private System.Windows.Forms.Label lblCheckColetaProg;
        private System.Windows.Forms.Label lblCheckColetaAuto;
        public System.Windows.Forms.Button btnAvancado;

    }
}
