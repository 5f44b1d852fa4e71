/*
 * Shows a modal message box whose title, text, icon, buttons and size follow the TipoMensagem of a
 * Mensagem, optionally with an acceptance panel. ShowDialog(mensagem, pai, campoEuAceito) stores
 * its arguments in fields, Load passes them to Mensagem() to lay out the form, and AutoSizeForm
 * widens the form to fit the text and centers it on the parent. When campoEuAceito is true, the
 * send button stays disabled until the acceptance box reads ESTOU CIENTE and the CPF digits pass
 * UIValidacoes.ValidaCPF. After the dialog closes, the CPF text is kept in ConfiguracaoLeitorCPF
 * and the button result is returned.
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
	
    
    public class frmMensagemFormatoCartaoRepPlus : Form
	{
        #region Componentes

        private IContainer components = null;
        private Button btnSim;
        private Button btnTipoEvento;
        private Label lblMsg;
        private ImageList imgStatus;
        private PictureBox picStatus;
        private TextBox txtIdentificador;
        private Label lblIdentificador;
        private LinkLabel lblExtraDetalhes;
        private GroupBox grbEuAceito;
        private TextBox txtEuAceito;
        private Label lblCampoEuAceito;
        private Label lblCpfAutorizacao;
        private MaskedTextBox txtCpfAutorizacao;

        #endregion

        #region Atributos

        /// <summary>
        /// Must be set, by the constructor taking a Mensagem or by ShowDialog, before the form
        /// loads, because Mensagem() reads its TipoMensagem.
        /// </summary>
        private Mensagem _messagem;
        /// <summary>
        /// Set only by the two button handlers; closing through the title bar returns whatever it
        /// held before, which is DialogResult.None on a fresh instance.
        /// </summary>
        private DialogResult _result;
        /// <summary>
        /// Used by AutoSizeForm for centering; each layout branch calls AutoSizeForm only when it
        /// is not null.
        /// </summary>
        private Form _pai;
        private bool _campoEuAceito;

        #endregion

		/// <summary>
		/// Carries the CPF text across uses: Load copies it into txtCpfAutorizacao when the
		/// acceptance panel is shown, and ShowDialog overwrites it with that box's text after the
		/// dialog closes.
		/// </summary>
		public string ConfiguracaoLeitorCPF
		{
			get { return _configuracaoLeitorCPF; }
			set { _configuracaoLeitorCPF = value; }
		}
		
		private String _configuracaoLeitorCPF = "";

        #region Construtores

        public frmMensagemFormatoCartaoRepPlus()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null;

        }

        public frmMensagemFormatoCartaoRepPlus(Mensagem mensagem)
        {
            InitializeComponent();
            
            _messagem = mensagem;

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMensagemFormatoCartaoRepPlus));
            this.btnSim = new Button();
            this.btnTipoEvento = new Button();
            this.lblMsg = new Label();
            this.imgStatus = new ImageList(this.components);
            this.picStatus = new PictureBox();
            this.lblExtraDetalhes = new LinkLabel();
            this.txtIdentificador = new TextBox();
            this.lblIdentificador = new Label();
            this.grbEuAceito = new GroupBox();
            this.txtCpfAutorizacao = new MaskedTextBox();
            this.lblCpfAutorizacao = new Label();
            this.lblCampoEuAceito = new Label();
            this.txtEuAceito = new TextBox();
            ((ISupportInitialize)(this.picStatus)).BeginInit();
            this.grbEuAceito.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSim
            // 
            this.btnSim.BackColor = Color.FromArgb(22, 22, 22);
            this.btnSim.Cursor = Cursors.Hand;
            this.btnSim.DialogResult = DialogResult.Yes;
            this.btnSim.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnSim.FlatAppearance.BorderSize = 0;
            this.btnSim.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnSim.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnSim.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            resources.ApplyResources(this.btnSim, "btnSim");
            this.btnSim.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnSim.Name = "btnSim";
            this.btnSim.UseVisualStyleBackColor = false;
            this.btnSim.Click += new EventHandler(this.btnSim_Click);
            // 
            // btnTipoEvento
            // 
            this.btnTipoEvento.BackColor = Color.FromArgb(22, 22, 22);
            this.btnTipoEvento.Cursor = Cursors.Hand;
            this.btnTipoEvento.DialogResult = DialogResult.Cancel;
            this.btnTipoEvento.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnTipoEvento.FlatAppearance.BorderSize = 0;
            this.btnTipoEvento.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnTipoEvento.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnTipoEvento.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            resources.ApplyResources(this.btnTipoEvento, "btnTipoEvento");
            this.btnTipoEvento.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnTipoEvento.Name = "btnTipoEvento";
            this.btnTipoEvento.UseVisualStyleBackColor = false;
            this.btnTipoEvento.Click += new EventHandler(this.btnTipoEvento_Click);
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.ForeColor = Color.FromArgb(187, 183, 183);
            this.lblMsg.Name = "lblMsg";
            // 
            // imgStatus
            // 
            this.imgStatus.ImageStream = ((ImageListStreamer)(resources.GetObject("imgStatus.ImageStream")));
            this.imgStatus.TransparentColor = Color.Transparent;
            this.imgStatus.Images.SetKeyName(0, "img_alerta_interrogacao.gif");
            this.imgStatus.Images.SetKeyName(1, "img_alerta_atencao.gif");
            this.imgStatus.Images.SetKeyName(2, "img_alerta_concluido.gif");
            // 
            // picStatus
            // 
            this.picStatus.Image = Resources.ok_preto;
            resources.ApplyResources(this.picStatus, "picStatus");
            this.picStatus.Name = "picStatus";
            this.picStatus.TabStop = false;
            // 
            // lblExtraDetalhes
            // 
            resources.ApplyResources(this.lblExtraDetalhes, "lblExtraDetalhes");
            this.lblExtraDetalhes.LinkColor = Color.FromArgb(242, 242, 242);
            this.lblExtraDetalhes.Name = "lblExtraDetalhes";
            this.lblExtraDetalhes.TabStop = true;
            this.lblExtraDetalhes.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkExibirDetalhes_LinkClicked);
            // 
            // txtIdentificador
            // 
            this.txtIdentificador.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.txtIdentificador, "txtIdentificador");
            this.txtIdentificador.Name = "txtIdentificador";
            this.txtIdentificador.ReadOnly = true;
            // 
            // lblIdentificador
            // 
            resources.ApplyResources(this.lblIdentificador, "lblIdentificador");
            this.lblIdentificador.Name = "lblIdentificador";
            // 
            // grbEuAceito
            // 
            this.grbEuAceito.Controls.Add(this.txtCpfAutorizacao);
            this.grbEuAceito.Controls.Add(this.lblCpfAutorizacao);
            this.grbEuAceito.Controls.Add(this.lblCampoEuAceito);
            this.grbEuAceito.Controls.Add(this.txtEuAceito);
            this.grbEuAceito.ForeColor = SystemColors.ButtonHighlight;
            resources.ApplyResources(this.grbEuAceito, "grbEuAceito");
            this.grbEuAceito.Name = "grbEuAceito";
            this.grbEuAceito.TabStop = false;
            // 
            // txtCpfAutorizacao
            // 
            resources.ApplyResources(this.txtCpfAutorizacao, "txtCpfAutorizacao");
            this.txtCpfAutorizacao.Name = "txtCpfAutorizacao";
            this.txtCpfAutorizacao.TextChanged += new EventHandler(this.txtCpfAutorizacao_TextChanged);
            // 
            // lblCpfAutorizacao
            // 
            resources.ApplyResources(this.lblCpfAutorizacao, "lblCpfAutorizacao");
            this.lblCpfAutorizacao.Name = "lblCpfAutorizacao";
            // 
            // lblCampoEuAceito
            // 
            resources.ApplyResources(this.lblCampoEuAceito, "lblCampoEuAceito");
            this.lblCampoEuAceito.Name = "lblCampoEuAceito";
            // 
            // txtEuAceito
            // 
            this.txtEuAceito.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.txtEuAceito, "txtEuAceito");
            this.txtEuAceito.Name = "txtEuAceito";
            this.txtEuAceito.TextChanged += new EventHandler(this.txtEuAceito_TextChanged);
            // 
            // frmMensagemFormatoCartaoRepPlus
            // 
            this.AccessibleRole = AccessibleRole.None;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.Controls.Add(this.grbEuAceito);
            this.Controls.Add(this.lblIdentificador);
            this.Controls.Add(this.txtIdentificador);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnTipoEvento);
            this.Controls.Add(this.btnSim);
            this.Controls.Add(this.lblExtraDetalhes);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMensagemFormatoCartaoRepPlus";
            this.Load += new EventHandler(this.frmMensagem_Load);
            this.Activated += new EventHandler(this.frmMensagem_Activated);
            this.KeyUp += new KeyEventHandler(this.frmMensagem_KeyUp);
            ((ISupportInitialize)(this.picStatus)).EndInit();
            this.grbEuAceito.ResumeLayout(false);
            this.grbEuAceito.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Métodos Públicos

        ///<summary>
        /// Exibe mensagem passada como parâmetro para a classe.
        /// <param name="mensagem">Objeto do tipo Mensagem. Exibe a mensagem contida na propriedade MensagemStatus, com titulo definido na propriedade Titulo. Caso a mensagem seja do tipo Erro, o detalhe do erro será passado como parâmetro através da propriedade DetalheErro.</param>
        /// <param name="pai">Form pai da mensagem, deve ser passado para ele posicionar a mensagem no meio dele.</param>		
        /// <returns>Caso o tipo da mensagem seja Confirmação retorna se a mesma foi aceita ou não, caso o tipo da mensagem não seja confirmação retorna a mensagem padrão Ok.</returns>
        /// </summary>
        public DialogResult ShowDialog(Mensagem mensagem, Form pai, bool campoEuAceito)
        {
            _pai = pai;
            _messagem = mensagem;
			_campoEuAceito = campoEuAceito;
            // Blocks until the form closes; Load runs inside this call and reads the fields set
            // just above.
            base.ShowDialog();
			_configuracaoLeitorCPF = txtCpfAutorizacao.Text;
            return _result;
        }
        #endregion

        #region Métodos Privados

        ///<summary>
        /// objeto do tipo mensagem que especifica o tipo da mensagem e os principais parâmetros.
        /// <param name="mensagem">Objeto do tipo Mensagem. Exibe a mensagem contida na propriedade MensagemStatus, com titulo definido na propriedade Titulo. Caso a mensagem seja do tipo Erro, o detalhe do erro será passado como parâmetro através da propriedade DetalheErro.</param>		
        /// </summary>
        private void Mensagem(Mensagem mensagem)
        {
            // Types not listed here leave the designer layout untouched. Only the Erro branch
            // leaves the details link visible, since only it fills txtIdentificador with
            // DetalheErro.
            switch (mensagem.TipoMensagem)
            {
                case TipoMensagem.Erro:
                    btnSim.Visible = false;
                    btnTipoEvento.Text = Resources.btnOk;
                    
                    Text = mensagem.Titulo;
                    lblMsg.Text = mensagem.MensagemStatus;
                    if (_pai != null)
                        AutoSizeForm();

                    if(Branco.Default.layoutAtual.Equals(true))
                    {
                        txtIdentificador.ForeColor = Color.Black;
                    }
                    
                    else
                    {
                        
                        txtIdentificador.ForeColor = Color.White;
                    }     

                        


                    txtIdentificador.Text = mensagem.DetalheErro;
                    Interface.SetarImagemMensagem(TipoMensagem.Erro, picStatus);
                    break;

                case TipoMensagem.Confirmacao:
                    btnSim.Text = Resources.btnSIM;
                    btnTipoEvento.Text = Resources.btnNAO;
                    Text = mensagem.Titulo;
                    lblMsg.Text = mensagem.MensagemStatus;
                    if (_pai != null)
                        AutoSizeForm();

                    Interface.SetarImagemMensagem(TipoMensagem.Confirmacao, picStatus);
                    lblExtraDetalhes.Visible = false;
                    break;

                case TipoMensagem.ConfirmacaoComprida:
                    btnSim.Text = Resources.btnSIM;
                    btnTipoEvento.Text = Resources.btnNAO;
                    Text = mensagem.Titulo;
                    lblMsg.Text = mensagem.MensagemStatus;
                    if (_pai != null)
                        AutoSizeForm();

                    // Applied after AutoSizeForm, so they add to any widening it did, and they run
                    // even when there is no parent.
                    Width += 140;
                    Height += 17;
                    lblMsg.Width = lblMsg.Width + 80;
                    lblMsg.Height = lblMsg.Height + 50;
                    lblMsg.Top = lblMsg.Top - 20;

                    btnTipoEvento.Left = btnTipoEvento.Left + 130;
                    btnSim.Left = btnSim.Left + 130;

                    btnTipoEvento.Top = btnTipoEvento.Top + 20;
                    btnSim.Top = btnSim.Top + 20;

                    Interface.SetarImagemMensagem(TipoMensagem.Confirmacao, picStatus);
                    lblExtraDetalhes.Visible = false;
                    lblIdentificador.Visible = false;
                    txtIdentificador.Visible = false;
                    break;

                case TipoMensagem.Aviso:
                    btnSim.Visible = false;
                    btnTipoEvento.Text = Resources.btnOk;
                    
                    Text = mensagem.Titulo;
                    string mensagemAux = mensagem.MensagemStatus;
                    lblMsg.Text = mensagemAux;
                    if (_pai != null)
                        AutoSizeForm();
                    Interface.SetarImagemMensagem(TipoMensagem.Aviso, picStatus);
                    lblExtraDetalhes.Visible = false;
                    break;

                case TipoMensagem.Concluido:
                    btnSim.Visible = false;
                    btnTipoEvento.Text = Resources.btnOk;
                    Text = mensagem.Titulo;
                    lblMsg.Text = mensagem.MensagemStatus;
                    if (_pai != null)
                        AutoSizeForm();

                    Interface.SetarImagemMensagem(TipoMensagem.Concluido, picStatus);
                    lblExtraDetalhes.Visible = false;
                    break;
                case TipoMensagem.Resultado:
                    btnSim.Visible = false;
                    btnTipoEvento.Text = Resources.btnOk;

                    Text = mensagem.Titulo;
                    string mensgemAux = mensagem.MensagemStatus;
                    lblMsg.Text = mensgemAux;
                    if (_pai != null)
                        AutoSizeForm();
                    Width += 150;
                    lblMsg.Width = lblMsg.Width + 50;
                    lblMsg.Height = lblMsg.Height + 50;
                    lblMsg.Top = lblMsg.Top - 20;

                    btnTipoEvento.Left = btnTipoEvento.Left + 140;

                    // Resultado reuses the Aviso icon.
                    Interface.SetarImagemMensagem(TipoMensagem.Aviso, picStatus);
                    lblExtraDetalhes.Visible = false;
                    break;
            }
        }


        //Ajusta o tamanho do Form
        private void AutoSizeForm()
        {
            // Widens the form to end 10 px right of the label: with Width 400, lblMsg.Left 80 and
            // lblMsg.Width 360, the edge 440 exceeds 400 and Width becomes 450; btnTipoEvento.Left
            // becomes 360 + 10 - 25 = 345 and btnSim sits 100 px to its left at 245.
            if (Width < lblMsg.Width + lblMsg.Left)
            {
                Width += lblMsg.Width + lblMsg.Left - Width + 10;
                btnTipoEvento.Left = lblMsg.Width + 10 - 25;
                btnSim.Left = btnTipoEvento.Left - 100;
            }

            // Needs a non-null parent; the callers in Mensagem() check this.
            var form = _pai;

            //Ajusta o posicionamento do form
            int left;
            int top;
            
            // Centers on the parent: a parent at X 100 that is 1000 px wide, with this form at 450
            // px, gives left = 100 + 550 / 2 = 375.
            left = form.Location.X + (form.Width - Width) / 2;
            top = form.Location.Y + (form.Height - Height) / 2;

            Location = new Point(left, top);
        }


        private void lnkExibirDetalhes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggles the height between 200 and 250; any height other than exactly 200 counts as
            // expanded, so the first click collapses to 200 unless the form starts at 200.
            if (Height == 200)
            {
                Height = 250;
                lblExtraDetalhes.Text = "Ocultar detalhes";
            }
            else
            {
                Height = 200;
                lblExtraDetalhes.Text = "Exibir detalhes";
            }
        }

        private void btnTipoEvento_Click(object sender, EventArgs e)
        {
            // The button's designer DialogResult of Cancel also ends the modal loop; setting
            // _result here is what makes ShowDialog return Cancel.
            _result = DialogResult.Cancel;
            Close();
        }

        private void frmMensagem_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
            // Must run before the acceptance settings below, which override the button texts and
            // the Enabled state that Mensagem() leaves.
            Mensagem(_messagem);
            this.txtEuAceito.Visible = this._campoEuAceito;
            this.grbEuAceito.Visible = this._campoEuAceito;
            // With the acceptance panel shown, the send button starts disabled and only the
            // TextChanged handlers enable it; where Mensagem() hid btnSim, it stays hidden.
            this.btnSim.Enabled = !this._campoEuAceito;

			if (this._campoEuAceito == true)
			{
                btnSim.Text = "Enviar";
                btnTipoEvento.Text = "Cancelar";
				// Setting this text fires txtCpfAutorizacao_TextChanged, but btnSim stays disabled
				// while txtEuAceito is empty.
				txtCpfAutorizacao.Text = _configuracaoLeitorCPF;
			}
        }

        private void btnSim_Click(object sender, EventArgs e)
        {
            // The designer DialogResult of Yes on btnSim closes the modal form after this handler.
            _result = DialogResult.Yes;
        }

        private void frmMensagem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        private void frmMensagem_Activated(object sender, EventArgs e)
        {
            // Runs on every activation; CenterToScreen replaces the parent-relative position that
            // AutoSizeForm set.
            WindowState = FormWindowState.Normal;
            CenterToScreen();
            this.Focus();
            this.txtEuAceito.Focus();
        }

        private void txtEuAceito_TextChanged(object sender, EventArgs e)
        {
            var cpf = FormatarSomenteNumerico(txtCpfAutorizacao.Text);

            // Needs both the phrase ESTOU CIENTE, compared after trimming and upper-casing, and a
            // CPF that ValidaCPF accepts; txtCpfAutorizacao_TextChanged repeats the test so
            // editing either box updates the button.
            btnSim.Enabled = (txtEuAceito.Text.Trim().ToUpper().Equals("ESTOU CIENTE")) && UIValidacoes.ValidaCPF(cpf);
        }

        private string FormatarSomenteNumerico(string strTexto)
        {
            // Strips mask placeholders, the separators . - / and spaces, leaving other characters:
            // 123.456.789-__ becomes 123456789. A null argument throws inside the try, so the
            // initial empty string is returned.
            string texto = "";
            try
            {
                texto = strTexto.Replace('_', ' ');
                texto = texto.Replace('.', ' ');
                texto = texto.Replace('-', ' ');
                texto = texto.Replace('/', ' ');
                texto = texto.Replace(" ", "");
            }
            catch { }

            return texto;

        }


        #endregion

        private void txtCpfAutorizacao_TextChanged(object sender, EventArgs e)
        {
            // Same check as txtEuAceito_TextChanged, run when the CPF changes.
            var cpf = FormatarSomenteNumerico(txtCpfAutorizacao.Text);

            btnSim.Enabled = (txtEuAceito.Text.Trim().ToUpper().Equals("ESTOU CIENTE")) && UIValidacoes.ValidaCPF(cpf);

        }
    }
}
