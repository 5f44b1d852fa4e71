namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    partial class frmProgressBarServico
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgressBarServico));
            this.bckServico = new System.ComponentModel.BackgroundWorker();
            this.prbIniServico = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // bckServico
            // 
            this.bckServico.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bckServico_DoWork);
            this.bckServico.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bckServico_RunWorkerCompleted);
            // 
            // prbIniServico
            // 
            this.prbIniServico.ForeColor = System.Drawing.Color.Green;
            this.prbIniServico.Location = new System.Drawing.Point(-1, -2);
            this.prbIniServico.Name = "prbIniServico";
            this.prbIniServico.Size = new System.Drawing.Size(324, 25);
            this.prbIniServico.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prbIniServico.TabIndex = 0;
            // 
            // frmProgressBarServico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 20);
            this.ControlBox = false;
            this.Controls.Add(this.prbIniServico);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(UIValidacoes.CarregarIcon())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgressBarServico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inicializando Serviço";
            this.Shown += new System.EventHandler(this.frmProgressBarServico_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.BackgroundWorker bckServico;
        private System.Windows.Forms.ProgressBar prbIniServico;
    }
}
