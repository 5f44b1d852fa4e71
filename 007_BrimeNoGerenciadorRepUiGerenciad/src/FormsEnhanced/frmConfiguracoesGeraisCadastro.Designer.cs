namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    partial class frmConfiguracoesGeraisCadastro
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar todos os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracoesGeraisCadastro));
            this.toolTipInformation = new System.Windows.Forms.ToolTip(this.components);
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbHorVerao = new System.Windows.Forms.GroupBox();
            this.chkDuasDigitais = new System.Windows.Forms.CheckBox();
            this.chkFormWiegandDec = new System.Windows.Forms.CheckBox();
            this.chkValidarPis = new System.Windows.Forms.CheckBox();
            this.grbTempoStatusPapel = new System.Windows.Forms.GroupBox();
            this.cboTempoStatusPapel = new System.Windows.Forms.ComboBox();
            this.lblSegundos = new System.Windows.Forms.Label();
            this.lblTempoStatusPapel = new System.Windows.Forms.Label();
            this.chkVerificarStatusPapel = new System.Windows.Forms.CheckBox();
            this.grbSelecaoMaquina = new System.Windows.Forms.GroupBox();
            this.chkHabilitaLog = new System.Windows.Forms.CheckBox();
            this.txtOutraMaq = new System.Windows.Forms.TextBox();
            this.rbOutraMaq = new System.Windows.Forms.RadioButton();
            this.rbNestaMaq = new System.Windows.Forms.RadioButton();
            this.chkServidor = new System.Windows.Forms.CheckBox();
            this.chkGruposEmpregados = new System.Windows.Forms.CheckBox();
            this.chkRedeRemota = new System.Windows.Forms.CheckBox();
            this.grbHorVerao.SuspendLayout();
            this.grbTempoStatusPapel.SuspendLayout();
            this.grbSelecaoMaquina.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEvento
            // 
            this.btnEvento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnEvento.Location = new System.Drawing.Point(137, 418);
            this.btnEvento.Margin = new System.Windows.Forms.Padding(4);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(122, 32);
            this.btnEvento.TabIndex = 72;
            this.btnEvento.Text = "&Gravar";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnCancelar.Location = new System.Drawing.Point(267, 418);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 71;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbHorVerao
            // 
            this.grbHorVerao.Controls.Add(this.chkDuasDigitais);
            this.grbHorVerao.Controls.Add(this.chkFormWiegandDec);
            this.grbHorVerao.Controls.Add(this.chkValidarPis);
            this.grbHorVerao.Controls.Add(this.grbTempoStatusPapel);
            this.grbHorVerao.Controls.Add(this.chkVerificarStatusPapel);
            this.grbHorVerao.Controls.Add(this.grbSelecaoMaquina);
            this.grbHorVerao.Controls.Add(this.chkServidor);
            this.grbHorVerao.Controls.Add(this.chkGruposEmpregados);
            this.grbHorVerao.Controls.Add(this.chkRedeRemota);
            this.grbHorVerao.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbHorVerao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbHorVerao.Location = new System.Drawing.Point(6, 12);
            this.grbHorVerao.Name = "grbHorVerao";
            this.grbHorVerao.Size = new System.Drawing.Size(468, 401);
            this.grbHorVerao.TabIndex = 70;
            this.grbHorVerao.TabStop = false;
            this.grbHorVerao.Text = "Configurações Gerais";
            // 
            // chkDuasDigitais
            // 
            this.chkDuasDigitais.AutoSize = true;
            this.chkDuasDigitais.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkDuasDigitais.Location = new System.Drawing.Point(27, 52);
            this.chkDuasDigitais.Name = "chkDuasDigitais";
            this.chkDuasDigitais.Size = new System.Drawing.Size(134, 20);
            this.chkDuasDigitais.TabIndex = 27;
            this.chkDuasDigitais.Text = "Gravar 2 digitais";
            this.chkDuasDigitais.UseVisualStyleBackColor = true;
            // 
            // chkFormWiegandDec
            // 
            this.chkFormWiegandDec.AutoSize = true;
            this.chkFormWiegandDec.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkFormWiegandDec.Location = new System.Drawing.Point(27, 128);
            this.chkFormWiegandDec.Name = "chkFormWiegandDec";
            this.chkFormWiegandDec.Size = new System.Drawing.Size(418, 20);
            this.chkFormWiegandDec.TabIndex = 26;
            this.chkFormWiegandDec.Text = "Importar/Exportar cartão Prox no formato Wiegand Decimal";
            this.chkFormWiegandDec.UseVisualStyleBackColor = true;
            // 
            // chkValidarPis
            // 
            this.chkValidarPis.AutoSize = true;
            this.chkValidarPis.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkValidarPis.Location = new System.Drawing.Point(27, 26);
            this.chkValidarPis.Name = "chkValidarPis";
            this.chkValidarPis.Size = new System.Drawing.Size(184, 20);
            this.chkValidarPis.TabIndex = 25;
            this.chkValidarPis.Text = "Validar o número do PIS";
            this.chkValidarPis.UseVisualStyleBackColor = true;
            // 
            // grbTempoStatusPapel
            // 
            this.grbTempoStatusPapel.Controls.Add(this.cboTempoStatusPapel);
            this.grbTempoStatusPapel.Controls.Add(this.lblSegundos);
            this.grbTempoStatusPapel.Controls.Add(this.lblTempoStatusPapel);
            this.grbTempoStatusPapel.Location = new System.Drawing.Point(27, 183);
            this.grbTempoStatusPapel.Name = "grbTempoStatusPapel";
            this.grbTempoStatusPapel.Size = new System.Drawing.Size(432, 56);
            this.grbTempoStatusPapel.TabIndex = 24;
            this.grbTempoStatusPapel.TabStop = false;
            // 
            // cboTempoStatusPapel
            // 
            this.cboTempoStatusPapel.BackColor = System.Drawing.Color.White;
            this.cboTempoStatusPapel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTempoStatusPapel.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.cboTempoStatusPapel.ForeColor = System.Drawing.Color.Black;
            this.cboTempoStatusPapel.FormattingEnabled = true;
            this.cboTempoStatusPapel.Items.AddRange(new object[] {
            "1",
            "10",
            "30",
            "60",
            "120",
            "180"});
            this.cboTempoStatusPapel.Location = new System.Drawing.Point(125, 20);
            this.cboTempoStatusPapel.Name = "cboTempoStatusPapel";
            this.cboTempoStatusPapel.Size = new System.Drawing.Size(67, 24);
            this.cboTempoStatusPapel.TabIndex = 3;
            this.cboTempoStatusPapel.Move += new System.EventHandler(this.cboTempoStatusPapel_Move);
            // 
            // lblSegundos
            // 
            this.lblSegundos.AutoSize = true;
            this.lblSegundos.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblSegundos.Location = new System.Drawing.Point(194, 23);
            this.lblSegundos.Name = "lblSegundos";
            this.lblSegundos.Size = new System.Drawing.Size(71, 16);
            this.lblSegundos.TabIndex = 2;
            this.lblSegundos.Text = "Minuto(s)";
            // 
            // lblTempoStatusPapel
            // 
            this.lblTempoStatusPapel.AutoSize = true;
            this.lblTempoStatusPapel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTempoStatusPapel.Location = new System.Drawing.Point(7, 24);
            this.lblTempoStatusPapel.Name = "lblTempoStatusPapel";
            this.lblTempoStatusPapel.Size = new System.Drawing.Size(111, 16);
            this.lblTempoStatusPapel.TabIndex = 0;
            this.lblTempoStatusPapel.Text = "Verificar a cada";
            // 
            // chkVerificarStatusPapel
            // 
            this.chkVerificarStatusPapel.AutoSize = true;
            this.chkVerificarStatusPapel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkVerificarStatusPapel.Location = new System.Drawing.Point(27, 157);
            this.chkVerificarStatusPapel.Name = "chkVerificarStatusPapel";
            this.chkVerificarStatusPapel.Size = new System.Drawing.Size(308, 20);
            this.chkVerificarStatusPapel.TabIndex = 22;
            this.chkVerificarStatusPapel.Text = "Verificar status do papel automaticamente";
            this.chkVerificarStatusPapel.UseVisualStyleBackColor = true;
            this.chkVerificarStatusPapel.CheckedChanged += new System.EventHandler(this.chkVerificarStatusPapel_CheckedChanged);
            // 
            // grbSelecaoMaquina
            // 
            this.grbSelecaoMaquina.Controls.Add(this.chkHabilitaLog);
            this.grbSelecaoMaquina.Controls.Add(this.txtOutraMaq);
            this.grbSelecaoMaquina.Controls.Add(this.rbOutraMaq);
            this.grbSelecaoMaquina.Controls.Add(this.rbNestaMaq);
            this.grbSelecaoMaquina.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.grbSelecaoMaquina.Location = new System.Drawing.Point(27, 278);
            this.grbSelecaoMaquina.Name = "grbSelecaoMaquina";
            this.grbSelecaoMaquina.Size = new System.Drawing.Size(432, 103);
            this.grbSelecaoMaquina.TabIndex = 21;
            this.grbSelecaoMaquina.TabStop = false;
            // 
            // chkHabilitaLog
            // 
            this.chkHabilitaLog.AutoSize = true;
            this.chkHabilitaLog.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkHabilitaLog.Location = new System.Drawing.Point(24, 77);
            this.chkHabilitaLog.Name = "chkHabilitaLog";
            this.chkHabilitaLog.Size = new System.Drawing.Size(104, 20);
            this.chkHabilitaLog.TabIndex = 28;
            this.chkHabilitaLog.Text = "Habilitar log";
            this.chkHabilitaLog.UseVisualStyleBackColor = true;
            // 
            // txtOutraMaq
            // 
            this.txtOutraMaq.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOutraMaq.Location = new System.Drawing.Point(100, 41);
            this.txtOutraMaq.MaxLength = 255;
            this.txtOutraMaq.Name = "txtOutraMaq";
            this.txtOutraMaq.Size = new System.Drawing.Size(326, 23);
            this.txtOutraMaq.TabIndex = 15;
            // 
            // rbOutraMaq
            // 
            this.rbOutraMaq.AutoSize = true;
            this.rbOutraMaq.Location = new System.Drawing.Point(24, 44);
            this.rbOutraMaq.Name = "rbOutraMaq";
            this.rbOutraMaq.Size = new System.Drawing.Size(70, 20);
            this.rbOutraMaq.TabIndex = 14;
            this.rbOutraMaq.TabStop = true;
            this.rbOutraMaq.Text = "Utilizar";
            this.rbOutraMaq.UseVisualStyleBackColor = true;
            this.rbOutraMaq.CheckedChanged += new System.EventHandler(this.rbOutraMaq_CheckedChanged);
            // 
            // rbNestaMaq
            // 
            this.rbNestaMaq.AutoSize = true;
            this.rbNestaMaq.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rbNestaMaq.Location = new System.Drawing.Point(24, 16);
            this.rbNestaMaq.Name = "rbNestaMaq";
            this.rbNestaMaq.Size = new System.Drawing.Size(187, 20);
            this.rbNestaMaq.TabIndex = 13;
            this.rbNestaMaq.TabStop = true;
            this.rbNestaMaq.Text = "Utilizar este computador";
            this.rbNestaMaq.UseVisualStyleBackColor = true;
            this.rbNestaMaq.CheckedChanged += new System.EventHandler(this.rbNestaMaq_CheckedChanged);
            // 
            // chkServidor
            // 
            this.chkServidor.AutoSize = true;
            this.chkServidor.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.chkServidor.Location = new System.Drawing.Point(27, 253);
            this.chkServidor.Name = "chkServidor";
            this.chkServidor.Size = new System.Drawing.Size(123, 20);
            this.chkServidor.TabIndex = 19;
            this.chkServidor.Text = "Utilizar serviço";
            this.chkServidor.UseVisualStyleBackColor = true;
            this.chkServidor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkServidor_MouseDown);
            this.chkServidor.CheckedChanged += new System.EventHandler(this.chkServidor_CheckedChanged);
            // 
            // chkGruposEmpregados
            // 
            this.chkGruposEmpregados.AutoSize = true;
            this.chkGruposEmpregados.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkGruposEmpregados.Location = new System.Drawing.Point(27, 102);
            this.chkGruposEmpregados.Name = "chkGruposEmpregados";
            this.chkGruposEmpregados.Size = new System.Drawing.Size(227, 20);
            this.chkGruposEmpregados.TabIndex = 1;
            this.chkGruposEmpregados.Text = "Habilitar grupo de empregados";
            this.chkGruposEmpregados.UseVisualStyleBackColor = true;
            this.chkGruposEmpregados.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkGruposEmpregados_MouseDown);
            // 
            // chkRedeRemota
            // 
            this.chkRedeRemota.AutoSize = true;
            this.chkRedeRemota.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkRedeRemota.Location = new System.Drawing.Point(27, 76);
            this.chkRedeRemota.Name = "chkRedeRemota";
            this.chkRedeRemota.Size = new System.Drawing.Size(255, 20);
            this.chkRedeRemota.TabIndex = 0;
            this.chkRedeRemota.Text = "Habilitar rede remota para os REPs";
            this.chkRedeRemota.UseVisualStyleBackColor = true;
            this.chkRedeRemota.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkRedeRemota_MouseDown);
            // 
            // frmConfiguracoesGeraisCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(486, 459);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbHorVerao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmConfiguracoesGeraisCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configurações Gerais";
            this.Load += new System.EventHandler(this.frmConfiguracoesGeraisCadastro_Load);
            this.grbHorVerao.ResumeLayout(false);
            this.grbHorVerao.PerformLayout();
            this.grbTempoStatusPapel.ResumeLayout(false);
            this.grbTempoStatusPapel.PerformLayout();
            this.grbSelecaoMaquina.ResumeLayout(false);
            this.grbSelecaoMaquina.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Btn Evento
        /// </summary>
        public System.Windows.Forms.Button btnEvento;

        /// <summary>
        /// Btn Cancelar
        /// </summary>
        public System.Windows.Forms.Button btnCancelar;

        /// <summary>
        /// GRB Hor Verao
        /// </summary>
        private System.Windows.Forms.GroupBox grbHorVerao;

        /// <summary>
        /// Chk Grupos Empregados
        /// </summary>
        private System.Windows.Forms.CheckBox chkGruposEmpregados;

        /// <summary>
        /// Chk Rede Remota
        /// </summary>
        private System.Windows.Forms.CheckBox chkRedeRemota;

        /// <summary>
        /// TTip Informacoes do Tooltip
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipInformation;

        /// <summary>
        /// Check box Servidor.
        /// </summary>
        private System.Windows.Forms.CheckBox chkServidor;

        /// <summary>
        /// GrbSelecaoMaquina
        /// </summary>
        private System.Windows.Forms.GroupBox grbSelecaoMaquina;

        /// <summary>
        /// Textbox para nome da maquina servidor
        /// </summary>
        private System.Windows.Forms.TextBox txtOutraMaq;

        /// <summary>
        /// Radio para utilizacao de outra maquina
        /// </summary>
        private System.Windows.Forms.RadioButton rbOutraMaq;

        /// <summary>
        /// Radio para Utilizacao da maquina local
        /// </summary>
        private System.Windows.Forms.RadioButton rbNestaMaq;
        private System.Windows.Forms.CheckBox chkVerificarStatusPapel;
        private System.Windows.Forms.GroupBox grbTempoStatusPapel;
        private System.Windows.Forms.Label lblTempoStatusPapel;
        private System.Windows.Forms.Label lblSegundos;
        private System.Windows.Forms.ComboBox cboTempoStatusPapel;
        private System.Windows.Forms.CheckBox chkValidarPis;
        private System.Windows.Forms.CheckBox chkFormWiegandDec;
        private System.Windows.Forms.CheckBox chkHabilitaLog;
        private System.Windows.Forms.CheckBox chkDuasDigitais;
    }
}
