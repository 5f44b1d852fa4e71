/*
 * Runs the login dialog: the operator name and password typed here are checked by the domain
 * Operador class, then that operator's record is loaded and a security principal is installed with
 * the operator's roles, details and four privilege values. After that the form hides itself and
 * opens the main window. A rejected login shows a warning through frmMensagem, and exceptions are
 * routed through Enterprise Library exception policies before a dialog is shown. Load must run
 * before any login attempt, because it creates the shared message object that every dialog reuses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Media;
using System.Windows.Forms;
using System.Security.Principal;
//Referencias de business, entity
using BrimeNo.Framework.Controles.FlatTabControl;
//Referencias BrimeNo Reader
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca.Bi;
using Principal = BrimeNo.Framework.Seguranca.Bi.Principal;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public class frmLogin : Form
    {
        /// <summary>
        /// Holds the value returned by Principal.SetSegurancaPrincipal after a successful login;
        /// nothing else in this form reads it.
        /// </summary>
        private IPrincipal OriginalPrincipal;
        /// <summary>
        /// Created in InicializarClasse during Load and reused by every dialog in Login, so Login
        /// depends on Load having run first.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Set only by the bool constructor; it stays false under the parameterless one.
        /// </summary>
        private bool _enhanced;
        private IContainer components;
        private TextBox txtUsuario;
        private Label label2;
        private Label label1;
        private Button btnLogin;
        private TextBox txtSenha;
        private GroupBox grbLogin;
        private PictureBox picLogo;
        public Button btnCancelar;

        public frmLogin()
        {
            InitializeComponent();
        }

        public frmLogin(bool enhanced)
        {
            InitializeComponent();
            this._enhanced = enhanced;
        }

        /// <summary>
        /// Any close ends the whole application, whether it comes from Cancel or from the title
        /// bar. A successful login hides this form rather than closing it, so this handler does not
        /// fire then.
        /// </summary>
        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
        /// <summary>
        /// This function handles what happens when the login button is cliked it
        /// will login if all credentials are valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }
       
        /// <summary>
        /// Makes a data layer call to validate the username and password.
        /// </summary>
        /// <param name="operadorEnt"></param>
        /// <returns></returns>
        private bool ValidarLogin(ref Bi.Entidade.Operador operadorEnt)
        {
            var operadorDom = new Bi.Dominio.Operador();
            // Login reads operadorEnt.OperadorId after this call and passes it to
            // AssinarPrivilegios.
            return operadorDom.ValidarLogin(operadorEnt, CommandType.Text);
        }      

        /// <summary>
        /// This function runs the preCondition, putting the logged in persons id and name
        /// in the current thread so any other program in GerenciadorRep can have access to that
        /// persons name and id.
        /// </summary>
        /// <param name="idOperador"></param>
        /// <returns></returns>
        private bool AssinarPrivilegios(int idOperador)
        {
            // roles maps the single operator id to its group name; it always holds exactly one
            // entry.
            Dictionary<int, string> roles = new Dictionary<int, string>();
            List<string> operador = new List<string>();
            long privilegioCad = 0;
            long privilegioCom = 0;
            long privilegioConf = 0;
            long privilegiosRel = 0;

            var operadorEnt = new Bi.Entidade.Operador();
            operadorEnt.OperadorId = idOperador;

            var operadorDom = new Bi.Dominio.Operador();
            operadorDom.RecuperarInformacaoOperador(ref operadorEnt, CommandType.Text);

            // The list is positional: name, password, user, id as text, group name.
            // SetSegurancaPrincipal receives it in this order, so reordering these lines changes
            // what each position holds.
            operador.Add(operadorEnt.Nome);
            operador.Add(operadorEnt.Senha);
            operador.Add(operadorEnt.Usuario);
            operador.Add(operadorEnt.OperadorId.ToString());
            operador.Add(operadorEnt.NomeGrupo);

            roles.Add(operadorEnt.OperadorId, operadorEnt.NomeGrupo);

            // The four privilege values are copied as long and passed to the principal in the
            // order register, configuration, communication, report.
            privilegioCad = operadorEnt.PrivilegioCadastro;
            privilegioConf = operadorEnt.PrivilegioConfiguracao;
            privilegioCom = operadorEnt.PrivilegioComunicacao;
            privilegiosRel = operadorEnt.PrivilegiosRelatorio;

            OriginalPrincipal = Principal.SetSegurancaPrincipal(roles, operador, privilegioCad, privilegioConf,
                                                                privilegioCom, privilegiosRel);
            // Returns true unconditionally once the principal is set. A failure in the domain
            // lookup or in SetSegurancaPrincipal reaches Login's catch blocks as an exception
            // instead.
            return true;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
                // The message object is created first, then the saved layout is applied, then the
                // logo is chosen to match it.
                InicializarClasse();
                Interface.RecuperarLayout(this, false, null, null, 0);
                RecuperarImagem();
        }

        private void frmLogin_Activated(object sender, EventArgs e)
        {
            // Puts the cursor in the operator box on every activation, not only the first.
            txtUsuario.Focus();
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }        
        #region Sub Functions

        public void InicializarClasse()
        {
            this._mensagem = new Mensagem();
        }

        /// <summary>
        /// Busca as imagens no Resource e troca dependendo do layout escolhido.
        /// </summary>
        private void RecuperarImagem()
        {
            // The three layouts are checked in turn and a later match overwrites an earlier one,
            // so if Preto and Azul were both true the Azul logo would win. If none is true, the
            // designer image stays.
            bool estadoBranco = Branco.Default.layoutAtual;
            if (estadoBranco.Equals(true))
            {
                picLogo.Image = Resources.branco_logo_top;
            }
            bool estadoPreto = Preto.Default.layoutAtual;
            if (estadoPreto.Equals(true))
            {
                picLogo.Image = Resources.preto_logo_top;
            }
            bool estadoAzul = Azul.Default.layoutAtual;
            if(estadoAzul.Equals(true))
            {
                picLogo.Image = Resources.azul_logo_top;
            }
        }

        private void Login()
        {          
                var operadorEnt = new Bi.Entidade.Operador();
                // The text is taken exactly as typed; the designer's MaxLength values of 45 and 16
                // bound the lengths.
                operadorEnt.Usuario = txtUsuario.Text;
                operadorEnt.Senha = txtSenha.Text;
                try
                {
                    if (this.ValidarLogin(ref operadorEnt))
                    {
                        if (AssinarPrivilegios(operadorEnt.OperadorId))
                        {
                            // Hiding instead of closing keeps FormClosed, and with it
                            // Application.Exit, from firing while the main window runs.
                            Hide();
                            Form active;
                            // Only the constructor taking a flag can set this. Both branches open
                            // frmMainMulti, the main window built here.
                            if (_enhanced)
                            {
                                active = new frmMainMulti(true);
                            }
                            else
                            {
                                active = new frmMainMulti(true);
                            }
                            active.Show();
                        }
                    }
                    else
                    {
                        // Rejected credentials produce a warning with no error detail.
                        var msg = Resources.msgAVISO_SENHA_INVALIDA;
                        string detalheErro = null;
                        var active = new frmMensagem();
                        _mensagem.Titulo = Text;
                        _mensagem.MensagemStatus = msg;
                        _mensagem.TipoMensagem = TipoMensagem.Aviso;
                        _mensagem.DetalheErro = detalheErro;
                        active.ShowDialog(_mensagem, this);
                    }
                }
                catch (AppBrimenoException appEx)
                {
                    var msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                    // The return value of HandleException is ignored under this policy, so the
                    // error dialog always follows. Its detail combines the inner exception's
                    // "mensagem" data entry with this exception's message.
                    ExceptionPolicy.HandleException(appEx, "Politica Erro Tratado");
                    var detalheErro = string.Format(Resources.errACONTECEU_ERRO, appEx.InnerException.Data["mensagem"].ToString(), appEx.Message.ToString());
                    var active = new frmMensagem();
                    _mensagem.Titulo = Text;
                    _mensagem.MensagemStatus = msg;
                    _mensagem.TipoMensagem = TipoMensagem.Erro;
                    _mensagem.DetalheErro = detalheErro;
                    active.ShowDialog(_mensagem, this);
                }
                catch (Exception ex)
                {
                    var msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                    // When the "Politica Ui" policy returns true, the exception is rethrown with
                    // its original stack and no dialog is shown; otherwise the user sees the
                    // message text.
                    bool publica = ExceptionPolicy.HandleException(ex, "Politica Ui");
                    if (publica)
                        throw;

                    string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    var active = new frmMensagem();
                    _mensagem.Titulo = Text;
                    _mensagem.MensagemStatus = msg;
                    _mensagem.TipoMensagem = TipoMensagem.Erro;
                    _mensagem.DetalheErro = detalheErro;
                    active.ShowDialog(_mensagem, this);
                }
        }

        private void frmLogin_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 works even while a text box has focus, because InitializeComponent sets
            // KeyPreview to true.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check is what keeps
            // this from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter trigger Login, and UseSystemPasswordChar masks the password.
        /// The form's event handlers are attached near the end, after all controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLogin));
            txtUsuario = new TextBox();
            label2 = new Label();
            label1 = new Label();
            btnLogin = new Button();
            txtSenha = new TextBox();
            grbLogin = new GroupBox();
            picLogo = new PictureBox();
            btnCancelar = new Button();
            grbLogin.SuspendLayout();
            ((ISupportInitialize)picLogo).BeginInit();
            SuspendLayout();
            // 
            // txtUsuario
            // 
            txtUsuario.Font = new Font("Verdana", 9.5f);
            txtUsuario.Location = new Point(96, 19);
            txtUsuario.MaxLength = 45;
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Size = new Size(126, 23);
            txtUsuario.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.FromArgb(187, 183, 183);
            label2.Location = new Point(4, 58);
            label2.Name = "label2";
            label2.Size = new Size(61, 18);
            label2.TabIndex = 9;
            label2.Text = "Senha:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.FromArgb(187, 183, 183);
            label1.Location = new Point(4, 22);
            label1.Name = "label1";
            label1.Size = new Size(78, 18);
            label1.TabIndex = 8;
            label1.Text = "Operador";
            // 
            // btnLogin
            // 
            btnLogin.BackColor = Color.FromArgb(22, 22, 22);
            btnLogin.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            btnLogin.FlatAppearance.BorderSize = 0;
            btnLogin.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            btnLogin.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            btnLogin.FlatStyle = FlatStyle.Flat;
            btnLogin.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnLogin.ForeColor = Color.FromArgb(187, 183, 183);
            btnLogin.Image = (Image)resources.GetObject("btnLogin.Image");
            btnLogin.Location = new Point(141, 132);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(116, 32);
            btnLogin.TabIndex = 2;
            btnLogin.Text = "Login";
            btnLogin.UseVisualStyleBackColor = false;
            btnLogin.Click += new EventHandler(btnLogin_Click);
            // 
            // txtSenha
            // 
            txtSenha.Font = new Font("Verdana", 9.5f);
            txtSenha.Location = new Point(96, 58);
            txtSenha.MaxLength = 16;
            txtSenha.Name = "txtSenha";
            txtSenha.Size = new Size(126, 23);
            txtSenha.TabIndex = 1;
            txtSenha.UseSystemPasswordChar = true;
            // 
            // grbLogin
            // 
            grbLogin.Controls.Add(txtSenha);
            grbLogin.Controls.Add(label1);
            grbLogin.Controls.Add(txtUsuario);
            grbLogin.Controls.Add(label2);
            grbLogin.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            grbLogin.Location = new Point(126, 12);
            grbLogin.Name = "grbLogin";
            grbLogin.Size = new Size(240, 106);
            grbLogin.TabIndex = 10;
            grbLogin.TabStop = false;
            // 
            // picLogo
            // 
            picLogo.BackColor = Color.FromArgb(22, 22, 22);
            picLogo.Image = (Image)resources.GetObject("picLogo.Image");
            picLogo.ImeMode = ImeMode.NoControl;
            picLogo.Location = new Point(12, 31);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(85, 79);
            picLogo.TabIndex = 590;
            picLogo.TabStop = false;
            // 
            // btnCancelar
            // 
            btnCancelar.BackColor = Color.FromArgb(22, 22, 22);
            btnCancelar.Cursor = Cursors.Hand;
            btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            btnCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            btnCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Font = new Font("Verdana", 9.75f);
            btnCancelar.ForeColor = Color.FromArgb(187, 183, 183);
            btnCancelar.Image = (Image)resources.GetObject("btnCancelar.Image");
            btnCancelar.ImeMode = ImeMode.NoControl;
            btnCancelar.Location = new Point(262, 132);
            btnCancelar.Margin = new Padding(4);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(122, 32);
            btnCancelar.TabIndex = 591;
            btnCancelar.Text = "&Cancelar";
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Click += new EventHandler(btnCancelar_Click);
            // 
            // frmLogin
            // 
            AcceptButton = btnLogin;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(22, 22, 22);
            ClientSize = new Size(385, 177);
            Controls.Add(btnCancelar);
            Controls.Add(picLogo);
            Controls.Add(grbLogin);
            Controls.Add(btnLogin);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            Load += new EventHandler(frmLogin_Load);
            Activated += new EventHandler(frmLogin_Activated);
            FormClosed += new FormClosedEventHandler(frmLogin_FormClosed);
            KeyUp += new KeyEventHandler(frmLogin_KeyUp);
            grbLogin.ResumeLayout(false);
            grbLogin.PerformLayout();
            ((ISupportInitialize)picLogo).EndInit();
            ResumeLayout(false);
        }
    }
}
