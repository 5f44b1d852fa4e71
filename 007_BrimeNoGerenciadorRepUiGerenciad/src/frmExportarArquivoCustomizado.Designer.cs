namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmExportarArquivoCustomizado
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
            this.grbArquivo = new System.Windows.Forms.GroupBox();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.cboArquivo = new System.Windows.Forms.ComboBox();
            this.chkPeriodo = new System.Windows.Forms.CheckBox();
            this.lblDe = new System.Windows.Forms.Label();
            this.dtpDe = new System.Windows.Forms.DateTimePicker();
            this.lblAte = new System.Windows.Forms.Label();
            this.dtpAte = new System.Windows.Forms.DateTimePicker();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.grbArquivo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbArquivo
            // 
            this.grbArquivo.Controls.Add(this.lblArquivo);
            this.grbArquivo.Controls.Add(this.cboArquivo);
            this.grbArquivo.Controls.Add(this.chkPeriodo);
            this.grbArquivo.Controls.Add(this.lblDe);
            this.grbArquivo.Controls.Add(this.dtpDe);
            this.grbArquivo.Controls.Add(this.lblAte);
            this.grbArquivo.Controls.Add(this.dtpAte);
            this.grbArquivo.Location = new System.Drawing.Point(12, 12);
            this.grbArquivo.Name = "grbArquivo";
            this.grbArquivo.Size = new System.Drawing.Size(500, 120);
            this.grbArquivo.TabStop = false;
            this.grbArquivo.Text = "Arquivo customizado";
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Location = new System.Drawing.Point(12, 27);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Text = "Arquivo:";
            // 
            // cboArquivo
            // 
            this.cboArquivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArquivo.Location = new System.Drawing.Point(80, 24);
            this.cboArquivo.Name = "cboArquivo";
            this.cboArquivo.Size = new System.Drawing.Size(405, 21);
            this.cboArquivo.TabIndex = 0;
            // 
            // chkPeriodo
            // 
            this.chkPeriodo.AutoSize = true;
            this.chkPeriodo.Location = new System.Drawing.Point(12, 58);
            this.chkPeriodo.Name = "chkPeriodo";
            this.chkPeriodo.TabIndex = 1;
            this.chkPeriodo.Text = "Somente as marcações do período";
            this.chkPeriodo.CheckedChanged += new System.EventHandler(this.chkPeriodo_CheckedChanged);
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.Location = new System.Drawing.Point(12, 89);
            this.lblDe.Name = "lblDe";
            this.lblDe.Text = "De:";
            // 
            // dtpDe
            // 
            this.dtpDe.Enabled = false;
            this.dtpDe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDe.Location = new System.Drawing.Point(80, 86);
            this.dtpDe.Name = "dtpDe";
            this.dtpDe.Size = new System.Drawing.Size(120, 20);
            this.dtpDe.TabIndex = 2;
            // 
            // lblAte
            // 
            this.lblAte.AutoSize = true;
            this.lblAte.Location = new System.Drawing.Point(220, 89);
            this.lblAte.Name = "lblAte";
            this.lblAte.Text = "Até:";
            // 
            // dtpAte
            // 
            this.dtpAte.Enabled = false;
            this.dtpAte.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAte.Location = new System.Drawing.Point(260, 86);
            this.dtpAte.Name = "dtpAte";
            this.dtpAte.Size = new System.Drawing.Size(120, 20);
            this.dtpAte.TabIndex = 3;
            // 
            // lstLog
            // 
            this.lstLog.Location = new System.Drawing.Point(12, 142);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(500, 108);
            this.lstLog.TabStop = false;
            // 
            // btnExportar
            // 
            this.btnExportar.Location = new System.Drawing.Point(296, 262);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(105, 30);
            this.btnExportar.TabIndex = 4;
            this.btnExportar.Text = "&Exportar";
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(407, 262);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(105, 30);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "&Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frmExportarArquivoCustomizado
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(524, 304);
            this.Controls.Add(this.grbArquivo);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportarArquivoCustomizado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exportar arquivo customizado";
            this.Load += new System.EventHandler(this.frmExportarArquivoCustomizado_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmExportarArquivoCustomizado_KeyUp);
            this.grbArquivo.ResumeLayout(false);
            this.grbArquivo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbArquivo;
        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.ComboBox cboArquivo;
        private System.Windows.Forms.CheckBox chkPeriodo;
        private System.Windows.Forms.Label lblDe;
        private System.Windows.Forms.DateTimePicker dtpDe;
        private System.Windows.Forms.Label lblAte;
        private System.Windows.Forms.DateTimePicker dtpAte;
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnSair;
    }
}
