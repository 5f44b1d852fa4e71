namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmEmpregadorCadastroEnhanced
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmpregadorCadastroEnhanced));
            this.btnCancelar = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.btnEvento = new System.Windows.Forms.Button();
            this.grbEmpregador = new System.Windows.Forms.GroupBox();
            this.txtConvencaoColetiva = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEmpresa = new System.Windows.Forms.TextBox();
            this.lblCodigoEmpresa = new System.Windows.Forms.Label();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.lblDescricaoEmpresa = new System.Windows.Forms.Label();
            this.txtCei = new System.Windows.Forms.TextBox();
            this.lblCei = new System.Windows.Forms.Label();
            this.txtCpf = new System.Windows.Forms.MaskedTextBox();
            this.txtCnpj = new System.Windows.Forms.MaskedTextBox();
            this.optCpf = new System.Windows.Forms.RadioButton();
            this.optCnpj = new System.Windows.Forms.RadioButton();
            this.txtRazaoSocial = new System.Windows.Forms.TextBox();
            this.lblRazaoSocial = new System.Windows.Forms.Label();
            this.grbEmpregador.SuspendLayout();
            this.SuspendLayout();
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
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(366, 302);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // imgBotao
            // 
            this.imgBotao.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBotao.ImageStream")));
            this.imgBotao.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBotao.Images.SetKeyName(0, "Novo.ico");
            this.imgBotao.Images.SetKeyName(1, "Excluir.ico");
            this.imgBotao.Images.SetKeyName(2, "Procurar.ico");
            this.imgBotao.Images.SetKeyName(3, "Sair.ico");
            this.imgBotao.Images.SetKeyName(4, "Order.ico");
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(256, 302);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(104, 23);
            this.btnEvento.TabIndex = 1;
            this.btnEvento.Text = "&Incluir";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // grbEmpregador
            // 
            this.grbEmpregador.Controls.Add(this.txtConvencaoColetiva);
            this.grbEmpregador.Controls.Add(this.label1);
            this.grbEmpregador.Controls.Add(this.txtEmpresa);
            this.grbEmpregador.Controls.Add(this.lblCodigoEmpresa);
            this.grbEmpregador.Controls.Add(this.txbDescricao);
            this.grbEmpregador.Controls.Add(this.lblDescricaoEmpresa);
            this.grbEmpregador.Controls.Add(this.txtCei);
            this.grbEmpregador.Controls.Add(this.lblCei);
            this.grbEmpregador.Controls.Add(this.txtCpf);
            this.grbEmpregador.Controls.Add(this.txtCnpj);
            this.grbEmpregador.Controls.Add(this.optCpf);
            this.grbEmpregador.Controls.Add(this.optCnpj);
            this.grbEmpregador.Controls.Add(this.txtRazaoSocial);
            this.grbEmpregador.Controls.Add(this.lblRazaoSocial);
            this.grbEmpregador.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grbEmpregador.Location = new System.Drawing.Point(12, 12);
            this.grbEmpregador.Name = "grbEmpregador";
            this.grbEmpregador.Size = new System.Drawing.Size(454, 284);
            this.grbEmpregador.TabIndex = 0;
            this.grbEmpregador.TabStop = false;
            this.grbEmpregador.Text = "Empregador";
            // 
            // txtConvencaoColetiva
            // 
            this.txtConvencaoColetiva.Location = new System.Drawing.Point(220, 251);
            this.txtConvencaoColetiva.MaxLength = 17;
            this.txtConvencaoColetiva.Name = "txtConvencaoColetiva";
            this.txtConvencaoColetiva.Size = new System.Drawing.Size(212, 20);
            this.txtConvencaoColetiva.TabIndex = 24;
            this.txtConvencaoColetiva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConvencaoColetiva_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Convenção Coletiva:";
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmpresa.Location = new System.Drawing.Point(136, 19);
            this.txtEmpresa.MaxLength = 3;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Size = new System.Drawing.Size(48, 20);
            this.txtEmpresa.TabIndex = 0;
            this.txtEmpresa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCei_KeyPress);
            // 
            // lblCodigoEmpresa
            // 
            this.lblCodigoEmpresa.AutoSize = true;
            this.lblCodigoEmpresa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCodigoEmpresa.Location = new System.Drawing.Point(13, 22);
            this.lblCodigoEmpresa.Name = "lblCodigoEmpresa";
            this.lblCodigoEmpresa.Size = new System.Drawing.Size(87, 13);
            this.lblCodigoEmpresa.TabIndex = 22;
            this.lblCodigoEmpresa.Text = "Código Empresa:";
            // 
            // txbDescricao
            // 
            this.txbDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricao.Location = new System.Drawing.Point(136, 52);
            this.txbDescricao.MaxLength = 150;
            this.txbDescricao.Name = "txbDescricao";
            this.txbDescricao.Size = new System.Drawing.Size(296, 20);
            this.txbDescricao.TabIndex = 1;
            this.txbDescricao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDescricao_KeyPress);
            // 
            // lblDescricaoEmpresa
            // 
            this.lblDescricaoEmpresa.AutoSize = true;
            this.lblDescricaoEmpresa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescricaoEmpresa.Location = new System.Drawing.Point(13, 55);
            this.lblDescricaoEmpresa.Name = "lblDescricaoEmpresa";
            this.lblDescricaoEmpresa.Size = new System.Drawing.Size(67, 13);
            this.lblDescricaoEmpresa.TabIndex = 20;
            this.lblDescricaoEmpresa.Text = "Empregador:";
            // 
            // txtCei
            // 
            this.txtCei.Location = new System.Drawing.Point(220, 212);
            this.txtCei.MaxLength = 14;
            this.txtCei.Name = "txtCei";
            this.txtCei.Size = new System.Drawing.Size(212, 20);
            this.txtCei.TabIndex = 7;
            this.txtCei.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCei_KeyPress);
            // 
            // lblCei
            // 
            this.lblCei.AutoSize = true;
            this.lblCei.Location = new System.Drawing.Point(16, 212);
            this.lblCei.Name = "lblCei";
            this.lblCei.Size = new System.Drawing.Size(94, 13);
            this.lblCei.TabIndex = 18;
            this.lblCei.Text = "CEI/CNO/CAEPF:";
            // 
            // txtCpf
            // 
            this.txtCpf.Enabled = false;
            this.txtCpf.Location = new System.Drawing.Point(220, 167);
            this.txtCpf.Mask = "999\\.999\\.999-99";
            this.txtCpf.Name = "txtCpf";
            this.txtCpf.Size = new System.Drawing.Size(212, 20);
            this.txtCpf.TabIndex = 6;
            this.txtCpf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCpf_MouseClick);
            // 
            // txtCnpj
            // 
            this.txtCnpj.Location = new System.Drawing.Point(220, 125);
            this.txtCnpj.Mask = "99\\.999\\.999/9999-99";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(212, 20);
            this.txtCnpj.TabIndex = 4;
            this.txtCnpj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCnpj_MouseClick);
            // 
            // optCpf
            // 
            this.optCpf.AutoSize = true;
            this.optCpf.Location = new System.Drawing.Point(16, 170);
            this.optCpf.Name = "optCpf";
            this.optCpf.Size = new System.Drawing.Size(48, 17);
            this.optCpf.TabIndex = 5;
            this.optCpf.Text = "CPF:";
            this.optCpf.UseVisualStyleBackColor = true;
            this.optCpf.CheckedChanged += new System.EventHandler(this.optCpf_CheckedChanged);
            // 
            // optCnpj
            // 
            this.optCnpj.AutoSize = true;
            this.optCnpj.Checked = true;
            this.optCnpj.Location = new System.Drawing.Point(16, 128);
            this.optCnpj.Name = "optCnpj";
            this.optCnpj.Size = new System.Drawing.Size(55, 17);
            this.optCnpj.TabIndex = 3;
            this.optCnpj.TabStop = true;
            this.optCnpj.Text = "CNPJ:";
            this.optCnpj.UseVisualStyleBackColor = true;
            this.optCnpj.CheckedChanged += new System.EventHandler(this.optCnpj_CheckedChanged);
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.Location = new System.Drawing.Point(136, 87);
            this.txtRazaoSocial.MaxLength = 150;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(296, 20);
            this.txtRazaoSocial.TabIndex = 2;
            this.txtRazaoSocial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRazaoSocial_KeyPress);
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRazaoSocial.Location = new System.Drawing.Point(13, 90);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(73, 13);
            this.lblRazaoSocial.TabIndex = 12;
            this.lblRazaoSocial.Text = "Razão Social:";
            // 
            // frmEmpregadorCadastroEnhanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(478, 343);
            this.Controls.Add(this.grbEmpregador);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEmpregadorCadastroEnhanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro Empregador";
            this.Load += new System.EventHandler(this.frmEmpregadorCadastroEnhanced_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEmpregadorCadastroEnhanced_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEmpregadorCadastroEnhanced_KeyUp);
            this.grbEmpregador.ResumeLayout(false);
            this.grbEmpregador.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.ImageList imgBotao;
        private System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.GroupBox grbEmpregador;
        private System.Windows.Forms.TextBox txtCei;
        private System.Windows.Forms.Label lblCei;
        private System.Windows.Forms.MaskedTextBox txtCpf;
        private System.Windows.Forms.MaskedTextBox txtCnpj;
        private System.Windows.Forms.RadioButton optCpf;
        private System.Windows.Forms.RadioButton optCnpj;
        private System.Windows.Forms.TextBox txtRazaoSocial;
        private System.Windows.Forms.Label lblRazaoSocial;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.Label lblDescricaoEmpresa;
        private System.Windows.Forms.TextBox txtEmpresa;
        private System.Windows.Forms.Label lblCodigoEmpresa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtConvencaoColetiva;
    }
}
