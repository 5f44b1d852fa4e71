namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmModeloCadastro
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModeloCadastro));
            this.txtIP = new System.Windows.Forms.TextBox();
            this.picTerminal = new System.Windows.Forms.PictureBox();
            this.cboModelo = new System.Windows.Forms.ComboBox();
            this.lblInf01 = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtSenhaBio = new System.Windows.Forms.TextBox();
            this.txtSenhaRelogio = new System.Windows.Forms.TextBox();
            this.txtSenhaComunic = new System.Windows.Forms.TextBox();
            this.grbSenha = new System.Windows.Forms.GroupBox();
            this.lblSenhaBio = new System.Windows.Forms.Label();
            this.lblSenhaAjuste = new System.Windows.Forms.Label();
            this.lblSenhaConfig = new System.Windows.Forms.Label();
            this.lblLocal = new System.Windows.Forms.Label();
            this.txtLocal = new System.Windows.Forms.TextBox();
            this.grbConfiguracoes = new System.Windows.Forms.GroupBox();
            this.lblAvisoChaveComunicacao = new System.Windows.Forms.Label();
            this.lblChaveComunicacao = new System.Windows.Forms.Label();
            this.txtChaveComunicacao = new System.Windows.Forms.TextBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblDigiteIP = new System.Windows.Forms.Label();
            this.btnEvento = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.gbMascaraCartao = new System.Windows.Forms.GroupBox();
            this.btnBarras20 = new System.Windows.Forms.Button();
            this.btnCustCartao = new System.Windows.Forms.Button();
            this.cboFormatoCartao = new System.Windows.Forms.ComboBox();
            this.btnTestarConexao = new System.Windows.Forms.Button();
            this.btnAvancado = new System.Windows.Forms.Button();
            this.grbGrupo = new System.Windows.Forms.GroupBox();
            this.cboGrupo = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grbAlterarModelo = new System.Windows.Forms.GroupBox();
            this.lblDemonstracao = new System.Windows.Forms.Label();
            this.grbIP = new System.Windows.Forms.GroupBox();
            this.gbMarcaraCartaoProxRepPlus = new System.Windows.Forms.GroupBox();
            this.btnCustCartaoProx = new System.Windows.Forms.Button();
            this.cboFormatoCartaoProx = new System.Windows.Forms.ComboBox();
            this.gbrArquivoCFG = new System.Windows.Forms.GroupBox();
            this.lblNomeEmpresaCFG = new System.Windows.Forms.Label();
            this.btnConfigArquivoCFG = new System.Windows.Forms.Button();
            this.grbLeitorConfiguradoPor = new System.Windows.Forms.GroupBox();
            this.lblDataHora = new System.Windows.Forms.Label();
            this.lblCPF = new System.Windows.Forms.Label();
            this.lblDescDataHoraConfiguracao = new System.Windows.Forms.Label();
            this.lblDescLeitorConfigPor = new System.Windows.Forms.Label();
            this.grbNumeroSerie = new System.Windows.Forms.GroupBox();
            this.txtNumeroSerie = new System.Windows.Forms.TextBox();
            this.toolTipInformation = new System.Windows.Forms.ToolTip(this.components);
            this.btnZerarNSR = new System.Windows.Forms.Button();
            this.grbIpHost = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.rdbNomeHost = new System.Windows.Forms.RadioButton();
            this.rdbIp = new System.Windows.Forms.RadioButton();
            this.txtIpHost = new System.Windows.Forms.TextBox();
            this.lblIpHost = new System.Windows.Forms.Label();
            this.btnConfigNivelBio = new System.Windows.Forms.Button();
            this.btnEnvioNuvem = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).BeginInit();
            this.grbSenha.SuspendLayout();
            this.grbConfiguracoes.SuspendLayout();
            this.gbMascaraCartao.SuspendLayout();
            this.grbGrupo.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbAlterarModelo.SuspendLayout();
            this.grbIP.SuspendLayout();
            this.gbMarcaraCartaoProxRepPlus.SuspendLayout();
            this.gbrArquivoCFG.SuspendLayout();
            this.grbLeitorConfiguradoPor.SuspendLayout();
            this.grbNumeroSerie.SuspendLayout();
            this.grbIpHost.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(140, 54);
            this.txtIP.MaxLength = 15;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(145, 22);
            this.txtIP.TabIndex = 0;
            this.txtIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIp_KeyPress);
            // 
            // picTerminal
            // 
            this.picTerminal.BackColor = System.Drawing.Color.Transparent;
            this.picTerminal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picTerminal.Location = new System.Drawing.Point(37, 19);
            this.picTerminal.Name = "picTerminal";
            this.picTerminal.Size = new System.Drawing.Size(121, 99);
            this.picTerminal.TabIndex = 41;
            this.picTerminal.TabStop = false;
            // 
            // cboModelo
            // 
            this.cboModelo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModelo.FormattingEnabled = true;
            this.cboModelo.Location = new System.Drawing.Point(193, 28);
            this.cboModelo.Name = "cboModelo";
            this.cboModelo.Size = new System.Drawing.Size(274, 24);
            this.cboModelo.TabIndex = 0;
            this.cboModelo.SelectedIndexChanged += new System.EventHandler(this.cboModelo_SelectedIndexChanged);
            // 
            // lblInf01
            // 
            this.lblInf01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblInf01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInf01.Location = new System.Drawing.Point(7, 87);
            this.lblInf01.Name = "lblInf01";
            this.lblInf01.Size = new System.Drawing.Size(352, 22);
            this.lblInf01.TabIndex = 4;
            this.lblInf01.Text = "O endereço IP informado deve ser o mesmo do Rep.";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIP.Location = new System.Drawing.Point(11, 55);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(85, 16);
            this.lblIP.TabIndex = 3;
            this.lblIP.Text = "Endereço IP:";
            // 
            // txtSenhaBio
            // 
            this.txtSenhaBio.Location = new System.Drawing.Point(264, 91);
            this.txtSenhaBio.MaxLength = 6;
            this.txtSenhaBio.Name = "txtSenhaBio";
            this.txtSenhaBio.Size = new System.Drawing.Size(88, 22);
            this.txtSenhaBio.TabIndex = 2;
            this.txtSenhaBio.Text = "123456";
            this.txtSenhaBio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSenhaBio.TextChanged += new System.EventHandler(this.txtSenhaBio_TextChanged);
            this.txtSenhaBio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenhaBio_KeyPress);
            // 
            // txtSenhaRelogio
            // 
            this.txtSenhaRelogio.Location = new System.Drawing.Point(264, 58);
            this.txtSenhaRelogio.MaxLength = 6;
            this.txtSenhaRelogio.Name = "txtSenhaRelogio";
            this.txtSenhaRelogio.Size = new System.Drawing.Size(88, 22);
            this.txtSenhaRelogio.TabIndex = 1;
            this.txtSenhaRelogio.Text = "123456";
            this.txtSenhaRelogio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSenhaRelogio.TextChanged += new System.EventHandler(this.txtSenhaRelogio_TextChanged);
            this.txtSenhaRelogio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenhaRelogio_KeyPress);
            // 
            // txtSenhaComunic
            // 
            this.txtSenhaComunic.Location = new System.Drawing.Point(264, 23);
            this.txtSenhaComunic.MaxLength = 6;
            this.txtSenhaComunic.Name = "txtSenhaComunic";
            this.txtSenhaComunic.Size = new System.Drawing.Size(88, 22);
            this.txtSenhaComunic.TabIndex = 0;
            this.txtSenhaComunic.Text = "123456";
            this.txtSenhaComunic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSenhaComunic.TextChanged += new System.EventHandler(this.txtSenhaComunic_TextChanged);
            this.txtSenhaComunic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenhaComunic_KeyPress);
            // 
            // grbSenha
            // 
            this.grbSenha.Controls.Add(this.txtSenhaBio);
            this.grbSenha.Controls.Add(this.txtSenhaRelogio);
            this.grbSenha.Controls.Add(this.txtSenhaComunic);
            this.grbSenha.Controls.Add(this.lblSenhaBio);
            this.grbSenha.Controls.Add(this.lblSenhaAjuste);
            this.grbSenha.Controls.Add(this.lblSenhaConfig);
            this.grbSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbSenha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbSenha.Location = new System.Drawing.Point(482, 134);
            this.grbSenha.Name = "grbSenha";
            this.grbSenha.Size = new System.Drawing.Size(365, 142);
            this.grbSenha.TabIndex = 3;
            this.grbSenha.TabStop = false;
            this.grbSenha.Text = "Senhas para menu do Rep";
            // 
            // lblSenhaBio
            // 
            this.lblSenhaBio.AutoSize = true;
            this.lblSenhaBio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSenhaBio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenhaBio.Location = new System.Drawing.Point(20, 92);
            this.lblSenhaBio.Name = "lblSenhaBio";
            this.lblSenhaBio.Size = new System.Drawing.Size(145, 16);
            this.lblSenhaBio.TabIndex = 2;
            this.lblSenhaBio.Text = "Cadastro de Biometria:";
            // 
            // lblSenhaAjuste
            // 
            this.lblSenhaAjuste.AutoSize = true;
            this.lblSenhaAjuste.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSenhaAjuste.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenhaAjuste.Location = new System.Drawing.Point(20, 59);
            this.lblSenhaAjuste.Name = "lblSenhaAjuste";
            this.lblSenhaAjuste.Size = new System.Drawing.Size(112, 16);
            this.lblSenhaAjuste.TabIndex = 1;
            this.lblSenhaAjuste.Text = "Ajuste do relógio:";
            // 
            // lblSenhaConfig
            // 
            this.lblSenhaConfig.AutoSize = true;
            this.lblSenhaConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSenhaConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenhaConfig.Location = new System.Drawing.Point(20, 24);
            this.lblSenhaConfig.Name = "lblSenhaConfig";
            this.lblSenhaConfig.Size = new System.Drawing.Size(196, 16);
            this.lblSenhaConfig.TabIndex = 0;
            this.lblSenhaConfig.Text = "Configuração de Comunicação:";
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocal.Location = new System.Drawing.Point(9, 80);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new System.Drawing.Size(44, 16);
            this.lblLocal.TabIndex = 0;
            this.lblLocal.Text = "Local:";
            // 
            // txtLocal
            // 
            this.txtLocal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLocal.Location = new System.Drawing.Point(150, 79);
            this.txtLocal.MaxLength = 100;
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Size = new System.Drawing.Size(307, 22);
            this.txtLocal.TabIndex = 1;
            this.txtLocal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocal_KeyPress);
            // 
            // grbConfiguracoes
            // 
            this.grbConfiguracoes.Controls.Add(this.lblAvisoChaveComunicacao);
            this.grbConfiguracoes.Controls.Add(this.lblChaveComunicacao);
            this.grbConfiguracoes.Controls.Add(this.txtChaveComunicacao);
            this.grbConfiguracoes.Controls.Add(this.lblDescricao);
            this.grbConfiguracoes.Controls.Add(this.txtDescricao);
            this.grbConfiguracoes.Controls.Add(this.txtLocal);
            this.grbConfiguracoes.Controls.Add(this.lblLocal);
            this.grbConfiguracoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbConfiguracoes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbConfiguracoes.Location = new System.Drawing.Point(3, 134);
            this.grbConfiguracoes.Name = "grbConfiguracoes";
            this.grbConfiguracoes.Size = new System.Drawing.Size(473, 142);
            this.grbConfiguracoes.TabIndex = 2;
            this.grbConfiguracoes.TabStop = false;
            this.grbConfiguracoes.Text = "Configurações";
            // 
            // lblAvisoChaveComunicacao
            // 
            this.lblAvisoChaveComunicacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblAvisoChaveComunicacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAvisoChaveComunicacao.Location = new System.Drawing.Point(9, 50);
            this.lblAvisoChaveComunicacao.Name = "lblAvisoChaveComunicacao";
            this.lblAvisoChaveComunicacao.Size = new System.Drawing.Size(438, 18);
            this.lblAvisoChaveComunicacao.TabIndex = 6;
            this.lblAvisoChaveComunicacao.Text = "A chave de comunicação informada deve ser a mesma do Rep.";
            // 
            // lblChaveComunicacao
            // 
            this.lblChaveComunicacao.AutoSize = true;
            this.lblChaveComunicacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblChaveComunicacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChaveComunicacao.Location = new System.Drawing.Point(9, 24);
            this.lblChaveComunicacao.Name = "lblChaveComunicacao";
            this.lblChaveComunicacao.Size = new System.Drawing.Size(155, 16);
            this.lblChaveComunicacao.TabIndex = 5;
            this.lblChaveComunicacao.Text = "Chave de Comunicação:";
            // 
            // txtChaveComunicacao
            // 
            this.txtChaveComunicacao.Location = new System.Drawing.Point(268, 21);
            this.txtChaveComunicacao.MaxLength = 16;
            this.txtChaveComunicacao.Name = "txtChaveComunicacao";
            this.txtChaveComunicacao.Size = new System.Drawing.Size(189, 22);
            this.txtChaveComunicacao.TabIndex = 0;
            this.txtChaveComunicacao.Text = "**AUTENTICACAO**";
            this.txtChaveComunicacao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveComunicacao_KeyPress);
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDescricao.Location = new System.Drawing.Point(9, 109);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(121, 16);
            this.lblDescricao.TabIndex = 3;
            this.lblDescricao.Text = "Descrição do Rep:";
            // 
            // txtDescricao
            // 
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Location = new System.Drawing.Point(150, 108);
            this.txtDescricao.MaxLength = 45;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(307, 22);
            this.txtDescricao.TabIndex = 2;
            this.txtDescricao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescricao_KeyPress);
            // 
            // lblDigiteIP
            // 
            this.lblDigiteIP.AutoSize = true;
            this.lblDigiteIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDigiteIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDigiteIP.Location = new System.Drawing.Point(10, 23);
            this.lblDigiteIP.Name = "lblDigiteIP";
            this.lblDigiteIP.Size = new System.Drawing.Size(275, 16);
            this.lblDigiteIP.TabIndex = 1;
            this.lblDigiteIP.Text = "Digite na caixa abaixo o endereço IP do Rep";
            // 
            // btnEvento
            // 
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnEvento.ImageIndex = 4;
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(674, 686);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(81, 23);
            this.btnEvento.TabIndex = 5;
            this.btnEvento.Text = "&Gravar";
            this.btnEvento.UseVisualStyleBackColor = true;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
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
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(778, 686);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(81, 23);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTxtRazaoSocial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(112, 9);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(757, 16);
            this.lblTxtRazaoSocial.TabIndex = 1;
            this.lblTxtRazaoSocial.Text = "label1";
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregador.Location = new System.Drawing.Point(15, 9);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 0;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // gbMascaraCartao
            // 
            this.gbMascaraCartao.Controls.Add(this.btnBarras20);
            this.gbMascaraCartao.Controls.Add(this.btnCustCartao);
            this.gbMascaraCartao.Controls.Add(this.cboFormatoCartao);
            this.gbMascaraCartao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gbMascaraCartao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbMascaraCartao.Location = new System.Drawing.Point(3, 342);
            this.gbMascaraCartao.Name = "gbMascaraCartao";
            this.gbMascaraCartao.Size = new System.Drawing.Size(844, 65);
            this.gbMascaraCartao.TabIndex = 5;
            this.gbMascaraCartao.TabStop = false;
            this.gbMascaraCartao.Text = "Formato do Cartão";
            // 
            // btnBarras20
            // 
            this.btnBarras20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBarras20.ImageIndex = 4;
            this.btnBarras20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBarras20.Location = new System.Drawing.Point(642, 34);
            this.btnBarras20.Name = "btnBarras20";
            this.btnBarras20.Size = new System.Drawing.Size(182, 23);
            this.btnBarras20.TabIndex = 61;
            this.btnBarras20.Text = "Cartão Especial";
            this.btnBarras20.UseVisualStyleBackColor = true;
            this.btnBarras20.Click += new System.EventHandler(this.btnBarras20_Click);
            // 
            // btnCustCartao
            // 
            this.btnCustCartao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustCartao.ImageIndex = 4;
            this.btnCustCartao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCustCartao.Location = new System.Drawing.Point(642, 10);
            this.btnCustCartao.Name = "btnCustCartao";
            this.btnCustCartao.Size = new System.Drawing.Size(182, 23);
            this.btnCustCartao.TabIndex = 60;
            this.btnCustCartao.Text = "Configuração de Dígitos";
            this.btnCustCartao.UseVisualStyleBackColor = true;
            this.btnCustCartao.Click += new System.EventHandler(this.btnCustCartao_Click);
            // 
            // cboFormatoCartao
            // 
            this.cboFormatoCartao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboFormatoCartao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormatoCartao.FormattingEnabled = true;
            this.cboFormatoCartao.Location = new System.Drawing.Point(14, 19);
            this.cboFormatoCartao.Name = "cboFormatoCartao";
            this.cboFormatoCartao.Size = new System.Drawing.Size(622, 24);
            this.cboFormatoCartao.TabIndex = 59;
            this.cboFormatoCartao.SelectedIndexChanged += new System.EventHandler(this.cboFormatoCartao_SelectedIndexChanged);
            // 
            // btnTestarConexao
            // 
            this.btnTestarConexao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestarConexao.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnTestarConexao.ImageIndex = 4;
            this.btnTestarConexao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTestarConexao.Location = new System.Drawing.Point(578, 686);
            this.btnTestarConexao.Name = "btnTestarConexao";
            this.btnTestarConexao.Size = new System.Drawing.Size(81, 23);
            this.btnTestarConexao.TabIndex = 3;
            this.btnTestarConexao.Text = "&Testar Conexão";
            this.btnTestarConexao.UseVisualStyleBackColor = true;
            this.btnTestarConexao.Click += new System.EventHandler(this.btnTestarConexao_Click);
            // 
            // btnAvancado
            // 
            this.btnAvancado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAvancado.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnAvancado.ImageIndex = 4;
            this.btnAvancado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAvancado.Location = new System.Drawing.Point(198, 686);
            this.btnAvancado.Name = "btnAvancado";
            this.btnAvancado.Size = new System.Drawing.Size(81, 23);
            this.btnAvancado.TabIndex = 4;
            this.btnAvancado.Text = "&Avançado";
            this.btnAvancado.UseVisualStyleBackColor = true;
            this.btnAvancado.Click += new System.EventHandler(this.btnAvancado_Click);
            // 
            // grbGrupo
            // 
            this.grbGrupo.Controls.Add(this.cboGrupo);
            this.grbGrupo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbGrupo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbGrupo.Location = new System.Drawing.Point(3, 282);
            this.grbGrupo.Name = "grbGrupo";
            this.grbGrupo.Size = new System.Drawing.Size(844, 54);
            this.grbGrupo.TabIndex = 4;
            this.grbGrupo.TabStop = false;
            this.grbGrupo.Text = "Grupo do Rep";
            // 
            // cboGrupo
            // 
            this.cboGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupo.FormattingEnabled = true;
            this.cboGrupo.Location = new System.Drawing.Point(14, 19);
            this.cboGrupo.Name = "cboGrupo";
            this.cboGrupo.Size = new System.Drawing.Size(702, 24);
            this.cboGrupo.TabIndex = 59;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.grbAlterarModelo);
            this.flowLayoutPanel1.Controls.Add(this.grbIP);
            this.flowLayoutPanel1.Controls.Add(this.grbConfiguracoes);
            this.flowLayoutPanel1.Controls.Add(this.grbSenha);
            this.flowLayoutPanel1.Controls.Add(this.grbGrupo);
            this.flowLayoutPanel1.Controls.Add(this.gbMascaraCartao);
            this.flowLayoutPanel1.Controls.Add(this.gbMarcaraCartaoProxRepPlus);
            this.flowLayoutPanel1.Controls.Add(this.gbrArquivoCFG);
            this.flowLayoutPanel1.Controls.Add(this.grbLeitorConfiguradoPor);
            this.flowLayoutPanel1.Controls.Add(this.grbNumeroSerie);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(859, 647);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // grbAlterarModelo
            // 
            this.grbAlterarModelo.Controls.Add(this.cboModelo);
            this.grbAlterarModelo.Controls.Add(this.lblDemonstracao);
            this.grbAlterarModelo.Controls.Add(this.picTerminal);
            this.grbAlterarModelo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbAlterarModelo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbAlterarModelo.Location = new System.Drawing.Point(3, 3);
            this.grbAlterarModelo.Name = "grbAlterarModelo";
            this.grbAlterarModelo.Size = new System.Drawing.Size(473, 125);
            this.grbAlterarModelo.TabIndex = 0;
            this.grbAlterarModelo.TabStop = false;
            this.grbAlterarModelo.Text = "Selecione o modelo";
            // 
            // lblDemonstracao
            // 
            this.lblDemonstracao.BackColor = System.Drawing.Color.Yellow;
            this.lblDemonstracao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDemonstracao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDemonstracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDemonstracao.Location = new System.Drawing.Point(245, 71);
            this.lblDemonstracao.Name = "lblDemonstracao";
            this.lblDemonstracao.Size = new System.Drawing.Size(222, 36);
            this.lblDemonstracao.TabIndex = 609;
            this.lblDemonstracao.Text = "VERSÃO DE DEMONSTRAÇÃO";
            this.lblDemonstracao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDemonstracao.Visible = false;
            // 
            // grbIP
            // 
            this.grbIP.Controls.Add(this.txtIP);
            this.grbIP.Controls.Add(this.lblDigiteIP);
            this.grbIP.Controls.Add(this.lblInf01);
            this.grbIP.Controls.Add(this.lblIP);
            this.grbIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbIP.Location = new System.Drawing.Point(482, 3);
            this.grbIP.Name = "grbIP";
            this.grbIP.Size = new System.Drawing.Size(365, 125);
            this.grbIP.TabIndex = 1;
            this.grbIP.TabStop = false;
            this.grbIP.Text = "Identificação do IP";
            // 
            // gbMarcaraCartaoProxRepPlus
            // 
            this.gbMarcaraCartaoProxRepPlus.Controls.Add(this.btnCustCartaoProx);
            this.gbMarcaraCartaoProxRepPlus.Controls.Add(this.cboFormatoCartaoProx);
            this.gbMarcaraCartaoProxRepPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gbMarcaraCartaoProxRepPlus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbMarcaraCartaoProxRepPlus.Location = new System.Drawing.Point(3, 413);
            this.gbMarcaraCartaoProxRepPlus.Name = "gbMarcaraCartaoProxRepPlus";
            this.gbMarcaraCartaoProxRepPlus.Size = new System.Drawing.Size(844, 54);
            this.gbMarcaraCartaoProxRepPlus.TabIndex = 6;
            this.gbMarcaraCartaoProxRepPlus.TabStop = false;
            this.gbMarcaraCartaoProxRepPlus.Text = "Formato do Cartão Proximidade";
            this.gbMarcaraCartaoProxRepPlus.Visible = false;
            // 
            // btnCustCartaoProx
            // 
            this.btnCustCartaoProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustCartaoProx.ImageIndex = 4;
            this.btnCustCartaoProx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCustCartaoProx.Location = new System.Drawing.Point(642, 19);
            this.btnCustCartaoProx.Name = "btnCustCartaoProx";
            this.btnCustCartaoProx.Size = new System.Drawing.Size(182, 23);
            this.btnCustCartaoProx.TabIndex = 60;
            this.btnCustCartaoProx.Text = "Configuração de Dígitos";
            this.btnCustCartaoProx.UseVisualStyleBackColor = true;
            this.btnCustCartaoProx.Click += new System.EventHandler(this.btnCustCartaoProx_Click);
            // 
            // cboFormatoCartaoProx
            // 
            this.cboFormatoCartaoProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboFormatoCartaoProx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormatoCartaoProx.FormattingEnabled = true;
            this.cboFormatoCartaoProx.Location = new System.Drawing.Point(14, 19);
            this.cboFormatoCartaoProx.Name = "cboFormatoCartaoProx";
            this.cboFormatoCartaoProx.Size = new System.Drawing.Size(622, 24);
            this.cboFormatoCartaoProx.TabIndex = 59;
            this.cboFormatoCartaoProx.SelectedIndexChanged += new System.EventHandler(this.cboFormatoCartaoProx_SelectedIndexChanged);
            // 
            // gbrArquivoCFG
            // 
            this.gbrArquivoCFG.Controls.Add(this.lblNomeEmpresaCFG);
            this.gbrArquivoCFG.Controls.Add(this.btnConfigArquivoCFG);
            this.gbrArquivoCFG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gbrArquivoCFG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbrArquivoCFG.Location = new System.Drawing.Point(3, 473);
            this.gbrArquivoCFG.Name = "gbrArquivoCFG";
            this.gbrArquivoCFG.Size = new System.Drawing.Size(844, 56);
            this.gbrArquivoCFG.TabIndex = 61;
            this.gbrArquivoCFG.TabStop = false;
            this.gbrArquivoCFG.Text = "Arquivo CFG";
            // 
            // lblNomeEmpresaCFG
            // 
            this.lblNomeEmpresaCFG.AutoSize = true;
            this.lblNomeEmpresaCFG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblNomeEmpresaCFG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNomeEmpresaCFG.Location = new System.Drawing.Point(115, 22);
            this.lblNomeEmpresaCFG.Name = "lblNomeEmpresaCFG";
            this.lblNomeEmpresaCFG.Size = new System.Drawing.Size(127, 16);
            this.lblNomeEmpresaCFG.TabIndex = 3;
            this.lblNomeEmpresaCFG.Text = "NomeEmpresaCFG";
            // 
            // btnConfigArquivoCFG
            // 
            this.btnConfigArquivoCFG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigArquivoCFG.ImageIndex = 4;
            this.btnConfigArquivoCFG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnConfigArquivoCFG.Location = new System.Drawing.Point(8, 19);
            this.btnConfigArquivoCFG.Name = "btnConfigArquivoCFG";
            this.btnConfigArquivoCFG.Size = new System.Drawing.Size(81, 23);
            this.btnConfigArquivoCFG.TabIndex = 61;
            this.btnConfigArquivoCFG.Text = "...";
            this.btnConfigArquivoCFG.UseVisualStyleBackColor = true;
            this.btnConfigArquivoCFG.Click += new System.EventHandler(this.btnConfigArquivoCFG_Click);
            // 
            // grbLeitorConfiguradoPor
            // 
            this.grbLeitorConfiguradoPor.Controls.Add(this.lblDataHora);
            this.grbLeitorConfiguradoPor.Controls.Add(this.lblCPF);
            this.grbLeitorConfiguradoPor.Controls.Add(this.lblDescDataHoraConfiguracao);
            this.grbLeitorConfiguradoPor.Controls.Add(this.lblDescLeitorConfigPor);
            this.grbLeitorConfiguradoPor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbLeitorConfiguradoPor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbLeitorConfiguradoPor.Location = new System.Drawing.Point(3, 535);
            this.grbLeitorConfiguradoPor.Name = "grbLeitorConfiguradoPor";
            this.grbLeitorConfiguradoPor.Size = new System.Drawing.Size(473, 72);
            this.grbLeitorConfiguradoPor.TabIndex = 62;
            this.grbLeitorConfiguradoPor.TabStop = false;
            this.grbLeitorConfiguradoPor.Text = "Leitor configurado por:";
            // 
            // lblDataHora
            // 
            this.lblDataHora.AutoSize = true;
            this.lblDataHora.Location = new System.Drawing.Point(108, 45);
            this.lblDataHora.Name = "lblDataHora";
            this.lblDataHora.Size = new System.Drawing.Size(0, 16);
            this.lblDataHora.TabIndex = 3;
            // 
            // lblCPF
            // 
            this.lblCPF.AutoSize = true;
            this.lblCPF.Location = new System.Drawing.Point(108, 24);
            this.lblCPF.Name = "lblCPF";
            this.lblCPF.Size = new System.Drawing.Size(0, 16);
            this.lblCPF.TabIndex = 2;
            // 
            // lblDescDataHoraConfiguracao
            // 
            this.lblDescDataHoraConfiguracao.AutoSize = true;
            this.lblDescDataHoraConfiguracao.Location = new System.Drawing.Point(7, 45);
            this.lblDescDataHoraConfiguracao.Name = "lblDescDataHoraConfiguracao";
            this.lblDescDataHoraConfiguracao.Size = new System.Drawing.Size(84, 16);
            this.lblDescDataHoraConfiguracao.TabIndex = 1;
            this.lblDescDataHoraConfiguracao.Text = "Data e Hora:";
            // 
            // lblDescLeitorConfigPor
            // 
            this.lblDescLeitorConfigPor.AutoSize = true;
            this.lblDescLeitorConfigPor.Location = new System.Drawing.Point(7, 24);
            this.lblDescLeitorConfigPor.Name = "lblDescLeitorConfigPor";
            this.lblDescLeitorConfigPor.Size = new System.Drawing.Size(37, 16);
            this.lblDescLeitorConfigPor.TabIndex = 0;
            this.lblDescLeitorConfigPor.Text = "CPF:";
            // 
            // grbNumeroSerie
            // 
            this.grbNumeroSerie.Controls.Add(this.txtNumeroSerie);
            this.grbNumeroSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbNumeroSerie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbNumeroSerie.Location = new System.Drawing.Point(482, 535);
            this.grbNumeroSerie.Name = "grbNumeroSerie";
            this.grbNumeroSerie.Size = new System.Drawing.Size(365, 72);
            this.grbNumeroSerie.TabIndex = 63;
            this.grbNumeroSerie.TabStop = false;
            this.grbNumeroSerie.Text = "Número de Série";
            // 
            // txtNumeroSerie
            // 
            this.txtNumeroSerie.Location = new System.Drawing.Point(10, 39);
            this.txtNumeroSerie.MaxLength = 17;
            this.txtNumeroSerie.Name = "txtNumeroSerie";
            this.txtNumeroSerie.Size = new System.Drawing.Size(163, 22);
            this.txtNumeroSerie.TabIndex = 0;
            this.txtNumeroSerie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeroSerie_KeyPress);
            // 
            // toolTipInformation
            // 
            this.toolTipInformation.AutomaticDelay = 100;
            this.toolTipInformation.AutoPopDelay = 20000;
            this.toolTipInformation.InitialDelay = 100;
            this.toolTipInformation.IsBalloon = true;
            this.toolTipInformation.ReshowDelay = 1;
            this.toolTipInformation.ShowAlways = true;
            this.toolTipInformation.UseFading = false;
            // 
            // btnZerarNSR
            // 
            this.btnZerarNSR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZerarNSR.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnZerarNSR.ImageIndex = 4;
            this.btnZerarNSR.Location = new System.Drawing.Point(12, 686);
            this.btnZerarNSR.Name = "btnZerarNSR";
            this.btnZerarNSR.Size = new System.Drawing.Size(138, 23);
            this.btnZerarNSR.TabIndex = 19;
            this.btnZerarNSR.Text = "Coletar do Início";
            this.btnZerarNSR.UseVisualStyleBackColor = true;
            this.btnZerarNSR.Click += new System.EventHandler(this.btnZerarNSR_Click);
            // 
            // grbIpHost
            // 
            this.grbIpHost.Controls.Add(this.label1);
            this.grbIpHost.Controls.Add(this.txtHost);
            this.grbIpHost.Controls.Add(this.lblHost);
            this.grbIpHost.Controls.Add(this.rdbNomeHost);
            this.grbIpHost.Controls.Add(this.rdbIp);
            this.grbIpHost.Controls.Add(this.txtIpHost);
            this.grbIpHost.Controls.Add(this.lblIpHost);
            this.grbIpHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grbIpHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbIpHost.Location = new System.Drawing.Point(494, 36);
            this.grbIpHost.Name = "grbIpHost";
            this.grbIpHost.Size = new System.Drawing.Size(365, 125);
            this.grbIpHost.TabIndex = 20;
            this.grbIpHost.TabStop = false;
            this.grbIpHost.Text = "Passo 2 - Identificação do IP";
            this.grbIpHost.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Informe o tipo de identificação do Rep:";
            // 
            // txtHost
            // 
            this.txtHost.Enabled = false;
            this.txtHost.Location = new System.Drawing.Point(137, 95);
            this.txtHost.MaxLength = 150;
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(145, 22);
            this.txtHost.TabIndex = 6;
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHost.Location = new System.Drawing.Point(9, 96);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(39, 16);
            this.lblHost.TabIndex = 7;
            this.lblHost.Text = "Host:";
            // 
            // rdbNomeHost
            // 
            this.rdbNomeHost.AutoSize = true;
            this.rdbNomeHost.Location = new System.Drawing.Point(75, 44);
            this.rdbNomeHost.Name = "rdbNomeHost";
            this.rdbNomeHost.Size = new System.Drawing.Size(54, 20);
            this.rdbNomeHost.TabIndex = 5;
            this.rdbNomeHost.Text = "Host";
            this.rdbNomeHost.UseVisualStyleBackColor = true;
            // 
            // rdbIp
            // 
            this.rdbIp.AutoSize = true;
            this.rdbIp.Checked = true;
            this.rdbIp.Location = new System.Drawing.Point(11, 44);
            this.rdbIp.Name = "rdbIp";
            this.rdbIp.Size = new System.Drawing.Size(38, 20);
            this.rdbIp.TabIndex = 4;
            this.rdbIp.TabStop = true;
            this.rdbIp.Text = "IP";
            this.rdbIp.UseVisualStyleBackColor = true;
            this.rdbIp.CheckedChanged += new System.EventHandler(this.rdbIp_CheckedChanged);
            // 
            // txtIpHost
            // 
            this.txtIpHost.Location = new System.Drawing.Point(137, 70);
            this.txtIpHost.MaxLength = 15;
            this.txtIpHost.Name = "txtIpHost";
            this.txtIpHost.Size = new System.Drawing.Size(145, 22);
            this.txtIpHost.TabIndex = 0;
            this.txtIpHost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIpHost_KeyPress);
            // 
            // lblIpHost
            // 
            this.lblIpHost.AutoSize = true;
            this.lblIpHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpHost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIpHost.Location = new System.Drawing.Point(8, 71);
            this.lblIpHost.Name = "lblIpHost";
            this.lblIpHost.Size = new System.Drawing.Size(85, 16);
            this.lblIpHost.TabIndex = 3;
            this.lblIpHost.Text = "Endereço IP:";
            // 
            // btnConfigNivelBio
            // 
            this.btnConfigNivelBio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigNivelBio.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnConfigNivelBio.ImageIndex = 4;
            this.btnConfigNivelBio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnConfigNivelBio.Location = new System.Drawing.Point(312, 686);
            this.btnConfigNivelBio.Name = "btnConfigNivelBio";
            this.btnConfigNivelBio.Size = new System.Drawing.Size(101, 23);
            this.btnConfigNivelBio.TabIndex = 21;
            this.btnConfigNivelBio.Text = "&Ajuste biométrico";
            this.btnConfigNivelBio.UseVisualStyleBackColor = true;
            this.btnConfigNivelBio.Click += new System.EventHandler(this.btnConfigNivelBio_Click);
            // 
            // btnEnvioNuvem
            // 
            this.btnEnvioNuvem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnvioNuvem.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnEnvioNuvem.Location = new System.Drawing.Point(467, 686);
            this.btnEnvioNuvem.Name = "btnEnvioNuvem";
            this.btnEnvioNuvem.Size = new System.Drawing.Size(86, 23);
            this.btnEnvioNuvem.TabIndex = 22;
            this.btnEnvioNuvem.Text = "Envio NSR a Partir";
            this.btnEnvioNuvem.UseVisualStyleBackColor = true;
            this.btnEnvioNuvem.Click += new System.EventHandler(this.btnEnvioNuvem_Click);
            // 
            // frmModeloCadastro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(880, 720);
            this.Controls.Add(this.btnEnvioNuvem);
            this.Controls.Add(this.btnConfigNivelBio);
            this.Controls.Add(this.grbIpHost);
            this.Controls.Add(this.btnZerarNSR);
            this.Controls.Add(this.lblEmpregador);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnTestarConexao);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnAvancado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmModeloCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rep";
            this.Load += new System.EventHandler(this.frmModeloCadastro_Load);
            this.Shown += new System.EventHandler(this.frmModeloCadastro_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmModeloCadastro_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).EndInit();
            this.grbSenha.ResumeLayout(false);
            this.grbSenha.PerformLayout();
            this.grbConfiguracoes.ResumeLayout(false);
            this.grbConfiguracoes.PerformLayout();
            this.gbMascaraCartao.ResumeLayout(false);
            this.grbGrupo.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grbAlterarModelo.ResumeLayout(false);
            this.grbIP.ResumeLayout(false);
            this.grbIP.PerformLayout();
            this.gbMarcaraCartaoProxRepPlus.ResumeLayout(false);
            this.gbrArquivoCFG.ResumeLayout(false);
            this.gbrArquivoCFG.PerformLayout();
            this.grbLeitorConfiguradoPor.ResumeLayout(false);
            this.grbLeitorConfiguradoPor.PerformLayout();
            this.grbNumeroSerie.ResumeLayout(false);
            this.grbNumeroSerie.PerformLayout();
            this.grbIpHost.ResumeLayout(false);
            this.grbIpHost.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.PictureBox picTerminal;
        private System.Windows.Forms.ComboBox cboModelo;
        private System.Windows.Forms.Label lblInf01;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtSenhaBio;
        private System.Windows.Forms.TextBox txtSenhaRelogio;
        private System.Windows.Forms.TextBox txtSenhaComunic;
        private System.Windows.Forms.GroupBox grbSenha;
        private System.Windows.Forms.Label lblSenhaBio;
        private System.Windows.Forms.Label lblSenhaAjuste;
        private System.Windows.Forms.Label lblSenhaConfig;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.GroupBox grbConfiguracoes;
        private System.Windows.Forms.Label lblDigiteIP;
        private System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.ImageList imgBotao;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.TextBox txtChaveComunicacao;
        private System.Windows.Forms.Label lblChaveComunicacao;
        private System.Windows.Forms.Label lblAvisoChaveComunicacao;
        private System.Windows.Forms.GroupBox gbMascaraCartao;
        private System.Windows.Forms.ComboBox cboFormatoCartao;
        private System.Windows.Forms.Button btnTestarConexao;
        private System.Windows.Forms.Button btnAvancado;
        private System.Windows.Forms.GroupBox grbGrupo;
        private System.Windows.Forms.ComboBox cboGrupo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox grbIP;
        private System.Windows.Forms.GroupBox grbAlterarModelo;
        private System.Windows.Forms.Button btnCustCartao;
        private System.Windows.Forms.ToolTip toolTipInformation;
        private System.Windows.Forms.Button btnZerarNSR;
        private System.Windows.Forms.GroupBox gbMarcaraCartaoProxRepPlus;
        private System.Windows.Forms.Button btnCustCartaoProx;
        private System.Windows.Forms.ComboBox cboFormatoCartaoProx;
        
        private System.Collections.Generic.List<Bi.Entidade.TipoTerminal> _listaTipoTerminal;
        private System.Collections.Generic.List<Bi.Entidade.FormatoCartao> _listaFormatoCartao;
        private System.Collections.Generic.List<Bi.Entidade.FormatoCartao> _listaFormatoCartaoProx;
        private Bi.Entidade.FormatoCartao _FormatoCartaoBarras = null;
        private Bi.Entidade.FormatoCartao _FormatoCartaoProx = null;

        private Framework.Core.ConfigBD_Entidade _configEnt = new Framework.Core.ConfigBD_Entidade();

        private string _cpfOperador = null;

        private bool _isRepV5 = false;
        private bool _alterouV5 = false;
        private bool _mostrarMensagemRepV5 = false;

        private System.Windows.Forms.GroupBox gbrArquivoCFG;
        private System.Windows.Forms.Label lblNomeEmpresaCFG;
        private System.Windows.Forms.Button btnConfigArquivoCFG;
        private System.Windows.Forms.GroupBox grbIpHost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.RadioButton rdbNomeHost;
        private System.Windows.Forms.RadioButton rdbIp;
        private System.Windows.Forms.TextBox txtIpHost;
        private System.Windows.Forms.Label lblIpHost;
        private System.Windows.Forms.GroupBox grbLeitorConfiguradoPor;
        private System.Windows.Forms.Label lblDescDataHoraConfiguracao;
        private System.Windows.Forms.Label lblDescLeitorConfigPor;
        private System.Windows.Forms.Label lblDataHora;
        private System.Windows.Forms.Label lblCPF;
        private System.Windows.Forms.Label lblDemonstracao;
        private System.Windows.Forms.Button btnConfigNivelBio;
        private System.Windows.Forms.Button btnEnvioNuvem;
        private System.Windows.Forms.Button btnBarras20;
        private System.Windows.Forms.GroupBox grbNumeroSerie;
        private System.Windows.Forms.TextBox txtNumeroSerie;


    }
}
