namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmArquivoCFGCadastro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArquivoCFGCadastro));
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblRepVal = new System.Windows.Forms.Label();
            this.lblRep = new System.Windows.Forms.Label();
            this.grpLocalArq = new System.Windows.Forms.GroupBox();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.btnProcurarLocal = new System.Windows.Forms.Button();
            this.rdb14Digitos = new System.Windows.Forms.RadioButton();
            this.rdb10Digitos = new System.Windows.Forms.RadioButton();
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpLocalArq.SuspendLayout();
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
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(137, 124);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(100, 23);
            this.btnEvento.TabIndex = 15;
            this.btnEvento.Text = "&Associar";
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
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(259, 124);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(101, 23);
            this.btnCancelar.TabIndex = 16;
            this.btnCancelar.Text = "  &Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblRepVal
            // 
            this.lblRepVal.AutoSize = true;
            this.lblRepVal.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblRepVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblRepVal.Location = new System.Drawing.Point(60, 15);
            this.lblRepVal.Name = "lblRepVal";
            this.lblRepVal.Size = new System.Drawing.Size(46, 16);
            this.lblRepVal.TabIndex = 61;
            this.lblRepVal.Text = "label1";
            // 
            // lblRep
            // 
            this.lblRep.AutoSize = true;
            this.lblRep.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblRep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblRep.Location = new System.Drawing.Point(16, 15);
            this.lblRep.Name = "lblRep";
            this.lblRep.Size = new System.Drawing.Size(38, 16);
            this.lblRep.TabIndex = 60;
            this.lblRep.Text = "Rep:";
            // 
            // grpLocalArq
            // 
            this.grpLocalArq.Controls.Add(this.lblEmpresa);
            this.grpLocalArq.Controls.Add(this.lblRepVal);
            this.grpLocalArq.Controls.Add(this.btnProcurarLocal);
            this.grpLocalArq.Controls.Add(this.lblRep);
            this.grpLocalArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLocalArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpLocalArq.Location = new System.Drawing.Point(12, 4);
            this.grpLocalArq.Name = "grpLocalArq";
            this.grpLocalArq.Size = new System.Drawing.Size(348, 114);
            this.grpLocalArq.TabIndex = 62;
            this.grpLocalArq.TabStop = false;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.AutoSize = true;
            this.lblEmpresa.Location = new System.Drawing.Point(16, 44);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Size = new System.Drawing.Size(46, 18);
            this.lblEmpresa.TabIndex = 2;
            this.lblEmpresa.Text = "label";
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
            this.btnProcurarLocal.Location = new System.Drawing.Point(6, 78);
            this.btnProcurarLocal.Name = "btnProcurarLocal";
            this.btnProcurarLocal.Size = new System.Drawing.Size(92, 30);
            this.btnProcurarLocal.TabIndex = 1;
            this.btnProcurarLocal.Text = "...";
            this.btnProcurarLocal.UseVisualStyleBackColor = false;
            this.btnProcurarLocal.Click += new System.EventHandler(this.btnProcurarLocal_Click);
            // 
            // rdb14Digitos
            // 
            this.rdb14Digitos.AutoSize = true;
            this.rdb14Digitos.Checked = true;
            this.rdb14Digitos.Location = new System.Drawing.Point(31, 196);
            this.rdb14Digitos.Name = "rdb14Digitos";
            this.rdb14Digitos.Size = new System.Drawing.Size(74, 17);
            this.rdb14Digitos.TabIndex = 63;
            this.rdb14Digitos.TabStop = true;
            this.rdb14Digitos.Text = "14 Dígitos";
            this.rdb14Digitos.UseVisualStyleBackColor = true;
            this.rdb14Digitos.Visible = false;
            // 
            // rdb10Digitos
            // 
            this.rdb10Digitos.AutoSize = true;
            this.rdb10Digitos.Location = new System.Drawing.Point(31, 168);
            this.rdb10Digitos.Name = "rdb10Digitos";
            this.rdb10Digitos.Size = new System.Drawing.Size(74, 17);
            this.rdb10Digitos.TabIndex = 62;
            this.rdb10Digitos.Text = "10 Dígitos";
            this.rdb10Digitos.UseVisualStyleBackColor = true;
            this.rdb10Digitos.Visible = false;
            // 
            // sfdDialog
            // 
            this.sfdDialog.OverwritePrompt = false;
            this.sfdDialog.RestoreDirectory = true;
            // 
            // ofDialog
            // 
            this.ofDialog.CheckPathExists = false;
            this.ofDialog.Filter = "Arquivos CFG | *.cfg";
            this.ofDialog.RestoreDirectory = true;
            // 
            // frmArquivoCFGCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(372, 154);
            this.Controls.Add(this.rdb14Digitos);
            this.Controls.Add(this.grpLocalArq);
            this.Controls.Add(this.rdb10Digitos);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmArquivoCFGCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arquivo CFG";
            this.Load += new System.EventHandler(this.frmArquivoCFGCadastro_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmArquivoCFGCadastro_KeyUp);
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblRepVal;
        private System.Windows.Forms.Label lblRep;
        private System.Windows.Forms.GroupBox grpLocalArq;
        private System.Windows.Forms.Button btnProcurarLocal;
        private System.Windows.Forms.SaveFileDialog sfdDialog;
        private System.Windows.Forms.OpenFileDialog ofDialog;
        private System.Windows.Forms.Label lblEmpresa;
        private System.Windows.Forms.RadioButton rdb14Digitos;
        private System.Windows.Forms.RadioButton rdb10Digitos;

    }
}
