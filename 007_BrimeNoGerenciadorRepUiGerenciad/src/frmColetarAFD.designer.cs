using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
	partial class frmColetarAFD {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColetarAFD));
            this.btnColetar = new System.Windows.Forms.Button();
            this.lblQtdeBilheteProcessados = new System.Windows.Forms.Label();
            this.lbProcessados = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbMonitor = new System.Windows.Forms.GroupBox();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.linklblSaibaMais = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grbResultado = new System.Windows.Forms.GroupBox();
            this.grbMonitor.SuspendLayout();
            this.grbResultado.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnColetar
            // 
            this.btnColetar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnColetar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnColetar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnColetar.FlatAppearance.BorderSize = 0;
            this.btnColetar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnColetar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnColetar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnColetar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColetar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnColetar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnColetar.Image = ((System.Drawing.Image)(resources.GetObject("btnColetar.Image")));
            this.btnColetar.Location = new System.Drawing.Point(250, 175);
            this.btnColetar.Name = "btnColetar";
            this.btnColetar.Size = new System.Drawing.Size(93, 31);
            this.btnColetar.TabIndex = 20;
            this.btnColetar.Text = "C&oletar";
            this.btnColetar.UseVisualStyleBackColor = false;
            this.btnColetar.Click += new System.EventHandler(this.btnColetar_Click);
            // 
            // lblQtdeBilheteProcessados
            // 
            this.lblQtdeBilheteProcessados.AutoSize = true;
            this.lblQtdeBilheteProcessados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblQtdeBilheteProcessados.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtdeBilheteProcessados.Location = new System.Drawing.Point(199, 24);
            this.lblQtdeBilheteProcessados.Name = "lblQtdeBilheteProcessados";
            this.lblQtdeBilheteProcessados.Size = new System.Drawing.Size(16, 16);
            this.lblQtdeBilheteProcessados.TabIndex = 17;
            this.lblQtdeBilheteProcessados.Text = "0";
            // 
            // lbProcessados
            // 
            this.lbProcessados.AutoSize = true;
            this.lbProcessados.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProcessados.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lbProcessados.Location = new System.Drawing.Point(8, 24);
            this.lbProcessados.Name = "lbProcessados";
            this.lbProcessados.Size = new System.Drawing.Size(148, 16);
            this.lbProcessados.TabIndex = 16;
            this.lbProcessados.Text = "Registros coletados :";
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
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(352, 175);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(94, 31);
            this.btnCancelar.TabIndex = 45;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbMonitor
            // 
            this.grbMonitor.Controls.Add(this.lblCodErro);
            this.grbMonitor.Controls.Add(this.linklblSaibaMais);
            this.grbMonitor.Controls.Add(this.lblStatus);
            this.grbMonitor.Location = new System.Drawing.Point(10, 77);
            this.grbMonitor.Name = "grbMonitor";
            this.grbMonitor.Size = new System.Drawing.Size(436, 92);
            this.grbMonitor.TabIndex = 46;
            this.grbMonitor.TabStop = false;
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lblCodErro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblCodErro.Location = new System.Drawing.Point(5, 57);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(59, 13);
            this.lblCodErro.TabIndex = 58;
            this.lblCodErro.Text = " Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.linklblSaibaMais.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linklblSaibaMais.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.linklblSaibaMais.Location = new System.Drawing.Point(162, 55);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.Size = new System.Drawing.Size(83, 16);
            this.linklblSaibaMais.TabIndex = 57;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais ";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Teal;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(6, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(424, 31);
            this.lblStatus.TabIndex = 2;
            // 
            // grbResultado
            // 
            this.grbResultado.Controls.Add(this.lbProcessados);
            this.grbResultado.Controls.Add(this.lblQtdeBilheteProcessados);
            this.grbResultado.Location = new System.Drawing.Point(10, 9);
            this.grbResultado.Name = "grbResultado";
            this.grbResultado.Size = new System.Drawing.Size(436, 62);
            this.grbResultado.TabIndex = 50;
            this.grbResultado.TabStop = false;
            // 
            // frmColetarAFD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(458, 212);
            this.Controls.Add(this.grbResultado);
            this.Controls.Add(this.grbMonitor);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnColetar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmColetarAFD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Coletar Arquivos";
            this.Load += new System.EventHandler(this.frmColetarAFD_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmColetarAFD_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmColetarAFD_FormClosing);
            this.grbMonitor.ResumeLayout(false);
            this.grbMonitor.PerformLayout();
            this.grbResultado.ResumeLayout(false);
            this.grbResultado.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private Button btnColetar;
        private Label lblQtdeBilheteProcessados;
        private Label lbProcessados;
        public Button btnCancelar;
        private GroupBox grbMonitor;
        private Label lblStatus;
        private GroupBox grbResultado;
        private LinkLabel linklblSaibaMais;
        private Label lblCodErro;

    }
}
