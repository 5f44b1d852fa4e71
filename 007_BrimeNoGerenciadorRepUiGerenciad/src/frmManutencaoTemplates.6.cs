/*
 * Button handlers for a template maintenance form: they delete, import or retrieve the biometric
 * templates of the device identified by _rep.RepId. Each handler first checks the communication
 * key and whether the device is already flagged as in use. If this machine's name matches the
 * automatic collection settings, or those settings are not marked as server, the handler flags the
 * device and calls a local routine. Otherwise it works through a queue: delete and import write
 * one EnvioTemplatesRep row per selected grid user with action "E" or "R", while retrieve queues
 * nothing and passes "A" to frmEnviarClient; a concluded transfer then refreshes the grids and
 * shows counts through MostrarResultadoCliente. Delete and import call btnRecuperar_Click after
 * success and set _tipoProcessoTemplatesServico first, so the nested retrieval skips its own
 * result display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Framework.Core.Common;
using Framework.Core.Security;
using Framework.Data;
using Framework.GerenciadorRepWin.UI;
using GerenciadorRep.Ferramentas;
using NITGEN.SDK.NBioBSP;
using BrimeNo.GerenciadorRep.Bi.Controller.Geral;
using BrimeNo.GerenciadorRep.Bi.Controller.Menu;
using BrimeNo.GerenciadorRep.Bi.Controller.Outros;
using BrimeNo.GerenciadorRep.Bi.Controller.Outros.ControlPassword;
using BrimeNo.GerenciadorRep.Bi.Controller.Repositorio;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Dominio.Interface;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
	/// <summary>
	/// Manutenção de templates
	/// </summary>
	public partial class frmManutencaoTemplates : Form
    {
		#region Eventos
		/// <summary>
		/// Evento de exclusão do template
		/// </summary>
		private void btnExcluirTemplate_Click(object sender, EventArgs e)
        {
			// A failed key check leaves the handler before any state changes, including the export
			// flag below.
			if (!ValidarChaveComunicacao())
				return;
			// Every handler here clears this flag at the start of its action.
			_ExportarTemplates = false;
            // When the device is already flagged as in use, control goes to the else branch at the
            // end, which only shows the in-use warning.
            if (!EnvironmentHelper.VerificarRepEmUso(this._rep.RepId))
            {
                // The device-side grid must contain at least one user, otherwise the "no users in
                // grid" warning is shown.
                if (TemUsuarioNaGrid(TipoGrid.Rep))
                {
					// The automatic collection settings decide the route: local when the machine
					// name matches, queued when the settings are marked as server, local
					// otherwise.
					Bi.Entidade.ColetaAutomatica coletaAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
					// On this local route the device is flagged in use before
					// ExcluirTemplatesNoRep runs, and this handler does not release it afterwards.
					if (EnvironmentHelper.VerifyMachineName(coletaAutomatica.NomeMaquina))
					{
						EnvironmentHelper.SetarRepEmUso(this._rep.RepId);
						this.ExcluirTemplatesNoRep();
						this.Cursor = Cursors.Arrow;
						return;
					}
					if (coletaAutomatica.Servidor)
					{
						// Buttons are disabled first because the Application.DoEvents calls below
						// pump messages and would otherwise let another click re-enter a handler.
						HabilitarBotoes(false);
						lblStatus.ForeColor = grbMonitor.ForeColor;
						int qtdSelecionados = 0;

						// The cast requires the grid's DataSource to be a
						// SortableBindingList<UsuarioBio>; any other source throws
						// InvalidCastException.
						SortableBindingList<UsuarioBio> sortableBindingList = ((SortableBindingList<UsuarioBio>)dgvTemplatesNoRep.DataSource);

						// A single instance is reused for every queued row: its fields are
						// overwritten for each selected user just before each insert.
						EnvioTemplatesRep envioTemplatesRep = new EnvioTemplatesRep();

						// This loop only tests whether anything is selected; the break after the
						// first hit leaves qtdSelecionados at 0 or 1, never the real count.
						foreach (UsuarioBio usuarioBio in sortableBindingList)
						{
							if (usuarioBio.Selecionado)
							{
								qtdSelecionados++;
								System.Threading.Thread.Sleep(15);
								Application.DoEvents();
								break;
							}
						}

						// With nothing selected the buttons are restored and the handler leaves
						// before anything is queued or the device is flagged.
						if (qtdSelecionados == 0)
						{
							String mensagem = Properties.Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID;
							// The dialog displays _mensagem, which SetarMensagem fills from the
							// title, the text and the message type.
							frmMensagem frmMensagem = new frmMensagem();
							SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
							frmMensagem.ShowDialog(this._mensagem, this);
							HabilitarBotoes(true);
							this.Cursor = Cursors.Arrow;
							return;
						}
						//mostra o control de envio para o rep
						lblStatus.ForeColor = grbMonitor.ForeColor;
						lblStatus.Visible = true;
						lblStatus.Text = "Preparando templates para exclusão";
						this.Cursor = Cursors.WaitCursor;

						progBar.BackColor = Color.Gray;
						progBar.Visible = true;
						progBar.Minimum = 0;
						// The maximum is the total row count, not the selected count, so with 10
						// rows and 3 selected the bar stops at 3 of 10 before being hidden.
						progBar.Maximum = sortableBindingList.Count;
						progBar.Value = 0;
						this.Refresh();

						//seta os informaões para o envio dos templates
						foreach (UsuarioBio usuarioBio in sortableBindingList)
						{
							if (usuarioBio.Selecionado)
							{
								// The device record is read again for every selected user to
								// supply the employer id of the queued row.
								Bi.Entidade.RepBase repBase = this._rep.PesquisarRepPorID(this._rep.RepId);
								envioTemplatesRep.empregadorID = repBase.EmpregadorId;
								envioTemplatesRep.Rep = this._rep.RepId;
								envioTemplatesRep.Cartao = usuarioBio.IdBiometria;
								envioTemplatesRep.Nome = usuarioBio.Nome;
								envioTemplatesRep.Senha = usuarioBio.Senha;
								envioTemplatesRep.Template1 = usuarioBio.Template1;
								envioTemplatesRep.Template2 = usuarioBio.Template2;
								envioTemplatesRep.TipoTemplate = usuarioBio.TipoTemplate;
								envioTemplatesRep.empregadoID = usuarioBio.EmpregadoId;
								envioTemplatesRep.TemplatesId = usuarioBio.Id;
								envioTemplatesRep.Enviado = false;
								// "E" marks the queued rows as deletions; the import handler
								// writes "R" and the same dialog is later opened with the matching
								// code.
								envioTemplatesRep.Acao = "E";
								this._rep.EnvioRep.InserirTemplatesEnvioREP(envioTemplatesRep);

								// Advanced once per selected user; the short sleep and DoEvents
								// let the bar repaint while the loop runs on the UI thread.
								progBar.Value = progBar.Value + 1;
								progBar.Refresh();
								System.Threading.Thread.Sleep(15);
								Application.DoEvents();
							}
						}

						// A non-zero Rep on the pending send record for this device is treated as
						// the device being busy with another transfer.
						EnvioREP envioRep = new EnvioREP();
						EnvioRep envioReprecupera = envioRep.PesquisarEnvioREPPorRep(this._rep.RepId);
						// Starts as a failure so that any path not reaching the dialog counts as a
						// failed transfer.
						int retornoFormulario = (Int32)EnumRetornoMensagem.TransferenciaFalhou;
						if (envioReprecupera.Rep != 0)
						{
							String mensagem = Properties.Resources.msgREP_EM_USO;
							frmMensagem frmMensagem = new frmMensagem();
							SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
							frmMensagem.ShowDialog(this._mensagem, this);
							retornoFormulario = (Int32)EnumRetornoMensagem.TransferenciaEmAndamento;
							HabilitarBotoes(true);
							this.progBar.Visible = false;
							// On this exit the rows queued above stay where the insert put them,
							// and the status label keeps the in-use text.
							lblStatus.Text = mensagem;
							this.Cursor = Cursors.Arrow;
							return;
						}
						else
						{
							lblStatus.Text = "Preparação concluida com sucesso";
							this.progBar.Visible = false;
							this.Cursor = Cursors.Arrow;
							//Mostra de envio por cliente
							frmEnviarClient frmEnviarClient = new frmEnviarClient();
							frmEnviarClient.MultiRep = true;
							// The dialog reads the final board type from _rep, so ModeloFim must
							// be set before it opens.
							this._rep.ModeloFim = _tipoPlacaFim;
							retornoFormulario = frmEnviarClient.ShowDialog(this._rep, 4, "E", this.Text);
							this.Cursor = Cursors.Arrow;
							// The process flag is set before the nested retrieval call, so
							// btnRecuperar_Click sees a process other than NenhumProcesso and
							// skips its own result display.
							_tipoProcessoTemplatesServico = ProcessoTemplates.ApagarTemplates;
							if (retornoFormulario == (Int32)EnumRetornoMensagem.TransferenciaConcluida)
							{
								// A 2 second wait comes before the refresh; the import handler
								// waits 3 seconds at the same step.
								System.Threading.Thread.Sleep(2000);
								// The retrieval handler repeats the key and in-use checks and, on
								// the server route, opens its own "A" transfer dialog before
								// reloading both grids.
								btnRecuperar_Click(this, e);
								// The count runs over the list captured before the refresh: the
								// retrieval rebinds the grid to a new list, so this reflects the
								// selections made before sending.
								_contadorUsuarioExluido = 0;
								foreach (UsuarioBio usuarioBio in sortableBindingList)
								{
									if (usuarioBio.Selecionado)
									{
										_contadorUsuarioExluido++;
									}
								}
								MostrarResultadoCliente(ProcessoTemplates.ApagarTemplates);
							}
							else
							{
								lblStatus.Text = Properties.Resources.msgFALHA_COMUNICACAO;
								lblStatus.ForeColor = Color.Red;
							}

							// The device is released and the process flag reset, so a later
							// standalone retrieval shows its own result again.
							EnvironmentHelper.LiberarRep(this._rep.RepId);
							_tipoProcessoTemplatesServico = ProcessoTemplates.NenhumProcesso;
							HabilitarBotoes(true);
							this.Cursor = Cursors.Arrow;
							return;
						}
					}
					else
					{
						// This route is the same as the matching-machine route: the device is
						// flagged and the local deletion routine runs.
						EnvironmentHelper.SetarRepEmUso(this._rep.RepId);
						this.ExcluirTemplatesNoRep();
						this.Cursor = Cursors.Arrow;
						return;
					}
				}
                else
                {
                    // Reached when the device-side grid has no users at all, as opposed to users
                    // with none selected.
                    String mensagemNaoSelecionado = Properties.Resources.msgNAO_HA_USUARIOS_NA_GRID;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagemNaoSelecionado, TipoMensagem.Aviso);
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.Cursor = Cursors.Arrow;
                }
			}
            else
            {
				// When the device is flagged in use and the settings are not marked as server, the
				// flag is cleared before the warning, so the next click finds the device free; on
				// a server the flag is kept.
				Bi.Entidade.ColetaAutomatica coletaAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
				if (!coletaAutomatica.Servidor)
				{
					EnvironmentHelper.LiberarRep(this._rep.RepId);
				}
				String mensagem = Properties.Resources.msgREP_EM_USO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.Cursor = Cursors.Arrow;
            }
		}
        /// <summary>
        /// Evento de importação do template
        /// </summary>
        private void btnImportarTemplate_Click(object sender, EventArgs e)
        {
			// Same key gate as deletion: a failed check changes nothing.
			if (!ValidarChaveComunicacao())
				return;
			_ExportarTemplates = false;
            if (!EnvironmentHelper.VerificarRepEmUso(this._rep.RepId))
            {
				// Unlike deletion, the collection settings are read before the grid check, so they
				// are also loaded when the grid turns out empty.
				Bi.Entidade.ColetaAutomatica coletaAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                if (TemUsuarioNaGrid(TipoGrid.Rep))
                {
					// A matching machine name sends the import to the local routine after flagging
					// the device in use; the flag is not cleared in this handler on this route.
					if (EnvironmentHelper.VerifyMachineName(coletaAutomatica.NomeMaquina))
					{
						EnvironmentHelper.SetarRepEmUso(this._rep.RepId);
                        ImportarTemplatesDoRep();
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                    if (coletaAutomatica.Servidor)
                    {
                        HabilitarBotoes(false);
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        int qtdSelecionados = 0;

                        SortableBindingList<UsuarioBio> sortableBindingList = ((SortableBindingList<UsuarioBio>)dgvTemplatesNoRep.DataSource);

                        EnvioTemplatesRep envioTemplatesRep = new EnvioTemplatesRep();

                        // As in deletion, the loop stops at the first selected row and only
                        // detects whether a selection exists.
                        foreach (UsuarioBio usuarioBio in sortableBindingList)
                        {
                            if (usuarioBio.Selecionado)
                            {
                                qtdSelecionados++;
                                System.Threading.Thread.Sleep(15);
                                Application.DoEvents();
                                break;
                            }
                        }

                        // With no selection the buttons are restored and nothing is queued.
                        if (qtdSelecionados == 0)
                        {
                            String mensagem = Properties.Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID;
                            frmMensagem frmMensagem = new frmMensagem();
                            SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
                            frmMensagem.ShowDialog(this._mensagem, this);
                            HabilitarBotoes(true);
                            this.Cursor = Cursors.Arrow;
                            return;
                        }
                        //mostra o control de envio para o rep
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        lblStatus.Visible = true;
                        lblStatus.Text = "Preparando templates para Importação";
                        this.Cursor = Cursors.WaitCursor;

                        progBar.BackColor = Color.Gray;
                        progBar.Visible = true;
                        progBar.Minimum = 0;
                        // The bar's range is all rows, while it only advances for selected ones.
                        progBar.Maximum = sortableBindingList.Count;
                        progBar.Value = 0;
                        this.Refresh();

                        //seta os informaões para o envio dos templates
                        foreach (UsuarioBio usuarioBio in sortableBindingList)
                        {
                            if (usuarioBio.Selecionado)
                            {
                                Bi.Entidade.RepBase repBase = this._rep.PesquisarRepPorID(this._rep.RepId);
                                envioTemplatesRep.empregadorID = repBase.EmpregadorId;
                                envioTemplatesRep.Rep = this._rep.RepId;
                                envioTemplatesRep.Cartao = usuarioBio.IdBiometria;
                                envioTemplatesRep.Nome = usuarioBio.Nome;
                                envioTemplatesRep.Senha = usuarioBio.Senha;
                                envioTemplatesRep.Template1 = usuarioBio.Template1;
                                envioTemplatesRep.Template2 = usuarioBio.Template2;
                                envioTemplatesRep.TipoTemplate = usuarioBio.TipoTemplate;
                                envioTemplatesRep.empregadoID = usuarioBio.EmpregadoId;
                                envioTemplatesRep.TemplatesId = usuarioBio.Id;
                                envioTemplatesRep.Enviado = false;
                                // "R" marks the queued rows for import; the dialog below is opened
                                // with the same code.
                                envioTemplatesRep.Acao = "R";
                                this._rep.EnvioRep.InserirTemplatesEnvioREP(envioTemplatesRep);
                                progBar.Value = progBar.Value + 1;
                                progBar.Refresh();
                                System.Threading.Thread.Sleep(15);
                                Application.DoEvents();
                            }
                        }

                        EnvioREP envioRep = new EnvioREP();
                        // A non-zero Rep here means a pending transfer already exists for the
                        // device, which aborts before the dialog.
                        EnvioRep envioReprecupera = envioRep.PesquisarEnvioREPPorRep(this._rep.RepId);
                        int retornoFormulario = (Int32)EnumRetornoMensagem.TransferenciaFalhou;
                        if (envioReprecupera.Rep != 0)
                        {
                            String mensagem = Properties.Resources.msgREP_EM_USO;
                            frmMensagem frmMensagem = new frmMensagem();
                            SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
                            frmMensagem.ShowDialog(this._mensagem, this);
                            retornoFormulario = (Int32)EnumRetornoMensagem.TransferenciaEmAndamento;
                            HabilitarBotoes(true);
                            this.progBar.Visible = false;
                            lblStatus.Text = mensagem;
                            this.Cursor = Cursors.Arrow;
                            return;
                        }
                        else
                        {
                            lblStatus.Text = "Preparação concluída com sucesso";
                            this.progBar.Visible = false;
                            this.Cursor = Cursors.Arrow;
                            //Mostra de envio por cliente
                            frmEnviarClient frmEnviarClient = new frmEnviarClient();
                            frmEnviarClient.MultiRep = true;
                            this._rep.ModeloFim = _tipoPlacaFim;
                            // The dialog is opened with the device, the same fixed argument 4 used
                            // by deletion, action "R" and the form title.
                            retornoFormulario = frmEnviarClient.ShowDialog(this._rep, 4, "R", this.Text);
                            this.Cursor = Cursors.Arrow;
                            // Set before the nested retrieval so its result display is suppressed
                            // in favour of the import result shown below.
                            _tipoProcessoTemplatesServico = ProcessoTemplates.ImportarTemplates;
                            if (retornoFormulario == (Int32)EnumRetornoMensagem.TransferenciaConcluida)
                            {
                                // A 3 second wait before refreshing, one second longer than the
                                // deletion path.
                                System.Threading.Thread.Sleep(3000);
                                btnRecuperar_Click(this, e);
                                // Counts the selected rows of the pre-refresh list as the number
                                // of successful imports, so 4 selected users give 4 whatever the
                                // device stored.
                                _contadorComSucesso = 0;
                                foreach (UsuarioBio usuarioBio in sortableBindingList)
                                {
                                    if (usuarioBio.Selecionado)
                                    {
                                        _contadorComSucesso++;
                                    }
                                }
                                MostrarResultadoCliente(ProcessoTemplates.ImportarTemplates);
                            }
                            else
                            {
                                lblStatus.Text = Properties.Resources.msgFALHA_COMUNICACAO;
                                lblStatus.ForeColor = Color.Red;
                            }

                            // Release and reset run whether the transfer concluded or failed.
                            EnvironmentHelper.LiberarRep(this._rep.RepId);
                            _tipoProcessoTemplatesServico = ProcessoTemplates.NenhumProcesso;
                            HabilitarBotoes(true);
                            this.Cursor = Cursors.Arrow;
                            return;
                        }
                    }
                    else
                    {
                        // Non-server settings with a different machine name still import locally,
                        // with the device flagged first.
                        EnvironmentHelper.SetarRepEmUso(this._rep.RepId);
                        ImportarTemplatesDoRep();
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
                else
                {
                    String mensagemNaoSelecionado = Properties.Resources.msgNAO_HA_USUARIOS_NA_GRID;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, mensagemNaoSelecionado, TipoMensagem.Aviso);
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.Cursor = Cursors.Arrow;
                }
			}
            else
            {
				Bi.Entidade.ColetaAutomatica coletaAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                // Only a non-server installation clears the in-use flag when the device is found
                // busy.
                if (!coletaAutomatica.Servidor)
                {
                    EnvironmentHelper.LiberarRep(this._rep.RepId);
                }
                String mensagem = Properties.Resources.msgREP_EM_USO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Evento de recuperação do template
        /// </summary>
        private void btnRecuperar_Click(object sender, EventArgs e)
        {
			// Also runs when called from the delete and import handlers, which therefore depend on
			// the key still being valid.
			if (!ValidarChaveComunicacao())
				return;
			_ExportarTemplates = false;
            if (!EnvironmentHelper.VerificarRepEmUso(this._rep.RepId))
            {
				Bi.Entidade.ColetaAutomatica coletaAutomatica = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                // On the local route the export marker is cleared before RecuperarTemplatesDoRep
                // runs.
                if (EnvironmentHelper.VerifyMachineName(coletaAutomatica.NomeMaquina))
                {
                    EnvironmentHelper.SetarRepEmUso(this._rep.RepId);
                    _passouParaExportar = false;
                    RecuperarTemplatesDoRep();
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                // The server route queues nothing and relies on the "A" transfer dialog to fetch
                // the templates.
                if (coletaAutomatica.Servidor)
                {
                    EnvioREP envioRep = new EnvioREP();
                    EnvioRep envioReprecupera = envioRep.PesquisarEnvioREPPorRep(this._rep.RepId);
                    int retornoFormulario = (Int32)EnumRetornoMensagem.TransferenciaFalhou;
                    // A pending send record for the device aborts with the in-use warning; here
                    // the buttons and cursor are left unchanged.
                    if (envioReprecupera.Rep != 0)
                    {
                        String mensagem = Properties.Resources.msgREP_EM_USO;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
                        frmMensagem.ShowDialog(this._mensagem, this);
                        retornoFormulario = (Int32)EnumRetornoMensagem.TransferenciaEmAndamento;
                        return;
                    }
                    else
                    {
                        // The in-use flag is cleared before the dialog opens as well as after it
                        // closes.
                        EnvironmentHelper.LiberarRep(this._rep.RepId);
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        //Mostra de envio por cliente
                        frmEnviarClient frmEnviarClient = new frmEnviarClient();
                        frmEnviarClient.MultiRep = true;
                        this._rep.ModeloFim = _tipoPlacaFim;
                        // This overload also writes a value into _modeloBIO through its out
                        // parameter.
                        retornoFormulario = frmEnviarClient.ShowDialog(this._rep, 4, "A", this.Text, out _modeloBIO);
                        // Buttons are disabled only after the dialog returns and are restored at
                        // the end of this branch whatever the result.
                        HabilitarBotoes(false);
                        if (retornoFormulario == (Int32)EnumRetornoMensagem.TransferenciaConcluida)
                        {
                            // Reloads both grids and returns the new device-side list, which the
                            // count below iterates.
                            SortableBindingList<UsuarioBio> sortableBindingList = AtualizarGridBase_e_Rep();
                            // Only a standalone retrieval shows a result here; when delete or
                            // import call in, the flag names their process and they report their
                            // own counts.
                            if (_tipoProcessoTemplatesServico == ProcessoTemplates.NenhumProcesso)
                            {
                                // Counts every row of the refreshed list, selected or not, so a
                                // device returning 25 templates reports 25.
                                _contadorUsuarioRecuperado = 0;
                                foreach (UsuarioBio usuarioBio in sortableBindingList)
                                {
                                    _contadorUsuarioRecuperado++;
                                }
								MostrarResultadoCliente(ProcessoTemplates.NenhumProcesso);
                            }
                        }
                        else
                        {
                            lblStatus.Text = Properties.Resources.msgFALHA_COMUNICACAO;
                            lblStatus.ForeColor = Color.Red;
                        }
                        EnvironmentHelper.LiberarRep(this._rep.RepId);
                        HabilitarBotoes(true);
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
                else
                {
                    EnvironmentHelper.SetarRepEmUso(this._rep.RepId);
                    _passouParaExportar = false;
                    RecuperarTemplatesDoRep();
                    this.Cursor = Cursors.Arrow;
                    return;
                }
            }
            else
            {
                // In this in-use branch nothing is released and the cursor is not reset, unlike
                // the other two handlers.
                String mensagem = Properties.Resources.msgREP_EM_USO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso);
                frmMensagem.ShowDialog(this._mensagem, this);
            }
        }
        /// <summary>
        /// Atualiza a grid do Rep e da base de dados
        /// </summary>
        private SortableBindingList<UsuarioBio> AtualizarGridBase_e_Rep()
        {
            SortableBindingList<UsuarioBio> usuarioBios = null;
            // These terminal families load through the "Plus" query, whose third argument is true
            // for InnerPonto4 terminals or when _isRepV5 is set; all other types use the plain
            // query.
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                usuarioBios = _rep.EnvioRep.PesquisarTemplatesNoRepPlus(_rep.RepId, 1, UIValidacoes.isInnerPonto4(_rep.TipoTerminalId) || _isRepV5);
            else
                usuarioBios = _rep.EnvioRep.PesquisarTemplatesNoRep(_rep.RepId, 1);
            // Turning off column generation before binding keeps only the columns already defined
            // on the grid.
            dgvTemplatesNoRep.AutoGenerateColumns = false;
            dgvTemplatesNoRep.DataSource = usuarioBios;
            dgvTemplatesNoRep.Refresh();
            // The database-side grid is reloaded too, so both grids show the state after the
            // transfer.
            AtualizarGridBase();
            // Returns the same list that was bound, which lets the retrieval handler count the
            // device's templates.
            return usuarioBios;
        }
        /// <summary>
        /// Atualiza informação na Grid de usuário da Base
        /// </summary>
        private void AtualizarGridBase()
        {
            // _tipoPlacaFim picks the loader: 0 uses the default query, 2 the Sagem one, and every
            // other value, such as 1 or 3, the Cama one.
            if (_tipoPlacaFim == 0)
                CarregarGridUsuariosDoBancoDados();
            else if (_tipoPlacaFim == 2)
                CarregarGridUsuariosDoBancoDadosSagem();
            else
            {
                CarregarGridUsuariosDoBancoDadosCama();
            }
        }

        #endregion
	}
}
