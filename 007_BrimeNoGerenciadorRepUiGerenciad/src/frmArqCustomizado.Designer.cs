namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmArqCustomizado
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
            this.grbCampos = new System.Windows.Forms.GroupBox();
            this.lblCampo = new System.Windows.Forms.Label();
            this.cboCampo = new System.Windows.Forms.ComboBox();
            this.lblDigitos = new System.Windows.Forms.Label();
            this.nudDigitos = new System.Windows.Forms.NumericUpDown();
            this.btnInserirCampo = new System.Windows.Forms.Button();
            this.lblTexto = new System.Windows.Forms.Label();
            this.txtTexto = new System.Windows.Forms.TextBox();
            this.btnInserirTexto = new System.Windows.Forms.Button();
            this.grbMascara = new System.Windows.Forms.GroupBox();
            this.lstItens = new System.Windows.Forms.ListBox();
            this.btnRemover = new System.Windows.Forms.Button();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.lblPrevia = new System.Windows.Forms.Label();
            this.txtPrevia = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbCampos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitos)).BeginInit();
            this.grbMascara.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCampos
            // 
            this.grbCampos.Controls.Add(this.lblCampo);
            this.grbCampos.Controls.Add(this.cboCampo);
            this.grbCampos.Controls.Add(this.lblDigitos);
            this.grbCampos.Controls.Add(this.nudDigitos);
            this.grbCampos.Controls.Add(this.btnInserirCampo);
            this.grbCampos.Controls.Add(this.lblTexto);
            this.grbCampos.Controls.Add(this.txtTexto);
            this.grbCampos.Controls.Add(this.btnInserirTexto);
            this.grbCampos.Location = new System.Drawing.Point(12, 12);
            this.grbCampos.Name = "grbCampos";
            this.grbCampos.Size = new System.Drawing.Size(460, 100);
            this.grbCampos.TabStop = false;
            this.grbCampos.Text = "Campos";
            // 
            // lblCampo
            // 
            this.lblCampo.AutoSize = true;
            this.lblCampo.Location = new System.Drawing.Point(12, 27);
            this.lblCampo.Name = "lblCampo";
            this.lblCampo.Text = "Campo:";
            // 
            // cboCampo
            // 
            this.cboCampo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCampo.Location = new System.Drawing.Point(90, 24);
            this.cboCampo.Name = "cboCampo";
            this.cboCampo.Size = new System.Drawing.Size(150, 21);
            this.cboCampo.TabIndex = 0;
            this.cboCampo.SelectedIndexChanged += new System.EventHandler(this.cboCampo_SelectedIndexChanged);
            // 
            // lblDigitos
            // 
            this.lblDigitos.AutoSize = true;
            this.lblDigitos.Location = new System.Drawing.Point(250, 27);
            this.lblDigitos.Name = "lblDigitos";
            this.lblDigitos.Text = "Dígitos:";
            // 
            // nudDigitos
            // 
            this.nudDigitos.Location = new System.Drawing.Point(305, 24);
            this.nudDigitos.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.nudDigitos.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDigitos.Name = "nudDigitos";
            this.nudDigitos.Size = new System.Drawing.Size(50, 20);
            this.nudDigitos.TabIndex = 1;
            this.nudDigitos.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnInserirCampo
            // 
            this.btnInserirCampo.Location = new System.Drawing.Point(365, 19);
            this.btnInserirCampo.Name = "btnInserirCampo";
            this.btnInserirCampo.Size = new System.Drawing.Size(85, 30);
            this.btnInserirCampo.TabIndex = 2;
            this.btnInserirCampo.Text = "Inserir";
            this.btnInserirCampo.Click += new System.EventHandler(this.btnInserirCampo_Click);
            // 
            // lblTexto
            // 
            this.lblTexto.AutoSize = true;
            this.lblTexto.Location = new System.Drawing.Point(12, 64);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Text = "Texto livre:";
            // 
            // txtTexto
            // 
            this.txtTexto.Location = new System.Drawing.Point(90, 61);
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.Size = new System.Drawing.Size(265, 20);
            this.txtTexto.TabIndex = 3;
            // 
            // btnInserirTexto
            // 
            this.btnInserirTexto.Location = new System.Drawing.Point(365, 56);
            this.btnInserirTexto.Name = "btnInserirTexto";
            this.btnInserirTexto.Size = new System.Drawing.Size(85, 30);
            this.btnInserirTexto.TabIndex = 4;
            this.btnInserirTexto.Text = "Inserir";
            this.btnInserirTexto.Click += new System.EventHandler(this.btnInserirTexto_Click);
            // 
            // grbMascara
            // 
            this.grbMascara.Controls.Add(this.lstItens);
            this.grbMascara.Controls.Add(this.btnRemover);
            this.grbMascara.Controls.Add(this.btnLimpar);
            this.grbMascara.Controls.Add(this.lblPrevia);
            this.grbMascara.Controls.Add(this.txtPrevia);
            this.grbMascara.Location = new System.Drawing.Point(12, 120);
            this.grbMascara.Name = "grbMascara";
            this.grbMascara.Size = new System.Drawing.Size(460, 200);
            this.grbMascara.TabStop = false;
            this.grbMascara.Text = "Máscara do arquivo";
            // 
            // lstItens
            // 
            this.lstItens.Location = new System.Drawing.Point(12, 22);
            this.lstItens.Name = "lstItens";
            this.lstItens.Size = new System.Drawing.Size(343, 134);
            this.lstItens.TabIndex = 5;
            // 
            // btnRemover
            // 
            this.btnRemover.Location = new System.Drawing.Point(365, 22);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(85, 30);
            this.btnRemover.TabIndex = 6;
            this.btnRemover.Text = "Remover";
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // btnLimpar
            // 
            this.btnLimpar.Location = new System.Drawing.Point(365, 58);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(85, 30);
            this.btnLimpar.TabIndex = 7;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // lblPrevia
            // 
            this.lblPrevia.AutoSize = true;
            this.lblPrevia.Location = new System.Drawing.Point(12, 168);
            this.lblPrevia.Name = "lblPrevia";
            this.lblPrevia.Text = "Máscara:";
            // 
            // txtPrevia
            // 
            this.txtPrevia.Location = new System.Drawing.Point(90, 165);
            this.txtPrevia.Name = "txtPrevia";
            this.txtPrevia.ReadOnly = true;
            this.txtPrevia.Size = new System.Drawing.Size(360, 20);
            this.txtPrevia.TabStop = false;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(256, 332);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(105, 30);
            this.btnGravar.TabIndex = 8;
            this.btnGravar.Text = "Ok";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(367, 332);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(105, 30);
            this.btnCancelar.TabIndex = 9;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmArqCustomizado
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(484, 374);
            this.Controls.Add(this.grbCampos);
            this.Controls.Add(this.grbMascara);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmArqCustomizado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arquivo customizado";
            this.Load += new System.EventHandler(this.frmArqCustomizado_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmArqCustomizado_KeyUp);
            this.grbCampos.ResumeLayout(false);
            this.grbCampos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitos)).EndInit();
            this.grbMascara.ResumeLayout(false);
            this.grbMascara.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbCampos;
        private System.Windows.Forms.Label lblCampo;
        private System.Windows.Forms.ComboBox cboCampo;
        private System.Windows.Forms.Label lblDigitos;
        private System.Windows.Forms.NumericUpDown nudDigitos;
        private System.Windows.Forms.Button btnInserirCampo;
        private System.Windows.Forms.Label lblTexto;
        private System.Windows.Forms.TextBox txtTexto;
        private System.Windows.Forms.Button btnInserirTexto;
        private System.Windows.Forms.GroupBox grbMascara;
        private System.Windows.Forms.ListBox lstItens;
        private System.Windows.Forms.Button btnRemover;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.Label lblPrevia;
        private System.Windows.Forms.TextBox txtPrevia;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
