/*
 * Lets the user pick an employer and one of its Reps, then starts a GerenciadorColeta run that
 * pulls the Rep's records into the local database, and shows progress in the status label. Load
 * restores the layout, creates the shared message object and the collection manager, subscribes to
 * its notification event, and fills the employer combo; selecting an employer fills the Rep combo,
 * and selecting a Rep enables Recuperar. After a Yes confirmation, Recuperar starts the run, and
 * later notifications are marshalled to the UI thread to update the labels and, when records
 * arrived, enable Exportar. The _estaColetando flag links the run to FormClosing, which closes the
 * connection only while it is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmRecuperarMulti : Form
    {
        #region Declaracao de variaveis

        /// <summary>
        /// Shared dialog payload: SetarMensagem overwrites all four fields before each
        /// frmMensagem.ShowDialog, so every dialog shows only the values set just before it.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Created in InitializarClasses during Load; its OnNotificarParaUsuario event is how
        /// progress and the final total reach this form.
        /// </summary>
        private GerenciadorColeta _gerenciadorColeta;
        /// <summary>
        /// Set only after IniciarProcesso returns without throwing; cleared by a failed start, an
        /// Aviso notification or a Sucesso result, but not by RemoveAviso.
        /// </summary>
        private Boolean _estaColetando;
        /// <summary>
        /// Detail text for lblCodErro; emptied at the start of each Recuperar and by
        /// InitializarClasses.
        /// </summary>
        private string _msgErro;

        #endregion Declaracao de variaveis

        #region Metodos

        public frmRecuperarMulti()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the collection manager must exist before the event subscription, and
        /// CarregarComboEmpregador selects index 0, which fires the employer handler and fills the
        /// Rep combo.
        /// </summary>
        private void frmRecuperar_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            InitializarClasses();
            InicializarEventoGerenciadorColeta();
            CarregarComboEmpregador();
        }

        /// <summary>
        /// If Load never ran, _gerenciadorColeta is null and no connection is closed.
        /// </summary>
        private void frmRecuperar_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_gerenciadorColeta != null)
            {
                if (_estaColetando)
                {
                    _gerenciadorColeta.EncerrarConexao();
                }
            }
            _mensagem = null;
        }

        private void btnRecuperar_Click(object sender, EventArgs e)
        {
            var RepDescricao = "";
            var mensagemStatus = "";

            // RepDescricao stays empty when no Rep is selected or the selected Rep has an empty
            // Desc; both lead to the warning branch.
            if (cboRep.SelectedIndex >= 0) RepDescricao = ((RepBase)cboRep.SelectedItem).Desc;

            if (RepDescricao == string.Empty)
            {
                mensagemStatus = Properties.Resources.msgINFORME_REP;
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso);
                frmMsg.ShowDialog(_mensagem, this);
                btnRecuperar.Enabled = false;
            }
            else
            {
                    var frmMsg = new frmMensagem();
                    mensagemStatus = Properties.Resources.msgAVISO_RECUPERAR_MARCACOES_6 + " " + RepDescricao;
                    mensagemStatus += "\n" + Properties.Resources.msgAVISO_RECUPERAR_MARCACOES_7;
                    mensagemStatus += "\n" + Properties.Resources.msgAVISO_RECUPERAR_MARCACOES_5;
                    SetarMensagem(Text, mensagemStatus, TipoMensagem.Confirmacao);
                    // Recovery starts only on Yes; any other dialog result leaves the form
                    // unchanged.
                    DialogResult dlgr = frmMsg.ShowDialog(_mensagem, this);

                    if (dlgr.Equals(DialogResult.Yes))
                    {
                        Recuperar();
                    }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Exportar();
        }

        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Disabled first because the Rep list is about to be rebuilt with no selection;
                // cboRep_SelectedIndexChanged re-enables it once a Rep is chosen.
                btnRecuperar.Enabled = false;
                if (cboMainEmpregador.Items.Count > 0)
                {
                    var empregadorEnt = (Bi.Entidade.Empregador)cboMainEmpregador.SelectedItem;
                    SetarEmpregadorComAssociados(empregadorEnt);
                }
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides: true rethrows the original exception, false
                // falls through to an error dialog.
                var rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloStatus = Properties.Resources.errCONSULTAR;
                string erroDetalhado = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, tituloStatus, TipoMensagem.Erro, erroDetalhado);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        private void cboRep_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboRep.SelectedIndex >= 0)
            {
                btnRecuperar.Enabled = true;

            }
            else
            {
                btnRecuperar.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the status display and error state and replaces the collection manager; must run
        /// before InicializarEventoGerenciadorColeta subscribes to it.
        /// </summary>
        private void InitializarClasses()
        {
            _mensagem = new Mensagem();
            lblStatus.Text = "";
            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblCodErro.Visible = false;
            _msgErro = "";
            _estaColetando = false;
            _gerenciadorColeta = new GerenciadorColeta();
        }

        private void InicializarEventoGerenciadorColeta()
        {
            _gerenciadorColeta.OnNotificarParaUsuario += gerenciadorColeta_OnNotificarParaUsuario;
        }

        /// <summary>
        /// With no employers returned the combo stays empty and unselected, so the Rep combo is
        /// never filled and Recuperar stays disabled.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            SortableBindingList<Bi.Entidade.Empregador> listaEmpregadores;

            var empregadorBi = new Bi.Dominio.Empregador();
            listaEmpregadores = empregadorBi.PesquisarEmpregadoresComAssociados(CommandType.Text);

            cboMainEmpregador.Items.Clear();
            foreach (var itemEnt in listaEmpregadores)
            {
                cboMainEmpregador.Items.Add(itemEnt);
            }

            if (cboMainEmpregador.Items.Count > 0) cboMainEmpregador.SelectedIndex = 0;
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro = null)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Replaces the Rep combo contents with the employer's ListaRep and leaves no Rep selected;
        /// an empty list leaves the combo empty.
        /// </summary>
        private void SetarEmpregadorComAssociados(Bi.Entidade.Empregador empregadorEnt)
        {
            SortableBindingList<RepBase> listaRep = empregadorEnt.ListaRep;

            cboRep.Items.Clear();
            if (listaRep.Count > 0)
            {
                foreach (RepBase repEnt in listaRep) cboRep.Items.Add(repEnt);
            }
        }

        /// <summary>
        /// Returns true when the stored ticket-file record has a non-empty LocalBilhete; when an
        /// exception is handled without rethrow, shows a dialog and returns false.
        /// </summary>
        private Boolean ChecarSeExisteArquivoBilhete()
        {
            var exiteArquivo = false;
            try
            {
                var arquivoBilheteBi = new Bi.Dominio.ArquivoBilhete();
                var arquivoBilheteEnt = arquivoBilheteBi.PesquisarArquivoBilhete(CommandType.Text);

                if (arquivoBilheteEnt.LocalBilhete != string.Empty)
                {
                    exiteArquivo = true;
                }
                else
                {
                    exiteArquivo = false;
                }
            }
            catch (AppBrimenoException ex)
            {
                //trata excessões de comunicação do serviço -------------
                btnRecuperar.Enabled = true;
                Cursor = Cursors.Default;

                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                // Expects the service exception to carry an InnerException whose Data holds a
                // "mensagem" entry, used as the dialog title.
                var tituloStatus = ex.InnerException.Data["mensagem"].ToString();
                string erroDetalhado = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI,
                    ex.Message.ToString(), ex.InnerException.Message);

                var frmMsg = new frmMensagem();
                SetarMensagem(Text, tituloStatus, TipoMensagem.Erro, erroDetalhado);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                btnRecuperar.Enabled = true;
                Cursor = Cursors.Default;

                var rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloStatus = Properties.Resources.errCONSULTAR;
                string erroDetalhado = string.Format(Properties.Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, tituloStatus, TipoMensagem.Erro, erroDetalhado);
                frmMsg.ShowDialog(_mensagem, this);
            }
            return exiteArquivo;
        }

        /// <summary>
        /// Signature matches OnUpdateLblMsg so it can be queued on the UI thread through
        /// BeginInvoke.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        /// <summary>
        /// Maps one notification to label text and button state. For example, an Aviso with Msg "X"
        /// shows the code label as msgCOD_ERRO + " X", the status in red as msgFALHA_COMUNICACAO,
        /// and re-enables Recuperar.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            var msgParaUsuario = "";
            msgParaUsuario = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    {
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        lblStatus.Text = Properties.Resources.msgRECUP_MARCACOES;
                        break;
                    }
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    lblStatus.ForeColor = Color.Red;
                    btnRecuperar.Enabled = true;
                    lblCodErro.Visible = true;
                    _msgErro = msgParaUsuario;
                    lblCodErro.Text = Properties.Resources.msgCOD_ERRO + " " + _msgErro;
                    msgParaUsuario = Properties.Resources.msgFALHA_COMUNICACAO;
                    Cursor = Cursors.Default;
                    _estaColetando = false;
                    break;
                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:
                    lblStatus.ForeColor = grbMonitor.ForeColor;
                    btnRecuperar.Enabled = true;
                    Cursor = Cursors.Default;
                    break;
            }
            // Runs for every state, so the status ends up showing e.Msg, except after Aviso, which
            // substituted the communication-failure text.
            lblStatus.Text = msgParaUsuario;

            // Checked separately from the switch: a success result replaces the status with the
            // received total; with a total of 0 the text shows 0 and Exportar stays disabled,
            // while any positive total adds the two instruction lines and enables it.
            if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
            {
                _estaColetando = false;
                Cursor = Cursors.Default;
                lblStatus.Text = Properties.Resources.msgTOT_MARCACOES_RECUPERADAS +
                                       " " + _gerenciadorColeta.TotBilhetesRecebidos;
                if (_gerenciadorColeta.TotBilhetesRecebidos > 0)
                {
                    lblStatus.Text += "\n" + Properties.Resources.msgCLICAR_BOTAO_RECUPERAR_1;
                    lblStatus.Text += "\n" + Properties.Resources.msgCLICAR_BOTAO_RECUPERAR_2;
                    btnExportar.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears the previous error and forces a repaint so the opening-connection text is visible
        /// before the start call runs on the UI thread.
        /// </summary>
        private void Recuperar()
        {
            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblStatus.Text = Properties.Resources.msgABRINDO_CONEXAO;

            lblCodErro.Visible = false;
            _msgErro = "";
            lblStatus.Refresh();

            // Passed to IniciarProcesso together with 0; both buttons are disabled and a wait
            // cursor shown until a notification or an exception restores them.
            var deletarMarcacoes = true;
            btnRecuperar.Enabled = false;
            Cursor = Cursors.WaitCursor;
            btnExportar.Enabled = false;
            try
            {
                _gerenciadorColeta.IniciarProcesso(deletarMarcacoes, 0);
                // Set only after a successful start, so a throwing IniciarProcesso never marks the
                // form as collecting.
                _estaColetando = true;
            }
            catch (System.Net.Sockets.SocketException exCnx)
            {
                btnRecuperar.Enabled = true;
                Cursor = Cursors.Default;
                _estaColetando = false;

                lblCodErro.Visible = true;
                lblStatus.Text = Properties.Resources.msgFALHA_COMUNICACAO;
                lblStatus.ForeColor = Color.Red;

                // Standard Winsock codes: 10060 is a timeout (its message gets a newline as format
                // argument {0}), 10061 a refused connection, 10058 a shut-down socket; any other
                // code gets the generic unevaluated-error text.
                if (exCnx.ErrorCode == 10060)
                    _msgErro = string.Format(Properties.Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                else if (exCnx.ErrorCode == 10061)
                    _msgErro = Properties.Resources.msgERRO_CONEXAO_REJEITADA;
                else if (exCnx.ErrorCode == 10058)
                    _msgErro = Properties.Resources.msgERRO_CONEXAO_INTERROMPIDA;
                else _msgErro = Properties.Resources.msgERRO_CONEXAO_NAO_AVALIADA;

                lblCodErro.Text = Properties.Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException ex)
            {
                //trata excessões de comunicação do serviço -------------
                btnRecuperar.Enabled = true;
                Cursor = Cursors.Default;
                _estaColetando = false;

                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.msgFALHA_COMUNICACAO;

                // The "Politica Erro Tratado" result is ignored, so this branch always shows its
                // dialog instead of rethrowing.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string tituloStatus = ex.InnerException.Data["mensagem"].ToString();
                string erroDetalhado = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI,
                    ex.Message.ToString(), ex.InnerException.Message);
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, tituloStatus, TipoMensagem.Erro, erroDetalhado);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                btnRecuperar.Enabled = true;
                Cursor = Cursors.Default;
                _estaColetando = false;

                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.msgFALHA_COMUNICACAO;
                var rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloStatus = Properties.Resources.errCONSULTAR;
                string erroDetalhado = string.Format(Properties.Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                var frmMsg = new frmMensagem();
                SetarMensagem(Text, tituloStatus, TipoMensagem.Erro, erroDetalhado);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Passes the selected indexes, not the selected objects, to the export form; either can be
        /// -1 when nothing is selected.
        /// </summary>
        private void Exportar()
        {
            var indexEmpregador = cboMainEmpregador.SelectedIndex;
            var indexRep = cboRep.SelectedIndex;
            var frmRecuperarExportar = new frmExportarAFD();
            frmRecuperarExportar.ShowDialog(indexEmpregador, indexRep);
        }

        /// <summary>
        /// The event may be raised off the UI thread; BeginInvoke queues OnUpdateLblMsg without
        /// waiting, so this catch covers only scheduling or the direct same-thread call.
        /// </summary>
        private void gerenciadorColeta_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    object[] args = { e };
                    lblStatus.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), args);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                btnRecuperar.Enabled = true;
                var rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloStatus = Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                string erroDetalhado = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1,
                    ex.Message.ToString());

                var frmMsg = new frmMensagem();
                SetarMensagem(Text, tituloStatus, TipoMensagem.Erro, erroDetalhado);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        #endregion Metodos

        /// <summary>
        /// KeyPreview is on, so F1 opens help whichever control has focus.
        /// </summary>
        private void frmRecuperarMulti_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
    }
}
