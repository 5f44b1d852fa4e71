namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {
    partial class frmChavePublica {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbFormatoArq;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.SaveFileDialog sfdDialog;
        #region Member Variables
        Mensagem _mensagem;
        private string _razaoSocial = null;
        private int _idEmpregador = 0;
        private frmMainMulti _frmMain = null;
        private int _indexRep;
        private bool _selecionadoRep;
        #endregion

        #region UpdateTextCallback
        public delegate void UpdateTextCallback(BrimeNo.GerenciadorRep.Bi.Dominio.NotificarParaUsuarioEventArgs e);
        #endregion

        private System.Windows.Forms.ComboBox cboRep;
        private System.Windows.Forms.FolderBrowserDialog fbDialog;
        private System.Windows.Forms.GroupBox grbChavePublica;
        private System.Windows.Forms.TextBox txtChavePublica;
        private System.Windows.Forms.Label lblStatusProcesso;
        private System.Windows.Forms.Label lblCodErro;

        /// <summary>
        /// Special variables
        /// </summary>
        Bi.Dominio.GerenciadorChavePublica _gerenciadorChavePublica;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChavePublica));
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbFormatoArq = new System.Windows.Forms.GroupBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grbChavePublica = new System.Windows.Forms.GroupBox();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.txtChavePublica = new System.Windows.Forms.TextBox();
            this.lblStatusProcesso = new System.Windows.Forms.Label();
            this.grbFormatoArq.SuspendLayout();
            this.grbChavePublica.SuspendLayout();
            this.SuspendLayout();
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
            this.btnEvento.Location = new System.Drawing.Point(311, 261);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(100, 23);
            this.btnEvento.TabIndex = 15;
            this.btnEvento.Text = "&Solicitar";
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
            this.btnCancelar.Location = new System.Drawing.Point(433, 261);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(101, 23);
            this.btnCancelar.TabIndex = 16;
            this.btnCancelar.Text = "  &Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbFormatoArq
            // 
            this.grbFormatoArq.Controls.Add(this.cboRep);
            this.grbFormatoArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbFormatoArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFormatoArq.Location = new System.Drawing.Point(12, 50);
            this.grbFormatoArq.Name = "grbFormatoArq";
            this.grbFormatoArq.Size = new System.Drawing.Size(525, 63);
            this.grbFormatoArq.TabIndex = 59;
            this.grbFormatoArq.TabStop = false;
            this.grbFormatoArq.Text = "Reps do Empregador";
            // 
            // cboRep
            // 
            this.cboRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboRep.FormattingEnabled = true;
            this.cboRep.Location = new System.Drawing.Point(27, 25);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(473, 24);
            this.cboRep.TabIndex = 11;
            this.cboRep.SelectedIndexChanged += new System.EventHandler(this.cboRep_SelectedIndexChanged);
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.AutoSize = true;
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTxtRazaoSocial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(109, 21);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(46, 16);
            this.lblTxtRazaoSocial.TabIndex = 61;
            this.lblTxtRazaoSocial.Text = "label1";
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregador.Location = new System.Drawing.Point(12, 21);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 60;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // sfdDialog
            // 
            this.sfdDialog.OverwritePrompt = false;
            this.sfdDialog.RestoreDirectory = true;
            // 
            // grbChavePublica
            // 
            this.grbChavePublica.Controls.Add(this.lblCodErro);
            this.grbChavePublica.Controls.Add(this.txtChavePublica);
            this.grbChavePublica.Controls.Add(this.lblStatusProcesso);
            this.grbChavePublica.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbChavePublica.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbChavePublica.Location = new System.Drawing.Point(12, 119);
            this.grbChavePublica.Name = "grbChavePublica";
            this.grbChavePublica.Size = new System.Drawing.Size(522, 136);
            this.grbChavePublica.TabIndex = 63;
            this.grbChavePublica.TabStop = false;
            this.grbChavePublica.Text = "Chave Pública";
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lblCodErro.Location = new System.Drawing.Point(7, 107);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(59, 13);
            this.lblCodErro.TabIndex = 57;
            this.lblCodErro.Text = " Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // txtChavePublica
            // 
            this.txtChavePublica.Location = new System.Drawing.Point(10, 48);
            this.txtChavePublica.Multiline = true;
            this.txtChavePublica.Name = "txtChavePublica";
            this.txtChavePublica.ReadOnly = true;
            this.txtChavePublica.Size = new System.Drawing.Size(506, 56);
            this.txtChavePublica.TabIndex = 1;
            // 
            // lblStatusProcesso
            // 
            this.lblStatusProcesso.AutoSize = true;
            this.lblStatusProcesso.Location = new System.Drawing.Point(7, 22);
            this.lblStatusProcesso.Name = "lblStatusProcesso";
            this.lblStatusProcesso.Size = new System.Drawing.Size(68, 18);
            this.lblStatusProcesso.TabIndex = 0;
            this.lblStatusProcesso.Text = "Status:";
            // 
            // frmChavePublica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(547, 296);
            this.Controls.Add(this.grbChavePublica);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.Controls.Add(this.lblEmpregador);
            this.Controls.Add(this.grbFormatoArq);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmChavePublica";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Solicitar chave pública";
            this.Load += new System.EventHandler(this.frmChavePublica_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmChavePublica_KeyUp);
            this.grbFormatoArq.ResumeLayout(false);
            this.grbChavePublica.ResumeLayout(false);
            this.grbChavePublica.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private string _msgErro = "";
    }
}
