/*
 * Backs the main multi-employer window. It deletes a file with confirmation, opens the
 * communication, recovery, configuration and search dialogs, rotates tips, filters the printer
 * grid by group and fits the layout to the screen. Many handlers call
 * HabilitarTimersFrmMain(false) before a modal dialog and HabilitarTimersFrmMain(true) after it
 * closes, so the collection, printer-status and multi-manager timers and their background work are
 * halted in between. User messages all go through the shared _mensagem object: SetarMensagem fills
 * it and a new frmMensagem shows it, so the fill has to come right before each ShowDialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using MessageBox = System.Windows.Forms.MessageBox;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas.Mensagens;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
		/// <summary>
		/// Deletes _arquivoEnt after the user confirms. If automatic or scheduled collection is
		/// enabled and UltimoArquivoRep reports true for this file, a second confirmation is
		/// required first. Accepting it switches both kinds of collection off and saves that.
		/// Declining it ends the method and the file stays. After ExcluirArquivo succeeds, the
		/// method shows a completion message and refreshes the file list, the file grid and the AFD
		/// data.
		/// </summary>
		private void AvisarExclusaoArquivo()
		{
			frmMensagem fMens = new frmMensagem();
			// The warning text takes the file's LocalBilhete location as its placeholder value.
			string mensagemStatus = string.Format(Resources.msgAVISO_EXCLUIR_ARQUIVO, _arquivoEnt.LocalBilhete);
			SetarMensagem(Text, mensagemStatus, TipoMensagem.Confirmacao, null);
			// ShowDialog reads the _mensagem that SetarMensagem just filled, so these two calls
			// must stay together and in this order.
			DialogResult opcao = fMens.ShowDialog(_mensagem, this);

			if (opcao.Equals(DialogResult.Yes))
			{
				// Update repaints any invalidated parts of the form before the database lookups
				// below run.
				Update();
				Bi.Entidade.ColetaAutomatica coleta = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
				// The last-file check only matters when at least one collection mode is on. With
				// both off, the code goes straight to deletion.
				if (coleta.ColetaAutoHabilitada || coleta.ColetaProgHabilitada)
				{
					ArquivoBilhete arqBilh = new ArquivoBilhete();
					// A true result here is what triggers the extra confirmation and the disabling
					// of collection.
					if (arqBilh.UltimoArquivoRep(_arquivoEnt, CommandType.Text))
					{
						fMens = new frmMensagem();
						mensagemStatus = string.Format(Resources.msgAVISO_EXCLUIR_ULTIMO_ARQUIVO_DE_UM_REP, Environment.NewLine);
						SetarMensagem(Text, mensagemStatus, TipoMensagem.Confirmacao, null);
						opcao = fMens.ShowDialog(_mensagem, this);

						if (opcao.Equals(DialogResult.Yes))
						{
							// Both flags are cleared and saved through AlterarColetaAutomatica.
							// The icon expression below then evaluates to false, so the collection
							// icon is hidden.
							coleta.ColetaProgHabilitada = false;
							coleta.ColetaAutoHabilitada = false;
							Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(coleta);
							picColetaAuto.Visible = coleta.ColetaAutoHabilitada || coleta.ColetaProgHabilitada;
						}
						else
						{
							// Declining the second prompt ends the whole operation: no deletion
							// and no refresh.
							return;
						}
					}
				}

				// This point is reached when collection was off, when the file was not the last
				// for its REP, or when the user agreed to disable collection. Only a true result
				// from ExcluirArquivo leads to the message and the refresh.
				if (ExcluirArquivo())
				{
					mensagemStatus = Resources.msgAVISO_EXCLUSAO_REALIZADA;
					fMens = new frmMensagem();
					SetarMensagem(Text, mensagemStatus, TipoMensagem.Concluido, null);
					fMens.ShowDialog(_mensagem, this);
					// The list is reloaded first, then the grid is filled and the AFD data is
					// updated.
					AtualizarListaArquivo();
					PreencherGridArquivo();
					MultiGerenciadorBI.AtualizarArquivoAFD();
				}
			}
		}

        /// <summary>
        /// Opens the recovery form only when GerenciarPrivilegioComunicacao grants
        /// PermitirRecuperarRepMultiGerenciador. Unlike most dialogs here, the timers are not
        /// paused around it.
        /// </summary>
        private void Recuperar()
        {
            if (GerenciarPrivilegioComunicacao(ReceberUsuario.PermitirRecuperarRepMultiGerenciador, true))
            {
                var frmRecuperar = new frmRecuperarMulti();
                frmRecuperar.ShowDialog();
            }
        }

        /// <summary>
        /// Opens frmComunicRep for the given communication type after two guards. At least one REP
        /// must be registered per employer. For ColetaAFD, PermissaoColeta must also return true,
        /// or a warning is shown. The same PermitirRecuperarRepMultiGerenciador flag used by
        /// Recuperar gates every communication type.
        /// </summary>
        private void MostrarComunicacao(TipoComunicacao tipoComunicacao)
        {
            if (!VerificarPelosMenosUmRepCadastradoPorEmpregador()) return;


            // Verificar Permissão para o botão Coletar dados AFD
            if (tipoComunicacao == TipoComunicacao.ColetaAFD
                && !Bi.Dominio.ColetaAutomatica.PermissaoColeta())
            {
                // This early return happens before the timers are paused, so there is nothing to
                // resume.
                string mensagemStatus = Resources.msgSEM_PERMISSAO_COLETA;
                frmMensagem fMens = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                fMens.ShowDialog(_mensagem, this);
                return;
            }

            // Pausing here also aborts any collection, printer-status check and AFD worker already
            // running before the dialog opens.
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioComunicacao(ReceberUsuario.PermitirRecuperarRepMultiGerenciador, true))
            {
                // The company-name label text is passed to the dialog as its login argument, along
                // with _empregadorId and _listaRep.
                var login = lblTxtRazaoSocial.Text;
                var fMostrarDados = new frmComunicRep();
				
                fMostrarDados.ShowDialog(tipoComunicacao, this, _empregadorId, login, _listaRep);
            }

			// Timers resume even when the privilege check fails, so each pause here is matched by
			// one resume.
			HabilitarTimersFrmMain(true);
		}

        /// <summary>
        /// Sets all background activity of the form on or off. It is not nested: one call with true
        /// restarts everything even after several calls with false. Turning on starts timerColeta,
        /// timerStatusImpressoras and timerMultiGerenciador and stops the two "Travada" timers.
        /// Turning off stops all five timers, aborts collection and printer-status checking and
        /// asks BWorkerArquivosAFD to cancel. _timersHabilitados records which state was set last.
        /// </summary>
        private void HabilitarTimersFrmMain(Boolean habilita)
        {
            if (habilita)
            {
                // The last-collection timestamp is reset to the resume moment, so any interval
                // measured from _dtUltimaColeta starts again from here.
                _dtUltimaColeta = DateTime.Now;

                _timersHabilitados = true;
                timerColeta.Start();
                timerStatusImpressoras.Start();
                // The two "Travada" timers are stopped in both branches; this method never starts
                // them.
                timerColetaTravada.Stop();
                timerStatusImpressorasTravada.Stop();
                timerMultiGerenciador.Start();
            }
            else
            {
                _timersHabilitados = false;
                timerColeta.Stop();
                timerStatusImpressorasTravada.Stop();
                timerColetaTravada.Stop();
                timerStatusImpressoras.Stop();
                Bi.Dominio.ColetaAutomatica.AbortarColeta();
                StatusImpressoras.AbortarVerificacaoStatus();
                // CancelAsync only sets a cancellation request. The worker ends when its own code
                // checks CancellationPending, so it may still be running when this method returns.
                BWorkerArquivosAFD.CancelAsync();
                timerMultiGerenciador.Stop();
            }
        }

        /// <summary>
        /// Shown modeless, so every call opens another instance of the About window.
        /// </summary>
        private void MostrarSobre()
        {
            var frmSobre = new frmSobre();
            frmSobre.Show();
        }

        /// <summary>
        /// Overwrites all four fields of the shared _mensagem. Callers pass the form's Text as the
        /// title and null as detail except for errors. In the error handlers the errCONSULTAR text
        /// goes in as the status and the formatted exception text goes in as the detail.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Fills the _pic array at positions given by the Imagens enum values cast to int. The
        /// array must have a slot for the largest of these eight values.
        /// </summary>
        private void SetarPictureBox()
        {
            _pic[(int)Imagens.Relogio] = picRelogio;
            _pic[(int)Imagens.Column] = picColetarDados;
            _pic[(int)Imagens.Key] = picEnviarConfiguracoes;
            _pic[(int)Imagens.Logo] = picLogo;
            _pic[(int)Imagens.Aviso] = picAviso;
            _pic[(int)Imagens.Aviso1] = picAviso1;
            _pic[(int)Imagens.Aviso2] = picAviso2;
            _pic[(int)Imagens.Aviso4] = picAviso4;
        }

        /// <summary>
        /// The change-password menu item is enabled only when _temOperador is true, and disabled
        /// otherwise.
        /// </summary>
        private void DesativarEventos()
        {
            if (!_temOperador)
            {
                subMnAlterarSenha.Enabled = false;
            }
            else
            {
                subMnAlterarSenha.Enabled = true;
            }
        }

        /// <summary>
        /// Starts an external browser process with a fixed address. Any failure goes to the
        /// "Politica Ui" exception policy. The exception is rethrown if the policy asks for it;
        /// otherwise it is shown in an error dialog.
        /// </summary>
        private void ChamarSiteBrimeNo()
        {
            try
            {
                System.Diagnostics.Process.Start("IExplore", "http://www.fabricante.example");
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    // The bare throw keeps the original stack trace of the exception.
                    throw;
                }
                var titulo = Resources.errCONSULTAR;
                var mensagem = string.Format(Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message);

                var fMens = new frmMensagem();

                SetarMensagem(Text, titulo, TipoMensagem.Erro, mensagem);
                fMens.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Shows the tip at _indexDicas and then advances the index, going back to zero after the
        /// last tip. For example, with 3 tips and index 2, the third tip is shown and the index
        /// becomes 3, which is at least 3, so it resets to 0. An out-of-range index is handled by
        /// the catch block below.
        /// </summary>
        private void CarregarDicas()
        {
            try
            {
                var qtDicas = _lstDicas.Count;
                txtInformativo01.Text = _lstDicas[_indexDicas].Descricao;

                _indexDicas++;
                if (_indexDicas >= qtDicas)
                {
                    _indexDicas = 0;
                }
            }
            catch (Exception ex)
            {
                // Same policy-driven handling as ChamarSiteBrimeNo: rethrow when the policy says
                // so, otherwise an error dialog with ex.Message as the detail.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                var titulo = Resources.errCONSULTAR;
                var mensagem = string.Format(Resources.errACONTECEU_UM_ERRO_1,
                    ex.Message);

                var fMens = new frmMensagem();

                SetarMensagem(Text, titulo, TipoMensagem.Erro, mensagem);
                fMens.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Opens the biometric communication only when an employer is selected and RepBase says
        /// that employer has a BIO REP. No selection, or no BIO REP, shows the same warning.
        /// </summary>
        private void btnBackupDigitais_Click(object sender, EventArgs e)
        {
            // SelectedItem is cast directly, so the combo box items must be Empregador objects;
            // null is kept and checked below.
            var empregador = (Empregador)cboMainEmpregador.SelectedItem;
            var fMens = new frmMensagem();

            if (empregador != null && RepBase.EmpregadorPossuiRepBIO(empregador.EmpregadorId, CommandType.Text))
            {
                MostrarComunicacao(TipoComunicacao.Biometrica);
            }
            else
            {
                var mensagemStatus = Resources.msgEMPREGADOR_NAO_POSSUI_REP_BIO;
                fMens = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                fMens.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Opens the employee search for the selected employer with the timers paused. Without a
        /// selection it warns, resumes the timers and returns early. After the dialog closes, the
        /// employee list and grid are reloaded before the timers resume.
        /// </summary>
        private void btnPesquisarEmpregado_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);
            var empregador = (Empregador)cboMainEmpregador.SelectedItem;
            if (empregador != null)
            {
                var fMostrarDados = new frmPesquisaEmpregado(empregador, _temOperador);
                fMostrarDados.ShowDialog();
            }
            else
            {
                var mensagemStatus = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_PESQUISA_EMPREGADO;
                var fMens = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Aviso, null);
                fMens.ShowDialog(_mensagem, this);
                HabilitarTimersFrmMain(true);
                return;
            }

            // Reload happens only on the path where the search dialog was shown.
            AtualizarListaEmpregado();
            PreencherGridEmpregados();

            HabilitarTimersFrmMain(true);
        }

        private void cadastroDígitaisHamsterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmHamster = new frmCadastroHamster();

        }

        /// <summary>
        /// Minimizing hides the window and shows the tray balloon, with 10000 milliseconds passed
        /// as the timeout. The form stays alive in the tray.
        /// </summary>
        private void frmMainMulti_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
                notificacaoGerenciadorREP.ShowBalloonTip(10000);
            }
        }

        /// <summary>
        /// Double-clicking the tray icon reverses the minimize hide: the form is shown and restored
        /// to normal size.
        /// </summary>
        private void notificacaoGerenciadorREP_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The "collection enabled" label is visible only while the mouse is over the collection
        /// icon; MouseLeave below hides it.
        /// </summary>
        private void picColetaAuto_MouseEnter(object sender, EventArgs e)
        {
            lblColetaAutoHabilitada.Visible = true;
        }

        private void picColetaAuto_MouseLeave(object sender, EventArgs e)
        {
            lblColetaAutoHabilitada.Visible = false;
        }

        /// <summary>
        /// Switches to the tab page whose key is "tbpColetaAuto". The key must match that page's
        /// Name.
        /// </summary>
        private void picColetaAuto_Click(object sender, EventArgs e)
        {
            tabConfiguracao.SelectedTab = tabConfiguracao.TabPages["tbpColetaAuto"];
            tabConfiguracao.Refresh();
        }

        /// <summary>
        /// Opens the collection setup behind the PermitirConfigurarBackupBD permission. Whether or
        /// not it opened, the collection settings are read again so the icon shows only when
        /// automatic or scheduled collection is on.
        /// </summary>
        private void btnConfigColeta_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioAcessoMenu(ReceberUsuario.PermitirConfigurarBackupBD))
            {
                var fMostrarDados = new frmColetaCadastro();
                fMostrarDados.ShowDialog(this);
            }
            Bi.Entidade.ColetaAutomatica coleta = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
            picColetaAuto.Visible = coleta.ColetaAutoHabilitada || coleta.ColetaProgHabilitada;

            HabilitarTimersFrmMain(true);
        }
        /// <summary>
        /// Backup setup dialog, gated by the same PermitirConfigurarBackupBD flag, with timers
        /// paused around it.
        /// </summary>
        private void configurarBackupDeBaseDeDadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioAcessoMenu(ReceberUsuario.PermitirConfigurarBackupBD))
            {
                var frmBkpBase = new frmBkpBaseCadastro();
                frmBkpBase.ShowDialog(this);
            }

            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// F1 opens help without pausing the timers. KeyUp from focused child controls reaches the
        /// form only when KeyPreview is set.
        /// </summary>
        private void frmMainMulti_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Ferramentas.Outros.HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Unlike the F1 path, the menu entry pauses the timers while help is opening.
        /// </summary>
        private void ajudaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            Ferramentas.Outros.HelpClass.MostrarHelp(this);

            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// No privilege check here. After the dialog closes, the collection settings are read again
        /// to update the icon, as in btnConfigColeta_Click.
        /// </summary>
        private void seniorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            var frmConfigSenior = new Senior.frmConfigSenior();
            frmConfigSenior.ShowDialog();

            Bi.Entidade.ColetaAutomatica coleta = Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
            picColetaAuto.Visible = coleta.ColetaAutoHabilitada || coleta.ColetaProgHabilitada;

            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// After the database setup dialog, frmMainMulti_Load runs again whenever permission was
        /// granted, even if nothing was changed, before the timers resume.
        /// </summary>
        private void configurarSqlServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioAcessoMenu(ReceberUsuario.PermitirConfigurarBaseDados))
            {
                var frmConfigDB = new frmConfigDB();
                frmConfigDB.ShowDialog(Framework.Core.ConfigBD_BI.LerArquivoIni());

                // Lê o arquivo de configuração novamente se foi alterado a forma
                // de acesso a base de dados
                frmMainMulti_Load(sender, e);
            }

            HabilitarTimersFrmMain(true);

        }

        /// <summary>
        /// Same sequence as the database setup: permission check, dialog with the current ini
        /// settings, load handler run again, timers resumed.
        /// </summary>
        private void migrarBaseAccessParaSqlServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioAcessoMenu(ReceberUsuario.PermitirConfigurarBaseDados))
            {
                var frmMigra = new frmMigraAccessSqlServer();
                frmMigra.ShowDialog(Framework.Core.ConfigBD_BI.LerArquivoIni());

                // Lê o arquivo de configuração novamente se foi alterado a forma
                // de acesso a base de dados
                frmMainMulti_Load(sender, e);
            }

            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// Opens group registration for _empregadorId. The timers are resumed on both the
        /// early-exit path and the normal path, since each return must undo the pause.
        /// </summary>
        private void gruposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // NaoExisteEmpregadorCadastrado is given the grupoRep association kind, and a true
            // result ends the handler.
            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.grupoRep)) { HabilitarTimersFrmMain(true); return; }
            if (GerenciarPrivilegioAcessoMenu(ReceberUsuario.PermitirConfigurarBackupBD))
            {
                var frmPapel = new frmCadastroGrupoRep();
                frmPapel.ShowDialog(true, this, _empregadorId);
            }
            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// Two guards in order: an employer must exist for the group-employee association, and then
        /// at least one group must exist for _empregadorId. Either failure resumes the timers and
        /// returns.
        /// </summary>
        private void empregadoXGrupoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);
            
            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.grupoRepXempregado)) { HabilitarTimersFrmMain(true); return; }

            if (NaoExisteGrupoCadastrado(_empregadorId)) { HabilitarTimersFrmMain(true); return; }
            if (GerenciarPrivilegioAcessoMenu(ReceberUsuario.PermitirConfigurarBackupBD))
            {
                var frmAssocGrupo = new frmAssociacaoEmpregadoGrupo();
                frmAssocGrupo.ShowDialog(_empregadorId);
            }
            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// Advanced REP network settings use the shared communication path, with its guards and
        /// timer pause.
        /// </summary>
        private void configuraçõesDeRedeAvançadasRepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.ConfigRepClient);
        }

        /// <summary>
        /// Picks the layout when the form is first shown. A primary monitor shorter than 700 pixels
        /// gets the smaller layout: a height of 600 selects it, while 768 selects the larger one.
        /// The group filter box is visible only when the registry setting UTILIZA_GRUPOS is on.
        /// </summary>
        private void frmMainMulti_Shown(object sender, EventArgs e)
        {
            if (SystemInformation.PrimaryMonitorSize.Height < 700)
                AjustaFrmMainMulti900x600();
            else
                AjustaFrmMainMulti1024x768();

            if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                grbFiltroPapel.Visible = true;
            else
                grbFiltroPapel.Visible = false;
        }

        /// <summary>
        /// Absolute pixel layout for screens at least 700 pixels tall, with an outer form size of
        /// 896 by 728. Every control placed here is also placed in AjustaFrmMainMulti900x600. A
        /// control added to one method needs a matching entry in the other, or it keeps its
        /// designer position in one layout.
        /// </summary>
        private void AjustaFrmMainMulti1024x768()
        {
            Size = new Size(896, 728);
            panelMain.Location = new Point(9, 60);
            panelMain.Size = new Size(869, 624);
            picColetaAuto.Location = new Point(867, 0);
            lblColetaAutoHabilitada.Location = new Point(688, 35);

            tabConfiguracao.Size = new Size(855, 617);

            // Aba Geral --------------------------
            tabGeral.Size = new Size(847, 588);
            //Painel Esquerdo
            grpIdentificacao.Size = new Size(572, 573);
            // Employer labels sit at x 20 with their values at x 150, rows about 33 pixels apart
            // from y 53.
            grbEmpregador.Location = new Point(23, 28);
            grbEmpregador.Size = new Size(535, 216);
            lblEmpregadorDesc.Location = new Point(20, 53);
            lblEmpregador.Location = new Point(150, 53);
            lblRazaoSocial.Location = new Point(20, 88);
            lblTxtRazaoSocial.Location = new Point(150, 88);
            lblCnpj.Location = new Point(20, 121);
            lblTxtCnpj.Location = new Point(150, 121);
            lblCei.Location = new Point(20, 154);
            lblTxtCei.Location = new Point(150, 154);
            lblTitulo01.Location = new Point(8, 272);
            linha01.Location = new Point(11, 304);
            linha01.Size = new Size(547, 1);
            lblUtilizeAtalhos.Location = new Point(9, 321);
            // Each shortcut icon sits at x 197 with its label 51 pixels to the right and 16 pixels
            // lower; the rows are about 68 pixels apart.
            picRelogio.Location = new Point(197, 360);
            lblRelogio.Location = new Point(248, 376);
            picEnviarConfiguracoes.Location = new Point(197, 428);
            lblEnviarConfiguracoes.Location = new Point(248, 444);
            picColetarDados.Location = new Point(197, 495);
            lblColetar.Location = new Point(248, 510);
            // Painel Direito
            grbInformacoes.Location = new Point(585, 6);
            grbInformacoes.Size = new Size(256, 572);
            lblTitulo02.Location = new Point(6, 244);
            linha02.Location = new Point(10, 270);
            txtInformativo02.Location = new Point(10, 275);
            linkBrimeNo.Location = new Point(13, 330);
            picLogo.Location = new Point(160, 487);

            // Aba Controle Acesso -------------------
            lblTituloControleAcesso.Location = new Point(5, 5);
            linhaControleAcesso.Location = new Point(5, 24);
            grbListaAcesso.Location = new Point(8, 45);
            grbListaAcesso.Size = new Size(830, 455);
            dgvListaAcesso.Location = new Point(12, 25);
            dgvListaAcesso.Size = new Size(806, 373);
            btnPesquisarEmpregado.Location = new Point(600, 417);
            btnIncluirListaAcesso.Location = new Point(712, 417);
            lblAtualizandoUsuarios.Location = new Point(17, 515);

            // Aba Múltiplos REP
            lblTituloRep.Location = new Point(5, 5);
            linhaRep.Location = new Point(5, 24);
            grbRep.Location = new Point(8, 59);
            grbRep.Size = new Size(835, 446);
            dgvRep.Location = new Point(13, 25);
            dgvRep.Size = new Size(806, 372);
            btnIncluirRep.Location = new Point(713, 410);

            // Aba Gerencial arquivo
            lblTituloArquivo.Location = new Point(3, 7);
            linhaArquivo.Location = new Point(5, 24);
            grbArquivo.Location = new Point(25, 47);
            grbArquivo.Size = new Size(792, 462);
            dgvArquivo.Location = new Point(18, 22);
            dgvArquivo.Size = new Size(768, 355);
            lblConteudoAFD1.Location = new Point(28, 391);
            lblConteudoAFD2.Location = new Point(23, 407);
            lblObsArquivos.Location = new Point(28, 438);
            btnIncluirArquivo.Location = new Point(678, 407);

            // Aba Biometria
            lblTituloBio.Location = new Point(5, 5);
            linhaBio.Location = new Point(5, 24);
            grbBackupDigitais.Location = new Point(274, 242);

            // Aba Impressoras
            gbImpressorasRep.Location = new Point(53, 89);
            gbImpressorasRep.Size = new Size(749, 475);
            dgvImpressorasRep.Location = new Point(13, 25);
            dgvImpressorasRep.Size = new Size(727, 441);

            // The group filter box sits above the printer grid box, which starts at y 89 so the
            // two do not overlap.
            grbFiltroPapel.Location = new Point(53, 15);
            grbFiltroPapel.Size = new Size(749, 68);
            lblFiltroGrupo.Location = new Point(10, 31);
            lblFiltroGrupo.Size = new Size(63, 18);
            cboGrupo.Location = new Point(94, 28);
            cboGrupo.Size = new Size(646, 26);

            // Aba Coleta Automática
            gbColetaAuto.Location = new Point(53, 6);
            gbColetaAuto.Size = new Size(749, 571);
            dgvColetaAuto.Location = new Point(13, 25);
            dgvColetaAuto.Size = new Size(727, 506);
            btnConfigColeta.Location = new Point(634, 537);
        }

        /// <summary>
        /// Compact layout for primary monitors under 700 pixels tall, with an outer form size of
        /// 866 by 551. The panel is 855 by 458 and the tab control is 849 by 449, so both fit
        /// inside the smaller form.
        /// </summary>
        private void AjustaFrmMainMulti900x600()
        {
            Size = new Size(866, 551);
            panelMain.Location = new Point(3, 60);
            panelMain.Size = new Size(855, 458);
            picColetaAuto.Location = new Point(841, 0);
            lblColetaAutoHabilitada.Location = new Point(666, 24);

            tabConfiguracao.Size = new Size(849, 449);

            // Aba Geral --------------------------
            tabGeral.Size = new Size(841, 420);
            //Painel Esquerdo
            grpIdentificacao.Size = new Size(586, 408);
            grbEmpregador.Location = new Point(10, 20);
            grbEmpregador.Size = new Size(563, 162);
            lblEmpregadorDesc.Location = new Point(20, 37);
            lblEmpregador.Location = new Point(150, 37);
            lblRazaoSocial.Location = new Point(20, 71);
            lblTxtRazaoSocial.Location = new Point(150, 71);
            lblCnpj.Location = new Point(20, 104);
            lblTxtCnpj.Location = new Point(150, 104);
            lblCei.Location = new Point(20, 137);
            lblTxtCei.Location = new Point(150, 137);
            lblTitulo01.Location = new Point(6, 191);
            linha01.Location = new Point(9, 217);
            linha01.Size = new Size(530, 1);
            lblUtilizeAtalhos.Location = new Point(7, 226);
            // Same icon-to-label offset as the larger layout (51 right, 16 down), but rows about
            // 52 pixels apart so they fit the 408-pixel-high group box.
            picRelogio.Location = new Point(195, 250);
            lblRelogio.Location = new Point(246, 266);
            picEnviarConfiguracoes.Location = new Point(195, 301);
            lblEnviarConfiguracoes.Location = new Point(246, 317);
            picColetarDados.Location = new Point(195, 353);
            lblColetar.Location = new Point(246, 368);
            // Painel Direito
            grbInformacoes.Location = new Point(598, 7);
            grbInformacoes.Size = new Size(237, 408);
            lblTitulo02.Location = new Point(6, 174);
            linha02.Location = new Point(10, 200);
            txtInformativo02.Location = new Point(10, 205);
            linkBrimeNo.Location = new Point(13, 260);
            picLogo.Location = new Point(146, 319);

            // Aba Controle Acesso -------------------
            lblTituloControleAcesso.Location = new Point(5, 5);
            linhaControleAcesso.Location = new Point(5, 24);
            grbListaAcesso.Location = new Point(6, 31);
            grbListaAcesso.Size = new Size(829, 336);
            dgvListaAcesso.Location = new Point(19, 25);
            dgvListaAcesso.Size = new Size(789, 262);
            btnPesquisarEmpregado.Location = new Point(576, 290);
            btnIncluirListaAcesso.Location = new Point(688, 290);
            lblAtualizandoUsuarios.Location = new Point(6, 385);

            // Aba Múltiplos REP
            lblTituloRep.Location = new Point(5, 5);
            linhaRep.Location = new Point(5, 24);
            grbRep.Location = new Point(4, 31);
            grbRep.Size = new Size(833, 341);
            dgvRep.Location = new Point(5, 25);
            dgvRep.Size = new Size(823, 262);
            btnIncluirRep.Location = new Point(709, 293);

            // Aba Gerencial arquivo
            lblTituloArquivo.Location = new Point(3, 7);
            linhaArquivo.Location = new Point(5, 24);
            grbArquivo.Location = new Point(6, 31);
            grbArquivo.Size = new Size(832, 342);
            dgvArquivo.Location = new Point(23, 22);
            dgvArquivo.Size = new Size(783, 218);
            lblConteudoAFD1.Location = new Point(20, 254);
            lblConteudoAFD2.Location = new Point(15, 270);
            lblObsArquivos.Location = new Point(20, 301);
            btnIncluirArquivo.Location = new Point(711, 286);

            // Aba Biometria
            lblTituloBio.Location = new Point(5, 5);
            linhaBio.Location = new Point(5, 24);
            grbBackupDigitais.Location = new Point(266, 158);

            // Aba Impressoras
            gbImpressorasRep.Location = new Point(6, 90);
            gbImpressorasRep.Size = new Size(829, 310);
            dgvImpressorasRep.Location = new Point(13, 23);
            dgvImpressorasRep.Size = new Size(810, 281);

            grbFiltroPapel.Location = new Point(6, 6);
            grbFiltroPapel.Size = new Size(829, 68);
            lblFiltroGrupo.Location = new Point(10, 31);
            lblFiltroGrupo.Size = new Size(63, 18);
            cboGrupo.Location = new Point(94, 28);
            cboGrupo.Size = new Size(729, 26);

            // Aba Coleta Automática
            gbColetaAuto.Location = new Point(3, 6);
            gbColetaAuto.Size = new Size(832, 405);
            dgvColetaAuto.Location = new Point(13, 25);
            dgvColetaAuto.Size = new Size(813, 326);
            btnConfigColeta.Location = new Point(711, 366);
        }

        /// <summary>
        /// Each click on the info text moves on to the next tip in rotation.
        /// </summary>
        private void txtInformativo01_Click(object sender, EventArgs e)
        {
            CarregarDicas();
        }

        /// <summary>
        /// The selected group's grupoID becomes the printer filter value, and then the grid colours
        /// are updated.
        /// </summary>
        private void cboGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            var grupo = (GrupoRep)cboGrupo.SelectedItem;
            _GrupoPapel = grupo.grupoID;
            AtualizaCoresGridPapel();
        }

        /// <summary>
        /// Rebuilds the printer grid from _lstImpressorasCompleta, but only when UTILIZA_GRUPOS is
        /// on. A _GrupoPapel of 0 copies every item. Any other value keeps only items whose
        /// grupoRepId matches. For example, with _GrupoPapel 3 and items in groups 1, 3 and 3, the
        /// grid shows two rows.
        /// </summary>
        private void AplicaFiltroPapel()
        {
            if (RegistrySingleton.Instancia.UTILIZA_GRUPOS)
            {
                dgvImpressorasRep.SuspendLayout();
                // The grid is detached from the list before the list is cleared and refilled, and
                // reattached afterwards. This way it never shows the list while it is being
                // changed.
                dgvImpressorasRep.DataSource = null;
                _lstImpressorasFiltrada.Clear();

                if (_GrupoPapel != 0)
                {
                    dgvImpressorasRep.DataSource = null;
                    _lstImpressorasFiltrada.Clear();

                    foreach (var item in _lstImpressorasCompleta)
                    {
                        if (item.grupoRepId == _GrupoPapel)
                            _lstImpressorasFiltrada.Add(item);
                    }
                }
                else
                {
                    foreach (var item in _lstImpressorasCompleta)
                    {
                        _lstImpressorasFiltrada.Add(item);
                    }
                }

                // With AutoGenerateColumns off, the grid shows only the columns defined on it, not
                // one per property.
                dgvImpressorasRep.AutoGenerateColumns = false;
                dgvImpressorasRep.DataSource = _lstImpressorasFiltrada;
                dgvImpressorasRep.ResumeLayout();
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing from code, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
