/*
 * Lets the user work with biometric templates for one device (`_rep`) and drives the chosen
 * template manager from this form. On load, `InitializarClasses` picks a manager by terminal type
 * and creates `_mensagem`. `InicializarEventosGerenciadorTemplate` then subscribes this form to
 * that manager's events, so it must run second. `VerificaTemplate3030` then converts stored 3030
 * templates to 2030 ones. `ImportarTemplatesDoRep` hands the selected grid rows to the manager and
 * starts a recovery; if it fails, it restores the buttons, timer and cursor and calls
 * `EnvironmentHelper.LiberarRep`. Closing the form ends the manager connections and releases the
 * device.
 */
using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using System.Drawing;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Collections.Generic;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Controller;
using System.Net.Sockets;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Ferramentas;
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates : Form
    {
        #region | Funcões Privadas |

        /// <summary>
        /// Inicializa a recuperção 
        /// </summary>
        private void ImportarTemplatesDoRep()
        {
            // Stays false unless the loop finds a selected row, so an empty grid is treated the
            // same as a grid with nothing selected.
            Boolean selecionado = false;
            try
            {
                // The grid is expected to be bound to this list type; any other DataSource makes
                // the cast throw, and the general catch handles that.
                SortableBindingList<UsuarioBio> listaUsuariosBio = (SortableBindingList<UsuarioBio>)dgvTemplatesNoRep.DataSource;
                // The loop stops at the first selected user, so `selecionado` ends true when at
                // least one row is marked.
                foreach (var usuarios in listaUsuariosBio)
                {
                    selecionado = usuarios.Selecionado;
                    if (selecionado)
                    {
                        break;
                    }
                }
                // Nothing was selected, so no process starts: the device is released and a warning
                // dialog is shown before returning.
                if (!selecionado)
                {
                   
                    // The device is released here because this early return skips the error
                    // handlers that would otherwise release it.
                    EnvironmentHelper.LiberarRep(_rep.RepId);

                    string msgAviso = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID;
                    frmMensagem frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msgAviso, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(this._mensagem, this);
                    return;
                }

                // Marks the current process as a recovery before `IniciarProcesso` receives it;
                // every catch below overwrites it with ERRO.
                _tipoProcessoTemplates = ProcessoTemplates.RECUPERACAO;
                lblStatus.ForeColor = grbMonitor.ForeColor;
                lblCodErro.Visible = false;
                _msgErro = "";

                lblStatus.Text = Resources.msgABRINDO_CONEXAO;
                // Buttons, wait cursor and running timer stay in this state after a successful
                // start, because this method does not restore them on that path.
                HabilitarBotoes(false);
                this.Cursor = Cursors.WaitCursor;
                progBar.BackColor = Color.Gray;
                progBar.Visible = true;
                // Starting the timer also resets the progress bar to 0, so each run begins from an
                // empty bar.
                ConfigTimer(true);
                this.Refresh();
                // These terminal checks send the work to `_gerenciadorTemplateRepPlus`; all other
                // types use `_gerenciadorTemplate`. The same checks are used when subscribing
                // events and when closing, so the manager used here is the one whose events reach
                // this form.
                if ((UIValidacoes.isRepPlus(_rep.TipoTerminalId)) ||
                    UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                        UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                         UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    // The manager receives the grid's own list object, including each user's
                    // `Selecionado` flag.
                    _gerenciadorTemplateRepPlus.ListaUsuariosBio = listaUsuariosBio;
                    _gerenciadorTemplateRepPlus.IniciarProcesso(_tipoProcessoTemplates);
                }
                else
                {
                    _gerenciadorTemplate.ListaUsuariosBio = listaUsuariosBio;
                    _gerenciadorTemplate.IniciarProcesso(_tipoProcessoTemplates);
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Each catch repeats the same rollback: release the device, re-enable the buttons,
                // hide the bar, stop the timer and show the status in red.
                EnvironmentHelper.LiberarRep(_rep.RepId);

                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                this.Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.ERRO;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                // The socket error code selects the text shown in `lblCodErro`: 10060 gives the
                // timeout message, 10061 the rejected-connection message, 10058 the
                // interrupted-connection message, and any other code the generic message.
                if (ex.ErrorCode == 10060)
                {
                    // A newline is passed as the format argument, so the resource's placeholder
                    // becomes a line break.
                    _msgErro = String.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                } // end if: ex.ErrorCode == 10060
                else if (ex.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                } // end else if: ex.ErrorCode == 10061
                else if (ex.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                } // end else if: ex.ErrorCode == 10058
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                } // end else: outros códigos de erro
                // The error label shows the code prefix followed by the message chosen above, for
                // example "<prefix> <timeout text>".
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException ex)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);

                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                this.Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.ERRO;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // The exception is logged through the "Politica Erro Tratado" policy. Its return
                // value is ignored, so this branch always goes on to show the dialog.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                // The user-facing text comes from the "mensagem" entry in the inner exception's
                // Data dictionary. The detail text combines the outer and inner exception
                // messages.
                string msgAviso = ex.InnerException.Data["mensagem"].ToString();
                string msgDetalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, msgAviso, TipoMensagem.Erro, msgDetalhe);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {

                EnvironmentHelper.LiberarRep(_rep.RepId);

                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                this.Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.ERRO;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                // The Enterprise Library policy decides whether the exception goes further.
                // `throw;` rethrows the original exception with its stack trace, and no dialog is
                // shown in that case.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }
                string msgAviso = Resources.errCONSULTAR;
                string msgDetalhe = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, msgAviso, TipoMensagem.Erro, msgDetalhe);
                frmMsg.ShowDialog(_mensagem, this);
            }
        } // end method: ImportarTemplatesDoRep

        /// <summary>
        /// Seta as propriedades para exibir a mensagem no formulario
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // Fills the shared `_mensagem` that `frmMensagem.ShowDialog` receives. It must be
            // called before each dialog is shown, and it needs `_mensagem` to exist: that object
            // is created in `InitializarClasses` and set to null in `FormClosing`.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Configura o timer responsavel pela atualização da progressbar
        /// </summary>
        /// <param name="isHabilitar"></param>
        private void ConfigTimer(bool isHabilitar)
        {
            // Enabling also resets the bar to 0. Disabling only stops the timer and leaves the
            // bar's current value alone.
            if (isHabilitar)
            {
                timerProgressBar.Enabled = isHabilitar;
                progBar.Value = 0;
                progBar.Minimum = 0;
            } // end if: isHabilitar
            else
            {
                timerProgressBar.Enabled = isHabilitar;
            } // end else: !isHabilitar
        }

        /// <summary>
        /// Habilita ou desabilita os botões
        /// </summary>
        /// <param name="habilitado"></param>
        private void HabilitarBotoes(bool habilitado)
        {
            // `btnSair` is not in this list, so the user can still close the form while a process
            // is running.
            btnExcluirTemplate.Enabled = habilitado;
            btnRecuperar.Enabled = habilitado;
            btnImportarTemplate.Enabled = habilitado;
            btnExportarTemplate.Enabled = habilitado;
            btnExcluirBD.Enabled = habilitado;
        }

        /// <summary>
        /// Inicilaiza Classes
        /// </summary>
        private void InitializarClasses()
        {
            // `_mensagem` is created here, so every call to `SetarMensagem` depends on this method
            // having run during Load.
            this._mensagem = new Mensagem();
            lblStatus.Text = "";
            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblCodErro.Visible = false;
            _msgErro = "";

            // Only one manager field is assigned here; the other is left untouched. Both listed
            // groups of terminal ids store their manager in `_gerenciadorTemplateRepPlus`, and
            // every other id uses `_gerenciadorTemplate`.
            if (_rep.TipoTerminalId == 19 || _rep.TipoTerminalId == 14 || _rep.TipoTerminalId == 15 || _rep.TipoTerminalId == 20 || _rep.TipoTerminalId == 17 || _rep.TipoTerminalId == 18 ||
                _rep.TipoTerminalId == 13 || _rep.TipoTerminalId == 16 || _rep.TipoTerminalId == 21 || _rep.TipoTerminalId == 29 || _rep.TipoTerminalId == 25 || _rep.TipoTerminalId == 24 || _rep.TipoTerminalId == 34 ||
                _rep.TipoTerminalId == 33) 
            {
                _gerenciadorTemplateRepPlus = GerenciadorTemplatesBioRepPlus.getInstance(_rep);
            }
            else if (_rep.TipoTerminalId == 26 || _rep.TipoTerminalId == 27 || _rep.TipoTerminalId == 28 || _rep.TipoTerminalId == 32 || _rep.TipoTerminalId == 35)
            {
                // This group gets a different manager class but stores it in the same field as the
                // group above, so later code treats both groups alike.
                _gerenciadorTemplateRepPlus = GerenciadorTemplatesBioRepPlusSagem.getInstance(_rep);
            }
            else
            {
                // Every terminal id not listed above falls through to this manager.
                _gerenciadorTemplate = GerenciadorTemplatesBio.getInstance(_rep);
            }
        }

        /// <summary>
        /// Troca o status da mensagem para cada processo no gerenciador de templates
        /// </summary>
        private void InicializarEventosGerenciadorTemplate()
        {
            // The handlers are attached to whichever manager `InitializarClasses` created, so that
            // method must run first or the field would be null here.
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                        UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                        UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
            {
                _gerenciadorTemplateRepPlus.OnNotificarParaUsuario += this.gerenciadorTemplate_OnNotificarParaUsuario;
                _gerenciadorTemplateRepPlus.OnNotificarProgressBar += this.gerenciadorTemplate_OnNotificarProgressBar;
                _gerenciadorTemplateRepPlus.OnNotificarModeloBIO += this._gerenciadorTemplate_OnNotificarModeloBIO;
                // The firmware-version event is subscribed only on this branch, so
                // `_gerenciadorTemplate_OnNotificarVersaoFW` never runs for the other manager.
                _gerenciadorTemplateRepPlus.OnNotificarVersaoFW += this._gerenciadorTemplate_OnNotificarVersaoFW;
            }
            else
            {
                _gerenciadorTemplate.OnNotificarParaUsuario += this.gerenciadorTemplate_OnNotificarParaUsuario;
                _gerenciadorTemplate.OnNotificarProgressBar += this.gerenciadorTemplate_OnNotificarProgressBar;
                _gerenciadorTemplate.OnNotificarModeloBIO += this._gerenciadorTemplate_OnNotificarModeloBIO;
            }
        }

        private void _gerenciadorTemplate_OnNotificarModeloBIO(Object sender, NotificarModeloBIOEventArgs e)
        {
            try
            {
                // Manager events can arrive on another thread. `BeginInvoke` posts the update to
                // the UI thread without waiting, so exceptions thrown later inside
                // `OnUpdateModeloBio` are not caught by this catch.
                if (InvokeRequired)
                {
                    object[] parametros = new object[] { e };
                    this.BeginInvoke(new UpdateModeloBioCallback(this.OnUpdateModeloBio), parametros);
                }
                else
                {
                    this.OnUpdateModeloBio(e);
                }
            }
            catch(Exception ex)
            {
                // The rollback matches the one in `ImportarTemplatesDoRep`, except that the device
                // is not released and the status label is not changed.
                this.Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.ERRO;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }
                string msgAviso = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgDetalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, msgAviso, TipoMensagem.Erro, msgDetalhe);
                frmMsg.ShowDialog(_mensagem, this);
            }
            
        }//_gerenciadorTemplate_OnNotificarModeloBIO

        private void _gerenciadorTemplate_OnNotificarTipoPlacaFim(Object sender, NotificarTipoPlacaFIMEventArgs  e)
        {
            try
            {
                if (InvokeRequired)
                {
                    object[] parametros = new object[] { e };
                    // Same marshalling as the model handler: work queued from another thread runs
                    // `OnUpdateTipoPlacaFim` later on the UI thread.
                    this.BeginInvoke(new UpdateTipoPlacaFimCallback(this.OnUpdateTipoPlacaFim), parametros);
                }
                else
                {
                    this.OnUpdateTipoPlacaFim(e);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.ERRO;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }
                string msgAviso = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgDetalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, msgAviso, TipoMensagem.Erro, msgDetalhe);
                frmMsg.ShowDialog(_mensagem, this);
            }
           
        }//_gerenciadorTemplate_OnNotificarTipoPlacaFim

        void _gerenciadorTemplate_OnNotificarVersaoFW(Object sender, NotificarVersaoFWEventArgs e)
        {

            // Only the same group of terminal types used elsewhere gets this maximum; other types
            // keep the bar's existing maximum.
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                       UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
            {
                progBar.Maximum = 10000;
            }
        }//_gerenciadorTemplate_OnNotificarVersaoFW


        public void VerificaTemplate3030()
        {
            // The `Refresh` calls paint the status text and disabled buttons before the database
            // work below blocks the UI thread.
            lblStatus.Text = Resources.msgAGUARDE_INICIALIZANDO_BIO;
            lblStatus.Refresh();
            HabilitarBotoes(false);
            this.Refresh();
            // Maps a key to the first stored 2030 template found for it. The key is `EmpregadoId`,
            // or `IdBiometria` when `EmpregadoId` is 0.
            Dictionary<long, TemplatesBio> cbanco = new Dictionary<long, TemplatesBio>();
            TemplateBio tem = new TemplateBio();
            Empregador emp = _rep.Empregador.PesquisarEmpregadorDeUmREP(_rep.RepId);
            // Loads the employer's 3030 templates. When there are none, nothing is converted and
            // only the status and buttons are reset.
            SortableBindingList<UsuarioBio> listaUsuariosBio = tem.PesquisarTemplatesPorEmpregador(emp, (int)TemplatePlaca.TEMPLATE_3030);
            if (listaUsuariosBio.Count > 0)
            {
                SortableBindingList<UsuarioBio> listaUsuarios = tem.PesquisarTemplatesPorEmpregador(emp, (int)TemplatePlaca.TEMPLATE_2030);
                long idEmp = 0;
                foreach (UsuarioBio usu in listaUsuarios)
                {
                    // Records with no employee (`EmpregadoId` 0) are keyed by their biometric id
                    // instead.
                    if (usu.EmpregadoId == 0)
                    {
                        idEmp = usu.IdBiometria;
                    }
                    else
                    {
                        idEmp = usu.EmpregadoId;
                    }
                    // Only the first 2030 record for a key is kept. A later record with the same
                    // key has its `IdBiometria` passed to `ExcluirTemplateIdBiometricoDuplicado`.
                    if (!cbanco.ContainsKey(idEmp))
                    {
                        TemplatesBio temp = new TemplatesBio();
                        temp.EmpregadorID = usu.EmpregadorID;
                        temp.IdBiometrico = usu.IdBiometria;
                        temp.Senha = usu.Senha;
                        temp.Template1 = usu.Template1;
                        temp.Template2 = usu.Template2;
                        temp.TipoTemplate = usu.TipoTemplate;
                        temp.EmpregadoID = usu.EmpregadoId;
                        cbanco.Add(idEmp, temp);
                    }
                    else
                    {
                        tem.ExcluirTemplateIdBiometricoDuplicado(usu.IdBiometria);
                    }
                }

                // `listT` collects converted 2030 templates to insert, and `listDel` collects
                // every 3030 template to remove.
                List<TemplatesBio> listT = new List<TemplatesBio>();
                List<TemplatesBio> listDel = new List<TemplatesBio>();
                if (listaUsuariosBio.Count > 0)
                {
                    foreach (UsuarioBio usu in listaUsuariosBio)
                    {
                        if (usu.EmpregadoId == 0)
                        {
                            idEmp = usu.IdBiometria;
                        }
                        else
                        {
                            idEmp = usu.EmpregadoId;
                        }
                        TemplatesBio temp3030 = new TemplatesBio();
                        TemplatesBio temp2030 = new TemplatesBio();
                        temp3030.EmpregadorID = usu.EmpregadorID;
                        temp3030.IdBiometrico = usu.IdBiometria;
                        temp3030.Senha = usu.Senha;
                        temp3030.Template1 = usu.Template1;
                        temp3030.Template2 = usu.Template2;
                        temp3030.TipoTemplate = (int)TemplatePlaca.TEMPLATE_3030;
                        temp3030.EmpregadoID = usu.EmpregadoId;
                        // Every 3030 record is queued for deletion, whether or not it gets
                        // converted.
                        listDel.Add(temp3030);
                        // Conversion happens only when no 2030 template exists for the key. For
                        // example, with 3030 records for employees 5 and 8 and a stored 2030
                        // template for 5, only 8 is converted, and both 3030 records are deleted.
                        if (!cbanco.ContainsKey(idEmp))
                        {
                            temp2030 = BSP_BI.ConverteTemp3030para2030(temp3030);
                            listT.Add(temp2030);
                        }
                    }
                    // The new 2030 templates are inserted before the 3030 ones are deleted.
                    tem.InserirTemplatesBio(listT);
                    tem.ExcluirTemplates3030(listDel);
                }
            }
            // Clears the status and re-enables the buttons only after the conversion finishes.
            lblStatus.Text = "";
            lblStatus.Refresh();
            HabilitarBotoes(true);
        }
        #endregion

        #region | Eventos |

        private void btnSair_Click(object sender, EventArgs e)
        {
            // `Close` raises `FormClosing`, which ends the connections and releases the device.
            Close();
        }

        private void frmManutencaoTemplates_Load(object sender, EventArgs e)
        {
            // Restores the saved layout before any column headers are changed below.
            Interface.RecuperarLayout(this, null, null, 0);

            // The form starts in the ERRO state until a process sets another one.
            _tipoProcessoTemplates = ProcessoTemplates.ERRO;

            // `_isRepV5` is worked out from the full firmware version and used below when choosing
            // column headers.
            this._isRepV5 = UIValidacoes.VerificarRepV5(this._rep.VersaoFWCompleto);

            // The manager must exist before `InicializarEventosGerenciadorTemplate` subscribes to
            // its events, so these two calls must stay in this order.
            InitializarClasses();
            InicializarEventosGerenciadorTemplate();

            //** nomes das placas biométricas a serem visualizadas na DataGridView **//

            if (UIValidacoes.isInnerPonto4(_rep.TipoTerminalId) || _isRepV5)  //**REPV5
            {
                // This check runs first, so a V5 device gets the CPF header even if it also
                // matches the Nitgen checks. Types that match neither branch keep the designer's
                // header.
                dgvTemplatesNoBd.Columns[2].HeaderText = "CPF";
                dgvTemplatesNoRep.Columns[2].HeaderText = "CPF";
            }
            else if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || 
                     UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId)) //**REP BIO Nitgen.
            {

                dgvTemplatesNoBd.Columns[2].HeaderText = "PIS";
                dgvTemplatesNoRep.Columns[2].HeaderText = "PIS";
            }

            // The conversion runs before `AtualizarGridBase`, so the grid reads the templates as
            // they are after conversion.
            VerificaTemplate3030();
            if (_carregandoTela) // **isPreCarregamento
            {
                // When `_tipoPlacaFim` is 255, the form sets `_retorno` to 7 and closes instead of
                // loading the grid.
                if (_tipoPlacaFim != 255)
                {
                    AtualizarGridBase();
                } // end if: _tipoPlacaFim != 255
                else //REP foi gerado mas a placahabilitada e a biométrica são diferentes
                {
                    _retorno = 7;
                    this.Close();
                }
            } // end if: _carregandoTela
            // Cleared after the first load pass, so later code sees that initial loading is
            // finished.
            _carregandoTela = false;
        }

        private void frmManutencaoTemplates_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each manager is checked for null and, if set, has its connection ended, whichever
            // terminal type the device has.
            if (_gerenciadorTemplate != null)
                _gerenciadorTemplate.EncerrarConexao();
            if (_gerenciadorTemplateRepPlus != null)
                _gerenciadorTemplateRepPlus.EncerrarConexao();
            // The device is released on every close, including the close triggered from Load.
            EnvironmentHelper.LiberarRep(_rep.RepId);

            // The manager field is cleared by terminal type, using the same checks that chose the
            // manager during event subscription.
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                        UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                        UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
            {
                _gerenciadorTemplateRepPlus = null;
            }
            else
            {
                _gerenciadorTemplate = null;
            }
            // After this, `SetarMensagem` and the message dialogs can no longer be used on this
            // form.
            _mensagem = null;
        }

        #endregion
    }
}
