namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmCustomizadoArquivoCadastro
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomizadoArquivoCadastro));
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbFormatoArq = new System.Windows.Forms.GroupBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.btnAdicionarRep = new System.Windows.Forms.Button();
            this.dgvReps = new System.Windows.Forms.DataGridView();
            this.grpLocalArq = new System.Windows.Forms.GroupBox();
            this.chkHabilitarEdicao = new System.Windows.Forms.CheckBox();
            this.btnProcurarLocal = new System.Windows.Forms.Button();
            this.txtCaminho = new System.Windows.Forms.TextBox();
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grbTipoArq = new System.Windows.Forms.GroupBox();
            this.txtMascara = new System.Windows.Forms.TextBox();
            this.btnCustom = new System.Windows.Forms.Button();
            this.grbFormatoArq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReps)).BeginInit();
            this.grpLocalArq.SuspendLayout();
            this.grbTipoArq.SuspendLayout();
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
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(314, 422);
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
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(436, 422);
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
            this.grbFormatoArq.Controls.Add(this.btnAdicionarRep);
            this.grbFormatoArq.Controls.Add(this.dgvReps);
            this.grbFormatoArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbFormatoArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFormatoArq.Location = new System.Drawing.Point(12, 21);
            this.grbFormatoArq.Name = "grbFormatoArq";
            this.grbFormatoArq.Size = new System.Drawing.Size(525, 203);
            this.grbFormatoArq.TabIndex = 59;
            this.grbFormatoArq.TabStop = false;
            this.grbFormatoArq.Text = "Reps do Arquivo";
            // 
            // cboRep
            // 
            this.cboRep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboRep.Location = new System.Drawing.Point(15, 25);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(402, 24);
            this.cboRep.TabIndex = 12;
            this.cboRep.Text = " ";
            this.cboRep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboRep_KeyPress);
            // 
            // btnAdicionarRep
            // 
            this.btnAdicionarRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAdicionarRep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdicionarRep.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAdicionarRep.FlatAppearance.BorderSize = 0;
            this.btnAdicionarRep.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAdicionarRep.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnAdicionarRep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdicionarRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnAdicionarRep.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnAdicionarRep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdicionarRep.Location = new System.Drawing.Point(423, 21);
            this.btnAdicionarRep.Name = "btnAdicionarRep";
            this.btnAdicionarRep.Size = new System.Drawing.Size(96, 30);
            this.btnAdicionarRep.TabIndex = 9;
            this.btnAdicionarRep.Text = "Adicionar";
            this.btnAdicionarRep.UseVisualStyleBackColor = false;
            this.btnAdicionarRep.Click += new System.EventHandler(this.btnAdicionarRep_Click);
            // 
            // dgvReps
            // 
            this.dgvReps.AllowUserToAddRows = false;
            this.dgvReps.AllowUserToDeleteRows = false;
            this.dgvReps.AllowUserToResizeColumns = false;
            this.dgvReps.AllowUserToResizeRows = false;
            this.dgvReps.BackgroundColor = System.Drawing.Color.White;
            this.dgvReps.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvReps.ColumnHeadersHeight = 40;
            this.dgvReps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReps.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReps.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgvReps.EnableHeadersVisualStyles = false;
            this.dgvReps.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvReps.Location = new System.Drawing.Point(15, 52);
            this.dgvReps.MultiSelect = false;
            this.dgvReps.Name = "dgvReps";
            this.dgvReps.ReadOnly = true;
            this.dgvReps.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReps.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvReps.RowHeadersWidth = 25;
            this.dgvReps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgvReps.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvReps.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvReps.Size = new System.Drawing.Size(507, 145);
            this.dgvReps.TabIndex = 8;
            this.dgvReps.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReps_CellClick);
            this.dgvReps.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReps_CellContentClick);
            // 
            // grpLocalArq
            // 
            this.grpLocalArq.Controls.Add(this.chkHabilitarEdicao);
            this.grpLocalArq.Controls.Add(this.btnProcurarLocal);
            this.grpLocalArq.Controls.Add(this.txtCaminho);
            this.grpLocalArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpLocalArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpLocalArq.Location = new System.Drawing.Point(12, 331);
            this.grpLocalArq.Name = "grpLocalArq";
            this.grpLocalArq.Size = new System.Drawing.Size(525, 80);
            this.grpLocalArq.TabIndex = 62;
            this.grpLocalArq.TabStop = false;
            this.grpLocalArq.Text = "Arquivo ";
            // 
            // chkHabilitarEdicao
            // 
            this.chkHabilitarEdicao.AutoSize = true;
            this.chkHabilitarEdicao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.chkHabilitarEdicao.Location = new System.Drawing.Point(24, 52);
            this.chkHabilitarEdicao.Name = "chkHabilitarEdicao";
            this.chkHabilitarEdicao.Size = new System.Drawing.Size(282, 20);
            this.chkHabilitarEdicao.TabIndex = 3;
            this.chkHabilitarEdicao.Text = "Habilitar edição do caminho do arquivo";
            this.chkHabilitarEdicao.UseVisualStyleBackColor = true;
            this.chkHabilitarEdicao.CheckedChanged += new System.EventHandler(this.chkHabilitarEdicao_CheckedChanged);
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
            this.btnProcurarLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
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
            this.txtCaminho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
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
            this.grbTipoArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbTipoArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbTipoArq.Location = new System.Drawing.Point(12, 237);
            this.grbTipoArq.Name = "grbTipoArq";
            this.grbTipoArq.Size = new System.Drawing.Size(522, 80);
            this.grbTipoArq.TabIndex = 63;
            this.grbTipoArq.TabStop = false;
            this.grbTipoArq.Text = "Formato do Arquivo Customizado";
            // 
            // txtMascara
            // 
            this.txtMascara.BackColor = System.Drawing.SystemColors.Control;
            this.txtMascara.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMascara.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtMascara.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.txtMascara.Location = new System.Drawing.Point(12, 48);
            this.txtMascara.MaxLength = 255;
            this.txtMascara.Multiline = true;
            this.txtMascara.Name = "txtMascara";
            this.txtMascara.ReadOnly = true;
            this.txtMascara.ShortcutsEnabled = false;
            this.txtMascara.Size = new System.Drawing.Size(510, 26);
            this.txtMascara.TabIndex = 3;
            this.txtMascara.Text = "{SSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPP};";
            this.txtMascara.Visible = false;
            // 
            // btnCustom
            // 
            this.btnCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustom.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.FlatAppearance.BorderSize = 0;
            this.btnCustom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCustom.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCustom.Location = new System.Drawing.Point(405, 12);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new System.Drawing.Size(92, 30);
            this.btnCustom.TabIndex = 2;
            this.btnCustom.Text = "...";
            this.btnCustom.UseVisualStyleBackColor = false;
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // frmCustomizadoArquivoCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(547, 458);
            this.Controls.Add(this.grbTipoArq);
            this.Controls.Add(this.grpLocalArq);
            this.Controls.Add(this.grbFormatoArq);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCustomizadoArquivoCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro Arquivos";
            this.Load += new System.EventHandler(this.frmArquivoCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmArquivoCadastro_KeyUp);
            this.grbFormatoArq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReps)).EndInit();
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.grbTipoArq.ResumeLayout(false);
            this.grbTipoArq.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbFormatoArq;
        private System.Windows.Forms.GroupBox grpLocalArq;
        private System.Windows.Forms.Button btnProcurarLocal;
        public System.Windows.Forms.TextBox txtCaminho;
        private System.Windows.Forms.SaveFileDialog sfdDialog;
        private System.Windows.Forms.FolderBrowserDialog fbDialog;
        private System.Windows.Forms.GroupBox grbTipoArq;
        private System.Windows.Forms.Button btnCustom;
        private System.Windows.Forms.TextBox txtMascara;
        private System.Windows.Forms.CheckBox chkHabilitarEdicao;
        private System.Windows.Forms.Button btnAdicionarRep;
        private System.Windows.Forms.DataGridView dgvReps;
        private System.Windows.Forms.ComboBox cboRep;
    }
}
