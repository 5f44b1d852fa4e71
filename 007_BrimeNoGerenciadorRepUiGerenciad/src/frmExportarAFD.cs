using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.Framework.Core;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;
using RepAFD = BrimeNo.GerenciadorRep.Bi.Entidade.RepAFD;
using RegistroAFD = BrimeNo.GerenciadorRep.Bi.Entidade.RegistroAFD;
using ConfiguracoesGerais = BrimeNo.GerenciadorRep.Bi.Entidade.ConfiguracoesGerais;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmExportarAFD : Form
    {
        /// <summary>
        /// Entity whose Formato is preset by ConfigArquivoCustomizado before the custom-format
        /// dialog opens; it is created in Inicializar.
        /// </summary>
        ArquivoBilhete _arquivoEnt;
        /// <summary>
        /// One message object shared by every dialog: SetarMensagem overwrites its four properties
        /// right before each frmMensagem.ShowDialog call, so it has to be filled again for every
        /// message. It is created in Inicializar, and btnCancelar_Click sets it to null on close.
        /// </summary>
        Mensagem _mensagem;
        /// <summary>
        /// Receives the format string returned by the custom-format dialog in
        /// ConfigArquivoCustomizado.
        /// </summary>
        String _cmz;
        /// <summary>
        /// Destination chosen by the user. For AFD exports it is a folder, and GravarArquivo builds
        /// the file name inside it; for custom exports it is a full file name. It is emptied
        /// whenever the export type changes, and an empty value blocks the export in ChecarFiltro.
        /// </summary>
        String _caminhoArq = String.Empty;
        /// <summary>
        /// Filled, together with _indexRep, by the ShowDialog(int, int) overload.
        /// </summary>
        int _indexEmpregador;
        int _indexRep;
        /// <summary>
        /// Saved export parameters: employer, REP, type, format, path and period. PreencherCampos
        /// loads or creates them, the combo handlers and btnFormato_Click update them, and
        /// SalvarParametrosExportacao persists them. The combo SelectedIndexChanged handlers write
        /// into this object, so it must be assigned before any employer or REP selection changes.
        /// </summary>
        ExportacaoArquivos _exportArqEnt;
        /// <summary>
        /// Maps EmpregadorId to its position in cboMainEmpregador, so a saved employer id can be
        /// turned back into a selection. Example: ids 7, 3 and 9 loaded in that order give 7→0, 3→1
        /// and 9→2.
        /// </summary>
        Dictionary<int, int> dicCboEmpregador = new Dictionary<int, int>();
        /// <summary>
        /// Maps RepId to its position in cboRep for the currently selected employer; it is rebuilt
        /// together with the combo in SetarEmpregadorComAssociados.
        /// </summary>
        Dictionary<int, int> dicCboRep = new Dictionary<int, int>();
        /// <summary>
        /// Set by failing steps (file dialogs, the existence check, file writes, export errors) and
        /// reset at the start of btnExportar_Click. ExportarAFDporREP shows the success message
        /// only while it is still false, because GravarArquivo reports its own write failures
        /// without throwing.
        /// </summary>
        bool _ErroGeracaoArquivo = false;
        
        #region Construtor
        public frmExportarAFD()
        {
            // InitializeComponent runs first, so the form icon already holds the resource icon
            // before the check below may clear it.
            InitializeComponent();
            // The form icon is kept only when EQUIPAMENTO_BRIMENO is set in the registry
            // singleton.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO) { this.Icon = null; }
        }
        #endregion

        /// <summary>
        /// Stores both indices in fields, then opens the form modally; the call returns only after
        /// the form is closed.
        /// </summary>
        public void ShowDialog(int indexEmpregador, int indexRep)
        {
            _indexEmpregador = indexEmpregador;
            _indexRep = indexRep;
            this.ShowDialog();
        }

        #region métodos
        /// <summary>
        /// Prepares the state that PreencherCampos relies on. The message object comes first
        /// because the error handlers below display dialogs through it; then the employer combo
        /// with its id map is filled, then the custom-format entity is created. A failure shows an
        /// error dialog instead of propagating, unless the "Politica Ui" policy asks for a rethrow.
        /// </summary>
        void Inicializar()
        {
            try
            {
                _mensagem = new Mensagem();
                CarregarComboEmpregador();
                _arquivoEnt = new ArquivoBilhete();
            }
            catch (AppBrimenoException ex)
            {
                // Domain exceptions are logged under the handled-error policy. The detail text
                // reads the "mensagem" entry from the inner exception's Data, so these exceptions
                // are expected to carry an inner exception with that key.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // HandleException returns true when the configured policy wants the exception
                // rethrown; the bare throw then keeps the original stack and no dialog is shown.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Restores the last saved export settings into the controls. Setting
        /// cboMainEmpregador.SelectedIndex fires its handler, which reloads cboRep and dicCboRep.
        /// Setting cboRep.SelectedIndex then fires cboRep_SelectedIndexChanged, which rebuilds
        /// cboTipoExport and selects a type. That chain is why the REP lookup comes after the
        /// employer selection.
        /// </summary>
        void PreencherCampos()
        {
            // Default three-entry list; it stays only until a REP selection rebuilds it with two
            // or three entries.
            cboTipoExport.Items.Add("AFD");
            cboTipoExport.Items.Add("AFD (INMETRO)");
            cboTipoExport.Items.Add("Customizado");

            if (cboMainEmpregador.Items.Count > 0)
            {
                // Returns null when no parameters were saved; the else branch then creates a fresh
                // entity and selects the first employer, REP and type.
                _exportArqEnt = ExportacaoArquivosBI.PesquisarExportacao();
                if (_exportArqEnt != null)
                {
                    int index;
                    // A saved employer id that is no longer in the combo falls back to the first
                    // entry; the REP lookup below does the same.
                    if (dicCboEmpregador.TryGetValue(_exportArqEnt.empregadorId, out index))
                        cboMainEmpregador.SelectedIndex = index;
                    else
                        cboMainEmpregador.SelectedIndex = 0;

                    if (cboRep.Items.Count > 0)
                    {
                        int indexRep;

                        if (dicCboRep.TryGetValue(_exportArqEnt.repId, out indexRep))
                            cboRep.SelectedIndex = indexRep;
                        else
                            cboRep.SelectedIndex = 0;

                        RepBase rep = cboRep.Items[cboRep.SelectedIndex] as RepBase;

                        // The saved tipoExportacao uses the three-entry scheme: 0 AFD, 1 AFD
                        // INMETRO, 2 custom. Models passing these checks list all three entries,
                        // so the value maps directly. Other models list only AFD and custom, so a
                        // saved 2 selects index 1.
                        if (UIValidacoes.isRepPlus(rep.TerminalId) || UIValidacoes.isTaskInova(rep.TerminalId) || UIValidacoes.isInner373(rep.TerminalId) || UIValidacoes.isInova373(rep.TerminalId) || UIValidacoes.isInnerPonto4(rep.TerminalId))
                            cboTipoExport.SelectedIndex = _exportArqEnt.tipoExportacao;
                        else
                        {
                            if (_exportArqEnt.tipoExportacao == 2)
                                cboTipoExport.SelectedIndex = 1;
                            else
                                cboTipoExport.SelectedIndex = _exportArqEnt.tipoExportacao;
                        }
                    }

                    // These lines run after the type selection because
                    // cboTipoExport_SelectedIndexChanged empties _caminhoArq and lblCaminho; a
                    // path restored earlier would be lost. The format box shows the saved format
                    // with its ";" separators removed.
                    txtFormato.Text = _exportArqEnt.formato.Replace(";", "");
                    _caminhoArq = _exportArqEnt.localArquivo;
                    lblCaminho.Text = Interface.CaminhoExibicao(_caminhoArq);

                    if (_exportArqEnt.periodo)
                    {
                        // Checking the box fires chkPeriodo_CheckedChanged, which enables both
                        // date boxes before they are filled.
                        chkPeriodo.Checked = true;
                        // The saved dates are the masked-box texts stored by
                        // SalvarParametrosExportacao, so they fit the same mask again.
                        mtbPeriodoDe.Text = _exportArqEnt.dataDe.ToString();
                        mtbPeriodoAte.Text = _exportArqEnt.dataAte.ToString();
                    }
                    else
                    {
                        chkPeriodo.Checked = false;
                    }
                }
                else
                {
                    // No saved parameters. The new entity is assigned before the selections below,
                    // because their handlers write the employer and REP ids into it; it is
                    // persisted on the first export.
                    _exportArqEnt = new ExportacaoArquivos();
                    cboMainEmpregador.SelectedIndex = 0;
                    if (cboRep.Items.Count > 0)
                        cboRep.SelectedIndex = 0;

                    cboTipoExport.SelectedIndex = 0;
                }
            }
            else
            {
                // Without employers no REP can be chosen, so ChecarFiltro will stop at its REP
                // check.
                cboTipoExport.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads every employer from the domain layer into cboMainEmpregador and records the
        /// position of each id in dicCboEmpregador. Unlike the combo, the dictionary is not cleared
        /// here, so this must run only once per form. A repeated EmpregadorId makes Dictionary.Add
        /// throw ArgumentException, which Inicializar then reports.
        /// </summary>
        void CarregarComboEmpregador()
        {
            SortableBindingList<Empregador> resultado;
            Bi.Dominio.Empregador empregador = new Bi.Dominio.Empregador();

            resultado = empregador.PesquisarEmpregadores();

            cboMainEmpregador.Items.Clear();
            int cnt = 0;
            foreach (Empregador bas in resultado)
            { 
                cboMainEmpregador.Items.Add(bas);
                dicCboEmpregador.Add(bas.EmpregadorId, cnt++);
            }
        }

        /// <summary>
        /// Validates everything needed before an export, in this order: a REP is chosen, the period
        /// dates (when enabled), the destination path, the custom format (when the custom type is
        /// chosen) and whether the destination is already registered. Each failure shows a warning,
        /// logs it in the status list, moves focus and returns false. Any exception also yields
        /// false, including the one ExisteArquivo rethrows after showing its own dialog.
        /// </summary>
        bool ChecarFiltro()
        {
            try
            {
                string mensagemStatus = "";
                frmMensagem mens = null;
                ArquivoBilhete arqBilEnt = new ArquivoBilhete();

                // Validação do Rep
                if (cboRep.SelectedIndex < 0)
                {
                    mensagemStatus = Resources.msgINFORME_REP;
                    mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    mens.ShowDialog(_mensagem, this);
                    cboRep.Focus();
                    AdicionaMensagemList(mensagemStatus);
                    return false;
                }

                // arqBilEnt gathers the REP id, path and type only to feed the existence check at
                // the end.
                RepBase repEnt = (RepBase)cboRep.SelectedItem;
                arqBilEnt.repID = repEnt.RepId;

                //
                // Validar datas no filtro
                //
                if (chkPeriodo.Checked)
                {
                    if (!ValidaFormato.IsDate(mtbPeriodoDe.Text))
                    {
                        mensagemStatus = Resources.msgAVISO_DATA_INVALIDA;
                        mens = new frmMensagem();
                        SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                        mens.ShowDialog(_mensagem, this);
                        mtbPeriodoDe.Focus();
                        AdicionaMensagemList(mensagemStatus);
                        return false;
                    }
                    if (!ValidaFormato.IsDate(mtbPeriodoAte.Text))
                    {
                        mensagemStatus = Resources.msgAVISO_DATA_INVALIDA;
                        mens = new frmMensagem();
                        SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                        mens.ShowDialog(_mensagem, this);
                        mtbPeriodoAte.Focus();
                        AdicionaMensagemList(mensagemStatus);
                        return false;
                    }
                    // Both dates are rearranged to yyyyMMdd so that comparing them as integers
                    // follows calendar order. Example: "05/03/2024" becomes 20240305 and
                    // "28/02/2024" becomes 20240228; with these as De and Até, De is greater, so
                    // the interval is rejected.
                    string dataDe = mtbPeriodoDe.Text.Substring(6) + mtbPeriodoDe.Text.Substring(3, 2) + mtbPeriodoDe.Text.Substring(0, 2);
                    string dataAte = mtbPeriodoAte.Text.Substring(6) + mtbPeriodoAte.Text.Substring(3, 2) + mtbPeriodoAte.Text.Substring(0, 2);

                    if (int.Parse(dataDe) > int.Parse(dataAte))
                    {
                        mensagemStatus = Resources.msgAVISO_INTERVALO_INVALIDO;
                        mens = new frmMensagem();
                        SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                        mens.ShowDialog(_mensagem, this);
                        mtbPeriodoDe.Focus();
                        AdicionaMensagemList(mensagemStatus);
                        return false;
                    }
                }

                //
                // Validar arquivo
                //
                if (_caminhoArq == null || _caminhoArq.Equals(""))
                {
                    // No destination chosen. The path label is replaced with the "path not
                    // defined" text so the user sees what is missing.
                    mensagemStatus = Resources.msgINFORMAR_CAMINHO_ARQ;
                    mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    mens.ShowDialog(_mensagem, this);
                    mtbPeriodoAte.Focus();
                    AdicionaMensagemList(mensagemStatus);
                    lblCaminho.Text = Resources.msgCAMINHO_ARQ_NAO_DEFINIDO;
                    return false;
                }

                arqBilEnt.LocalBilhete = _caminhoArq;

                //
                // Valida o formato de arquivo
                //
                bool verificaFormato = false;
                // The custom type is index 2 for models passing these checks and index 1 for the
                // others, whose list has no INMETRO entry. On the other models, index 0 leaves
                // TipoArquivo unset.
                RepBase repSelecionado = (RepBase)cboRep.Items[cboRep.SelectedIndex];

                if (UIValidacoes.isRepPlus(repSelecionado.TerminalId) || UIValidacoes.isTaskInova(repSelecionado.TerminalId) || UIValidacoes.isInner373(repSelecionado.TerminalId) || UIValidacoes.isInova373(repSelecionado.TerminalId) || UIValidacoes.isInnerPonto4(repSelecionado.TerminalId))
                {
                    arqBilEnt.TipoArquivo = cboTipoExport.SelectedIndex;
                    if (cboTipoExport.SelectedIndex == 2)
                        verificaFormato = true;
                }
                else
                {
                    if (cboTipoExport.SelectedIndex == 1)
                    {
                        // Stored as 2, so the existence check sees the custom type under the same
                        // number on both list layouts.
                        arqBilEnt.TipoArquivo = 2;
                        verificaFormato = true;
                    }
                }

                if (verificaFormato)
                {
                    // The format is read from _exportArqEnt, which btnFormato_Click or the saved
                    // parameters fill, not from txtFormato.
                    if (_exportArqEnt.formato == null || _exportArqEnt.formato.Equals(""))
                    {
                        mensagemStatus = Resources.msgINFORMAR_FORMATO_ARQ;
                        mens = new frmMensagem();
                        SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                        mens.ShowDialog(_mensagem, this);
                        mtbPeriodoAte.Focus();
                        AdicionaMensagemList(mensagemStatus);
                        return false;
                    }
                }

                // ExisteArquivo counts the registered entries matching this REP and path, and
                // shows its own warning when there is one. The user then also sees the "file
                // already exists" warning below.
                arqBilEnt.ArquivoBilheteId = 0;
                arqBilEnt.adicionarData = false;
                if (ExisteArquivo(arqBilEnt))
                {
                    mensagemStatus = Resources.errARQUIVO_JA_EXISTE;
                    mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    mens.ShowDialog(_mensagem, this);
                    mtbPeriodoAte.Focus();
                    AdicionaMensagemList(mensagemStatus);
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites every field of the shared _mensagem; a null detail clears any detail left
        /// over from an earlier message.
        /// </summary>
        void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Lets the user pick the destination folder for AFD exports, starting at the current path
        /// or at c:\ when none is set. Cancelling keeps the previous path and label. Errors set
        /// _ErroGeracaoArquivo and are shown, unless the UI policy asks for a rethrow.
        /// </summary>
        public void ManipularArquivo()
        {
            try
            {
                fbdDialog.Description = "Selecione a pasta onde será gerado o arquivo AFD:";
                if (_caminhoArq.Equals(""))
                {
                    fbdDialog.SelectedPath = "c:\\";
                }
                else
                {
                    fbdDialog.SelectedPath = _caminhoArq;
                }

                DialogResult resultado = fbdDialog.ShowDialog();
                if (resultado != DialogResult.OK)
                {
                    return;
                }

                // The label gets the display text from Interface.CaminhoExibicao, while the full
                // path stays in _caminhoArq and appears in the label's tooltip.
                _caminhoArq = fbdDialog.SelectedPath;
                lblCaminho.Text = Interface.CaminhoExibicao(_caminhoArq);
            }
            catch (AppBrimenoException ex)
            {
                _ErroGeracaoArquivo = true;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Resources.errARQUIVO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                {
                    string mensagemStatus = Resources.errARQUIVO;
                    string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Lets the user pick the full output file name for a custom export. OverwritePrompt is off
        /// in the designer, so choosing an existing file gives no prompt here; ChecarFiltro later
        /// runs ExisteArquivo on the chosen path.
        /// </summary>
        void SalvarArquivo()
        {
            try
            {
                if (_caminhoArq.Equals(""))
                {
                    sfdDialog.InitialDirectory = "c:\\";
                }
                else
                {
                    sfdDialog.InitialDirectory = _caminhoArq;
                }

                sfdDialog.Filter = "Arquivo Texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";

                DialogResult resultado = sfdDialog.ShowDialog();
                if (resultado != DialogResult.OK)
                {
                    return;
                }

                // Cancelling returns before this line, so the previous path and label are kept.
                _caminhoArq = sfdDialog.FileName;
                lblCaminho.Text = Interface.CaminhoExibicao(_caminhoArq);
            }
            catch (AppBrimenoException ex)
            {
                _ErroGeracaoArquivo = true;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Resources.errARQUIVO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                {
                    string mensagemStatus = Resources.errARQUIVO;
                    string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Asks the domain layer how many entries match the REP and path in arquivoBilheteEnt. A
        /// count above zero shows a warning and returns true. Unlike the other dialog helpers, both
        /// catch blocks rethrow after showing the error, so callers must handle the exception;
        /// ChecarFiltro turns it into false.
        /// </summary>
        public bool ExisteArquivo(ArquivoBilhete arquivoBilheteEnt)
        {
            int quantidade = 0;

            try
            {
                Bi.Dominio.ArquivoBilhete arquivoBilheteBi = new Bi.Dominio.ArquivoBilhete();
                quantidade = arquivoBilheteBi.VerificarSeExisteArquivo(arquivoBilheteEnt);
                if (quantidade > 0)
                {
                    string mensagemStatus = Resources.msgAVISO_O_ARQUIVO_JA_ESTA_SENDO_UTILIZADO;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    mens.ShowDialog(_mensagem, this);
                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                _ErroGeracaoArquivo = true;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
                throw;
            }
            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                {
                    string mensagemStatus = Resources.errCONSULTAR;
                    string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
                throw;
            }
            return false;
        }

        /// <summary>
        /// Presets a fixed default format on _arquivoEnt, opens the custom-format dialog with its
        /// flag set to true and keeps the returned string in _cmz.
        /// </summary>
        void ConfigArquivoCustomizado()
        {
            _arquivoEnt.Formato = "{DD};[/];{MM};[/];{AA};[ ];{HH};[:];{UU};[ ];{################};[ ];{III};";
            frmArqCustomizado wForm = new frmArqCustomizado();
            _cmz = wForm.ShowDialog(_arquivoEnt, true);
        }

        void CriarFiltro(Bilhete bilheteEnt)
        {
        }

        /// <summary>
        /// Refills cboRep and dicCboRep from the employer's REP list. Both are cleared first, so
        /// ids from the previous employer can neither remain nor collide in Dictionary.Add. An
        /// employer without REPs leaves the combo empty, which ChecarFiltro and
        /// ValidaRepSelecionado detect as SelectedIndex -1.
        /// </summary>
        void SetarEmpregadorComAssociados(Empregador empregadorEnt)
        {
            SortableBindingList<RepBase> listaRep = empregadorEnt.ListaRep;

            cboRep.Items.Clear();
            dicCboRep.Clear();
            if (listaRep.Count > 0)
            {
                int cnt = 0;
                foreach (RepBase rep in listaRep)
                {
                    cboRep.Items.Add(rep);
                    dicCboRep.Add(rep.RepId, cnt++);
                }
            }
        }
        #endregion

        #region eventosControles
        /// <summary>
        /// Inicializar must run before PreencherCampos, which needs _mensagem, the filled employer
        /// combo and dicCboEmpregador. Interface.RecuperarLayout is applied between the two.
        /// </summary>
        private void frmExportarMarcacao_Load(object sender, EventArgs e)
        {
            Inicializar();
            Interface.RecuperarLayout(this);
            PreencherCampos();
        }

        /// <summary>
        /// Runs one export: reset the error flag and the status list, validate, save the
        /// parameters, then export under the wait cursor. Exceptions escaping Exportar restore the
        /// default cursor before they are reported.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            _ErroGeracaoArquivo = false;

            LimparListResultados();
            try
            {
                if (ChecarFiltro())
                {
                    try
                    {
                        // The parameters are saved before exporting, so the chosen settings are
                        // kept even if the export then fails; a failed save is ignored and the
                        // export still runs.
                        SalvarParametrosExportacao();
                    }
                    catch
                    { }

                    AdicionaMensagemList(Resources.msg_AFD_INICIANDO_EXPORTACAO);
                    AdicionaMensagemList(Resources.msg_AFD_ESPACAMENTO_LINHAS);

                    this.Cursor = Cursors.WaitCursor;
                    Exportar();
                    this.Cursor = Cursors.Default;
                }
            }

            catch (AppBrimenoException ex)
            {
                _ErroGeracaoArquivo = true;
                this.Cursor = Cursors.Default;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = Resources.errEXPORTACAO_MARCACOES;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }

            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;

                this.Cursor = Cursors.Default;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                {
                    string mensagemStatus = Resources.errEXPORTACAO_MARCACOES;
                    string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Copies the period, path and type from the controls into _exportArqEnt and persists it.
        /// The employer and REP ids were already set by the combo handlers, and the format by
        /// btnFormato_Click. The dates are saved blank when the period is off.
        /// </summary>
        private void SalvarParametrosExportacao()
        {
            _exportArqEnt.periodo = chkPeriodo.Checked;

            if (_exportArqEnt.periodo)
            {
                _exportArqEnt.dataDe = mtbPeriodoDe.Text;
                _exportArqEnt.dataAte = mtbPeriodoAte.Text;
            }
            else
            {
                _exportArqEnt.dataDe = "";
                _exportArqEnt.dataAte = "";
            }

            _exportArqEnt.localArquivo = _caminhoArq;

            RepBase repSelecionado = (RepBase)cboRep.Items[cboRep.SelectedIndex];

            // Converts the combo index back to the three-entry scheme (0 AFD, 1 AFD INMETRO, 2
            // custom) that PreencherCampos and cboRep_SelectedIndexChanged expect. Example: on a
            // model without the INMETRO entry, index 1 ("Customizado") is saved as 2.
            if (UIValidacoes.isRepPlus(repSelecionado.TerminalId) || UIValidacoes.isTaskInova(repSelecionado.TerminalId) || UIValidacoes.isInner373(repSelecionado.TerminalId) || UIValidacoes.isInova373(repSelecionado.TerminalId) || UIValidacoes.isInnerPonto4(repSelecionado.TerminalId))
            {
                _exportArqEnt.tipoExportacao = cboTipoExport.SelectedIndex;
            }
            else
            {
                if (cboTipoExport.SelectedIndex == 1)
                    _exportArqEnt.tipoExportacao = 2;
                else
                    _exportArqEnt.tipoExportacao = cboTipoExport.SelectedIndex;
            }

            // A null format is saved as an empty string, since PreencherCampos later calls Replace
            // on it.
            if (_exportArqEnt.formato == null)
            {
                _exportArqEnt.formato = "";
            }


            ExportacaoArquivosBI.SalvarExportacao(_exportArqEnt);
        }

        private void LimparListResultados()
        {
            lstResultados.Items.Clear();
        }

        /// <summary>
        /// Builds the export parameters from the form and calls ExportarAFDporREP once, for the
        /// selected REP. Index 0, or index 1 on models that list "AFD (INMETRO)", means an AFD
        /// export; any other index means a custom export.
        /// </summary>
        private void Exportar()
        {
            ParametrosExportacaoAFD parametro = new ParametrosExportacaoAFD();

            if (chkPeriodo.Checked)
            {
                // These use a two-digit year: Substring(8) keeps the last two digits of the year,
                // then month and day follow, then 0000 or 2359 as the time. Example: "05/03/2024"
                // to "10/03/2024" gives DataDe "2403050000" and DataAte "2403102359".
                parametro.DataDe = mtbPeriodoDe.Text.Substring(8) +
                                   mtbPeriodoDe.Text.Substring(3, 2) +
                                   mtbPeriodoDe.Text.Substring(0, 2) + "0000";

                parametro.DataAte = mtbPeriodoAte.Text.Substring(8) +
                                    mtbPeriodoAte.Text.Substring(3, 2) +
                                    mtbPeriodoAte.Text.Substring(0, 2) + "2359";
            }

            RepBase repSelecionado = (RepBase)cboRep.Items[cboRep.SelectedIndex];
            
            // Verificar se o rep é Plus ou Inova
            bool isRepPlus = false;
            if (UIValidacoes.isRepPlus(repSelecionado.TerminalId) || UIValidacoes.isTaskInova(repSelecionado.TerminalId) || UIValidacoes.isInner373(repSelecionado.TerminalId) || UIValidacoes.isInova373(repSelecionado.TerminalId) || UIValidacoes.isInnerPonto4(repSelecionado.TerminalId))
            { isRepPlus = true; }

            if (cboTipoExport.SelectedIndex == 0 || (cboTipoExport.SelectedIndex == 1 && isRepPlus != false))
            {

                //para rep Plus
                AdicionaMensagemList("");
                parametro.TipoArquivo = Constantes.ARQUIVO_AFD.TODOS_REG_AFD;
                if (cboTipoExport.SelectedIndex == 0)
                    parametro.TipoExportacao = Constantes.TIPO_ARQUIVO.TODOS_REG;
                else
                    parametro.TipoExportacao = Constantes.TIPO_ARQUIVO.INMETRO;

                RepBase repSelecionadoAFD = (RepBase)cboRep.SelectedItem;
                
                try
                {
                    ExportarAFDporREP(repSelecionadoAFD, parametro);
                }
                catch { /*N FAZ NADA, JA TRATADO NO MEDOTO ABAIXO (ExportarAFD..)*/ }
            }
            else
            {
                AdicionaMensagemList("");
                // Custom exports get neither header nor trailer; only the record pages are
                // written, formatted by the domain's custom-file builder.
                parametro.TipoArquivo = Constantes.ARQUIVO_AFD.ARQUIVO_CUSTOMIZADO;
                parametro.TipoExportacao = Constantes.TIPO_ARQUIVO.CUSTOMIZADO;

                RepBase repSelecionadoCustomizado = (RepBase)cboRep.SelectedItem;

                try
                {
                    ExportarAFDporREP(repSelecionadoCustomizado, parametro);
                }
                catch { /*N FAZ NADA, JA TRATADO NO MEDOTO ABAIXO (ExportarAFD..)*/ }
            }
        }

        /// <summary>
        /// Writes a complete export file for one REP in three phases. First a header line (AFD
        /// types only) creates or overwrites the file; then record pages are appended until a query
        /// returns none; then a trailer with per-type counts is appended (AFD types only). Queries
        /// use the unified-collection variants when ConfiguracoesGerais.UnificaColetaAFD is set.
        /// Exceptions inside the main try are reported here and not rethrown.
        /// </summary>
        private void ExportarAFDporREP(RepBase repSelecionado, ParametrosExportacaoAFD paramExport)
        {
            StringBuilder txtRegistroType3 = new StringBuilder("");
            StringBuilder txtTrailerType9 = new StringBuilder("");
            String[] arrayAFD = null;

            // Per-type counters filled while paging and written into the trailer: type 2 →
            // empregado, 3 → relogio, 4 → ajuste, 5 → identificador, 6 → inicio.
            int cntTypeInicio = 0;
            int cntTypeIdentificador = 0;
            int cntTypeEmpregado = 0;
            int cntTypeRelogio = 0;
            int cntTypeAjuste = 0;
            int cntTypeCrc = 0;

            // Pesquisar se há configuração de coleta unificada
            Bi.Dominio.ConfiguracoesGerais cfgGerBi = new Bi.Dominio.ConfiguracoesGerais();
            ConfiguracoesGerais configGerais = cfgGerBi.PesquisarConfigGerais();
            
            // Verificar se o rep é v5
            bool repV5 = UIValidacoes.VerificarRepV5(repSelecionado.VersaoFWCompleto);


            AdicionaMensagemList(Resources.msg_AFD_PROCESSANDO_REP + repSelecionado.Desc);

            RepAFD repAFD = Bi.Dominio.RepAFD.PesquisarRepAFDPorREP(repSelecionado.RepId);
            // An ultimoNSR below 1 is treated as having no records: a warning is shown and the
            // method returns before any file is created.
            if (repAFD.ultimoNSR < 1)
            {
                // Erro ao tentar exportar AFD sem NSR válido
                AdicionaMensagemList(Resources.msg_AFD_PROCESSANDO_SEM_NSR);

                string mensagemStatus = Resources.msg_AFD_PROCESSANDO_SEM_NSR + ": " + repSelecionado.Desc;
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, String.Empty);
                mens.ShowDialog(_mensagem, this);

                return;
            }


            try
            {
                RegistroAFD regUltimoDadoEmpresa = null;

                // Pesquisar o último registro do REP selecionado
                if (!configGerais.UnificaColetaAFD)
                {
                    regUltimoDadoEmpresa = Bi.Dominio.RegistroAFD.PesquisarUltimoRegistroEmpresa(repAFD);
                }
                else
                {
                    regUltimoDadoEmpresa = Bi.Dominio.RegistroAFD.PesquisarUltimoRegistroEmpresaColetaAFD(repAFD);
                }

                // The header is built from the stored employer record, so the export cannot start
                // without one.
                if (regUltimoDadoEmpresa.dadosRegistro == null)
                {
                    AdicionaMensagemList(Resources.msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA);


                    string mensagemStatus = Resources.msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA;
                    string detalheErro = Resources.msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA_DETALHE;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);

                    return;
                }

                // Pesquisar data/hora do registro com a menor data/hora do REP selecionado
                RegistroAFD regMenorDataHora = null;
                RegistroAFD regMaiorDataHora = null;

                
                if (!configGerais.UnificaColetaAFD)
                {
                    // The earliest and latest records in the requested range supply the period
                    // written into the header. A null dadosRegistro on the earliest one means
                    // nothing matches the filter, so the method returns before writing.
                    regMenorDataHora = Bi.Dominio.RegistroAFD.PesquisarRegistroMenorDataAFD(repAFD, paramExport);
                    regMaiorDataHora = Bi.Dominio.RegistroAFD.PesquisarRegistroMaiorDataAFD(repAFD, paramExport);
                }
                else
                {
                    regMenorDataHora = Bi.Dominio.RegistroAFD.PesquisarRegistroMenorDataColetaAFD(repAFD, paramExport);
                    regMaiorDataHora = Bi.Dominio.RegistroAFD.PesquisarRegistroMaiorDataColetaAFD(repAFD, paramExport);
                }

                if (regMenorDataHora.dadosRegistro == null)
                {
                    AdicionaMensagemList(Resources.msgAVISO_NENHUM_DADO_ENCONTRADO);


                    string mensagemStatus = Resources.msgAVISO_NENHUM_DADO_ENCONTRADO;
                    string detalheErro = Resources.msgAVISO_NENHUM_DADO_ENCONTRADO;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                    mens.ShowDialog(_mensagem, this);

                    return;
                }

                if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.TODOS_REG ||
                    paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
                {
                    // Montar o cabeçalho do arquivo
                    #region Primeira linha
                    txtRegistroType3.Append("0000000001");

                    // v5 header: "0000000001", then 179 characters of the employer record from
                    // position 48, the REP serial, 10 characters from position 10 of the earliest
                    // and latest records, the current time to the minute, the REP's GMT offset and
                    // fixed fields. A blank GMTRepA writes "-0300"; otherwise "00" is appended to
                    // the trimmed value.
                    if (repV5)
                    {
                        String regType1v5 = regUltimoDadoEmpresa.dadosRegistro.Substring(48, 179);
                        txtRegistroType3.Append(regType1v5);
                        txtRegistroType3.Append(repSelecionado.Serial);
                        txtRegistroType3.Append(regMenorDataHora.dadosRegistro.Substring(10, 10));
                        txtRegistroType3.Append(regMaiorDataHora.dadosRegistro.Substring(10, 10));
                        txtRegistroType3.Append(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:00"));
                        txtRegistroType3.Append(repSelecionado.GMTRepA.Trim().Equals("") ? "-0300" : repSelecionado.GMTRepA.Trim() + "00");
                        txtRegistroType3.Append("003"); //ARQUIVO 671
                        txtRegistroType3.Append("1");
                        txtRegistroType3.Append("11222333000181");
                        txtRegistroType3.Append(" ".PadRight(30, ' '));
                    }
                    else
                    {
                        // Pre-v5 header: 177 characters of the employer record from position 22,
                        // then the serial, 8 characters from position 10 of the earliest and
                        // latest records, and the current time as ddMMyyyyHHmm.
                        String regType1v4 = regUltimoDadoEmpresa.dadosRegistro.Substring(22, 177);

                        if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
                        {
                            // For INMETRO, the header's number and CEI fields are reformatted. A
                            // zero CEI becomes 12 spaces. When the type character is "2", the
                            // 14-digit number loses its leading zeros, is padded back to 11 digits
                            // and is then right-aligned in 14 characters with spaces. Example:
                            // "00012345678901" becomes "   12345678901".
                            String tipoRegistro = regType1v4.Substring(0, 1);
                            String valorCNPJ = regType1v4.Substring(1, 14);
                            String valorCEI = regType1v4.Substring(15, 12);
                            String dadosRegistroRestante = regType1v4.Substring(27, (regType1v4.Length - 27));

                            if (long.Parse(valorCEI) == 0)
                                valorCEI = "            "; // CEI em branco

                            if (tipoRegistro.Equals("2"))
                                valorCNPJ = long.Parse(valorCNPJ).ToString().PadLeft(11, '0').PadLeft(14, ' ');

                            regType1v4 = tipoRegistro + valorCNPJ + valorCEI + dadosRegistroRestante;
                        }
                        

                        txtRegistroType3.Append(regType1v4);
                        txtRegistroType3.Append(repSelecionado.Serial);
                        txtRegistroType3.Append(regMenorDataHora.dadosRegistro.Substring(10, 8));
                        txtRegistroType3.Append(regMaiorDataHora.dadosRegistro.Substring(10, 8));
                        txtRegistroType3.Append(DateTime.Now.ToString("ddMMyyyyHHmm"));
                    }



                    if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
                    {
                        // The CRC is computed over the whole header built so far and appended to
                        // its end.
                        txtRegistroType3.Append(Bi.Dominio.RepAFD.GerarCRC(txtRegistroType3.ToString()));
                    }

                    arrayAFD = new String[1];
                    arrayAFD[0] = txtRegistroType3.ToString();
                    #endregion
                }
                else
                {
                    // Custom exports start from an empty array, so the create step writes an empty
                    // file, and the pages are then appended to it.
                    arrayAFD = new String[0];
                }

                try
                {
                    // CriarArquivo true writes the header with WriteAllLines, replacing any
                    // existing file at the path. Write errors are reported inside GravarArquivo
                    // and only set _ErroGeracaoArquivo, so the paging loop still runs.
                    GravarArquivo(paramExport, arrayAFD, repSelecionado, null, true, false);
                }
                catch
                {
                    throw;
                }

                // Paging: ultNsrPesquisado starts at 0 and, after each non-empty page, holds the
                // NSR of that page's last record; the same paramExport object is passed to the
                // next query. The loop ends on the first empty page.
                bool pegaRegistroRep = true;
                bool gravaNovoArquivo = true;
                paramExport.ultNsrPesquisado = 0;

                int cntTentatividas = 0;
                while (pegaRegistroRep)
                {
                    List<RegistroAFD> repType4 = null;

                    if (!configGerais.UnificaColetaAFD)
                    {
                        repType4 = Bi.Dominio.RegistroAFD.PesquisarTodosOsRegistrosAFD(repAFD, paramExport);
                    }
                    else
                    {
                        repType4 = Bi.Dominio.RegistroAFD.PesquisarTodosOsRegistrosColetaAFD(repAFD, paramExport);
                    }

                    if (repType4.Count > 0)
                    {
                        paramExport.ultNsrPesquisado = repType4[repType4.Count - 1].NSR;

                        // Types are counted only for the AFD variants, and records of other types
                        // are written but counted nowhere; custom pages add their whole size to
                        // cntTypeRelogio.
                        if (paramExport.TipoArquivo == Constantes.ARQUIVO_AFD.TODOS_REG_AFD)
                        {

                            #region Calcular total de registros (trailler type 9, linhas 3 e 4)

                            foreach (RegistroAFD rep in repType4)
                            {
                                if (rep.tipoRegistro == 3)
                                    cntTypeRelogio++;
                                else if (rep.tipoRegistro == 2)
                                    cntTypeEmpregado++;
                                else if (rep.tipoRegistro == 5)
                                    cntTypeIdentificador++;
                                else if (rep.tipoRegistro == 4)
                                    cntTypeAjuste++;
                                else if (rep.tipoRegistro == 6)
                                    cntTypeInicio++;
                            }
                            #endregion

                        }
                        else
                        {
                            cntTypeRelogio += repType4.Count;
                        }

                        #region Gravar no arquivo
                        try
                        {
                            // gravaNovoArquivo reaches GravarArquivo as ExcluirLog. It is true
                            // only for the first page, and only the custom-format builder uses it.
                            GravarArquivo(paramExport, arrayAFD, repSelecionado, repType4, false, gravaNovoArquivo);
                        }
                        catch
                        {
                            throw;
                        }

                        //Acontece apenas uma vez na primeira passada do loop
                        gravaNovoArquivo = false;

                        // cntTentatividas counts the pages written; zero at the end of the loop
                        // means the range had no records at all.
                        cntTentatividas++;
                        #endregion

                    }
                    else
                    {
                        pegaRegistroRep = false;

                        // No page was found. A warning is shown and the method returns without a
                        // trailer, leaving only the header in the file, or an empty file for
                        // custom exports.
                        if (cntTentatividas == 0)
                        {
                            // Aviso de nenhum resultado encontrado no filtro enviado pelo usuário.

                            AdicionaMensagemList(Resources.msgAVISO_FILTRO_SEM_RESULTADOS);


                            string mensagemStatus = Resources.msgAVISO_FILTRO_SEM_RESULTADOS;
                            string detalheErro = "";
                            frmMensagem mens = new frmMensagem();
                            SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                            mens.ShowDialog(_mensagem, this);

                            return;
                        }
                    }
                }

                #region Montagem do final do arquivo (trailler type 9)

                if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.TODOS_REG ||
                    paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
                {
                    // Trailer layout: nine 9s, then the empregado, relogio, ajuste and
                    // identificador counts as 9-digit zero-padded numbers, then model-dependent
                    // extras, then "9". Example: counts 2, 150, 1 and 3 on a model without extras
                    // give "999999999" + "000000002000000150000000001000000003" + "9".
                    txtTrailerType9.Append("999999999");
                    txtTrailerType9.Append(cntTypeEmpregado.ToString().PadLeft(9, '0'));
                    txtTrailerType9.Append(cntTypeRelogio.ToString().PadLeft(9, '0'));
                    txtTrailerType9.Append(cntTypeAjuste.ToString().PadLeft(9, '0'));
                    txtTrailerType9.Append(cntTypeIdentificador.ToString().PadLeft(9, '0'));

                    if (repV5)
                    {
                        // v5 adds the inicio count plus a zero-filled 9-digit field. The listed
                        // TASK models add the inicio count only for INMETRO, and other models add
                        // nothing.
                        txtTrailerType9.Append(cntTypeInicio.ToString().PadLeft(9, '0'));
                        txtTrailerType9.Append("0".ToString().PadLeft(9, '0'));
                    }
                    else if (repSelecionado.TerminalId == (int)TiposEquipamentos.REP_TASK_ULTIMA_VERSAO || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_TASK_MAIS_NOVO_INNER_CONTROL || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_TASK_MAIS_NOVO_SCI || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_TASK_MAIS_NOVO_INOVAFOL || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_TASK_MAIS_NOVO_INOVAFOL_EX || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_TASK_MAIS_NOVO_INOVA_COMMPONT)
                    {
                        if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
                        {
                            txtTrailerType9.Append(cntTypeInicio.ToString().PadLeft(9, '0'));
                        }
                    }

                    txtTrailerType9.Append("9");

                    arrayAFD = new String[1];
                    arrayAFD[0] = txtTrailerType9.ToString();

                    try
                    {
                        // Appended through the non-creating branch with a null list, so this
                        // one-line array is written unchanged.
                        GravarArquivo(paramExport, arrayAFD, repSelecionado, null, false, false);
                    }
                    catch
                    {
                        throw;
                    }
                }
                #endregion

                // The flag is checked here because GravarArquivo swallows its own write errors and
                // only sets it.
                if (!_ErroGeracaoArquivo)
                {
                    #region Sucesso - terminou a geração da AFD para o REP selecionado
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_SUCESSO);

                    // Terminou de gerar o AFD do REP selecionado
                    string mensagemStatus = Resources.msg_AFD_PROCESSANDO_COM_SUCESSO;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Concluido, String.Empty);
                    mens.ShowDialog(_mensagem, this);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception from header building, queries or counting ends here, for example
                // Substring or long.Parse failing on a short or non-numeric record; the dialog
                // detail is the exception message.
                _ErroGeracaoArquivo = true;

                AdicionaMensagemList(Resources.msg_AFD_ERRO_PROCESSAR_AFD);

                string mensagemStatus = Resources.msg_AFD_ERRO_PROCESSAR_AFD;
                string detalheErro = ex.Message;
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Builds the target path, then either creates the file with the given lines (CriarArquivo
        /// true) or appends lines to it. AFD types treat _caminhoArq as a folder and name the file
        /// from a prefix plus the REP serial: "AUX" for v5 and the three listed Inner models, "AFD"
        /// otherwise. Custom exports use _caminhoArq as the full file name. Example: folder
        /// "C:\Exports", serial "0001", pre-v5 model → "C:\Exports\AFD0001.txt". Every exception is
        /// caught, shown and recorded in _ErroGeracaoArquivo, never rethrown.
        /// </summary>
        private void GravarArquivo(ParametrosExportacaoAFD paramExport, String[] arrayAFD, RepBase repSelecionado, List<RegistroAFD> lstRegistrosAFD, bool CriarArquivo, bool ExcluirLog)
        {
            String caminhoCriarArquivo = "";
            List<String> lstAFDCustomizado = new List<string>();
            Bi.Dominio.ArquivoCustomizado arqCustomizadoBI = new Bi.Dominio.ArquivoCustomizado();
            // Verificar se o rep é v5
            bool repV5 = UIValidacoes.VerificarRepV5(repSelecionado.VersaoFWCompleto);

            if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.TODOS_REG ||
                paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
            {
                caminhoCriarArquivo = _caminhoArq + (repV5 || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_INNER_MAIS_RECENTE_V5_V2
                || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_INNER_MAIS_RECENTE_V5_V2_E_V3 || repSelecionado.TerminalId == (int)TiposEquipamentos.REP_INNER_MAIS_RECENTE_V5PONTO1_V5PONTO1_E_V5PONTO2 ? "\\AUX" : "\\AFD") + repSelecionado.Serial + ".txt";
            }
            if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.CUSTOMIZADO)
            {
                caminhoCriarArquivo = _caminhoArq;
            }

            if (CriarArquivo)
            {
                #region Criar arquivo
                try
                {
                    AdicionaMensagemList(String.Empty);
                    AdicionaMensagemList(Resources.msg_AFD_PROCESSANDO_ARQUIVO);
                    AdicionaMensagemList(caminhoCriarArquivo);

                    // WriteAllLines overwrites the file and ends each line with a line break, so
                    // later appends start on a new line. Encoding.Default is also used for the
                    // appends, so the whole file shares one encoding.
                    System.IO.File.WriteAllLines(caminhoCriarArquivo, arrayAFD, Encoding.Default);
                }
                catch (PathTooLongException ex)
                {
                    _ErroGeracaoArquivo = true;

                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);

                    string mensagemStatus = ex.Message;
                    string detalheErro = Resources.msg_AFD_CAMINHO_MUITO_LONGO;
                    frmMensagem mens = new frmMensagem();
                    // The arguments are passed in swapped order here: the dialog's status is the
                    // "path too long" text and its detail is the exception message.
                    SetarMensagem(this.Text, detalheErro, TipoMensagem.Erro, mensagemStatus);
                    mens.ShowDialog(_mensagem, this);
                }
                catch (FileNotFoundException ex)
                {
                    _ErroGeracaoArquivo = true;

                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);

                    string mensagemStatus = Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA;
                    string detalheErro = ex.Message;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
                catch (DirectoryNotFoundException ex)
                {
                    _ErroGeracaoArquivo = true;

                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND);

                    string mensagemStatus = Resources.msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND;
                    string detalheErro = ex.Message;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
                catch (Exception ex)
                {
                    _ErroGeracaoArquivo = true;

                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);

                    string mensagemStatus = Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA;
                    string detalheErro = ex.Message;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
                #endregion
            }
            else
            {
                #region Gravar no as registros do REP
                try
                {
                    // A null list means arrayAFD, such as the trailer, is written unchanged;
                    // otherwise the array is rebuilt from the formatted records.
                    if (lstRegistrosAFD != null)
                    {
                        if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.TODOS_REG ||
                            paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
                        {
                            #region --> AFD
                            foreach (RegistroAFD repRegAFD in lstRegistrosAFD)
                            {
                                String registroLinha = "";

                                if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.TODOS_REG)
                                {
                                    // Grava o registro como veio originalmente na tabela
                                    registroLinha = repRegAFD.dadosRegistro;
                                }
                                else if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.INMETRO)
                                {
                                    // INMETRO: type 6 records are written as stored, with no CRC.
                                    // All other types get the layout changes below, and then the
                                    // CRC of the finished line is appended.
                                    if (repRegAFD.tipoRegistro != 6)
                                    {
                                        // Type 3 records, and every record of a v5 REP, keep their
                                        // stored text before the CRC is appended.
                                        if (repRegAFD.tipoRegistro == 3 || repV5)
                                        {
                                            // Grava o registro como veio originalmente na tabela
                                            registroLinha = repRegAFD.dadosRegistro;
                                        }
                                        else if (repRegAFD.tipoRegistro == 5)
                                        {
                                            // Grava o registro como veio originalmente na tabela + 4 brancos + CPF do responsável
                                            registroLinha = repRegAFD.dadosRegistro + "    " + repRegAFD.CPFResponsavel;
                                        }
                                        else if (repRegAFD.tipoRegistro == 2)
                                        {
                                            #region Ajuste para empregador
                                            // Cortar alfanumérico do tipo 2 na montagem da AFD para caber no layout do INMETRO
                                            string txtTipoRegInicioTipo2 = repRegAFD.dadosRegistro.Substring(0, 22);
                                            // Type 2 is rebuilt as: characters 0–21, three spaces
                                            // and the responsible CPF, the person-type character
                                            // at 22, a 14-character number from 23, a 12-character
                                            // CEI from 37, then 250 characters from 49. Records
                                            // shorter than 299 characters make Substring throw,
                                            // which the catch below reports.
                                            string txtTipoRegFimTipo2 = repRegAFD.dadosRegistro.Substring(49, 250);

                                            //Montagem para Tipo 2, para deixar no layout do INMETRO de 671
                                            string txtTipoPessoaRegTipo2 = repRegAFD.dadosRegistro.Substring(22, 1);
                                            string txtNumeroRegTipo2 = repRegAFD.dadosRegistro.Substring(23, 14);
                                            string txtCeiRegTipo2 = repRegAFD.dadosRegistro.Substring(37, 12);

                                            // Person type other than "0": a zero number becomes 14
                                            // spaces, a type "2" number is reformatted to 11
                                            // digits right-aligned in 14, and a zero CEI is
                                            // blanked. Type "0": a non-zero number loses its
                                            // leading zeros and is right-aligned in 14, and the
                                            // CEI is always blanked. Example for type "0":
                                            // "00000000012345" becomes "         12345".
                                            if (!txtTipoPessoaRegTipo2.Equals("0"))
                                            {
                                                if (long.Parse(txtNumeroRegTipo2) == 0)
                                                    txtNumeroRegTipo2 = "              "; // Empregador sem CNPJ/CPF deve ser todo em brancos na AFD

                                                else if (txtTipoPessoaRegTipo2.Equals("2"))
                                                    txtNumeroRegTipo2 = long.Parse(txtNumeroRegTipo2).ToString().PadLeft(11, '0').PadLeft(14, ' ');

                                                if (long.Parse(txtCeiRegTipo2) == 0)
                                                    txtCeiRegTipo2 = "            "; // CEI em branco
                                            }
                                            else
                                            {
                                                if (long.Parse(txtNumeroRegTipo2) != 0)
                                                    txtNumeroRegTipo2 = long.Parse(txtNumeroRegTipo2).ToString().PadLeft(14, ' ');

                                                txtCeiRegTipo2 = "            "; // CEI em branco
                                            }

                                            registroLinha = txtTipoRegInicioTipo2 +
                                                            "   " + repRegAFD.CPFResponsavel +
                                                            txtTipoPessoaRegTipo2 +
                                                            txtNumeroRegTipo2 +
                                                            txtCeiRegTipo2 +
                                                            txtTipoRegFimTipo2;
                                            #endregion
                                        }
                                        else
                                        {
                                            // Gravar o CPF do responsável do REP para os demais tipos do INMETRO
                                            registroLinha = repRegAFD.dadosRegistro +
                                                            repRegAFD.CPFResponsavel;
                                        }

                                        registroLinha += Bi.Dominio.RepAFD.GerarCRC(registroLinha);
                                    }
                                    else
                                    {
                                        // Gravar o registro do tipo 6 como está
                                        registroLinha = repRegAFD.dadosRegistro;
                                    }
                                }
                                lstAFDCustomizado.Add(registroLinha);
                            }
                            #endregion
                        }
                        else
                        {
                            #region --> Customizado
                            // Custom formatting is delegated to the domain builder with the saved
                            // format, the REP, the target path and ExcluirLog; its returned lines
                            // are then written like any other page.
                            lstAFDCustomizado.AddRange(arqCustomizadoBI.MontaArquivoCustomizado(lstRegistrosAFD, _exportArqEnt.formato, repSelecionado, caminhoCriarArquivo, ExcluirLog));
                            #endregion
                        }

                        // Converte lista para array
                        arrayAFD = new string[lstAFDCustomizado.Count];
                        // Copies the list into a new array of the same length; an empty result
                        // leaves an empty array, and nothing is appended.
                        for (int cnt = 0; cnt < lstAFDCustomizado.Count; cnt++)
                        {
                            arrayAFD[cnt] = lstAFDCustomizado[cnt];
                        }
                    }

                    // Each line gets AppendLine, so the file always ends with a line break. The
                    // whole page goes out in one AppendAllText call, which also creates the file
                    // if it is missing.
                    StringBuilder AFDStreanBuilder = new StringBuilder();
                    foreach (string registroLinha in arrayAFD)
                    {
                        AFDStreanBuilder.AppendLine(registroLinha);
                    }

                    System.IO.File.AppendAllText(caminhoCriarArquivo, AFDStreanBuilder.ToString(), Encoding.Default);
                }
                catch (PathTooLongException ex)
                {
                    _ErroGeracaoArquivo = true;

                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);

                    string mensagemStatus = ex.Message;
                    string detalheErro = Resources.msg_AFD_CAMINHO_MUITO_LONGO;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, detalheErro, TipoMensagem.Erro, mensagemStatus);
                    mens.ShowDialog(_mensagem, this);
                }
                catch (Exception ex)
                {
                    _ErroGeracaoArquivo = true;

                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);

                    string mensagemStatus = Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA;
                    string detalheErro = ex.Message;
                    frmMensagem mens = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    mens.ShowDialog(_mensagem, this);
                }
                #endregion
            }
        }

        /// <summary>
        /// Adds one line to the status list; empty strings act as spacers between export steps.
        /// </summary>
        private void AdicionaMensagemList(string p)
        {
            lstResultados.Items.Add(p);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // The shared message object is cleared before the form closes.
            _mensagem = null;
            this.Close();
        }

        /// <summary>
        /// Refills the REP list for the chosen employer and records its id in _exportArqEnt, so the
        /// next save keeps it. Refilling empties cboRep, so a REP has to be selected again before
        /// exporting.
        /// </summary>
        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboMainEmpregador.Items.Count > 0)
                {
                    Empregador empregador = (Empregador)cboMainEmpregador.SelectedItem;
                    SetarEmpregadorComAssociados(empregador);
                    _exportArqEnt.empregadorId = empregador.EmpregadorId;
                }
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Re-enables the REP combo; errors go through the same UI-policy handling as the other
        /// handlers.
        /// </summary>
        private void chkTodosRep_Click(object sender, EventArgs e)
        {
            string mensagemStatus = "";
            frmMensagem mens = null;
            try
            {
                cboRep.Enabled = true;
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                mens = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                mens.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Unchecking empties both date boxes before disabling them. ChecarFiltro and
        /// SalvarParametrosExportacao read the dates only while the box is checked.
        /// </summary>
        private void chkPeriodo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPeriodo.Checked)
            {
                mtbPeriodoDe.Enabled = true;
                mtbPeriodoAte.Enabled = true;
            }
            else
            {
                mtbPeriodoDe.Text = String.Empty;
                mtbPeriodoAte.Text = String.Empty;

                mtbPeriodoDe.Enabled = false;
                mtbPeriodoAte.Enabled = false;
            }
        }

        /// <summary>
        /// F1 opens the help; the designer sets KeyPreview, so the form receives key presses even
        /// when a child control has focus.
        /// </summary>
        private void frmExportarAFD_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.F1))
            {
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion

        /// <summary>
        /// Shows the format controls only for custom exports; index 0, or index 1 when the REP
        /// lists "AFD (INMETRO)", hides them. It always clears _caminhoArq and lblCaminho, because
        /// AFD exports expect a folder and custom exports a file name. The destination must
        /// therefore be chosen again after any type change, including the one triggered by
        /// selecting a REP.
        /// </summary>
        private void cboTipoExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Verificar se o rep é Plus ou Inova
            bool isRepPlus = false;
            if (cboRep.Items.Count > 0)
            {
                // The REP selection can be -1 while the lists are being rebuilt, so the model
                // checks run only for a valid index.
                if (cboRep.SelectedIndex >= 0)
                {
                    RepBase rep = cboRep.Items[cboRep.SelectedIndex] as RepBase;
                    if (UIValidacoes.isRepPlus(rep.TerminalId) || UIValidacoes.isTaskInova(rep.TerminalId) || UIValidacoes.isInner373(rep.TerminalId) || UIValidacoes.isInova373(rep.TerminalId) || UIValidacoes.isInnerPonto4(rep.TerminalId))
                    { isRepPlus = true; }
                }
            }

            if (cboTipoExport.SelectedIndex == 0 || (cboTipoExport.SelectedIndex == 1 && isRepPlus != false))
            {
                txtFormato.Visible = false;
                lblFormato.Visible = false;
                btnFormato.Visible = false;
            }
            else
            {
                txtFormato.Visible = true;
                lblFormato.Visible = true;
                btnFormato.Visible = true;
            }

            _caminhoArq = String.Empty;
            lblCaminho.Text = _caminhoArq;
        }

        /// <summary>
        /// Opens the folder browser for AFD types and the save-file dialog for custom exports,
        /// matching how GravarArquivo uses _caminhoArq. A REP must be selected first.
        /// </summary>
        private void btnCaminho_Click(object sender, EventArgs e)
        {
            if (!ValidaRepSelecionado())
                return;

            RepBase rep = cboRep.Items[cboRep.SelectedIndex] as RepBase;
            bool isRepAFD = false;
            if (UIValidacoes.isRepPlus(rep.TerminalId) || UIValidacoes.isTaskInova(rep.TerminalId) || UIValidacoes.isInner373(rep.TerminalId) || UIValidacoes.isInova373(rep.TerminalId) || UIValidacoes.isInnerPonto4(rep.TerminalId))
            { isRepAFD = true; }

            if (cboTipoExport.SelectedIndex == 0 || (cboTipoExport.SelectedIndex == 1 && isRepAFD != false))
            {
                ManipularArquivo();
            }
            else
            {
                SalvarArquivo();
            }
        }

        /// <summary>
        /// Shows a warning and focuses cboRep when no REP is selected; otherwise returns true
        /// without side effects.
        /// </summary>
        private bool ValidaRepSelecionado()
        {
            if (cboRep.SelectedIndex < 0)
            {
                string mensagemStatus = Resources.msgINFORME_REP;
                frmMensagem mens = new frmMensagem();
                ArquivoBilhete arqBilEnt = new ArquivoBilhete();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                mens.ShowDialog(_mensagem, this);
                cboRep.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the custom-format editor for the selected REP, seeded with the saved format or a
        /// default one. The returned format is stored in _exportArqEnt, which ChecarFiltro checks
        /// and SalvarParametrosExportacao persists, and the text box shows it without ";". Example:
        /// "{DD};[/];{MM};" is shown as "{DD}[/]{MM}".
        /// </summary>
        private void btnFormato_Click(object sender, EventArgs e)
        {
            if (!ValidaRepSelecionado())
                return;

            ArquivoBilhete arqBilEnt = new ArquivoBilhete();
            if (_exportArqEnt.formato == null || _exportArqEnt.formato.Equals(""))
                arqBilEnt.Formato = "{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPPP};";
            else
                arqBilEnt.Formato = _exportArqEnt.formato;

            frmArqCustomizado wForm = new frmArqCustomizado();
            _exportArqEnt.formato = wForm.ShowDialog(arqBilEnt, (RepBase)cboRep.Items[cboRep.SelectedIndex]);

            txtFormato.Text = _exportArqEnt.formato.Replace(";", "");
        }

        /// <summary>
        /// Stores the REP id and rebuilds the type list: "AFD", then "AFD (INMETRO)" only for
        /// models passing the checks below, then "Customizado". The saved tipoExportacao, in the
        /// three-entry scheme, is mapped onto this list: directly when it has three entries, and 2
        /// → 1 when it has two. Setting the index fires cboTipoExport_SelectedIndexChanged, which
        /// clears the chosen path.
        /// </summary>
        private void cboRep_SelectedIndexChanged(object sender, EventArgs e)
        {
            RepBase rep = cboRep.Items[cboRep.SelectedIndex] as RepBase;
            _exportArqEnt.repId = rep.RepId;



            bool opReady = false;
            //Plus e Inova
            cboTipoExport.Items.Clear();
            cboTipoExport.Items.Add("AFD");
            if (UIValidacoes.isRepPlus(rep.TerminalId) || UIValidacoes.isTaskInova(rep.TerminalId) || UIValidacoes.isInner373(rep.TerminalId) || UIValidacoes.isInova373(rep.TerminalId) || UIValidacoes.isInnerPonto4(rep.TerminalId))
            {
                cboTipoExport.Items.Add("AFD (INMETRO)");
                opReady = true;
            }
            cboTipoExport.Items.Add("Customizado");

            if (opReady)
            {
                cboTipoExport.SelectedIndex = _exportArqEnt.tipoExportacao;
            }
            else
            {
                if (_exportArqEnt.tipoExportacao == 2)
                    cboTipoExport.SelectedIndex = 1;
                else
                    cboTipoExport.SelectedIndex = _exportArqEnt.tipoExportacao;
            }
        }

        /// <summary>
        /// The label shows the display text from Interface.CaminhoExibicao, and hovering shows the
        /// full stored path. The designer sets the tooltip to a 50 ms automatic delay and to show
        /// even when the form is inactive.
        /// </summary>
        private void lblCaminho_MouseMove(object sender, MouseEventArgs e)
        {
            toolTipCaminho.SetToolTip(lblCaminho, _caminhoArq);
        }
    }
}
