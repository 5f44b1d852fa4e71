namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmOperador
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOperador));
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.grbIdentificacao = new System.Windows.Forms.GroupBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtConfSenha = new System.Windows.Forms.TextBox();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.cboGrupo = new System.Windows.Forms.ComboBox();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.lblConfSenha = new System.Windows.Forms.Label();
            this.lblSenha = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.btnEvento = new System.Windows.Forms.Button();
            this.imgBotao = new System.Windows.Forms.ImageList(this.components);
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbIdentificacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUsuario
            // 
            resources.ApplyResources(this.txtUsuario, "txtUsuario");
            this.txtUsuario.Name = "txtUsuario";
            // 
            // grbIdentificacao
            // 
            this.grbIdentificacao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.grbIdentificacao.Controls.Add(this.lblDescricao);
            this.grbIdentificacao.Controls.Add(this.txtConfSenha);
            this.grbIdentificacao.Controls.Add(this.txtSenha);
            this.grbIdentificacao.Controls.Add(this.cboGrupo);
            this.grbIdentificacao.Controls.Add(this.lblGrupo);
            this.grbIdentificacao.Controls.Add(this.txtUsuario);
            this.grbIdentificacao.Controls.Add(this.lblConfSenha);
            this.grbIdentificacao.Controls.Add(this.lblSenha);
            this.grbIdentificacao.Controls.Add(this.lblUsuario);
            resources.ApplyResources(this.grbIdentificacao, "grbIdentificacao");
            this.grbIdentificacao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbIdentificacao.Name = "grbIdentificacao";
            this.grbIdentificacao.TabStop = false;
            // 
            // lblDescricao
            // 
            resources.ApplyResources(this.lblDescricao, "lblDescricao");
            this.lblDescricao.Name = "lblDescricao";
            // 
            // txtConfSenha
            // 
            resources.ApplyResources(this.txtConfSenha, "txtConfSenha");
            this.txtConfSenha.Name = "txtConfSenha";
            this.txtConfSenha.UseSystemPasswordChar = true;
            // 
            // txtSenha
            // 
            resources.ApplyResources(this.txtSenha, "txtSenha");
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.UseSystemPasswordChar = true;
            // 
            // cboGrupo
            // 
            this.cboGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGrupo, "cboGrupo");
            this.cboGrupo.FormattingEnabled = true;
            this.cboGrupo.Name = "cboGrupo";
            this.cboGrupo.SelectedIndexChanged += new System.EventHandler(this.cboGrupo_SelectedIndexChanged);
            // 
            // lblGrupo
            // 
            resources.ApplyResources(this.lblGrupo, "lblGrupo");
            this.lblGrupo.Name = "lblGrupo";
            // 
            // lblConfSenha
            // 
            resources.ApplyResources(this.lblConfSenha, "lblConfSenha");
            this.lblConfSenha.Name = "lblConfSenha";
            // 
            // lblSenha
            // 
            resources.ApplyResources(this.lblSenha, "lblSenha");
            this.lblSenha.Name = "lblSenha";
            // 
            // lblUsuario
            // 
            resources.ApplyResources(this.lblUsuario, "lblUsuario");
            this.lblUsuario.Name = "lblUsuario";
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
            resources.ApplyResources(this.btnEvento, "btnEvento");
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // imgBotao
            // 
            this.imgBotao.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBotao.ImageStream")));
            this.imgBotao.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBotao.Images.SetKeyName(0, "Novo.ico");
            this.imgBotao.Images.SetKeyName(1, "Excluir.ico");
            this.imgBotao.Images.SetKeyName(2, "Procurar.ico");
            this.imgBotao.Images.SetKeyName(3, "Sair.ico");
            this.imgBotao.Images.SetKeyName(4, "Order.ico");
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
            resources.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmOperador
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbIdentificacao);
            this.Controls.Add(this.btnEvento);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOperador";
            this.Load += new System.EventHandler(this.frmOperador_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmOperador_KeyUp);
            this.grbIdentificacao.ResumeLayout(false);
            this.grbIdentificacao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbIdentificacao;
        private System.Windows.Forms.Label lblConfSenha;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.ComboBox cboGrupo;
        private System.Windows.Forms.Label lblGrupo;
        private System.Windows.Forms.ImageList imgBotao;
        private System.Windows.Forms.TextBox txtConfSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label lblDescricao;
    }
}
