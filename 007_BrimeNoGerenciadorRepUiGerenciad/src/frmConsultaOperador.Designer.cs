namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmConsultaOperador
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaOperador));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvOperador = new System.Windows.Forms.DataGridView();
            this.colOperadorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCpf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeOperador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContaUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGrupoOperador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSenha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMatric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCartao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnIncluir = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.grbGridOper = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperador)).BeginInit();
            this.grbGridOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvOperador
            // 
            this.dgvOperador.AllowUserToAddRows = false;
            this.dgvOperador.AllowUserToDeleteRows = false;
            this.dgvOperador.AllowUserToResizeColumns = false;
            this.dgvOperador.AllowUserToResizeRows = false;
            this.dgvOperador.BackgroundColor = System.Drawing.Color.White;
            this.dgvOperador.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOperador.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvOperador, "dgvOperador");
            this.dgvOperador.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOperador.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOperadorId,
            this.colCpf,
            this.colNomeOperador,
            this.colContaUsuario,
            this.colGrupoOperador,
            this.colSenha,
            this.Column1,
            this.Column2});
            this.dgvOperador.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOperador.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOperador.EnableHeadersVisualStyles = false;
            this.dgvOperador.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.dgvOperador.MultiSelect = false;
            this.dgvOperador.Name = "dgvOperador";
            this.dgvOperador.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOperador.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOperador.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvOperador.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperador_CellMouseMove);
            this.dgvOperador.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOperador_CellFormatting);
            this.dgvOperador.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOperador_CellClick);
            this.dgvOperador.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOperador_CellContentClick);
            // 
            // colOperadorId
            // 
            this.colOperadorId.DataPropertyName = "OperadorId";
            resources.ApplyResources(this.colOperadorId, "colOperadorId");
            this.colOperadorId.Name = "colOperadorId";
            this.colOperadorId.ReadOnly = true;
            // 
            // colCpf
            // 
            this.colCpf.DataPropertyName = "CPF";
            resources.ApplyResources(this.colCpf, "colCpf");
            this.colCpf.Name = "colCpf";
            this.colCpf.ReadOnly = true;
            // 
            // colNomeOperador
            // 
            this.colNomeOperador.DataPropertyName = "Nome";
            resources.ApplyResources(this.colNomeOperador, "colNomeOperador");
            this.colNomeOperador.Name = "colNomeOperador";
            this.colNomeOperador.ReadOnly = true;
            // 
            // colContaUsuario
            // 
            this.colContaUsuario.DataPropertyName = "Usuario";
            resources.ApplyResources(this.colContaUsuario, "colContaUsuario");
            this.colContaUsuario.Name = "colContaUsuario";
            this.colContaUsuario.ReadOnly = true;
            // 
            // colGrupoOperador
            // 
            this.colGrupoOperador.DataPropertyName = "NomeGrupo";
            resources.ApplyResources(this.colGrupoOperador, "colGrupoOperador");
            this.colGrupoOperador.Name = "colGrupoOperador";
            this.colGrupoOperador.ReadOnly = true;
            // 
            // colSenha
            // 
            this.colSenha.DataPropertyName = "senha";
            resources.ApplyResources(this.colSenha, "colSenha");
            this.colSenha.Name = "colSenha";
            this.colSenha.ReadOnly = true;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // colNome
            // 
            resources.ApplyResources(this.colNome, "colNome");
            this.colNome.Name = "colNome";
            // 
            // colMatric
            // 
            resources.ApplyResources(this.colMatric, "colMatric");
            this.colMatric.Name = "colMatric";
            // 
            // colCartao
            // 
            resources.ApplyResources(this.colCartao, "colCartao");
            this.colCartao.Name = "colCartao";
            // 
            // btnIncluir
            // 
            this.btnIncluir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncluir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluir.FlatAppearance.BorderSize = 0;
            this.btnIncluir.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnIncluir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.btnIncluir, "btnIncluir");
            this.btnIncluir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.UseVisualStyleBackColor = false;
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // imgBotao
            // 
            this.imgBotao.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBotao.ImageStream")));
            this.imgBotao.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBotao.Images.SetKeyName(0, "editar.ico");
            this.imgBotao.Images.SetKeyName(1, "excluir.ico");
            // 
            // grbGridOper
            // 
            this.grbGridOper.Controls.Add(this.dgvOperador);
            resources.ApplyResources(this.grbGridOper, "grbGridOper");
            this.grbGridOper.Name = "grbGridOper";
            this.grbGridOper.TabStop = false;
            // 
            // frmConsultaOperador
            // 
            this.AcceptButton = this.btnIncluir;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.CancelButton = this.btnCancelar;
            this.Controls.Add(this.grbGridOper);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnIncluir);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmConsultaOperador";
            this.Load += new System.EventHandler(this.frmConsultaOperador_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmConsultaOperador_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperador)).EndInit();
            this.grbGridOper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvOperador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMatric;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCartao;
        private System.Windows.Forms.Button btnIncluir;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.ImageList imgBotao;
        private System.Windows.Forms.GroupBox grbGridOper;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperadorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCpf;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeOperador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContaUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGrupoOperador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSenha;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
    }
}
