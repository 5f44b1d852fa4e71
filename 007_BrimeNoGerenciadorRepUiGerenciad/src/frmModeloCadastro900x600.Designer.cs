namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmModeloCadastro900x600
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModeloCadastro900x600));
            this.txtIP = new System.Windows.Forms.TextBox();
            this.grbAlterarModelo = new System.Windows.Forms.GroupBox();
            this.picTerminalNaoSelecionado = new System.Windows.Forms.PictureBox();
            this.picTerminal = new System.Windows.Forms.PictureBox();
            this.btnExtraIdentificacaoAutomatica = new System.Windows.Forms.Button();
            this.cboModelo = new System.Windows.Forms.ComboBox();
            this.lblInf01 = new System.Windows.Forms.Label();
            this.grbMonitor = new System.Windows.Forms.GroupBox();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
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
            this.gbIP = new System.Windows.Forms.GroupBox();
            this.lblDigiteIP = new System.Windows.Forms.Label();
            this.btnEvento = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.gbMascaraCartao = new System.Windows.Forms.GroupBox();
            this.cboFormatoCartao = new System.Windows.Forms.ComboBox();
            this.btnTestarConexao = new System.Windows.Forms.Button();
            this.btnAvancado = new System.Windows.Forms.Button();
            this.gbrArquivoCFG = new System.Windows.Forms.GroupBox();
            this.btnConfigArquivoCFG = new System.Windows.Forms.Button();
            this.lblNomeEmpresaCFG = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.grbAlterarModelo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminalNaoSelecionado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).BeginInit();
            this.grbMonitor.SuspendLayout();
            this.grbSenha.SuspendLayout();
            this.grbConfiguracoes.SuspendLayout();
            this.gbIP.SuspendLayout();
            this.gbMascaraCartao.SuspendLayout();
            this.gbrArquivoCFG.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(143, 47);
            this.txtIP.MaxLength = 15;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(145, 20);
            this.txtIP.TabIndex = 0;
            // 
            // grbAlterarModelo
            // 
            this.grbAlterarModelo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.grbAlterarModelo.Controls.Add(this.picTerminalNaoSelecionado);
            this.grbAlterarModelo.Controls.Add(this.picTerminal);
            this.grbAlterarModelo.Controls.Add(this.btnExtraIdentificacaoAutomatica);
            this.grbAlterarModelo.Controls.Add(this.cboModelo);
            this.grbAlterarModelo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbAlterarModelo.Location = new System.Drawing.Point(13, 26);
            this.grbAlterarModelo.Name = "grbAlterarModelo";
            this.grbAlterarModelo.Size = new System.Drawing.Size(473, 117);
            this.grbAlterarModelo.TabIndex = 0;
            this.grbAlterarModelo.TabStop = false;
            this.grbAlterarModelo.Text = "Passo 1 - Selecione o modelo";
            // 
            // picTerminalNaoSelecionado
            // 
            this.picTerminalNaoSelecionado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picTerminalNaoSelecionado.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.preto_bemvindo_produtos;
            this.picTerminalNaoSelecionado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picTerminalNaoSelecionado.Location = new System.Drawing.Point(9, 14);
            this.picTerminalNaoSelecionado.Name = "picTerminalNaoSelecionado";
            this.picTerminalNaoSelecionado.Size = new System.Drawing.Size(249, 99);
            this.picTerminalNaoSelecionado.TabIndex = 58;
            this.picTerminalNaoSelecionado.TabStop = false;
            this.picTerminalNaoSelecionado.Visible = false;
            // 
            // picTerminal
            // 
            this.picTerminal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picTerminal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picTerminal.Location = new System.Drawing.Point(40, 14);
            this.picTerminal.Name = "picTerminal";
            this.picTerminal.Size = new System.Drawing.Size(121, 99);
            this.picTerminal.TabIndex = 41;
            this.picTerminal.TabStop = false;
            // 
            // btnExtraIdentificacaoAutomatica
            // 
            this.btnExtraIdentificacaoAutomatica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtraIdentificacaoAutomatica.Image = ((System.Drawing.Image)(resources.GetObject("btnExtraIdentificacaoAutomatica.Image")));
            this.btnExtraIdentificacaoAutomatica.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExtraIdentificacaoAutomatica.Location = new System.Drawing.Point(264, 85);
            this.btnExtraIdentificacaoAutomatica.Name = "btnExtraIdentificacaoAutomatica";
            this.btnExtraIdentificacaoAutomatica.Size = new System.Drawing.Size(192, 23);
            this.btnExtraIdentificacaoAutomatica.TabIndex = 1;
            this.btnExtraIdentificacaoAutomatica.Text = " &Identificação automática ";
            this.btnExtraIdentificacaoAutomatica.UseVisualStyleBackColor = true;
            this.btnExtraIdentificacaoAutomatica.Visible = false;
            // 
            // cboModelo
            // 
            this.cboModelo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModelo.FormattingEnabled = true;
            this.cboModelo.Location = new System.Drawing.Point(264, 30);
            this.cboModelo.Name = "cboModelo";
            this.cboModelo.Size = new System.Drawing.Size(186, 21);
            this.cboModelo.TabIndex = 0;
            // 
            // lblInf01
            // 
            this.lblInf01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblInf01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInf01.Location = new System.Drawing.Point(20, 81);
            this.lblInf01.Name = "lblInf01";
            this.lblInf01.Size = new System.Drawing.Size(334, 22);
            this.lblInf01.TabIndex = 4;
            this.lblInf01.Text = "O endereço IP informado deve ser o mesmo do Rep.";
            // 
            // grbMonitor
            // 
            this.grbMonitor.Controls.Add(this.lblCodErro);
            this.grbMonitor.Controls.Add(this.lblMsg);
            this.grbMonitor.Location = new System.Drawing.Point(227, 532);
            this.grbMonitor.Name = "grbMonitor";
            this.grbMonitor.Size = new System.Drawing.Size(506, 51);
            this.grbMonitor.TabIndex = 18;
            this.grbMonitor.TabStop = false;
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCodErro.Location = new System.Drawing.Point(418, 32);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(56, 13);
            this.lblCodErro.TabIndex = 58;
            this.lblCodErro.Text = "Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Teal;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMsg.Location = new System.Drawing.Point(6, 14);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(374, 18);
            this.lblMsg.TabIndex = 55;
            this.lblMsg.Text = "aaaaaaaaaaa";
            this.lblMsg.Visible = false;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIP.Location = new System.Drawing.Point(20, 48);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(97, 16);
            this.lblIP.TabIndex = 3;
            this.lblIP.Text = "Endereço IP:";
            // 
            // txtSenhaBio
            // 
            this.txtSenhaBio.Location = new System.Drawing.Point(264, 91);
            this.txtSenhaBio.MaxLength = 6;
            this.txtSenhaBio.Name = "txtSenhaBio";
            this.txtSenhaBio.Size = new System.Drawing.Size(88, 20);
            this.txtSenhaBio.TabIndex = 2;
            this.txtSenhaBio.Text = "123456";
            this.txtSenhaBio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSenhaRelogio
            // 
            this.txtSenhaRelogio.Location = new System.Drawing.Point(264, 58);
            this.txtSenhaRelogio.MaxLength = 6;
            this.txtSenhaRelogio.Name = "txtSenhaRelogio";
            this.txtSenhaRelogio.Size = new System.Drawing.Size(88, 20);
            this.txtSenhaRelogio.TabIndex = 1;
            this.txtSenhaRelogio.Text = "123456";
            this.txtSenhaRelogio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSenhaComunic
            // 
            this.txtSenhaComunic.Location = new System.Drawing.Point(264, 23);
            this.txtSenhaComunic.MaxLength = 6;
            this.txtSenhaComunic.Name = "txtSenhaComunic";
            this.txtSenhaComunic.Size = new System.Drawing.Size(90, 20);
            this.txtSenhaComunic.TabIndex = 0;
            this.txtSenhaComunic.Text = "123456";
            this.txtSenhaComunic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grbSenha
            // 
            this.grbSenha.Controls.Add(this.txtSenhaBio);
            this.grbSenha.Controls.Add(this.txtSenhaRelogio);
            this.grbSenha.Controls.Add(this.txtSenhaComunic);
            this.grbSenha.Controls.Add(this.lblSenhaBio);
            this.grbSenha.Controls.Add(this.lblSenhaAjuste);
            this.grbSenha.Controls.Add(this.lblSenhaConfig);
            this.grbSenha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbSenha.Location = new System.Drawing.Point(492, 149);
            this.grbSenha.Name = "grbSenha";
            this.grbSenha.Size = new System.Drawing.Size(365, 142);
            this.grbSenha.TabIndex = 3;
            this.grbSenha.TabStop = false;
            this.grbSenha.Text = "Passo 4 - Senhas para menu do Rep";
            // 
            // lblSenhaBio
            // 
            this.lblSenhaBio.AutoSize = true;
            this.lblSenhaBio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenhaBio.Location = new System.Drawing.Point(19, 94);
            this.lblSenhaBio.Name = "lblSenhaBio";
            this.lblSenhaBio.Size = new System.Drawing.Size(113, 13);
            this.lblSenhaBio.TabIndex = 2;
            this.lblSenhaBio.Text = "Cadastro de Biometria:";
            // 
            // lblSenhaAjuste
            // 
            this.lblSenhaAjuste.AutoSize = true;
            this.lblSenhaAjuste.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenhaAjuste.Location = new System.Drawing.Point(19, 61);
            this.lblSenhaAjuste.Name = "lblSenhaAjuste";
            this.lblSenhaAjuste.Size = new System.Drawing.Size(88, 13);
            this.lblSenhaAjuste.TabIndex = 1;
            this.lblSenhaAjuste.Text = "Ajuste do relógio:";
            // 
            // lblSenhaConfig
            // 
            this.lblSenhaConfig.AutoSize = true;
            this.lblSenhaConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenhaConfig.Location = new System.Drawing.Point(19, 31);
            this.lblSenhaConfig.Name = "lblSenhaConfig";
            this.lblSenhaConfig.Size = new System.Drawing.Size(156, 13);
            this.lblSenhaConfig.TabIndex = 0;
            this.lblSenhaConfig.Text = "Configuração de Comunicação:";
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocal.Location = new System.Drawing.Point(9, 85);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new System.Drawing.Size(36, 13);
            this.lblLocal.TabIndex = 0;
            this.lblLocal.Text = "Local:";
            // 
            // txtLocal
            // 
            this.txtLocal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLocal.Location = new System.Drawing.Point(150, 79);
            this.txtLocal.MaxLength = 100;
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Size = new System.Drawing.Size(307, 20);
            this.txtLocal.TabIndex = 1;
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
            this.grbConfiguracoes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbConfiguracoes.Location = new System.Drawing.Point(13, 149);
            this.grbConfiguracoes.Name = "grbConfiguracoes";
            this.grbConfiguracoes.Size = new System.Drawing.Size(473, 142);
            this.grbConfiguracoes.TabIndex = 2;
            this.grbConfiguracoes.TabStop = false;
            this.grbConfiguracoes.Text = "Passo 3 - Configurações";
            // 
            // lblAvisoChaveComunicacao
            // 
            this.lblAvisoChaveComunicacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAvisoChaveComunicacao.Location = new System.Drawing.Point(9, 51);
            this.lblAvisoChaveComunicacao.Name = "lblAvisoChaveComunicacao";
            this.lblAvisoChaveComunicacao.Size = new System.Drawing.Size(438, 23);
            this.lblAvisoChaveComunicacao.TabIndex = 6;
            this.lblAvisoChaveComunicacao.Text = "A chave de comunicação informada deve ser a mesma do Rep.";
            // 
            // lblChaveComunicacao
            // 
            this.lblChaveComunicacao.AutoSize = true;
            this.lblChaveComunicacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChaveComunicacao.Location = new System.Drawing.Point(9, 24);
            this.lblChaveComunicacao.Name = "lblChaveComunicacao";
            this.lblChaveComunicacao.Size = new System.Drawing.Size(124, 13);
            this.lblChaveComunicacao.TabIndex = 5;
            this.lblChaveComunicacao.Text = "Chave de Comunicação:";
            // 
            // txtChaveComunicacao
            // 
            this.txtChaveComunicacao.Location = new System.Drawing.Point(268, 24);
            this.txtChaveComunicacao.MaxLength = 16;
            this.txtChaveComunicacao.Name = "txtChaveComunicacao";
            this.txtChaveComunicacao.Size = new System.Drawing.Size(189, 20);
            this.txtChaveComunicacao.TabIndex = 0;
            this.txtChaveComunicacao.Text = "**AUTENTICACAO**";
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(9, 118);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(96, 13);
            this.lblDescricao.TabIndex = 3;
            this.lblDescricao.Text = "Descrição do Rep:";
            // 
            // txtDescricao
            // 
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Location = new System.Drawing.Point(150, 108);
            this.txtDescricao.MaxLength = 45;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(307, 20);
            this.txtDescricao.TabIndex = 2;
            // 
            // gbIP
            // 
            this.gbIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.gbIP.Controls.Add(this.txtIP);
            this.gbIP.Controls.Add(this.lblInf01);
            this.gbIP.Controls.Add(this.lblIP);
            this.gbIP.Controls.Add(this.lblDigiteIP);
            this.gbIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbIP.Location = new System.Drawing.Point(492, 26);
            this.gbIP.Name = "gbIP";
            this.gbIP.Size = new System.Drawing.Size(365, 117);
            this.gbIP.TabIndex = 1;
            this.gbIP.TabStop = false;
            this.gbIP.Text = "Passo 2 - Identificação do IP";
            // 
            // lblDigiteIP
            // 
            this.lblDigiteIP.AutoSize = true;
            this.lblDigiteIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDigiteIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDigiteIP.Location = new System.Drawing.Point(20, 19);
            this.lblDigiteIP.Name = "lblDigiteIP";
            this.lblDigiteIP.Size = new System.Drawing.Size(275, 16);
            this.lblDigiteIP.TabIndex = 1;
            this.lblDigiteIP.Text = "Digite na caixa abaixo o endereço IP do Rep";
            // 
            // btnEvento
            // 
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.ImageIndex = 4;
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(508, 481);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(81, 23);
            this.btnEvento.TabIndex = 5;
            this.btnEvento.Text = "&Gravar";
            this.btnEvento.UseVisualStyleBackColor = true;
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
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(619, 481);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(81, 23);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.AutoSize = true;
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTxtRazaoSocial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(124, 6);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(46, 16);
            this.lblTxtRazaoSocial.TabIndex = 50;
            this.lblTxtRazaoSocial.Text = "label1";
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregador.Location = new System.Drawing.Point(12, 6);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 49;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // gbMascaraCartao
            // 
            this.gbMascaraCartao.Controls.Add(this.cboFormatoCartao);
            this.gbMascaraCartao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbMascaraCartao.Location = new System.Drawing.Point(212, 357);
            this.gbMascaraCartao.Name = "gbMascaraCartao";
            this.gbMascaraCartao.Size = new System.Drawing.Size(506, 54);
            this.gbMascaraCartao.TabIndex = 4;
            this.gbMascaraCartao.TabStop = false;
            this.gbMascaraCartao.Text = "Passo 6 - Formato do Cartão";
            // 
            // cboFormatoCartao
            // 
            this.cboFormatoCartao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboFormatoCartao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormatoCartao.FormattingEnabled = true;
            this.cboFormatoCartao.Location = new System.Drawing.Point(14, 19);
            this.cboFormatoCartao.Name = "cboFormatoCartao";
            this.cboFormatoCartao.Size = new System.Drawing.Size(483, 21);
            this.cboFormatoCartao.TabIndex = 59;
            // 
            // btnTestarConexao
            // 
            this.btnTestarConexao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestarConexao.ImageIndex = 4;
            this.btnTestarConexao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTestarConexao.Location = new System.Drawing.Point(213, 481);
            this.btnTestarConexao.Name = "btnTestarConexao";
            this.btnTestarConexao.Size = new System.Drawing.Size(81, 23);
            this.btnTestarConexao.TabIndex = 51;
            this.btnTestarConexao.Text = "&Testar Conexão";
            this.btnTestarConexao.UseVisualStyleBackColor = true;
            // 
            // btnAvancado
            // 
            this.btnAvancado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAvancado.ImageIndex = 4;
            this.btnAvancado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAvancado.Location = new System.Drawing.Point(324, 481);
            this.btnAvancado.Name = "btnAvancado";
            this.btnAvancado.Size = new System.Drawing.Size(81, 23);
            this.btnAvancado.TabIndex = 52;
            this.btnAvancado.Text = "&Avançado";
            this.btnAvancado.UseVisualStyleBackColor = true;
            // 
            // gbrArquivoCFG
            // 
            this.gbrArquivoCFG.Controls.Add(this.btnConfigArquivoCFG);
            this.gbrArquivoCFG.Controls.Add(this.lblNomeEmpresaCFG);
            this.gbrArquivoCFG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.gbrArquivoCFG.Location = new System.Drawing.Point(212, 417);
            this.gbrArquivoCFG.Name = "gbrArquivoCFG";
            this.gbrArquivoCFG.Size = new System.Drawing.Size(506, 56);
            this.gbrArquivoCFG.TabIndex = 60;
            this.gbrArquivoCFG.TabStop = false;
            this.gbrArquivoCFG.Text = "Passo 7 - Arquivo CFG";
            // 
            // btnConfigArquivoCFG
            // 
            this.btnConfigArquivoCFG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigArquivoCFG.ImageIndex = 4;
            this.btnConfigArquivoCFG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnConfigArquivoCFG.Location = new System.Drawing.Point(6, 21);
            this.btnConfigArquivoCFG.Name = "btnConfigArquivoCFG";
            this.btnConfigArquivoCFG.Size = new System.Drawing.Size(81, 23);
            this.btnConfigArquivoCFG.TabIndex = 61;
            this.btnConfigArquivoCFG.Text = "...";
            this.btnConfigArquivoCFG.UseVisualStyleBackColor = true;
            // 
            // lblNomeEmpresaCFG
            // 
            this.lblNomeEmpresaCFG.AutoSize = true;
            this.lblNomeEmpresaCFG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNomeEmpresaCFG.Location = new System.Drawing.Point(116, 26);
            this.lblNomeEmpresaCFG.Name = "lblNomeEmpresaCFG";
            this.lblNomeEmpresaCFG.Size = new System.Drawing.Size(97, 13);
            this.lblNomeEmpresaCFG.TabIndex = 3;
            this.lblNomeEmpresaCFG.Text = "NomeEmpresaCFG";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.groupBox1.Location = new System.Drawing.Point(212, 297);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(506, 54);
            this.groupBox1.TabIndex = 60;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Passo 5 - Grupo do Rep";
            // 
            // comboBox1
            // 
            this.comboBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(14, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(483, 21);
            this.comboBox1.TabIndex = 59;
            // 
            // frmModeloCadastro900x600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(868, 519);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbrArquivoCFG);
            this.Controls.Add(this.btnAvancado);
            this.Controls.Add(this.btnTestarConexao);
            this.Controls.Add(this.gbMascaraCartao);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.Controls.Add(this.lblEmpregador);
            this.Controls.Add(this.grbAlterarModelo);
            this.Controls.Add(this.grbMonitor);
            this.Controls.Add(this.grbSenha);
            this.Controls.Add(this.grbConfiguracoes);
            this.Controls.Add(this.gbIP);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmModeloCadastro900x600";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rep";
            this.grbAlterarModelo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTerminalNaoSelecionado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).EndInit();
            this.grbMonitor.ResumeLayout(false);
            this.grbMonitor.PerformLayout();
            this.grbSenha.ResumeLayout(false);
            this.grbSenha.PerformLayout();
            this.grbConfiguracoes.ResumeLayout(false);
            this.grbConfiguracoes.PerformLayout();
            this.gbIP.ResumeLayout(false);
            this.gbIP.PerformLayout();
            this.gbMascaraCartao.ResumeLayout(false);
            this.gbrArquivoCFG.ResumeLayout(false);
            this.gbrArquivoCFG.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.GroupBox grbAlterarModelo;
        private System.Windows.Forms.PictureBox picTerminalNaoSelecionado;
        private System.Windows.Forms.PictureBox picTerminal;
        private System.Windows.Forms.Button btnExtraIdentificacaoAutomatica;
        private System.Windows.Forms.ComboBox cboModelo;
        private System.Windows.Forms.Label lblInf01;
        private System.Windows.Forms.GroupBox grbMonitor;
        private System.Windows.Forms.Label lblCodErro;
        private System.Windows.Forms.Label lblMsg;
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
        private System.Windows.Forms.GroupBox gbIP;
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
        private System.Windows.Forms.GroupBox gbrArquivoCFG;
        private System.Windows.Forms.Label lblNomeEmpresaCFG;
        private System.Windows.Forms.Button btnConfigArquivoCFG;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
