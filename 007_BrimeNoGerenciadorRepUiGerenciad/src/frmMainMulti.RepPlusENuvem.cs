/*
 * Part of the main form that keeps the paper-status grids, the pending-update indicators and the
 * cloud file upload in step with the database. Menu handlers open modal dialogs behind privilege
 * and automatic-collection checks. After a dialog closes, they reload employees, employers and
 * REPs in a fixed order. The pending-update state is shared through _listaStatusAtualizacao, and
 * informarPendenciasExistente reads it to drive the red warning label, marshaling through Invoke
 * so it can run off the UI thread. Cloud upload is a chain of one-shot thread-pool timers: each
 * callback schedules the next one, _EnviandoNuvem stops runs from overlapping, and NuvemEsperaServ
 * plus NuvemEsperaServTimer hold back retries after a failed send.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.ServiceProcess;
using BrimeNo.GerenciadorRep.Ferramentas;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using System.Timers;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin 
{
    public partial class frmMainMulti : Form
    {
        /// <summary>
        /// Holds the timer most recently created by IniciarComunicacaoNuvem. Each reschedule
        /// replaces it with a new one-shot timer, and the field keeps the pending timer referenced
        /// until its callback fires.
        /// </summary>
        private System.Threading.Timer _timerComunicacaoNuvem;

        /// <summary>
        /// Rebinds the REP paper-status grid to the entries of dicStatusPapel, filtered by the
        /// selected group. Nothing is rebound unless groups are enabled in the registry settings,
        /// but the message pump still runs either way.
        /// </summary>
        private void AplicaFiltroPapelRep()
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();
            List<ResultadoStatusImpressora> statusAux = new List<ResultadoStatusImpressora>();
            List<ResultadoStatusImpressora> statusImpressoraTempRep = new List<ResultadoStatusImpressora>();
            if (RegistrySingleton.Instancia.UTILIZA_GRUPOS)
            {
                dgvImpressorasRep.SuspendLayout();
                // Clearing the source before rebuilding forces the grid to rebind from scratch, so
                // a list with the same reference but new content still shows its changes.
                dgvImpressorasRep.DataSource = null;//se você faz isso, as rows param de piscar
                try
                {
                    // Copies the dictionary values into a new list, so the grid binds to a
                    // snapshot rather than to the live dictionary.
                    statusAux.AddRange(dicStatusPapel.Values);
                    if (_GrupoPapel != 0)
                    {
                        // A nonzero _GrupoPapel keeps only matching entries; for example, with
                        // group 3, only entries whose grupoRepId is 3 are shown, while 0 shows
                        // every entry.
                        statusImpressoraTempRep = statusAux.FindAll(a => a.grupoRepId == _GrupoPapel);
                        dgvImpressorasRep.DataSource = null;
                    }
                    else
                    {
                        statusImpressoraTempRep = statusAux;
                    }
                    // Columns are defined in the designer, so auto-generation stays off to stop
                    // the bound type's properties from adding extra columns.
                    dgvImpressorasRep.AutoGenerateColumns = false;
                    dgvImpressorasRep.DataSource = statusImpressoraTempRep;                    
                    dgvImpressorasRep.ResumeLayout();                    
                }
                catch { }
            }
            // Lets pending window messages, such as the repaint after rebinding, run before
            // control returns, even when the grouping branch was skipped.
            Application.DoEvents();
            Thread.Sleep(1);
        }

        /// <summary>
        /// Same filtering as AplicaFiltroPapelRep, but it reads dicStatusPapelRepPlus and fills the
        /// REP Plus grid. Both grids share the one _GrupoPapel selection.
        /// </summary>
        private void AplicaFiltroPapelRepPlus()
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();
            List<ResultadoStatusImpressora> statusAux = new List<ResultadoStatusImpressora>();
            List<ResultadoStatusImpressora> statusImpressoraTempRepPlus = new List<ResultadoStatusImpressora>();
            if (RegistrySingleton.Instancia.UTILIZA_GRUPOS)
            {
                dgvImpressorasRepPlus.SuspendLayout();
                dgvImpressorasRepPlus.DataSource = null;//se você faz isso, as rows param de piscar
                try
                {
                    statusAux.AddRange(dicStatusPapelRepPlus.Values);
                    if (_GrupoPapel != 0)
                    {
                        statusImpressoraTempRepPlus = statusAux.FindAll(a => a.grupoRepId == _GrupoPapel);
                        dgvImpressorasRepPlus.DataSource = null;
                    }
                    else
                    {
                        statusImpressoraTempRepPlus = statusAux;
                    }
                    dgvImpressorasRepPlus.AutoGenerateColumns = false;
                    dgvImpressorasRepPlus.DataSource = statusImpressoraTempRepPlus;
                    dgvImpressorasRepPlus.ResumeLayout();
                }
                catch { }
            }
            Application.DoEvents();
            Thread.Sleep(1);
        }      

        /// <summary>
        /// Opens the general settings dialog, then reloads the automatic-collection settings to
        /// decide whether paper status is polled by the timer or refreshed by hand with the button.
        /// </summary>
        private void geraisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.ConfiguracoesGeraisTotal))
            {
                frmConfiguracoesGeraisCadastro cadConfigGerais = new frmConfiguracoesGeraisCadastro();
                cadConfigGerais.ShowDialog();
                //Atualiza o status da impressora
                BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica cc = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                _verificarStatusPapelAutomatico = cc.VerificarStatusPapel;
                // Compares the configured collection machine name with this computer through
                // EnvironmentHelper; the result feeds the visibility rule below.
                bool semColeta = EnvironmentHelper.VerifyMachineName(cc.NomeMaquina);
                // The four terms reduce to "automatic check off, or automatic check on with server
                // mode and semColeta false". For example, with the check on, server on and
                // semColeta false, the button is visible; with the check on and server off, it is
                // hidden.
                bool btnVisivel = _verificarStatusPapelAutomatico && cc.Servidor && !semColeta || !_verificarStatusPapelAutomatico && !cc.Servidor || !_verificarStatusPapelAutomatico && cc.Servidor && semColeta || !_verificarStatusPapelAutomatico && cc.Servidor && !semColeta;
                
                btnAtualizarStatusPapel.Visible = btnVisivel;

                // The button and the timer are mutually exclusive. Whenever the manual button is
                // shown, automatic polling is switched off, so the stored flag becomes the
                // negation of the visibility.
                _verificarStatusPapelAutomatico = !btnVisivel;
                if (_verificarStatusPapelAutomatico)
                {
                    timerStatusImpressoras.Start();
                }
                else
                {
                    timerStatusImpressoras.Stop();
                }
            }
        }

        public void FecharMain()
        {
            this.Close();
        }

        /// <summary>
        /// Starts a manual paper-status check. It hides the notification, clears the grid, and
        /// disables the button with a waiting caption so it can't be clicked twice.
        /// </summary>
        private void btnAtualizarStatusPapel_Click(object sender, EventArgs e)
        {
            notificacaoPapel.Visible = false;
            dgvImpressorasRep.DataSource = null;
            btnAtualizarStatusPapel.Text = "Verificando,Aguarde.....";
            btnAtualizarStatusPapel.Enabled = false;
            // Marks the check as requested by the user before VerificaPapel runs.
            SolicitouBotaoPapel = true;
            // Reloads the collection settings so that VerificaPapel works with the current
            // configuration rather than one cached when the form loaded.
            _coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
            VerificaPapel();
            // Forces an immediate repaint so the disabled button and the cleared grid show before
            // any later processing.
            this.Refresh();    
        }

        private void enviarHorárioDeVerãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.HorarioVerao);
        }

        private void horárioParaGerarArquivoAFDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.ConfiguracoesGeraisTotal))
            {
                frmGerarArquivoPorHorarioCadastro frm = new frmGerarArquivoPorHorarioCadastro();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the employee-base generation dialog for the selected employer. An empty employer
        /// combo passes id 0. This handler differs from the two RB1 import handlers only in the
        /// mode value it passes and in not refreshing anything afterwards.
        /// </summary>
        private void gerarBaseDeDadosRB1RepPlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.GerarBaseDeDados))
            {
                string razaoSocial = lblTxtRazaoSocial.Text;

                frmGeraBaseEmpregados frm = new frmGeraBaseEmpregados();

                int empId = 0;

                if (cboMainEmpregador.Items.Count > 0)
                {
                    empId = ((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId;
                }

                frm.ShowDialog(TipoBotao.Inserir, this, 2, empId);
            }
        }

        /// <summary>
        /// Opens the public-key request dialog for the current employer. The user needs the
        /// base-generation privilege, at least one REP Plus registered for the employer, and either
        /// collection permission or server mode.
        /// </summary>
        private void solicitarChavePublicaRepPlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.GerarBaseDeDados))
            {
                #region Valida a coleta automática habilitada

                // Stops without opening the dialog when the employer has no REP Plus.
                if (!VerificarPelosMenosUmRepPlusCadastradoPorEmpregador()) { return; }

                BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

                // Blocks the operation only when both conditions fail. Having collection
                // permission on this machine, or running in server mode, is enough to continue.
                if ((!(BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PermissaoColeta())) && (!(coletaAutomatica.Servidor)))
                {
                    string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgSEM_PERMISSAO_OPERACAO;
                    frmMensagem frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    return;
                }

                #endregion

                string razaoSocial = lblTxtRazaoSocial.Text;

                frmChavePublica frmChavePublica = new frmChavePublica();
                frmChavePublica.ShowDialog(TipoBotao.Inserir, this, _empregadorId, razaoSocial);
            }
        }

        /// <summary>
        /// Runs the employee-base dialog in import mode, then reloads the employee list and grid
        /// and re-evaluates the pending-update label, since the import can change which employees
        /// need sending.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.GerarBaseDeDados))
            {
                string razaoSocial = lblTxtRazaoSocial.Text;

                frmGeraBaseEmpregados frm = new frmGeraBaseEmpregados();

                int empId = 0;

                if (cboMainEmpregador.Items.Count > 0)
                {
                    empId = ((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId;
                }

                frm.ShowDialog(TipoBotao.Inserir, this, 3, empId);

                AtualizarListaEmpregado();
                PreencherGridEmpregados();

                informarPendenciasExistente();
            }
        }

        /// <summary>
        /// Runs the same import dialog as toolStripMenuItem1_Click but refreshes more afterwards.
        /// It covers collection state, employees, the employer combo, pending updates, the shared
        /// MultiGerenciadorBI caches and the REP list and grid.
        /// </summary>
        private void importarBaseDeDadosRB1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.GerarBaseDeDados))
            {
                string razaoSocial = lblTxtRazaoSocial.Text;

                frmGeraBaseEmpregados frm = new frmGeraBaseEmpregados();

                int empId = 0;

                if (cboMainEmpregador.Items.Count > 0)
                {
                    empId = ((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId;
                }

                frm.ShowDialog(TipoBotao.Inserir, this, 3, empId);

                // The refresh order matters: the employee list is reloaded before its grid is
                // filled, and the employer combo before the REP list that follows.
                verificarColetaHabilitada();
                AtualizarListaEmpregado();
                PreencherGridEmpregados();
                CarregarComboEmpregador();
              
                informarPendenciasExistente();
                MultiGerenciadorBI.AtualizaEmpregador();
                MultiGerenciadorBI.AtualizaEmpregado();
                AtualizarListaRep();
                PreencherGridRep();
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends pending employee changes to the devices. Only Cancel
        /// aborts; any other dialog result goes ahead.
        /// </summary>
        private void btnEnviarAlteracoes_Click(object sender, EventArgs e)
        {
            string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgENVIAR_ALTERACOES_REP_PLUS;
            frmMensagem frmMsg = new frmMensagem();
            SetarMensagem(this.Text, msg, TipoMensagem.Confirmacao, null);
            DialogResult result = frmMsg.ShowDialog(_mensagem, this);
            if (result == DialogResult.Cancel) { return; }            
            MostrarComunicacao(TipoComunicacao.ConfiguracoesEmpregadosAlteracoes);
            // Reloads the pending list after sending, so entries the send has cleared drop out of
            // the grid and the counter.
            AtualizarListaStatusEmpregado();
        }

        /// <summary>
        /// Reloads the pending-update grid for the employer selected in cboMainEmpregador and
        /// writes a singular or plural count label. Database errors go to the exception policies
        /// and are shown in a message dialog.
        /// </summary>
        private void AtualizarListaStatusEmpregado()
        {
            try
            {
                // The short sleep and DoEvents let the UI process queued messages before the
                // database work starts.
                Thread.Sleep(100);
                Application.DoEvents();
                int empId = 0;
                // With no employer selected, the index is -1 and empId stays 0.
                if (cboMainEmpregador.SelectedIndex != -1) { empId = ((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId; }
                BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao statusAtualizacao = new BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao();
                // Invalid status entries for the employer are deleted before the query, so the
                // grid and the count only reflect entries that remain.
                statusAtualizacao.ExluirStatusAtualizacaoInvalido(empId); 
                _listaStatusAtualizacao = statusAtualizacao.PesquisarTodosStatusAtualizacaoNoBD(empId);
                dgvAtualizacoes.AutoGenerateColumns = false;
                dgvAtualizacoes.DataSource = _listaStatusAtualizacao;
                Application.DoEvents();
                if (_listaStatusAtualizacao!=null)
                {
                    // Exactly one entry uses the singular wording; zero or several use the plural,
                    // for example "3 Atualizações pendentes". A null list shows "0 Atualizações
                    // pendentes".
                    if (_listaStatusAtualizacao.Count == 1)
                    {
                        lblQuantidadePendencias.Text = _listaStatusAtualizacao.Count.ToString()
                        + " Atualização pendente"; 
                    }
                    else
                    {
                        lblQuantidadePendencias.Text = _listaStatusAtualizacao.Count.ToString()
                        + " Atualizações pendentes";
                    }
                }
                else
                {
                    lblQuantidadePendencias.Text = "0 Atualizações pendentes";
                }       
                
            }
            catch (Framework.Core.AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalhe = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, detalhe);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides whether the exception propagates. A true result
                // rethrows with the original stack trace, and false falls through to the error
                // dialog.
                bool relanca = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relanca) { throw; }

                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalhe = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, detalhe);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Decides whether the pending-updates warning is shown. It does so when any REP of the
        /// selected employer is not synchronized or any update status entry exists. All control
        /// access goes through Invoke, so the method can be called from a background thread.
        /// </summary>
        private void informarPendenciasExistente()
        {
            int empId = 0;
            try 
            {
                // Reads the selected employer on the UI thread. If Invoke fails, for example
                // before the window handle exists, employer 0 is used.
                empId = (int)this.Invoke(new BuscaEmpregadorSelecionado(BuscarEmpregadoSel));
            }
            catch 
            { 
                empId = 0;
            }

            bool temPendencia = false;
            BrimeNo.GerenciadorRep.Bi.Dominio.RepBase base_rep = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();
            SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.RepBase> repsTemp = base_rep.PesquisarRepsPorEmpregador(empId);
            BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao status = new BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao();
            // This overwrites the shared _listaStatusAtualizacao, which other methods also bind to
            // the updates grid.
            _listaStatusAtualizacao = status.PesquisarTodosStatusAtualizacaoNoBD(empId);
            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase rep in repsTemp)
            {
                // One unsynchronized REP is enough, so the loop stops at the first one found.
                if (!rep.Sincronizado)
                {
                    temPendencia = true;
                    break;
                }
            }

            if (_listaStatusAtualizacao != null)
            {
                if (_listaStatusAtualizacao.Count > 0)
                {
                    temPendencia = true;
                }
            }

            // The label is changed on the UI thread, because this method may be running elsewhere.
            this.Invoke(new AtualizaDemonstracao(AtualizarLabelDemonstracao), new object[] { temPendencia });
        }

        /// <summary>
        /// Called through Invoke from informarPendenciasExistente. It returns the selected
        /// employer's id, or 0 when nothing is selected, the combo is empty or the cast fails.
        /// </summary>
        private int BuscarEmpregadoSel()
        {
            try
            {
                if (cboMainEmpregador.SelectedItem != null && cboMainEmpregador.Items.Count > 0)
                {
                    return ((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Shows the label in bold red with a warning text when mostrar is true, and only hides it
        /// otherwise; the text and styling are reapplied on each call.
        /// </summary>
        private void AtualizarLabelDemonstracao(bool mostrar)
        {
            if (mostrar)
            {
                this.lblDemonstracao.Visible = true;
                this.lblDemonstracao.BackColor = Color.Transparent;
                lblDemonstracao.Text = "Existem atualizações pendentes ";
                lblDemonstracao.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
                lblDemonstracao.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.lblDemonstracao.Visible = false;
            }
        }

        /// <summary>
        /// Deletes update status entries through ExluirStatusAtualizacaoNoBD, which takes no
        /// employer id, unlike the ExluirStatusAtualizacaoInvalido call above. Errors are handled
        /// with the same two-policy pattern as AtualizarListaStatusEmpregado.
        /// </summary>
        private void ExcluirListaStatusEmpregado()
        {
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao statusAtualizacao = new BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao();
                statusAtualizacao.ExluirStatusAtualizacaoNoBD();
            }
            catch (Framework.Core.AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalhe = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, detalhe);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool relanca = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relanca) { throw; }

                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalhe = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, detalhe);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Reloads the pending list, which keys on the employer in cboMainEmpregador rather than on
        /// this combo's own selection.
        /// </summary>
        private void cboRepsAtualizacoes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.AtualizarListaStatusEmpregado();
        }

        private void dgvRep_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            //se a coleta estiver sendo realizada via "Serial", altera para o nome da impressora
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                // Only the newly added rows are visited. For example, RowIndex 4 with RowCount 3
                // covers rows 4, 5 and 6. Column 8 holds the connection type, and for USB
                // connections the value of column 9 replaces what column 2 shows.
                object tipoConexao = dgvRep.Rows[i].Cells[8].Value;
                // Null and DBNull are checked first, because the cast to int would throw on
                // either.
                if (tipoConexao != null && tipoConexao != DBNull.Value && (int)tipoConexao == (int)CTipoConexao.ConexaoUSB)
                {
                    dgvRep.Rows[i].Cells[2].Value = dgvRep.Rows[i].Cells[9].Value;
                }
            }
        }

        /// <summary>
        /// Opens the dialog that receives registrations from the REP. In server mode it must run on
        /// the configured service machine, and it also needs the settings privilege and collection
        /// permission or server mode. Afterwards it runs the same full refresh as the RB1 import.
        /// </summary>
        private void receberCadastrosDoREPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

            if (coletaAutomatica.Servidor)
            {
                // The machine check comes before the privilege check, so a user on another
                // computer gets the service warning even without the privilege.
                if (!EnvironmentHelper.VerifyMachineName(coletaAutomatica.NomeMaquina))
                {
                    string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgRECEBER_CONFIGURACOES_SERVICO;
                    frmMensagem frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    return;
                }
            }

            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.ConfiguracoesGeraisTotal))
            {
                BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica cadColetaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

                if (!(BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PermissaoColeta()) && !(cadColetaAutomatica.Servidor))
                {
                    string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgSEM_PERMISSAO_OPERACAO;
                    frmMensagem frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    return;
                }

                frmReceberConfiguracoes frmReceberConfiguracoes = new frmReceberConfiguracoes();                
                frmReceberConfiguracoes.ShowDialog();                

                verificarColetaHabilitada();
                AtualizarListaEmpregado();
                PreencherGridEmpregados();
                CarregarComboEmpregador();
                informarPendenciasExistente();
                MultiGerenciadorBI.AtualizaEmpregador();
                MultiGerenciadorBI.AtualizaEmpregado();
                AtualizarListaRep();
                PreencherGridRep();
            }
        }

        private void relatórioDeEmpregadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelRelatoriosEmpregados frm = new frmSelRelatoriosEmpregados();
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread, so the service request for paper status doesn't
        /// block the form.
        /// </summary>
        private void bckSolicitaPapelServico_DoWork(object sender, DoWorkEventArgs e)
        {
            SolicitaStatusPapelServico();
        }

        /// <summary>
        /// Runs after DoWork finishes. It deletes already sent EnvioREP records, then loads the
        /// paper status from the database into the form.
        /// </summary>
        private void bckSolicitaPapelServico_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.EnvioREP envio = new BrimeNo.GerenciadorRep.Bi.Dominio.EnvioREP();
            envio.ExcluirEnvioREPEnviados();
            VerificaPapelDaBase();
        }

        private void tabStatusPapel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Grid colors are recomputed only when the second tab (index 1) is selected, since
            // that is the paper-status tab handled here.
            if (tabStatusPapel.SelectedIndex == 1)
            {
                AtualizaCoresGridPapel();
            }
        }

        /// <summary>
        /// Schedules one call to TimerComunicacaoNuvem after ExecEmMili milliseconds. A period of 0
        /// makes the timer fire only once, so each callback must schedule the next.
        /// </summary>
        private void IniciarComunicacaoNuvem(int ExecEmMili)
        {
            try
            {
                System.Threading.Timer thrComunicaNuvem = new System.Threading.Timer(TimerComunicacaoNuvem);
                _timerComunicacaoNuvem = thrComunicaNuvem;
                thrComunicaNuvem.Change(ExecEmMili, 0);
            }
            catch (Exception ex) 
            {
                _EnviandoNuvem = false;
                // If creating the timer throws, the busy flag is cleared and scheduling is tried
                // again with a 20-second delay.
                IniciarComunicacaoNuvem(20000); 
            }            
        }

        /// <summary>
        /// Runs on a thread-pool thread. When at least one cloud communication is configured and no
        /// send is running, it uploads AFD files, refreshes the file grid and schedules the next
        /// run in 20 seconds. Otherwise it checks again in 180 seconds.
        /// </summary>
        private void TimerComunicacaoNuvem(object state)
        {
            if (VerificarPeloMenosUmaComunicacaoNuvem() && !_EnviandoNuvem)
            {
                try
                {
                    // The flag is set before sending so that a timer that fires meanwhile takes
                    // the else branch and doesn't start a second upload.
                    _EnviandoNuvem = true;
                    EnviarAFDNuvem();
                    PreencherGridArquivo();
                }
                catch (Exception ex) { }
                finally
                {
                    // The finally block clears the flag and reschedules, whether the send
                    // succeeded, returned early or threw, so the chain of timers never stops.
                    _EnviandoNuvem = false;
                    IniciarComunicacaoNuvem(20000);
                }
                
            }
            else
            {
                IniciarComunicacaoNuvem(180000);
            }
        }

        /// <summary>
        /// Sends AFD files to the cloud. After a failed send it holds off further attempts until
        /// ColetaAutoIntervaloS seconds have passed since the failure.
        /// </summary>
        private void EnviarAFDNuvem()
        {
            if (NuvemEsperaServ)
            {
                this._coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
                // The collection settings are read again on each waiting tick. For example, with
                // an interval of 300 s and a failure at t=0, the 20-second ticks up to t=280
                // return early, and the tick at t=300 clears the wait and tries again.
                if (DateTime.Now.Subtract(this.NuvemEsperaServTimer).TotalSeconds >= this._coletaAutomatica.ColetaAutoIntervaloS)
                {
                    this.NuvemEsperaServ = false;
                }
                else
                {
                    return;
                }                
            }

            ComunicaTopPonto nuvemTOP = new ComunicaTopPonto();
            // A false result from the upload starts the wait period, stamped with the current
            // time.
            if (!nuvemTOP.EnviarAFDTopPonto())
            {
                NuvemEsperaServ = true;
                NuvemEsperaServTimer = DateTime.Now;
            }
        }

        /// <summary>
        /// Reports whether the database lists any cloud communication. A count of 0 or a failed
        /// query both return false, which makes the timer wait 180 seconds.
        /// </summary>
        private bool VerificarPeloMenosUmaComunicacaoNuvem()
        {
            int quantidadeRep = 0;

            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete rep = new BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete();
                quantidadeRep = rep.VerificarPeloMenosUmaComunicacaoNuvem();
            }
            catch
            {
                return false;
            }

            if (quantidadeRep > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void termosDeUsoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTermoAceite f = new frmTermoAceite();
            f.ShowDialog();
        }

        /// <summary>
        /// For each REP in _listaRep, a duplicate PIS for the employer marks the terminal as not
        /// synchronized and removes that REP's update status entries. Terminals that
        /// UIValidacoes.isInnerPonto4 accepts also lose their status entries with a blank CPF. An
        /// exception ends the loop and is ignored.
        /// </summary>
        private void VerificarPisDuplicadoAtualizacao()
        {
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregado b_Empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

                
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase rep in _listaRep)
                {
                    if (b_Empregado.VerificaPisDuplicadoAtualizacao(rep.RepId, _empregadorId))
                    {                        
                        BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal e_TipoTerminal = new BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal();
                        BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal b_tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                        e_TipoTerminal.RepId = rep.RepId;
                        e_TipoTerminal.Sincronizado = false;
                        b_tipoTerminal.AtualizarSincronizado(e_TipoTerminal);
                        b_Empregado.ExcluirStatusAtualizacaoByRepId(rep.RepId);
                    }
                    if (UIValidacoes.isInnerPonto4(rep.TerminalId))
                    {
                        b_Empregado.ExcluirStatusAtualizacaoCpfEmBranco(rep.RepId);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the AFD generation dialog. In server mode it must run on the service machine, and
        /// it also needs the base-generation privilege and at least one REP for the employer.
        /// </summary>
        private void gerarAfdRepAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

            if (coletaAutomatica.Servidor)
            {
                if (!EnvironmentHelper.VerifyMachineName(coletaAutomatica.NomeMaquina))
                {
                    string msg = "Esta operação deve ser realizada no computador onde está instalado o serviço do Gerenciador.";
                    frmMensagem frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                    return;
                }
            }

            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.GerarBaseDeDados))
            {
                if (!VerificarPelosMenosUmRepCadastradoPorEmpregador()) { return; }

                frmGerarAFDRepA frmGerarAFDRepA = new frmGerarAFDRepA();
                frmGerarAFDRepA.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the employee import for the selected employer and refreshes employees, pending
        /// state and the shared employee cache. With no employers, it shows a warning instead.
        /// </summary>
        private void importarArquivoCompletoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.GerarBaseDeDados))
            {
                frmMensagem frmMsg = new frmMensagem();
                if (cboMainEmpregador.Items.Count > 0)
                {
                    frmImportaEmpregados frmU = new frmImportaEmpregados();
                    Empregador empselecionado = (Empregador)cboMainEmpregador.SelectedItem;
                    frmU.ShowDialog(this, empselecionado);
                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();
                    informarPendenciasExistente();
                    MultiGerenciadorBI.AtualizaEmpregado();
                }
                else
                {
                    string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_IMPORTACAO;
                    frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                }
            }
            // This runs even when the privilege was denied or no employer exists, so the pending
            // grid is reloaded on every path.
            AtualizarListaStatusEmpregado();
        }

        /// <summary>
        /// Same flow as the full import, but it opens the CPF maintenance dialog for the selected
        /// employer.
        /// </summary>
        private void manutençãoCadastroCPFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.PrivilegioCodigo.GerarBaseDeDados))
            {
                frmMensagem frmMsg = new frmMensagem();
                if (cboMainEmpregador.Items.Count > 0)
                {
                    Empregador empselecionado = (Empregador)cboMainEmpregador.SelectedItem;
                    frmAtualizarArqCPF frmU = new frmAtualizarArqCPF();
                    frmU.ShowDialog(empselecionado);
                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();
                    informarPendenciasExistente();
                    MultiGerenciadorBI.AtualizaEmpregado();
                }
                else
                {
                    string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_IMPORTACAO;
                    frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMsg.ShowDialog(_mensagem, this);
                }
            }
            AtualizarListaStatusEmpregado();
        }

        private void enviarFusoHorarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.FusoHorario);
        }

        private void tabRep_Click(object sender, EventArgs e)
        {

        }

        private void dgvRep_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, not when
        /// called from a finalizer; the base form disposes its own resources in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
