/*
 * Starts biometric template operations on the REP held in _rep and handles their failures.
 * ExportarTemplatesNoRepDataSource copies every row of the database grid into UsuarioBio objects,
 * marks the checked ones and hands the list to one of two template managers chosen by terminal
 * family. SolicitarModeloFIM picks the _gerenciadorTemplateRepPlus instance by numeric terminal
 * type, subscribes the form's handlers and starts it. ExcluirTemplatesNoRep passes the REP grid's
 * bound list to a manager with REMOVER_DO_REP. All three share _tipoProcessoTemplates, _msgErro
 * and the status controls, and every catch block releases the REP through
 * EnvironmentHelper.LiberarRep, re-enables the buttons and stops the timer before reporting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using System.Net.Sockets;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;


namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates : Form
    {
        private void ExportarTemplatesNoRepDataSource()
        {
            // passouParaExportar turns true once any row is checked; qtdUsuarios is reset so it
            // counts only this call's checked rows.
            bool passouParaExportar = false;
            qtdUsuarios = 0;
            try
            {
                #region carregar usuarios
                // Every grid row goes into the list, checked or not; the choice travels in
                // usuario.Selecionado, so the manager gets the full list.
                SortableBindingList<UsuarioBio> listaUsuariosBioNoDb = new SortableBindingList<UsuarioBio>();
                for (int linha = 0; linha < dgvTemplatesNoBd.Rows.Count; linha++)
                {
                    UsuarioBio usuario = new UsuarioBio();

                    // Cells are read by fixed column index: 0 checkbox, 1 name, 2 id digits, 4
                    // template type, 5 employer id, 6 password, 7 and 8 templates, 10 templates
                    // id. Reordering grid columns breaks this mapping, and if a cell is not of the
                    // cast type the as cast gives null, so the later .Value access throws and the
                    // general catch ends the export.
                    DataGridViewCheckBoxCell Selecionado = this.dgvTemplatesNoBd[0, linha] as DataGridViewCheckBoxCell;
                    DataGridViewTextBoxCell NomeColaborador = this.dgvTemplatesNoBd[1, linha] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell Id_Colaborador_BD = this.dgvTemplatesNoBd[5, linha] as DataGridViewTextBoxCell;
                    // Column 2 feeds both BiometriaId and PisColaborador, so the same text
                    // supplies IdBiometria and the Pis or Cpf digits.
                    DataGridViewTextBoxCell BiometriaId = this.dgvTemplatesNoBd[2, linha] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell PisColaborador = this.dgvTemplatesNoBd[2, linha] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell TipoTemplate = this.dgvTemplatesNoBd[4, linha] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell senha = this.dgvTemplatesNoBd[6, linha] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell template1 = this.dgvTemplatesNoBd[7, linha] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell template2 = this.dgvTemplatesNoBd[8, linha] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell template1Limp = this.dgvTemplatesNoBd[10, linha] as DataGridViewTextBoxCell;
                    usuario = new UsuarioBio();
                    // Int32.Parse throws FormatException on empty or non-numeric text; the general
                    // catch then aborts the whole export before any manager is called.
                    usuario.EmpregadorID = System.Int32.Parse(Id_Colaborador_BD.Value.ToString());
                    // Only an empty name gets the placeholder text; a null cell value throws at
                    // ToString before this test.
                    if (!NomeColaborador.Value.ToString().Equals(""))
                    {
                        usuario.Nome = NomeColaborador.Value.ToString();
                    }
                    else
                    {
                        usuario.Nome = "Nome não cadastrado";
                    }
                    // The cell text goes through Utils.somenteNumeros before UInt64.Parse; a parse
                    // failure aborts the export like any other row error.
                    usuario.IdBiometria = System.UInt64.Parse(Utils.somenteNumeros(BiometriaId.Value.ToString()));

                    // Exactly one of Pis or Cpf is set: Pis for terminals that are neither
                    // InnerPonto4 nor V5, Cpf otherwise, from the same digits.
                    if (!UIValidacoes.isInnerPonto4(_rep.TipoTerminalId) && !_isRepV5)
                    {
                        usuario.Pis = Utils.somenteNumeros(PisColaborador.Value.ToString());
                    }
                    else
                    {
                        usuario.Cpf = Utils.somenteNumeros(PisColaborador.Value.ToString());
                    }
                    usuario.TipoTemplate = int.Parse(TipoTemplate.Value.ToString());
                    usuario.Selecionado = false;

                    usuario.Senha = senha.Value.ToString();
                    usuario.Template1 = template1.Value.ToString();
                    usuario.Template2 = template2.Value.ToString();
                    usuario.Template1LC = template1.Value.ToString();
                    // TemplatesId comes from column 10, parsed as int; non-numeric text aborts the
                    // export.
                    usuario.TemplatesId = int.Parse(template1Limp.Value.ToString());

                    // EditedFormattedValue is read instead of Value so a checkbox the user toggled
                    // but has not yet committed still counts as checked.
                    if (Selecionado.EditedFormattedValue.Equals(true))
                    {
                        passouParaExportar = true;
                        qtdUsuarios++;
                        usuario.Selecionado = true;
                    }

                    listaUsuariosBioNoDb.Add(usuario);
                }
                #endregion

                // With no checked row, the REP is released and a warning shown before any busy
                // state is set or any manager is touched, so nothing is left running.
                if (!passouParaExportar)
                {
                    EnvironmentHelper.LiberarRep(this._rep.RepId);
                    string msgErro = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID_DB;

                    frmMensagem telaMensagem = new frmMensagem();
                    // SetarMensagem prepares _mensagem, which ShowDialog then receives, so it must
                    // be called first.
                    this.SetarMensagem(Text, msgErro, TipoMensagem.Aviso, null);
                    telaMensagem.ShowDialog(this._mensagem, this);
                    return;
                }

                // Records at form level that an export got past the selection check.
                _passouParaExportar = true;

                // The operation kind is kept in _tipoProcessoTemplates; the manager itself is
                // started below with FINALIZA_CONEXAO_REP.
                this._tipoProcessoTemplates = ProcessoTemplates.EXPORTAR_NO_BD;
                lblStatus.ForeColor = grbMonitor.ForeColor;
                lblCodErro.Visible = false;

                _msgErro = "";

                lblStatus.Text = Resources.msgABRINDO_CONEXAO;//Abrindo Conexão...;

                // Busy state: buttons off, wait cursor, progress bar and timer on; Refresh
                // repaints now, before the manager call runs. Each catch block undoes these steps.
                HabilitarBotoes(false);
                Cursor = Cursors.WaitCursor;
                progBar.BackColor = Color.Gray;
                progBar.Visible = true;
                ConfigTimer(true);
                this.Refresh();

                // These five family checks choose _gerenciadorTemplateRepPlus, which
                // SolicitarModeloFIM assigns; all other terminals use _gerenciadorTemplate. The
                // list is assigned before IniciarProcesso in both branches so the process sees it.
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) 
                    || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                    || UIValidacoes.isInner373(_rep.TipoTerminalId)
                    || UIValidacoes.isInova373(_rep.TipoTerminalId)
                    || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    _gerenciadorTemplateRepPlus.ListaUsuariosBioNoDb = listaUsuariosBioNoDb;
                    _gerenciadorTemplateRepPlus.IniciarProcesso(ProcessoTemplates.FINALIZA_CONEXAO_REP);
                }
                else
                {
                    _gerenciadorTemplate.ListaUsuariosBioNoDb = listaUsuariosBioNoDb;
                    _gerenciadorTemplate.IniciarProcesso(ProcessoTemplates.FINALIZA_CONEXAO_REP);
                }
            }
            catch (SocketException s)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                progBar.Visible = false;

                ConfigTimer(false);
                Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                if ((s.ErrorCode) == 10060)
                {
                    // '\n' is passed as the format argument so the resource text gets a line break
                    // at its placeholder.
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if ((s.ErrorCode) == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if ((s.ErrorCode) == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA; // A conexão foi interrompida devido a reinicialização do sistema!;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;

            }
            catch (AppBrimenoException ex)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemUsuario = ex.InnerException.Data["mensagem"].ToString();
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);

                frmMensagem telaMensagem = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemUsuario, TipoMensagem.Erro, msgErro);
                telaMensagem.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msgUsuario = Resources.errCONSULTAR;
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem telaMensagem = new frmMensagem();
                this.SetarMensagem(this.Text, msgUsuario, TipoMensagem.Erro, msgErro);
                telaMensagem.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Public entry that sets up _gerenciadorTemplateRepPlus, which the export and delete paths
        /// later use for the five terminal families. For a terminal id in neither list, nothing is
        /// assigned or started and the field keeps its previous value.
        /// </summary>
        public void SolicitarModeloFIM()
        {
            try
            {
                // Example: TipoTerminalId 26 fails this test and matches the next one, so the
                // Sagem variant is used; 22 or 23 appear in neither list and fall through doing
                // nothing.
                if (_rep.TipoTerminalId == 19 || _rep.TipoTerminalId == 14 ||  _rep.TipoTerminalId == 15 || _rep.TipoTerminalId == 20 || _rep.TipoTerminalId == 17 || _rep.TipoTerminalId == 18 || _rep.TipoTerminalId == 13
                    || _rep.TipoTerminalId == 36 || _rep.TipoTerminalId == 37 || _rep.TipoTerminalId == 38 || _rep.TipoTerminalId == 16 || _rep.TipoTerminalId == 21 || _rep.TipoTerminalId == 29 || _rep.TipoTerminalId == 31
                    || _rep.TipoTerminalId == 24 || _rep.TipoTerminalId == 25 || _rep.TipoTerminalId == 33 || _rep.TipoTerminalId == 34)
                {
                    _gerenciadorTemplateRepPlus = GerenciadorTemplatesBioRepPlus.getInstance(_rep);
                    // Handlers are attached before IniciarProcesso so notifications raised while
                    // it starts reach the form. They are added with += on every call and never
                    // removed here, so if getInstance returns an instance already subscribed, each
                    // handler runs more than once.
                    _gerenciadorTemplateRepPlus.OnNotificarTipoPlacaFIM += new System.EventHandler<NotificarTipoPlacaFIMEventArgs>(_gerenciadorTemplate_OnNotificarTipoPlacaFim);
                    _gerenciadorTemplateRepPlus.OnNotificarParaUsuario += new System.EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                    _gerenciadorTemplateRepPlus.IniciarProcesso(ProcessoTemplates.FINALIZA_CONEXAO_REP);
                }
                else if (_rep.TipoTerminalId == 26 || _rep.TipoTerminalId == 27 || _rep.TipoTerminalId == 28 || _rep.TipoTerminalId == 30 || _rep.TipoTerminalId == 32 || _rep.TipoTerminalId == 35)
                {
                    // Same steps as above, but the instance comes from
                    // GerenciadorTemplatesBioRepPlusSagem and is stored in the same field.
                    _gerenciadorTemplateRepPlus = GerenciadorTemplatesBioRepPlusSagem.getInstance(_rep);
                    _gerenciadorTemplateRepPlus.OnNotificarTipoPlacaFIM += new System.EventHandler<NotificarTipoPlacaFIMEventArgs>(_gerenciadorTemplate_OnNotificarTipoPlacaFim);
                    _gerenciadorTemplateRepPlus.OnNotificarParaUsuario += new System.EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorTemplate_OnNotificarParaUsuario);
                    _gerenciadorTemplateRepPlus.IniciarProcesso(ProcessoTemplates.FINALIZA_CONEXAO_REP);
                }
            }
            catch (SocketException s)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                progBar.Visible = false;

                ConfigTimer(false);
                Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                if ((s.ErrorCode) == 10060)
                {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if ((s.ErrorCode) == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if ((s.ErrorCode) == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA; // A conexão foi interrompida devido a reinicialização do sistema!;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException ex)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemUsuario = ex.InnerException.Data["mensagem"].ToString();
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);

                frmMensagem telaMensagem = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemUsuario, TipoMensagem.Erro, msgErro);
                telaMensagem.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msgUsuario = Resources.errCONSULTAR;
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem telaMensagem = new frmMensagem();
                this.SetarMensagem(this.Text, msgUsuario, TipoMensagem.Erro, msgErro);
                telaMensagem.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Sends the REP grid's bound list to a manager with REMOVER_DO_REP, after checking that at
        /// least one user is selected.
        /// </summary>
        private void ExcluirTemplatesNoRep()
        {
            // passoule ends true only if some item is selected; an empty list leaves it false.
            bool passoule = false;
            try
            {
                SortableBindingList<UsuarioBio> templatesNoRep;
                // A reference cast, so the manager later gets the same list object bound to the
                // grid. A DataSource of another type throws InvalidCastException, and a null one
                // makes the foreach throw; both end in the general catch.
                templatesNoRep = (SortableBindingList<UsuarioBio>)dgvTemplatesNoRep.DataSource;
                // The loop stops at the first selected user, so passoule holds true from then on;
                // without the break, a later unselected item would reset it to false.
                foreach (UsuarioBio f in templatesNoRep)
                {
                    passoule = f.Selecionado;
                    if (passoule) { break; }
                }
                // With nothing selected, the REP is released and a warning shown before any busy
                // state or manager call.
                if (!passoule)
                {
                    EnvironmentHelper.LiberarRep(this._rep.RepId);
                    string msgErro = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID;
                    frmMensagem telaMensagem = new frmMensagem();
                    this.SetarMensagem(Text, msgErro, TipoMensagem.Aviso, null);
                    telaMensagem.ShowDialog(this._mensagem, this);
                    return;
                }

                // Unlike the export, this stored process kind is also the one passed to
                // IniciarProcesso below.
                _tipoProcessoTemplates = ProcessoTemplates.REMOVER_DO_REP;
                lblStatus.ForeColor = grbMonitor.ForeColor;
                lblCodErro.Visible = false;

                _msgErro = "";
                lblStatus.Text = Resources.msgABRINDO_CONEXAO;//Abrindo Conexão...;

                // Same busy state as the export; the catch blocks reverse it.
                Cursor = Cursors.WaitCursor;
                HabilitarBotoes(false);
                progBar.BackColor = Color.Gray;
                progBar.Visible = true;
                ConfigTimer(true);
                this.Refresh();
                // Same terminal-family choice as the export. Here ListaUsuariosBio is set instead
                // of ListaUsuariosBioNoDb, and the manager filters by each item's Selecionado
                // flag.
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) 
                    || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                    || UIValidacoes.isInner373(_rep.TipoTerminalId)
                    || UIValidacoes.isInova373(_rep.TipoTerminalId)
                    || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    _gerenciadorTemplateRepPlus.ListaUsuariosBio = templatesNoRep;
                    _gerenciadorTemplateRepPlus.IniciarProcesso(_tipoProcessoTemplates);
                }
                else
                {
                    _gerenciadorTemplate.ListaUsuariosBio = templatesNoRep;
                    _gerenciadorTemplate.IniciarProcesso(_tipoProcessoTemplates);
                }

            }
            catch (SocketException s)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                progBar.Visible = false;

                ConfigTimer(false);
                Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                if ((s.ErrorCode) == 10060)
                {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if ((s.ErrorCode) == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if ((s.ErrorCode) == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA; // A conexão foi interrompida devido a reinicialização do sistema!;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;

            }
            catch (AppBrimenoException ex)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemUsuario = ex.InnerException.Data["mensagem"].ToString();
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);

                frmMensagem telaMensagem = new frmMensagem();
                this.SetarMensagem(this.Text, mensagemUsuario, TipoMensagem.Erro, msgErro);
                telaMensagem.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(this._rep.RepId);
                HabilitarBotoes(true);
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;
                _tipoProcessoTemplates = ProcessoTemplates.FINALIZA_CONEXAO_REP;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO; //Falha de Comunicação!
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msgUsuario = Resources.errCONSULTAR;
                string msgErro = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem telaMensagem = new frmMensagem();
                this.SetarMensagem(this.Text, msgUsuario, TipoMensagem.Erro, msgErro);
                telaMensagem.ShowDialog(this._mensagem, this);
            }
        }
    }
}
