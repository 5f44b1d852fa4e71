using System.Drawing;
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmRecuperarMulti
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.Button btnRecuperar;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblCodErro;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox grbMonitor;
        private System.Windows.Forms.GroupBox grbFiltro;
        private System.Windows.Forms.ComboBox cboRep;
        private System.Windows.Forms.Label lblRep;
        private System.Windows.Forms.Label lblMainEmpregador;
        private System.Windows.Forms.ComboBox cboMainEmpregador;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecuperarMulti));
            this.btnExportar = new System.Windows.Forms.Button();
            this.lblAviso = new System.Windows.Forms.Label();
            this.btnRecuperar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grbMonitor = new System.Windows.Forms.GroupBox();
            this.grbFiltro = new System.Windows.Forms.GroupBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.lblRep = new System.Windows.Forms.Label();
            this.lblMainEmpregador = new System.Windows.Forms.Label();
            this.cboMainEmpregador = new System.Windows.Forms.ComboBox();
            this.grbMonitor.SuspendLayout();
            this.grbFiltro.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExportar
            // 
            this.btnExportar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Enabled = false;
            this.btnExportar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnExportar.FlatAppearance.BorderSize = 0;
            this.btnExportar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnExportar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnExportar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportar.Font = new System.Drawing.Font("Verdana", 9.75F,
                                                            System.Drawing.FontStyle.Regular,
                                                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.Location = new System.Drawing.Point(191, 280);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(93, 31);
            this.btnExportar.TabIndex = 68;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = false;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // lblAviso
            // 
            this.lblAviso.ForeColor = Color.FromArgb(187, 183, 183);
            this.lblAviso.Location = new System.Drawing.Point(8, 9);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(475, 42);
            this.lblAviso.TabIndex = 69;
            this.lblAviso.Text = "O processo de recuperar marcações coleta TODAS as marcações do Rep selecionado p" +
                                "ara a base de dados do computador.";
            // 
            // btnRecuperar
            // 
            this.btnRecuperar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnRecuperar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecuperar.Enabled = false;
            this.btnRecuperar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnRecuperar.FlatAppearance.BorderSize = 0;
            this.btnRecuperar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnRecuperar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnRecuperar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnRecuperar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecuperar.Font = new System.Drawing.Font("Verdana", 9.75F,
                                                             System.Drawing.FontStyle.Regular,
                                                             System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecuperar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnRecuperar.Image = ((System.Drawing.Image)(resources.GetObject("btnRecuperar.Image")));
            this.btnRecuperar.Location = new System.Drawing.Point(305, 280);
            this.btnRecuperar.Name = "btnRecuperar";
            this.btnRecuperar.Size = new System.Drawing.Size(93, 31);
            this.btnRecuperar.TabIndex = 65;
            this.btnRecuperar.Text = "Recuperar";
            this.btnRecuperar.UseVisualStyleBackColor = false;
            this.btnRecuperar.Click += new System.EventHandler(this.btnRecuperar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F,
                                                            System.Drawing.FontStyle.Regular,
                                                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(421, 280);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(94, 31);
            this.btnCancelar.TabIndex = 66;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.ForeColor = Color.FromArgb(187, 183, 183);
            this.lblCodErro.Location = new System.Drawing.Point(284, 65);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(56, 13);
            this.lblCodErro.TabIndex = 58;
            this.lblCodErro.Text = "Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = Color.Teal;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 11.25F,
                                                          System.Drawing.FontStyle.Bold,
                                                          System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = Color.White;
            this.lblStatus.Location = new System.Drawing.Point(6, 17);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(375, 48);
            this.lblStatus.TabIndex = 2;
            // 
            // grbMonitor
            // 
            this.grbMonitor.Controls.Add(this.lblCodErro);
            this.grbMonitor.Controls.Add(this.lblStatus);
            this.grbMonitor.Location = new System.Drawing.Point(50, 188);
            this.grbMonitor.Name = "grbMonitor";
            this.grbMonitor.Size = new System.Drawing.Size(387, 84);
            this.grbMonitor.TabIndex = 67;
            this.grbMonitor.TabStop = false;
            // 
            // grbFiltro
            // 
            this.grbFiltro.Controls.Add(this.cboRep);
            this.grbFiltro.Controls.Add(this.lblRep);
            this.grbFiltro.Controls.Add(this.lblMainEmpregador);
            this.grbFiltro.Controls.Add(this.cboMainEmpregador);
            this.grbFiltro.Location = new System.Drawing.Point(11, 43);
            this.grbFiltro.Name = "grbFiltro";
            this.grbFiltro.Size = new System.Drawing.Size(499, 135);
            this.grbFiltro.TabIndex = 74;
            this.grbFiltro.TabStop = false;
            // 
            // cboRep
            // 
            this.cboRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRep.FormattingEnabled = true;
            this.cboRep.Location = new System.Drawing.Point(15, 98);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(393, 21);
            this.cboRep.TabIndex = 77;
            this.cboRep.SelectedIndexChanged += new System.EventHandler(this.cboRep_SelectedIndexChanged);
            // 
            // lblRep
            // 
            this.lblRep.AutoSize = true;
            this.lblRep.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblRep.ForeColor = Color.FromArgb(187, 183, 183);
            this.lblRep.Location = new System.Drawing.Point(12, 79);
            this.lblRep.Name = "lblRep";
            this.lblRep.Size = new System.Drawing.Size(154, 16);
            this.lblRep.TabIndex = 76;
            this.lblRep.Text = "Rep(s) do empregador";
            // 
            // lblMainEmpregador
            // 
            this.lblMainEmpregador.AutoSize = true;
            this.lblMainEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblMainEmpregador.ForeColor = Color.FromArgb(187, 183, 183);
            this.lblMainEmpregador.Location = new System.Drawing.Point(12, 21);
            this.lblMainEmpregador.Name = "lblMainEmpregador";
            this.lblMainEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblMainEmpregador.TabIndex = 75;
            this.lblMainEmpregador.Text = "Empregador:";
            // 
            // cboMainEmpregador
            // 
            this.cboMainEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainEmpregador.FormattingEnabled = true;
            this.cboMainEmpregador.Location = new System.Drawing.Point(12, 41);
            this.cboMainEmpregador.Name = "cboMainEmpregador";
            this.cboMainEmpregador.Size = new System.Drawing.Size(469, 21);
            this.cboMainEmpregador.TabIndex = 74;
            this.cboMainEmpregador.SelectedIndexChanged += new System.EventHandler(this.cboMainEmpregador_SelectedIndexChanged);
            // 
            // frmRecuperarMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(521, 320);
            this.Controls.Add(this.grbFiltro);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.lblAviso);
            this.Controls.Add(this.btnRecuperar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbMonitor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmRecuperarMulti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recuperar todas as marcações do Rep para a base";
            this.Load += new System.EventHandler(this.frmRecuperar_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmRecuperarMulti_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRecuperar_FormClosing);
            this.grbMonitor.ResumeLayout(false);
            this.grbMonitor.PerformLayout();
            this.grbFiltro.ResumeLayout(false);
            this.grbFiltro.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
