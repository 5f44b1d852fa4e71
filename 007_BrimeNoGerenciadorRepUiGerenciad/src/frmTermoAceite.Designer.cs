namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    partial class frmTermoAceite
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
            this.txtTermo = new System.Windows.Forms.TextBox();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtTermo
            // 
            this.txtTermo.Location = new System.Drawing.Point(12, 12);
            this.txtTermo.Multiline = true;
            this.txtTermo.Name = "txtTermo";
            this.txtTermo.ReadOnly = true;
            this.txtTermo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTermo.Size = new System.Drawing.Size(560, 300);
            this.txtTermo.TabStop = false;
            this.txtTermo.Text = "TERMOS DE USO\r\n\r\n"
                + "1. Este programa configura os registradores eletrônicos de ponto (REP) do empregador, envia a eles os "
                + "cadastros de empregadores e empregados e coleta as marcações de ponto gravadas nos equipamentos.\r\n\r\n"
                + "2. O empregador é responsável pela exatidão dos dados cadastrados (CNPJ/CPF, CEI, razão social, PIS, "
                + "CPF e cartões dos empregados) e por mantê-los atualizados nos equipamentos.\r\n\r\n"
                + "3. As marcações coletadas e os arquivos fiscais gerados (AFD) reproduzem o que foi gravado nos "
                + "equipamentos; o programa não altera nem exclui marcações.\r\n\r\n"
                + "4. O acesso ao programa pode ser restrito por operadores e senhas; cada operador responde pelo uso da "
                + "sua conta.\r\n\r\n"
                + "5. Cabe ao usuário manter cópias de segurança do banco de dados e dos arquivos exportados.\r\n\r\n"
                + "Ao utilizar o programa, o usuário declara estar ciente destes termos.";
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(467, 325);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(105, 30);
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // frmTermoAceite
            // 
            this.AcceptButton = this.btnFechar;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(584, 367);
            this.Controls.Add(this.txtTermo);
            this.Controls.Add(this.btnFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTermoAceite";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Termos de uso";
            this.Load += new System.EventHandler(this.frmTermoAceite_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTermoAceite_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtTermo;
        private System.Windows.Forms.Button btnFechar;
    }
}
