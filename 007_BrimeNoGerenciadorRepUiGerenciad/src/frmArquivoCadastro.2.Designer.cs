namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmArquivoCadastro
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
        private System.IO.FileStream _fs;        
        private Mensagem _mensagem;
        private System.Windows.Forms.DialogResult _result;
        private string _razaoSocial;
        private int _idEmpregador;
        private BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete _arquivoEnt
                                            = new BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete();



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArquivoCadastro));
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbFormatoArq = new System.Windows.Forms.GroupBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.grpLocalArq = new System.Windows.Forms.GroupBox();
            this.chkHabilitarEdicao = new System.Windows.Forms.CheckBox();
            this.chkAdicionarData = new System.Windows.Forms.CheckBox();
            this.btnProcurarLocal = new System.Windows.Forms.Button();
            this.txtCaminho = new System.Windows.Forms.TextBox();
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grbTipoArq = new System.Windows.Forms.GroupBox();
            this.txtMascara = new System.Windows.Forms.TextBox();
            this.btnCustom = new System.Windows.Forms.Button();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.rbAFD = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPeriodoNdias = new System.Windows.Forms.Label();
            this.nudPeriodoN = new System.Windows.Forms.NumericUpDown();
            this.rbPeriodo180 = new System.Windows.Forms.RadioButton();
            this.rbPeriodoN = new System.Windows.Forms.RadioButton();
            this.rbPeriodo30 = new System.Windows.Forms.RadioButton();
            this.rbPeriodoCompleto = new System.Windows.Forms.RadioButton();
            this.grbFormatoArq.SuspendLayout();
            this.grpLocalArq.SuspendLayout();
            this.grbTipoArq.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriodoN)).BeginInit();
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
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(309, 427);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(100, 23);
            this.btnEvento.TabIndex = 15;
            this.btnEvento.Text = "&Incluir";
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
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(431, 427);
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
            this.grbFormatoArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.cboRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRep.FormattingEnabled = true;
            this.cboRep.Location = new System.Drawing.Point(27, 25);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(473, 24);
            this.cboRep.TabIndex = 11;
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.AutoSize = true;
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblEmpregador.Location = new System.Drawing.Point(12, 21);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 60;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // grpLocalArq
            // 
            this.grpLocalArq.Controls.Add(this.chkHabilitarEdicao);
            this.grpLocalArq.Controls.Add(this.chkAdicionarData);
            this.grpLocalArq.Controls.Add(this.btnProcurarLocal);
            this.grpLocalArq.Controls.Add(this.txtCaminho);
            this.grpLocalArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLocalArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpLocalArq.Location = new System.Drawing.Point(12, 315);
            this.grpLocalArq.Name = "grpLocalArq";
            this.grpLocalArq.Size = new System.Drawing.Size(525, 106);
            this.grpLocalArq.TabIndex = 62;
            this.grpLocalArq.TabStop = false;
            this.grpLocalArq.Text = "Arquivo ";
            // 
            // chkHabilitarEdicao
            // 
            this.chkHabilitarEdicao.AutoSize = true;
            this.chkHabilitarEdicao.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHabilitarEdicao.Location = new System.Drawing.Point(24, 52);
            this.chkHabilitarEdicao.Name = "chkHabilitarEdicao";
            this.chkHabilitarEdicao.Size = new System.Drawing.Size(282, 20);
            this.chkHabilitarEdicao.TabIndex = 3;
            this.chkHabilitarEdicao.Text = "Habilitar edição do caminho do arquivo";
            this.chkHabilitarEdicao.UseVisualStyleBackColor = true;
            this.chkHabilitarEdicao.CheckedChanged += new System.EventHandler(this.chkHabilitarEdicao_CheckedChanged);
            // 
            // chkAdicionarData
            // 
            this.chkAdicionarData.AutoSize = true;
            this.chkAdicionarData.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdicionarData.Location = new System.Drawing.Point(24, 78);
            this.chkAdicionarData.Name = "chkAdicionarData";
            this.chkAdicionarData.Size = new System.Drawing.Size(257, 20);
            this.chkAdicionarData.TabIndex = 2;
            this.chkAdicionarData.Text = "Adicionar data ao nome do arquivo";
            this.chkAdicionarData.UseVisualStyleBackColor = true;            
            // 
            // btnProcurarLocal
            // 
            this.btnProcurarLocal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcurarLocal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatAppearance.BorderSize = 0;
            this.btnProcurarLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcurarLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcurarLocal.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnProcurarLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnProcurarLocal.Location = new System.Drawing.Point(405, 22);
            this.btnProcurarLocal.Name = "btnProcurarLocal";
            this.btnProcurarLocal.Size = new System.Drawing.Size(92, 30);
            this.btnProcurarLocal.TabIndex = 1;
            this.btnProcurarLocal.Text = "...";
            this.btnProcurarLocal.UseVisualStyleBackColor = false;
            this.btnProcurarLocal.Click += new System.EventHandler(this.btnProcurarLocal_Click);            
            // 
            // txtCaminho
            // 
            this.txtCaminho.BackColor = System.Drawing.Color.White;
            this.txtCaminho.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaminho.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCaminho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaminho.Location = new System.Drawing.Point(24, 24);
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.ReadOnly = true;
            this.txtCaminho.Size = new System.Drawing.Size(375, 22);
            this.txtCaminho.TabIndex = 0;
            // 
            // sfdDialog
            // 
            this.sfdDialog.OverwritePrompt = false;
            this.sfdDialog.RestoreDirectory = true;
            // 
            // grbTipoArq
            // 
            this.grbTipoArq.Controls.Add(this.txtMascara);
            this.grbTipoArq.Controls.Add(this.btnCustom);
            this.grbTipoArq.Controls.Add(this.rbCustom);
            this.grbTipoArq.Controls.Add(this.rbAFD);
            this.grbTipoArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbTipoArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbTipoArq.Location = new System.Drawing.Point(12, 119);
            this.grbTipoArq.Name = "grbTipoArq";
            this.grbTipoArq.Size = new System.Drawing.Size(522, 110);
            this.grbTipoArq.TabIndex = 63;
            this.grbTipoArq.TabStop = false;
            this.grbTipoArq.Text = "Tipo Arquivo ";
            // 
            // txtMascara
            // 
            this.txtMascara.BackColor = System.Drawing.SystemColors.Control;
            this.txtMascara.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMascara.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMascara.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.txtMascara.Location = new System.Drawing.Point(6, 53);
            this.txtMascara.MaxLength = 255;
            this.txtMascara.Multiline = true;
            this.txtMascara.Name = "txtMascara";
            this.txtMascara.ReadOnly = true;
            this.txtMascara.ShortcutsEnabled = false;
            this.txtMascara.Size = new System.Drawing.Size(510, 47);
            this.txtMascara.TabIndex = 3;
            this.txtMascara.Text = "{SSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPP};";
            this.txtMascara.Visible = false;
            // 
            // btnCustom
            // 
            this.btnCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustom.Enabled = false;
            this.btnCustom.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.FlatAppearance.BorderSize = 0;
            this.btnCustom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCustom.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCustom.Location = new System.Drawing.Point(405, 22);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new System.Drawing.Size(92, 30);
            this.btnCustom.TabIndex = 2;
            this.btnCustom.Text = "...";
            this.btnCustom.UseVisualStyleBackColor = false;
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);            
            // 
            // rbCustom
            // 
            this.rbCustom.AutoSize = true;
            this.rbCustom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCustom.Location = new System.Drawing.Point(258, 27);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new System.Drawing.Size(109, 20);
            this.rbCustom.TabIndex = 1;
            this.rbCustom.TabStop = true;
            this.rbCustom.Text = "Customizado";
            this.rbCustom.UseVisualStyleBackColor = true;
            this.rbCustom.CheckedChanged += new System.EventHandler(this.rbCustom_CheckedChanged);
            // 
            // rbAFD
            // 
            this.rbAFD.AutoSize = true;
            this.rbAFD.Checked = true;
            this.rbAFD.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAFD.Location = new System.Drawing.Point(91, 27);
            this.rbAFD.Name = "rbAFD";
            this.rbAFD.Size = new System.Drawing.Size(52, 20);
            this.rbAFD.TabIndex = 0;
            this.rbAFD.TabStop = true;
            this.rbAFD.Text = "AFD";
            this.rbAFD.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPeriodoNdias);
            this.groupBox1.Controls.Add(this.nudPeriodoN);
            this.groupBox1.Controls.Add(this.rbPeriodo180);
            this.groupBox1.Controls.Add(this.rbPeriodoN);
            this.groupBox1.Controls.Add(this.rbPeriodo30);
            this.groupBox1.Controls.Add(this.rbPeriodoCompleto);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.groupBox1.Location = new System.Drawing.Point(12, 235);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 74);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Período";
            // 
            // lblPeriodoNdias
            // 
            this.lblPeriodoNdias.AutoSize = true;
            this.lblPeriodoNdias.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodoNdias.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblPeriodoNdias.Location = new System.Drawing.Point(162, 50);
            this.lblPeriodoNdias.Name = "lblPeriodoNdias";
            this.lblPeriodoNdias.Size = new System.Drawing.Size(46, 16);
            this.lblPeriodoNdias.TabIndex = 64;
            this.lblPeriodoNdias.Text = "dia(s)";
            // 
            // nudPeriodoN
            // 
            this.nudPeriodoN.Enabled = false;
            this.nudPeriodoN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPeriodoN.Location = new System.Drawing.Point(105, 46);
            this.nudPeriodoN.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudPeriodoN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPeriodoN.Name = "nudPeriodoN";
            this.nudPeriodoN.Size = new System.Drawing.Size(51, 23);
            this.nudPeriodoN.TabIndex = 5;
            this.nudPeriodoN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbPeriodo180
            // 
            this.rbPeriodo180.AutoSize = true;
            this.rbPeriodo180.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPeriodo180.Location = new System.Drawing.Point(364, 25);
            this.rbPeriodo180.Name = "rbPeriodo180";
            this.rbPeriodo180.Size = new System.Drawing.Size(133, 20);
            this.rbPeriodo180.TabIndex = 4;
            this.rbPeriodo180.Text = "Últimos 180 dias";
            this.rbPeriodo180.UseVisualStyleBackColor = true;
            // 
            // rbPeriodoN
            // 
            this.rbPeriodoN.AutoSize = true;
            this.rbPeriodoN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPeriodoN.Location = new System.Drawing.Point(21, 48);
            this.rbPeriodoN.Name = "rbPeriodoN";
            this.rbPeriodoN.Size = new System.Drawing.Size(85, 20);
            this.rbPeriodoN.TabIndex = 3;
            this.rbPeriodoN.Text = "Último(s)";
            this.rbPeriodoN.UseVisualStyleBackColor = true;
            this.rbPeriodoN.CheckedChanged += new System.EventHandler(this.rbPeriodoN_CheckedChanged);
            // 
            // rbPeriodo30
            // 
            this.rbPeriodo30.AutoSize = true;
            this.rbPeriodo30.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPeriodo30.Location = new System.Drawing.Point(178, 25);
            this.rbPeriodo30.Name = "rbPeriodo30";
            this.rbPeriodo30.Size = new System.Drawing.Size(125, 20);
            this.rbPeriodo30.TabIndex = 2;
            this.rbPeriodo30.Text = "Últimos 30 dias";
            this.rbPeriodo30.UseVisualStyleBackColor = true;
            // 
            // rbPeriodoCompleto
            // 
            this.rbPeriodoCompleto.AutoSize = true;
            this.rbPeriodoCompleto.Checked = true;
            this.rbPeriodoCompleto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPeriodoCompleto.Location = new System.Drawing.Point(21, 25);
            this.rbPeriodoCompleto.Name = "rbPeriodoCompleto";
            this.rbPeriodoCompleto.Size = new System.Drawing.Size(87, 20);
            this.rbPeriodoCompleto.TabIndex = 1;
            this.rbPeriodoCompleto.TabStop = true;
            this.rbPeriodoCompleto.Text = "Completo";
            this.rbPeriodoCompleto.UseVisualStyleBackColor = true;
            // 
            // frmArquivoCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(547, 467);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbTipoArq);
            this.Controls.Add(this.grpLocalArq);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.Controls.Add(this.lblEmpregador);
            this.Controls.Add(this.grbFormatoArq);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmArquivoCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro Arquivos";
            this.Load += new System.EventHandler(this.frmArquivoCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmArquivoCadastro_KeyUp);
            this.grbFormatoArq.ResumeLayout(false);
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.grbTipoArq.ResumeLayout(false);
            this.grbTipoArq.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriodoN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }        
        #endregion

        private System.Windows.Forms.GroupBox grbFormatoArq;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.GroupBox grpLocalArq;
        private System.Windows.Forms.Button btnProcurarLocal;
        public System.Windows.Forms.TextBox txtCaminho;
        private System.Windows.Forms.SaveFileDialog sfdDialog;
        private System.Windows.Forms.ComboBox cboRep;
        private System.Windows.Forms.FolderBrowserDialog fbDialog;
        private System.Windows.Forms.GroupBox grbTipoArq;
        private System.Windows.Forms.RadioButton rbAFD;
        private System.Windows.Forms.RadioButton rbCustom;
        private System.Windows.Forms.Button btnCustom;
        private System.Windows.Forms.TextBox txtMascara;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nudPeriodoN;
        private System.Windows.Forms.RadioButton rbPeriodo180;
        private System.Windows.Forms.RadioButton rbPeriodoN;
        private System.Windows.Forms.RadioButton rbPeriodo30;
        private System.Windows.Forms.RadioButton rbPeriodoCompleto;
        private System.Windows.Forms.Label lblPeriodoNdias;
        private System.Windows.Forms.CheckBox chkAdicionarData;
        private System.Windows.Forms.CheckBox chkHabilitarEdicao;
    }
}
