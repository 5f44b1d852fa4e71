/*
 * Sends network configuration to one Rep device, in server or client mode chosen by two radio
 * buttons. ShowDialog(rep) stores the device before the form loads, and Load appends the device
 * description and creates the shared message object. Clicking Enviar disables the button, sets the
 * mode flag on the device's configuration manager, subscribes to its notifications and starts the
 * process. Notifications from the manager's threads are moved to the UI thread and turned into
 * status text. Exceptions are shown in the status label and in an frmMensagem dialog filled
 * through SetarMensagem, while the Saiba mais link shows the last stored error text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public class frmConfigRepClient : Form
    {
        #region Controles
        private IContainer components;
        private GroupBox grbRelogio;
        private Label lblHora;
        public Button btnEvento;
        public Button btnCancelar;
        private LinkLabel linklblSaibaMais;
        private GroupBox grbStatus;
        private Label lblCodErro;
        private Label lblResultado;
        private Label label1;
        private RadioButton rdbServer;
        private RadioButton rdbClient;
        private Label lblInfoServidor;
        private Label lblInfoClient;
        private Label lblInfoUsuario;
        private Label lblDescRep;
        #endregion
        #region Membros de Classe
        /// <summary>
        /// Shared message object that SetarMensagem fills before each frmMensagem dialog; it is
        /// created on Load and released on close.
        /// </summary>
        private Mensagem _mensagem;
        private GerenciadorConfigREPClient _gerenciador;
        private RepBase _rep;
        /// <summary>
        /// Last error detail: set from a TerminoErro notification or a socket error code, emptied
        /// before each send, and shown by the Saiba mais link.
        /// </summary>
        private string _msgErro;
        #endregion
        #region Construtores

        public frmConfigRepClient()
        {
            InitializeComponent();
        }
        #endregion

        #region Layout
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfigRepClient));
            this.grbRelogio = new GroupBox();
            this.label1 = new Label();
            this.rdbServer = new RadioButton();
            this.rdbClient = new RadioButton();
            this.lblHora = new Label();
            this.lblResultado = new Label();
            this.linklblSaibaMais = new LinkLabel();
            this.btnEvento = new Button();
            this.btnCancelar = new Button();
            this.grbStatus = new GroupBox();
            this.lblCodErro = new Label();
            this.lblInfoServidor = new Label();
            this.lblInfoClient = new Label();
            this.lblInfoUsuario = new Label();
            this.lblDescRep = new Label();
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
            this.grbRelogio.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grbRelogio.ForeColor = Color.FromArgb(187, 183, 183);
            this.grbRelogio.Location = new Point(12, 50);
            this.grbRelogio.Name = "grbRelogio";
            this.grbRelogio.Size = new Size(454, 279);
            this.grbRelogio.TabIndex = 2;
            this.grbRelogio.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(340, 18);
            this.label1.TabIndex = 9;
            this.label1.Text = "Enviar configurações com Rep em modo:";
            // 
            // rdbServer
            // 
            this.rdbServer.AutoSize = true;
            this.rdbServer.Checked = true;
            this.rdbServer.Location = new Point(10, 55);
            this.rdbServer.Name = "rdbServer";
            this.rdbServer.Size = new Size(95, 22);
            this.rdbServer.TabIndex = 8;
            this.rdbServer.TabStop = true;
            this.rdbServer.Text = "Servidor";
            this.rdbServer.UseVisualStyleBackColor = true;
            // 
            // rdbClient
            // 
            this.rdbClient.AutoSize = true;
            this.rdbClient.Location = new Point(9, 170);
            this.rdbClient.Name = "rdbClient";
            this.rdbClient.Size = new Size(82, 22);
            this.rdbClient.TabIndex = 7;
            this.rdbClient.Text = "Cliente";
            this.rdbClient.UseVisualStyleBackColor = true;
            // 
            // lblHora
            // 
            this.lblHora.AutoSize = true;
            this.lblHora.BackColor = Color.RoyalBlue;
            this.lblHora.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHora.ForeColor = Color.White;
            this.lblHora.ImageKey = "(none)";
            this.lblHora.Location = new Point(183, -8);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new Size(0, 29);
            this.lblHora.TabIndex = 4;
            // 
            // lblResultado
            // 
            this.lblResultado.AutoSize = true;
            this.lblResultado.Location = new Point(8, 19);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new Size(115, 17);
            this.lblResultado.TabIndex = 6;
            this.lblResultado.Text = "Número de Série";
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Font = new Font("Verdana", 9.75F);
            this.linklblSaibaMais.ImeMode = ImeMode.NoControl;
            this.linklblSaibaMais.LinkColor = Color.FromArgb(242, 242, 242);
            this.linklblSaibaMais.Location = new Point(115, 46);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.Size = new Size(83, 16);
            this.linklblSaibaMais.TabIndex = 55;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais ";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = Color.FromArgb(22, 22, 22);
            this.btnEvento.Cursor = Cursors.Hand;
            this.btnEvento.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnEvento.FlatStyle = FlatStyle.Flat;
            this.btnEvento.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEvento.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnEvento.Image = ((Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.Location = new Point(252, 493);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new Size(104, 32);
            this.btnEvento.TabIndex = 42;
            this.btnEvento.Text = "&Enviar";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new EventHandler(this.btnEvento_Click);
            this.btnEvento.KeyUp += new KeyEventHandler(this.btnEvento_KeyUp);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new Point(362, 493);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(102, 32);
            this.btnCancelar.TabIndex = 43;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // grbStatus
            // 
            this.grbStatus.Controls.Add(this.lblCodErro);
            this.grbStatus.Controls.Add(this.linklblSaibaMais);
            this.grbStatus.Controls.Add(this.lblResultado);
            this.grbStatus.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grbStatus.ForeColor = Color.FromArgb(187, 183, 183);
            this.grbStatus.Location = new Point(12, 335);
            this.grbStatus.Name = "grbStatus";
            this.grbStatus.Size = new Size(455, 92);
            this.grbStatus.TabIndex = 44;
            this.grbStatus.TabStop = false;
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.Font = new Font("Microsoft Sans Serif", 7.25F);
            this.lblCodErro.Location = new Point(3, 46);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new Size(59, 13);
            this.lblCodErro.TabIndex = 56;
            this.lblCodErro.Text = " Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // lblInfoServidor
            // 
            this.lblInfoServidor.AutoEllipsis = true;
            this.lblInfoServidor.Location = new Point(111, 57);
            this.lblInfoServidor.Name = "lblInfoServidor";
            this.lblInfoServidor.Size = new Size(324, 114);
            this.lblInfoServidor.TabIndex = 10;
            this.lblInfoServidor.Text = "(Modo de uso convencional, utilizado enquanto a conexão é iniciada pelo Gerenciador. Também deve ser enviada aos Reps na primeira vez que for alterada a opção de comunicação \"Avançada\" do Rep)";
            // 
            // lblInfoClient
            // 
            this.lblInfoClient.AutoEllipsis = true;
            this.lblInfoClient.Location = new Point(111, 172);
            this.lblInfoClient.Name = "lblInfoClient";
            this.lblInfoClient.Size = new Size(324, 104);
            this.lblInfoClient.TabIndex = 11;
            this.lblInfoClient.Text = "(Modo de uso especial, utilizado quando a comunicação já está definida para iniciar no Rep, ou quando deseja-se alterar alguma configuração avançada já aplicada anteriormente)";
            // 
            // lblInfoUsuario
            // 
            this.lblInfoUsuario.AutoEllipsis = true;
            this.lblInfoUsuario.ForeColor = SystemColors.InactiveBorder;
            this.lblInfoUsuario.Location = new Point(12, 435);
            this.lblInfoUsuario.Name = "lblInfoUsuario";
            this.lblInfoUsuario.Size = new Size(457, 55);
            this.lblInfoUsuario.TabIndex = 12;
            this.lblInfoUsuario.Text = "* Se você selecionou mais de um Rep, após o término da comunicação (botão \"Enviar\"), clique no botão \"Sair\" para escolher o modo de envio do próximo Rep.";
            // 
            // lblDescRep
            // 
            this.lblDescRep.AutoSize = true;
            this.lblDescRep.ForeColor = SystemColors.InactiveBorder;
            this.lblDescRep.Location = new Point(12, 18);
            this.lblDescRep.Name = "lblDescRep";
            this.lblDescRep.Size = new Size(137, 13);
            this.lblDescRep.TabIndex = 12;
            this.lblDescRep.Text = "Enviar configurações para: ";
            // 
            // frmConfigRepClient
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.ClientSize = new Size(476, 532);
            this.Controls.Add(this.lblDescRep);
            this.Controls.Add(this.lblInfoUsuario);
            this.Controls.Add(this.grbStatus);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grbRelogio);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmConfigRepClient";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configurações de Rede";
            this.Load += new EventHandler(this.frmRelogio_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmRelogio_FormClosing);
            this.grbRelogio.ResumeLayout(false);
            this.grbRelogio.PerformLayout();
            this.grbStatus.ResumeLayout(false);
            this.grbStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Stores the device so Load can read its description and Enviar can reach its manager; the
        /// parameterless ShowDialog would leave _rep null and Load would fail. Blocks until the
        /// form closes, then returns 1 in every case.
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            ShowDialog();

            return 1;
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            // Blocks a second start while one is running; OnUpdateLblMsg turns the button back on
            // when it receives TerminoOK or TerminoErro.
            btnEvento.Enabled = false;
            EnviarTesteConexao();
        }

        private void frmRelogio_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            lblResultado.Text = "";
            InitializarClasses();
            lblResultado.Text = string.Empty;
            // Appends to the designer text, so the label reads "Enviar configurações para: "
            // followed by the device description.
            lblDescRep.Text += _rep.Desc;
        }

        private void frmRelogio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the references held for this session once the dialog closes.
            _gerenciador = null;
            _rep.GerenciadorRelogio = null;
            _mensagem = null;
        }

        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string detalheErro = _msgErro;

            frmMensagem formMensagem = new frmMensagem();
            // Fills the shared message with the stored error as a warning, with no detail.
            SetarMensagem(Text, _msgErro, TipoMensagem.Aviso, null);
            formMensagem.ShowDialog(_mensagem, this);
        }

        /// <summary>
        /// Inicializar classes.
        /// </summary>
        private void InitializarClasses()
        {
            _mensagem = new Mensagem();
            _msgErro = "";
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Runs on the UI thread. TerminoOK and TerminoErro end a send, and the other states only
        /// show progress text taken from e.Msg.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string Msg = "";

            Msg = e.Msg;

            switch (e.EstadoNotificacao)
            {
                // The manager's text is replaced by the success resource, and the check after the
                // switch keeps that text from being overwritten.
                case EnumEstadoNotificacaoParaUsuario.TerminoOK:
                    btnEvento.Enabled = true;
                    lblResultado.Text = Msg;

                    btnEvento.Enabled = true;
                    lblResultado.Text = Resources.msgCONFIG_REDE_ENVIADA_COM_SUCESSO;
                    break;

                // Keeps the manager's message for Saiba mais and shows a generic failure text in
                // the label instead.
                case EnumEstadoNotificacaoParaUsuario.TerminoErro:
                    btnEvento.Enabled = true;
                    lblResultado.ForeColor = Color.Red;
                    lblResultado.Text = string.Empty;
                    _msgErro = Msg;
                    Msg = Resources.msgFALHA_COMUNICACAO;
                    break;

                case EnumEstadoNotificacaoParaUsuario.Processando:
                    break;

                case EnumEstadoNotificacaoParaUsuario.Enviando:
                    break;
            }
            // Each notification, intermediate ones included, clears the wait cursor set in
            // EnviarTesteConexao.
            Cursor = Cursors.Default;
            if (e.EstadoNotificacao != EnumEstadoNotificacaoParaUsuario.TerminoOK)
            {
                lblResultado.Text = Msg;
            }
        }

        private void EnviarTesteConexao()
        {
            // Clears what a previous attempt left behind: hides the error code label and empties
            // the stored error.
            lblResultado.Refresh();
            lblCodErro.Visible = false;
            _msgErro = "";

            Cursor = Cursors.WaitCursor;
            try
            {
                // The manager comes from the device. Its RepClient flag follows the Cliente radio
                // button, and Servidor is checked by default.
                _gerenciador = _rep.GerenciadorConfigRepClient;

                _gerenciador.OnNotificarParaUsuario += _gerenciador_OnNotificarResultadoConfig;

                if (rdbClient.Checked)
                {
                    _gerenciador.RepClient = true;
                }
                else
                {
                    _gerenciador.RepClient = false;
                }
                // Results arrive later through the notification event, possibly from another
                // thread; this method only catches exceptions raised while starting.
                _gerenciador.IniciarProcesso();
            }
            catch (System.Net.Sockets.SocketException merr)
            {
                Cursor = Cursors.Default;
                lblResultado.ForeColor = Color.Red;
                lblResultado.Text = Resources.msgFALHA_COMUNICACAO;
                // Maps Winsock error codes to user texts: 10060 timed out, 10061 refused, 10058
                // shut down. Any other code gets the generic not-evaluated text.
                if (merr.ErrorCode == 10060)
                {
                    // The newline character is passed as the format argument, so a placeholder in
                    // the resource becomes a line break.
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (merr.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (merr.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                btnEvento.Enabled = true;
            }
            catch (AppBrimenoException aErr)
            {
                Cursor = Cursors.Default;
                lblResultado.ForeColor = Color.Red;
                lblResultado.Text = Resources.msgFALHA_COMUNICACAO;
                ExceptionPolicy.HandleException(aErr, "Politica Erro Tratado");

                // Expects the inner exception to carry a "mensagem" entry in its Data for the user
                // text. The detail combines the outer and inner messages.
                string msgUsuario = aErr.InnerException.Data["mensagem"].ToString();
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, aErr.Message.ToString(), aErr.InnerException.Message);

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, msgUsuario, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                lblResultado.ForeColor = Color.Red;
                lblResultado.Text = Resources.msgFALHA_COMUNICACAO;
                // When the "Politica Ui" policy asks for a rethrow, the exception propagates and
                // no dialog is shown. Otherwise the user sees a generic error with the exception
                // message as detail.
                bool ExcecaoTratada = ExceptionPolicy.HandleException(err, "Politica Ui");
                if (ExcecaoTratada)
                    throw;

                string msgUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, err.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, msgUsuario, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }

        private void _gerenciador_OnNotificarResultadoConfig(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                // sabe-se que esse handle foi lançado por algum evento de alguma thread do Gerenciador, 
                // é necessário que essa execução seja realizada na thread do controle do form.
                if (lblResultado.InvokeRequired)
                {
                    // BeginInvoke queues OnUpdateLblMsg on the label's thread and returns at once,
                    // so exceptions thrown inside it are not caught by this try.
                    object[] x = new object[] { e };
                    lblResultado.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), x);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception err)
            {
                bool ExcecaoTratada = ExceptionPolicy.HandleException(err, "Politica Ui");
                if (ExcecaoTratada)
                    throw;

                string msgUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, err.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, msgUsuario, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Uses the same marshalling as the handler above, but tests InvokeRequired on the form
        /// rather than the label; both belong to the form's thread.
        /// </summary>
        private void relogio_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                // sabe-se que esse handle foi lançado por algum evento de alguma thread do Gerenciador, 
                // é necessário que essa execução seja realizada na thread do controle do form.
                if (InvokeRequired)
                {
                    object[] x = new object[] { e };
                    lblResultado.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), x);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception err)
            {
                bool ExcecaoTratada = ExceptionPolicy.HandleException(err, "Politica Ui");
                if (ExcecaoTratada)
                    throw;

                string msgUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, err.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, msgUsuario, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Matches OnUpdateLblMsg so that method can be passed to BeginInvoke with its event
        /// argument.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);
        #endregion
        #region Métodos -->> EventHandlers
        private void btnEvento_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing F1 while the Enviar button has focus opens help for this form.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion
    }
}
