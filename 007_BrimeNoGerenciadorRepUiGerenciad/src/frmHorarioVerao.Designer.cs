namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
	partial class frmHorarioVerao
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHorarioVerao));
			this.grbHorVerao = new System.Windows.Forms.GroupBox();
			this.mskFimHorVerao = new System.Windows.Forms.MaskedTextBox();
			this.mskDataFimHorVerao = new System.Windows.Forms.MaskedTextBox();
			this.lblFimHorVerao = new System.Windows.Forms.Label();
			this.mskInicioHorVerao = new System.Windows.Forms.MaskedTextBox();
			this.mskDataInicioHorVerao = new System.Windows.Forms.MaskedTextBox();
			this.lblInicioHorVerao = new System.Windows.Forms.Label();
			this.btnCancelar = new System.Windows.Forms.Button();
			this.btnGravarHorVerao = new System.Windows.Forms.Button();
			this.grbHorVerao.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbHorVerao
			// 
			this.grbHorVerao.Controls.Add(this.mskFimHorVerao);
			this.grbHorVerao.Controls.Add(this.mskDataFimHorVerao);
			this.grbHorVerao.Controls.Add(this.lblFimHorVerao);
			this.grbHorVerao.Controls.Add(this.mskInicioHorVerao);
			this.grbHorVerao.Controls.Add(this.mskDataInicioHorVerao);
			this.grbHorVerao.Controls.Add(this.lblInicioHorVerao);
			this.grbHorVerao.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
			this.grbHorVerao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
			this.grbHorVerao.Location = new System.Drawing.Point(7, 8);
			this.grbHorVerao.Name = "grbHorVerao";
			this.grbHorVerao.Size = new System.Drawing.Size(274, 107);
			this.grbHorVerao.TabIndex = 18;
			this.grbHorVerao.TabStop = false;
			this.grbHorVerao.Text = "Horário de Verão";
			// 
			// mskFimHorVerao
			// 
			this.mskFimHorVerao.BackColor = System.Drawing.Color.White;
			this.mskFimHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mskFimHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.mskFimHorVerao.ForeColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.mskFimHorVerao.Location = new System.Drawing.Point(189, 68);
			this.mskFimHorVerao.Mask = "00:00";
			this.mskFimHorVerao.Name = "mskFimHorVerao";
			this.mskFimHorVerao.Size = new System.Drawing.Size(51, 23);
			this.mskFimHorVerao.TabIndex = 6;
			// 
			// mskDataFimHorVerao
			// 
			this.mskDataFimHorVerao.BackColor = System.Drawing.Color.White;
			this.mskDataFimHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mskDataFimHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.mskDataFimHorVerao.ForeColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.mskDataFimHorVerao.Location = new System.Drawing.Point(92, 68);
			this.mskDataFimHorVerao.Mask = "00/00/0000";
			this.mskDataFimHorVerao.Name = "mskDataFimHorVerao";
			this.mskDataFimHorVerao.Size = new System.Drawing.Size(91, 23);
			this.mskDataFimHorVerao.TabIndex = 5;
			// 
			// lblFimHorVerao
			// 
			this.lblFimHorVerao.AutoSize = true;
			this.lblFimHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.lblFimHorVerao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblFimHorVerao.Location = new System.Drawing.Point(22, 70);
			this.lblFimHorVerao.Name = "lblFimHorVerao";
			this.lblFimHorVerao.Size = new System.Drawing.Size(36, 16);
			this.lblFimHorVerao.TabIndex = 4;
			this.lblFimHorVerao.Text = "Fim:";
			// 
			// mskInicioHorVerao
			// 
			this.mskInicioHorVerao.BackColor = System.Drawing.Color.White;
			this.mskInicioHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mskInicioHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.mskInicioHorVerao.ForeColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.mskInicioHorVerao.Location = new System.Drawing.Point(189, 34);
			this.mskInicioHorVerao.Mask = "00:00";
			this.mskInicioHorVerao.Name = "mskInicioHorVerao";
			this.mskInicioHorVerao.Size = new System.Drawing.Size(51, 23);
			this.mskInicioHorVerao.TabIndex = 3;
			// 
			// mskDataInicioHorVerao
			// 
			this.mskDataInicioHorVerao.BackColor = System.Drawing.Color.White;
			this.mskDataInicioHorVerao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mskDataInicioHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.mskDataInicioHorVerao.ForeColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.mskDataInicioHorVerao.Location = new System.Drawing.Point(92, 34);
			this.mskDataInicioHorVerao.Mask = "00/00/0000";
			this.mskDataInicioHorVerao.Name = "mskDataInicioHorVerao";
			this.mskDataInicioHorVerao.Size = new System.Drawing.Size(91, 23);
			this.mskDataInicioHorVerao.TabIndex = 0;
			// 
			// lblInicioHorVerao
			// 
			this.lblInicioHorVerao.AutoSize = true;
			this.lblInicioHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.lblInicioHorVerao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblInicioHorVerao.Location = new System.Drawing.Point(22, 39);
			this.lblInicioHorVerao.Name = "lblInicioHorVerao";
			this.lblInicioHorVerao.Size = new System.Drawing.Size(49, 16);
			this.lblInicioHorVerao.TabIndex = 1;
			this.lblInicioHorVerao.Text = "Inicio:";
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
			this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
			this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
			this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancelar.Location = new System.Drawing.Point(176, 116);
			this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(122, 32);
			this.btnCancelar.TabIndex = 66;
			this.btnCancelar.Text = "&Cancelar";
			this.btnCancelar.UseVisualStyleBackColor = false;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// btnGravarHorVerao
			// 
			this.btnGravarHorVerao.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.btnGravarHorVerao.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnGravarHorVerao.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.btnGravarHorVerao.FlatAppearance.BorderSize = 0;
			this.btnGravarHorVerao.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.btnGravarHorVerao.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.btnGravarHorVerao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.btnGravarHorVerao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGravarHorVerao.Font = new System.Drawing.Font("Verdana", 9.75F);
			this.btnGravarHorVerao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
			this.btnGravarHorVerao.Image = ((System.Drawing.Image)(resources.GetObject("btnGravarHorVerao.Image")));
			this.btnGravarHorVerao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnGravarHorVerao.Location = new System.Drawing.Point(72, 116);
			this.btnGravarHorVerao.Margin = new System.Windows.Forms.Padding(4);
			this.btnGravarHorVerao.Name = "btnGravarHorVerao";
			this.btnGravarHorVerao.Size = new System.Drawing.Size(122, 32);
			this.btnGravarHorVerao.TabIndex = 67;
			this.btnGravarHorVerao.Text = "&Gravar";
			this.btnGravarHorVerao.UseVisualStyleBackColor = false;
			this.btnGravarHorVerao.Click += new System.EventHandler(this.btnGravarHorVerao_Click);
			// 
			// frmHorarioVerao
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
			this.ClientSize = new System.Drawing.Size(286, 149);
			this.Controls.Add(this.btnGravarHorVerao);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.grbHorVerao);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmHorarioVerao";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Horário de Verão";
			this.Load += new System.EventHandler(this.frmHorarioVerao_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmHorarioVerao_KeyUp);
			this.grbHorVerao.ResumeLayout(false);
			this.grbHorVerao.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox grbHorVerao;
		private System.Windows.Forms.MaskedTextBox mskFimHorVerao;
		private System.Windows.Forms.MaskedTextBox mskDataFimHorVerao;
		private System.Windows.Forms.Label lblFimHorVerao;
		private System.Windows.Forms.MaskedTextBox mskInicioHorVerao;
		private System.Windows.Forms.MaskedTextBox mskDataInicioHorVerao;
		private System.Windows.Forms.Label lblInicioHorVerao;
		public System.Windows.Forms.Button btnCancelar;
		public System.Windows.Forms.Button btnGravarHorVerao;
	}
}
