/*
 * Lets the user pick one of an employer's REP devices and request that device's public key. The
 * four-argument ShowDialog stores the employer context, loads the employer's REPs into the combo
 * and opens the form modally. The Solicitar button validates the selected REP's communication key,
 * waits for frmEsperaRepComunicacao, and refuses REPs that are busy before calling
 * EnviarSolicitacaoChavePublica. That method has two paths. When
 * EnvironmentHelper.VerifyMachineName accepts the automatic-collection machine name, it starts
 * GerenciadorChavePublica and the result comes back through events that end in OnUpdateLblMsg.
 * Otherwise frmEnviarClient runs and the key is read from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Net.Sockets;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {
    public partial class frmChavePublica : Form {

        public frmChavePublica() {

            InitializeComponent();

            // The form icon is kept only when the registry flag EQUIPAMENTO_BRIMENO is set.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO) {
                this.Icon = null;
            }
        }

        /// <summary>
        /// Error paths fill _mensagem through SetarMensagem, so it has to exist before any request
        /// is sent. The four-argument ShowDialog calls this first for that reason.
        /// </summary>
        private void InicializarClasses() {
            _mensagem = new Mensagem();
            lblTxtRazaoSocial.Text = _razaoSocial;
        }

        /// <summary>
        /// The evento argument is not read here. The employer is loaded together with its
        /// associated REPs and the combo is filled before the modal ShowDialog() call, which blocks
        /// until the form closes.
        /// </summary>
        public void ShowDialog(TipoBotao evento, frmMainMulti frmMain, int idEmpregador, string razaoSocial) {
            _frmMain = frmMain;
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            InicializarClasses();
            Bi.Dominio.Empregador dominioEmpregador = new Bi.Dominio.Empregador();
            Bi.Entidade.Empregador empregadorEnt = dominioEmpregador.PesquisarEmpregadorComAssociadosPorIDRepPlus(_idEmpregador);
            CarregarComboREPS(empregadorEnt);
            this.ShowDialog();
        }

        /// <summary>
        /// Overwrites all four fields of the shared _mensagem on every call; frmMensagem.ShowDialog
        /// then displays that object.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro) {
            this._mensagem.Titulo = titulo;
            this._mensagem.MensagemStatus = mensagemStatus;
            this._mensagem.TipoMensagem = tipoMensagem;
            this._mensagem.DetalheErro = detalheErro;
        }

        private void frmChavePublica_Load(Object sender, EventArgs e) {
            Interface.RecuperarLayout(this, null, null, 0);
        }

        /// <summary>
        /// The entity objects themselves go in as items, because later code casts cboRep.Items back
        /// to Bi.Entidade.RepBase. With an empty list nothing is selected and SelectedIndex stays
        /// -1, which btnEvento_Click checks. Otherwise _indexRep is reused when _selecionadoRep is
        /// set, and the first item is selected when it is not.
        /// </summary>
        private void CarregarComboREPS(Bi.Entidade.Empregador empregadorEnt) {
            cboRep.Items.Clear();

            SortableBindingList<Bi.Entidade.RepBase> repBase = empregadorEnt.ListaRep;

            if (repBase.Count > 0) {
                foreach (Bi.Entidade.RepBase NitEnt in repBase) {
                    cboRep.Items.Add(NitEnt);

                }
                if (this._selecionadoRep) {
                    cboRep.SelectedIndex = _indexRep;
                } else {
                    cboRep.SelectedIndex = 0;
                }
            }
        }

        #region PROCESSOS

        #region SENDER

        /// <summary>
        /// Clears the previous status, error text and key, then builds a domain RepBase from two
        /// sources. The IP, port and terminal id come from the combo item; host, connection type,
        /// server name and DNS data come from a fresh lookup by id. On the GerenciadorChavePublica
        /// path the wait cursor stays until OnUpdateLblMsg resets it.
        /// </summary>
        private void EnviarSolicitacaoChavePublica() {
            lblStatusProcesso.Refresh();
            this.lblCodErro.Visible = false;
            this.lblStatusProcesso.ForeColor = this.grbChavePublica.ForeColor;
            this.txtChavePublica.Clear();
            _msgErro = "";
            this.Cursor = Cursors.WaitCursor;
            try {
                Bi.Dominio.RepBase rep = new Bi.Dominio.RepBase();
                // SelectedIndex is known to be non-negative here only because btnEvento_Click
                // returns early on -1.
                int idRep = ((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).RepId;
                string enderecoIP = ((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).Ip;
                int porta = ((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).Porta;
                ushort terminalId = (ushort)((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).TerminalId;
                Bi.Entidade.RepBase repEnt = rep.PesquisarRepPorID(idRep);
                Bi.Dominio.RepBase repDominio = new Bi.Dominio.RepBase(enderecoIP, porta, terminalId, true, repEnt.Host, repEnt.TipoConexao,
                                                                        repEnt.nomeServidor, repEnt.DNS, repEnt.TipoConexaoDNS, repEnt.NomeRep);
                repDominio.PesquisarRepPorID(idRep);
                repDominio.NumTerminal = 1;
                //Verificando se existe coleta automática instalada na mesma máquina
                Bi.Entidade.ColetaAutomatica coletaAuto = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

                if (EnvironmentHelper.VerifyMachineName(coletaAuto.NomeMaquina)) {//criar tarefa para envio de chave pública
                    _gerenciadorChavePublica = GerenciadorChavePublica.getInstance(repDominio);
                    // Both events go to the same handler, so key results and user notices alike
                    // end in OnUpdateLblMsg.
                    _gerenciadorChavePublica.OnNotificarChavePublica += new EventHandler<NotificarParaUsuarioEventArgs>(_gerenciador_OnNotificarChavePublica);
                    _gerenciadorChavePublica.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(_gerenciador_OnNotificarChavePublica);
                    _gerenciadorChavePublica.IniciarProcesso();
                } else {
                    // The other path runs frmEnviarClient modally with code 8 and reads
                    // Chave_publica_rep_plus once the dialog returns. The REP is then released by
                    // id and the cursor is restored.
                    frmEnviarClient form = new frmEnviarClient();
                    form.MultiRep = true;
                    repDominio.CpfResponsavel = "";
                    form.ShowDialog(repDominio, 8, this.Text, false);
                    this.txtChavePublica.Text = form.Chave_publica_rep_plus;
                    EnvironmentHelper.LiberarRep(repEnt.RepId);
                    this.Cursor = Cursors.Default;
                }

            } catch (SocketException t) {
                this.Cursor = Cursors.Default;
                lblStatusProcesso.ForeColor = Color.Red;
                lblStatusProcesso.Text = Resources.msgFALHA_COMUNICACAO;


                // 10060 is the Winsock connection timeout, 10061 a refused connection and 10058 a
                // socket already shut down. Any other code falls through to the not-evaluated
                // message.
                if (t.ErrorCode == 10060) {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                } else if (t.ErrorCode == 10061) {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                } else if (t.ErrorCode == 10058) {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                } else {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }

                this.btnEvento.Enabled = true;

            } catch (AppBrimenoException ex) {
                this.Cursor = Cursors.Default;
                lblStatusProcesso.ForeColor = Color.Red;
                lblStatusProcesso.Text = Resources.msgFALHA_COMUNICACAO;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = ex.InnerException.Data["mensagem"].ToString();
                string detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);
                frmMensagem openFrmErro = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalhe);
                openFrmErro.ShowDialog(_mensagem, this);

            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                lblStatusProcesso.ForeColor = Color.Red;
                lblStatusProcesso.Text = Resources.msgFALHA_COMUNICACAO;

                // When the "Politica Ui" policy asks for a rethrow, the bare throw keeps the
                // original stack and the exception leaves to the click handler. Otherwise a
                // generic error dialog is shown instead.
                bool relanca = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relanca) {
                    throw;
                }
                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem openFrmErro = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalhe);
                openFrmErro.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// May be raised from a thread other than the UI thread. BeginInvoke queues OnUpdateLblMsg
        /// on the control's thread without waiting for it to finish.
        /// </summary>
        private void _gerenciador_OnNotificarChavePublica(Object sender, NotificarParaUsuarioEventArgs e) {
            try {
                //Verificando se chamada foi do thread principal, proprietario do controle
                if (this.txtChavePublica.InvokeRequired) {
                    //Chamada de outro contexto, invocar delegate
                    Object[] args = { e };
                    txtChavePublica.BeginInvoke(new UpdateTextCallback(this.OnUpdateLblMsg), args);
                } else {
                    //chamada do proprietario, invocar diretamente
                    this.OnUpdateLblMsg(e);
                }
            } catch (Exception ex) {
                bool relanca = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relanca) {
                    throw;
                }
                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem openFrmErro = new frmMensagem();
                this.SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalhe);
                openFrmErro.ShowDialog(_mensagem, this);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Each gate returns early. An empty selection or a short communication key stops the
        /// request, and so does a wait-dialog result other than 1 or a REP already in use. Only
        /// after all of them pass are the status and key cleared.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e) {
            // SelectedIndex is tested first, and the || short-circuit keeps
            // ValidarChaveComunicacao from indexing the combo with -1.
            if (cboRep.SelectedIndex < 0 || ValidarChaveComunicacao() == false) {
                return;
            }

            int idRep = ((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).RepId;

            frmEsperaRepComunicacao openFrm = new frmEsperaRepComunicacao();

            Bi.Dominio.RepBase rep = new Bi.Dominio.RepBase();
            rep.PesquisarRepPorID(idRep);

            int retorno = openFrm.ShowDialog(rep);
            if (retorno != 1) {
                return;
            }

            this.lblStatusProcesso.Text = "";
            this.txtChavePublica.Clear();

            Bi.Dominio.EnvioREP envioRepCarregado = new Bi.Dominio.EnvioREP();
            Bi.Entidade.EnvioRep envio = envioRepCarregado.PesquisarEnvioREPPorRep(idRep);

            // The REP counts as busy when the service reports it in use, or when its pending send
            // record holds a non-zero Rep.
            if (EnvironmentHelper.VerificarRepEmUsoServico(idRep) || envio.Rep != 0) {
                lblStatusProcesso.ForeColor = Color.Red;
                lblStatusProcesso.Text = Resources.msgREP_EM_USO;
                return;
            }
            EnviarSolicitacaoChavePublica();
        }

        private void frmChavePublica_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                HelpClass.MostrarHelp(this);
            }
        }


        #endregion

        #region RETURNER
        /// <summary>
        /// Maps each notification state to the UI. RemoveAviso puts e.Msg into the key box and
        /// shows a green success text. Aviso clears the key, saves e.Msg in _msgErro and shows the
        /// generic failure in red. Processamento only shows e.Msg as progress. The cursor is reset
        /// in every case.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e) {

            String msg = "";

            msg = e.Msg;

            switch (e.EstadoNotificacao) {
                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    btnEvento.Enabled = true;
                    txtChavePublica.Text = msg;
                    this.btnEvento.Enabled = true;
                    this.lblStatusProcesso.ForeColor = Color.Green;
                    this.lblStatusProcesso.Text = "Chave pública solicitada com sucesso.";
                    break;
                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    btnEvento.Enabled = true;
                    lblStatusProcesso.ForeColor = Color.Red;
                    txtChavePublica.Text = String.Empty;
                    _msgErro = msg;
                    msg = Resources.msgFALHA_COMUNICACAO;
                    break;
                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    break;
            }
            this.Cursor = Cursors.Default;


            // RemoveAviso is skipped so that its msg, which is the key itself, does not overwrite
            // the success text.
            if (e.EstadoNotificacao != EnumEstadoNotificacaoParaUsuario.RemoveAviso) {
                this.lblStatusProcesso.Text = msg;
            }
        }

        #endregion RETURNER

        /// <summary>
        /// Clears the key so a key from the previously selected REP is never shown against a new
        /// selection.
        /// </summary>
        private void cboRep_SelectedIndexChanged(object sender, EventArgs e) {
            this.txtChavePublica.Clear();
        }

        /// <summary>
        /// Requires a selected item. The key is checked after trimming, so "  abc  " counts as 3
        /// characters, fails the 16 minimum and returns false with the error shown in red.
        /// </summary>
        private bool ValidarChaveComunicacao() {
            if (((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).ChaveComunicacao.Trim().Length < 16) {
                string msg;
                msg = Resources.msg_CHAVE_COMUNIC_INVALIDA;
                this.btnEvento.Enabled = true;
                lblStatusProcesso.ForeColor = Color.Red;
                txtChavePublica.Text = String.Empty;
                _msgErro = msg;
                this.lblStatusProcesso.Text = msg;
                return false;
            }
            return true;
        }
        #endregion
    }
}
