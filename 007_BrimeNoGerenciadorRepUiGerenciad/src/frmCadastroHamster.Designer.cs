namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmCadastroHamster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroHamster));
            this.btnGravarTemplates = new System.Windows.Forms.Button();
            this.sfdDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbFiltro = new System.Windows.Forms.GroupBox();
            this.picDig2Amostra1 = new System.Windows.Forms.PictureBox();
            this.picDig1Amostra1 = new System.Windows.Forms.PictureBox();
            this.lblTemplate2 = new System.Windows.Forms.Label();
            this.lblTemplate1 = new System.Windows.Forms.Label();
            this.lblCartaoVal = new System.Windows.Forms.Label();
            this.lblEmpregadoVal = new System.Windows.Forms.Label();
            this.gbPasso2 = new System.Windows.Forms.GroupBox();
            this.picBoxPasso2Amostra2 = new System.Windows.Forms.PictureBox();
            this.btnCapturar2 = new System.Windows.Forms.Button();
            this.picBoxPasso2Amostra1 = new System.Windows.Forms.PictureBox();
            this.gbPasso1 = new System.Windows.Forms.GroupBox();
            this.picBoxPasso1Amostra2 = new System.Windows.Forms.PictureBox();
            this.btnCapturar1 = new System.Windows.Forms.Button();
            this.picBoxPasso1Amostra1 = new System.Windows.Forms.PictureBox();
            this.lblCartao = new System.Windows.Forms.Label();
            this.lblEmpregado = new System.Windows.Forms.Label();
            this.comboDevice = new System.Windows.Forms.ComboBox();
            this.lblDispositivo = new System.Windows.Forms.Label();
            this.btnApagar = new System.Windows.Forms.Button();
            this.grbFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra1)).BeginInit();
            this.gbPasso2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso2Amostra2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso2Amostra1)).BeginInit();
            this.gbPasso1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso1Amostra2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso1Amostra1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGravarTemplates
            // 
            this.btnGravarTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarTemplates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGravarTemplates.Enabled = false;
            this.btnGravarTemplates.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarTemplates.FlatAppearance.BorderSize = 0;
            this.btnGravarTemplates.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarTemplates.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarTemplates.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnGravarTemplates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravarTemplates.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGravarTemplates.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnGravarTemplates.Image = ((System.Drawing.Image)(resources.GetObject("btnGravarTemplates.Image")));
            this.btnGravarTemplates.Location = new System.Drawing.Point(300, 385);
            this.btnGravarTemplates.Margin = new System.Windows.Forms.Padding(4);
            this.btnGravarTemplates.Name = "btnGravarTemplates";
            this.btnGravarTemplates.Size = new System.Drawing.Size(96, 32);
            this.btnGravarTemplates.TabIndex = 66;
            this.btnGravarTemplates.Text = "&Associar";
            this.btnGravarTemplates.UseVisualStyleBackColor = false;
            this.btnGravarTemplates.Click += new System.EventHandler(this.btnGravarTemplates_Click);
            // 
            // sfdDialog
            // 
            this.sfdDialog.OverwritePrompt = false;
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
            this.btnCancelar.Location = new System.Drawing.Point(404, 385);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 32);
            this.btnCancelar.TabIndex = 67;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbFiltro
            // 
            this.grbFiltro.Controls.Add(this.picDig2Amostra1);
            this.grbFiltro.Controls.Add(this.picDig1Amostra1);
            this.grbFiltro.Controls.Add(this.lblTemplate2);
            this.grbFiltro.Controls.Add(this.lblTemplate1);
            this.grbFiltro.Controls.Add(this.lblCartaoVal);
            this.grbFiltro.Controls.Add(this.lblEmpregadoVal);
            this.grbFiltro.Controls.Add(this.gbPasso2);
            this.grbFiltro.Controls.Add(this.gbPasso1);
            this.grbFiltro.Controls.Add(this.lblCartao);
            this.grbFiltro.Controls.Add(this.lblEmpregado);
            this.grbFiltro.Controls.Add(this.comboDevice);
            this.grbFiltro.Controls.Add(this.lblDispositivo);
            this.grbFiltro.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbFiltro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFiltro.Location = new System.Drawing.Point(14, 9);
            this.grbFiltro.Margin = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Name = "grbFiltro";
            this.grbFiltro.Padding = new System.Windows.Forms.Padding(4);
            this.grbFiltro.Size = new System.Drawing.Size(486, 368);
            this.grbFiltro.TabIndex = 64;
            this.grbFiltro.TabStop = false;
            // 
            // picDig2Amostra1
            // 
            this.picDig2Amostra1.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.Selecionado;
            this.picDig2Amostra1.Location = new System.Drawing.Point(87, 343);
            this.picDig2Amostra1.Name = "picDig2Amostra1";
            this.picDig2Amostra1.Size = new System.Drawing.Size(13, 16);
            this.picDig2Amostra1.TabIndex = 23;
            this.picDig2Amostra1.TabStop = false;
            this.picDig2Amostra1.Visible = false;
            // 
            // picDig1Amostra1
            // 
            this.picDig1Amostra1.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.Selecionado;
            this.picDig1Amostra1.Location = new System.Drawing.Point(87, 317);
            this.picDig1Amostra1.Name = "picDig1Amostra1";
            this.picDig1Amostra1.Size = new System.Drawing.Size(13, 16);
            this.picDig1Amostra1.TabIndex = 22;
            this.picDig1Amostra1.TabStop = false;
            this.picDig1Amostra1.Visible = false;
            // 
            // lblTemplate2
            // 
            this.lblTemplate2.AutoSize = true;
            this.lblTemplate2.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTemplate2.Location = new System.Drawing.Point(16, 343);
            this.lblTemplate2.Name = "lblTemplate2";
            this.lblTemplate2.Size = new System.Drawing.Size(67, 16);
            this.lblTemplate2.TabIndex = 21;
            this.lblTemplate2.Text = "Digital 2:";
            // 
            // lblTemplate1
            // 
            this.lblTemplate1.AutoSize = true;
            this.lblTemplate1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTemplate1.Location = new System.Drawing.Point(16, 317);
            this.lblTemplate1.Name = "lblTemplate1";
            this.lblTemplate1.Size = new System.Drawing.Size(67, 16);
            this.lblTemplate1.TabIndex = 20;
            this.lblTemplate1.Text = "Digital 1:";
            // 
            // lblCartaoVal
            // 
            this.lblCartaoVal.AutoSize = true;
            this.lblCartaoVal.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCartaoVal.Location = new System.Drawing.Point(131, 99);
            this.lblCartaoVal.Name = "lblCartaoVal";
            this.lblCartaoVal.Size = new System.Drawing.Size(72, 16);
            this.lblCartaoVal.TabIndex = 19;
            this.lblCartaoVal.Text = "CartaoVal";
            // 
            // lblEmpregadoVal
            // 
            this.lblEmpregadoVal.AutoSize = true;
            this.lblEmpregadoVal.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregadoVal.Location = new System.Drawing.Point(131, 66);
            this.lblEmpregadoVal.Name = "lblEmpregadoVal";
            this.lblEmpregadoVal.Size = new System.Drawing.Size(100, 16);
            this.lblEmpregadoVal.TabIndex = 18;
            this.lblEmpregadoVal.Text = "EmpregadoVal";
            // 
            // gbPasso2
            // 
            this.gbPasso2.Controls.Add(this.picBoxPasso2Amostra2);
            this.gbPasso2.Controls.Add(this.btnCapturar2);
            this.gbPasso2.Controls.Add(this.picBoxPasso2Amostra1);
            this.gbPasso2.Location = new System.Drawing.Point(255, 132);
            this.gbPasso2.Name = "gbPasso2";
            this.gbPasso2.Size = new System.Drawing.Size(214, 179);
            this.gbPasso2.TabIndex = 17;
            this.gbPasso2.TabStop = false;
            this.gbPasso2.Text = "Digital 2:";
            // 
            // picBoxPasso2Amostra2
            // 
            this.picBoxPasso2Amostra2.Location = new System.Drawing.Point(108, 25);
            this.picBoxPasso2Amostra2.Name = "picBoxPasso2Amostra2";
            this.picBoxPasso2Amostra2.Size = new System.Drawing.Size(100, 100);
            this.picBoxPasso2Amostra2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxPasso2Amostra2.TabIndex = 70;
            this.picBoxPasso2Amostra2.TabStop = false;
            // 
            // btnCapturar2
            // 
            this.btnCapturar2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCapturar2.Enabled = false;
            this.btnCapturar2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar2.FlatAppearance.BorderSize = 0;
            this.btnCapturar2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCapturar2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapturar2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCapturar2.Image = ((System.Drawing.Image)(resources.GetObject("btnCapturar2.Image")));
            this.btnCapturar2.Location = new System.Drawing.Point(10, 132);
            this.btnCapturar2.Margin = new System.Windows.Forms.Padding(4);
            this.btnCapturar2.Name = "btnCapturar2";
            this.btnCapturar2.Size = new System.Drawing.Size(96, 32);
            this.btnCapturar2.TabIndex = 69;
            this.btnCapturar2.Text = " &Ca&pturar";
            this.btnCapturar2.UseVisualStyleBackColor = false;
            this.btnCapturar2.Click += new System.EventHandler(this.btnCapturar2_Click);
            // 
            // picBoxPasso2Amostra1
            // 
            this.picBoxPasso2Amostra1.Location = new System.Drawing.Point(6, 25);
            this.picBoxPasso2Amostra1.Name = "picBoxPasso2Amostra1";
            this.picBoxPasso2Amostra1.Size = new System.Drawing.Size(100, 100);
            this.picBoxPasso2Amostra1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxPasso2Amostra1.TabIndex = 1;
            this.picBoxPasso2Amostra1.TabStop = false;
            // 
            // gbPasso1
            // 
            this.gbPasso1.Controls.Add(this.picBoxPasso1Amostra2);
            this.gbPasso1.Controls.Add(this.btnCapturar1);
            this.gbPasso1.Controls.Add(this.picBoxPasso1Amostra1);
            this.gbPasso1.Location = new System.Drawing.Point(19, 132);
            this.gbPasso1.Name = "gbPasso1";
            this.gbPasso1.Size = new System.Drawing.Size(214, 179);
            this.gbPasso1.TabIndex = 16;
            this.gbPasso1.TabStop = false;
            this.gbPasso1.Text = "Digital 1:";
            // 
            // picBoxPasso1Amostra2
            // 
            this.picBoxPasso1Amostra2.Location = new System.Drawing.Point(108, 25);
            this.picBoxPasso1Amostra2.Name = "picBoxPasso1Amostra2";
            this.picBoxPasso1Amostra2.Size = new System.Drawing.Size(100, 100);
            this.picBoxPasso1Amostra2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxPasso1Amostra2.TabIndex = 69;
            this.picBoxPasso1Amostra2.TabStop = false;
            this.picBoxPasso1Amostra2.WaitOnLoad = true;
            // 
            // btnCapturar1
            // 
            this.btnCapturar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCapturar1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar1.FlatAppearance.BorderSize = 0;
            this.btnCapturar1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCapturar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCapturar1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapturar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCapturar1.Image = ((System.Drawing.Image)(resources.GetObject("btnCapturar1.Image")));
            this.btnCapturar1.Location = new System.Drawing.Point(7, 132);
            this.btnCapturar1.Margin = new System.Windows.Forms.Padding(4);
            this.btnCapturar1.Name = "btnCapturar1";
            this.btnCapturar1.Size = new System.Drawing.Size(92, 32);
            this.btnCapturar1.TabIndex = 68;
            this.btnCapturar1.Text = " C&apturar";
            this.btnCapturar1.UseVisualStyleBackColor = false;
            this.btnCapturar1.Click += new System.EventHandler(this.btnCapturar1_Click);
            // 
            // picBoxPasso1Amostra1
            // 
            this.picBoxPasso1Amostra1.Location = new System.Drawing.Point(6, 25);
            this.picBoxPasso1Amostra1.Name = "picBoxPasso1Amostra1";
            this.picBoxPasso1Amostra1.Size = new System.Drawing.Size(100, 100);
            this.picBoxPasso1Amostra1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxPasso1Amostra1.TabIndex = 0;
            this.picBoxPasso1Amostra1.TabStop = false;
            this.picBoxPasso1Amostra1.WaitOnLoad = true;
            // 
            // lblCartao
            // 
            this.lblCartao.AutoSize = true;
            this.lblCartao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCartao.Location = new System.Drawing.Point(16, 99);
            this.lblCartao.Name = "lblCartao";
            this.lblCartao.Size = new System.Drawing.Size(58, 16);
            this.lblCartao.TabIndex = 15;
            this.lblCartao.Text = "Cartao:";
            // 
            // lblEmpregado
            // 
            this.lblEmpregado.AutoSize = true;
            this.lblEmpregado.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregado.Location = new System.Drawing.Point(16, 66);
            this.lblEmpregado.Name = "lblEmpregado";
            this.lblEmpregado.Size = new System.Drawing.Size(86, 16);
            this.lblEmpregado.TabIndex = 9;
            this.lblEmpregado.Text = "Empregado:";
            // 
            // comboDevice
            // 
            this.comboDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDevice.FormattingEnabled = true;
            this.comboDevice.Location = new System.Drawing.Point(134, 33);
            this.comboDevice.Name = "comboDevice";
            this.comboDevice.Size = new System.Drawing.Size(217, 26);
            this.comboDevice.TabIndex = 8;
            // 
            // lblDispositivo
            // 
            this.lblDispositivo.AutoSize = true;
            this.lblDispositivo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblDispositivo.Location = new System.Drawing.Point(16, 33);
            this.lblDispositivo.Name = "lblDispositivo";
            this.lblDispositivo.Size = new System.Drawing.Size(84, 16);
            this.lblDispositivo.TabIndex = 7;
            this.lblDispositivo.Text = "Dispositivo:";
            // 
            // btnApagar
            // 
            this.btnApagar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnApagar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApagar.Enabled = false;
            this.btnApagar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnApagar.FlatAppearance.BorderSize = 0;
            this.btnApagar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnApagar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnApagar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnApagar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApagar.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApagar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnApagar.Image = ((System.Drawing.Image)(resources.GetObject("btnApagar.Image")));
            this.btnApagar.Location = new System.Drawing.Point(196, 385);
            this.btnApagar.Margin = new System.Windows.Forms.Padding(4);
            this.btnApagar.Name = "btnApagar";
            this.btnApagar.Size = new System.Drawing.Size(96, 32);
            this.btnApagar.TabIndex = 68;
            this.btnApagar.Text = "&Apagar";
            this.btnApagar.UseVisualStyleBackColor = false;
            this.btnApagar.Click += new System.EventHandler(this.btnApagar_Click);
            // 
            // frmCadastroHamster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(513, 422);
            this.Controls.Add(this.btnApagar);
            this.Controls.Add(this.btnGravarTemplates);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbFiltro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCadastroHamster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de digitais - Hamster";
            this.Load += new System.EventHandler(this.frmExportarMarcacao_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCadastroHamster_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmCadastroHamster_KeyUp);
            this.grbFiltro.ResumeLayout(false);
            this.grbFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDig2Amostra1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDig1Amostra1)).EndInit();
            this.gbPasso2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso2Amostra2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso2Amostra1)).EndInit();
            this.gbPasso1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso1Amostra2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPasso1Amostra1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnGravarTemplates;
        private System.Windows.Forms.SaveFileDialog sfdDialog;
        public System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbFiltro;
        private System.Windows.Forms.ComboBox comboDevice;
        private System.Windows.Forms.Label lblDispositivo;
        private System.Windows.Forms.Label lblEmpregado;
        private System.Windows.Forms.GroupBox gbPasso2;
        private System.Windows.Forms.GroupBox gbPasso1;
        private System.Windows.Forms.Label lblCartao;
        private System.Windows.Forms.PictureBox picBoxPasso2Amostra1;
        private System.Windows.Forms.PictureBox picBoxPasso1Amostra1;
        private System.Windows.Forms.Label lblCartaoVal;
        private System.Windows.Forms.Label lblEmpregadoVal;
        private System.Windows.Forms.Button btnCapturar2;
        private System.Windows.Forms.Button btnCapturar1;
        private System.Windows.Forms.Label lblTemplate1;
        private System.Windows.Forms.Label lblTemplate2;
        private System.Windows.Forms.PictureBox picDig2Amostra1;
        private System.Windows.Forms.PictureBox picDig1Amostra1;
        private System.Windows.Forms.Button btnApagar;
        private System.Windows.Forms.PictureBox picBoxPasso2Amostra2;
        private System.Windows.Forms.PictureBox picBoxPasso1Amostra2;
    }
}
