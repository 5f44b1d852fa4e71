namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmSelRelatoriosEmpregados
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
            this.grbFiltro = new System.Windows.Forms.GroupBox();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.cboEmpregador = new System.Windows.Forms.ComboBox();
            this.btnVisualizar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.grbFiltro.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFiltro
            // 
            this.grbFiltro.Controls.Add(this.lblEmpregador);
            this.grbFiltro.Controls.Add(this.cboEmpregador);
            this.grbFiltro.Location = new System.Drawing.Point(12, 12);
            this.grbFiltro.Name = "grbFiltro";
            this.grbFiltro.Size = new System.Drawing.Size(400, 65);
            this.grbFiltro.TabStop = false;
            this.grbFiltro.Text = "Relatório de empregados";
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Location = new System.Drawing.Point(12, 29);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Text = "Empregador:";
            // 
            // cboEmpregador
            // 
            this.cboEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmpregador.Location = new System.Drawing.Point(115, 26);
            this.cboEmpregador.Name = "cboEmpregador";
            this.cboEmpregador.Size = new System.Drawing.Size(270, 21);
            this.cboEmpregador.TabIndex = 0;
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(196, 89);
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new System.Drawing.Size(105, 30);
            this.btnVisualizar.TabIndex = 1;
            this.btnVisualizar.Text = "&Visualizar";
            this.btnVisualizar.Click += new System.EventHandler(this.btnVisualizar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(307, 89);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(105, 30);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "&Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frmSelRelatoriosEmpregados
            // 
            this.AcceptButton = this.btnVisualizar;
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(424, 131);
            this.Controls.Add(this.grbFiltro);
            this.Controls.Add(this.btnVisualizar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelRelatoriosEmpregados";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Relatório de empregados";
            this.Load += new System.EventHandler(this.frmSelRelatoriosEmpregados_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSelRelatoriosEmpregados_KeyUp);
            this.grbFiltro.ResumeLayout(false);
            this.grbFiltro.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbFiltro;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.ComboBox cboEmpregador;
        private System.Windows.Forms.Button btnVisualizar;
        private System.Windows.Forms.Button btnSair;
    }
}
