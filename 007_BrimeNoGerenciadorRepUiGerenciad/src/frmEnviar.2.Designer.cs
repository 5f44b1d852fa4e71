namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {
    public partial class frmEnviar {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnviar));
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbConfig = new System.Windows.Forms.GroupBox();
            this.lblEmpregadosVal = new System.Windows.Forms.Label();
            this.lblEmpregadorVal = new System.Windows.Forms.Label();
            this.lblConfigGeraisval = new System.Windows.Forms.Label();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.lblConfigGerais = new System.Windows.Forms.Label();
            this.lblEmpregados = new System.Windows.Forms.Label();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.gbrComunic = new System.Windows.Forms.GroupBox();
            this.grbConfig.SuspendLayout();
            this.gbrComunic.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEnviar
            // 
            this.btnEnviar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviar.FlatAppearance.BorderSize = 0;
            this.btnEnviar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEnviar.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviar.Image")));
            this.btnEnviar.Location = new System.Drawing.Point(283, 188);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(104, 30);
            this.btnEnviar.TabIndex = 29;
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.UseVisualStyleBackColor = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Enabled = false;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(393, 188);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(97, 30);
            this.btnCancelar.TabIndex = 44;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbConfig
            // 
            this.grbConfig.Controls.Add(this.lblEmpregadosVal);
            this.grbConfig.Controls.Add(this.lblEmpregadorVal);
            this.grbConfig.Controls.Add(this.lblConfigGeraisval);
            this.grbConfig.Controls.Add(this.lblEmpregador);
            this.grbConfig.Controls.Add(this.lblConfigGerais);
            this.grbConfig.Controls.Add(this.lblEmpregados);
            this.grbConfig.Controls.Add(this.lblDescricao);
            this.grbConfig.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grbConfig.Location = new System.Drawing.Point(9, 12);
            this.grbConfig.Name = "grbConfig";
            this.grbConfig.Size = new System.Drawing.Size(481, 100);
            this.grbConfig.TabIndex = 79;
            this.grbConfig.TabStop = false;
            this.grbConfig.Text = "Configurações";
            // 
            // lblEmpregadosVal
            // 
            this.lblEmpregadosVal.AutoSize = true;
            this.lblEmpregadosVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregadosVal.Location = new System.Drawing.Point(203, 49);
            this.lblEmpregadosVal.Name = "lblEmpregadosVal";
            this.lblEmpregadosVal.Size = new System.Drawing.Size(16, 13);
            this.lblEmpregadosVal.TabIndex = 86;
            this.lblEmpregadosVal.Text = "   ";
            // 
            // lblEmpregadorVal
            // 
            this.lblEmpregadorVal.AutoSize = true;
            this.lblEmpregadorVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregadorVal.Location = new System.Drawing.Point(203, 25);
            this.lblEmpregadorVal.Name = "lblEmpregadorVal";
            this.lblEmpregadorVal.Size = new System.Drawing.Size(16, 13);
            this.lblEmpregadorVal.TabIndex = 85;
            this.lblEmpregadorVal.Text = "   ";
            // 
            // lblConfigGeraisval
            // 
            this.lblConfigGeraisval.AutoSize = true;
            this.lblConfigGeraisval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblConfigGeraisval.Location = new System.Drawing.Point(203, 71);
            this.lblConfigGeraisval.Name = "lblConfigGeraisval";
            this.lblConfigGeraisval.Size = new System.Drawing.Size(16, 13);
            this.lblConfigGeraisval.TabIndex = 84;
            this.lblConfigGeraisval.Text = "   ";
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregador.Location = new System.Drawing.Point(22, 25);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(67, 13);
            this.lblEmpregador.TabIndex = 82;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // lblConfigGerais
            // 
            this.lblConfigGerais.AutoSize = true;
            this.lblConfigGerais.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblConfigGerais.Location = new System.Drawing.Point(22, 71);
            this.lblConfigGerais.Name = "lblConfigGerais";
            this.lblConfigGerais.Size = new System.Drawing.Size(111, 13);
            this.lblConfigGerais.TabIndex = 80;
            this.lblConfigGerais.Text = "Configurações Gerais:";
            // 
            // lblEmpregados
            // 
            this.lblEmpregados.AutoSize = true;
            this.lblEmpregados.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregados.Location = new System.Drawing.Point(22, 49);
            this.lblEmpregados.Name = "lblEmpregados";
            this.lblEmpregados.Size = new System.Drawing.Size(69, 13);
            this.lblEmpregados.TabIndex = 83;
            this.lblEmpregados.Text = "Empregados:";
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
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblStatus.Location = new System.Drawing.Point(10, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(19, 13);
            this.lblStatus.TabIndex = 87;
            this.lblStatus.Text = "    ";
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblCodErro.Location = new System.Drawing.Point(10, 39);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(59, 13);
            this.lblCodErro.TabIndex = 88;
            this.lblCodErro.Text = " Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // gbrComunic
            // 
            this.gbrComunic.Controls.Add(this.lblCodErro);
            this.gbrComunic.Controls.Add(this.lblStatus);
            this.gbrComunic.Location = new System.Drawing.Point(9, 112);
            this.gbrComunic.Name = "gbrComunic";
            this.gbrComunic.Size = new System.Drawing.Size(481, 70);
            this.gbrComunic.TabIndex = 89;
            this.gbrComunic.TabStop = false;
            // 
            // frmEnviar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(505, 227);
            this.Controls.Add(this.gbrComunic);
            this.Controls.Add(this.grbConfig);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnEnviar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEnviar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enviar Configurações";
            this.Load += new System.EventHandler(this.frmEnviar_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEnviar_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEnviar_FormClosing);
            this.grbConfig.ResumeLayout(false);
            this.grbConfig.PerformLayout();
            this.gbrComunic.ResumeLayout(false);
            this.gbrComunic.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btnEnviar;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbConfig;
        private System.Windows.Forms.Label lblEmpregados;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.Label lblConfigGerais;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.Label lblEmpregadosVal;
        private System.Windows.Forms.Label lblEmpregadorVal;
        private System.Windows.Forms.Label lblConfigGeraisval;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblCodErro;
        private System.Windows.Forms.GroupBox gbrComunic;
    }
}
