namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmPesquisaEmpregado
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
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.lblTxtEmpregador = new System.Windows.Forms.Label();
            this.lblPesquisa = new System.Windows.Forms.Label();
            this.txtPesquisa = new System.Windows.Forms.TextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvEmpregado = new System.Windows.Forms.DataGridView();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCpf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMatricula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCartao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlterar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpregado)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Location = new System.Drawing.Point(12, 15);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Text = "Empregador:";
            // 
            // lblTxtEmpregador
            // 
            this.lblTxtEmpregador.AutoSize = true;
            this.lblTxtEmpregador.Location = new System.Drawing.Point(100, 15);
            this.lblTxtEmpregador.Name = "lblTxtEmpregador";
            // 
            // lblPesquisa
            // 
            this.lblPesquisa.AutoSize = true;
            this.lblPesquisa.Location = new System.Drawing.Point(12, 47);
            this.lblPesquisa.Name = "lblPesquisa";
            this.lblPesquisa.Text = "Nome, PIS, CPF ou matrícula:";
            // 
            // txtPesquisa
            // 
            this.txtPesquisa.Location = new System.Drawing.Point(215, 44);
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new System.Drawing.Size(375, 20);
            this.txtPesquisa.TabIndex = 0;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(600, 39);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(105, 30);
            this.btnPesquisar.TabIndex = 1;
            this.btnPesquisar.Text = "&Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // dgvEmpregado
            // 
            this.dgvEmpregado.AllowUserToAddRows = false;
            this.dgvEmpregado.AllowUserToDeleteRows = false;
            this.dgvEmpregado.AllowUserToResizeRows = false;
            this.dgvEmpregado.BackgroundColor = System.Drawing.Color.White;
            this.dgvEmpregado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmpregado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNome,
            this.colPis,
            this.colCpf,
            this.colMatricula,
            this.colCartao,
            this.colAlterar});
            this.dgvEmpregado.Location = new System.Drawing.Point(12, 80);
            this.dgvEmpregado.MultiSelect = false;
            this.dgvEmpregado.Name = "dgvEmpregado";
            this.dgvEmpregado.ReadOnly = true;
            this.dgvEmpregado.RowHeadersVisible = false;
            this.dgvEmpregado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEmpregado.Size = new System.Drawing.Size(795, 260);
            this.dgvEmpregado.TabIndex = 2;
            this.dgvEmpregado.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpregado_CellClick);
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "Nome";
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            this.colNome.Width = 250;
            // 
            // colPis
            // 
            this.colPis.DataPropertyName = "Pis";
            this.colPis.HeaderText = "PIS";
            this.colPis.Name = "colPis";
            this.colPis.ReadOnly = true;
            this.colPis.Width = 110;
            // 
            // colCpf
            // 
            this.colCpf.DataPropertyName = "Cpf";
            this.colCpf.HeaderText = "CPF";
            this.colCpf.Name = "colCpf";
            this.colCpf.ReadOnly = true;
            this.colCpf.Width = 110;
            // 
            // colMatricula
            // 
            this.colMatricula.DataPropertyName = "Matricula";
            this.colMatricula.HeaderText = "Matrícula";
            this.colMatricula.Name = "colMatricula";
            this.colMatricula.ReadOnly = true;
            this.colMatricula.Width = 100;
            // 
            // colCartao
            // 
            this.colCartao.DataPropertyName = "Cartao";
            this.colCartao.HeaderText = "Cartão";
            this.colCartao.Name = "colCartao";
            this.colCartao.ReadOnly = true;
            this.colCartao.Width = 130;
            // 
            // colAlterar
            // 
            this.colAlterar.HeaderText = "Alterar";
            this.colAlterar.Name = "colAlterar";
            this.colAlterar.ReadOnly = true;
            this.colAlterar.Text = "Alterar";
            this.colAlterar.UseColumnTextForButtonValue = true;
            this.colAlterar.Width = 70;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(12, 357);
            this.lblTotal.Name = "lblTotal";
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(702, 350);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(105, 30);
            this.btnSair.TabIndex = 3;
            this.btnSair.Text = "&Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frmPesquisaEmpregado
            // 
            this.AcceptButton = this.btnPesquisar;
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(819, 392);
            this.Controls.Add(this.lblEmpregador);
            this.Controls.Add(this.lblTxtEmpregador);
            this.Controls.Add(this.lblPesquisa);
            this.Controls.Add(this.txtPesquisa);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dgvEmpregado);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPesquisaEmpregado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pesquisar empregados";
            this.Load += new System.EventHandler(this.frmPesquisaEmpregado_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmPesquisaEmpregado_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpregado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.Label lblTxtEmpregador;
        private System.Windows.Forms.Label lblPesquisa;
        private System.Windows.Forms.TextBox txtPesquisa;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvEmpregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCpf;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMatricula;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCartao;
        private System.Windows.Forms.DataGridViewButtonColumn colAlterar;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnSair;
    }
}
