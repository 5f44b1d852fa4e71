namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    partial class frmAtualizarArqCPF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAtualizarArqCPF));
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.grpLocalArq = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboOperacao = new System.Windows.Forms.ComboBox();
            this.btnProcurarLocal = new System.Windows.Forms.Button();
            this.txtCaminhoImp = new System.Windows.Forms.TextBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGerar = new System.Windows.Forms.Button();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.opfRB1 = new System.Windows.Forms.OpenFileDialog();
            this.lblUsuarios = new System.Windows.Forms.Label();
            this.grpLocalArq.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblEmpregador.Location = new System.Drawing.Point(21, 18);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 63;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.AutoSize = true;
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTxtRazaoSocial.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(118, 18);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(46, 16);
            this.lblTxtRazaoSocial.TabIndex = 64;
            this.lblTxtRazaoSocial.Text = "label1";
            // 
            // grpLocalArq
            // 
            this.grpLocalArq.Controls.Add(this.label2);
            this.grpLocalArq.Controls.Add(this.label1);
            this.grpLocalArq.Controls.Add(this.cboOperacao);
            this.grpLocalArq.Controls.Add(this.btnProcurarLocal);
            this.grpLocalArq.Controls.Add(this.txtCaminhoImp);
            this.grpLocalArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpLocalArq.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grpLocalArq.Location = new System.Drawing.Point(12, 43);
            this.grpLocalArq.Name = "grpLocalArq";
            this.grpLocalArq.Size = new System.Drawing.Size(589, 129);
            this.grpLocalArq.TabIndex = 65;
            this.grpLocalArq.TabStop = false;
            this.grpLocalArq.Text = "Opções";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.label2.Location = new System.Drawing.Point(23, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 16);
            this.label2.TabIndex = 65;
            this.label2.Text = "Arquivo:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.label1.Location = new System.Drawing.Point(21, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 16);
            this.label1.TabIndex = 64;
            this.label1.Text = "Operação:";
            // 
            // cboOperacao
            // 
            this.cboOperacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboOperacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperacao.FormattingEnabled = true;
            this.cboOperacao.Items.AddRange(new object[] {
            "Exportar",
            "Importar"});
            this.cboOperacao.Location = new System.Drawing.Point(109, 25);
            this.cboOperacao.Name = "cboOperacao";
            this.cboOperacao.Size = new System.Drawing.Size(274, 26);
            this.cboOperacao.TabIndex = 2;
            this.cboOperacao.SelectedIndexChanged += new System.EventHandler(this.cboOperacao_SelectedIndexChanged);
            // 
            // btnProcurarLocal
            // 
            this.btnProcurarLocal.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcurarLocal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatAppearance.BorderSize = 0;
            this.btnProcurarLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnProcurarLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcurarLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnProcurarLocal.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnProcurarLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnProcurarLocal.Location = new System.Drawing.Point(399, 68);
            this.btnProcurarLocal.Name = "btnProcurarLocal";
            this.btnProcurarLocal.Size = new System.Drawing.Size(93, 30);
            this.btnProcurarLocal.TabIndex = 1;
            this.btnProcurarLocal.Text = "...";
            this.btnProcurarLocal.UseVisualStyleBackColor = false;
            this.btnProcurarLocal.Click += new System.EventHandler(this.btnProcurarLocal_Click);
            // 
            // txtCaminhoImp
            // 
            this.txtCaminhoImp.BackColor = System.Drawing.Color.White;
            this.txtCaminhoImp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaminhoImp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCaminhoImp.Enabled = false;
            this.txtCaminhoImp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtCaminhoImp.Location = new System.Drawing.Point(109, 73);
            this.txtCaminhoImp.Name = "txtCaminhoImp";
            this.txtCaminhoImp.ReadOnly = true;
            this.txtCaminhoImp.Size = new System.Drawing.Size(274, 22);
            this.txtCaminhoImp.TabIndex = 0;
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
            this.btnCancelar.Location = new System.Drawing.Point(500, 194);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(101, 23);
            this.btnCancelar.TabIndex = 67;
            this.btnCancelar.Text = "  &Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGerar
            // 
            this.btnGerar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGerar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGerar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGerar.FlatAppearance.BorderSize = 0;
            this.btnGerar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGerar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGerar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnGerar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGerar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnGerar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnGerar.Image = ((System.Drawing.Image)(resources.GetObject("btnGerar.Image")));
            this.btnGerar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGerar.Location = new System.Drawing.Point(378, 194);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(101, 23);
            this.btnGerar.TabIndex = 68;
            this.btnGerar.Text = "  &Gerar";
            this.btnGerar.UseVisualStyleBackColor = false;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // lblUsuarios
            // 
            this.lblUsuarios.AutoSize = true;
            this.lblUsuarios.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblUsuarios.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblUsuarios.Location = new System.Drawing.Point(9, 217);
            this.lblUsuarios.Name = "lblUsuarios";
            this.lblUsuarios.Size = new System.Drawing.Size(95, 18);
            this.lblUsuarios.TabIndex = 69;
            this.lblUsuarios.Text = "Usuários :";
            this.lblUsuarios.Visible = false;
            // 
            // frmAtualizarArqCPF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(619, 244);
            this.ControlBox = false;
            this.Controls.Add(this.lblUsuarios);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grpLocalArq);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.Controls.Add(this.lblEmpregador);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAtualizarArqCPF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atualização Cadastro do CPF ou PIS";
            this.Load += new System.EventHandler(this.frmAtualizarArqCPF_Load);
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.GroupBox grpLocalArq;
        private System.Windows.Forms.Button btnProcurarLocal;
        public System.Windows.Forms.TextBox txtCaminhoImp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboOperacao;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.FolderBrowserDialog fbDialog;
        private System.Windows.Forms.OpenFileDialog opfRB1;
        private System.Windows.Forms.Label lblUsuarios;
    }
}
