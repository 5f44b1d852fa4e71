/*
 * Runs a connection test against the REP object passed to ShowDialog(rep). Load shows the REP's
 * host or IP and starts the first test, and the Testar button repeats it. Each test first releases
 * any previous GerenciadorConfigComunicacao, unsubscribing before ending its connection, then
 * creates a new one on the same REP and starts it. Progress and the final result arrive through
 * its OnNotificarParaUsuario event and are marshalled to the UI thread. Success paints the result
 * green. A failure, whether reported by the event or thrown at once, goes through MostrarFalha,
 * which keeps the reason for the "Saiba mais" link. Closing the form unsubscribes and ends the
 * connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RegistrySingleton = BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Teste de comunicação do cadastro de REP: com os dados da tela (ainda não gravados) abre a
    /// conexão com o REP e lê a identificação dele, mostrando se respondeu. O teste começa ao abrir
    /// a tela; Testar repete.
    /// </summary>
    public partial class frmTestaComunicREP : Form
    {
        private Mensagem _mensagem;
        /// <summary>
        /// Must be set by ShowDialog(rep) before Load runs, because Load dereferences it.
        /// </summary>
        private RepBase _rep;
        private GerenciadorConfigComunicacao _gerenciador;
        /// <summary>
        /// Reason for the last failure. It is cleared at the start of each test and shown by the
        /// "Saiba mais" link.
        /// </summary>
        private string _msgErro;

        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        public frmTestaComunicREP()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        /// <summary>
        /// Testa a comunicação com o REP montado pela tela de cadastro.
        /// </summary>
        public void ShowDialog(RepBase rep)
        {
            _rep = rep;
            // This blocks until the form closes, so every test runs inside this call.
            base.ShowDialog();
        }

        private void frmTestaComunicREP_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            _mensagem = new Mensagem();
            lblTxtRep.Text = _rep.TipoConexao == (int)TipoConexaoIpHost.HOST ? _rep.Host : _rep.IpAddress;
            Testar();
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            Testar();
        }

        private void Testar()
        {
            // The button stays disabled while a test runs. Only success or failure re-enable it;
            // progress messages do not.
            btnEvento.Enabled = false;
            linklblSaibaMais.Visible = false;
            _msgErro = "";
            // Resets the red or green colour left by the previous result.
            lblResultado.ForeColor = lblTxtRep.ForeColor;
            lblResultado.Text = Resources.msgABRINDO_CONEXAO;
            // Paints the text now, before the connection work below takes this thread.
            lblResultado.Refresh();
            Cursor = Cursors.WaitCursor;

            try
            {
                if (_gerenciador != null)
                {
                    // The old manager is unsubscribed first so its late notifications cannot
                    // overwrite the new test's labels.
                    _gerenciador.OnNotificarParaUsuario -= gerenciador_OnNotificarParaUsuario;
                    _gerenciador.EncerrarConexao();
                }
                _gerenciador = new GerenciadorConfigComunicacao(_rep);
                _gerenciador.OnNotificarParaUsuario += gerenciador_OnNotificarParaUsuario;
                // The result comes later through the event, not from this call.
                _gerenciador.IniciarProcesso();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // When the policy asks for a rethrow, the exception leaves the Load or click
                // handler. Otherwise it is shown as a failure. The cursor is reset in both cases.
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;
                MostrarFalha(ex.Message);
            }
        }

        private void gerenciador_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            // Notifications can arrive after the form is disposed, and touching its controls then
            // would throw.
            if (IsDisposed)
                return;
            // BeginInvoke queues the update on the UI thread without blocking the notifying
            // thread.
            if (InvokeRequired)
                BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), new object[] { e });
            else
                OnUpdateLblMsg(e);
        }

        /// <summary>
        /// Sucesso: o REP respondeu (com o modelo identificado, quando o REP o informa); Erro:
        /// falhou, com o motivo em "Saiba mais". Os demais avisos só mostram o andamento.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    Cursor = Cursors.Default;
                    btnEvento.Enabled = true;
                    lblResultado.ForeColor = Color.Green;
                    lblResultado.Text = Resources.msgCOMUNIC_OK + "\n" + e.Msg;
                    break;
                case EnumEstadoResultadoFinalProcesso.Erro:
                    MostrarFalha(e.Msg);
                    break;
                // Progress text only: the wait cursor and the disabled button stay as they are.
                default:
                    lblResultado.Text = e.Msg;
                    break;
            }
        }

        private void MostrarFalha(string motivo)
        {
            Cursor = Cursors.Default;
            btnEvento.Enabled = true;
            _msgErro = motivo;
            lblResultado.ForeColor = Color.Red;
            lblResultado.Text = Resources.msgCOMUNIC_FALHA;
            linklblSaibaMais.Visible = true;
        }

        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The form caption is the title, and no error detail is passed.
            SetarMensagem(this.Text, _msgErro, TipoMensagem.Aviso, null);
            new frmMensagem().ShowDialog(_mensagem, this);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmTestaComunicREP_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is null when no manager was created, for example because its constructor threw.
            // Setting it to null afterwards keeps a repeated close from ending the connection
            // twice.
            if (_gerenciador != null)
            {
                _gerenciador.OnNotificarParaUsuario -= gerenciador_OnNotificarParaUsuario;
                _gerenciador.EncerrarConexao();
                _gerenciador = null;
            }
        }

        private void frmTestaComunicREP_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
    }
}
