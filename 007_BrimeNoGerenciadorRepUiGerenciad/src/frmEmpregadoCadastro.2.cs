/*
 * Runs a modal Windows Forms dialog that adds, edits or displays one employee of one employer,
 * with name, display name, PIS, card or biometric id, a 4-digit password and biometric templates.
 * A caller picks a mode through a ShowDialog overload, and TratarTipoEvento prepares the entity
 * and the fields. The action button then runs SetarCampos to copy the controls into _empregadoEnt,
 * ChecarCampos to validate them and query the domain Empregado for duplicates, a template
 * re-keying pass, and finally InserirEmpregado or AtualizarEmpregado. All warnings, successes and
 * errors reuse one Mensagem object shown through frmMensagem. The dialog returns _result rather
 * than the form's own DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrimeNo.Framework.Controles;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using System.Management;
using BrimeNo.Framework.Core;
using Dominio = BrimeNo.GerenciadorRep.Bi.Dominio;
using Empregado = BrimeNo.GerenciadorRep.Bi.Entidade.Empregado;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// One instance serves one ShowDialog call. The Atributos fields carry the mode, the edited
    /// entity and the card loaded at start between the separate event handlers.
    /// </summary>
    public class frmEmpregadoCadastro : Form
    {
        #region Componentes
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.GroupBox grbIdentificacao;
        public System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblTxtRazaoSocial;
        private System.Windows.Forms.Label lblEmpregador;
        private System.Windows.Forms.Label lblIdentificacao;
        private System.Windows.Forms.Label lblConfSenha;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.MaskedTextBox txtPis;
        private System.Windows.Forms.Label lblPis;
        private System.Windows.Forms.Label lblNome;
        public System.Windows.Forms.TextBox txtNomeExibicao;
        private System.Windows.Forms.Label lblNomeExibicao;
        public System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbVerificacaoBIO;
        private System.Windows.Forms.TextBox mskConfSenha;
        private System.Windows.Forms.TextBox mskSenha;
        private System.Windows.Forms.TextBox mskCartao;
        public System.Windows.Forms.Button btnHamster;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Input limits set here shape what the validation later sees. The card box takes at most
        /// 16 characters and only digit keys, and both password boxes take at most 4. The PIS mask
        /// holds 11 digits grouped 3.5.2-1, and the two names are upper-cased with limits of 52 and
        /// 12. The action button's "&amp;Incluir" text is replaced in TratarTipoEvento, and
        /// KeyPreview lets the form's KeyUp see F1 from any child control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmpregadoCadastro));
            this.grbIdentificacao = new System.Windows.Forms.GroupBox();
            this.mskCartao = new System.Windows.Forms.TextBox();
            this.mskConfSenha = new System.Windows.Forms.TextBox();
            this.mskSenha = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbVerificacaoBIO = new System.Windows.Forms.CheckBox();
            this.lblIdentificacao = new System.Windows.Forms.Label();
            this.lblConfSenha = new System.Windows.Forms.Label();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtPis = new System.Windows.Forms.MaskedTextBox();
            this.lblPis = new System.Windows.Forms.Label();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNomeExibicao = new System.Windows.Forms.TextBox();
            this.lblNomeExibicao = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.lblTxtRazaoSocial = new System.Windows.Forms.Label();
            this.lblEmpregador = new System.Windows.Forms.Label();
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnHamster = new System.Windows.Forms.Button();
            this.grbIdentificacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbIdentificacao
            // 
            this.grbIdentificacao.Controls.Add(this.mskCartao);
            this.grbIdentificacao.Controls.Add(this.mskConfSenha);
            this.grbIdentificacao.Controls.Add(this.mskSenha);
            this.grbIdentificacao.Controls.Add(this.label1);
            this.grbIdentificacao.Controls.Add(this.ckbVerificacaoBIO);
            this.grbIdentificacao.Controls.Add(this.lblIdentificacao);
            this.grbIdentificacao.Controls.Add(this.lblConfSenha);
            this.grbIdentificacao.Controls.Add(this.lblSenha);
            this.grbIdentificacao.Controls.Add(this.txtPis);
            this.grbIdentificacao.Controls.Add(this.lblPis);
            this.grbIdentificacao.Controls.Add(this.lblNome);
            this.grbIdentificacao.Controls.Add(this.txtNomeExibicao);
            this.grbIdentificacao.Controls.Add(this.lblNomeExibicao);
            this.grbIdentificacao.Controls.Add(this.txtNome);
            this.grbIdentificacao.Controls.Add(this.lblTxtRazaoSocial);
            this.grbIdentificacao.Controls.Add(this.lblEmpregador);
            this.grbIdentificacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grbIdentificacao.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbIdentificacao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.grbIdentificacao.Location = new System.Drawing.Point(12, 12);
            this.grbIdentificacao.Name = "grbIdentificacao";
            this.grbIdentificacao.Size = new System.Drawing.Size(555, 358);
            this.grbIdentificacao.TabIndex = 0;
            this.grbIdentificacao.TabStop = false;
            this.grbIdentificacao.Text = "Identificação";
            // 
            // mskCartao
            // 
            this.mskCartao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskCartao.Location = new System.Drawing.Point(218, 195);
            this.mskCartao.MaxLength = 16;
            this.mskCartao.Name = "mskCartao";
            this.mskCartao.Size = new System.Drawing.Size(143, 23);
            this.mskCartao.TabIndex = 3;
            this.mskCartao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskCartao.TextChanged += new System.EventHandler(this.mskCartao_TextChanged);
            this.mskCartao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            // 
            // mskConfSenha
            // 
            this.mskConfSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskConfSenha.Location = new System.Drawing.Point(219, 312);
            this.mskConfSenha.MaxLength = 4;
            this.mskConfSenha.Name = "mskConfSenha";
            this.mskConfSenha.PasswordChar = '*';
            this.mskConfSenha.Size = new System.Drawing.Size(90, 23);
            this.mskConfSenha.TabIndex = 6;
            this.mskConfSenha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskConfSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            // 
            // mskSenha
            // 
            this.mskSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.mskSenha.Location = new System.Drawing.Point(219, 273);
            this.mskSenha.MaxLength = 4;
            this.mskSenha.Name = "mskSenha";
            this.mskSenha.PasswordChar = '*';
            this.mskSenha.Size = new System.Drawing.Size(90, 23);
            this.mskSenha.TabIndex = 5;
            this.mskSenha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numeric_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(38, 243);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 77;
            this.label1.Text = "Verifica Biometria:";
            // 
            // ckbVerificacaoBIO
            // 
            this.ckbVerificacaoBIO.AutoSize = true;
            this.ckbVerificacaoBIO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ckbVerificacaoBIO.Location = new System.Drawing.Point(218, 244);
            this.ckbVerificacaoBIO.Name = "ckbVerificacaoBIO";
            this.ckbVerificacaoBIO.Size = new System.Drawing.Size(15, 14);
            this.ckbVerificacaoBIO.TabIndex = 4;
            this.ckbVerificacaoBIO.UseVisualStyleBackColor = true;
            this.ckbVerificacaoBIO.CheckedChanged += new System.EventHandler(this.ckbVerificacaoBIO_CheckedChanged);
            // 
            // lblIdentificacao
            // 
            this.lblIdentificacao.AutoSize = true;
            this.lblIdentificacao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblIdentificacao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblIdentificacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIdentificacao.Location = new System.Drawing.Point(41, 205);
            this.lblIdentificacao.Name = "lblIdentificacao";
            this.lblIdentificacao.Size = new System.Drawing.Size(106, 16);
            this.lblIdentificacao.TabIndex = 75;
            this.lblIdentificacao.Text = "Número Cartão";
            // 
            // lblConfSenha
            // 
            this.lblConfSenha.AutoSize = true;
            this.lblConfSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblConfSenha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfSenha.Location = new System.Drawing.Point(39, 319);
            this.lblConfSenha.Name = "lblConfSenha";
            this.lblConfSenha.Size = new System.Drawing.Size(115, 16);
            this.lblConfSenha.TabIndex = 73;
            this.lblConfSenha.Text = "Confirma senha:";
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblSenha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSenha.Location = new System.Drawing.Point(38, 277);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(55, 16);
            this.lblSenha.TabIndex = 71;
            this.lblSenha.Text = "Senha:";
            // 
            // txtPis
            // 
            this.txtPis.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtPis.Location = new System.Drawing.Point(219, 158);
            this.txtPis.Mask = "999\\.99999\\.99\\-9";
            this.txtPis.Name = "txtPis";
            this.txtPis.Size = new System.Drawing.Size(143, 23);
            this.txtPis.TabIndex = 2;
            // 
            // lblPis
            // 
            this.lblPis.AutoSize = true;
            this.lblPis.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblPis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPis.Location = new System.Drawing.Point(39, 163);
            this.lblPis.Name = "lblPis";
            this.lblPis.Size = new System.Drawing.Size(32, 16);
            this.lblPis.TabIndex = 70;
            this.lblPis.Text = "Pis:";
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblNome.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblNome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNome.Location = new System.Drawing.Point(39, 79);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(50, 16);
            this.lblNome.TabIndex = 69;
            this.lblNome.Text = "Nome:";
            // 
            // txtNomeExibicao
            // 
            this.txtNomeExibicao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeExibicao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtNomeExibicao.Location = new System.Drawing.Point(219, 116);
            this.txtNomeExibicao.MaxLength = 12;
            this.txtNomeExibicao.Name = "txtNomeExibicao";
            this.txtNomeExibicao.Size = new System.Drawing.Size(143, 23);
            this.txtNomeExibicao.TabIndex = 1;
            // 
            // lblNomeExibicao
            // 
            this.lblNomeExibicao.AutoSize = true;
            this.lblNomeExibicao.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblNomeExibicao.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.lblNomeExibicao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNomeExibicao.Location = new System.Drawing.Point(39, 121);
            this.lblNomeExibicao.Name = "lblNomeExibicao";
            this.lblNomeExibicao.Size = new System.Drawing.Size(129, 16);
            this.lblNomeExibicao.TabIndex = 68;
            this.lblNomeExibicao.Text = "Nome de exibição:";
            // 
            // txtNome
            // 
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtNome.Location = new System.Drawing.Point(219, 74);
            this.txtNome.MaxLength = 52;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(298, 23);
            this.txtNome.TabIndex = 0;
            // 
            // lblTxtRazaoSocial
            // 
            this.lblTxtRazaoSocial.AutoSize = true;
            this.lblTxtRazaoSocial.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblTxtRazaoSocial.Location = new System.Drawing.Point(215, 30);
            this.lblTxtRazaoSocial.Name = "lblTxtRazaoSocial";
            this.lblTxtRazaoSocial.Size = new System.Drawing.Size(46, 16);
            this.lblTxtRazaoSocial.TabIndex = 48;
            this.lblTxtRazaoSocial.Text = "label1";
            // 
            // lblEmpregador
            // 
            this.lblEmpregador.AutoSize = true;
            this.lblEmpregador.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblEmpregador.Location = new System.Drawing.Point(25, 30);
            this.lblEmpregador.Name = "lblEmpregador";
            this.lblEmpregador.Size = new System.Drawing.Size(91, 16);
            this.lblEmpregador.TabIndex = 47;
            this.lblEmpregador.Text = "Empregador:";
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(361, 376);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(100, 23);
            this.btnEvento.TabIndex = 1;
            this.btnEvento.Text = "&Incluir";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(467, 376);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(101, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "  &Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnHamster
            // 
            this.btnHamster.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHamster.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatAppearance.BorderSize = 0;
            this.btnHamster.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.btnHamster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHamster.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnHamster.ForeColor = System.Drawing.Color.FromArgb(187, 183, 183);
            this.btnHamster.Image = ((System.Drawing.Image)(resources.GetObject("btnHamster.Image")));
            this.btnHamster.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHamster.Location = new System.Drawing.Point(255, 376);
            this.btnHamster.Name = "btnHamster";
            this.btnHamster.Size = new System.Drawing.Size(100, 23);
            this.btnHamster.TabIndex = 3;
            this.btnHamster.Text = "&Biometria";
            this.btnHamster.UseVisualStyleBackColor = false;
            this.btnHamster.Click += new System.EventHandler(this.btnHamster_Click);
            // 
            // frmEmpregadoCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.ClientSize = new System.Drawing.Size(580, 411);
            this.Controls.Add(this.btnHamster);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbIdentificacao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEmpregadoCadastro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Empregado";
            this.Load += new System.EventHandler(this.frmUsuario_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEmpregadoCadastro_KeyUp);
            this.grbIdentificacao.ResumeLayout(false);
            this.grbIdentificacao.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Atributos
        /// <summary>
        /// SetarCampos writes the control values into this entity, and the duplicate checks, the
        /// limit query, both save methods and the template code all read it, so SetarCampos has to
        /// run before any of them.
        /// </summary>
        private Empregado _empregadoEnt;
        /// <summary>
        /// A single message object reused by every frmMensagem dialog through SetarMensagem. It is
        /// created in InicializarClasses, so it is still null until a ShowDialog overload has run.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// This is what both ShowDialog overloads return. It stays DialogResult.None if the user
        /// closes without pressing the action button. ChecarCampos sets it to OK on entry, even
        /// when validation then fails.
        /// </summary>
        private DialogResult _result;
        private string _razaoSocial;
        /// <summary>
        /// Copied into the entity's EmpregadorId by SetarCampos; it scopes the card, PIS and count
        /// queries to one employer.
        /// </summary>
        private int _idEmpregador;
        private frmMainMulti _frmMain;

        /// <summary>
        /// These messages serve ChecarCampos (empty card, all-zero card) and ExisteCartao (card
        /// already in use). They hold the card wording unless SetarRepBio swaps in the biometric-id
        /// wording.
        /// </summary>
        private string _auxMessagem01 = "";
        private string _auxMessagem02 = "";
        private string _auxMessagem03 = "";
        /// <summary>
        /// AtualizarEmpregado and btnHamster_Click test this mode. btnEvento_Click instead decides
        /// between insert and update from the button text.
        /// </summary>
        private TipoBotao _evento;

        /// <summary>
        /// Set from the stored card in PreencherCampos, or from the current card when templates are
        /// captured in insert mode. AtualizarEmpregado compares it with the saved card to tell
        /// whether the card changed.
        /// </summary>
        private ulong _cartaoInicial;
        #endregion

        #region Construtor
        public frmEmpregadoCadastro()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Incializa as classes e as mensagens de acordo com o tipo do REP
        /// </summary>
        private void InicializarClasses()
        {
            // Created first because every later warning dialog writes into this object.
            _mensagem = new Mensagem();
            // Relies on the ShowDialog overload having stored _razaoSocial before calling this
            // method.
            lblTxtRazaoSocial.Text = _razaoSocial;

            // Every ShowDialog call resets these three messages to the card wording. An earlier
            // SetarRepBio call is overridden for the messages but not for lblIdentificacao's text.
            _auxMessagem01 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO;
            _auxMessagem02 = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagem03 = Properties.Resources.msgAVISO_CARTAO_INVALIDO;
        }
        #endregion

        #region Metodos

        #region ShowDialog
        /// <summary>
        /// The order is required: the context is stored first, InicializarClasses reads it, and
        /// TratarTipoEvento fills the fields before base.ShowDialog blocks until the form closes.
        /// _result is returned after that.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, Empregado empregadoEnt, frmMainMulti frmMain, int idEmpregador, string razaoSocial)
        {
            _frmMain = frmMain;
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            InicializarClasses();
            TratarTipoEvento(evento, empregadoEnt);
            base.ShowDialog();
            return _result;
        }
        /// <summary>
        /// Same sequence as the other overload, except that _frmMain is not assigned.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, Empregado empregadoEnt, int idEmpregador, string razaoSocial)
        {
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            InicializarClasses();
            TratarTipoEvento(evento, empregadoEnt);
            base.ShowDialog();
            return _result;
        }

        /// <summary>
        /// Tratar Evento verifica se é uma operação de insert/update/delete
        /// </summary>
        private void TratarTipoEvento(TipoBotao evento, Empregado empregadoEnt)
        {
            // Inserir starts a new empty entity, and Alterar loads the given employee with its
            // stored templates and fills the fields. Consultar does the same but hides the action
            // button, and Excluir does nothing.
            TemplateBio _templateBio = new TemplateBio();
            _evento = evento;
            switch (evento)
            {
                case TipoBotao.Inserir:
                    // This text also acts as the insert/update switch in btnEvento_Click, so it
                    // has to equal the btnINCLUIR resource exactly.
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    // The new entity stays empty until SetarCampos runs, either on the action
                    // button or before a biometric capture.
                    _empregadoEnt = new Empregado();
                    break;

                case TipoBotao.Consultar:
                    btnEvento.Visible = false;
                    // The stored templates are loaded now so that btnEvento_Click and the save
                    // methods work on the employee's existing templates.
                    empregadoEnt.Templates = _templateBio.PesquisarTemplatesPorEmpregado(empregadoEnt);
                    _empregadoEnt = empregadoEnt;
                    PreencherCampos();
                    break;

                case TipoBotao.Alterar:
                    {
                        btnEvento.Text = Properties.Resources.btnALTERAR;

                        empregadoEnt.Templates = _templateBio.PesquisarTemplatesPorEmpregado(empregadoEnt);

                        if (empregadoEnt != null)
                        {
                            _empregadoEnt = empregadoEnt;
                        }

                        PreencherCampos();
                        break;
                    }
                case TipoBotao.Excluir:
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region MetodosEntidade

        /// <summary>
        /// Preenche os campos com os valores do Empregado
        /// </summary>
        private void PreencherCampos()
        {
            txtNome.Text = _empregadoEnt.Nome;
            // Cartao is a ulong, so an employee stored with card 0 shows "0", which ChecarCampos
            // rejects as invalid.
            mskCartao.Text = _empregadoEnt.Cartao.ToString();
            // Remembering the loaded card lets AtualizarEmpregado detect a changed card and delete
            // the templates tied to the old one.
            _cartaoInicial = _empregadoEnt.Cartao;
            txtPis.Text = _empregadoEnt.Pis;
            txtNomeExibicao.Text = _empregadoEnt.NomeExibicao;
           
            // Setting Checked raises CheckedChanged when the value changes, which clears and hides
            // the password boxes. The passwords below are written after that handler has run.
            ckbVerificacaoBIO.Checked = _empregadoEnt.VerificaBiometria;
            
            // A stored "0" means no password, and the boxes are left untouched. For example, Senha
            // "1234" fills both boxes, so the confirmation check passes if nothing is edited.
            if (_empregadoEnt.Senha!="0")
            {
                mskSenha.Text = _empregadoEnt.Senha;
                mskConfSenha.Text = _empregadoEnt.Senha;
            }
        }

        /// <summary>
        /// Seta os valores da entidade Usuario
        /// </summary>
        private void SetarCampos()
        {
            // Copies the controls into _empregadoEnt without validating them. An empty card box
            // becomes 0, and the trimmed names are run through the special-character filter.
            string valor = string.Empty;
            
            _empregadoEnt.EmpregadorId = _idEmpregador;
            _empregadoEnt.Nome = txtNome.Text.Trim();

            // Remove dos campos o ".", "-" e barra de espaco
            string _valorFormatado = FormatarPisSomenteNumerico();
            // The PIS is stored as digits only. For example, "123.45678.90-1" becomes
            // "12345678901", and an untouched mask gives "".
            if (_valorFormatado != "")
            {
                _empregadoEnt.Pis = _valorFormatado;
            }
            else
            {
                _empregadoEnt.Pis = "";
            }
            
            // Verifica se os Numericos estão vazios passando o valor 0 caso não estejao
            if (mskCartao.Text.Trim() == "") { _empregadoEnt.Cartao = 0; } else { _empregadoEnt.Cartao = Convert.ToUInt64(mskCartao.Text); }

            _empregadoEnt.NomeExibicao = txtNomeExibicao.Text.Trim();
            
            _empregadoEnt.VerificaBiometria = ckbVerificacaoBIO.Checked;
         
            // A blank password is stored as "", not as the "0" that PreencherCampos treats as no
            // password.
            if (!mskSenha.Text.Trim().Equals("")){ _empregadoEnt.Senha = mskSenha.Text.Trim(); }
            else{ _empregadoEnt.Senha = ""; }

            // Para todos os campos texto e alfanumerico, efetua a validacaop de caracteres especiais
            if (Dominio.Ferramentas.RemoveCaracteresEspeciais(_empregadoEnt.Nome, out valor))
            {
                // The text is replaced only when RemoveCaracteresEspeciais returns true; otherwise
                // the trimmed text stays.
                _empregadoEnt.Nome = valor;
            }
            if (Dominio.Ferramentas.RemoveCaracteresEspeciais(_empregadoEnt.NomeExibicao, out valor))
            {
                _empregadoEnt.NomeExibicao = valor;

            }
        }
        #endregion

        #region MetodosRegrasClasse
        /// <summary>
        ///  ChecaCampos com Mensagens de validacao
        /// </summary>
        private bool ChecarCampos()
        {
            // The checks run in a fixed order. Each failure shows its own warning, moves focus
            // where relevant and returns false, so only the first problem is reported.
            _result = DialogResult.OK;

            if (txtNome.Text.Trim() == "")
            {
                string mensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_USU;

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                _frmMensagem.ShowDialog(_mensagem, this);

                txtNome.Focus();

                return false;
            }

            // Split('0') yields one more piece than there are zeros, so Length - 1 is the zero
            // count. If that equals the text length, the card is all zeros. For example, "000"
            // gives 4 pieces, 3 zeros and length 3, so it is rejected; "105" gives ["1","5"], 1
            // zero against length 3, so it passes.
            string num = mskCartao.Text;
            string[] listNumCartao = num.Split('0'); // pra num ter só zeros

            // An empty card skips this test and is reported by the next check with the
            // required-field message instead.
            if (mskCartao.Text.Trim() != "")  // num ta vazio?
            {
                if (mskCartao.Text == "0" || (mskCartao.Text.Length == (listNumCartao.Length - 1))) // tem zeros a mais? (0000000000000000)
                {
                    string mensagem = _auxMessagem03;

                    frmMensagem _frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    _frmMensagem.ShowDialog(_mensagem, this);

                    mskCartao.Focus();

                    return false;
                }
            }

            if (mskCartao.Text.Trim() == "")
            {
                string mensagem = _auxMessagem01;

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                _frmMensagem.ShowDialog(_mensagem, this);

                mskCartao.Focus();

                return false;
            }

            // The PIS is read from the control again, which gives the same digits SetarCampos
            // stored.
            string _pisTratado = FormatarPisSomenteNumerico();
            if (_pisTratado == "")
            {
                string mensagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_PIS;

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                _frmMensagem.ShowDialog(_mensagem, this);

                txtPis.Focus();
                txtPis.SelectionStart = 0;

                return false;
            }

            // ValidaPIS is reached only with a non-empty digits-only string; a partly filled mask
            // passes fewer than 11 digits.
            if (!Dominio.Ferramentas.ValidaPIS(_pisTratado))
            {
                string mensagem = Properties.Resources.msgPIS_INVALIDO;

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                _frmMensagem.ShowDialog(_mensagem, this);

                txtPis.Focus();
                txtPis.SelectionStart = 0;

                return false;
            }

            // Both duplicate checks query with _empregadoEnt and show their own messages, so false
            // is returned here with no further dialog. They also return true when the query fails,
            // so a failed lookup blocks saving.
            if (ExisteCartao())
            {
                return false;
            }

            if (ExistePis()) 
            {
                return false;
            }
            // With MaxLength 4 and digit-only keys, an accepted password is exactly 4 digits or
            // empty. For example, "12" is rejected and "" passes, to be stored as "".
            if (mskSenha.Text.Trim().Length < 4 && mskSenha.Text!="")
            {
                string mensagem = Properties.Resources.msgAVISO_SENHA_DEVE_TER_4_DIGITOS;

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                _frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            // The untrimmed texts are compared. Two empty boxes match, which is the state the
            // biometric checkbox leaves behind.
            if (!mskSenha.Text.Equals(mskConfSenha.Text))
            {
                string mensagem = Properties.Resources.msgAVISO_SENHAS_NAO_CONFEREM;

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                _frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            return true;     
        }

        private void InserirEmpregado()
        {
            int resultInsUsuario = 0;
            try
            {
                Dominio.Empregado _empregadoDom = new Dominio.Empregado();
                // The count returned by the insert starts the success total that later decides
                // whether the form closes.
                resultInsUsuario = _empregadoDom.InserirEmpregadoPorEmpregador(_empregadoEnt, CommandType.Text);

                if (_empregadoEnt.Templates.Count > 0)
                {
                    TemplateBio _templateBio = new TemplateBio();

                    // The templates already stored for this employee are looked up and deleted
                    // before the captured ones are inserted, so an insert replaces templates
                    // rather than adding to them.
                    var _tempBio = _templateBio.PesquisarTemplatesPorEmpregado(_empregadoEnt);

                    _templateBio.ExcluirTemplates(_tempBio);

                    resultInsUsuario += _templateBio.InserirTemplatesBio(_empregadoEnt.Templates);
                }


                // The success message and Close happen only when the combined count is positive;
                // otherwise the form stays open with no message.
                if (resultInsUsuario > 0)
                {
                    string msg = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;

                    frmMensagem _frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                    _frmMensagem.ShowDialog(_mensagem, this);

                    Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgExibida = Properties.Resources.errINCLUIR;
                // Builds the detail text from the inner exception's Data["mensagem"], so it relies
                // on an AppBrimenoException that carries an inner exception with that entry.
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides whether to rethrow. When it does, the exception
                // leaves the click handler; otherwise a generic error dialog shows ex.Message.
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgExibida = Properties.Resources.errINCLUIR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
            }
            // Reached after success and after a handled error alike, so _result is OK once an
            // insert was attempted.
            _result = DialogResult.OK;
        }

        private void AtualizarEmpregado()
        {
            int resultAtuEmpregado = 0;
            try
            {
                Dominio.Empregado _empregadoDom = new Dominio.Empregado();
                // The update count starts the total; the template deletions and inserts below add
                // to it.
                resultAtuEmpregado = _empregadoDom.AtualizarEmpregado(_empregadoEnt, CommandType.Text);

                if (_empregadoEnt.Templates.Count > 0)
                {
                    TemplateBio _templateBio = new TemplateBio();
                    // The entity's own template list is deleted and then reinserted, so the stored
                    // set matches the in-memory list re-keyed by btnEvento_Click.
                    resultAtuEmpregado += _templateBio.ExcluirTemplates(_empregadoEnt.Templates);

                    resultAtuEmpregado += _templateBio.InserirTemplatesBio(_empregadoEnt.Templates);
                }

                // Example: loaded with card 100, changed to 200, with 2 templates. btnEvento_Click
                // re-keys them to 200 and they are reinserted above. This block then deletes them
                // again, warns that the templates were removed, and closes the form.
                if (_cartaoInicial != _empregadoEnt.Cartao && _empregadoEnt.Templates.Count > 0 && _evento == TipoBotao.Alterar)
                {
                    TemplateBio _templateBio = new TemplateBio();
                    resultAtuEmpregado += _templateBio.ExcluirTemplates(_empregadoEnt.Templates);

                    string mensagem = Properties.Resources.msgAVISO_TEMPLATES_EXCLUIDOS;

                    frmMensagem _frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    _frmMensagem.ShowDialog(_mensagem, this);

                    Close();
                }

                // The success message is shown whenever the count is positive, including after the
                // template-removal warning above.
                if (resultAtuEmpregado > 0)
                {
                    string msg = Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
   
                    frmMensagem _frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                    _frmMensagem.ShowDialog(_mensagem, this);

                    Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                
                string msgExibida = Properties.Resources.errALTERAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                
                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");
                
                if (rethrow)
                {
                    throw;
                }

                string msgExibida = Properties.Resources.errALTERAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                
                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
            }
            _result = DialogResult.OK;
        }

        /// <summary>
        /// Valida se não excedeu o limite de 5000 usuarios gravados no rep
        /// </summary>
        public bool ExcedeuLimiteEmpregado()
        {
            // Counts the employer's employees through _empregadoEnt's EmpregadorId, set by
            // SetarCampos. It returns true only when the count is exactly 5000. On an error it
            // shows a dialog and returns false, so the insert goes ahead.
            int quant = 0;
            try
            {
                Dominio.Empregado _empregadoDom = new Dominio.Empregado();


                quant = _empregadoDom.PesquisarQuantidadeEmpregadoPorEmpregador(_empregadoEnt, CommandType.Text);
                if (quant == 5000)
                {

                    string mensagem = Properties.Resources.msgAVISO_EXCEDEU_O_LIMITE_USUARIO;

                    frmMensagem _frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    _frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgExibida = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgExibida = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
            }
            return false;
        }

        /// <summary>
        /// Valida se existe um usuario com cartão já existente
        /// </summary>
        public bool ExisteCartao()
        {
            int quant = 0;
            try
            {
                Dominio.Empregado _empregadoDom = new Dominio.Empregado();

                // Any count above zero is treated as a duplicate. The warning uses _auxMessagem02,
                // so it carries the card or the biometric-id wording depending on which setup ran
                // last.
                quant = _empregadoDom.VerificarSeExisteCartaoPorEmpregador(_empregadoEnt, CommandType.Text);
                if (quant > 0)
                {
                    string mensagem = _auxMessagem02;

                    frmMensagem _frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    _frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            
            catch (AppBrimenoException ex)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgExibida = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);

                // Returning true on a handled error makes ChecarCampos stop, exactly as for a real
                // duplicate.
                return true;
            }
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgExibida = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Valida se existe um usuario com Pis já existente
        /// </summary>
        public bool ExistePis()
        {
            int quant = 0;
            try
            {
                Dominio.Empregado _empregadoDom = new Dominio.Empregado();

                // Same pattern as ExisteCartao, but for the PIS and with a fixed message. Its
                // errors also count as a duplicate, which blocks saving.
                quant = _empregadoDom.VerificarSeExistePisPorEmpregador(_empregadoEnt, CommandType.Text);
                if (quant > 0)
                {
                    string mensagem = Properties.Resources.msgAVISO_PIS_JA_ESTA_SENDO_UTILIZADO;

                    frmMensagem _frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    _frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgExibida = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                
                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string msgExibida = Properties.Resources.errCONSULTAR;
                string detalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem _frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgExibida, TipoMensagem.Erro, detalheErro);
                _frmMensagem.ShowDialog(_mensagem, this);
                return true;
            }
            return false;
        }

        // Tratamento do Pis
        private string FormatarPisSomenteNumerico()
        {
            // Turns '_', '.' and '-' into spaces and then drops every space, leaving only the
            // digits the mask accepted. For example, "123.45___.__-_" becomes "12345".
            string _valorFormatado = "";
            try
            {
                // Remove a barra de espaco
                _valorFormatado = txtPis.Text.Replace('_', ' ');


                // Remove o "."
                _valorFormatado = _valorFormatado.Replace('.', ' ');

                // Remove o "-"
                _valorFormatado = _valorFormatado.Replace('-', ' ');

                // Remove espacos
                _valorFormatado = _valorFormatado.Replace(" ", "");
                 
               
                
            }
            catch
            {
            }

            return _valorFormatado;
        }

        public void SetaNumeroMaxCartao(int tipoTerminal)
        {
            int tipoREP = tipoTerminal;
        }
        #endregion

        #region MetodosRepDefault
        /// <summary>
        /// Método para REP'S que utilizam cartoes 
        /// </summary>
        public void SetarRepDefault()
        {
            // Restores the card wording for the label and for the three messages, the same texts
            // InicializarClasses sets.
            lblIdentificacao.Text = Properties.Resources.msgCARTAO_DOIS_PONTO;
            _auxMessagem01 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO;
            _auxMessagem02 = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagem03 = Properties.Resources.msgAVISO_CARTAO_INVALIDO;
        }
        /// <summary>
        /// Método para REP'S que utilizam Biometria
        /// </summary>
        public void SetarRepBio()
        {
            // Switches the label and the three card messages to biometric-id wording; the
            // validation logic does not change.
            lblIdentificacao.Text = Properties.Resources.msgID_PARA_BIOMETRIA_DOIS_PONTO;
            _auxMessagem01 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_ID_PARA_BIOMETRIA;
            _auxMessagem02 = Properties.Resources.msgAVISO_ID_PARA_BIOMETRIA_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagem03 = Properties.Resources.msgAVISO_ID_PARA_BIOMETRIA_INVALIDO;
        }
    
        #endregion

        /// <summary>
        /// Only the direct children of the passed control are visited. Passing the form would not
        /// reach the text boxes inside grbIdentificacao; the group box itself has to be passed.
        /// </summary>
        public void LimpaCampos(Control controles)
        {
            foreach (Control item in controles.Controls)
            {
                // The test is an exact type match, so a control derived from TextBox is skipped. A
                // MaskedTextBox is not a TextBox, so it matches only the next branch.
                if (item.GetType() == typeof(TextBox))
                {
                    ((TextBox)item).Text = "";
                }
                if (item.GetType() == typeof(MaskedTextBox))
                {
                    ((MaskedTextBox)item).Text = "  :";
                }
                if (item.GetType() == typeof(NumericUpDown))
                {
                    ((NumericUpDown)item).Value = 0;
                }
            }
        }

        /// <summary>
        /// All four members are overwritten on each call. The error detail is null for warnings and
        /// successes, so text from an earlier error never carries over.
        /// </summary>
        private void SetarMensagem(
            string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion

        #region Form Events
        private void frmUsuario_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false, null, null, 0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closes without touching _result, so ShowDialog returns whatever an earlier attempt
            // left there, or None.
            Close();
        }
        #endregion

        private void btnEvento_Click(object sender, EventArgs e)
        {
            // SetarCampos has to come before ChecarCampos, because the duplicate and limit queries
            // read the entity rather than the controls.
            SetarCampos();

            if (ChecarCampos())
            {
                TemplateBio _templateDom = new TemplateBio();

                if (_empregadoEnt.Templates.Count > 0)
                {
                    // Garante que os Templates não estão desatualizados caso o cartão do empregado seja alterado
                    foreach (var item in _empregadoEnt.Templates)
                    {
                        // A template keyed to a different card causes the stored list to be
                        // deleted, once for each mismatching item. Every item is then re-keyed to
                        // the current employer and card. For example, card 200 with a template id
                        // of 100 leads to a delete, and the id becomes 200.
                        if (item.IdBiometrico != (long)_empregadoEnt.Cartao)
                        {
                            _templateDom.ExcluirTemplates(_empregadoEnt.Templates);
                        }

                        item.EmpregadorID = _empregadoEnt.EmpregadorId;
                        item.IdBiometrico = (long)_empregadoEnt.Cartao;
                    }
                }

                // The mode comes from the button text set in TratarTipoEvento, not from _evento.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                {
                    // The 5000 limit is checked only for inserts, and only after validation has
                    // passed.
                    if (ExcedeuLimiteEmpregado())
                    {
                        return;
                    }
                    InserirEmpregado();
                }
                else
                {                    
                    AtualizarEmpregado();
                }
            }
        }

        #region Mascaras (click e MaskInput)
        private void mskCartao_MouseClick(object sender, MouseEventArgs e)
        {
            // Moves the caret to the end of the typed card number.
            mskCartao.SelectionStart = mskCartao.Text.Length;
        }

        private void txtPis_MouseClick(object sender, MouseEventArgs e)
        {

            #region NOVA
            // Places the caret just after the last typed PIS digit, skipping the mask literals.
            string valorString = FormatarPisSomenteNumerico();

            // The literals sit after digit positions 3, 8 and 10 of "999.99999.99-9". So 0 to 3
            // digits map to the same position, 4 to 8 add 1, 9 to 10 add 2, and 11 adds 3 to reach
            // 14, the end of the mask. For example, 6 digits put the caret at 7.
            switch (valorString.Length)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    txtPis.SelectionStart = valorString.Length;
                    break;

                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    txtPis.SelectionStart = valorString.Length + 1;
                    break;

                case 9:
                case 10:
                    txtPis.SelectionStart = valorString.Length + 2;
                    break;

                case 11:
                    txtPis.SelectionStart = valorString.Length + 3;
                    break;
                default:
                    break;
            }
            #endregion
        }

        private void mskSenha_MouseClick(object sender, MouseEventArgs e)
        {
            // Moves the caret to the end of the password.
            mskSenha.SelectionStart = mskSenha.Text.Length;
        }

        private void mskConfSenha_MouseClick(object sender, MouseEventArgs e)
        {
            // Moves the caret to the end of the confirmation.
            mskConfSenha.SelectionStart = mskConfSenha.Text.Length;
        }

        #endregion

        private void ckbVerificacaoBIO_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox _checkvBIO = (CheckBox)sender;

            // Clearing both boxes makes SetarCampos store "" and lets both password checks in
            // ChecarCampos pass. Unchecking shows the boxes again but does not restore the old
            // values.
            if (_checkvBIO.Checked)
            {
                mskSenha.Text = string.Empty;
                mskConfSenha.Text = string.Empty;
                mskSenha.Enabled = false;
                mskConfSenha.Enabled = false;
                lblSenha.Visible = false;
                lblConfSenha.Visible = false;
                mskSenha.Visible = false;
                mskConfSenha.Visible = false;
            }
            else
            {
                mskSenha.Enabled = true;
                mskConfSenha.Enabled = true;
                lblSenha.Visible = true;
                lblConfSenha.Visible = true;
                mskSenha.Visible = true;
                mskConfSenha.Visible = true;
            }
        }

        private void numeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 22 is what Ctrl+V produces, so paste is let through. Pasted text bypasses
            // the digit filter below; for the card box, mskCartao_TextChanged catches it.
            if (e.KeyChar == 22)
            {
                e.Handled = false;
            }
            else
            {
                int KeyAscii = Convert.ToInt16(e.KeyChar);

                // ASCII 48 to 57 are the digits '0' to '9' and 8 is Backspace; every other typed
                // character is suppressed.
                if ((KeyAscii >= 48 && KeyAscii <= 57) || KeyAscii == 8)
                {

                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void mskCartao_TextChanged(object sender, EventArgs e)
        {
            long valor = 0;
            // Any text that does not parse as an Int64 empties the box; for example, a pasted
            // "12a" clears it. Sixteen digits always fit in a long, so typed input within
            // MaxLength survives.
            if (!Int64.TryParse(((TextBox)sender).Text, out valor))
            {
                ((TextBox)sender).Text = string.Empty;
            }
        }

        private void btnHamster_Click(object sender, EventArgs e)
        {
            // The entity is refreshed first so the capture form receives the current card and
            // employer.
            SetarCampos();
            frmCadastroHamster _cadHamster = new frmCadastroHamster();

            // The returned list replaces the entity's templates in memory only; they are written
            // to storage when the action button saves.
            _empregadoEnt.Templates = _cadHamster.ShowDialog(_empregadoEnt,_evento);

            // In insert mode, the card used at capture becomes the reference card.
            if (_empregadoEnt.Templates.Count > 0 && _evento == TipoBotao.Inserir)
            {
                _cartaoInicial = _empregadoEnt.Cartao;

            }
        }

        private void frmEmpregadoCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so F1 opens help whichever control has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
    }
}
