/*
 * Lays out a form with two checkbox grids, for biometric users in the database and on the Rep,
 * with send, receive and delete buttons and a status panel whose progress bar a 220 ms timer
 * drives.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Util;
#endregion

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates : Form
    {
        #region Delegates

        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        public delegate void UpdateModeloBioCallback(NotificarModeloBIOEventArgs e);

        public delegate void UpdateProgressCallback(NotificarProgressBarEventArgs e);

        #endregion

        #region Enumerators

        private enum TipoGrid
        {
            Rep,
            BancoDados
        }

        /// <summary>
        /// Plain int status values: 1 for processed, 0 for not processed.
        /// </summary>
        private struct TipoStatusTemplatesRecuperados
        {
            public const int Processado = 1;
            public const int NaoProcessado = 0;
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Both grids bind their checkbox column to "Selecionado"; hidden columns still carry the
        /// bound rows' ids and template fields.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManutencaoTemplates));
            this.grbUsuarioBD = new System.Windows.Forms.GroupBox();
            this.dgvTemplatesNoBd = new System.Windows.Forms.DataGridView();
            this.chkSeleciona = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCartao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDColTipoTemplate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDColEmpregadorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDColSenha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDColTemplate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDTemplate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmpregadoId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemplatesId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuGridBancoDados = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selecionarTodosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deselecionarTodosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.invertirSeleçãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selecionarNãoEnviadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExportarTemplate = new System.Windows.Forms.Button();
            this.grbUsuarioTerminal = new System.Windows.Forms.GroupBox();
            this.contextMenuGridT1000 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selecionarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselecionarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertirSeleçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selecionarNãoEnviadosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvTemplatesNoRep = new System.Windows.Forms.DataGridView();
            this.chkSelecionaT1000 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NomeT1000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdBiometria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepEmpregadoId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepTemplatesId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImportarTemplate = new System.Windows.Forms.Button();
            this.btnExcluirTemplate = new System.Windows.Forms.Button();
            this.btnRecuperar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.grbMonitor = new System.Windows.Forms.GroupBox();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.linklblSaibaMais = new System.Windows.Forms.LinkLabel();
            this.timerProgressBar = new System.Windows.Forms.Timer(this.components);
            this.btnAtualizarGridDB = new System.Windows.Forms.Button();
            this.btnExcluirBD = new System.Windows.Forms.Button();
            this.grbUsuarioBD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplatesNoBd)).BeginInit();
            this.contextMenuGridBancoDados.SuspendLayout();
            this.grbUsuarioTerminal.SuspendLayout();
            this.contextMenuGridT1000.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplatesNoRep)).BeginInit();
            this.grbMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbUsuarioBD
            // 
            this.grbUsuarioBD.Controls.Add(this.dgvTemplatesNoBd);
            this.grbUsuarioBD.Location = new System.Drawing.Point(6, 10);
            this.grbUsuarioBD.Name = "grbUsuarioBD";
            this.grbUsuarioBD.Size = new System.Drawing.Size(364, 309);
            this.grbUsuarioBD.TabIndex = 30;
            this.grbUsuarioBD.TabStop = false;
            this.grbUsuarioBD.Text = "Usuários Bio armazenados na base de dados";
            // 
            // dgvTemplatesNoBd
            // 
            this.dgvTemplatesNoBd.AllowUserToAddRows = false;
            this.dgvTemplatesNoBd.AllowUserToDeleteRows = false;
            this.dgvTemplatesNoBd.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTemplatesNoBd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTemplatesNoBd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTemplatesNoBd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSeleciona,
            this.txtNome,
            this.txtCartao,
            this.Stat,
            this.BDColTipoTemplate,
            this.BDColEmpregadorId,
            this.BDColSenha,
            this.BDColTemplate1,
            this.BDTemplate2,
            this.colEmpregadoId,
            this.colTemplatesId});
            this.dgvTemplatesNoBd.ContextMenuStrip = this.contextMenuGridBancoDados;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTemplatesNoBd.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTemplatesNoBd.EnableHeadersVisualStyles = false;
            this.dgvTemplatesNoBd.Location = new System.Drawing.Point(9, 22);
            this.dgvTemplatesNoBd.MultiSelect = false;
            this.dgvTemplatesNoBd.Name = "dgvTemplatesNoBd";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTemplatesNoBd.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTemplatesNoBd.RowHeadersWidth = 25;
            this.dgvTemplatesNoBd.Size = new System.Drawing.Size(349, 278);
            this.dgvTemplatesNoBd.TabIndex = 0;
            this.dgvTemplatesNoBd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTemplatesNoBd_MouseDown);
            // 
            // chkSeleciona
            // 
            this.chkSeleciona.DataPropertyName = "Selecionado";
            this.chkSeleciona.HeaderText = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgVazia;
            this.chkSeleciona.Name = "chkSeleciona";
            this.chkSeleciona.Width = 30;
            // 
            // txtNome
            // 
            this.txtNome.DataPropertyName = "Nome";
            dataGridViewCellStyle5.NullValue = "Nome não cadastrado";
            this.txtNome.DefaultCellStyle = dataGridViewCellStyle5;
            this.txtNome.HeaderText = "Nome";
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            // 
            // txtCartao
            // 
            this.txtCartao.DataPropertyName = "IdBiometria";
            this.txtCartao.HeaderText = "Cartão/Matrícula";
            this.txtCartao.Name = "txtCartao";
            this.txtCartao.ReadOnly = true;
            this.txtCartao.Width = 95;
            // 
            // Stat
            // 
            this.Stat.DataPropertyName = "Status";
            this.Stat.HeaderText = "Status";
            this.Stat.Name = "Stat";
            this.Stat.ReadOnly = true;
            this.Stat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Stat.Width = 75;
            // 
            // BDColTipoTemplate
            // 
            this.BDColTipoTemplate.DataPropertyName = "TipoTemplate";
            this.BDColTipoTemplate.HeaderText = "TipoTemplate";
            this.BDColTipoTemplate.Name = "BDColTipoTemplate";
            this.BDColTipoTemplate.Visible = false;
            // 
            // BDColEmpregadorId
            // 
            this.BDColEmpregadorId.DataPropertyName = "EmpregadorId";
            this.BDColEmpregadorId.HeaderText = "EmpregadoId";
            this.BDColEmpregadorId.Name = "BDColEmpregadorId";
            this.BDColEmpregadorId.Visible = false;
            // 
            // BDColSenha
            // 
            this.BDColSenha.DataPropertyName = "senha";
            this.BDColSenha.HeaderText = "Senha";
            this.BDColSenha.Name = "BDColSenha";
            this.BDColSenha.Visible = false;
            // 
            // BDColTemplate1
            // 
            this.BDColTemplate1.DataPropertyName = "template1";
            this.BDColTemplate1.HeaderText = "Template1";
            this.BDColTemplate1.Name = "BDColTemplate1";
            this.BDColTemplate1.Visible = false;
            // 
            // BDTemplate2
            // 
            this.BDTemplate2.DataPropertyName = "Template2";
            this.BDTemplate2.HeaderText = "Template2";
            this.BDTemplate2.Name = "BDTemplate2";
            this.BDTemplate2.Visible = false;
            // 
            // colEmpregadoId
            // 
            this.colEmpregadoId.DataPropertyName = "EmpregadoId";
            this.colEmpregadoId.HeaderText = "EmpregadoId";
            this.colEmpregadoId.Name = "colEmpregadoId";
            this.colEmpregadoId.Visible = false;
            // 
            // colTemplatesId
            // 
            this.colTemplatesId.DataPropertyName = "TemplatesId";
            this.colTemplatesId.HeaderText = "TemplatesId";
            this.colTemplatesId.Name = "colTemplatesId";
            this.colTemplatesId.Visible = false;
            // 
            // contextMenuGridBancoDados
            // 
            this.contextMenuGridBancoDados.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selecionarTodosToolStripMenuItem1,
            this.deselecionarTodosToolStripMenuItem1,
            this.invertirSeleçãoToolStripMenuItem1,
            this.selecionarNãoEnviadosToolStripMenuItem});
            this.contextMenuGridBancoDados.Name = "contextMenuGridBancoDados";
            this.contextMenuGridBancoDados.Size = new System.Drawing.Size(202, 92);
            // 
            // selecionarTodosToolStripMenuItem1
            // 
            this.selecionarTodosToolStripMenuItem1.Name = "selecionarTodosToolStripMenuItem1";
            this.selecionarTodosToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.selecionarTodosToolStripMenuItem1.Text = "Selecionar todos";
            this.selecionarTodosToolStripMenuItem1.Click += new System.EventHandler(this.selecionarTodosToolStripMenuItem1_Click);
            // 
            // deselecionarTodosToolStripMenuItem1
            // 
            this.deselecionarTodosToolStripMenuItem1.Name = "deselecionarTodosToolStripMenuItem1";
            this.deselecionarTodosToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.deselecionarTodosToolStripMenuItem1.Text = "Remover seleção";
            this.deselecionarTodosToolStripMenuItem1.Click += new System.EventHandler(this.deselecionarTodosToolStripMenuItem1_Click);
            // 
            // invertirSeleçãoToolStripMenuItem1
            // 
            this.invertirSeleçãoToolStripMenuItem1.Name = "invertirSeleçãoToolStripMenuItem1";
            this.invertirSeleçãoToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.invertirSeleçãoToolStripMenuItem1.Text = "Inverter seleção";
            this.invertirSeleçãoToolStripMenuItem1.Click += new System.EventHandler(this.invertirSeleçãoToolStripMenuItem1_Click);
            // 
            // selecionarNãoEnviadosToolStripMenuItem
            // 
            this.selecionarNãoEnviadosToolStripMenuItem.Name = "selecionarNãoEnviadosToolStripMenuItem";
            this.selecionarNãoEnviadosToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.selecionarNãoEnviadosToolStripMenuItem.Text = "Selecionar não enviados";
            this.selecionarNãoEnviadosToolStripMenuItem.Click += new System.EventHandler(this.selecionarNãoEnviadosToolStripMenuItem_Click);
            // 
            // btnExportarTemplate
            // 
            this.btnExportarTemplate.AutoSize = true;
            this.btnExportarTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarTemplate.Location = new System.Drawing.Point(375, 108);
            this.btnExportarTemplate.Name = "btnExportarTemplate";
            this.btnExportarTemplate.Size = new System.Drawing.Size(103, 23);
            this.btnExportarTemplate.TabIndex = 40;
            this.btnExportarTemplate.Text = "E&nviar >>";
            this.btnExportarTemplate.UseVisualStyleBackColor = true;
            this.btnExportarTemplate.Click += new System.EventHandler(this.btnExportarTemplate_Click);
            // 
            // grbUsuarioTerminal
            // 
            this.grbUsuarioTerminal.ContextMenuStrip = this.contextMenuGridT1000;
            this.grbUsuarioTerminal.Controls.Add(this.dgvTemplatesNoRep);
            this.grbUsuarioTerminal.Location = new System.Drawing.Point(482, 10);
            this.grbUsuarioTerminal.Name = "grbUsuarioTerminal";
            this.grbUsuarioTerminal.Size = new System.Drawing.Size(364, 309);
            this.grbUsuarioTerminal.TabIndex = 31;
            this.grbUsuarioTerminal.TabStop = false;
            this.grbUsuarioTerminal.Text = "Usuários Bio armazenados no Rep";
            // 
            // contextMenuGridT1000
            // 
            this.contextMenuGridT1000.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selecionarTodosToolStripMenuItem,
            this.deselecionarTodosToolStripMenuItem,
            this.invertirSeleçãoToolStripMenuItem,
            this.selecionarNãoEnviadosToolStripMenuItem1});
            this.contextMenuGridT1000.Name = "contextMenuGridT1000";
            this.contextMenuGridT1000.Size = new System.Drawing.Size(206, 92);
            // 
            // selecionarTodosToolStripMenuItem
            // 
            this.selecionarTodosToolStripMenuItem.Name = "selecionarTodosToolStripMenuItem";
            this.selecionarTodosToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.selecionarTodosToolStripMenuItem.Text = "Selecionar todos";
            this.selecionarTodosToolStripMenuItem.Click += new System.EventHandler(this.selecionarTodosToolStripMenuItem_Click);
            // 
            // deselecionarTodosToolStripMenuItem
            // 
            this.deselecionarTodosToolStripMenuItem.Name = "deselecionarTodosToolStripMenuItem";
            this.deselecionarTodosToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.deselecionarTodosToolStripMenuItem.Text = "Remover seleção";
            this.deselecionarTodosToolStripMenuItem.Click += new System.EventHandler(this.deselecionarTodosToolStripMenuItem_Click);
            // 
            // invertirSeleçãoToolStripMenuItem
            // 
            this.invertirSeleçãoToolStripMenuItem.Name = "invertirSeleçãoToolStripMenuItem";
            this.invertirSeleçãoToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.invertirSeleçãoToolStripMenuItem.Text = "Inverter seleção";
            this.invertirSeleçãoToolStripMenuItem.Click += new System.EventHandler(this.invertirSeleçãoToolStripMenuItem_Click);
            // 
            // selecionarNãoEnviadosToolStripMenuItem1
            // 
            this.selecionarNãoEnviadosToolStripMenuItem1.Name = "selecionarNãoEnviadosToolStripMenuItem1";
            this.selecionarNãoEnviadosToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
            this.selecionarNãoEnviadosToolStripMenuItem1.Text = "Selecionar não recebidos";
            this.selecionarNãoEnviadosToolStripMenuItem1.Click += new System.EventHandler(this.selecionarNãoEnviadosToolStripMenuItem1_Click);
            // 
            // dgvTemplatesNoRep
            // 
            this.dgvTemplatesNoRep.AllowUserToAddRows = false;
            this.dgvTemplatesNoRep.AllowUserToDeleteRows = false;
            this.dgvTemplatesNoRep.AllowUserToOrderColumns = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTemplatesNoRep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvTemplatesNoRep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTemplatesNoRep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelecionaT1000,
            this.NomeT1000,
            this.IdBiometria,
            this.Status,
            this.colRepEmpregadoId,
            this.colRepTemplatesId});
            this.dgvTemplatesNoRep.ContextMenuStrip = this.contextMenuGridT1000;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTemplatesNoRep.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvTemplatesNoRep.EnableHeadersVisualStyles = false;
            this.dgvTemplatesNoRep.Location = new System.Drawing.Point(8, 22);
            this.dgvTemplatesNoRep.MultiSelect = false;
            this.dgvTemplatesNoRep.Name = "dgvTemplatesNoRep";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTemplatesNoRep.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvTemplatesNoRep.RowHeadersWidth = 25;
            this.dgvTemplatesNoRep.Size = new System.Drawing.Size(349, 278);
            this.dgvTemplatesNoRep.TabIndex = 0;
            this.dgvTemplatesNoRep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvTemplatesNoT1000_MouseDown);
            this.dgvTemplatesNoRep.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTemplatesNoT1000_CellClick);
            // 
            // chkSelecionaT1000
            // 
            this.chkSelecionaT1000.DataPropertyName = "Selecionado";
            this.chkSelecionaT1000.HeaderText = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgVazia;
            this.chkSelecionaT1000.Name = "chkSelecionaT1000";
            this.chkSelecionaT1000.Width = 30;
            // 
            // NomeT1000
            // 
            this.NomeT1000.DataPropertyName = "Nome";
            this.NomeT1000.HeaderText = "Nome";
            this.NomeT1000.Name = "NomeT1000";
            this.NomeT1000.ReadOnly = true;
            // 
            // IdBiometria
            // 
            this.IdBiometria.DataPropertyName = "IdBiometria";
            this.IdBiometria.HeaderText = "Cartão/Matrícula";
            this.IdBiometria.Name = "IdBiometria";
            this.IdBiometria.ReadOnly = true;
            this.IdBiometria.Width = 95;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Status.Width = 75;
            // 
            // colRepEmpregadoId
            // 
            this.colRepEmpregadoId.DataPropertyName = "EmpregadoId";
            this.colRepEmpregadoId.HeaderText = "EmpregadoId";
            this.colRepEmpregadoId.Name = "colRepEmpregadoId";
            this.colRepEmpregadoId.Visible = false;
            // 
            // colRepTemplatesId
            // 
            this.colRepTemplatesId.DataPropertyName = "TemplatesId";
            this.colRepTemplatesId.HeaderText = "TemplatesId";
            this.colRepTemplatesId.Name = "colRepTemplatesId";
            this.colRepTemplatesId.Visible = false;
            // 
            // btnImportarTemplate
            // 
            this.btnImportarTemplate.AutoSize = true;
            this.btnImportarTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportarTemplate.Location = new System.Drawing.Point(374, 188);
            this.btnImportarTemplate.Name = "btnImportarTemplate";
            this.btnImportarTemplate.Size = new System.Drawing.Size(105, 23);
            this.btnImportarTemplate.TabIndex = 39;
            this.btnImportarTemplate.Text = "<<&Receber";
            this.btnImportarTemplate.UseVisualStyleBackColor = true;
            this.btnImportarTemplate.Click += new System.EventHandler(this.btnImportarTemplate_Click);
            // 
            // btnExcluirTemplate
            // 
            this.btnExcluirTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcluirTemplate.Location = new System.Drawing.Point(653, 325);
            this.btnExcluirTemplate.Name = "btnExcluirTemplate";
            this.btnExcluirTemplate.Size = new System.Drawing.Size(90, 23);
            this.btnExcluirTemplate.TabIndex = 38;
            this.btnExcluirTemplate.Text = "&Excluir";
            this.btnExcluirTemplate.UseVisualStyleBackColor = true;
            this.btnExcluirTemplate.Click += new System.EventHandler(this.btnExcluirTemplate_Click);
            // 
            // btnRecuperar
            // 
            this.btnRecuperar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecuperar.Location = new System.Drawing.Point(749, 325);
            this.btnRecuperar.Name = "btnRecuperar";
            this.btnRecuperar.Size = new System.Drawing.Size(90, 23);
            this.btnRecuperar.TabIndex = 37;
            this.btnRecuperar.Text = "&Atualizar";
            this.btnRecuperar.UseVisualStyleBackColor = true;
            this.btnRecuperar.Click += new System.EventHandler(this.btnRecuperar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSair.Location = new System.Drawing.Point(749, 470);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(90, 23);
            this.btnSair.TabIndex = 36;
            this.btnSair.Text = "&Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // grbMonitor
            // 
            this.grbMonitor.Controls.Add(this.lblCodErro);
            this.grbMonitor.Controls.Add(this.lblStatus);
            this.grbMonitor.Controls.Add(this.progBar);
            this.grbMonitor.Controls.Add(this.linklblSaibaMais);
            this.grbMonitor.Location = new System.Drawing.Point(6, 352);
            this.grbMonitor.Name = "grbMonitor";
            this.grbMonitor.Size = new System.Drawing.Size(840, 107);
            this.grbMonitor.TabIndex = 47;
            this.grbMonitor.TabStop = false;
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCodErro.Location = new System.Drawing.Point(6, 62);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(56, 13);
            this.lblCodErro.TabIndex = 59;
            this.lblCodErro.Text = "Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(6, 22);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(827, 36);
            this.lblStatus.TabIndex = 2;
            // 
            // progBar
            // 
            this.progBar.BackColor = System.Drawing.Color.Silver;
            this.progBar.Location = new System.Drawing.Point(7, 78);
            this.progBar.Maximum = 5000;
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(827, 20);
            this.progBar.TabIndex = 0;
            this.progBar.Visible = false;
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.linklblSaibaMais.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linklblSaibaMais.LinkColor = System.Drawing.Color.Black;
            this.linklblSaibaMais.Location = new System.Drawing.Point(392, 62);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.Size = new System.Drawing.Size(83, 16);
            this.linklblSaibaMais.TabIndex = 57;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais ";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // timerProgressBar
            // 
            this.timerProgressBar.Interval = 220;
            this.timerProgressBar.Tick += new System.EventHandler(this.timerProgressBar_Tick);
            // 
            // btnAtualizarGridDB
            // 
            this.btnAtualizarGridDB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAtualizarGridDB.Location = new System.Drawing.Point(111, 325);
            this.btnAtualizarGridDB.Name = "btnAtualizarGridDB";
            this.btnAtualizarGridDB.Size = new System.Drawing.Size(90, 23);
            this.btnAtualizarGridDB.TabIndex = 48;
            this.btnAtualizarGridDB.Text = "&Atualizar";
            this.btnAtualizarGridDB.UseVisualStyleBackColor = true;
            this.btnAtualizarGridDB.Visible = false;
            this.btnAtualizarGridDB.Click += new System.EventHandler(this.btnAtualizarGridDB_Click);
            // 
            // btnExcluirBD
            // 
            this.btnExcluirBD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcluirBD.Location = new System.Drawing.Point(15, 325);
            this.btnExcluirBD.Name = "btnExcluirBD";
            this.btnExcluirBD.Size = new System.Drawing.Size(90, 23);
            this.btnExcluirBD.TabIndex = 49;
            this.btnExcluirBD.Text = "E&xcluir";
            this.btnExcluirBD.UseVisualStyleBackColor = true;
            this.btnExcluirBD.Click += new System.EventHandler(this.btnExcluirBD_Click);
            // 
            // frmManutencaoTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(855, 498);
            this.Controls.Add(this.btnExcluirBD);
            this.Controls.Add(this.btnAtualizarGridDB);
            this.Controls.Add(this.grbUsuarioBD);
            this.Controls.Add(this.btnExportarTemplate);
            this.Controls.Add(this.btnImportarTemplate);
            this.Controls.Add(this.grbMonitor);
            this.Controls.Add(this.btnExcluirTemplate);
            this.Controls.Add(this.grbUsuarioTerminal);
            this.Controls.Add(this.btnRecuperar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmManutencaoTemplates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transferência de Digitais";
            this.Load += new System.EventHandler(this.frmManutencaoTemplates_Load);
            this.Shown += new System.EventHandler(this.frmManutencaoTemplates_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmManutencaoTemplates_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManutencaoTemplates_FormClosing);
            this.grbUsuarioBD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplatesNoBd)).EndInit();
            this.contextMenuGridBancoDados.ResumeLayout(false);
            this.grbUsuarioTerminal.ResumeLayout(false);
            this.contextMenuGridT1000.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplatesNoRep)).EndInit();
            this.grbMonitor.ResumeLayout(false);
            this.grbMonitor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
