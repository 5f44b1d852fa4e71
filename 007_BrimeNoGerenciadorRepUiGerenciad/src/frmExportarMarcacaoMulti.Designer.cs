namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmExportarMarcacaoMulti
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportarMarcacaoMulti));
            this.grbFormatoArq = new System.Windows.Forms.GroupBox();
            this.btnCustomizado = new System.Windows.Forms.Button();
            this.rdbCustomizado = new System.Windows.Forms.RadioButton();
            this.grpLocalArq = new System.Windows.Forms.GroupBox();
            this.txtCaminho = new System.Windows.Forms.TextBox();
            this.btnProcurarLocal = new System.Windows.Forms.Button();
            this.rdbTopPontoCripto = new System.Windows.Forms.RadioButton();
            this.chkTodosCartoes = new System.Windows.Forms.CheckBox();
            this.chkSemIntervalo = new System.Windows.Forms.CheckBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.txtCartao = new System.Windows.Forms.TextBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblCartao = new System.Windows.Forms.Label();
            this.tmpDataAte = new System.Windows.Forms.DateTimePicker();
            this.grbFiltro = new System.Windows.Forms.GroupBox();
            this.chkTodosRep = new System.Windows.Forms.CheckBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.lblRep = new System.Windows.Forms.Label();
            this.cboMainEmpregador = new System.Windows.Forms.ComboBox();
            this.lblMainEmpregador = new System.Windows.Forms.Label();
            this.lblAte = new System.Windows.Forms.Label();
            this.tmpDataDe = new System.Windows.Forms.DateTimePicker();
            this.lblDe = new System.Windows.Forms.Label();
            this.grbFormatoArq.SuspendLayout();
            this.grpLocalArq.SuspendLayout();
            this.grbFiltro.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFormatoArq
            // 
            this.grbFormatoArq.Controls.Add(this.btnCustomizado);
            this.grbFormatoArq.Controls.Add(this.rdbCustomizado);
            this.grbFormatoArq.Controls.Add(this.grpLocalArq);
            this.grbFormatoArq.Controls.Add(this.rdbTopPontoCripto);
            this.grbFormatoArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbFormatoArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFormatoArq.Location = new System.Drawing.Point(14, 310);
            this.grbFormatoArq.Margin = new System.Windows.Forms.Padding(4);
            this.grbFormatoArq.Name = "grbFormatoArq";
            this.grbFormatoArq.Padding = new System.Windows.Forms.Padding(4);
            this.grbFormatoArq.Size = new System.Drawing.Size(657, 176);
            this.grbFormatoArq.TabIndex = 65;
            this.grbFormatoArq.TabStop = false;
            this.grbFormatoArq.Text = "Opções de exportação";
            // 
            // btnCustomizado
            // 
            this.btnCustomizado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustomizado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCustomizado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustomizado.Enabled = false;
            this.btnCustomizado.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustomizado.FlatAppearance.BorderSize = 0;
            this.btnCustomizado.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustomizado.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustomizado.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustomizado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustomizado.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCustomizado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCustomizado.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomizado.Image")));
            this.btnCustomizado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCustomizado.Location = new System.Drawing.Point(529, 33);
            this.btnCustomizado.Margin = new System.Windows.Forms.Padding(4);
            this.btnCustomizado.Name = "btnCustomizado";
            this.btnCustomizado.Size = new System.Drawing.Size(93, 37);
            this.btnCustomizado.TabIndex = 64;
            this.btnCustomizado.Text = "...";
            this.btnCustomizado.UseVisualStyleBackColor = false;
            this.btnCustomizado.Click += new System.EventHandler(this.btnCustomizado_Click);
            // 
            // rdbCustomizado
            // 
            this.rdbCustomizado.AutoSize = true;
            this.rdbCustomizado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdbCustomizado.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCustomizado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.rdbCustomizado.Location = new System.Drawing.Point(286, 35);
            this.rdbCustomizado.Margin = new System.Windows.Forms.Padding(4);
            this.rdbCustomizado.Name = "rdbCustomizado";
            this.rdbCustomizado.Size = new System.Drawing.Size(109, 20);
            this.rdbCustomizado.TabIndex = 10;
            this.rdbCustomizado.Text = "&Customizado";
            this.rdbCustomizado.UseVisualStyleBackColor = true;
            this.rdbCustomizado.Click += new System.EventHandler(this.rdbCustomizado_Click);
            // 
            // grpLocalArq
            // 
            this.grpLocalArq.Controls.Add(this.txtCaminho);
            this.grpLocalArq.Controls.Add(this.btnProcurarLocal);
            this.grpLocalArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLocalArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpLocalArq.Location = new System.Drawing.Point(19, 78);
            this.grpLocalArq.Margin = new System.Windows.Forms.Padding(4);
            this.grpLocalArq.Name = "grpLocalArq";
            this.grpLocalArq.Padding = new System.Windows.Forms.Padding(4);
            this.grpLocalArq.Size = new System.Drawing.Size(619, 73);
            this.grpLocalArq.TabIndex = 57;
            this.grpLocalArq.TabStop = false;
            this.grpLocalArq.Text = "Local de armazenamento";
            // 
            // txtCaminho
            // 
            this.txtCaminho.BackColor = System.Drawing.Color.White;
            this.txtCaminho.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCaminho.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaminho.Location = new System.Drawing.Point(13, 28);
            this.txtCaminho.Margin = new System.Windows.Forms.Padding(4);
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.ReadOnly = true;
            this.txtCaminho.Size = new System.Drawing.Size(448, 23);
            this.txtCaminho.TabIndex = 25;
            // 
            // btnProcurarLocal
            // 
            this.btnProcurarLocal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnProcurarLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcurarLocal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatAppearance.BorderSize = 0;
            this.btnProcurarLocal.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcurarLocal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcurarLocal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnProcurarLocal.Image = ((System.Drawing.Image)(resources.GetObject("btnProcurarLocal.Image")));
            this.btnProcurarLocal.Location = new System.Drawing.Point(497, 24);
            this.btnProcurarLocal.Margin = new System.Windows.Forms.Padding(4);
            this.btnProcurarLocal.Name = "btnProcurarLocal";
            this.btnProcurarLocal.Size = new System.Drawing.Size(113, 32);
            this.btnProcurarLocal.TabIndex = 11;
            this.btnProcurarLocal.Text = "...";
            this.btnProcurarLocal.UseVisualStyleBackColor = false;
            this.btnProcurarLocal.Click += new System.EventHandler(this.btnProcurarLocal_Click);
            // 
            // rdbTopPontoCripto
            // 
            this.rdbTopPontoCripto.AutoSize = true;
            this.rdbTopPontoCripto.Checked = true;
            this.rdbTopPontoCripto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdbTopPontoCripto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbTopPontoCripto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.rdbTopPontoCripto.Location = new System.Drawing.Point(53, 35);
            this.rdbTopPontoCripto.Margin = new System.Windows.Forms.Padding(4);
            this.rdbTopPontoCripto.Name = "rdbTopPontoCripto";
            this.rdbTopPontoCripto.Size = new System.Drawing.Size(133, 20);
            this.rdbTopPontoCripto.TabIndex = 8;
            this.rdbTopPontoCripto.TabStop = true;
            this.rdbTopPontoCripto.Text = "&TopPonto Cripto";
            this.rdbTopPontoCripto.UseVisualStyleBackColor = true;
            this.rdbTopPontoCripto.Click += new System.EventHandler(this.rdbTopPontoCripto_Click);
            // 
            // chkTodosCartoes
            // 
            this.chkTodosCartoes.AutoSize = true;
            this.chkTodosCartoes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkTodosCartoes.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTodosCartoes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.chkTodosCartoes.Location = new System.Drawing.Point(28, 171);
            this.chkTodosCartoes.Margin = new System.Windows.Forms.Padding(4);
            this.chkTodosCartoes.Name = "chkTodosCartoes";
            this.chkTodosCartoes.Size = new System.Drawing.Size(142, 20);
            this.chkTodosCartoes.TabIndex = 0;
            this.chkTodosCartoes.Text = "Todos os cartões";
            this.chkTodosCartoes.UseVisualStyleBackColor = true;
            this.chkTodosCartoes.Click += new System.EventHandler(this.chkTodosCartoes_Click);
            // 
            // chkSemIntervalo
            // 
            this.chkSemIntervalo.AutoSize = true;
            this.chkSemIntervalo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSemIntervalo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.chkSemIntervalo.Location = new System.Drawing.Point(376, 171);
            this.chkSemIntervalo.Margin = new System.Windows.Forms.Padding(4);
            this.chkSemIntervalo.Name = "chkSemIntervalo";
            this.chkSemIntervalo.Size = new System.Drawing.Size(152, 20);
            this.chkSemIntervalo.TabIndex = 4;
            this.chkSemIntervalo.Text = "Sem intervalo data";
            this.chkSemIntervalo.UseVisualStyleBackColor = true;
            this.chkSemIntervalo.Click += new System.EventHandler(this.chkSemIntervalo_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnExportar.FlatAppearance.BorderSize = 0;
            this.btnExportar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnExportar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnExportar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.Location = new System.Drawing.Point(439, 490);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(4);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(122, 32);
            this.btnExportar.TabIndex = 66;
            this.btnExportar.Text = "  &Exportar";
            this.btnExportar.UseVisualStyleBackColor = false;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // sfdDialog
            // 
            this.sfdDialog.OverwritePrompt = false;
            // 
            // txtCartao
            // 
            this.txtCartao.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCartao.Location = new System.Drawing.Point(162, 220);
            this.txtCartao.Margin = new System.Windows.Forms.Padding(4);
            this.txtCartao.MaxLength = 16;
            this.txtCartao.Name = "txtCartao";
            this.txtCartao.Size = new System.Drawing.Size(139, 23);
            this.txtCartao.TabIndex = 1;
            this.txtCartao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCartao_KeyPress);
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
            this.btnCancelar.Location = new System.Drawing.Point(547, 489);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 67;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblCartao
            // 
            this.lblCartao.AutoSize = true;
            this.lblCartao.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCartao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblCartao.Location = new System.Drawing.Point(28, 224);
            this.lblCartao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCartao.Name = "lblCartao";
            this.lblCartao.Size = new System.Drawing.Size(112, 16);
            this.lblCartao.TabIndex = 6;
            this.lblCartao.Text = "Número Cartão:";
            // 
            // tmpDataAte
            // 
            this.tmpDataAte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tmpDataAte.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tmpDataAte.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.tmpDataAte.Location = new System.Drawing.Point(432, 258);
            this.tmpDataAte.Margin = new System.Windows.Forms.Padding(4);
            this.tmpDataAte.Name = "tmpDataAte";
            this.tmpDataAte.Size = new System.Drawing.Size(134, 23);
            this.tmpDataAte.TabIndex = 6;
            // 
            // grbFiltro
            // 
            this.grbFiltro.Controls.Add(this.chkTodosRep);
            this.grbFiltro.Controls.Add(this.cboRep);
            this.grbFiltro.Controls.Add(this.lblRep);
            this.grbFiltro.Controls.Add(this.cboMainEmpregador);
            this.grbFiltro.Controls.Add(this.lblMainEmpregador);
            this.grbFiltro.Controls.Add(this.chkSemIntervalo);
            this.grbFiltro.Controls.Add(this.txtCartao);
            this.grbFiltro.Controls.Add(this.lblCartao);
            this.grbFiltro.Controls.Add(this.tmpDataAte);
            this.grbFiltro.Controls.Add(this.lblAte);
            this.grbFiltro.Controls.Add(this.tmpDataDe);
            this.grbFiltro.Controls.Add(this.lblDe);
            this.grbFiltro.Controls.Add(this.chkTodosCartoes);
            this.grbFiltro.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbFiltro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFiltro.Location = new System.Drawing.Point(14, 9);
            this.grbFiltro.Margin = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Name = "grbFiltro";
            this.grbFiltro.Padding = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Size = new System.Drawing.Size(656, 293);
            this.grbFiltro.TabIndex = 64;
            this.grbFiltro.TabStop = false;
            this.grbFiltro.Text = "Filtro";
            // 
            // chkTodosRep
            // 
            this.chkTodosRep.AutoSize = true;
            this.chkTodosRep.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkTodosRep.Location = new System.Drawing.Point(22, 80);
            this.chkTodosRep.Name = "chkTodosRep";
            this.chkTodosRep.Size = new System.Drawing.Size(223, 20);
            this.chkTodosRep.TabIndex = 11;
            this.chkTodosRep.Text = "Todos os reps do empregador";
            this.chkTodosRep.UseVisualStyleBackColor = true;
            this.chkTodosRep.Click += new System.EventHandler(this.chkTodosRep_Click);
            // 
            // cboRep
            // 
            this.cboRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRep.FormattingEnabled = true;
            this.cboRep.Location = new System.Drawing.Point(249, 122);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(393, 26);
            this.cboRep.TabIndex = 10;
            // 
            // lblRep
            // 
            this.lblRep.AutoSize = true;
            this.lblRep.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblRep.Location = new System.Drawing.Point(19, 122);
            this.lblRep.Name = "lblRep";
            this.lblRep.Size = new System.Drawing.Size(154, 16);
            this.lblRep.TabIndex = 9;
            this.lblRep.Text = "Rep(s) do empregador";
            // 
            // cboMainEmpregador
            // 
            this.cboMainEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainEmpregador.FormattingEnabled = true;
            this.cboMainEmpregador.Location = new System.Drawing.Point(173, 30);
            this.cboMainEmpregador.Name = "cboMainEmpregador";
            this.cboMainEmpregador.Size = new System.Drawing.Size(469, 26);
            this.cboMainEmpregador.TabIndex = 8;
            this.cboMainEmpregador.SelectedIndexChanged += new System.EventHandler(this.cboMainEmpregador_SelectedIndexChanged);
            // 
            // lblMainEmpregador
            // 
            this.lblMainEmpregador.AutoSize = true;
            this.lblMainEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblMainEmpregador.Location = new System.Drawing.Point(16, 33);
            this.lblMainEmpregador.Name = "lblMainEmpregador";
            this.lblMainEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblMainEmpregador.TabIndex = 7;
            this.lblMainEmpregador.Text = "Empregador:";
            // 
            // lblAte
            // 
            this.lblAte.AutoSize = true;
            this.lblAte.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAte.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblAte.Location = new System.Drawing.Point(376, 260);
            this.lblAte.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAte.Name = "lblAte";
            this.lblAte.Size = new System.Drawing.Size(37, 16);
            this.lblAte.TabIndex = 4;
            this.lblAte.Text = "Até:";
            // 
            // tmpDataDe
            // 
            this.tmpDataDe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tmpDataDe.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tmpDataDe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.tmpDataDe.Location = new System.Drawing.Point(432, 218);
            this.tmpDataDe.Margin = new System.Windows.Forms.Padding(4);
            this.tmpDataDe.Name = "tmpDataDe";
            this.tmpDataDe.Size = new System.Drawing.Size(134, 23);
            this.tmpDataDe.TabIndex = 5;
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblDe.Location = new System.Drawing.Point(376, 220);
            this.lblDe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDe.Name = "lblDe";
            this.lblDe.Size = new System.Drawing.Size(31, 16);
            this.lblDe.TabIndex = 2;
            this.lblDe.Text = "De:";
            // 
            // frmExportarMarcacaoMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(685, 526);
            this.Controls.Add(this.grbFormatoArq);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbFiltro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmExportarMarcacaoMulti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exportar Backup de Marcações";
            this.Load += new System.EventHandler(this.frmExportarMarcacao_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmExportarMarcacaoMulti_KeyUp);
            this.grbFormatoArq.ResumeLayout(false);
            this.grbFormatoArq.PerformLayout();
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.grbFiltro.ResumeLayout(false);
            this.grbFiltro.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grbFormatoArq;
        private System.Windows.Forms.Button btnCustomizado;
        private System.Windows.Forms.RadioButton rdbCustomizado;
        private System.Windows.Forms.GroupBox grpLocalArq;
        public System.Windows.Forms.TextBox txtCaminho;
        private System.Windows.Forms.Button btnProcurarLocal;
        private System.Windows.Forms.RadioButton rdbTopPontoCripto;
        private System.Windows.Forms.CheckBox chkTodosCartoes;
        private System.Windows.Forms.CheckBox chkSemIntervalo;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.SaveFileDialog sfdDialog;
        private System.Windows.Forms.TextBox txtCartao;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblCartao;
        private System.Windows.Forms.DateTimePicker tmpDataAte;
        private System.Windows.Forms.GroupBox grbFiltro;
        private System.Windows.Forms.Label lblAte;
        private System.Windows.Forms.DateTimePicker tmpDataDe;
        private System.Windows.Forms.Label lblDe;
        private System.Windows.Forms.ComboBox cboMainEmpregador;
        private System.Windows.Forms.Label lblMainEmpregador;
        private System.Windows.Forms.Label lblRep;
        private System.Windows.Forms.ComboBox cboRep;
        private System.Windows.Forms.CheckBox chkTodosRep;
    }
}
