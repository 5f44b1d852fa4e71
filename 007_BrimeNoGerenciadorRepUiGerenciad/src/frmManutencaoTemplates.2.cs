/*
 * Manages fingerprint templates for the terminal held in _rep on a Windows Forms screen. It loads
 * users and templates from the database into dgvTemplatesNoBd, checks, unchecks or inverts the
 * checkbox column of either grid, and removes checked rows from dgvTemplatesNoRep. It tallies
 * per-user result codes into shared counters that MostrarResultado and MostrarResultadoCliente
 * later turn into a summary dialog. Terminal-type checks decide which template manager or which
 * TemplateBio query supplies the data. Every error path releases the terminal, restores the cursor
 * and buttons, and lets the "Politica Ui" exception policy decide whether to rethrow or show the
 * error through SetarMensagem and frmMensagem.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    #region frmManutencaoTemplates
    public partial class frmManutencaoTemplates : Form
    {
        /// <summary>
        /// Recarrega o dataGridBase para ser atualizado depois de um processo.
        /// </summary>
        private void CarregarGridUsuariosDBdaLista()
        {
            // The try covers both picking the list and tallying results, so a failure in either
            // ends in the catch, which releases the terminal and sets _tipoProcessoTemplates to
            // ErroProcesso.
            try
            {
                SortableBindingList<UsuarioBio> listaUsuario = null;

                // Five terminal-type checks route to _gerenciadorTemplateRepPlus and every other
                // type uses _gerenciadorTemplate. MostrarResultado repeats the same five checks to
                // choose which manager calls EncerrarConexao, so a new type added here must be
                // added there too, or the wrong manager will be closed.
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || 
                    UIValidacoes.isTaskInova(_rep.TipoTerminalId) || 
                    UIValidacoes.isInner373(_rep.TipoTerminalId) || 
                    UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                    UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    // Only when _tipoPlacaFim is 1 is Template1 overwritten by template1LC. This
                    // happens before the list is read, so the grid binds to the already replaced
                    // values.
                    if (_tipoPlacaFim == 1)
                    {
                        template1LC();
                    }
                    listaUsuario = _gerenciadorTemplateRepPlus.ListaUsuariosBioNoDb;
                }
                else
                {
                    listaUsuario = _gerenciadorTemplate.ListaUsuariosBioNoDb;
                }


                // A null list returns silently, leaving the grid, the counters and the cursor as
                // they were, with no message shown.
                if (listaUsuario == null) return;
                // The grid columns come from the form's own definition. With auto-generation off,
                // binding the list does not add one extra column per UsuarioBio property.
                dgvTemplatesNoBd.AutoGenerateColumns = false;
                dgvTemplatesNoBd.DataSource = listaUsuario;
                dgvTemplatesNoBd.Refresh();

                // Counters are only incremented here and never reset in this method, so totals
                // carry over unless they are zeroed elsewhere before a run. Unselected users are
                // skipped. Example: three selected users with IdResultado 1, 1 and 4 add 2 to
                // _contadorComSucesso and 1 to _contadorUsuarioJaCadastrado.
                foreach (UsuarioBio fun in listaUsuario)
                {
                    if (fun.Selecionado)
                    {
                        switch (fun.IdResultado)
                        {
                            case 1: // Inclusão com sucesso
                                _contadorComSucesso++;
                                break;
                            case 5: // Usuario não esta em nenhum botão
                                _contadorUsuarioNaoCadastrado++;
                                break;
                            case 4: // Usuario ja cadastrado
                                _contadorUsuarioJaCadastrado++;
                                break;
                            case 22: // Template Inválido
                                _contadorTemplateInvalido++;
                                break;
                            // Codes 2, 3 and any code not listed are counted nowhere, so those
                            // users appear in no line of the result message.
                            case 2: // Erro de comunicação;
                            case 3:  // Erro de processamento
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                
                // The terminal is released and the cursor and buttons restored before the policy
                // call. This cleanup therefore happens even when the exception is rethrown below.
                EnvironmentHelper.LiberarRep(_rep.RepId);
                Cursor = Cursors.Arrow;
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.ErroProcesso;


                //Trata exceções em:
                //Logado, Console e Email, e envia Throw para UI.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                // When the policy asks for a rethrow, the bare throw keeps the original stack
                // trace and the error dialog below is never shown.
                if (rethrow)
                {
                    throw;
                }
                //Tratamento do Erro de aplicação comercial para ser visualizado na aplicaçao cliente.
                //Detalde: Alem dos logs da camada de Exception, registra também msg na aplicaçao cliente.
                String prefixoV2 = Resources.errACONTECU_UM_ERRO_INESPERADO;
                // The exception's Message is placed into the format slot of the resource text,
                // which becomes the detail shown under the prefix.
                String sufixoV2 = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                // SetarMensagem fills _mensagem, which ShowDialog then receives. The call order
                // matters: swapping the two lines would show stale or empty content.
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, prefixoV2, TipoMensagem.Erro, sufixoV2);
                frm.ShowDialog(_mensagem, this);


            }
        }

        /// <summary>
        /// Copies Template1LC into Template1 for every user in the RepPlus manager's database list,
        /// overwriting each previous Template1. The list property is read again on every pass,
        /// including Count in the loop condition.
        /// </summary>
        private void template1LC()
        {
            for (Int32 j = 0; j < _gerenciadorTemplateRepPlus.ListaUsuariosBioNoDb.Count; j++)
            {

                _gerenciadorTemplateRepPlus.ListaUsuariosBioNoDb[j].Template1 = _gerenciadorTemplateRepPlus.ListaUsuariosBioNoDb[j].Template1LC;
            }

        }


        /// <summary>
        /// Carrega os usuários no dataGridBase.
        /// </summary>
        private void CarregarGridUsuariosDoBancoDados()
        {
            try
            {
                // The status text and wait cursor are set, and Refresh forces a repaint before the
                // blocking query, so the loading text is visible while the query runs.
                lblStatus.Text = Resources.msgCARREGANDO_DIGITAIS_BD;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();

                //Cria objeto para pegar a coleccao de usuarios e mostrar na tela.
                var templateBio = new TemplateBio();
                dgvTemplatesNoBd.AutoGenerateColumns = false;

                // The employer is looked up from the terminal id. Every branch below filters its
                // query by this employer.
                Empregador empregador = _rep.Empregador.PesquisarEmpregadorDeUmREP(_rep.RepId);

                // The Ponto 4 test and _isRepV5 are checked first, so a V5 terminal uses the
                // Ponto4 query even if its type would also pass the RepPlus checks.
                if (UIValidacoes.isInnerPonto4(_rep.TipoTerminalId) || _isRepV5)
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesPorEmpregadorPonto4DataSource(empregador);
                }
                else if(UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId))
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesPorEmpregadorRepPlusDataSource(empregador);
                }
                else
                {
                    // Any other terminal type falls back to the generic query, always with the
                    // literal 2 as its second argument.
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesPorEmpregadorDataSource(empregador, 2);
                }

                // The cursor and status are restored only on success. The catch clears the status
                // text instead of showing the success message.
                this.Cursor = Cursors.Arrow;
                lblStatus.Text = Resources.msgPROCESSO_FINALIZADO_COM_SUCESSO;
                this.Refresh();
            }
            catch (Exception ex)
            {
                // On failure the terminal is released and the buttons re-enabled before the policy
                // runs, so the screen becomes usable again whether or not the exception is
                // rethrown.
                EnvironmentHelper.LiberarRep(_rep.RepId);
                
                lblStatus.Text = "";
                this.Cursor = Cursors.Arrow;
                HabilitarBotoes(true);
                //Trata exceções em:
                //Logado, Console e Email, e envia Throw para UI.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                // A rethrow skips the dialog, and the exception propagates to the caller after the
                // cleanup above.
                if (rethrow)
                {
                    throw;
                }
                //Tratamento do Erro de aplicação comercial para ser visualizado na aplicaçao cliente.
                //Detalde: Alem dos logs da camada de Exception, registra também msg na aplicaçao cliente.
                String prefixoV2 = Resources.errACONTECU_UM_ERRO_INESPERADO;
                String sufixoV2 = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, prefixoV2, TipoMensagem.Erro, sufixoV2);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Follows the same flow and error handling as CarregarGridUsuariosDoBancoDados. The
        /// difference is that the Ponto4 and RepPlus branches call the CAMA queries, while the
        /// fallback branch runs the same generic query with 2 as its second argument.
        /// </summary>
        private void CarregarGridUsuariosDoBancoDadosCama()
        {
            try
            {
                lblStatus.Text = Resources.msgCARREGANDO_DIGITAIS_BD;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();

                //Cria objeto para pegar a coleccao de usuarios e mostrar na tela.
                var templateBio = new TemplateBio();
                dgvTemplatesNoBd.AutoGenerateColumns = false;

                Empregador empregador = _rep.Empregador.PesquisarEmpregadorDeUmREP(_rep.RepId);

                // The branch order matches the non-CAMA version: Ponto 4 or _isRepV5 wins over the
                // RepPlus family.
                if (UIValidacoes.isInnerPonto4(_rep.TipoTerminalId) || _isRepV5)
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesCAMAPorEmpregadorPonto4DataSource(empregador);
                }
                else if(UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId))
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesCAMAPorEmpregadorRepPlusDataSource(empregador);
                }
                else
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesPorEmpregadorDataSource(empregador, 2);
                }

                this.Cursor = Cursors.Arrow;
                lblStatus.Text = Resources.msgPROCESSO_FINALIZADO_COM_SUCESSO;
                this.Refresh();
            }
            catch (Exception ex)
            {
                // Same cleanup as the other loaders: release the terminal, clear the status, reset
                // the cursor and re-enable the buttons before the policy decides.
                EnvironmentHelper.LiberarRep(_rep.RepId);
                
                lblStatus.Text = "";
                this.Cursor = Cursors.Arrow;
                HabilitarBotoes(true);
                //Trata exceções em:
                //Logado, Console e Email, e envia Throw para UI.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }
                //Tratamento do Erro de aplicação comercial para ser visualizado na aplicaçao cliente.
                //Detalde: Alem dos logs da camada de Exception, registra também msg na aplicaçao cliente.
                String prefixoV2 = Resources.errACONTECU_UM_ERRO_INESPERADO;
                String sufixoV2 = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, prefixoV2, TipoMensagem.Erro, sufixoV2);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Follows the same flow as the other loaders, but the Sagem queries also take
        /// _rep.grupoId. The terminal type is tested here against literal ids rather than through
        /// UIValidacoes.
        /// </summary>
        private void CarregarGridUsuariosDoBancoDadosSagem()
        {
            try
            {
                lblStatus.Text = Resources.msgCARREGANDO_DIGITAIS_BD;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();

                //Cria objeto para pegar a coleccao de usuarios e mostrar na tela.
                var templateBio = new TemplateBio();
                dgvTemplatesNoBd.AutoGenerateColumns = false;

                Empregador empregador = _rep.Empregador.PesquisarEmpregadorDeUmREP(_rep.RepId);

                // Type 35 or _isRepV5 selects the Ponto4 Sagem query, types 26, 27, 28, 30 and 32
                // select the RepPlus Sagem query, and anything else uses the generic query.
                // Example: type 30 with _isRepV5 false takes the RepPlus branch; type 30 with
                // _isRepV5 true takes the first branch.
                if (_rep.TipoTerminalId == 35 || _isRepV5)
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesSagemPorEmpresaPonto4DataSource(empregador, _rep.grupoId);
                }
                else if (_rep.TipoTerminalId == 26 || _rep.TipoTerminalId == 27 || 
                         _rep.TipoTerminalId == 28 || _rep.TipoTerminalId == 30 || 
                         _rep.TipoTerminalId == 32) 
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesSagemPorEmpresaRepPlusDataSource(empregador, _rep.grupoId);
                }
                else
                {
                    dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesPorEmpregadorDataSource(empregador, 2);
                }

                this.Cursor = Cursors.Arrow;
                lblStatus.Text = Resources.msgPROCESSO_FINALIZADO_COM_SUCESSO;
                this.Refresh();
            }
            catch (Exception ex)
            {
                // Error handling matches the other loaders: the terminal is released even though
                // no terminal command was sent in this method.
                EnvironmentHelper.LiberarRep(_rep.RepId);
                
                lblStatus.Text = "";
                this.Cursor = Cursors.Arrow;
                HabilitarBotoes(true);
                //Trata exceções em:
                //Logado, Console e Email, e envia Throw para UI.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }
                //Tratamento do Erro de aplicação comercial para ser visualizado na aplicaçao cliente.
                //Detalde: Alem dos logs da camada de Exception, registra também msg na aplicaçao cliente.
                String prefixoV2 = Resources.errACONTECU_UM_ERRO_INESPERADO;
                String sufixoV2 = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, prefixoV2, TipoMensagem.Erro, sufixoV2);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Verifica se tem algum usuario no grid
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        private bool TemUsuarioNaGrid(TipoGrid grid)
        {
            // Returns true when the chosen grid has at least one row. A TipoGrid value not listed
            // in the switch leaves the result false.
            bool retorno = false;
            switch (grid)
            {
                case TipoGrid.BancoDados:
                    if (dgvTemplatesNoBd.RowCount > 0)
                    {
                        retorno = true;
                    }
                    else
                    {
                        retorno = false;
                    }
                    break;
                case TipoGrid.Rep:
                    if (dgvTemplatesNoRep.RowCount > 0)
                    {
                        retorno = true;
                    }
                    else
                    {
                        retorno = false;
                    }
                    break;
            }
            return retorno;
        }

        /// <summary>
        /// Verifica se tem algum usuario selecionado na grid
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        private bool TemUsuarioSelecionadoNaGrid(TipoGrid grid)
        {
            // For Rep the result depends only on the row count, not on the checkbox values. For
            // BancoDados, and any other value, the result stays false.
            bool retorno = false;
            switch (grid)
            {
                case TipoGrid.Rep:
                    if (dgvTemplatesNoRep.RowCount > 0)
                    {
                        retorno = true;
                    }
                    else
                    {
                        retorno = false;
                    }
                    break;
                case TipoGrid.BancoDados:
                    break;
            }
            return retorno;
        }

        /// <summary>
        /// Exclui o usuario selecionado da grid
        /// </summary>
        /// <param name="grid"></param>
        private void ExcluirUsuarioSelecionadoNaGrid(TipoGrid grid)
        {
            // Removes checked rows only from dgvTemplatesNoRep; the BancoDados case does nothing.
            DataGridViewCell myCell = null;
            DataGridViewCheckBoxCell cell;
            switch (grid)
            {
                case TipoGrid.Rep:
                    Int32 iRowCount = dgvTemplatesNoRep.Rows.Count;
                    // The loop runs from the last row down so that RemoveAt does not shift rows
                    // that are still to be visited. Example: rows 0 to 2 checked as true, false,
                    // true remove index 2 and then index 0, leaving the former row 1.
                    for (Int32 countCheck = (iRowCount - 1); countCheck > -1; countCheck--)
                    {
                        myCell = dgvTemplatesNoRep.Rows[countCheck].Cells[0];
                        // Column 0 must be a checkbox column, since the cast throws for any other
                        // cell type.
                        cell = (DataGridViewCheckBoxCell)myCell;
                        // A null cell value counts as unchecked, so rows never touched are kept.
                        if (cell.Value != null && (Boolean)cell.Value)
                        {
                            dgvTemplatesNoRep.Rows.RemoveAt(countCheck);
                            // Each removed row adds one to _contadorUsuarioExluido, which
                            // MostrarResultado and MostrarResultadoCliente report for
                            // ExcluirDigitais.
                            _contadorUsuarioExluido++;
                        }
                    }
                    break;
                case TipoGrid.BancoDados:
                    break;
            }
        }

        /// <summary>
        /// Seleciona todos da grid
        /// </summary>
        /// <param name="grid"></param>
        private void SelecionarTodos(TipoGrid grid)
        {
            Int32 numRows = 0;
            DataGridViewCell myCell = null;
            DataGridViewCheckBoxCell cell;
            switch (grid)
            {
                case TipoGrid.BancoDados:
                    // Focus is moved to the opposite grid before the target grid's cells are
                    // written. RefreshEdit after each write reloads the current cell's editing
                    // control from the new value if that cell is in edit mode.
                    dgvTemplatesNoRep.Focus();
                    numRows = dgvTemplatesNoBd.Rows.Count;
                    for (Int32 countCheck = 0; countCheck < numRows; countCheck++)
                    {
                        myCell = dgvTemplatesNoBd.Rows[countCheck].Cells[0];
                        cell = (DataGridViewCheckBoxCell)myCell;
                        // Every row of column 0 is set to true, including rows that were null.
                        cell.Value = true;
                        dgvTemplatesNoBd.RefreshEdit();
                    }

                    dgvTemplatesNoBd.Refresh();
                    break;
                // Mirror of the BancoDados case with the grids swapped: focus goes to
                // dgvTemplatesNoBd and dgvTemplatesNoRep is written.
                case TipoGrid.Rep:
                    dgvTemplatesNoBd.Focus();
                    numRows = dgvTemplatesNoRep.Rows.Count;
                    for (Int32 countCheck = 0; countCheck < numRows; countCheck++)
                    {
                        myCell = dgvTemplatesNoRep.Rows[countCheck].Cells[0];
                        cell = (DataGridViewCheckBoxCell)myCell;
                        cell.Value = true;
                        dgvTemplatesNoRep.RefreshEdit();
                    }

                    dgvTemplatesNoRep.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Deseleciona todos da grid
        /// </summary>
        /// <param name="grid"></param>
        private void DeselecionarTodos(TipoGrid grid)
        {
            Int32 numRows = 0;
            DataGridViewCell myCell = null;
            DataGridViewCheckBoxCell cell;
            switch (grid)
            {
                case TipoGrid.BancoDados:
                    // Same pattern as SelecionarTodos, but every column-0 cell is set to false, so
                    // null cells also become false.
                    dgvTemplatesNoRep.Focus();
                    numRows = dgvTemplatesNoBd.Rows.Count;
                    for (Int32 countCheck = 0; countCheck < numRows; countCheck++)
                    {
                        myCell = dgvTemplatesNoBd.Rows[countCheck].Cells[0];
                        cell = (DataGridViewCheckBoxCell)myCell;
                        cell.Value = false;
                        dgvTemplatesNoBd.RefreshEdit();
                    }

                    dgvTemplatesNoBd.Refresh();
                    break;
                case TipoGrid.Rep:
                    dgvTemplatesNoBd.Focus();
                    numRows = dgvTemplatesNoRep.Rows.Count;
                    for (Int32 countCheck = 0; countCheck < numRows; countCheck++)
                    {
                        myCell = dgvTemplatesNoRep.Rows[countCheck].Cells[0];
                        cell = (DataGridViewCheckBoxCell)myCell;
                        cell.Value = false;
                        dgvTemplatesNoRep.RefreshEdit();
                    }

                    dgvTemplatesNoRep.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Inverte a seleção da grid
        /// </summary>
        /// <param name="grid"></param>
        private void InvertirSelecao(TipoGrid grid)
        {
            Int32 numRows = 0;
            DataGridViewCell myCell = null;
            DataGridViewCheckBoxCell cell;
            switch (grid)
            {
                case TipoGrid.BancoDados:
                    // Focus moves to the other grid first, as in SelecionarTodos and
                    // DeselecionarTodos.
                    dgvTemplatesNoRep.Focus();
                    numRows = dgvTemplatesNoBd.Rows.Count;
                    for (Int32 countCheck = 0; countCheck < numRows; countCheck++)
                    {
                        myCell = dgvTemplatesNoBd.Rows[countCheck].Cells[0];
                        cell = (DataGridViewCheckBoxCell)myCell;

                        // A null value is treated as unchecked, so it becomes true. Examples: true
                        // becomes false, false becomes true, null becomes true.
                        if (cell.Value != null)
                        {
                            cell.Value = !(Boolean)cell.Value;
                        }
                        else
                        {
                            cell.Value = true;
                        }

                        dgvTemplatesNoBd.RefreshEdit();
                    }

                    dgvTemplatesNoBd.Refresh();
                    break;
                case TipoGrid.Rep:
                    dgvTemplatesNoBd.Focus();
                    numRows = dgvTemplatesNoRep.Rows.Count;
                    for (Int32 countCheck = 0; countCheck < numRows; countCheck++)
                    {
                        myCell = dgvTemplatesNoRep.Rows[countCheck].Cells[0];
                        cell = (DataGridViewCheckBoxCell)myCell;

                        // Same inversion rule for the terminal grid, where null also becomes true.
                        if (cell.Value != null)
                        {
                            cell.Value = !(Boolean)cell.Value;
                        }
                        else
                        {
                            cell.Value = true;
                        }

                        dgvTemplatesNoRep.RefreshEdit();
                    }

                    dgvTemplatesNoRep.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Exibi mensagens de acordo com o resultado da operação.
        /// </summary>
        /// <param name="idResultadoBio">id da mensagem</param>
        private void MostrarResultado(Int32 idResultadoBio, ProcessoTemplates tipoProcessoTemplates)
        {
            //Cria variaveis.
            String mensagem = "";
            String titulo = "";

            // Builds the title and body from the counters for the given process. A process not
            // listed in the switch leaves both empty, yet the dialog is still shown.
            switch (tipoProcessoTemplates)
            {
                //procedimento: recuperar digitais.
                case ProcessoTemplates.ReceberDigitais:
                    {
                        titulo = Resources.msgRES_OP_RECEBER_DIGITAIS;
                        // The success count is always shown, even when it is 0; the not-received
                        // line is added only when its counter is nonzero.
                        mensagem = Resources.msgDIGITAIS_REC_SUCESSO + " " + _contadorComSucesso.ToString();

                        if (_contadorUsuarioNaoCadastrado != 0)
                        {
                            mensagem += "\n" + Resources.msgDIGITAIS_NAO_RECEBIDAS + " " + _contadorUsuarioNaoCadastrado.ToString();
                        }
                        break;
                    }
                //procedimento: enviar digitais.
                case ProcessoTemplates.EnviarDigitais:
                    {
                        titulo = Resources.msgRES_OP_ENVIAR_DIGITAIS;

                        // For sending, each line is added only when its counter is nonzero, and
                        // the first line added starts without a line break. Example: success 0 and
                        // already-registered 3 gives a message that begins with the
                        // already-registered text followed by 3.
                        if (_contadorComSucesso != 0)
                        {
                            mensagem = Resources.msgDIGITAIS_ENV_SUCESSO + " " + _contadorComSucesso.ToString();
                        }

                        // The line for users not on the terminal is added only for these five
                        // terminal types; MostrarResultadoCliente never adds it.
                        if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || 
                            UIValidacoes.isTaskInova(_rep.TipoTerminalId) || 
                            UIValidacoes.isInner373(_rep.TipoTerminalId) || 
                            UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                            UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                        {
                            if (_contadorUsuarioNaoCadastrado != 0)
                            {
                                mensagem += "\n" + Resources.msgDIGITAIS_NAO_RECEBIDAS_REP_PLUS + " " + _contadorUsuarioNaoCadastrado.ToString();
                            }
                        }

                        if (_contadorUsuarioJaCadastrado != 0)
                        {
                            if (mensagem == "")
                            {
                                mensagem = Resources.msgDIGITAIS_JA_CAD + " " + _contadorUsuarioJaCadastrado.ToString();
                            }
                            else
                            {
                                mensagem += "\n" + Resources.msgDIGITAIS_JA_CAD + " " + _contadorUsuarioJaCadastrado.ToString();
                            }
                        }

                        if (_contadorTemplateInvalido != 0)
                        {
                            mensagem += "\n" + Resources.msgDIGITAIS_INVALIDA + " " + _contadorTemplateInvalido.ToString();
                        }

                        // idResultadoBio is read only here: a value of 6 adds the full-base text,
                        // either as the whole message or as an extra line.
                        if (idResultadoBio == 6)
                        {
                            if (mensagem == "")
                            {
                                mensagem =  Resources.msgBIO_BASE_CHEIA;
                            }
                            else
                            {
                                mensagem += "\n" + Resources.msgBIO_BASE_CHEIA;
                            }
                        }
                        break;
                    }
                case ProcessoTemplates.ExcluirDigitais:
                    {
                        titulo = Resources.msgRES_OP_EXCLUIR_DIGITAIS;
                        // Reports the rows removed by ExcluirUsuarioSelecionadoNaGrid through
                        // _contadorUsuarioExluido.
                        mensagem = Resources.msgDIGITAIS_EXC_SUCESSO + " " + _contadorUsuarioExluido.ToString();
                        break;
                    }
                case ProcessoTemplates.AtualizarTemplates:
                    {
                        titulo = Resources.msgRES_OP_ATUALIZAR_DIGITAIS;
                        // _contadorUsuarioRecuperado is not changed in any method here; its value
                        // comes from the rest of the form.
                        mensagem = Resources.msgDIGITAIS_ATUALIZ_SUCESSO + " " + _contadorUsuarioRecuperado.ToString();
                        break;
                    }
            }
            // After the text is built, EncerrarConexao is called on the manager that matches the
            // terminal type, and the terminal is released. Both happen before the dialog opens, so
            // they do not wait for the user to close it.
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || 
                UIValidacoes.isTaskInova(_rep.TipoTerminalId) || 
                UIValidacoes.isInner373(_rep.TipoTerminalId) || 
                UIValidacoes.isInova373(_rep.TipoTerminalId) ||
                UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
            {
                _gerenciadorTemplateRepPlus.EncerrarConexao();
            }
            else
            {
                _gerenciadorTemplate.EncerrarConexao();
            }

            EnvironmentHelper.LiberarRep(_rep.RepId);
            
            frmMensagem frm = new frmMensagem();
            // The dialog is flagged as Concluido with no suffix, whatever the counters say, even
            // when every counter is zero.
            SetarMensagem(titulo, mensagem, TipoMensagem.Concluido,null);
            frm.ShowDialog(_mensagem, this);
            //Atualiza a grid dos usuarios no banco de dados.
            if (tipoProcessoTemplates == ProcessoTemplates.AtualizarTemplates)
            {
                // ShowDialog is modal, so the database grid is refreshed only after the user
                // closes the result dialog, and only for AtualizarTemplates.
                AtualizarGridBase();
            }

        }

        /// <summary>
        /// Builds the same texts as MostrarResultado, but with no terminal-specific line and no
        /// full-base check. It neither calls EncerrarConexao nor releases the terminal, so the
        /// caller remains responsible for both.
        /// </summary>
        private void MostrarResultadoCliente(ProcessoTemplates tipoProcessoTemplates)
        {
            //Cria variaveis.
            String mensagem = "";
            String titulo = "";

            switch (tipoProcessoTemplates)
            {
                //procedimento: recuperar digitais.
                case ProcessoTemplates.ReceberDigitais:
                    {
                        titulo = Resources.msgRES_OP_RECEBER_DIGITAIS;
                        mensagem = Resources.msgDIGITAIS_REC_SUCESSO + " " + _contadorComSucesso.ToString();

                        if (_contadorUsuarioNaoCadastrado != 0)
                        {
                            mensagem += "\n" + Resources.msgDIGITAIS_NAO_RECEBIDAS + " " + _contadorUsuarioNaoCadastrado.ToString();
                        }
                        break;
                    }
                //procedimento: enviar digitais.
                case ProcessoTemplates.EnviarDigitais:
                    {
                        titulo = Resources.msgRES_OP_ENVIAR_DIGITAIS;

                        if (_contadorComSucesso != 0)
                        {
                            // As in MostrarResultado, a zero success count adds no line, so the
                            // message can start with the already-registered line.
                            mensagem = Resources.msgDIGITAIS_ENV_SUCESSO + " " + _contadorComSucesso.ToString();
                        }
            
                        if (_contadorUsuarioJaCadastrado != 0)
                        {
                            if (mensagem == "")
                            {
                                mensagem = Resources.msgDIGITAIS_JA_CAD + " " + _contadorUsuarioJaCadastrado.ToString();
                            }
                            else
                            {
                                mensagem += "\n" + Resources.msgDIGITAIS_JA_CAD + " " + _contadorUsuarioJaCadastrado.ToString();
                            }
                        }

                        if (_contadorTemplateInvalido != 0)
                        {
                            mensagem += "\n" + Resources.msgDIGITAIS_INVALIDA + " " + _contadorTemplateInvalido.ToString();
                        }
                        break;
                    }
                case ProcessoTemplates.ExcluirDigitais:
                    {
                        titulo = Resources.msgRES_OP_EXCLUIR_DIGITAIS;
                        mensagem = Resources.msgDIGITAIS_EXC_SUCESSO + " " + _contadorUsuarioExluido.ToString();
                        break;
                    }
                case ProcessoTemplates.AtualizarTemplates:
                    {
                        titulo = Resources.msgRES_OP_ATUALIZAR_DIGITAIS;
                        mensagem = Resources.msgDIGITAIS_ATUALIZ_SUCESSO + " " + _contadorUsuarioRecuperado.ToString();
                        break;
                    }
            }
            // SetarMensagem must run before ShowDialog because the dialog receives _mensagem,
            // which that call fills.
            frmMensagem frm = new frmMensagem();
            SetarMensagem(titulo, mensagem, TipoMensagem.Concluido, null);
            frm.ShowDialog(_mensagem, this);
        }
        public void IncrementarProgress(Int32 totalTemplates)
        {
            // The step uses integer division of Maximum by totalTemplates. Example: Maximum 100
            // and 3 templates give a step of 33, so three calls reach 99 rather than 100. A
            // totalTemplates of 0 throws DivideByZeroException.
            progBar.Increment(Convert.ToInt32(progBar.Maximum/totalTemplates));
        }
    }
    #endregion
}
