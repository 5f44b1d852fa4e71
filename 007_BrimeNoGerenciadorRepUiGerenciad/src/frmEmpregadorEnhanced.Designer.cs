namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmEmpregadorEnhanced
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
            this.grbEmpregador = new System.Windows.Forms.GroupBox();
            this.dgvEmpregador = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRazaoSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlterar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colExcluir = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnIncluir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.grbEmpregador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpregador)).BeginInit();
            this.SuspendLayout();
            // 
            // grbEmpregador
            // 
            this.grbEmpregador.Controls.Add(this.dgvEmpregador);
            this.grbEmpregador.Location = new System.Drawing.Point(12, 13);
            this.grbEmpregador.Name = "grbEmpregador";
            this.grbEmpregador.Size = new System.Drawing.Size(795, 230);
            this.grbEmpregador.TabIndex = 0;
            this.grbEmpregador.TabStop = false;
            this.grbEmpregador.Text = "Empregadores";
            // 
            // dgvEmpregador
            // 
            this.dgvEmpregador.AllowUserToAddRows = false;
            this.dgvEmpregador.AllowUserToDeleteRows = false;
            this.dgvEmpregador.AllowUserToResizeRows = false;
            this.dgvEmpregador.BackgroundColor = System.Drawing.Color.White;
            this.dgvEmpregador.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmpregador.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colDescricao,
            this.colRazaoSocial,
            this.colDocumento,
            this.colCei,
            this.colAlterar,
            this.colExcluir});
            this.dgvEmpregador.Location = new System.Drawing.Point(11, 19);
            this.dgvEmpregador.MultiSelect = false;
            this.dgvEmpregador.Name = "dgvEmpregador";
            this.dgvEmpregador.ReadOnly = true;
            this.dgvEmpregador.RowHeadersVisible = false;
            this.dgvEmpregador.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEmpregador.Size = new System.Drawing.Size(775, 198);
            this.dgvEmpregador.TabIndex = 0;
            this.dgvEmpregador.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpregador_CellClick);
            this.dgvEmpregador.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvEmpregador_CellFormatting);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "EmpregadorId";
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "EmpregadorDesc";
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.ReadOnly = true;
            this.colDescricao.Width = 120;
            // 
            // colRazaoSocial
            // 
            this.colRazaoSocial.DataPropertyName = "RazaoSocial";
            this.colRazaoSocial.HeaderText = "Razão social";
            this.colRazaoSocial.Name = "colRazaoSocial";
            this.colRazaoSocial.ReadOnly = true;
            this.colRazaoSocial.Width = 230;
            // 
            // colDocumento
            // 
            this.colDocumento.HeaderText = "CNPJ/CPF";
            this.colDocumento.Name = "colDocumento";
            this.colDocumento.ReadOnly = true;
            this.colDocumento.Width = 145;
            // 
            // colCei
            // 
            this.colCei.DataPropertyName = "Cei";
            this.colCei.HeaderText = "CEI";
            this.colCei.Name = "colCei";
            this.colCei.ReadOnly = true;
            this.colCei.Width = 125;
            // 
            // colAlterar
            // 
            this.colAlterar.HeaderText = "Alterar";
            this.colAlterar.Name = "colAlterar";
            this.colAlterar.ReadOnly = true;
            this.colAlterar.Text = "Alterar";
            this.colAlterar.UseColumnTextForButtonValue = true;
            this.colAlterar.Width = 65;
            // 
            // colExcluir
            // 
            this.colExcluir.HeaderText = "Excluir";
            this.colExcluir.Name = "colExcluir";
            this.colExcluir.ReadOnly = true;
            this.colExcluir.Text = "Excluir";
            this.colExcluir.UseColumnTextForButtonValue = true;
            this.colExcluir.Width = 65;
            // 
            // btnIncluir
            // 
            this.btnIncluir.Location = new System.Drawing.Point(598, 253);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(102, 33);
            this.btnIncluir.TabIndex = 1;
            this.btnIncluir.Text = "&Incluir";
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(705, 253);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(102, 33);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "&Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frmEmpregadorEnhanced
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(819, 297);
            this.Controls.Add(this.grbEmpregador);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmpregadorEnhanced";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Empregadores";
            this.Load += new System.EventHandler(this.frmEmpregadorEnhanced_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEmpregadorEnhanced_KeyUp);
            this.grbEmpregador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpregador)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbEmpregador;
        private System.Windows.Forms.DataGridView dgvEmpregador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRazaoSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCei;
        private System.Windows.Forms.DataGridViewButtonColumn colAlterar;
        private System.Windows.Forms.DataGridViewButtonColumn colExcluir;
        private System.Windows.Forms.Button btnIncluir;
        private System.Windows.Forms.Button btnSair;
    }
}
