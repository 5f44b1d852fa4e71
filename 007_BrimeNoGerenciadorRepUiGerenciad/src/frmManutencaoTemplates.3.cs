/*
 * Runs three operations of the template-maintenance form against the time clock held in `_rep`:
 * deleting the stored biometric templates of checked grid rows from the database, starting
 * retrieval of templates from the device, and starting export of selected database users to the
 * device. Each operation chooses a path for one terminal family, tested by the five UIValidacoes
 * checks on `_rep.TipoTerminalId`, or a generic path for every other terminal. Each sets
 * `_tipoProcessoTemplates`, disables the buttons and shows a wait cursor before working. On
 * failure each calls EnvironmentHelper.LiberarRep, re-enables the buttons and reports through
 * frmMensagem after SetarMensagem has filled `_mensagem`. Retrieval and export only hand the work
 * to a manager's IniciarProcesso, while deletion runs its loop here on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using BrimeNo.Framework.Core;
using BrimeNo.Framework.Controles;
using BrimeNo.GerenciadorRep.Bi.Controller.Util;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates : Form
    {
        #region Metodos
        /// <summary>
        /// Walks every row of dgvTemplatesNoBd and, for each checked row, deletes that employee's
        /// templates through a static manager chosen by terminal type. The progress bar advances by
        /// whatever value each delete call returns. Only when the loop finishes without an
        /// exception are the buttons re-enabled, the bar hidden and AtualizarGridBase called.
        /// </summary>
        private void ExcluirTemplatesNoBDDataSource()
        {
            // The original Maximum is saved because the row count replaces it below; it is put
            // back only once the loop has completed.
            Int32 maximoProgressBar = this.progBar.Maximum;
            try
            {
                this._passouParaExportar = true;
                this._tipoProcessoTemplates = ProcessoTemplates.ExcluirTemplatesBD;

                // Resets the status colour to the group box's colour, which undoes the red set by
                // any earlier failure.
                lblStatus.ForeColor = grbMonitor.ForeColor;

                this.lblCodErro.Visible = false;
                this._msgErro = "";

                this.lblStatus.Text = Resources.msgAVISO_EXCLUINDO_TEMPLATES;
                this.HabilitarBotoes(false);
                this.Cursor = Cursors.WaitCursor;

                this.progBar.BackColor = Color.Gray;
                this.progBar.Visible = true;
                // The timer is started and the form repainted before the loop, because the loop
                // blocks the UI thread apart from the DoEvents calls inside it.
                this.ConfigTimer(true);
                this.Refresh();

                // With 5 rows the Maximum becomes 5, so a bar fills completely when each checked
                // row's delete call returns 1.
                progBar.Maximum = dgvTemplatesNoBd.Rows.Count;

                for (Int32 i = 0; i < dgvTemplatesNoBd.Rows.Count; i++)
                {
                    Int32 empregadoId = 0;
                    // Column 0 holds the selection checkbox. EditedFormattedValue also catches a
                    // check the user has just toggled but not yet committed to the cell.
                    DataGridViewCheckBoxCell chk = this.dgvTemplatesNoBd[0, i] as DataGridViewCheckBoxCell;

                    if (chk.EditedFormattedValue.Equals(true))
                    {
                        // Column 10 holds the employee id that is passed to the delete calls. A
                        // value that is not numeric makes Int32.Parse throw, which the general
                        // catch below handles.
                        DataGridViewTextBoxCell cellNomeRep = this.dgvTemplatesNoBd[10, i] as DataGridViewTextBoxCell;
                        empregadoId = Int32.Parse(cellNomeRep.Value.ToString());
                        
                        // ######Rep Plus ####

                        if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || 
                            UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                            UIValidacoes.isInner373(_rep.TipoTerminalId) ||
                            UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                            UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                        {
                            Bi.Dominio.Empregado empregadoDominio = new Bi.Dominio.Empregado();
                            Bi.Entidade.Empregado dadosEmpregado = new Bi.Entidade.Empregado();

                            // Inside the terminal family, these TipoTerminalId values use the
                            // Sagem manager. Every other member of the family is routed by
                            // `_tipoPlacaFim`: 0 selects ExcluirTemplatesBD, and any other value
                            // selects ExcluirTemplatesCAMABD.
                            if (_rep.TipoTerminalId == 26
                                || _rep.TipoTerminalId == 27
                                || _rep.TipoTerminalId == 28
                                || _rep.TipoTerminalId == 30
                                || _rep.TipoTerminalId == 32
                                || _rep.TipoTerminalId == 35)
                            {
                                progBar.Increment(GerenciadorTemplatesBioRepPlusSagem.ExcluirTemplatesBD(empregadoId));
                            }else if (this._tipoPlacaFim == 0)
                            {
                                progBar.Increment(GerenciadorTemplatesBioRepPlus.ExcluirTemplatesBD(empregadoId));
                            }
                            else
                            {
                                progBar.Increment(GerenciadorTemplatesBioRepPlus.ExcluirTemplatesCAMABD(empregadoId));
                            }
                        }
                        else
                        {
                            // Terminals outside the family use the generic GerenciadorTemplatesBio
                            // manager.
                            progBar.Increment(GerenciadorTemplatesBio.ExcluirTemplatesBD(empregadoId));
                        }
                    }
                    // Runs for every row, checked or not, so the bar and the form keep repainting
                    // during the synchronous loop.
                    Application.DoEvents();
                }

                progBar.Maximum = maximoProgressBar;
                this.HabilitarBotoes(true);
                this.Cursor = Cursors.Arrow;
                this.progBar.Visible = false;
                lblStatus.Text = Resources.msgPROCESSO_FINALIZADO_COM_SUCESSO;

                this.AtualizarGridBase();

                this.Refresh();
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // Releases the rep on failure. Every catch block and early return in this file
                // does the same.
                EnvironmentHelper.LiberarRep(_rep.RepId);

                this.HabilitarBotoes(true);
                this.Cursor = Cursors.Arrow;
                this.progBar.Visible = false;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.errACONTECU_UM_ERRO_INESPERADO;

                // The Enterprise Library policy decides whether to rethrow. `throw;` keeps the
                // original stack trace, and in that case no dialog is shown.
                Boolean rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                String titulo = Resources.errEXCLUIR;
                String texto = String.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                // SetarMensagem must run before ShowDialog, because it fills the `_mensagem` that
                // the dialog then displays modally over this form.
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, texto);
                msg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Sets the process type to RecuperarTemplates and passes it to the IniciarProcesso of
        /// whichever manager fits the terminal. It then loads the employee list for lookups. Unlike
        /// the other two operations, it never shows the progress bar or starts the timer.
        /// </summary>
        private void RecuperarTemplatesDoRep()
        {
            this._tipoProcessoTemplates = ProcessoTemplates.RecuperarTemplates;
            lblStatus.ForeColor = grbMonitor.ForeColor;

            this.lblCodErro.Visible = false;
            this._msgErro = "";

            this.lblStatus.Text = Resources.msgABRINDO_CONEXAO;
            // Repaints the label at once so "opening connection" appears before the call that may
            // block.
            this.lblStatus.Refresh();
            this.HabilitarBotoes(false);
            this.Cursor = Cursors.WaitCursor;

            //##### Rep Plus ####
            try
            {
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || 
                    UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                    UIValidacoes.isInner373(_rep.TipoTerminalId) ||
                    UIValidacoes.isInova373(_rep.TipoTerminalId)||
                    UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    this._gerenciadorTemplateRepPlus.IniciarProcesso(this._tipoProcessoTemplates);
                }
                else
                {
                    this._gerenciadorTemplate.IniciarProcesso(this._tipoProcessoTemplates);
                }

                // Reached only if IniciarProcesso returned without throwing, so no employee list
                // is loaded after a failed start.
                CarregarEmpregadosConsulta();
            }
            catch (SocketException soEx)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);

                this.HabilitarBotoes(true);
                this.Cursor = Cursors.Arrow;

                // On every failure path the process type is overwritten with FalhaComunicacao,
                // replacing RecuperarTemplates.
                this._tipoProcessoTemplates = ProcessoTemplates.FalhaComunicacao;

                this.lblStatus.ForeColor = Color.Red;
                this.lblCodErro.Visible = true;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                // These are the standard Winsock codes: 10060 is a timeout (WSAETIMEDOUT), 10061
                // is a refused connection (WSAECONNREFUSED) and 10058 is a shut-down socket
                // (WSAESHUTDOWN). Any other code gets the generic message.
                if (soEx.ErrorCode == 10060)
                {
                    // The '\n' argument puts a line break at the resource string's {0}
                    // placeholder.
                    this._msgErro = String.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (soEx.ErrorCode == 10061)
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (soEx.ErrorCode == 10058)
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                // lblCodErro was made visible above, so the prefix plus the chosen message are
                // shown beside the status.
                this.lblCodErro.Text = Resources.msgCOD_ERRO + " " + this._msgErro;
            }
            catch (AppBrimenoException tde)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);

                this.HabilitarBotoes(true);
                this.Cursor = Cursors.Arrow;

                this._tipoProcessoTemplates = ProcessoTemplates.FalhaComunicacao;
                
                this.lblStatus.ForeColor = Color.Red;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // The return value of this policy is ignored, so an AppBrimenoException is never
                // rethrown from here.
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");

                // This path expects the inner exception to carry a "mensagem" entry in its Data.
                // That entry's ToString() becomes the dialog title, and the body combines the
                // outer and inner messages.
                var titulo = tde.InnerException.Data["mensagem"];
                String texto = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, tde.Message.ToString(), tde.InnerException.Message);
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, titulo.ToString(), TipoMensagem.Erro, texto);
                msg.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);

                this.HabilitarBotoes(true);
                this.Cursor = Cursors.Arrow;

                this._tipoProcessoTemplates = ProcessoTemplates.FalhaComunicacao;

                this.lblStatus.ForeColor = Color.Red;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                Boolean rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                String titulo = Resources.errCONSULTAR;
                String texto = String.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, texto);
                msg.ShowDialog(_mensagem, this);

            }
        }

        /// <summary>
        /// Finds the employer linked to the rep, then stores that employer's employees in
        /// ListaEmpregadoConsulta. The local named `empregado` holds an Empregador.
        /// </summary>
        private void CarregarEmpregadosConsulta() {
            Bi.Entidade.Empregador empregado = _rep.Empregador.PesquisarEmpregadorDeUmREP(_rep.RepId);
            Bi.Dominio.Empregado empregadoDominio = new Bi.Dominio.Empregado();
            ListaEmpregadoConsulta = empregadoDominio.PesquisarListaEmpregadosPorEmpregador(empregado.EmpregadorId);
            
        }

        /// <summary>
        /// Reads the users bound to dgvTemplatesNoBd, checks that at least one is selected, and
        /// enforces a per-model cap on how many are selected. It then gives the list to the
        /// matching manager and starts ExportarTemplates. A rejected request releases the rep and
        /// returns before any process starts.
        /// </summary>
        private void ExportarTemplatesNoRep()
        {
            Boolean temUsuarioSelecionado = false;
            Int32 totalDeUsuariosSelecionados = 0;
            SortableBindingList<UsuarioBio> ___ListaUsuariosBioNoDB;

            try
            {
                // The grid's DataSource must be a SortableBindingList<UsuarioBio>. Any other type
                // fails the cast and is handled by the general catch.
                ___ListaUsuariosBioNoDB = (SortableBindingList<UsuarioBio>)dgvTemplatesNoBd.DataSource;

                // Stops at the first selected user, so the flag ends true only if some user is
                // selected. An empty list leaves it false.
                foreach (UsuarioBio _USER in ___ListaUsuariosBioNoDB)
                {
                    temUsuarioSelecionado = _USER.Selecionado;

                    if (temUsuarioSelecionado)
                    {
                        break;
                    }
                }

                // Counts all selected users. For example, 3 selected out of 8 gives 3.
                foreach (UsuarioBio _USER in ___ListaUsuariosBioNoDB)
                {
                    if (_USER.Selecionado)
                    {
                        totalDeUsuariosSelecionados = totalDeUsuariosSelecionados + 1;
                    }
                }

                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || 
                    UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                    UIValidacoes.isInner373(_rep.TipoTerminalId) ||
                    UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                    UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    // The terminal family allows up to 10000 users. A count of 10000 passes, while
                    // 10001 is rejected with a message formatted from the count, the limit and a
                    // newline.
                    if (totalDeUsuariosSelecionados > 10000)
                    {
                        EnvironmentHelper.LiberarRep(_rep.RepId);
                        string mensagem = String.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, totalDeUsuariosSelecionados, 10000, Environment.NewLine);
                        frmMensagem msg = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                        msg.ShowDialog(_mensagem, this);
                        return;
                    }
                }
                else
                {
                    // `_modeloBIO` sets the cap for the other terminals: 1 allows 100, 2 allows
                    // 4000, 4 allows 1000 and 5 allows 5000. Any other value has no case, so no
                    // cap applies.
                    switch (_modeloBIO)
                    {
                        case 2:
                            if (totalDeUsuariosSelecionados > 4000)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                string mensagem = String.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, totalDeUsuariosSelecionados, 4000, Environment.NewLine);
                                frmMensagem msg = new frmMensagem();
                                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                                msg.ShowDialog(_mensagem, this);
                                return;
                            }
                            break;
                        case 1:
                            if (totalDeUsuariosSelecionados > 100)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                string mensagem = String.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, totalDeUsuariosSelecionados, 100, Environment.NewLine);
                                frmMensagem msg = new frmMensagem();
                                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                                msg.ShowDialog(_mensagem, this);
                                return;
                            }
                            break;
                        case 4:
                            if (totalDeUsuariosSelecionados > 1000)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                string mensagem = String.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, totalDeUsuariosSelecionados, 1000, Environment.NewLine);
                                frmMensagem msg = new frmMensagem();
                                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                                msg.ShowDialog(_mensagem, this);
                                return;
                            }
                            break;
                        case 5:
                            if (totalDeUsuariosSelecionados > 5000)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                string mensagem = String.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, totalDeUsuariosSelecionados, 5000, Environment.NewLine);
                                frmMensagem msg = new frmMensagem();
                                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                                msg.ShowDialog(_mensagem, this);
                                return;
                            }
                            break;
                    }
                }

                // The caps are checked before this test. With nothing selected the count is 0, so
                // no cap triggers and this warning is shown instead.
                if (!temUsuarioSelecionado)
                {
                    EnvironmentHelper.LiberarRep(_rep.RepId);
                    String _msg = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID_DB;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(this.Text, _msg, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);
                    return;
                }
                else
                {
                    // These steps mirror the deletion setup. The progress bar and timer are shown
                    // here, so the catch blocks below hide and stop them again.
                    this._passouParaExportar = true;
                    this._tipoProcessoTemplates = ProcessoTemplates.ExportarTemplates;

                    lblStatus.ForeColor = grbMonitor.ForeColor;

                    this.lblCodErro.Visible = false;
                    this._msgErro = "";

                    this.lblStatus.Text = Resources.msgABRINDO_CONEXAO;
                    this.HabilitarBotoes(false);
                    this.Cursor = Cursors.WaitCursor;

                    this.progBar.BackColor = Color.Gray;
                    this.progBar.Visible = true;
                    this.ConfigTimer(true);
                    this.Refresh();

                    if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || 
                        UIValidacoes.isTaskInova(_rep.TipoTerminalId) ||
                        UIValidacoes.isInner373(_rep.TipoTerminalId) ||
                        UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                        UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                    {
                        // The grid's own list object is handed to the manager before
                        // IniciarProcesso is called, so the selection flags it sees are the ones
                        // counted above.
                        this._gerenciadorTemplateRepPlus.ListaUsuariosBioNoDb = ___ListaUsuariosBioNoDB;
                        this._gerenciadorTemplateRepPlus.IniciarProcesso(this._tipoProcessoTemplates);
                    }
                    else
                    {
                        this._gerenciadorTemplate.ListaUsuariosBioNoDb = ___ListaUsuariosBioNoDB;
                        this._gerenciadorTemplate.IniciarProcesso(this._tipoProcessoTemplates);
                    }

                }
            }

            #region CatchExceptions

            catch (SocketException soEx)
            {
                // These handlers match RecuperarTemplatesDoRep, except that they also undo the
                // progress bar and timer started by the export setup.
                EnvironmentHelper.LiberarRep(_rep.RepId);

                this.HabilitarBotoes(true);
                this.progBar.Visible = false;
                this.ConfigTimer(false);
                this.Cursor = Cursors.Arrow;

                this._tipoProcessoTemplates = ProcessoTemplates.FalhaComunicacao;

                this.lblStatus.ForeColor = Color.Red;
                this.lblCodErro.Visible = true;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                // Uses the same Winsock code mapping as retrieval: timeout, refused, shut down, or
                // the generic message.
                if (soEx.ErrorCode == 10060)
                {
                    this._msgErro = String.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (soEx.ErrorCode == 10061)
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (soEx.ErrorCode == 10058)
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else {
                    this._msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                this.lblCodErro.Text = Resources.msgCOD_ERRO + " " + this._msgErro;
            }
            catch (AppBrimenoException tde)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);

                this.HabilitarBotoes(true);
                this.progBar.Visible = false;
                this.ConfigTimer(false);
                this.Cursor = Cursors.Arrow;

                this._tipoProcessoTemplates = ProcessoTemplates.FalhaComunicacao;

                this.lblStatus.ForeColor = Color.Red;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // As in retrieval, this policy's result is ignored. The dialog title comes from
                // the inner exception's "mensagem" data entry.
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");

                var titulo = tde.InnerException.Data["mensagem"];
                String texto = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, tde.Message.ToString(), tde.InnerException.Message);
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, titulo.ToString(), TipoMensagem.Erro, texto);
                msg.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);

                this.HabilitarBotoes(true);
                this.Cursor = Cursors.Arrow;
                this.progBar.Visible = false;
                this.ConfigTimer(false);

                this._tipoProcessoTemplates = ProcessoTemplates.FalhaComunicacao;

                this.lblStatus.ForeColor = Color.Red;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                // Rethrows when the "Politica Ui" policy asks for it. Otherwise a dialog titled
                // with errCONSULTAR shows the exception message.
                Boolean rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                String titulo = Resources.errCONSULTAR;
                String texto = String.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, texto);
                msg.ShowDialog(_mensagem, this);
            }
            #endregion
        }

        #endregion
    }
}
