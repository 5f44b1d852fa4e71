namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmGerarAFDRepA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerarAFDRepA));
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbFiltro = new System.Windows.Forms.GroupBox();
            this.lblMainEmpregador = new System.Windows.Forms.Label();
            this.lblRep = new System.Windows.Forms.Label();
            this.cboMainEmpregador = new System.Windows.Forms.ComboBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.btnCaminho = new System.Windows.Forms.Button();
            this.lblCaminho = new System.Windows.Forms.Label();
            this.lstResultados = new System.Windows.Forms.ListBox();
            this.grbStatus = new System.Windows.Forms.GroupBox();
            this.fbdDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnTesteAssinatura = new System.Windows.Forms.Button();
            this.grbFiltro.SuspendLayout();
            this.grbStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExportar
            // 
            this.btnExportar.BackColor = System.Drawing.SystemColors.Control;
            this.btnExportar.Location = new System.Drawing.Point(317, 453);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(93, 23);
            this.btnExportar.TabIndex = 0;
            this.btnExportar.Text = "Coletar AFD";
            this.btnExportar.UseVisualStyleBackColor = false;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancelar.Location = new System.Drawing.Point(416, 453);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 23);
            this.btnCancelar.TabIndex = 0;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbFiltro
            // 
            this.grbFiltro.Controls.Add(this.lblMainEmpregador);
            this.grbFiltro.Controls.Add(this.lblRep);
            this.grbFiltro.Controls.Add(this.cboMainEmpregador);
            this.grbFiltro.Controls.Add(this.cboRep);
            this.grbFiltro.Controls.Add(this.lblArquivo);
            this.grbFiltro.Controls.Add(this.btnCaminho);
            this.grbFiltro.Controls.Add(this.lblCaminho);
            this.grbFiltro.Location = new System.Drawing.Point(10, 10);
            this.grbFiltro.Name = "grbFiltro";
            this.grbFiltro.Size = new System.Drawing.Size(520, 118);
            this.grbFiltro.TabIndex = 0;
            this.grbFiltro.TabStop = false;
            this.grbFiltro.Text = "Filtro";
            // 
            // lblMainEmpregador
            // 
            this.lblMainEmpregador.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblMainEmpregador.Location = new System.Drawing.Point(7, 28);
            this.lblMainEmpregador.Name = "lblMainEmpregador";
            this.lblMainEmpregador.Size = new System.Drawing.Size(128, 21);
            this.lblMainEmpregador.TabIndex = 0;
            this.lblMainEmpregador.Text = "Empregador:";
            // 
            // lblRep
            // 
            this.lblRep.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblRep.Location = new System.Drawing.Point(7, 57);
            this.lblRep.Name = "lblRep";
            this.lblRep.Size = new System.Drawing.Size(73, 20);
            this.lblRep.TabIndex = 0;
            this.lblRep.Text = "Rep:";
            // 
            // cboMainEmpregador
            // 
            this.cboMainEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainEmpregador.FormattingEnabled = true;
            this.cboMainEmpregador.Location = new System.Drawing.Point(141, 25);
            this.cboMainEmpregador.Name = "cboMainEmpregador";
            this.cboMainEmpregador.Size = new System.Drawing.Size(361, 21);
            this.cboMainEmpregador.TabIndex = 0;
            this.cboMainEmpregador.SelectedIndexChanged += new System.EventHandler(this.cboMainEmpregador_SelectedIndexChanged);
            // 
            // cboRep
            // 
            this.cboRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRep.FormattingEnabled = true;
            this.cboRep.Location = new System.Drawing.Point(141, 54);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(361, 21);
            this.cboRep.TabIndex = 0;
            // 
            // lblArquivo
            // 
            this.lblArquivo.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblArquivo.Location = new System.Drawing.Point(7, 84);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Size = new System.Drawing.Size(90, 18);
            this.lblArquivo.TabIndex = 0;
            this.lblArquivo.Text = "Arquivo:";
            // 
            // btnCaminho
            // 
            this.btnCaminho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCaminho.BackColor = System.Drawing.SystemColors.Control;
            this.btnCaminho.Location = new System.Drawing.Point(408, 83);
            this.btnCaminho.Name = "btnCaminho";
            this.btnCaminho.Size = new System.Drawing.Size(25, 22);
            this.btnCaminho.TabIndex = 0;
            this.btnCaminho.TabStop = false;
            this.btnCaminho.Text = "...";
            this.btnCaminho.UseVisualStyleBackColor = false;
            this.btnCaminho.Click += new System.EventHandler(this.btnCaminho_Click);
            // 
            // lblCaminho
            // 
            this.lblCaminho.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCaminho.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblCaminho.Location = new System.Drawing.Point(141, 83);
            this.lblCaminho.Name = "lblCaminho";
            this.lblCaminho.Size = new System.Drawing.Size(261, 23);
            this.lblCaminho.TabIndex = 0;
            this.lblCaminho.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstResultados
            // 
            this.lstResultados.Location = new System.Drawing.Point(6, 26);
            this.lstResultados.Name = "lstResultados";
            this.lstResultados.Size = new System.Drawing.Size(496, 277);
            this.lstResultados.TabIndex = 0;
            // 
            // grbStatus
            // 
            this.grbStatus.Controls.Add(this.lstResultados);
            this.grbStatus.ForeColor = System.Drawing.Color.White;
            this.grbStatus.Location = new System.Drawing.Point(10, 134);
            this.grbStatus.Name = "grbStatus";
            this.grbStatus.Size = new System.Drawing.Size(520, 313);
            this.grbStatus.TabIndex = 0;
            this.grbStatus.TabStop = false;
            this.grbStatus.Text = "Status Coleta";
            // 
            // btnTesteAssinatura
            // 
            this.btnTesteAssinatura.Location = new System.Drawing.Point(208, 453);
            this.btnTesteAssinatura.Name = "btnTesteAssinatura";
            this.btnTesteAssinatura.Size = new System.Drawing.Size(75, 23);
            this.btnTesteAssinatura.TabIndex = 1;
            this.btnTesteAssinatura.Text = "Teste ";
            this.btnTesteAssinatura.UseVisualStyleBackColor = true;
            this.btnTesteAssinatura.Visible = false;
            this.btnTesteAssinatura.Click += new System.EventHandler(this.btnTesteAssinatura_Click);
            // 
            // frmGerarAFDRepA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(537, 485);
            this.Controls.Add(this.btnTesteAssinatura);
            this.Controls.Add(this.grbFiltro);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.grbStatus);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGerarAFDRepA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Coletor REP-A";
            this.Load += new System.EventHandler(this.frmGerarAFDRepA_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGerarAFDRepA_FormClosed);
            this.grbFiltro.ResumeLayout(false);
            this.grbStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnExportar;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbFiltro;
        private System.Windows.Forms.ComboBox cboMainEmpregador;
        private System.Windows.Forms.Label lblMainEmpregador;
        private System.Windows.Forms.Label lblRep;
        private System.Windows.Forms.ComboBox cboRep;
        private System.Windows.Forms.ListBox lstResultados;
        private System.Windows.Forms.GroupBox grbStatus;
        private System.Windows.Forms.FolderBrowserDialog fbdDialog;
        private System.Windows.Forms.Button btnCaminho;
        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.Label lblCaminho;
        private System.Windows.Forms.Button btnTesteAssinatura;
    }
}
