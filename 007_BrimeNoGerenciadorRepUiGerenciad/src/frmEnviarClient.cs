/*
 * Queues a request for one rep in the EnvioRep table and waits for the service to answer it. Load
 * records the start time, creates the Mensagem and EnvioRep objects and checks the communication
 * key. It then starts a background worker that waits until the rep is free. When MultiRep is set,
 * the completion handler inserts one or two EnvioRep rows and starts a 3-second timer. Each tick
 * reads the row's return: success deletes the rows and closes the form; an error, or a service
 * idle for two minutes, marks the request as failed, and FormClosed releases the rep.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    using System;
    using System.Windows.Forms;
    using BrimeNo.GerenciadorRep.Bi.Entidade;
    using BrimeNo.GerenciadorRep.Bi.Dominio;
    using GerenciadorRep.Ui.GerenciadorRepWin.Properties;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;

    /// <summary>
    /// Classe de controle para exibição da tela de requisição no servidor.
    /// </summary>
    public partial class frmEnviarClient : Form
    {
        #region Private (globais)

        /// <summary>
        /// Guarda a data e hora do sistema na carga da tela.
        /// </summary>
        private DateTime dataAtual;

        /// <summary>
        /// Classe que exibe mensagem de alerta ou erro na Interface
        /// </summary>
        private Mensagem _mensagem;

        /// <summary>
        /// Entidade de rep base.
        /// </summary>
        private BrimeNo.GerenciadorRep.Bi.Dominio.RepBase _rep;

        /// <summary>
        /// Represemta o tipo de processo. 
        /// Ex.: Ler Clock, Nova Chave de Comunicação...
        /// </summary>
        private Int32 _TipoDados;

        /// <summary>
        /// Enviar configurações do rep ao servidor e cliente
        /// </summary>
        private Boolean _RepCliente;

        /// <summary>
        /// Template action code ("I", "E", "R", "A" or "S"); it is copied into the queued row and,
        /// for template requests, picks the suffix added to the title.
        /// </summary>
        private String _AcaoTemplate = "";

        /// <summary>
        /// Public key returned by the service; only the RepPlus, TaskInova, Inner373, Inova373 and
        /// InnerPonto4 terminal types set it on a successful return.
        /// </summary>
        private String _chave_publica_rep_plus = "";
        /// <summary>
        /// Stays -1 until a successful return copies ModeloTemplate into it.
        /// </summary>
        private Int32 _tipoPlacaFim = -1;

        public String Chave_publica_rep_plus
        {
            get { return _chave_publica_rep_plus; }
            set { _chave_publica_rep_plus = value; }
        }

        private struct TipoStatusTemplatesRecuperados
        {
            public const Int32 Processado = 0;
            public const Int32 NaoProcessado = 1;
        };

        /// <summary>
        /// Set to true only on the success path of the timer; the ShowDialog overloads turn it into
        /// 1 (true) or 2 (false) when MultiRep is set.
        /// </summary>
        private Boolean _envioRealizado;

        /// <summary>
        /// Only the first ShowDialog overload sets this; when true, the failure paths close the
        /// form themselves, while success closes it in any case.
        /// </summary>
        private Boolean _fecharAuto;

        /// <summary>
        /// Created on Load, filled by DoWork and CriarEnvioRep, then used as the key to search,
        /// delete and cancel the queued row.
        /// </summary>
        private EnvioRep _EnvioRepEnt;

        /// <summary>
        /// Copied from ModeloFim on success and handed back through the ref parameter of the third
        /// ShowDialog overload; 0 if no success happened.
        /// </summary>
        private Int32 _modeloBio;

        /// <summary>
        /// Lets FormClosing go through; every path that closes the form from code sets it first.
        /// </summary>
        private Boolean _fechouPeloBotao;

        private Boolean _multiRep;

        public Boolean MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        }

        public Int32 TipoPlacaFim
        {
            get { return _tipoPlacaFim; }
            set { _tipoPlacaFim = value; }
        }

        #endregion

        #region Construtor e inicialização

        /// <summary>
        /// Inicia uma nova instância da classe frmEnviarClient
        /// </summary>
        public frmEnviarClient()
        {
            this.InitializeComponent();
            
            // The form icon is kept only when EQUIPAMENTO_BRIMENO is set.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO) this.Icon = null;
        }

        /// <summary>
        /// Stores the request data, blocks until the form closes, then returns 1 unless MultiRep is
        /// set, in which case it returns 1 for a successful send and 2 otherwise.
        /// </summary>
        public Int32 ShowDialog(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep, Int32 TipoDados, String titulo, Boolean fecharAuto)
        {
            this._rep = rep;
            this._TipoDados = TipoDados;
            this.Text = titulo;
            this._fecharAuto = fecharAuto;

            base.ShowDialog();

            if (this.MultiRep)
                return _envioRealizado ? 1 : 2;

            return 1;
        }

        /// <summary>
        /// Same as the first overload but also passes a template action; _fecharAuto is not set
        /// here, so failures leave the form open until Sair is clicked.
        /// </summary>
        public Int32 ShowDialog(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep, Int32 TipoDados, String acaoTemplate, String titulo)
        {
            this._rep = rep;
            this._TipoDados = TipoDados;
            this._AcaoTemplate = acaoTemplate;
            this.Text = titulo;

            base.ShowDialog();

            if (this.MultiRep)
                return _envioRealizado ? 1 : 2;

            return 1;
        }

        public Int32 ShowDialog(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep, Int32 TipoDados, String acaoTemplate, String titulo, ref Int32 modeloBio)
        {
            this._rep = rep;
            this._TipoDados = TipoDados;
            this._AcaoTemplate = acaoTemplate;
            this.Text = titulo;

            base.ShowDialog();

            // Read only after the dialog has closed, so it holds the value set by the last
            // successful tick, if any.
            modeloBio = this._modeloBio;

            if (this.MultiRep)
                return _envioRealizado ? 1 : 2;

            return 1;
        }

        #endregion

        #region Delegate

        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        /// <summary>
        /// Matches AtualizaLabel so label updates can be passed to Invoke and BeginInvoke and run
        /// on the UI thread.
        /// </summary>
        public delegate void AtualizarLabelStatus(Label e, String texto, bool erro);

        #endregion

        #region Eventos

        /// <summary>
        /// Evento de exibição do formulário
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEnviarClient_Load(object sender, EventArgs e)
        {
            // Start time used by the timer as the reference for the two-minute limit when no
            // service record is found.
            dataAtual = DateTime.Now;

            Interface.RecuperarLayout(this);

            // Must run before the worker starts, because DoWork writes into _EnvioRepEnt.
            this.InitializarClasse();

            // With an invalid key the worker never starts, so nothing is queued and the form shows
            // the error until Sair is clicked.
            if (!ValidarChaveComunicacao()) return;

            bckValidarProcessos.RunWorkerAsync();
        }

        /// <summary>
        /// Trata evento de fechar o formulário
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEnviarClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close (for example Alt+F4) is cancelled unless a code path or the Sair button
            // set _fechouPeloBotao first.
            if ((e.CloseReason == CloseReason.UserClosing) && !_fechouPeloBotao)
            {
                e.Cancel = (e.CloseReason == CloseReason.UserClosing);
                return;
            }

            // Stops polling so no tick runs against a closing form.
            tmrAguradandoRetorno.Stop();
            this._mensagem = null;
        }

        #endregion

        #region Métodos

        private void InitializarClasse()
        {
            _mensagem = new Mensagem();
            _EnvioRepEnt = new EnvioRep();
        }

        /// <summary>
        /// Método para passar as informços para montar a interface 
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(String titulo, String mensagemStatus, TipoMensagem tipoMensagem, String detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        void frmEnviarClient_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        #endregion

        #region Método para atualizar a tela

        /// <summary>
        /// An error adds the "Erro: " prefix and turns the label red; a non-error update only sets
        /// the text, so a label already red stays red.
        /// </summary>
        private void AtualizaLabel(Label e, String texto, bool erro)
        {
            if (erro)
            {
                e.Text = "Erro: " + texto;
                e.ForeColor = Color.Red;
                return;
            }
            e.Text = texto;
        }

        #endregion

        private void tmrAguradandoRetorno_Tick(object sender, EventArgs e)
        {
            EnvioRep retornoEnvio = new EnvioRep();

            // Polls the state of the queued row identified by _EnvioRepEnt.
            retornoEnvio = _rep.EnvioRep.PesquisarRetornoEnvioREP(_EnvioRepEnt);

            // A result with ID 0 means the row was not found, which is reported as a failed
            // operation.
            if ((retornoEnvio != null) && (retornoEnvio.ID == 0))
            {
                this.BeginInvoke(new AtualizarLabelStatus(AtualizaLabel), lblStatus, "Operação não realizada, tente novamente.", true);
                _envioRealizado = false;

                prbAguardandoRetornoEnvio.Value = prbAguardandoRetornoEnvio.Maximum;
                prbAguardandoRetornoEnvio.Style = ProgressBarStyle.Blocks;
                tmrAguradandoRetorno.Stop();

                if (_fecharAuto)
                {
                    _fechouPeloBotao = true;
                    this.Close();
                }
            }
            else
            {
                //08/05/2015 - verifica se o serviço está respondendo, caso não esteja responde avisa o usuário que serviço indisponível
                Servico servico = new Servico();
                // The service record's DtHrUtilizacao is the reference time; without a record, the
                // form's load time is used instead.
                servico = EnvironmentHelper.PesquisarServico();

                Int32 minutos = 0;
                if (servico == null)
                {
                    // The cast truncates: load at 10:00:00 and system date 10:01:59 gives 1 minute
                    // (still waiting), 10:02:00 gives 2 (service unavailable).
                    minutos = (Int32)(ServicoBI.PesquisarDataSistema().Subtract(dataAtual)).TotalMinutes;
                }
                else
                {
                    minutos = (Int32)(ServicoBI.PesquisarDataSistema().Subtract(servico.DtHrUtilizacao)).TotalMinutes;
                }

                //verifica se passou dois minuto. Caso não tenha processado nenhum registro o serviço informará que não está funcionando e retorna erro
                if (minutos < 2)
                {
                    // Success means the service marked the row as sent with an empty error text.
                    if (retornoEnvio.Enviado && retornoEnvio.Erro.Equals(""))
                    {
                        if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || 
                            UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                            UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                        {
                            Chave_publica_rep_plus = retornoEnvio.Chave_publica_rep_plus;
                        }

                        _tipoPlacaFim = retornoEnvio.ModeloTemplate;
                        _modeloBio = retornoEnvio.ModeloFim;

                        Int32 rowsAfected = 0;
                        // With V5 firmware a type 3 request queued both a type 3 and a type 12
                        // row, so both are deleted and their counts added; TipoRegistro is left at
                        // 12.
                        if (_TipoDados == 12 || _TipoDados == 3)
                        {
                            if (UIValidacoes.VerificarRepV5(_rep.VersaoFWCompleto))
                            {
                                this._EnvioRepEnt.TipoRegistro = 3;
                                rowsAfected += this._rep.EnvioRep.ExcluirEnvioREP(this._EnvioRepEnt);

                                this._EnvioRepEnt.TipoRegistro = 12;
                                rowsAfected += this._rep.EnvioRep.ExcluirEnvioREP(this._EnvioRepEnt);
                            }
                            else
                            {
                                rowsAfected = this._rep.EnvioRep.ExcluirEnvioREP(this._EnvioRepEnt);
                            }
                        }
                        else
                        {
                            rowsAfected = this._rep.EnvioRep.ExcluirEnvioREP(this._EnvioRepEnt);
                        }

                        // For template requests the count from deleting sent templates replaces
                        // the earlier count, so it alone decides the message below.
                        if (this._EnvioRepEnt.TipoRegistro == 4)
                            rowsAfected = this._rep.EnvioRep.ExcluirTemplatesEnviados(this._EnvioRepEnt);

                        // Set even when no row is deleted, so the caller still gets 1 in that
                        // case.
                        _envioRealizado = true;

                        if (rowsAfected > 0)
                            this.BeginInvoke(new AtualizarLabelStatus(AtualizaLabel), lblStatus, "Configurações enviadas com sucesso", false);
                        else
                            this.BeginInvoke(new AtualizarLabelStatus(AtualizaLabel), lblStatus, "Erro ao excluir registro da tabela EnvioREP", true);

                        prbAguardandoRetornoEnvio.Visible = false;

                        tmrAguradandoRetorno.Stop();
                        _fechouPeloBotao = true;
                        // The success path closes the form whatever _fecharAuto says.
                        this.Close();
                    }
                    else if (retornoEnvio.Erro != "")
                    {
                        this.BeginInvoke(new AtualizarLabelStatus(AtualizaLabel), lblStatus, retornoEnvio.Erro, true);
                        _envioRealizado = false;

                        // The service reported an error: the queued row is removed and its delete
                        // count is not checked.
                        _rep.EnvioRep.ExcluirEnvioREP(this._EnvioRepEnt);

                        if (this._EnvioRepEnt.TipoRegistro == 4)
                            _rep.EnvioRep.ExcluirTemplatesEnviados(this._EnvioRepEnt);

                        prbAguardandoRetornoEnvio.Value = prbAguardandoRetornoEnvio.Maximum;
                        prbAguardandoRetornoEnvio.Style = ProgressBarStyle.Blocks;
                        tmrAguradandoRetorno.Stop();
                        if (_fecharAuto)
                        {
                            _fechouPeloBotao = true;
                            this.Close();
                        }
                    }
                    // If the row is neither sent nor in error, nothing else happens and the next
                    // tick polls again.
                    tmrAguradandoRetorno.Interval = 3000;
                }
                else
                {
                    // More than two minutes without service activity: every queued row for this
                    // rep is deleted, not just the current one.
                    this.BeginInvoke(new AtualizarLabelStatus(AtualizaLabel), lblStatus, Resources.msgSERVICO_INDISPONIVEL, true);
                    _envioRealizado = false;

                    //exclui todos os registros referente a esse rep.
                    this._rep.EnvioRep.ExcluirEnvioREPPorREP(this._EnvioRepEnt.Rep);
                    if (this._EnvioRepEnt.TipoRegistro == 4)
                        _rep.EnvioRep.ExcluirTemplatesEnviados(this._EnvioRepEnt);

                    prbAguardandoRetornoEnvio.Value = prbAguardandoRetornoEnvio.Maximum;
                    prbAguardandoRetornoEnvio.Style = ProgressBarStyle.Blocks;
                    tmrAguradandoRetorno.Stop();

                    if (_fecharAuto)
                    {
                        _fechouPeloBotao = true;
                        this.Close();
                    }
                }            
            }        
        }

        /// <summary>
        /// Marks the queued row as cancelled before closing; the timer is stopped by FormClosing.
        /// </summary>
        private void btnCancelar_Click_1(object sender, EventArgs e)
        {
            _fechouPeloBotao = true;
            this.Cursor = Cursors.Arrow;
            this._rep.EnvioRep.CancelarEnvioREP(this._EnvioRepEnt);
            this.Close();
        }

        private void frmEnviarClient_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including Sair and the automatic closes, so the rep is
            // released each time.
            EnvironmentHelper.LiberarRep(this._rep.RepId);
        }


        #region Métodos Private

        private Boolean ValidarChaveComunicacao()
        {
            // The key is trimmed first; a 15-character key fails and a 16-character key passes.
            if (this._rep.ChaveComunicacao.Trim().Length < 16)
            {
                String mensagemValidacao = Resources.msg_CHAVE_COMUNIC_INVALIDA;

                // Enabled so the user can leave, since the worker will not run.
                this.btnCancelar.Enabled = true;
                this.lblStatus.ForeColor = Color.Red;
                this.lblStatus.Text = mensagemValidacao;

                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Fills _EnvioRepEnt with the request data, then waits until the rep can take a new
        /// request.
        /// </summary>
        private void bckValidarProcessos_DoWork(object sender, DoWorkEventArgs e)
        {
            var rep = this._rep.PesquisarRepPorID(this._rep.RepId);

            this._EnvioRepEnt.empregadorID = rep.EmpregadorId;
            this._EnvioRepEnt.Rep = this._rep.RepId;
            this._EnvioRepEnt.TipoRegistro = this._TipoDados;
            this._EnvioRepEnt.Enviado = false;
            this._EnvioRepEnt.AcaoTemplate = this._AcaoTemplate;
            this._EnvioRepEnt.ChamadaClient = true;
            // Starts true so the loop polls the EnvioRep table at least once.
            bool recursoPraNeste = true;

            // Invoke blocks until the UI thread has updated the label.
            this.Invoke(new AtualizarLabelStatus(AtualizaLabel), lblStatus, Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES, false);
            // Leaves only when the service no longer reports the rep as in use and no row for this
            // request is pending (ID 0); with a 1 ms sleep this polls almost continuously.
            while (EnvironmentHelper.VerificarRepEmUsoServico(this._rep.RepId) || recursoPraNeste == true)
            {
                Thread.Sleep(1);
                Application.DoEvents();

                var retornoEnvio = this._rep.EnvioRep.PesquisarRetornoEnvioREP(this._EnvioRepEnt);
                recursoPraNeste = retornoEnvio.ID != 0;
            }
        }

        /// <summary>
        /// Runs after DoWork ends; rows are inserted and the timer started only when MultiRep is
        /// set.
        /// </summary>
        private void bckValidarProcessos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var rowsAffected = 0;

            if (this.MultiRep)
            {
                //Quando for templates, na hora de liberar o rep atualiza o título da tela,
                //para mostrar ao usuário qual é a solicitação
                if (this._TipoDados == 4)
                {
                    // For template requests the rep is released here, and the title gets the
                    // action name so the user can see which request is running.
                    BrimeNo.GerenciadorRep.Bi.Dominio.EnvironmentHelper.LiberarRep(this._rep.RepId);
                    switch (this._AcaoTemplate)
                    {
                        case "I":
                            this.Text += " - Inclusão";
                            break;
                        case "E":
                            this.Text += " - Exclusão";
                            break;
                        case "R":
                            this.Text += " - Recebendo";
                            break;
                        case "A":
                            this.Text += " - Atualização";
                            break;
                        case "S":
                            this.Text += " - Solicitar modelo biometria";
                            break;
                        default:
                            break;
                    }
                }

                try
                {
                    this.Invoke(new AtualizarLabelStatus(AtualizaLabel), lblStatus, "Processando dados no servidor....", false);

                    // CriarEnvioRep overwrites the count it receives and returns the insert
                    // result.
                    rowsAffected = CriarEnvioRep(rowsAffected);
                    if (this._TipoDados == 3)
                    {
                        if (UIValidacoes.VerificarRepV5(this._rep.VersaoFWCompleto))
                        {
                            // V5 firmware: a type 3 request also queues a type 12 row, and
                            // _TipoDados stays 12 from here on, which the timer relies on.
                            this._TipoDados = 12;
                            rowsAffected = CriarEnvioRep(rowsAffected);
                        }
                    }

                    // If anything above throws, the exception goes to the console and polling
                    // never starts, leaving the marquee running until Sair.
                    tmrAguradandoRetorno.Start();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Reads the rep again to get its EmpregadorId, refills _EnvioRepEnt from the current
        /// _TipoDados and inserts one row.
        /// </summary>
        private Int32 CriarEnvioRep(int rowsAffected)
        {
            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase rep = this._rep.PesquisarRepPorID(this._rep.RepId);

            this._EnvioRepEnt.empregadorID = rep.EmpregadorId;
            this._EnvioRepEnt.Rep = this._rep.RepId;
            this._EnvioRepEnt.TipoRegistro = _TipoDados;
            this._EnvioRepEnt.Enviado = false;
            this._EnvioRepEnt.AcaoTemplate = this._AcaoTemplate;
            this._EnvioRepEnt.ChamadaClient = true;

            // Only these terminal types send the responsible person's CPF and the template model.
            if (UIValidacoes.isRepPlus(this._rep.TipoTerminalId) || UIValidacoes.isTaskInova(this._rep.TipoTerminalId)
                || UIValidacoes.isInner373(this._rep.TipoTerminalId) || UIValidacoes.isInova373(this._rep.TipoTerminalId)
                || UIValidacoes.isInnerPonto4(this._rep.TipoTerminalId))
            {
                this._EnvioRepEnt.Cpf_responsavel = this._rep.CpfResponsavel;
                this._EnvioRepEnt.ModeloTemplate = this._rep.ModeloFim;
            }

            //Se for enviar configurações, tem que passar se o rep está vinculado ou não com o cadastro do cliente.
            //Esse controlador serve para subir o rep para receber templates, caso o mesmo estiver preenchido para sim
            //Na hora de consumir o serviço e enviar o comando desvincule o rep do cliente podendo continuar 
            //a enviar e receber templates.
            if (this._TipoDados == 2)
                this._EnvioRepEnt.RepClient = _RepCliente;

            // Returns the row count reported by the insert.
            rowsAffected = this._rep.EnvioRep.InserirEnvioREP(this._EnvioRepEnt);

            return rowsAffected;
        }

    }

}
