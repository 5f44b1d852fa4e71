namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmAssociacaoEmpregadoGrupo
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
            this.lblGrupo = new System.Windows.Forms.Label();
            this.cboGrupo = new System.Windows.Forms.ComboBox();
            this.grbEmpregados = new System.Windows.Forms.GroupBox();
            this.clbEmpregados = new System.Windows.Forms.CheckedListBox();
            this.btnMarcarTodos = new System.Windows.Forms.Button();
            this.btnDesmarcarTodos = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.grbEmpregados.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoSize = true;
            this.lblGrupo.Location = new System.Drawing.Point(12, 15);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Text = "Grupo:";
            // 
            // cboGrupo
            // 
            this.cboGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupo.Location = new System.Drawing.Point(70, 12);
            this.cboGrupo.Name = "cboGrupo";
            this.cboGrupo.Size = new System.Drawing.Size(300, 21);
            this.cboGrupo.TabIndex = 0;
            this.cboGrupo.SelectedIndexChanged += new System.EventHandler(this.cboGrupo_SelectedIndexChanged);
            // 
            // grbEmpregados
            // 
            this.grbEmpregados.Controls.Add(this.clbEmpregados);
            this.grbEmpregados.Controls.Add(this.btnMarcarTodos);
            this.grbEmpregados.Controls.Add(this.btnDesmarcarTodos);
            this.grbEmpregados.Location = new System.Drawing.Point(12, 45);
            this.grbEmpregados.Name = "grbEmpregados";
            this.grbEmpregados.Size = new System.Drawing.Size(460, 300);
            this.grbEmpregados.TabStop = false;
            this.grbEmpregados.Text = "Empregados do grupo";
            // 
            // clbEmpregados
            // 
            this.clbEmpregados.CheckOnClick = true;
            this.clbEmpregados.Location = new System.Drawing.Point(12, 22);
            this.clbEmpregados.Name = "clbEmpregados";
            this.clbEmpregados.Size = new System.Drawing.Size(436, 229);
            this.clbEmpregados.TabIndex = 1;
            // 
            // btnMarcarTodos
            // 
            this.btnMarcarTodos.Location = new System.Drawing.Point(12, 260);
            this.btnMarcarTodos.Name = "btnMarcarTodos";
            this.btnMarcarTodos.Size = new System.Drawing.Size(140, 30);
            this.btnMarcarTodos.TabIndex = 2;
            this.btnMarcarTodos.Text = "Todos";
            this.btnMarcarTodos.Click += new System.EventHandler(this.btnMarcarTodos_Click);
            // 
            // btnDesmarcarTodos
            // 
            this.btnDesmarcarTodos.Location = new System.Drawing.Point(158, 260);
            this.btnDesmarcarTodos.Name = "btnDesmarcarTodos";
            this.btnDesmarcarTodos.Size = new System.Drawing.Size(140, 30);
            this.btnDesmarcarTodos.TabIndex = 3;
            this.btnDesmarcarTodos.Text = "Nenhum";
            this.btnDesmarcarTodos.Click += new System.EventHandler(this.btnDesmarcarTodos_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(256, 355);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(105, 30);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(367, 355);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(105, 30);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "&Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frmAssociacaoEmpregadoGrupo
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(484, 397);
            this.Controls.Add(this.lblGrupo);
            this.Controls.Add(this.cboGrupo);
            this.Controls.Add(this.grbEmpregados);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssociacaoEmpregadoGrupo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Empregado x Grupo";
            this.Load += new System.EventHandler(this.frmAssociacaoEmpregadoGrupo_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAssociacaoEmpregadoGrupo_KeyUp);
            this.grbEmpregados.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblGrupo;
        private System.Windows.Forms.ComboBox cboGrupo;
        private System.Windows.Forms.GroupBox grbEmpregados;
        private System.Windows.Forms.CheckedListBox clbEmpregados;
        private System.Windows.Forms.Button btnMarcarTodos;
        private System.Windows.Forms.Button btnDesmarcarTodos;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnSair;
    }
}
