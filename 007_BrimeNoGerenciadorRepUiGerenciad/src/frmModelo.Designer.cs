namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmModelo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModelo));
            this.grbAlterarModelo = new System.Windows.Forms.GroupBox();
            this.picTerminalNaoSelecionado = new System.Windows.Forms.PictureBox();
            this.picTerminal = new System.Windows.Forms.PictureBox();
            this.btnExtraIdentificacaoAutomatica = new System.Windows.Forms.Button();
            this.cboModelo = new System.Windows.Forms.ComboBox();
            this.linklblSaibaMais = new System.Windows.Forms.LinkLabel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.btnAlterar = new System.Windows.Forms.Button();
            this.gbIP = new System.Windows.Forms.GroupBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.btnPing = new System.Windows.Forms.Button();
            this.lblInf01 = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.lblDigiteIP = new System.Windows.Forms.Label();
            this.grbLocal = new System.Windows.Forms.GroupBox();
            this.txtLocal = new System.Windows.Forms.TextBox();
            this.lblLocal = new System.Windows.Forms.Label();
            this.grbMonitor = new System.Windows.Forms.GroupBox();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.grbAutenticacao = new System.Windows.Forms.GroupBox();
            this.lblAvisoChaveComunicacao = new System.Windows.Forms.Label();
            this.txtChaveComunicacao = new System.Windows.Forms.TextBox();
            this.lblChaveComunicacao = new System.Windows.Forms.Label();
            this.grbSenha = new System.Windows.Forms.GroupBox();
            this.txtSenhaBio = new System.Windows.Forms.TextBox();
            this.txtSenhaRelogio = new System.Windows.Forms.TextBox();
            this.txtSenhaComunic = new System.Windows.Forms.TextBox();
            this.lblSenhaBio = new System.Windows.Forms.Label();
            this.lblSenhaAjuste = new System.Windows.Forms.Label();
            this.lblSenhaConfig = new System.Windows.Forms.Label();
            this.grbAlterarModelo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminalNaoSelecionado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).BeginInit();
            this.gbIP.SuspendLayout();
            this.grbLocal.SuspendLayout();
            this.grbMonitor.SuspendLayout();
            this.grbAutenticacao.SuspendLayout();
            this.grbSenha.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAlterarModelo
            // 
            this.grbAlterarModelo.BackColor = System.Drawing.Color.White;
            this.grbAlterarModelo.Controls.Add(this.picTerminalNaoSelecionado);
            this.grbAlterarModelo.Controls.Add(this.picTerminal);
            this.grbAlterarModelo.Controls.Add(this.btnExtraIdentificacaoAutomatica);
            this.grbAlterarModelo.Controls.Add(this.cboModelo);
            resources.ApplyResources(this.grbAlterarModelo, "grbAlterarModelo");
            this.grbAlterarModelo.Name = "grbAlterarModelo";
            this.grbAlterarModelo.TabStop = false;
            // 
            // picTerminalNaoSelecionado
            // 
            this.picTerminalNaoSelecionado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.picTerminalNaoSelecionado.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.preto_bemvindo_produtos;
            resources.ApplyResources(this.picTerminalNaoSelecionado, "picTerminalNaoSelecionado");
            this.picTerminalNaoSelecionado.Name = "picTerminalNaoSelecionado";
            this.picTerminalNaoSelecionado.TabStop = false;
            // 
            // picTerminal
            // 
            this.picTerminal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.picTerminal, "picTerminal");
            this.picTerminal.Name = "picTerminal";
            this.picTerminal.TabStop = false;
            // 
            // btnExtraIdentificacaoAutomatica
            // 
            this.btnExtraIdentificacaoAutomatica.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnExtraIdentificacaoAutomatica, "btnExtraIdentificacaoAutomatica");
            this.btnExtraIdentificacaoAutomatica.Name = "btnExtraIdentificacaoAutomatica";
            this.btnExtraIdentificacaoAutomatica.UseVisualStyleBackColor = true;
            this.btnExtraIdentificacaoAutomatica.Click += new System.EventHandler(this.btnMaiorIdentificacaoAutomatica_Click);
            // 
            // cboModelo
            // 
            this.cboModelo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModelo.FormattingEnabled = true;
            resources.ApplyResources(this.cboModelo, "cboModelo");
            this.cboModelo.Name = "cboModelo";
            this.cboModelo.SelectedIndexChanged += new System.EventHandler(this.cboModelo_SelectedIndexChanged);
            // 
            // linklblSaibaMais
            // 
            resources.ApplyResources(this.linklblSaibaMais, "linklblSaibaMais");
            this.linklblSaibaMais.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Teal;
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Name = "lblMsg";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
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
            // btnAlterar
            // 
            this.btnAlterar.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnAlterar, "btnAlterar");
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // gbIP
            // 
            this.gbIP.BackColor = System.Drawing.Color.White;
            this.gbIP.Controls.Add(this.txtIP);
            this.gbIP.Controls.Add(this.btnPing);
            this.gbIP.Controls.Add(this.lblInf01);
            this.gbIP.Controls.Add(this.lblIP);
            this.gbIP.Controls.Add(this.lblDigiteIP);
            resources.ApplyResources(this.gbIP, "gbIP");
            this.gbIP.Name = "gbIP";
            this.gbIP.TabStop = false;
            // 
            // txtIP
            // 
            resources.ApplyResources(this.txtIP, "txtIP");
            this.txtIP.Name = "txtIP";
            this.txtIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIp_KeyPress);
            // 
            // btnPing
            // 
            this.btnPing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnPing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnPing.FlatAppearance.BorderSize = 0;
            this.btnPing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnPing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.btnPing, "btnPing");
            this.btnPing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnPing.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnPing.Name = "btnPing";
            this.btnPing.UseVisualStyleBackColor = false;
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // lblInf01
            // 
            resources.ApplyResources(this.lblInf01, "lblInf01");
            this.lblInf01.Name = "lblInf01";
            // 
            // lblIP
            // 
            resources.ApplyResources(this.lblIP, "lblIP");
            this.lblIP.Name = "lblIP";
            // 
            // lblDigiteIP
            // 
            resources.ApplyResources(this.lblDigiteIP, "lblDigiteIP");
            this.lblDigiteIP.Name = "lblDigiteIP";
            // 
            // grbLocal
            // 
            this.grbLocal.Controls.Add(this.txtLocal);
            this.grbLocal.Controls.Add(this.lblLocal);
            resources.ApplyResources(this.grbLocal, "grbLocal");
            this.grbLocal.Name = "grbLocal";
            this.grbLocal.TabStop = false;
            // 
            // txtLocal
            // 
            this.txtLocal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtLocal, "txtLocal");
            this.txtLocal.Name = "txtLocal";
            // 
            // lblLocal
            // 
            resources.ApplyResources(this.lblLocal, "lblLocal");
            this.lblLocal.Name = "lblLocal";
            // 
            // grbMonitor
            // 
            this.grbMonitor.Controls.Add(this.lblCodErro);
            this.grbMonitor.Controls.Add(this.lblMsg);
            this.grbMonitor.Controls.Add(this.linklblSaibaMais);
            resources.ApplyResources(this.grbMonitor, "grbMonitor");
            this.grbMonitor.Name = "grbMonitor";
            this.grbMonitor.TabStop = false;
            // 
            // lblCodErro
            // 
            resources.ApplyResources(this.lblCodErro, "lblCodErro");
            this.lblCodErro.Name = "lblCodErro";
            // 
            // grbAutenticacao
            // 
            this.grbAutenticacao.Controls.Add(this.lblAvisoChaveComunicacao);
            this.grbAutenticacao.Controls.Add(this.txtChaveComunicacao);
            this.grbAutenticacao.Controls.Add(this.lblChaveComunicacao);
            resources.ApplyResources(this.grbAutenticacao, "grbAutenticacao");
            this.grbAutenticacao.Name = "grbAutenticacao";
            this.grbAutenticacao.TabStop = false;
            // 
            // lblAvisoChaveComunicacao
            // 
            resources.ApplyResources(this.lblAvisoChaveComunicacao, "lblAvisoChaveComunicacao");
            this.lblAvisoChaveComunicacao.Name = "lblAvisoChaveComunicacao";
            // 
            // txtChaveComunicacao
            // 
            resources.ApplyResources(this.txtChaveComunicacao, "txtChaveComunicacao");
            this.txtChaveComunicacao.Name = "txtChaveComunicacao";
            this.txtChaveComunicacao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChaveComunicacao_KeyPress);
            // 
            // lblChaveComunicacao
            // 
            resources.ApplyResources(this.lblChaveComunicacao, "lblChaveComunicacao");
            this.lblChaveComunicacao.Name = "lblChaveComunicacao";
            // 
            // grbSenha
            // 
            this.grbSenha.Controls.Add(this.txtSenhaBio);
            this.grbSenha.Controls.Add(this.txtSenhaRelogio);
            this.grbSenha.Controls.Add(this.txtSenhaComunic);
            this.grbSenha.Controls.Add(this.lblSenhaBio);
            this.grbSenha.Controls.Add(this.lblSenhaAjuste);
            this.grbSenha.Controls.Add(this.lblSenhaConfig);
            resources.ApplyResources(this.grbSenha, "grbSenha");
            this.grbSenha.Name = "grbSenha";
            this.grbSenha.TabStop = false;
            // 
            // txtSenhaBio
            // 
            resources.ApplyResources(this.txtSenhaBio, "txtSenhaBio");
            this.txtSenhaBio.Name = "txtSenhaBio";
            this.txtSenhaBio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenhaBio_KeyPress);
            // 
            // txtSenhaRelogio
            // 
            resources.ApplyResources(this.txtSenhaRelogio, "txtSenhaRelogio");
            this.txtSenhaRelogio.Name = "txtSenhaRelogio";
            this.txtSenhaRelogio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenhaRelogio_KeyPress);
            // 
            // txtSenhaComunic
            // 
            resources.ApplyResources(this.txtSenhaComunic, "txtSenhaComunic");
            this.txtSenhaComunic.Name = "txtSenhaComunic";
            this.txtSenhaComunic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenhaComunic_KeyPress);
            // 
            // lblSenhaBio
            // 
            resources.ApplyResources(this.lblSenhaBio, "lblSenhaBio");
            this.lblSenhaBio.Name = "lblSenhaBio";
            // 
            // lblSenhaAjuste
            // 
            resources.ApplyResources(this.lblSenhaAjuste, "lblSenhaAjuste");
            this.lblSenhaAjuste.Name = "lblSenhaAjuste";
            // 
            // lblSenhaConfig
            // 
            resources.ApplyResources(this.lblSenhaConfig, "lblSenhaConfig");
            this.lblSenhaConfig.Name = "lblSenhaConfig";
            // 
            // frmModelo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grbSenha);
            this.Controls.Add(this.grbAutenticacao);
            this.Controls.Add(this.grbMonitor);
            this.Controls.Add(this.grbLocal);
            this.Controls.Add(this.gbIP);
            this.Controls.Add(this.btnAlterar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbAlterarModelo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmModelo";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.frmModelo_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmModelo_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmModelo_FormClosing);
            this.grbAlterarModelo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTerminalNaoSelecionado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminal)).EndInit();
            this.gbIP.ResumeLayout(false);
            this.gbIP.PerformLayout();
            this.grbLocal.ResumeLayout(false);
            this.grbLocal.PerformLayout();
            this.grbMonitor.ResumeLayout(false);
            this.grbMonitor.PerformLayout();
            this.grbAutenticacao.ResumeLayout(false);
            this.grbAutenticacao.PerformLayout();
            this.grbSenha.ResumeLayout(false);
            this.grbSenha.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grbAlterarModelo;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.ComboBox cboModelo;
        private System.Windows.Forms.ImageList imgBotao;
        private System.Windows.Forms.Button btnAlterar;
        private System.Windows.Forms.GroupBox gbIP;
        private System.Windows.Forms.Label lblDigiteIP;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblInf01;
        private System.Windows.Forms.Button btnExtraIdentificacaoAutomatica;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.LinkLabel linklblSaibaMais;
        private System.Windows.Forms.PictureBox picTerminal;
        private System.Windows.Forms.GroupBox grbLocal;
        private System.Windows.Forms.PictureBox picTerminalNaoSelecionado;
        private System.Windows.Forms.GroupBox grbMonitor;
        private System.Windows.Forms.Button btnPing;
        private System.Windows.Forms.GroupBox grbAutenticacao;
        private System.Windows.Forms.Label lblChaveComunicacao;
        private System.Windows.Forms.TextBox txtChaveComunicacao;
        private System.Windows.Forms.Label lblAvisoChaveComunicacao;
        private System.Windows.Forms.Label lblCodErro;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.GroupBox grbSenha;
        private System.Windows.Forms.Label lblSenhaAjuste;
        private System.Windows.Forms.Label lblSenhaConfig;
        private System.Windows.Forms.TextBox txtSenhaBio;
        private System.Windows.Forms.TextBox txtSenhaRelogio;
        private System.Windows.Forms.TextBox txtSenhaComunic;
        private System.Windows.Forms.Label lblSenhaBio;
    }
}
