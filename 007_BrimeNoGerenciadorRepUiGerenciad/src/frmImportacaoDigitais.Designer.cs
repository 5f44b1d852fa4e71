namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmImportacaoDigitais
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportacaoDigitais));
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblCaminhoVal = new System.Windows.Forms.Label();
            this.lblCaminho = new System.Windows.Forms.Label();
            this.btnCarregar = new System.Windows.Forms.Button();
            this.lblProduto = new System.Windows.Forms.Label();
            this.cboMainEmpregador = new System.Windows.Forms.ComboBox();
            this.lblMainEmpregador = new System.Windows.Forms.Label();
            this.cboProduto = new System.Windows.Forms.ComboBox();
            this.btnLocalizarBase = new System.Windows.Forms.Button();
            this.gbrBaseProduto = new System.Windows.Forms.GroupBox();
            this.dgvDigBaseProduto = new System.Windows.Forms.DataGridView();
            this.checkSelecao = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaminho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formatoStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuGridBancoDados = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selecionarTodosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deselecionarTodosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.invertirSeleçãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.grbFiltro = new System.Windows.Forms.GroupBox();
            this.cboBiometria = new System.Windows.Forms.ComboBox();
            this.lblBiometria = new System.Windows.Forms.Label();
            this.btnImportar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.lblQtdImportadasTXT = new System.Windows.Forms.Label();
            this.lblQtdImportadas = new System.Windows.Forms.Label();
            this.gbrBaseProduto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDigBaseProduto)).BeginInit();
            this.contextMenuGridBancoDados.SuspendLayout();
            this.grbFiltro.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfdDialog
            // 
            this.sfdDialog.OverwritePrompt = false;
            // 
            // lblCaminhoVal
            // 
            this.lblCaminhoVal.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCaminhoVal.Location = new System.Drawing.Point(110, 115);
            this.lblCaminhoVal.Name = "lblCaminhoVal";
            this.lblCaminhoVal.Size = new System.Drawing.Size(545, 16);
            this.lblCaminhoVal.TabIndex = 15;
            this.lblCaminhoVal.Text = "caminho";
            // 
            // lblCaminho
            // 
            this.lblCaminho.AutoSize = true;
            this.lblCaminho.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCaminho.Location = new System.Drawing.Point(19, 115);
            this.lblCaminho.Name = "lblCaminho";
            this.lblCaminho.Size = new System.Drawing.Size(69, 16);
            this.lblCaminho.TabIndex = 14;
            this.lblCaminho.Text = "Caminho:";
            // 
            // btnCarregar
            // 
            this.btnCarregar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCarregar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCarregar.FlatAppearance.BorderSize = 0;
            this.btnCarregar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCarregar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCarregar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCarregar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCarregar.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnCarregar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCarregar.Location = new System.Drawing.Point(127, 502);
            this.btnCarregar.Name = "btnCarregar";
            this.btnCarregar.Size = new System.Drawing.Size(106, 24);
            this.btnCarregar.TabIndex = 10;
            this.btnCarregar.Text = "&Carregar";
            this.btnCarregar.UseVisualStyleBackColor = true;
            this.btnCarregar.Click += new System.EventHandler(this.btnCarregar_Click);
            // 
            // lblProduto
            // 
            this.lblProduto.AutoSize = true;
            this.lblProduto.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblProduto.Location = new System.Drawing.Point(19, 56);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.Size = new System.Drawing.Size(65, 16);
            this.lblProduto.TabIndex = 13;
            this.lblProduto.Text = "Produto:";
            // 
            // cboMainEmpregador
            // 
            this.cboMainEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainEmpregador.FormattingEnabled = true;
            this.cboMainEmpregador.Location = new System.Drawing.Point(113, 19);
            this.cboMainEmpregador.Name = "cboMainEmpregador";
            this.cboMainEmpregador.Size = new System.Drawing.Size(547, 26);
            this.cboMainEmpregador.TabIndex = 12;
            // 
            // lblMainEmpregador
            // 
            this.lblMainEmpregador.AutoSize = true;
            this.lblMainEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblMainEmpregador.Location = new System.Drawing.Point(19, 22);
            this.lblMainEmpregador.Name = "lblMainEmpregador";
            this.lblMainEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblMainEmpregador.TabIndex = 11;
            this.lblMainEmpregador.Text = "Empregador:";
            // 
            // cboProduto
            // 
            this.cboProduto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduto.FormattingEnabled = true;
            this.cboProduto.Items.AddRange(new object[] {
            "Gerenciador de Inners",
            "Gerenciador Inner Pro"});
            this.cboProduto.Location = new System.Drawing.Point(113, 51);
            this.cboProduto.Name = "cboProduto";
            this.cboProduto.Size = new System.Drawing.Size(547, 26);
            this.cboProduto.TabIndex = 9;
            this.cboProduto.SelectedIndexChanged += new System.EventHandler(this.cboProduto_SelectedIndexChanged);
            // 
            // btnLocalizarBase
            // 
            this.btnLocalizarBase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLocalizarBase.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnLocalizarBase.FlatAppearance.BorderSize = 0;
            this.btnLocalizarBase.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnLocalizarBase.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnLocalizarBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocalizarBase.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnLocalizarBase.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnLocalizarBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLocalizarBase.Location = new System.Drawing.Point(15, 502);
            this.btnLocalizarBase.Name = "btnLocalizarBase";
            this.btnLocalizarBase.Size = new System.Drawing.Size(106, 24);
            this.btnLocalizarBase.TabIndex = 8;
            this.btnLocalizarBase.Text = "&Localizar ";
            this.btnLocalizarBase.UseVisualStyleBackColor = true;
            this.btnLocalizarBase.Click += new System.EventHandler(this.btnLocalizarBase_Click);
            // 
            // gbrBaseProduto
            // 
            this.gbrBaseProduto.Controls.Add(this.dgvDigBaseProduto);
            this.gbrBaseProduto.Location = new System.Drawing.Point(14, 147);
            this.gbrBaseProduto.Name = "gbrBaseProduto";
            this.gbrBaseProduto.Size = new System.Drawing.Size(667, 329);
            this.gbrBaseProduto.TabIndex = 1;
            this.gbrBaseProduto.TabStop = false;
            // 
            // dgvDigBaseProduto
            // 
            this.dgvDigBaseProduto.AllowUserToAddRows = false;
            this.dgvDigBaseProduto.AllowUserToDeleteRows = false;
            this.dgvDigBaseProduto.AllowUserToResizeColumns = false;
            this.dgvDigBaseProduto.AllowUserToResizeRows = false;
            this.dgvDigBaseProduto.BackgroundColor = System.Drawing.Color.White;
            this.dgvDigBaseProduto.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDigBaseProduto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDigBaseProduto.ColumnHeadersHeight = 60;
            this.dgvDigBaseProduto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDigBaseProduto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkSelecao,
            this.colId,
            this.colCaminho,
            this.formatoStr,
            this.colFormato,
            this.status});
            this.dgvDigBaseProduto.ContextMenuStrip = this.contextMenuGridBancoDados;
            this.dgvDigBaseProduto.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDigBaseProduto.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDigBaseProduto.EnableHeadersVisualStyles = false;
            this.dgvDigBaseProduto.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvDigBaseProduto.Location = new System.Drawing.Point(6, 14);
            this.dgvDigBaseProduto.MultiSelect = false;
            this.dgvDigBaseProduto.Name = "dgvDigBaseProduto";
            this.dgvDigBaseProduto.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDigBaseProduto.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDigBaseProduto.RowHeadersWidth = 25;
            this.dgvDigBaseProduto.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvDigBaseProduto.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDigBaseProduto.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDigBaseProduto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvDigBaseProduto.Size = new System.Drawing.Size(655, 304);
            this.dgvDigBaseProduto.TabIndex = 7;
            // 
            // checkSelecao
            // 
            this.checkSelecao.DataPropertyName = "Selecionado";
            this.checkSelecao.HeaderText = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgVazia;
            this.checkSelecao.Name = "checkSelecao";
            this.checkSelecao.Width = 20;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "IdBiometrico";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colId.DefaultCellStyle = dataGridViewCellStyle5;
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            // 
            // colCaminho
            // 
            this.colCaminho.DataPropertyName = "IdBiometrico";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCaminho.DefaultCellStyle = dataGridViewCellStyle6;
            this.colCaminho.HeaderText = "Cartão/Matrícula";
            this.colCaminho.Name = "colCaminho";
            this.colCaminho.ReadOnly = true;
            this.colCaminho.Width = 170;
            // 
            // formatoStr
            // 
            this.formatoStr.HeaderText = "Formato";
            this.formatoStr.Name = "formatoStr";
            this.formatoStr.ReadOnly = true;
            this.formatoStr.Width = 170;
            // 
            // colFormato
            // 
            this.colFormato.DataPropertyName = "TipoTemplate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFormato.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFormato.HeaderText = "Formato";
            this.colFormato.Name = "colFormato";
            this.colFormato.ReadOnly = true;
            this.colFormato.Visible = false;
            this.colFormato.Width = 130;
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Width = 265;
            // 
            // contextMenuGridBancoDados
            // 
            this.contextMenuGridBancoDados.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selecionarTodosToolStripMenuItem1,
            this.deselecionarTodosToolStripMenuItem1,
            this.invertirSeleçãoToolStripMenuItem1});
            this.contextMenuGridBancoDados.Name = "contextMenuGridBancoDados";
            this.contextMenuGridBancoDados.Size = new System.Drawing.Size(164, 70);
            // 
            // selecionarTodosToolStripMenuItem1
            // 
            this.selecionarTodosToolStripMenuItem1.Name = "selecionarTodosToolStripMenuItem1";
            this.selecionarTodosToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.selecionarTodosToolStripMenuItem1.Text = "Selecionar todos";
            this.selecionarTodosToolStripMenuItem1.Click += new System.EventHandler(this.selecionarTodosToolStripMenuItem1_Click);
            // 
            // deselecionarTodosToolStripMenuItem1
            // 
            this.deselecionarTodosToolStripMenuItem1.Name = "deselecionarTodosToolStripMenuItem1";
            this.deselecionarTodosToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.deselecionarTodosToolStripMenuItem1.Text = "Remover seleção";
            this.deselecionarTodosToolStripMenuItem1.Click += new System.EventHandler(this.deselecionarTodosToolStripMenuItem1_Click);
            // 
            // invertirSeleçãoToolStripMenuItem1
            // 
            this.invertirSeleçãoToolStripMenuItem1.Name = "invertirSeleçãoToolStripMenuItem1";
            this.invertirSeleçãoToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.invertirSeleçãoToolStripMenuItem1.Text = "Inverter seleção";
            this.invertirSeleçãoToolStripMenuItem1.Visible = false;
            this.invertirSeleçãoToolStripMenuItem1.Click += new System.EventHandler(this.invertirSeleçãoToolStripMenuItem1_Click);
            // 
            // ofDialog
            // 
            this.ofDialog.Filter = "Bases de dados | *.mdb";
            this.ofDialog.RestoreDirectory = true;
            // 
            // grbFiltro
            // 
            this.grbFiltro.Controls.Add(this.cboBiometria);
            this.grbFiltro.Controls.Add(this.lblBiometria);
            this.grbFiltro.Controls.Add(this.lblCaminhoVal);
            this.grbFiltro.Controls.Add(this.lblCaminho);
            this.grbFiltro.Controls.Add(this.lblProduto);
            this.grbFiltro.Controls.Add(this.cboMainEmpregador);
            this.grbFiltro.Controls.Add(this.lblMainEmpregador);
            this.grbFiltro.Controls.Add(this.cboProduto);
            this.grbFiltro.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbFiltro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFiltro.Location = new System.Drawing.Point(14, 4);
            this.grbFiltro.Margin = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Name = "grbFiltro";
            this.grbFiltro.Padding = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Size = new System.Drawing.Size(667, 136);
            this.grbFiltro.TabIndex = 64;
            this.grbFiltro.TabStop = false;
            this.grbFiltro.Enter += new System.EventHandler(this.grbFiltro_Enter);
            // 
            // cboBiometria
            // 
            this.cboBiometria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBiometria.FormattingEnabled = true;
            this.cboBiometria.Items.AddRange(new object[] {
            "LFD",
            "LC"});
            this.cboBiometria.Location = new System.Drawing.Point(113, 83);
            this.cboBiometria.Name = "cboBiometria";
            this.cboBiometria.Size = new System.Drawing.Size(57, 26);
            this.cboBiometria.TabIndex = 17;
            this.cboBiometria.SelectedIndexChanged += new System.EventHandler(this.cboBiometria_SelectedIndexChanged);
            // 
            // lblBiometria
            // 
            this.lblBiometria.AutoSize = true;
            this.lblBiometria.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblBiometria.Location = new System.Drawing.Point(19, 88);
            this.lblBiometria.Name = "lblBiometria";
            this.lblBiometria.Size = new System.Drawing.Size(74, 16);
            this.lblBiometria.TabIndex = 16;
            this.lblBiometria.Text = "Biometria:";
            // 
            // btnImportar
            // 
            this.btnImportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnImportar.FlatAppearance.BorderSize = 0;
            this.btnImportar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnImportar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnImportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnImportar.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnImportar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImportar.Location = new System.Drawing.Point(239, 502);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(106, 24);
            this.btnImportar.TabIndex = 66;
            this.btnImportar.Text = "&Importar";
            this.btnImportar.UseVisualStyleBackColor = true;
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            this.btnImportar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnImportar_KeyUp);
            // 
            // btnSair
            // 
            this.btnSair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnSair.FlatAppearance.BorderSize = 0;
            this.btnSair.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnSair.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnSair.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnSair.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSair.Location = new System.Drawing.Point(585, 501);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(106, 24);
            this.btnSair.TabIndex = 67;
            this.btnSair.Text = "&Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // lblQtdImportadasTXT
            // 
            this.lblQtdImportadasTXT.AutoSize = true;
            this.lblQtdImportadasTXT.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblQtdImportadasTXT.Location = new System.Drawing.Point(179, 482);
            this.lblQtdImportadasTXT.Name = "lblQtdImportadasTXT";
            this.lblQtdImportadasTXT.Size = new System.Drawing.Size(81, 16);
            this.lblQtdImportadasTXT.TabIndex = 17;
            this.lblQtdImportadasTXT.Text = "quantidade";
            this.lblQtdImportadasTXT.Visible = false;
            // 
            // lblQtdImportadas
            // 
            this.lblQtdImportadas.AutoSize = true;
            this.lblQtdImportadas.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblQtdImportadas.Location = new System.Drawing.Point(12, 482);
            this.lblQtdImportadas.Name = "lblQtdImportadas";
            this.lblQtdImportadas.Size = new System.Drawing.Size(161, 16);
            this.lblQtdImportadas.TabIndex = 16;
            this.lblQtdImportadas.Text = "Quantidade Importada:";
            this.lblQtdImportadas.Visible = false;
            // 
            // frmImportacaoDigitais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(694, 531);
            this.ControlBox = false;
            this.Controls.Add(this.lblQtdImportadasTXT);
            this.Controls.Add(this.grbFiltro);
            this.Controls.Add(this.lblQtdImportadas);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.gbrBaseProduto);
            this.Controls.Add(this.btnImportar);
            this.Controls.Add(this.btnLocalizarBase);
            this.Controls.Add(this.btnCarregar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(UIValidacoes.CarregarIcon())));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmImportacaoDigitais";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importação de Digitais";
            this.Load += new System.EventHandler(this.frmImportacaoDigitais_Load);
            this.gbrBaseProduto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDigBaseProduto)).EndInit();
            this.contextMenuGridBancoDados.ResumeLayout(false);
            this.grbFiltro.ResumeLayout(false);
            this.grbFiltro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog sfdDialog;
        private System.Windows.Forms.GroupBox gbrBaseProduto;
        private System.Windows.Forms.OpenFileDialog ofDialog;
        private System.Windows.Forms.Button btnLocalizarBase;
        private System.Windows.Forms.ComboBox cboProduto;
        private System.Windows.Forms.Button btnCarregar;
        private System.Windows.Forms.Label lblProduto;
        private System.Windows.Forms.ComboBox cboMainEmpregador;
        private System.Windows.Forms.Label lblMainEmpregador;
        private System.Windows.Forms.Label lblCaminhoVal;
        private System.Windows.Forms.Label lblCaminho;
        private System.Windows.Forms.DataGridView dgvDigBaseProduto;
        private System.Windows.Forms.GroupBox grbFiltro;
        private System.Windows.Forms.ContextMenuStrip contextMenuGridBancoDados;
        private System.Windows.Forms.ToolStripMenuItem selecionarTodosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deselecionarTodosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem invertirSeleçãoToolStripMenuItem1;
        private System.Windows.Forms.Button btnImportar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label lblQtdImportadasTXT;
        private System.Windows.Forms.Label lblQtdImportadas;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkSelecao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaminho;
        private System.Windows.Forms.DataGridViewTextBoxColumn formatoStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormato;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.Label lblBiometria;
        private System.Windows.Forms.ComboBox cboBiometria;
    }
}
