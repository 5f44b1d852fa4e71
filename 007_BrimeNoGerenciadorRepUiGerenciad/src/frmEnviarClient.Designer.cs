namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmEnviarClient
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnviarClient));
            this.grbConfig = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.prbAguardandoRetornoEnvio = new System.Windows.Forms.ProgressBar();
            this.tmrAguradandoRetorno = new System.Windows.Forms.Timer(this.components);
            this.btnCancelar = new System.Windows.Forms.Button();
            this.bckValidarProcessos = new System.ComponentModel.BackgroundWorker();
            this.grbConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbConfig
            // 
            this.grbConfig.Controls.Add(this.lblStatus);
            this.grbConfig.Controls.Add(this.lblDescricao);
            this.grbConfig.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grbConfig.Location = new System.Drawing.Point(12, 3);
            this.grbConfig.Name = "grbConfig";
            this.grbConfig.Size = new System.Drawing.Size(542, 68);
            this.grbConfig.TabIndex = 80;
            this.grbConfig.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(6, 26);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(530, 39);
            this.lblStatus.TabIndex = 79;
            this.lblStatus.Text = "Processando dados no servidor....";
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblDescricao.Location = new System.Drawing.Point(16, -17);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(0, 17);
            this.lblDescricao.TabIndex = 78;
            // 
            // prbAguardandoRetornoEnvio
            // 
            this.prbAguardandoRetornoEnvio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.prbAguardandoRetornoEnvio.Location = new System.Drawing.Point(12, 77);
            this.prbAguardandoRetornoEnvio.Name = "prbAguardandoRetornoEnvio";
            this.prbAguardandoRetornoEnvio.Size = new System.Drawing.Size(542, 23);
            this.prbAguardandoRetornoEnvio.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prbAguardandoRetornoEnvio.TabIndex = 81;
            // 
            // tmrAguradandoRetorno
            // 
            this.tmrAguradandoRetorno.Interval = 3000;
            this.tmrAguradandoRetorno.Tick += new System.EventHandler(this.tmrAguradandoRetorno_Tick);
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
            this.btnCancelar.Location = new System.Drawing.Point(457, 106);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(97, 30);
            this.btnCancelar.TabIndex = 82;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click_1);
            // 
            // bckValidarProcessos
            // 
            this.bckValidarProcessos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bckValidarProcessos_DoWork);
            this.bckValidarProcessos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bckValidarProcessos_RunWorkerCompleted);
            // 
            // frmEnviarClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(566, 144);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.prbAguardandoRetornoEnvio);
            this.Controls.Add(this.grbConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(UIValidacoes.CarregarIcon())));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnviarClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Requisição para o servidor";
            this.Load += new System.EventHandler(this.frmEnviarClient_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEnviarClient_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEnviarClient_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEnviarClient_FormClosing);
            this.grbConfig.ResumeLayout(false);
            this.grbConfig.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grbConfig;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.ProgressBar prbAguardandoRetornoEnvio;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Timer tmrAguradandoRetorno;
        public System.Windows.Forms.Button btnCancelar;
        private System.ComponentModel.BackgroundWorker bckValidarProcessos;
    }
}
