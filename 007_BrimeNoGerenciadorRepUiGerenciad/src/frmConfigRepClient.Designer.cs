namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmConfigRepClient
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grbRelogio;
        private System.Windows.Forms.Label lblHora;
        public System.Windows.Forms.Button btnEvento;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.LinkLabel linklblSaibaMais;
        private System.Windows.Forms.GroupBox grbStatus;
        private System.Windows.Forms.Label lblCodErro;
        private System.Windows.Forms.Label lblResultado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdbServer;
        private System.Windows.Forms.RadioButton rdbClient;
        private System.Windows.Forms.Label lblInfoServidor;
        private System.Windows.Forms.Label lblInfoClient;
        private System.Windows.Forms.Label lblInfoUsuario;
        private System.Windows.Forms.Label lblDescRep;
        private System.ComponentModel.BackgroundWorker bckValidarProcessos;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigRepClient));
            this.grbRelogio = new System.Windows.Forms.GroupBox();
            this.lblInfoClient = new System.Windows.Forms.Label();
            this.lblInfoServidor = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rdbServer = new System.Windows.Forms.RadioButton();
            this.rdbClient = new System.Windows.Forms.RadioButton();
            this.lblHora = new System.Windows.Forms.Label();
            this.lblResultado = new System.Windows.Forms.Label();
            this.linklblSaibaMais = new System.Windows.Forms.LinkLabel();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbStatus = new System.Windows.Forms.GroupBox();
            this.lblCodErro = new System.Windows.Forms.Label();
            this.lblInfoUsuario = new System.Windows.Forms.Label();
            this.lblDescRep = new System.Windows.Forms.Label();
            this.bckValidarProcessos = new System.ComponentModel.BackgroundWorker();
            this.grbRelogio.SuspendLayout();
            this.grbStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbRelogio
            // 
            this.grbRelogio.Controls.Add(this.lblInfoClient);
            this.grbRelogio.Controls.Add(this.lblInfoServidor);
            this.grbRelogio.Controls.Add(this.label1);
            this.grbRelogio.Controls.Add(this.rdbServer);
            this.grbRelogio.Controls.Add(this.rdbClient);
            this.grbRelogio.Controls.Add(this.lblHora);
            this.grbRelogio.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbRelogio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbRelogio.Location = new System.Drawing.Point(12, 50);
            this.grbRelogio.Name = "grbRelogio";
            this.grbRelogio.Size = new System.Drawing.Size(454, 279);
            this.grbRelogio.TabIndex = 2;
            this.grbRelogio.TabStop = false;
            // 
            // lblInfoClient
            // 
            this.lblInfoClient.AutoEllipsis = true;
            this.lblInfoClient.Location = new System.Drawing.Point(111, 172);
            this.lblInfoClient.Name = "lblInfoClient";
            this.lblInfoClient.Size = new System.Drawing.Size(324, 104);
            this.lblInfoClient.TabIndex = 11;
            this.lblInfoClient.Text = "(Modo de uso especial, utilizado quando a comunicação já está definida para inici" +
    "ar no Rep, ou quando deseja-se alterar alguma configuração avançada já aplicada " +
    "anteriormente)";
            // 
            // lblInfoServidor
            // 
            this.lblInfoServidor.AutoEllipsis = true;
            this.lblInfoServidor.Location = new System.Drawing.Point(111, 57);
            this.lblInfoServidor.Name = "lblInfoServidor";
            this.lblInfoServidor.Size = new System.Drawing.Size(324, 114);
            this.lblInfoServidor.TabIndex = 10;
            this.lblInfoServidor.Text = "(Modo de uso convencional, utilizado enquanto a conexão é iniciada pelo Gerenciad" +
    "or. Também deve ser enviada aos Reps na primeira vez que for alterada a opção de" +
    " comunicação \"Avançada\" do Rep)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(340, 18);
            this.label1.TabIndex = 9;
            this.label1.Text = "Enviar configurações com Rep em modo:";
            // 
            // rdbServer
            // 
            this.rdbServer.AutoSize = true;
            this.rdbServer.Checked = true;
            this.rdbServer.Location = new System.Drawing.Point(10, 55);
            this.rdbServer.Name = "rdbServer";
            this.rdbServer.Size = new System.Drawing.Size(95, 22);
            this.rdbServer.TabIndex = 8;
            this.rdbServer.TabStop = true;
            this.rdbServer.Text = "Servidor";
            this.rdbServer.UseVisualStyleBackColor = true;
            // 
            // rdbClient
            // 
            this.rdbClient.AutoSize = true;
            this.rdbClient.Location = new System.Drawing.Point(9, 170);
            this.rdbClient.Name = "rdbClient";
            this.rdbClient.Size = new System.Drawing.Size(82, 22);
            this.rdbClient.TabIndex = 7;
            this.rdbClient.Text = "Cliente";
            this.rdbClient.UseVisualStyleBackColor = true;
            // 
            // lblHora
            // 
            this.lblHora.AutoSize = true;
            this.lblHora.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblHora.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHora.ForeColor = System.Drawing.Color.White;
            this.lblHora.ImageKey = "(none)";
            this.lblHora.Location = new System.Drawing.Point(183, -8);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(0, 29);
            this.lblHora.TabIndex = 4;
            // 
            // lblResultado
            // 
            this.lblResultado.Location = new System.Drawing.Point(8, 19);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new System.Drawing.Size(441, 58);
            this.lblResultado.TabIndex = 6;
            this.lblResultado.Text = "Número de Série";
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.linklblSaibaMais.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linklblSaibaMais.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.linklblSaibaMais.Location = new System.Drawing.Point(115, 46);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.Size = new System.Drawing.Size(83, 16);
            this.linklblSaibaMais.TabIndex = 55;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais ";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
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
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.Location = new System.Drawing.Point(252, 493);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(104, 32);
            this.btnEvento.TabIndex = 42;
            this.btnEvento.Text = "&Enviar";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            this.btnEvento.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnEvento_KeyUp);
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
            this.btnCancelar.Location = new System.Drawing.Point(362, 493);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(102, 32);
            this.btnCancelar.TabIndex = 43;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbStatus
            // 
            this.grbStatus.Controls.Add(this.lblCodErro);
            this.grbStatus.Controls.Add(this.linklblSaibaMais);
            this.grbStatus.Controls.Add(this.lblResultado);
            this.grbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbStatus.Location = new System.Drawing.Point(12, 335);
            this.grbStatus.Name = "grbStatus";
            this.grbStatus.Size = new System.Drawing.Size(455, 92);
            this.grbStatus.TabIndex = 44;
            this.grbStatus.TabStop = false;
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lblCodErro.Location = new System.Drawing.Point(3, 46);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new System.Drawing.Size(59, 13);
            this.lblCodErro.TabIndex = 56;
            this.lblCodErro.Text = " Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // lblInfoUsuario
            // 
            this.lblInfoUsuario.AutoEllipsis = true;
            this.lblInfoUsuario.ForeColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblInfoUsuario.Location = new System.Drawing.Point(12, 435);
            this.lblInfoUsuario.Name = "lblInfoUsuario";
            this.lblInfoUsuario.Size = new System.Drawing.Size(457, 55);
            this.lblInfoUsuario.TabIndex = 12;
            this.lblInfoUsuario.Text = "* Se você selecionou mais de um Rep, após o término da comunicação (botão \"Enviar" +
    "\"), clique no botão \"Sair\" para escolher o modo de envio do próximo Rep.";
            // 
            // lblDescRep
            // 
            this.lblDescRep.AutoSize = true;
            this.lblDescRep.ForeColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblDescRep.Location = new System.Drawing.Point(12, 18);
            this.lblDescRep.Name = "lblDescRep";
            this.lblDescRep.Size = new System.Drawing.Size(137, 13);
            this.lblDescRep.TabIndex = 12;
            this.lblDescRep.Text = "Enviar configurações para: ";
            // 
            // bckValidarProcessos
            // 
            this.bckValidarProcessos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bckValidarProcessos_DoWork);
            this.bckValidarProcessos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bckValidarProcessos_RunWorkerCompleted);
            // 
            // frmConfigRepClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(476, 532);
            this.Controls.Add(this.lblDescRep);
            this.Controls.Add(this.lblInfoUsuario);
            this.Controls.Add(this.grbStatus);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbRelogio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmConfigRepClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurações de Rede";
            this.Load += new System.EventHandler(this.frmRelogio_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRelogio_FormClosing);
            this.grbRelogio.ResumeLayout(false);
            this.grbRelogio.PerformLayout();
            this.grbStatus.ResumeLayout(false);
            this.grbStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
