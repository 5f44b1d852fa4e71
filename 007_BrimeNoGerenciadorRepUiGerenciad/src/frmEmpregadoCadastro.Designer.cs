namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmEmpregadoCadastro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmpregadoCadastro));
            this.grbIdentificacao = new System.Windows.Forms.GroupBox();
            this.txtCpf = new System.Windows.Forms.MaskedTextBox();
            this.lblCpf = new System.Windows.Forms.Label();
            this.pnlSenhas = new System.Windows.Forms.Panel();
            this.cboVerificacao = new System.Windows.Forms.ComboBox();
            this.mskConfSenha = new System.Windows.Forms.TextBox();
            this.mskSenha = new System.Windows.Forms.TextBox();
            this.lblVerificaBiometria = new System.Windows.Forms.Label();
            this.lblConfSenha = new System.Windows.Forms.Label();
            this.lblSenha = new System.Windows.Forms.Label();
            this.pnlCartaoRep = new System.Windows.Forms.Panel();
            this.mskCartao = new System.Windows.Forms.TextBox();
            this.lblCartao = new System.Windows.Forms.Label();
            this.pnlCartaoRepPlus = new System.Windows.Forms.Panel();
            this.mskTeclado = new System.Windows.Forms.TextBox();
            this.lblIdentificacaoTeclado = new System.Windows.Forms.Label();
            this.mskCartaoProx = new System.Windows.Forms.TextBox();
            this.lblIdentificacaoProx = new System.Windows.Forms.Label();
            this.mskCartaoBarras = new System.Windows.Forms.TextBox();
            this.lblIdentificacao = new System.Windows.Forms.Label();
            this.txtPis = new System.Windows.Forms.MaskedTextBox();
            this.lblPis = new System.Windows.Forms.Label();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNomeExibicao = new System.Windows.Forms.TextBox();
            this.lblNomeExibicao = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.grpCartoesRepPlus = new System.Windows.Forms.GroupBox();
            this.grpCartaoRep = new System.Windows.Forms.GroupBox();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnHamster = new System.Windows.Forms.Button();
            this.grbIdentificacao.SuspendLayout();
            this.pnlSenhas.SuspendLayout();
            this.pnlCartaoRep.SuspendLayout();
            this.pnlCartaoRepPlus.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbIdentificacao
            // 
            this.grbIdentificacao.Controls.Add(this.txtCpf);
            this.grbIdentificacao.Controls.Add(this.lblCpf);
            this.grbIdentificacao.Controls.Add(this.pnlSenhas);
            this.grbIdentificacao.Controls.Add(this.pnlCartaoRep);
            this.grbIdentificacao.Controls.Add(this.pnlCartaoRepPlus);
            this.grbIdentificacao.Controls.Add(this.txtPis);
            this.grbIdentificacao.Controls.Add(this.lblPis);
            this.grbIdentificacao.Controls.Add(this.lblNome);
            this.grbIdentificacao.Controls.Add(this.txtNomeExibicao);
            this.grbIdentificacao.Controls.Add(this.lblNomeExibicao);
            this.grbIdentificacao.Controls.Add(this.txtNome);
            this.grbIdentificacao.Controls.Add(this.lblTxtRazaoSocial);
            this.grbIdentificacao.Controls.Add(this.lblEmpregador);
            this.grbIdentificacao.Controls.Add(this.grpCartoesRepPlus);
            this.grbIdentificacao.Controls.Add(this.grpCartaoRep);
            this.grbIdentificacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grbIdentificacao.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbIdentificacao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grbIdentificacao.Location = new System.Drawing.Point(12, 12);
            this.grbIdentificacao.Name = "grbIdentificacao";
            this.grbIdentificacao.Size = new System.Drawing.Size(555, 544);
            this.grbIdentificacao.TabIndex = 0;
            this.grbIdentificacao.TabStop = false;
            this.grbIdentificacao.Text = "Identificação";
            // 
            // txtCpf
            // 
            this.txtCpf.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtCpf.Location = new System.Drawing.Point(188, 168);
            this.txtCpf.Mask = "999\\.999\\.999-99";
            this.txtCpf.Name = "txtCpf";
            this.txtCpf.Size = new System.Drawing.Size(143, 23);
            this.txtCpf.TabIndex = 4;
            // 
            // lblCpf
            // 
            this.lblCpf.AutoSize = true;
            this.lblCpf.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCpf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCpf.Location = new System.Drawing.Point(9, 168);
            this.lblCpf.Name = "lblCpf";
            this.lblCpf.Size = new System.Drawing.Size(39, 16);
            this.lblCpf.TabIndex = 71;
            this.lblCpf.Text = "CPF:";
            // 
            // pnlSenhas
            // 
            this.pnlSenhas.Controls.Add(this.cboVerificacao);
            this.pnlSenhas.Controls.Add(this.mskConfSenha);
            this.pnlSenhas.Controls.Add(this.mskSenha);
            this.pnlSenhas.Controls.Add(this.lblVerificaBiometria);
            this.pnlSenhas.Controls.Add(this.lblConfSenha);
            this.pnlSenhas.Controls.Add(this.lblSenha);
            this.pnlSenhas.Location = new System.Drawing.Point(7, 424);
            this.pnlSenhas.Name = "pnlSenhas";
            this.pnlSenhas.Size = new System.Drawing.Size(496, 107);
            this.pnlSenhas.TabIndex = 13;
            // 
            // cboVerificacao
            // 
            this.cboVerificacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboVerificacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVerificacao.FormattingEnabled = true;
            this.cboVerificacao.Items.AddRange(new object[] {
            "Desabilitada",
            "Biométrica",
            "Dupla",
            "Senha"});
            this.cboVerificacao.Location = new System.Drawing.Point(177, 5);
            this.cboVerificacao.Name = "cboVerificacao";
            this.cboVerificacao.Size = new System.Drawing.Size(146, 26);
            this.cboVerificacao.TabIndex = 9;
            this.cboVerificacao.SelectedIndexChanged += new System.EventHandler(this.cboVerificacao_SelectedIndexChanged);
            // 
            // mskConfSenha
            // 
            this.mskConfSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskConfSenha.Location = new System.Drawing.Point(180, 78);
            this.mskConfSenha.MaxLength = 4;
            this.mskConfSenha.Name = "mskConfSenha";
            this.mskConfSenha.PasswordChar = '*';
            this.mskConfSenha.Size = new System.Drawing.Size(90, 23);
            this.mskConfSenha.TabIndex = 11;
            this.mskConfSenha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskConfSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskConfSenha_KeyPress);
            // 
            // mskSenha
            // 
            this.mskSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskSenha.Location = new System.Drawing.Point(180, 39);
            this.mskSenha.MaxLength = 4;
            this.mskSenha.Name = "mskSenha";
            this.mskSenha.PasswordChar = '*';
            this.mskSenha.Size = new System.Drawing.Size(90, 23);
            this.mskSenha.TabIndex = 10;
            this.mskSenha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskSenha_KeyPress);
            // 
            // lblVerificaBiometria
            // 
            this.lblVerificaBiometria.AutoSize = true;
            this.lblVerificaBiometria.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblVerificaBiometria.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVerificaBiometria.Location = new System.Drawing.Point(1, 5);
            this.lblVerificaBiometria.Name = "lblVerificaBiometria";
            this.lblVerificaBiometria.Size = new System.Drawing.Size(86, 16);
            this.lblVerificaBiometria.TabIndex = 83;
            this.lblVerificaBiometria.Text = "Verificação:";
            // 
            // lblConfSenha
            // 
            this.lblConfSenha.AutoSize = true;
            this.lblConfSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblConfSenha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfSenha.Location = new System.Drawing.Point(2, 85);
            this.lblConfSenha.Name = "lblConfSenha";
            this.lblConfSenha.Size = new System.Drawing.Size(115, 16);
            this.lblConfSenha.TabIndex = 82;
            this.lblConfSenha.Text = "Confirma senha:";
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblSenha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenha.Location = new System.Drawing.Point(1, 44);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(55, 16);
            this.lblSenha.TabIndex = 81;
            this.lblSenha.Text = "Senha:";
            // 
            // pnlCartaoRep
            // 
            this.pnlCartaoRep.Controls.Add(this.mskCartao);
            this.pnlCartaoRep.Controls.Add(this.lblCartao);
            this.pnlCartaoRep.Location = new System.Drawing.Point(11, 358);
            this.pnlCartaoRep.Name = "pnlCartaoRep";
            this.pnlCartaoRep.Size = new System.Drawing.Size(478, 47);
            this.pnlCartaoRep.TabIndex = 10;
            // 
            // mskCartao
            // 
            this.mskCartao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskCartao.Location = new System.Drawing.Point(176, 12);
            this.mskCartao.MaxLength = 16;
            this.mskCartao.Name = "mskCartao";
            this.mskCartao.Size = new System.Drawing.Size(143, 23);
            this.mskCartao.TabIndex = 8;
            this.mskCartao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskCartao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskCartao_KeyPress);
            this.mskCartao.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mskCartao_MouseUp);
            // 
            // lblCartao
            // 
            this.lblCartao.AutoSize = true;
            this.lblCartao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCartao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblCartao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCartao.Location = new System.Drawing.Point(-3, 14);
            this.lblCartao.Name = "lblCartao";
            this.lblCartao.Size = new System.Drawing.Size(74, 16);
            this.lblCartao.TabIndex = 87;
            this.lblCartao.Text = "Matrícula:";
            // 
            // pnlCartaoRepPlus
            // 
            this.pnlCartaoRepPlus.Controls.Add(this.mskTeclado);
            this.pnlCartaoRepPlus.Controls.Add(this.lblIdentificacaoTeclado);
            this.pnlCartaoRepPlus.Controls.Add(this.mskCartaoProx);
            this.pnlCartaoRepPlus.Controls.Add(this.lblIdentificacaoProx);
            this.pnlCartaoRepPlus.Controls.Add(this.mskCartaoBarras);
            this.pnlCartaoRepPlus.Controls.Add(this.lblIdentificacao);
            this.pnlCartaoRepPlus.Location = new System.Drawing.Point(9, 222);
            this.pnlCartaoRepPlus.Name = "pnlCartaoRepPlus";
            this.pnlCartaoRepPlus.Size = new System.Drawing.Size(477, 116);
            this.pnlCartaoRepPlus.TabIndex = 5;
            // 
            // mskTeclado
            // 
            this.mskTeclado.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskTeclado.Location = new System.Drawing.Point(178, 81);
            this.mskTeclado.MaxLength = 16;
            this.mskTeclado.Name = "mskTeclado";
            this.mskTeclado.Size = new System.Drawing.Size(143, 23);
            this.mskTeclado.TabIndex = 7;
            this.mskTeclado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskTeclado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskTeclado_KeyPress);
            this.mskTeclado.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mskTeclado_MouseUp);
            // 
            // lblIdentificacaoTeclado
            // 
            this.lblIdentificacaoTeclado.AutoSize = true;
            this.lblIdentificacaoTeclado.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblIdentificacaoTeclado.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblIdentificacaoTeclado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIdentificacaoTeclado.Location = new System.Drawing.Point(-1, 84);
            this.lblIdentificacaoTeclado.Name = "lblIdentificacaoTeclado";
            this.lblIdentificacaoTeclado.Size = new System.Drawing.Size(119, 16);
            this.lblIdentificacaoTeclado.TabIndex = 87;
            this.lblIdentificacaoTeclado.Text = "Número Teclado:";
            // 
            // mskCartaoProx
            // 
            this.mskCartaoProx.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskCartaoProx.Location = new System.Drawing.Point(178, 44);
            this.mskCartaoProx.MaxLength = 16;
            this.mskCartaoProx.Name = "mskCartaoProx";
            this.mskCartaoProx.Size = new System.Drawing.Size(143, 23);
            this.mskCartaoProx.TabIndex = 6;
            this.mskCartaoProx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskCartaoProx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskCartaoProx_KeyPress);
            this.mskCartaoProx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mskCartaoProx_MouseUp);
            // 
            // lblIdentificacaoProx
            // 
            this.lblIdentificacaoProx.AutoSize = true;
            this.lblIdentificacaoProx.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblIdentificacaoProx.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblIdentificacaoProx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIdentificacaoProx.Location = new System.Drawing.Point(-1, 47);
            this.lblIdentificacaoProx.Name = "lblIdentificacaoProx";
            this.lblIdentificacaoProx.Size = new System.Drawing.Size(145, 16);
            this.lblIdentificacaoProx.TabIndex = 86;
            this.lblIdentificacaoProx.Text = "Número Cartão Prox:";
            // 
            // mskCartaoBarras
            // 
            this.mskCartaoBarras.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskCartaoBarras.Location = new System.Drawing.Point(179, 5);
            this.mskCartaoBarras.MaxLength = 16;
            this.mskCartaoBarras.Name = "mskCartaoBarras";
            this.mskCartaoBarras.Size = new System.Drawing.Size(143, 23);
            this.mskCartaoBarras.TabIndex = 5;
            this.mskCartaoBarras.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskCartaoBarras.Leave += new System.EventHandler(this.mskCartaoBarras_Leave);
            this.mskCartaoBarras.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskCartaoBarras_KeyPress);
            // 
            // lblIdentificacao
            // 
            this.lblIdentificacao.AutoSize = true;
            this.lblIdentificacao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblIdentificacao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblIdentificacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIdentificacao.Location = new System.Drawing.Point(0, 8);
            this.lblIdentificacao.Name = "lblIdentificacao";
            this.lblIdentificacao.Size = new System.Drawing.Size(158, 16);
            this.lblIdentificacao.TabIndex = 85;
            this.lblIdentificacao.Text = "Número Cartão Barras:";
            // 
            // txtPis
            // 
            this.txtPis.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtPis.Location = new System.Drawing.Point(188, 128);
            this.txtPis.Mask = "9999\\.99999\\.99\\-9";
            this.txtPis.Name = "txtPis";
            this.txtPis.Size = new System.Drawing.Size(143, 23);
            this.txtPis.TabIndex = 3;
            // 
            // lblPis
            // 
            this.lblPis.AutoSize = true;
            this.lblPis.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblPis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPis.Location = new System.Drawing.Point(8, 133);
            this.lblPis.Name = "lblPis";
            this.lblPis.Size = new System.Drawing.Size(36, 16);
            this.lblPis.TabIndex = 70;
            this.lblPis.Text = "PIS:";
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblNome.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblNome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNome.Location = new System.Drawing.Point(8, 62);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(50, 16);
            this.lblNome.TabIndex = 69;
            this.lblNome.Text = "Nome:";
            // 
            // txtNomeExibicao
            // 
            this.txtNomeExibicao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeExibicao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtNomeExibicao.Location = new System.Drawing.Point(188, 93);
            this.txtNomeExibicao.MaxLength = 16;
            this.txtNomeExibicao.Name = "txtNomeExibicao";
            this.txtNomeExibicao.Size = new System.Drawing.Size(143, 23);
            this.txtNomeExibicao.TabIndex = 2;
            this.txtNomeExibicao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNomeExibicao_KeyPress);
            // 
            // lblNomeExibicao
            // 
            this.lblNomeExibicao.AutoSize = true;
            this.lblNomeExibicao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblNomeExibicao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblNomeExibicao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNomeExibicao.Location = new System.Drawing.Point(8, 98);
            this.lblNomeExibicao.Name = "lblNomeExibicao";
            this.lblNomeExibicao.Size = new System.Drawing.Size(129, 16);
            this.lblNomeExibicao.TabIndex = 68;
            this.lblNomeExibicao.Text = "Nome de exibição:";
            // 
            // txtNome
            // 
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtNome.Location = new System.Drawing.Point(188, 57);
            this.txtNome.MaxLength = 52;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(298, 23);
            this.txtNome.TabIndex = 1;
            this.txtNome.Leave += new System.EventHandler(this.txtNome_Leave);
            this.txtNome.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNome_KeyPress);
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(184, 30);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(334, 16);
            this.lblTxtRazaoSocial.TabIndex = 48;
            this.lblTxtRazaoSocial.Text = resources.GetString("lblTxtRazaoSocial.Text");
            this.lblTxtRazaoSocial.UseCompatibleTextRendering = true;
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.Location = new System.Drawing.Point(8, 30);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 47;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // grpCartoesRepPlus
            // 
            this.grpCartoesRepPlus.Location = new System.Drawing.Point(5, 205);
            this.grpCartoesRepPlus.Name = "grpCartoesRepPlus";
            this.grpCartoesRepPlus.Size = new System.Drawing.Size(544, 138);
            this.grpCartoesRepPlus.TabIndex = 4;
            this.grpCartoesRepPlus.TabStop = false;
            // 
            // grpCartaoRep
            // 
            this.grpCartaoRep.BackColor = System.Drawing.Color.Black;
            this.grpCartaoRep.Location = new System.Drawing.Point(4, 344);
            this.grpCartaoRep.Name = "grpCartaoRep";
            this.grpCartaoRep.Size = new System.Drawing.Size(544, 69);
            this.grpCartaoRep.TabIndex = 9;
            this.grpCartaoRep.TabStop = false;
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
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(361, 562);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(100, 23);
            this.btnEvento.TabIndex = 16;
            this.btnEvento.Text = "&Incluir";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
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
            this.btnCancelar.Location = new System.Drawing.Point(467, 563);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(101, 23);
            this.btnCancelar.TabIndex = 17;
            this.btnCancelar.Text = "  &Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnHamster
            // 
            this.btnHamster.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHamster.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatAppearance.BorderSize = 0;
            this.btnHamster.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHamster.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnHamster.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnHamster.Image = ((System.Drawing.Image)(resources.GetObject("btnHamster.Image")));
            this.btnHamster.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHamster.Location = new System.Drawing.Point(255, 562);
            this.btnHamster.Name = "btnHamster";
            this.btnHamster.Size = new System.Drawing.Size(100, 23);
            this.btnHamster.TabIndex = 15;
            this.btnHamster.Text = "&Biometria";
            this.btnHamster.UseVisualStyleBackColor = false;
            this.btnHamster.Click += new System.EventHandler(this.btnHamster_Click);
            // 
            // frmEmpregadoCadastro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(580, 596);
            this.Controls.Add(this.btnHamster);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbIdentificacao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEmpregadoCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Empregado";
            this.Load += new System.EventHandler(this.frmUsuario_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEmpregadoCadastro_KeyUp);
            this.grbIdentificacao.ResumeLayout(false);
            this.grbIdentificacao.PerformLayout();
            this.pnlSenhas.ResumeLayout(false);
            this.pnlSenhas.PerformLayout();
            this.pnlCartaoRep.ResumeLayout(false);
            this.pnlCartaoRep.PerformLayout();
            this.pnlCartaoRepPlus.ResumeLayout(false);
            this.pnlCartaoRepPlus.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.GroupBox grbIdentificacao;
        public System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.MaskedTextBox txtPis;
        private System.Windows.Forms.Label lblPis;
        private System.Windows.Forms.Label lblNome;
        public System.Windows.Forms.TextBox txtNomeExibicao;
        private System.Windows.Forms.Label lblNomeExibicao;
        public System.Windows.Forms.TextBox txtNome;
        public System.Windows.Forms.Button btnHamster;
        private System.Windows.Forms.Panel pnlCartaoRepPlus;
        private System.Windows.Forms.TextBox mskTeclado;
        private System.Windows.Forms.Label lblIdentificacaoTeclado;
        private System.Windows.Forms.TextBox mskCartaoProx;
        private System.Windows.Forms.Label lblIdentificacaoProx;
        private System.Windows.Forms.TextBox mskCartaoBarras;
        private System.Windows.Forms.Label lblIdentificacao;
        private System.Windows.Forms.Panel pnlCartaoRep;
        private System.Windows.Forms.TextBox mskCartao;
        private System.Windows.Forms.Label lblCartao;
        private System.Windows.Forms.Panel pnlSenhas;
        private System.Windows.Forms.TextBox mskConfSenha;
        private System.Windows.Forms.TextBox mskSenha;
        private System.Windows.Forms.Label lblVerificaBiometria;
        private System.Windows.Forms.Label lblConfSenha;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.GroupBox grpCartoesRepPlus;
        private System.Windows.Forms.GroupBox grpCartaoRep;
        private System.Windows.Forms.ComboBox cboVerificacao;
        private System.Windows.Forms.Label lblCpf;
        private System.Windows.Forms.MaskedTextBox txtCpf;
    }
}
