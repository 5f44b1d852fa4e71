/*
 * Binds the main form's REP and AFD-file grids, drives deleting a REP or file, and wires menus,
 * buttons, the tray icon and the small-screen layout. The grids are filled from the form lists
 * _listaRep and _listaArquivo. A row is turned into the working entity (_repEnt or _arquivoEnt) by
 * matching the id in its first cell, and the deletion flows then read that entity. So SetarRep or
 * SetarArquivo must run before AvisarExclusaoRep or AvisarExclusaoArquivo. Every popup goes
 * through one shared _mensagem object: SetarMensagem fills it and the next frmMensagem.ShowDialog
 * reads it. Deleting can switch automatic and scheduled collection off, persist that through
 * ColetaAutomatica and hide the picColetaAuto indicator.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca;
using BrimeNo.Framework.Comunicacao;
using ColetaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;
using RegistroAFD = BrimeNo.GerenciadorRep.Bi.Dominio.RegistroAFD;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        /// <summary>
        /// Dá forma de exibição para a tabela de REPs configurados, além de carregar a mesma
        /// </summary>
        private void PreencherGridRep()
        {
            // Any exception raised while copying or binding is routed to the "Politica Ui" policy
            // below instead of escaping to the caller.
            try
            {
                //Só configura quando a lista de REPs NÃO for NULL
                if (_listaRep != null && _listaRep.Count >= 0)
                {
                    // With auto-generation off, the grid keeps only its designer columns bound by
                    // DataPropertyName; otherwise every public property of RepBase would add a
                    // column.
                    dgvRep.AutoGenerateColumns = false;
                    // The grid gets new RepBase objects instead of the entries of _listaRep, so
                    // the shortening of the serial below changes only what is displayed.
                    SortableBindingList<RepBase> dataSource = new SortableBindingList<RepBase>(); //Ordena tabela

                    //Para a montagem da exibição da tabela, adicionando cada um dos REPs que se encontram cadastrados
                    foreach (var rep in _listaRep)
                    {
                        // Only the listed properties are carried over, so any other RepBase
                        // property stays at its default in the displayed row.
                        RepBase repp = new RepBase();
                        repp.RepId = rep.RepId;
                        repp.Desc = rep.Desc;
                        repp.Ip = rep.Ip;
                        repp.TerminalId = rep.TerminalId;
                        repp.Modelo = rep.Modelo;
                        repp.Serial = rep.Serial;
                        repp.ConfiguracaoLeitorCpf = rep.ConfiguracaoLeitorCpf;
                        repp.ConfiguracaoLeitorDataHora = rep.ConfiguracaoLeitorDataHora;
                        repp.TipoConexao = rep.TipoConexao;
                        repp.Host = rep.Host;
                        repp.NomeRep = rep.NomeRep;

                        // The object is added before the serial is shortened, which is why the
                        // change below goes through the last index of dataSource.
                        dataSource.Add(repp);

                        // Only serials of at least 17 characters are cut; null, empty or shorter
                        // serials are shown exactly as stored.
                        if (rep.Serial != null && rep.Serial.Length > 10 && rep.Serial != "" && rep.Serial.Length >= 7 + 10)
                        {
                            // Substring(7, 10) keeps ten characters starting at index 7; for a
                            // 20-character serial that is characters 8 through 17, and the length
                            // test above keeps this from throwing.
                            dataSource[dataSource.Count - 1].Serial = rep.Serial.Substring(7, 10);
                        }
                    }
                    // Rebinding the REP grid also reloads the file list and refills its grid, so
                    // each REP refresh refreshes the file tab too.
                    dgvRep.DataSource = dataSource;
                    AtualizarListaArquivo();
                    PreencherGridArquivo();
                }
            }
            catch (Exception ex)
            {
                // HandleException applies the configured Enterprise Library policy and returns
                // whether the caller must rethrow; the bare throw keeps the original stack trace.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                // The window caption becomes the dialog title, the generic query-error text the
                // status line, and the formatted exception message the error detail.
                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                // SetarMensagem has to run before ShowDialog because the dialog reads the shared
                // _mensagem it just filled.
                SetarMensagem(Text, titulo, TipoMensagem.Erro, mensagem);
                msg.ShowDialog(_mensagem, this);                
            }
        }

        /// <summary>
        /// MÉTODO PARA SELECIONAR O REP DA LINHA INFORMADA
        /// </summary>
        /// <param name="linha"> LINHA A SER USADA DO GRIDVIEW </param>
        private void SetarRep(int linha)
        {
            // The id stays -1 when the first cell holds DBNull; if no REP in _listaRep has the
            // resulting id, _repEnt keeps whatever it held before.
            int idRep = -1;

            // Column 0 must hold the REP id as a boxed int; the unboxing cast fails on any other
            // type.
            if (dgvRep.Rows[linha].Cells[0].Value != DBNull.Value)
            {
                idRep = (int)dgvRep.Rows[linha].Cells[0].Value;
            }


            // Linear search over the loaded list; the first REP with a matching id wins and the
            // loop stops.
            foreach (var rep in _listaRep)
            {
                if (rep.RepId == idRep)
                {
                    _repEnt = rep;
                    // The selected REP is stamped with the current employer id so that the later
                    // delete works against that employer.
                    _repEnt.EmpregadorId = _empregadorId;
                    break;
                }
            }
        }


        /// <summary>
        /// AVISA O USUARIO QUE O REP SERA EXCLUIDO
        /// </summary>
        private void AvisarExclusaoRep()
        {
            // Uses _repEnt, so SetarRep must have chosen the row first; its Desc fills the
            // placeholder in the two resource texts joined by a line break.
            string mensagem;
            frmMensagem msg = new frmMensagem();
            mensagem = String.Format(
                Resources.msgAVISO_EXCLUIR_REP_AFD_EXCLUIDOS +
                "\r\n" +
                Resources.msgAVISO_EXCLUIR_REP, _repEnt.Desc);


            // Only a Yes answer goes on; any other result leaves the REP and the collection
            // settings untouched.
            SetarMensagem(Text, mensagem, TipoMensagem.Confirmacao, null);
            DialogResult resultadoDialogo = msg.ShowDialog(_mensagem, this);

            if (resultadoDialogo.Equals(DialogResult.Yes))
            {
                // Update repaints the form after the confirmation closes, before the deletion work
                // starts.
                Update();
                // Only when ExcluirRep reports success do the confirmation, list reload and
                // collection checks run.
                if (ExcluirRep())
                {
                    mensagem = Resources.msgAVISO_EXCLUSAO_REALIZADA;
                    msg = new frmMensagem();
                    SetarMensagem(Text, mensagem, TipoMensagem.Concluido, null);
                    msg.ShowDialog(_mensagem, this);

                    // The list is reloaded before the grid is refilled, because PreencherGridRep
                    // binds whatever _listaRep holds.
                    AtualizarListaRep();
                    PreencherGridRep();

                    // If no REP remains while collection is on, this warns the user, saves both
                    // collection modes off and hides the indicator.
                    mensagem = VerificaColetaAutoNenhumREP();

                    // The setting is read again from storage, so a disable already saved by the
                    // previous step is picked up here.
                    var coletaAuto = ColetaAutomatica.PesquisarColetaAutomatica();

                    // Deleting any REP while either mode is on switches both modes off, even when
                    // other REPs remain.
                    if (coletaAuto.ColetaAutoHabilitada || coletaAuto.ColetaProgHabilitada)
                    {
                        mensagem = "Você está excluindo um Rep. A coleta automática será desabilitada.";
                        msg = new frmMensagem();
                        SetarMensagem(Text, mensagem, TipoMensagem.Aviso, null);
                        msg.ShowDialog(_mensagem, this);

                        coletaAuto.ColetaProgHabilitada = false;
                        coletaAuto.ColetaAutoHabilitada = false;
                        ColetaAutomatica.AlterarColetaAutomatica(coletaAuto);

                        // The indicator follows the saved flags, so it is hidden after both have
                        // been cleared.
                        picColetaAuto.Visible = coletaAuto.ColetaAutoHabilitada || coletaAuto.ColetaProgHabilitada;
                    }
                    // After any successful delete the multi manager reloads its REP and AFD-file
                    // data, and employee status is refreshed.
                    MultiGerenciadorBI.AtualizaRep();
                    MultiGerenciadorBI.AtualizarArquivoAFD();
                    AtualizarListaStatusEmpregado();
                }
            }
        }
        /// <summary>
        /// VERIFICA SE TEM ALGUM REP CADASTRADO PARA COLETAR AFD
        /// </summary>
        public string VerificaColetaAutoNenhumREP()
        {
            // Returns an empty string when nothing was changed, otherwise the warning text that
            // was shown.
            String retorno = string.Empty;
            // Uses the cached _coletaAutomatica held by the form, not a fresh read from storage.
            if (_coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada)
            {
                Bi.Dominio.RepBase reps = new Bi.Dominio.RepBase();
                // Counts the REPs returned by the domain query rather than _listaRep, so it
                // reflects what is stored after a delete.
                var pesquisarReps = reps.PesquisarReps();
                if (pesquisarReps.Count == 0)
                {
                    retorno = Resources.msgCOLETA_DESABILITADA_NENHUM_REP;
                    frmMensagem msg = new frmMensagem();
                    SetarMensagem(Text, retorno, TipoMensagem.Aviso, null);
                    msg.ShowDialog(_mensagem, this);

                    // Both modes are cleared and saved together, so neither automatic nor
                    // scheduled collection stays on without a REP.
                    _coletaAutomatica.ColetaProgHabilitada = false;
                    _coletaAutomatica.ColetaAutoHabilitada = false;
                    ColetaAutomatica.AlterarColetaAutomatica(_coletaAutomatica);

                    // The indicator is recomputed from the flags just cleared, so it ends up
                    // hidden.
                    picColetaAuto.Visible = _coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada;

                }
            }
            // Callers can compare the result with string.Empty to know whether collection was
            // disabled.
            return retorno;
        }

        /// <summary>
        /// Preenche a tabela, os dgv, daqueles que tenham arquivos cadastrados para geração de AFD
        /// </summary>


        private void PreencherGridArquivo()
        {
            try
            {
                // With cloud export on, each cloud-type entry has LocalBilhete overwritten with
                // the last NSR sent for its REP.
                if (nuvemHabilitada)
                {
                    // The entries of _listaArquivo are changed in place, so the replaced text
                    // stays in the list until it is reloaded and later shows up in the file
                    // deletion prompt.
                    foreach (var item in _listaArquivo)
                    {
                        if (item.tipoExportacao == Constantes.TIPO_ARQUIVO.NUVEM)
                        {
                            // PesquisarUltimoEnvioNuvem is called once per cloud entry, so the
                            // number of lookups grows with the number of such files.
                            item.LocalBilhete = "ÚLTIMO NSR ENVIADO PARA NUVEM: " + RegistroAFD.PesquisarUltimoEnvioNuvem(item.repID);
                        }
                    }
                }
                // Same as the REP grid: only the designer columns are shown.
                dgvArquivo.AutoGenerateColumns = false;
                // Unlike the REP grid, the list itself is bound with no copy, so the LocalBilhete
                // changes above appear in the grid.
                dgvArquivo.DataSource = _listaArquivo;
                // When the registry value ArquivoCustomizado is 1 the third column is hidden; this
                // method never makes it visible again.
                if (RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
                    dgvArquivo.Columns[2].Visible = false;
            }
            catch (Exception ex)
            {
                // Failures from the cloud lookup or the binding go through the same UI exception
                // policy and error dialog as the REP grid.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, mensagem);
                msg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// MÉTODO PARA SELECIONAR O ARQUIVO DA LINHA INFORMADA
        /// </summary>
        /// <param name="linha"> LINHA A SER USADA DO GRIDVIEW </param>
        private void SetarArquivo(int linha)
        {
            // As in SetarRep, a DBNull id gives -1, and if no entry matches, _arquivoEnt keeps its
            // previous value.
            int idArquivo = -1;

            if (dgvArquivo.Rows[linha].Cells[0].Value != DBNull.Value)
            {
                // The first cell must hold the file id as a boxed int.
                idArquivo = (int)dgvArquivo.Rows[linha].Cells[0].Value;
            }


            // First entry with a matching ArquivoBilheteId wins.
            foreach (var arq in _listaArquivo)
            {
                if (arq.ArquivoBilheteId == idArquivo)
                {
                    _arquivoEnt = arq;
                    // The chosen entry is stamped with the current employer id for the delete that
                    // follows.
                    _arquivoEnt.EmpregadorId = _empregadorId;
                    break;
                }
            }
        }

        /// <summary>
        /// AVISA O USUARIO QUE O ARQUIVO SERA EXCLUIDO
        /// </summary>
        private void AvisarExclusaoArquivo()
        {
            string mensagem;
            var msg = new frmMensagem();
            // Needs SetarArquivo first; the prompt shows the entry's LocalBilhete, which for cloud
            // entries is the NSR text set in PreencherGridArquivo.
            mensagem = String.Format(Resources.msgAVISO_EXCLUIR_ARQUIVO, _arquivoEnt.LocalBilhete);

            SetarMensagem(Text, mensagem, TipoMensagem.Confirmacao, null);
            DialogResult resultadoDialogo = msg.ShowDialog(_mensagem, this);

            // Any answer other than Yes cancels with no changes.
            if (resultadoDialogo.Equals(DialogResult.Yes))
            {
                Update();

                // The extra check runs only while automatic or scheduled collection is on.
                var coletaAuto = ColetaAutomatica.PesquisarColetaAutomatica();

                if (coletaAuto.ColetaAutoHabilitada || coletaAuto.ColetaProgHabilitada)
                {
                    var pesquisarUltimoArquivo = new ArquivoBilhete();
                    // When UltimoArquivoRep returns true for this entry, the user must confirm a
                    // second time before the deletion goes ahead.
                    if (pesquisarUltimoArquivo.UltimoArquivoRep(_arquivoEnt))
                    {
                        msg = new frmMensagem();
                        // Environment.NewLine fills the placeholder of the resource text, which
                        // places a line break in the message.
                        mensagem = String.Format(
                            Resources.msgAVISO_EXCLUIR_ULTIMO_ARQUIVO_DE_UM_REP,
                            Environment.NewLine);

                        SetarMensagem(Text, mensagem, TipoMensagem.Confirmacao, null);
                        resultadoDialogo = msg.ShowDialog(_mensagem, this);

                        // Yes saves both collection modes off before the file is deleted.
                        if (resultadoDialogo.Equals(DialogResult.Yes))
                        {
                            coletaAuto.ColetaProgHabilitada = false;
                            coletaAuto.ColetaAutoHabilitada = false;
                            ColetaAutomatica.AlterarColetaAutomatica(coletaAuto);
                            picColetaAuto.Visible = coletaAuto.ColetaAutoHabilitada || coletaAuto.ColetaProgHabilitada;
                        }
                        else
                        {
                            // Refusing the second prompt cancels the deletion entirely, even
                            // though the first prompt was confirmed.
                            return;
                        }
                    }
                }

                // Collection has already been switched off at this point, so it stays off even if
                // ExcluirArquivo returns false.
                if (ExcluirArquivo())
                {
                    mensagem = Resources.msgAVISO_EXCLUSAO_REALIZADA;
                    msg = new frmMensagem();
                    SetarMensagem(Text, mensagem, TipoMensagem.Concluido, null);
                    msg.ShowDialog(_mensagem, this);

                    // Reload the list, rebind the grid and tell the multi manager the AFD-file set
                    // changed.
                    AtualizarListaArquivo();
                    PreencherGridArquivo();
                    MultiGerenciadorBI.AtualizarArquivoAFD();
                }
            }
        }

        /// <summary>
        /// MOSTRA O FORMULARIO PARA QUE SE POSSA FAZER A COMUNICACAO (COLETAR/ENVIAR CONFIGURACOES)
        /// </summary>
        /// <param name="tipoComunicacao">INDICA OS TIPOS DE COMUNICACOES</param>
        private void MostrarComunicacao(TipoComunicacao tipoComunicacao)
        {
            //verifica se tem REP ou REP PLUS cadastrado para liberar a tela de comunicação
            if (tipoComunicacao != TipoComunicacao.ConfiguracoesEmpregadosAlteracoes)
            {
                // Every type except ConfigurationsEmpregadosAlteracoes needs at least one REP for
                // the employer; that one needs a REP PLUS. Each check returns false to stop here.
                if (!VerificarPelosMenosUmRepCadastradoPorEmpregador()) return;
            }
            else //if para verificar se tem REP PLUS cadastrado para liberar a tela de comunicação
            {
                if (!VerificarPelosMenosUmRepPlusCadastradoPorEmpregador()) return;
            }

            // The setting is read fresh so that its Servidor flag is current.
            var coletaAuto = ColetaAutomatica.PesquisarColetaAutomatica();

            // The operation is blocked only when PermissaoColeta is false and this install is not
            // marked as Servidor; either condition alone allows it.
            if (!ColetaAutomatica.PermissaoColeta() && !coletaAuto.Servidor)
            {
                var mensagem = Resources.msgSEM_PERMISSAO_OPERACAO;
                var msg = new frmMensagem();
                SetarMensagem(Text, mensagem, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);
                return;
            }


            // Access is checked against the ColetarAFD menu; if it is refused the form is not
            // opened, yet the status refresh below still runs for Configuracoes.
            if (GerenciarPrivilegioComunicacao((int)MenusSistema.ColetarAFD, true))
            {
                // The company name is taken from the label showing the selected employer, not from
                // the employer entity.
                string razaoSocial = lblTxtRazaoSocial.Text;

                var formComunicacao = new frmComunicRep();
                // The communication form gets the operator CPF, the requested type, this form as
                // owner, the employer id, the company name and the full REP list.
                formComunicacao.ShowDialog( _cpfOperador, tipoComunicacao, this, _empregadorId, razaoSocial, _listaRep );
            }

            // Only the Configuracoes type triggers an employee-status refresh once the form has
            // closed.
            if (tipoComunicacao == TipoComunicacao.Configuracoes)
            {
                AtualizarListaStatusEmpregado();
            }
        }

        /// <summary>
        /// Habilita/desabilita todos os timers utilizados no formulario principal
        /// </summary>
        /// <param name="habilita"> Se habilita/false para desabilita </param>
        private void HabilitarTimersFrmMain(bool habilita)
        {
            // Enabling resets _dtUltimaColeta to now, so the wait before the next automatic
            // collection restarts from the moment the timers resume.
            if (habilita == true)
            {
                //quando trata break e retorno para o form principal reinicia a contagem para nova coleta
                _dtUltimaColeta = DateTime.Now;
                _timersHabilitados = true;
                timerColeta.Start();
                // The printer-status timer is started only when automatic paper checking is on,
                // but it is always stopped in the disable branch.
                if (_verificarStatusPapelAutomatico)
                {
                    timerStatusImpressoras.Start();
                }
                timerMultiGerenciador.Start();
                timerGerarAFDHorario.Start();
            }
            else
            {
                // Disabling stops all four timers and clears _timersHabilitados.
                timerGerarAFDHorario.Stop();
                _timersHabilitados = false;
                timerColeta.Stop();
                timerStatusImpressoras.Stop();
                // CancelAsync only requests cancellation; the AFD worker must check
                // CancellationPending itself, and it throws if WorkerSupportsCancellation is
                // false.
                BWorkerArquivosAFD.CancelAsync();
                timerMultiGerenciador.Stop();
            }
        }

        /// <summary>
        /// Mostra o form sobre a ferramenta de configurações dos REPs
        /// </summary>
        private void MostrarSobre()
        {
            // Shown modally with no owner window.
            var formSobre = new frmSobre();
            formSobre.ShowDialog();
        }

        /// <summary>
        /// MÉTODO PARA SETAR OS ATRIBUTOS PARA MONTAR A MENSAGEM
        /// </summary>
        /// <param name="titulo">Titulo da mensagem, mesmo titulo do form</param>
        /// <param name="mensagemStatus">Mensagem que será apresentada</param>
        /// <param name="tipoMensagem">Tipo de mensagem (Aviso, Erro,...)</param>
        /// <param name="detalheErro">Detalhe do erro (em caso de mensagem de erro)</param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // _mensagem is shared by every dialog in this form, so it holds only the most recent
            // call; detalheErro is null for anything other than errors.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// SETA AS PICTUREBOX PARA INDICAR QUE ESTÃO COM FOCO
        /// </summary>
        private void SetarPictureBox()
        {
            // _pic must have at least five slots; the indexes 0 to 4 set the fixed order the
            // picture boxes take in it.
            _pic[0] = picRelogio;
            _pic[1] = picColetarDados;
            _pic[2] = picEnviarConfiguracoes;
            _pic[3] = picLogo;
            _pic[4] = picAviso;
        }

        /// <summary>
        ///     DESATIVA ALGUNS EVENTOS QUANDO NÃO HÁ OPERADOR
        /// </summary>
        private void DesativarEventos()
        {
            // Without an operator, password change is disabled; otherwise it is enabled again, so
            // calling this after any login change keeps the menu in step.
            if (!_temOperador)
            {
                subMnAlterarSenha.Enabled = false;
                return;
            }
            subMnAlterarSenha.Enabled = true;
        }

        /// <summary>
        ///     Chama a página do site do fabricante
        /// </summary>
        private void ChamarSiteBrimeNo()
        {
            try
            {
                // Starts the IExplore process with a fixed address; a failure to start it goes to
                // the UI exception policy below.
                System.Diagnostics.Process.Start("IExplore", "http://www.fabricante.example");
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, mensagem);
                msg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        ///     DICAS PARA OS OPERADORES
        /// </summary>
        private void CarregarDicas()
        {
            try
            {
                // Shows the current tip and then moves forward, going back to 0 at the end; with
                // three tips the indexes shown run 0, 1, 2, 0.
                int count = _lstDicas.Count;
                // An empty list or an out-of-range _indexDicas makes this indexer throw, and that
                // is handled by the catch below.
                txtInformativo01.Text = _lstDicas[_indexDicas].Descricao;
                _indexDicas++;
                if (_indexDicas >= count)
                {
                    _indexDicas = 0;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string titulo = Resources.errCONSULTAR;
                string mensagem = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem msg = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, mensagem);
                msg.ShowDialog(_mensagem, this);
            }
        }


        /// <summary>
        /// BOTÃO CLICADO QUE MOSTRE O FORM DE COMUNICAÇÃO
        /// </summary>
        private void btnBackupDigitais_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no employer is chosen; the cast itself does not fail on
            // null.
            Empregador empregador = (Empregador)cboMainEmpregador.SelectedItem;
            var msg = new frmMensagem();
            // The null test runs first, so the REP BIO lookup is skipped and the warning shown
            // when nothing is selected.
            if (empregador != null && Bi.Dominio.RepBase.EmpregadorPossuiRepBIO(empregador.EmpregadorId))
            {
                // Goes through MostrarComunicacao, so the REP, permission and privilege checks
                // still apply.
                MostrarComunicacao(TipoComunicacao.Biometrica);
            }
            else
            {
                string mensagem = Resources.msgEMPREGADOR_NAO_POSSUI_REP_BIO;
                msg = new frmMensagem();
                SetarMensagem(Text, mensagem, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// After the search dialog closes, the employee list, grid, pending notices and status are
        /// reloaded, since the dialog may have changed them.
        /// </summary>
        private void btnPesquisarEmpregado_Click(object sender, EventArgs e)
        {
            // The selected employer and the operator flag are handed to the search form.
            var empregador = (Empregador)cboMainEmpregador.SelectedItem;

            if (empregador != null)
            {
                var frmPesquisaEmpregado = new frmPesquisaEmpregado(empregador, _temOperador);
                frmPesquisaEmpregado.ShowDialog();
            }
            else
            {
                string mensagem = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_PESQUISA_EMPREGADO;
                var msg = new frmMensagem();
                SetarMensagem(Text, mensagem, TipoMensagem.Aviso, null);
                msg.ShowDialog(_mensagem, this);
                // Returning here skips the reloads below, since no search was done.
                return;
            }

            AtualizarListaEmpregado();
            PreencherGridEmpregados();
            informarPendenciasExistente();
            AtualizarListaStatusEmpregado();
        }

        private void frmMainMulti_Resize(object sender, EventArgs e)
        {
            // The window hides to the tray only when the EQUIPAMENTO_BRIMENO setting is on;
            // otherwise it minimizes normally.
            if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO && WindowState == FormWindowState.Minimized)
            {
                // Hiding removes the window from the taskbar, and the tray balloon is asked to
                // stay for 10000 ms, which is ten seconds.
                Hide();
                notificacaoGerenciadorREP.ShowBalloonTip(10000);
            }
        }

        /// <summary>
        /// Show comes before restoring the state, so the hidden window comes back at normal size.
        /// </summary>
        private void notificacaoGerenciadorREP_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The label explaining the indicator is visible only while the pointer is over it.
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
        /// Switches to the tab page whose key is "tbpColetaAuto".
        /// </summary>
        private void picColetaAuto_Click(object sender, EventArgs e)
        {
            tabConfiguracao.SelectedTab = tabConfiguracao.TabPages["tbpColetaAuto"];
            tabConfiguracao.Refresh();
        }

        /// <summary>
        /// The setting is always re-read after the form closes or access is refused, so the
        /// indicator follows the saved flags; any exception is swallowed and the indicator then
        /// keeps its old state.
        /// </summary>
        private void btnConfigColeta_Click(object sender, EventArgs e)
        {
            try
            {
                //Exibir formulario de configuração da automatica
                if (GerenciarPrivilegioAcessoMenu((int)MenusSistema.ColetarAFD))
                {
                    var formColeta = new frmColetaCadastro();
                    formColeta.ShowDialog(this);
                }

                Bi.Entidade.ColetaAutomatica coletaAuto = ColetaAutomatica.PesquisarColetaAutomatica();

                picColetaAuto.Visible = coletaAuto.ColetaAutoHabilitada || coletaAuto.ColetaProgHabilitada;
            }
            catch { }
        }

        /// <summary>
        /// The database backup setup uses the same ColetarAFD menu privilege as collection.
        /// </summary>
        private void configurarBackupDeBaseDeDadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu((int)MenusSistema.ColetarAFD))
            {
                var formBkpBaseCadastro = new frmBkpBaseCadastro();
                formBkpBaseCadastro.ShowDialog(this);
            }
        }

        /// <summary>
        /// Key events from child controls reach the form only when KeyPreview is on.
        /// </summary>
        private void frmMainMulti_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        private void ajudaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpClass.MostrarHelp(this);
        }

        /// <summary>
        /// After the database settings dialog, the user count label is cleared and the load handler
        /// runs again to reload the form with the new connection.
        /// </summary>
        private void configurarSqlServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu(12))
            {
                var formSql = new frmConfigDB();
                formSql.ShowDialog(ConfigBD_BI.getInstance());
                lblTotUsuarios.Text = "";
                frmMainMulti_Load(sender, e);
            }
        }

        /// <summary>
        /// After migration the load handler runs again so the form reads from the migrated
        /// database.
        /// </summary>
        private void migrarBaseAccessParaSqlServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GerenciarPrivilegioAcessoMenu(12))
            {
                var formMigracao = new frmMigraAccessSqlServer();
                formMigracao.ShowDialog(ConfigBD_BI.getInstance());
                frmMainMulti_Load(sender, e);
            }
        }

        /// <summary>
        /// Opens the group form only when NaoExisteEmpregadorCadastrado returns false and the
        /// ColetarAFD privilege is granted.
        /// </summary>
        private void gruposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!NaoExisteEmpregadorCadastrado(AssociadoEmpregador.grupoRep))
            {
                if (GerenciarPrivilegioAcessoMenu((int)MenusSistema.ColetarAFD))
                {
                    var frmGrupoRep = new frmCadastroGrupoRep();
                    frmGrupoRep.ShowDialog(true, this, _empregadorId);
                }
            }
        }

        /// <summary>
        /// Each guard returns early; once both pass, the status and pending refresh at the end run
        /// even if the privilege is refused.
        /// </summary>
        private void empregadoXGrupoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NaoExisteEmpregadorCadastrado(AssociadoEmpregador.grupoRepXempregado)) { return; }
            if (NaoExisteGrupoCadastrado(_empregadorId)) { return; }
            if (GerenciarPrivilegioAcessoMenu((int)MenusSistema.ColetarAFD))
            {
                var frmEmpregadoParaGrupoRep = new frmAssociacaoEmpregadoGrupo();
                frmEmpregadoParaGrupoRep.ShowDialog(_empregadorId);
            }
            AtualizarListaStatusEmpregado();
            informarPendenciasExistente();
        }

        /// <summary>
        /// Goes through MostrarComunicacao, so the REP, permission and privilege checks apply to
        /// the advanced network settings too.
        /// </summary>
        private void configuraçõesDeRedeAvançadasRepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarComunicacao(TipoComunicacao.ConfigRepClient);
        }

        /// <summary>
        /// Screens under 700 pixels tall get the compact layout, and the paper group filter is
        /// shown only when the UTILIZA_GRUPOS registry setting is on.
        /// </summary>
        private void frmMainMulti_Shown(object sender, EventArgs e)
        {
            if (SystemInformation.PrimaryMonitorSize.Height < 700)
            {
                AjustaFrmMainMulti900x600();
            }

            if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
            {
                grbFiltroPapel.Visible = true;
            }
            else
            {
                grbFiltroPapel.Visible = false;
            }


        }
        /// <summary>
        /// Sets fixed pixel positions and sizes for an 866x551 window; each value is absolute
        /// within its parent, so designer layout changes must be repeated here by hand.
        /// </summary>
        private void AjustaFrmMainMulti900x600()
        {
            //Form
            this.Size = new System.Drawing.Size(866, 551);
            //Panel Main
            panelMain.Location = new System.Drawing.Point(3, 60);
            // The main panel starts 60 pixels down, below the header area.
            panelMain.Size = new System.Drawing.Size(855, 458);
            //Logo automatica
            picColetaAuto.Location = new System.Drawing.Point(841, 0);
            // The indicator label sits to the left of the indicator icon near the top-right
            // corner.
            lblColetaAutoHabilitada.Location = new System.Drawing.Point(666, 24);
            //Tab Control
            tabConfiguracao.Size = new System.Drawing.Size(849, 449);
            //Tab geral
            tabGeral.Size = new System.Drawing.Size(841, 420);
            // GRUPO GERAL
            // -- COMPONENTE - grpIdentificacao
            grpIdentificacao.Size = new System.Drawing.Size(586, 408);
            // -- COMPONENTE - grbEmpregador
            grbEmpregador.Location = new System.Drawing.Point(10, 20);
            // The employer group holds four label rows, spaced about 33 pixels apart from y 37 to
            // 137.
            grbEmpregador.Size = new System.Drawing.Size(563, 162);
            // -- COMPONENTE - lblEmpregadorDesc
            lblEmpregadorDesc.Location = new System.Drawing.Point(20, 37);
            // -- COMPONENTE - lblEmpregador
            lblEmpregador.Location = new System.Drawing.Point(150, 37);
            // -- COMPONENTE - lblRazaoSocial
            lblRazaoSocial.Location = new System.Drawing.Point(20, 71);
            // -- COMPONENTE - lblTxtRazaoSocial
            lblTxtRazaoSocial.Location = new System.Drawing.Point(150, 71);
            // -- COMPONENTE - lblCnpj
            lblCnpj.Location = new System.Drawing.Point(20, 104);
            // -- COMPONENTE - lblTxtCnpj
            lblTxtCnpj.Location = new System.Drawing.Point(150, 104);
            // -- COMPONENTE - lblCei
            lblCei.Location = new System.Drawing.Point(20, 137);
            // -- COMPONENTE - lblTxtCei
            lblTxtCei.Location = new System.Drawing.Point(150, 137);
            // -- COMPONENTE - lblTitulo01
            lblTitulo01.Location = new System.Drawing.Point(6, 191);
            // -- COMPONENTE - linha01
            linha01.Location = new System.Drawing.Point(9, 217);
            // The separator line is one pixel tall.
            linha01.Size = new System.Drawing.Size(530, 1);
            // -- COMPONENTE - lblUtilizeAtalhos
            lblUtilizeAtalhos.Location = new System.Drawing.Point(7, 226);
            // -- COMPONENTE - picRelogio
            picRelogio.Location = new System.Drawing.Point(195, 250);
            // -- COMPONENTE - lblRelogio
            lblRelogio.Location = new System.Drawing.Point(246, 266);
            // -- COMPONENTE - picEnviarConfiguracoes
            picEnviarConfiguracoes.Location = new System.Drawing.Point(195, 301);
            // -- COMPONENTE - lblEnviarConfiguracoes
            lblEnviarConfiguracoes.Location = new System.Drawing.Point(246, 317);
            // -- COMPONENTE - picColetarDados
            picColetarDados.Location = new System.Drawing.Point(195, 353);
            // -- COMPONENTE - lblColetar
            lblColetar.Location = new System.Drawing.Point(246, 368);
            // -- COMPONENTE - grbInformacoes
            grbInformacoes.Location = new System.Drawing.Point(598, 7);
            // The information group sits to the right of the identification group, which ends at x
            // 596.
            grbInformacoes.Size = new System.Drawing.Size(237, 408);
            // -- COMPONENTE - lblTitulo02
            lblTitulo02.Location = new System.Drawing.Point(6, 174);
            // -- COMPONENTE - linha02
            linha02.Location = new System.Drawing.Point(10, 200);
            // -- COMPONENTE - txtInformativo02
            txtInformativo02.Location = new System.Drawing.Point(10, 205);
            // -- COMPONENTE - linkBrimeNo
            linkBrimeNo.Location = new System.Drawing.Point(13, 260);
            // -- COMPONENTE - picLogo
            picLogo.Location = new System.Drawing.Point(146, 319);


            // GRUPO CONTROLE ACESSO
            // -- COMPONENTE - lblTituloControleAcesso
            lblTituloControleAcesso.Location = new System.Drawing.Point(5, 5);
            // -- COMPONENTE - linhaControleAcesso
            linhaControleAcesso.Location = new System.Drawing.Point(5, 24);


            // -- COMPONENTE - grbListaAcesso
            grbListaAcesso.Location = new System.Drawing.Point(6, 31);
            // The access list group fills almost all the tab width, with its buttons placed under
            // the grid at y 290.
            grbListaAcesso.Size = new System.Drawing.Size(829, 336);
            // -- COMPONENTE - dgvListaAcesso
            dgvListaAcesso.Location = new System.Drawing.Point(19, 25);
            // The access grid ends at y 287, just above the buttons.
            dgvListaAcesso.Size = new System.Drawing.Size(789, 262);
            // -- COMPONENTE - btnPesquisarEmpregado
            btnPesquisarEmpregado.Location = new System.Drawing.Point(576, 290);
            // -- COMPONENTE - btnIncluirListaAcesso
            btnIncluirListaAcesso.Location = new System.Drawing.Point(688, 290);
            // -- COMPONENTE - lblAtualizandoUsuarios
            lblAtualizandoUsuarios.Location = new System.Drawing.Point(6, 385);

            // GRUPO REP
            // -- COMPONENTE - lblTituloRep
            lblTituloRep.Location = new System.Drawing.Point(5, 5);
            // -- COMPONENTE - linhaRep
            linhaRep.Location = new System.Drawing.Point(5, 24);


            // -- COMPONENTE - grbRep
            grbRep.Location = new System.Drawing.Point(4, 31);
            // The REP group and grid follow the same pattern, with the add button below the grid.
            grbRep.Size = new System.Drawing.Size(833, 341);
            // -- COMPONENTE - dgvRep
            dgvRep.Location = new System.Drawing.Point(5, 25);
            // The REP grid spans most of the group width, leaving 5 pixels at each side.
            dgvRep.Size = new System.Drawing.Size(823, 262);
            // -- COMPONENTE - btnIncluirRep
            btnIncluirRep.Location = new System.Drawing.Point(709, 293);

            //GRUPO ARQUIVOS
            // -- COMPONENTE - lblTituloArquivo
            lblTituloArquivo.Location = new System.Drawing.Point(3, 7);
            // -- COMPONENTE - linhaArquivo
            linhaArquivo.Location = new System.Drawing.Point(5, 24);

            // -- COMPONENTE - grbArquivo
            grbArquivo.Location = new System.Drawing.Point(6, 31);
            // The file group and grid are placed like the REP group, with a shorter grid.
            grbArquivo.Size = new System.Drawing.Size(832, 342);
            // -- COMPONENTE - dgvArquivo
            dgvArquivo.Location = new System.Drawing.Point(23, 22);
            // The file grid ends at y 240, which leaves room for the add button at y 286.
            dgvArquivo.Size = new System.Drawing.Size(783, 218);
            // -- COMPONENTE - btnIncluirArquivo
            btnIncluirArquivo.Location = new System.Drawing.Point(711, 286);

            //GRUPO BIO
            // -- COMPONENTE - lblTituloBio
            this.lblTituloBio.Location = new System.Drawing.Point(5, 5);
            // -- COMPONENTE - linhaBio
            this.linhaBio.Location = new System.Drawing.Point(5, 24);
            // -- COMPONENTE - grbBackupDigitais
            this.grbBackupDigitais.Location = new System.Drawing.Point(266, 158);

            // GRUPO IMPRESSORAS
            // -- COMPONENTE - gbImpressorasRep
            gbImpressorasRep.Location = new System.Drawing.Point(6, 100);
            // The printer group starts at y 100, below the group filter that occupies the top of
            // the tab.
            gbImpressorasRep.Size = new System.Drawing.Size(829, 310);
            // -- COMPONENTE - dgvImpressorasRep
            dgvImpressorasRep.Location = new System.Drawing.Point(5, 10);
            // Both printer grids get the same position and size, so they lie on top of each other
            // inside the group.
            dgvImpressorasRep.Size = new System.Drawing.Size(782, 378);
            //-- COMPONENTE - dgvImpressorasRepPlus
            dgvImpressorasRepPlus.Location = new System.Drawing.Point(5, 10);
            // The REP PLUS printer grid uses the same bounds as the REP printer grid above.
            dgvImpressorasRepPlus.Size = new System.Drawing.Size(782, 378);
            //-- COMPONENTE - grbFiltroPapel
            grbFiltroPapel.Location = new System.Drawing.Point(6, 0);
            // The group filter takes the full width at the top of the printer tab.
            grbFiltroPapel.Size = new System.Drawing.Size(829, 68);
            //-- COMPOENTE - lblFiltroGrupo
            lblFiltroGrupo.Location = new System.Drawing.Point(10, 31);
            // The filter label and combo box share one row at about y 30.
            lblFiltroGrupo.Size = new System.Drawing.Size(63, 18);
            //-- COMPONENTE - cboGrupo
            cboGrupo.Location = new System.Drawing.Point(94, 28);
            // The group combo box fills the width to the right of the label.
            cboGrupo.Size = new System.Drawing.Size(729, 26);

            // GRUPO USAR COMUNICAÇÃO AUTOMATICA
            // -- COMPONENTE - gbColetaAuto
            gbColetaAuto.Location = new System.Drawing.Point(3, 6);
            // The automatic collection group fills the tab, with its grid on top and the setup
            // button underneath.
            gbColetaAuto.Size = new System.Drawing.Size(832, 405);
            // -- COMPONENTE - dgvColetaAuto
            dgvColetaAuto.Location = new System.Drawing.Point(13, 25);
            // The collection grid ends at y 351, above the setup button at y 366.
            dgvColetaAuto.Size = new System.Drawing.Size(813, 326);
            // -- COMPONENTE - btnConfigColeta
            btnConfigColeta.Location = new System.Drawing.Point(711, 366);
        }
        /// <summary>
        /// Each click shows the next tip in the rotation.
        /// </summary>
        private void txtInformativo01_Click(object sender, EventArgs e)
        {
            CarregarDicas();
        }

        private void cboGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Expects a selected GrupoRep; its grupoID is stored in _GrupoPapel before the two
            // refresh calls that filter by it.
            GrupoRep grupos = (GrupoRep)cboGrupo.SelectedItem;

            _GrupoPapel = grupos.grupoID;

            // First recolors the paper grid for REPs, then refreshes the REP PLUS paper grid for
            // the same group.
            AtualizaCoresGridPapel();
            AtualizaGridPapelRepPlus();
        }
    }
}
