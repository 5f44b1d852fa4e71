namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmExportarAFD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportarAFD));
            this.btnExportar = new System.Windows.Forms.Button();
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbFiltro = new System.Windows.Forms.GroupBox();
            this.lblPeriodoAte = new System.Windows.Forms.Label();
            this.lblPeriodoDe = new System.Windows.Forms.Label();
            this.mtbPeriodoAte = new System.Windows.Forms.MaskedTextBox();
            this.mtbPeriodoDe = new System.Windows.Forms.MaskedTextBox();
            this.chkPeriodo = new System.Windows.Forms.CheckBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.lblRep = new System.Windows.Forms.Label();
            this.cboMainEmpregador = new System.Windows.Forms.ComboBox();
            this.lblMainEmpregador = new System.Windows.Forms.Label();
            this.lstResultados = new System.Windows.Forms.ListBox();
            this.grbStatus = new System.Windows.Forms.GroupBox();
            this.grbTipoArquivo = new System.Windows.Forms.GroupBox();
            this.lblCaminho = new System.Windows.Forms.Label();
            this.txtFormato = new System.Windows.Forms.TextBox();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.lblFormato = new System.Windows.Forms.Label();
            this.btnFormato = new System.Windows.Forms.Button();
            this.btnCaminho = new System.Windows.Forms.Button();
            this.cboTipoExport = new System.Windows.Forms.ComboBox();
            this.fbdDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTipCaminho = new System.Windows.Forms.ToolTip(this.components);
            this.grbFiltro.SuspendLayout();
            this.grbStatus.SuspendLayout();
            this.grbTipoArquivo.SuspendLayout();
            this.SuspendLayout();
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
            this.btnExportar.Location = new System.Drawing.Point(447, 465);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(4);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(122, 32);
            this.btnExportar.TabIndex = 3;
            this.btnExportar.Text = "  &Exportar";
            this.btnExportar.UseVisualStyleBackColor = false;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // sfdDialog
            // 
            this.sfdDialog.OverwritePrompt = false;
            this.sfdDialog.RestoreDirectory = true;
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
            this.btnCancelar.Location = new System.Drawing.Point(553, 465);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbFiltro
            // 
            this.grbFiltro.Controls.Add(this.lblPeriodoAte);
            this.grbFiltro.Controls.Add(this.lblPeriodoDe);
            this.grbFiltro.Controls.Add(this.mtbPeriodoAte);
            this.grbFiltro.Controls.Add(this.mtbPeriodoDe);
            this.grbFiltro.Controls.Add(this.chkPeriodo);
            this.grbFiltro.Controls.Add(this.cboRep);
            this.grbFiltro.Controls.Add(this.lblRep);
            this.grbFiltro.Controls.Add(this.cboMainEmpregador);
            this.grbFiltro.Controls.Add(this.lblMainEmpregador);
            this.grbFiltro.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbFiltro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFiltro.Location = new System.Drawing.Point(14, 9);
            this.grbFiltro.Margin = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Name = "grbFiltro";
            this.grbFiltro.Padding = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Size = new System.Drawing.Size(656, 118);
            this.grbFiltro.TabIndex = 0;
            this.grbFiltro.TabStop = false;
            this.grbFiltro.Text = "Filtro";
            // 
            // lblPeriodoAte
            // 
            this.lblPeriodoAte.AutoSize = true;
            this.lblPeriodoAte.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblPeriodoAte.Location = new System.Drawing.Point(330, 85);
            this.lblPeriodoAte.Name = "lblPeriodoAte";
            this.lblPeriodoAte.Size = new System.Drawing.Size(37, 16);
            this.lblPeriodoAte.TabIndex = 7;
            this.lblPeriodoAte.Text = "Até:";
            // 
            // lblPeriodoDe
            // 
            this.lblPeriodoDe.AutoSize = true;
            this.lblPeriodoDe.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblPeriodoDe.Location = new System.Drawing.Point(172, 85);
            this.lblPeriodoDe.Name = "lblPeriodoDe";
            this.lblPeriodoDe.Size = new System.Drawing.Size(31, 16);
            this.lblPeriodoDe.TabIndex = 5;
            this.lblPeriodoDe.Text = "De:";
            // 
            // mtbPeriodoAte
            // 
            this.mtbPeriodoAte.Enabled = false;
            this.mtbPeriodoAte.Location = new System.Drawing.Point(367, 80);
            this.mtbPeriodoAte.Mask = "00/00/0000";
            this.mtbPeriodoAte.Name = "mtbPeriodoAte";
            this.mtbPeriodoAte.Size = new System.Drawing.Size(100, 26);
            this.mtbPeriodoAte.TabIndex = 8;
            this.mtbPeriodoAte.ValidatingType = typeof(System.DateTime);
            // 
            // mtbPeriodoDe
            // 
            this.mtbPeriodoDe.Enabled = false;
            this.mtbPeriodoDe.Location = new System.Drawing.Point(206, 80);
            this.mtbPeriodoDe.Mask = "00/00/0000";
            this.mtbPeriodoDe.Name = "mtbPeriodoDe";
            this.mtbPeriodoDe.Size = new System.Drawing.Size(100, 26);
            this.mtbPeriodoDe.TabIndex = 6;
            this.mtbPeriodoDe.ValidatingType = typeof(System.DateTime);
            // 
            // chkPeriodo
            // 
            this.chkPeriodo.AutoSize = true;
            this.chkPeriodo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkPeriodo.Location = new System.Drawing.Point(21, 84);
            this.chkPeriodo.Name = "chkPeriodo";
            this.chkPeriodo.Size = new System.Drawing.Size(101, 20);
            this.chkPeriodo.TabIndex = 4;
            this.chkPeriodo.Text = "Por Período";
            this.chkPeriodo.UseVisualStyleBackColor = true;
            this.chkPeriodo.CheckedChanged += new System.EventHandler(this.chkPeriodo_CheckedChanged);
            // 
            // cboRep
            // 
            this.cboRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRep.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.cboRep.FormattingEnabled = true;
            this.cboRep.Location = new System.Drawing.Point(173, 52);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(469, 22);
            this.cboRep.TabIndex = 3;
            this.cboRep.SelectedIndexChanged += new System.EventHandler(this.cboRep_SelectedIndexChanged);
            // 
            // lblRep
            // 
            this.lblRep.AutoSize = true;
            this.lblRep.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblRep.Location = new System.Drawing.Point(16, 57);
            this.lblRep.Name = "lblRep";
            this.lblRep.Size = new System.Drawing.Size(38, 16);
            this.lblRep.TabIndex = 2;
            this.lblRep.Text = "Rep:";
            // 
            // cboMainEmpregador
            // 
            this.cboMainEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainEmpregador.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.cboMainEmpregador.FormattingEnabled = true;
            this.cboMainEmpregador.Location = new System.Drawing.Point(173, 25);
            this.cboMainEmpregador.Name = "cboMainEmpregador";
            this.cboMainEmpregador.Size = new System.Drawing.Size(469, 22);
            this.cboMainEmpregador.TabIndex = 1;
            this.cboMainEmpregador.SelectedIndexChanged += new System.EventHandler(this.cboMainEmpregador_SelectedIndexChanged);
            // 
            // lblMainEmpregador
            // 
            this.lblMainEmpregador.AutoSize = true;
            this.lblMainEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblMainEmpregador.Location = new System.Drawing.Point(16, 28);
            this.lblMainEmpregador.Name = "lblMainEmpregador";
            this.lblMainEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblMainEmpregador.TabIndex = 0;
            this.lblMainEmpregador.Text = "Empregador:";
            // 
            // lstResultados
            // 
            this.lstResultados.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lstResultados.Font = new System.Drawing.Font("Courier New", 8F);
            this.lstResultados.FormattingEnabled = true;
            this.lstResultados.ItemHeight = 14;
            this.lstResultados.Location = new System.Drawing.Point(21, 25);
            this.lstResultados.Name = "lstResultados";
            this.lstResultados.Size = new System.Drawing.Size(623, 116);
            this.lstResultados.TabIndex = 0;
            // 
            // grbStatus
            // 
            this.grbStatus.Controls.Add(this.lstResultados);
            this.grbStatus.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbStatus.Location = new System.Drawing.Point(14, 303);
            this.grbStatus.Name = "grbStatus";
            this.grbStatus.Size = new System.Drawing.Size(661, 155);
            this.grbStatus.TabIndex = 2;
            this.grbStatus.TabStop = false;
            this.grbStatus.Text = "Status da exportação";
            // 
            // grbTipoArquivo
            // 
            this.grbTipoArquivo.Controls.Add(this.lblCaminho);
            this.grbTipoArquivo.Controls.Add(this.txtFormato);
            this.grbTipoArquivo.Controls.Add(this.lblArquivo);
            this.grbTipoArquivo.Controls.Add(this.lblFormato);
            this.grbTipoArquivo.Controls.Add(this.btnFormato);
            this.grbTipoArquivo.Controls.Add(this.btnCaminho);
            this.grbTipoArquivo.Controls.Add(this.cboTipoExport);
            this.grbTipoArquivo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbTipoArquivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbTipoArquivo.Location = new System.Drawing.Point(14, 134);
            this.grbTipoArquivo.Name = "grbTipoArquivo";
            this.grbTipoArquivo.Size = new System.Drawing.Size(659, 163);
            this.grbTipoArquivo.TabIndex = 1;
            this.grbTipoArquivo.TabStop = false;
            this.grbTipoArquivo.Text = "Exportar Arquivo(s):";
            // 
            // lblCaminho
            // 
            this.lblCaminho.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCaminho.Location = new System.Drawing.Point(187, 64);
            this.lblCaminho.Name = "lblCaminho";
            this.lblCaminho.Size = new System.Drawing.Size(457, 18);
            this.lblCaminho.TabIndex = 7;
            this.lblCaminho.Text = "label1";
            this.lblCaminho.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaminho_MouseMove);
            // 
            // txtFormato
            // 
            this.txtFormato.BackColor = System.Drawing.SystemColors.Control;
            this.txtFormato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFormato.Enabled = false;
            this.txtFormato.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtFormato.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.txtFormato.Location = new System.Drawing.Point(188, 93);
            this.txtFormato.Multiline = true;
            this.txtFormato.Name = "txtFormato";
            this.txtFormato.ReadOnly = true;
            this.txtFormato.Size = new System.Drawing.Size(454, 59);
            this.txtFormato.TabIndex = 6;
            this.txtFormato.Visible = false;
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblArquivo.Location = new System.Drawing.Point(16, 63);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Size = new System.Drawing.Size(63, 16);
            this.lblArquivo.TabIndex = 1;
            this.lblArquivo.Text = "Arquivo:";
            // 
            // lblFormato
            // 
            this.lblFormato.AutoSize = true;
            this.lblFormato.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblFormato.Location = new System.Drawing.Point(16, 91);
            this.lblFormato.Name = "lblFormato";
            this.lblFormato.Size = new System.Drawing.Size(68, 16);
            this.lblFormato.TabIndex = 4;
            this.lblFormato.Text = "Formato:";
            // 
            // btnFormato
            // 
            this.btnFormato.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnFormato.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFormato.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnFormato.FlatAppearance.BorderSize = 0;
            this.btnFormato.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnFormato.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnFormato.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnFormato.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormato.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFormato.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnFormato.Image = ((System.Drawing.Image)(resources.GetObject("btnFormato.Image")));
            this.btnFormato.Location = new System.Drawing.Point(86, 83);
            this.btnFormato.Margin = new System.Windows.Forms.Padding(4);
            this.btnFormato.Name = "btnFormato";
            this.btnFormato.Size = new System.Drawing.Size(85, 32);
            this.btnFormato.TabIndex = 5;
            this.btnFormato.Text = "...";
            this.btnFormato.UseVisualStyleBackColor = false;
            this.btnFormato.Click += new System.EventHandler(this.btnFormato_Click);
            // 
            // btnCaminho
            // 
            this.btnCaminho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCaminho.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCaminho.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCaminho.FlatAppearance.BorderSize = 0;
            this.btnCaminho.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCaminho.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCaminho.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCaminho.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCaminho.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCaminho.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCaminho.Image = ((System.Drawing.Image)(resources.GetObject("btnCaminho.Image")));
            this.btnCaminho.Location = new System.Drawing.Point(86, 55);
            this.btnCaminho.Margin = new System.Windows.Forms.Padding(4);
            this.btnCaminho.Name = "btnCaminho";
            this.btnCaminho.Size = new System.Drawing.Size(85, 32);
            this.btnCaminho.TabIndex = 2;
            this.btnCaminho.Text = "...";
            this.btnCaminho.UseVisualStyleBackColor = false;
            this.btnCaminho.Click += new System.EventHandler(this.btnCaminho_Click);
            // 
            // cboTipoExport
            // 
            this.cboTipoExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoExport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.cboTipoExport.Location = new System.Drawing.Point(19, 29);
            this.cboTipoExport.Name = "cboTipoExport";
            this.cboTipoExport.Size = new System.Drawing.Size(152, 22);
            this.cboTipoExport.TabIndex = 0;
            this.cboTipoExport.SelectedIndexChanged += new System.EventHandler(this.cboTipoExport_SelectedIndexChanged);
            // 
            // toolTipCaminho
            // 
            this.toolTipCaminho.AutomaticDelay = 50;
            this.toolTipCaminho.ShowAlways = true;
            // 
            // frmExportarAFD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(685, 512);
            this.Controls.Add(this.grbTipoArquivo);
            this.Controls.Add(this.grbStatus);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbFiltro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmExportarAFD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exportar arquivos";
            this.Load += new System.EventHandler(this.frmExportarMarcacao_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmExportarAFD_KeyUp);
            this.grbFiltro.ResumeLayout(false);
            this.grbFiltro.PerformLayout();
            this.grbStatus.ResumeLayout(false);
            this.grbTipoArquivo.ResumeLayout(false);
            this.grbTipoArquivo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.SaveFileDialog sfdDialog;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbFiltro;
        private System.Windows.Forms.ComboBox cboMainEmpregador;
        private System.Windows.Forms.Label lblMainEmpregador;
        private System.Windows.Forms.Label lblRep;
        private System.Windows.Forms.ComboBox cboRep;
        private System.Windows.Forms.ListBox lstResultados;
        private System.Windows.Forms.GroupBox grbStatus;
        private System.Windows.Forms.MaskedTextBox mtbPeriodoAte;
        private System.Windows.Forms.MaskedTextBox mtbPeriodoDe;
        private System.Windows.Forms.CheckBox chkPeriodo;
        private System.Windows.Forms.GroupBox grbTipoArquivo;
        private System.Windows.Forms.Label lblPeriodoDe;
        private System.Windows.Forms.Label lblPeriodoAte;
        private System.Windows.Forms.Button btnCaminho;
        private System.Windows.Forms.ComboBox cboTipoExport;
        private System.Windows.Forms.Label lblFormato;
        private System.Windows.Forms.Button btnFormato;
        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.TextBox txtFormato;
        private System.Windows.Forms.FolderBrowserDialog fbdDialog;
        private System.Windows.Forms.ToolTip toolTipCaminho;
        private System.Windows.Forms.Label lblCaminho;
    }
}
