namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmComunicRep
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
            this.lblRazaoSocial = new System.Windows.Forms.Label();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.grbRep = new System.Windows.Forms.GroupBox();
            this.lvwRep = new System.Windows.Forms.ListView();
            this.colDescricao = new System.Windows.Forms.ColumnHeader();
            this.colLocal = new System.Windows.Forms.ColumnHeader();
            this.colEndereco = new System.Windows.Forms.ColumnHeader();
            this.chkTodos = new System.Windows.Forms.CheckBox();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(12, 12);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Text = "Empregador:";
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(110, 12);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(410, 18);
            // 
            // grbRep
            // 
            this.grbRep.Controls.Add(this.lvwRep);
            this.grbRep.Controls.Add(this.chkTodos);
            this.grbRep.Location = new System.Drawing.Point(12, 38);
            this.grbRep.Name = "grbRep";
            this.grbRep.Size = new System.Drawing.Size(508, 262);
            this.grbRep.TabStop = false;
            this.grbRep.Text = "Reps";
            // 
            // lvwRep
            // 
            this.lvwRep.CheckBoxes = true;
            this.lvwRep.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDescricao,
            this.colLocal,
            this.colEndereco});
            this.lvwRep.FullRowSelect = true;
            this.lvwRep.Location = new System.Drawing.Point(10, 24);
            this.lvwRep.Name = "lvwRep";
            this.lvwRep.Size = new System.Drawing.Size(488, 200);
            this.lvwRep.TabIndex = 0;
            this.lvwRep.View = System.Windows.Forms.View.Details;
            // 
            // colDescricao
            // 
            this.colDescricao.Text = "Descrição";
            this.colDescricao.Width = 190;
            // 
            // colLocal
            // 
            this.colLocal.Text = "Local";
            this.colLocal.Width = 150;
            // 
            // colEndereco
            // 
            this.colEndereco.Text = "IP / Host";
            this.colEndereco.Width = 140;
            // 
            // chkTodos
            // 
            this.chkTodos.AutoSize = true;
            this.chkTodos.Location = new System.Drawing.Point(10, 232);
            this.chkTodos.Name = "chkTodos";
            this.chkTodos.TabIndex = 1;
            this.chkTodos.Text = "Marcar todos";
            this.chkTodos.CheckedChanged += new System.EventHandler(this.chkTodos_CheckedChanged);
            // 
            // btnEvento
            // 
            this.btnEvento.Location = new System.Drawing.Point(270, 310);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(122, 32);
            this.btnEvento.TabIndex = 2;
            this.btnEvento.Text = "&Comunicar";
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(398, 310);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(122, 32);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmComunicRep
            // 
            this.ClientSize = new System.Drawing.Size(532, 354);
            this.Controls.Add(this.lblRazaoSocial);
            this.Controls.Add(this.lblTxtRazaoSocial);
            this.Controls.Add(this.grbRep);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComunicRep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmComunicRep_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmComunicRep_KeyUp);
            this.grbRep.ResumeLayout(false);
            this.grbRep.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRazaoSocial;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.GroupBox grbRep;
        private System.Windows.Forms.ListView lvwRep;
        private System.Windows.Forms.ColumnHeader colDescricao;
        private System.Windows.Forms.ColumnHeader colLocal;
        private System.Windows.Forms.ColumnHeader colEndereco;
        private System.Windows.Forms.CheckBox chkTodos;
        private System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
    }
}
