/*
 * Drives the export screen that writes a chosen REP's AFD records to a text file, either in the
 * fixed AFD layout or in a user-defined custom layout. On load it fills the employer combo,
 * restores the last saved export settings and selects matching employer and REP entries through
 * two id-to-position dictionaries. Clicking Exportar first validates the filter, then saves the
 * settings, and then runs Exportar → ExportarAFDporREP → GravarArquivo. That chain creates the
 * file, appends the records batch by batch and, for AFD, adds a header line and a trailer line.
 * Progress goes to lstResultados, and dialogs are shown through frmMensagem using the shared
 * _mensagem object that SetarMensagem fills before each dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.Framework.Comunicacao;
using System.Collections.Generic;
using BrimeNo.Framework.Core;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Text;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmExportarAFD : Form
    {
        /// <summary>
        /// Created in Inicializar; ConfigArquivoCustomizado writes its Formato before handing it to
        /// frmArqCustomizado.
        /// </summary>
        private ArquivoBilhete _arquivoEnt;
        /// <summary>
        /// Shared message holder: SetarMensagem overwrites all four of its fields before every
        /// frmMensagem dialog, so each dialog shows only what was set just before it.
        /// </summary>
        private Mensagem _mensagem;
		private FileStream _fs;
		private String _cmz;
        /// <summary>
        /// Employer and REP positions plus a flag, stored by the ShowDialog(int, int) overload.
        /// </summary>
        private int _indexEmpregador;
        private int _indexRep;
        private bool _selecionadoRep;

        /// <summary>
        /// Saved export settings, loaded or created in PreencherCampos. The combo, period and
        /// format handlers write into it, and SalvarParametrosExportacao persists it. Handlers that
        /// touch it assume PreencherCampos has already assigned it.
        /// </summary>
        private ExportacaoArquivos _exportArqEnt;
        /// <summary>
        /// Export destination. For AFD it is a folder picked with fbdDialog; for Customizado it is
        /// a full file name picked with sfdDialog. An empty value means no destination has been
        /// chosen yet.
        /// </summary>
        private string _caminhoArq = string.Empty;

        /// <summary>
        /// Maps EmpregadorId to its position in cboMainEmpregador, and RepId to its position in
        /// cboRep, so saved ids can be turned back into SelectedIndex values.
        /// </summary>
        Dictionary<int, int> dicCboEmpregador = new Dictionary<int, int>();
        Dictionary<int, int> dicCboRep = new Dictionary<int, int>();
        /// <summary>
        /// Reset to false at the start of each export and set by every error path. When it is set,
        /// the final success dialog is suppressed even though GravarArquivo reports its own
        /// failures without rethrowing.
        /// </summary>
        private bool _ErroGeracaoArquivo;


        #region CONSTRUTORES

        public frmExportarAFD()
        {
            InitializeComponent();
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Records the given positions and sets the flag before opening the form modally; the Load
        /// handler then runs as usual.
        /// </summary>
        public void ShowDialog(int indexEmpregador, int indexRep)
        {
            _selecionadoRep = true;
            _indexEmpregador = indexEmpregador;
            _indexRep = indexRep;
            this.ShowDialog();
        }

		private void Inicializar()
		{
			try
			{
                // _mensagem is created first because both catch blocks below fill it through
                // SetarMensagem. CarregarComboEmpregador must run before PreencherCampos, which
                // reads the filled combo.
                _mensagem = new Mensagem();
                CarregarComboEmpregador();
                _arquivoEnt = new ArquivoBilhete();
			}
            catch (AppBrimenoException err)
            {
                ExceptionPolicy.HandleException(err, "Politica Erro Tratado");

                string tituloMensagem = Resources.errCONSULTAR;
                // Expects the AppBrimenoException to wrap an inner exception whose Data holds a
                // "mensagem" entry.
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, err.InnerException.Data["mensagem"].ToString(), err.Message.ToString());
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
			catch (Exception ex)
			{
                // Handler de Ui.

                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                // ExceptionPolicy.HandleException returns true when the "Politica Ui" policy asks
                // for the exception to propagate. The bare throw keeps the original stack trace;
                // otherwise the error is shown in a dialog instead.
                if (reThrow)
                {
                    throw;
                }

                string tituloMensagem = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
				SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
				formMensagem.ShowDialog(_mensagem, this);
			}
		}

        /// <summary>
        /// The insertion order of the two items defines the index convention used throughout the
        /// class: 0 means AFD and 1 means Customizado. Setting SelectedIndex on the combos below
        /// fires their SelectedIndexChanged handlers, and those handlers write into _exportArqEnt
        /// and rebuild cboRep.
        /// </summary>
        private void PreencherCampos()
        {
            cboTipoExport.Items.Add("AFD");
            cboTipoExport.Items.Add("Customizado");
            

            if (cboMainEmpregador.Items.Count > 0)
            {
                // Loads the previously saved export settings. A null result takes the else branch,
                // which starts from a new ExportacaoArquivos object.
                _exportArqEnt = Bi.Dominio.ExportacaoArquivosBI.PesquisarExportacao();

                if (_exportArqEnt != null)
                {

                    int index;

                    // The saved employer id is translated to its combo position; an unknown id
                    // falls back to the first employer. Either assignment fires
                    // cboMainEmpregador_SelectedIndexChanged, which refills cboRep and dicCboRep
                    // and overwrites empregadorId. That is why the REP lookup comes after this
                    // step.
                    if (dicCboEmpregador.TryGetValue(_exportArqEnt.empregadorId, out index))
                    {
                        cboMainEmpregador.SelectedIndex = index;
                    }
                    else
                    {
                        cboMainEmpregador.SelectedIndex = 0;
                    }

                    // cboRep may be empty if the selected employer has no REPs; then no REP is
                    // selected, and ChecarFiltro later stops the export with msgINFORME_REP.
                    if (cboRep.Items.Count > 0)
                    {
                        int indexRep;

                        if (dicCboRep.TryGetValue(_exportArqEnt.repId, out indexRep))
                        {
                            cboRep.SelectedIndex = indexRep;
                        }
                        else
                        {
                            cboRep.SelectedIndex = 0;
                        }
                    }

                    // This assignment fires cboTipoExport_SelectedIndexChanged, which clears
                    // _caminhoArq and lblCaminho. The saved path must therefore be restored only
                    // after it, as done on the next lines.
                    cboTipoExport.SelectedIndex = _exportArqEnt.tipoExportacao;
                    // Semicolons are stripped only for display. For example, "{DD};[/];" is shown
                    // as "{DD}[/]", while _exportArqEnt.formato keeps the separators.
                    txtFormato.Text = _exportArqEnt.formato.Replace(";", "");
                    _caminhoArq = _exportArqEnt.localArquivo;
                    lblCaminho.Text = Interface.CaminhoExibicao(_caminhoArq);


                    if (_exportArqEnt.periodo)
                    {
                        chkPeriodo.Checked = true;
                        // dataDe and dataAte are the mask texts saved by
                        // SalvarParametrosExportacao, written back into the masked boxes as they
                        // were stored.
                        mtbPeriodoDe.Text   = _exportArqEnt.dataDe.ToString();
                        mtbPeriodoAte.Text  = _exportArqEnt.dataAte.ToString();
                    }
                    else
                    {
                        chkPeriodo.Checked = false;
                    }
                    
                        

                }
                else
                {
                    // _exportArqEnt must exist before the SelectedIndex assignments below, because
                    // the combo handlers they trigger write into it.
                    _exportArqEnt = new ExportacaoArquivos();

                    cboMainEmpregador.SelectedIndex = 0;
                    if (cboRep.Items.Count > 0)
                    {
                        cboRep.SelectedIndex = 0;
                    }
                    cboTipoExport.SelectedIndex = 0;
                    
                }
            }
            else
            {
                // With no employers, only the export type is initialised; _exportArqEnt stays
                // unassigned on this path.
                cboTipoExport.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Queries the employers that have associated records and adds each one to the combo,
        /// recording its id → position pair. Dictionary.Add throws on a duplicate EmpregadorId. The
        /// method runs once per load, from Inicializar.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            SortableBindingList<Empregador> listaEmpregadores;

            Bi.Dominio.Empregador empregador = new Bi.Dominio.Empregador();
            listaEmpregadores = empregador.PesquisarEmpregadoresComAssociados(CommandType.Text);

            cboMainEmpregador.Items.Clear();
            
            int i = 0;

            foreach (Empregador empregadorEnt in listaEmpregadores)
            {
                cboMainEmpregador.Items.Add(empregadorEnt);
                dicCboEmpregador.Add(empregadorEnt.EmpregadorId, i++);
            }

            int qtdRegistros = cboMainEmpregador.Items.Count;

        }


        /// <summary>
        /// Returns true only when every check passes, in this order: a REP is selected, the period
        /// dates are valid and ordered, a destination is set, a format exists for Customizado, and
        /// the file is not already in use. Each failed check shows a warning, logs it in
        /// lstResultados, moves focus and returns false. Any exception, including the one
        /// ExisteArquivo rethrows, also yields false.
        /// </summary>
        private bool ChecarFiltro()
		{
			try
			{
				string tituloMensagem;
				frmMensagem formMensagem=null;

                ArquivoBilhete arquivoBilheteEnt = new ArquivoBilhete();

                // SelectedIndex is -1 when nothing is selected, for instance when the employer has
                // no REPs.
                if (cboRep.SelectedIndex<0)
                {
                    tituloMensagem = Resources.msgINFORME_REP;
                    formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                    formMensagem.ShowDialog(_mensagem, this);
                    cboRep.Focus();
                    AdicionaMensagemList(tituloMensagem);
                    return false;
                }

                // The REP id and, further down, the path and file type are copied into a fresh
                // ArquivoBilhete that only ExisteArquivo consumes.
                RepBase rep = (RepBase)cboRep.SelectedItem;
                arquivoBilheteEnt.repID = rep.RepId;
                

                //SE FOI SELECIONADO O FILTRO PERIODO, VERIFICA A DATA
				if (chkPeriodo.Checked==true)
				{
					if (ValidaFormato.IsDate(mtbPeriodoDe.Text)==false)
					{
						tituloMensagem = Resources.msgAVISO_DATA_INVALIDA;
						formMensagem = new frmMensagem();
						SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
						formMensagem.ShowDialog(_mensagem, this);
						mtbPeriodoDe.Focus();
						AdicionaMensagemList(tituloMensagem);
						return false;
					}

                    if (ValidaFormato.IsDate(mtbPeriodoAte.Text) == false)
					{
						tituloMensagem = Resources.msgAVISO_DATA_INVALIDA;
						formMensagem = new frmMensagem();
						SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
						formMensagem.ShowDialog(_mensagem, this);
                        mtbPeriodoAte.Focus();
						AdicionaMensagemList(tituloMensagem);
						return false;
					}
	
					string dataDe, dataAte;
					// Reorders the "dd/MM/yyyy" mask text into yyyyMMdd so the two dates compare
					// as integers. For example, "31/12/2023" becomes 20231231 and "01/01/2024"
					// becomes 20240101, so that range passes. A start date after the end date is
					// rejected.
					dataDe  = mtbPeriodoDe.Text.Substring(6) + mtbPeriodoDe.Text.Substring(3,2) + mtbPeriodoDe.Text.Substring(0,2);
				    dataAte = mtbPeriodoAte.Text.Substring(6) + mtbPeriodoAte.Text.Substring(3, 2) + mtbPeriodoAte.Text.Substring(0, 2);
							
					if (int.Parse(dataDe)>int.Parse(dataAte))
					{
						tituloMensagem = Resources.msgAVISO_INTERVALO_INVALIDO;
						formMensagem = new frmMensagem();
						SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
						formMensagem.ShowDialog(_mensagem, this);
						mtbPeriodoDe.Focus();
						AdicionaMensagemList(tituloMensagem);
						return false;
					}                    
				}


                // An empty path means neither folder nor file has been picked, or
                // cboTipoExport_SelectedIndexChanged cleared it after a type change.
                if (_caminhoArq.Equals("") || _caminhoArq == null)
                {
                    tituloMensagem = Resources.msgINFORMAR_CAMINHO_ARQ;
                    formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                    formMensagem.ShowDialog(_mensagem, this);
                    mtbPeriodoAte.Focus();
                    AdicionaMensagemList(tituloMensagem);
                    lblCaminho.Text = Resources.msgCAMINHO_ARQ_NAO_DEFINIDO;
                    return false;
                }

                arquivoBilheteEnt.LocalBilhete = _caminhoArq;

                // Index 1 is Customizado, which cannot run without a format string chosen through
                // btnFormato.
                if (cboTipoExport.SelectedIndex == 1)
                {
                    if (_exportArqEnt.formato == null || _exportArqEnt.formato.Equals(""))
                    {
                        tituloMensagem = Resources.msgINFORMAR_FORMATO_ARQ;
                        formMensagem = new frmMensagem();
                        SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                        formMensagem.ShowDialog(_mensagem, this);
                        mtbPeriodoAte.Focus();
                        AdicionaMensagemList(tituloMensagem);
                        return false;
                    }
                }
                // Marked as a new file without a date suffix before the existence query.
                arquivoBilheteEnt.TipoArquivo = cboTipoExport.SelectedIndex;
                arquivoBilheteEnt.ArquivoBilheteId = 0;
                arquivoBilheteEnt.adicionarData = false;
                

                // ExisteArquivo shows its own "already in use" warning first, so a positive result
                // produces two dialogs in a row.
                if (ExisteArquivo(arquivoBilheteEnt))
                {
                    tituloMensagem = Resources.errARQUIVO_JA_EXISTE;
                    formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                    formMensagem.ShowDialog(_mensagem, this);
                    mtbPeriodoAte.Focus();
                    AdicionaMensagemList(tituloMensagem);
                    return false;
                }

				return true;
			}
			catch (Exception)
			{
				// Exceptions are not reported here; callers only see false, and the export does
				// not start.
				return false;
			}
        }

        /// <summary>
        /// Fills the shared _mensagem in place. The next frmMensagem.ShowDialog call receives the
        /// same object.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
		{
			_mensagem.Titulo = titulo;
			_mensagem.MensagemStatus = mensagemStatus;
			_mensagem.TipoMensagem = tipoMensagem;
			_mensagem.DetalheErro = detalheErro;
		}

        /// <summary>
        /// AFD export: the user picks a folder, and GravarArquivo later builds the file name inside
        /// it from the REP serial. Cancelling the dialog leaves _caminhoArq and the label
        /// unchanged.
        /// </summary>
        public void ManipularArquivo()
        {
            try
            {
                fbdDialog.Description = "Selecione a pasta onde será gerado o arquivo AFD:";

                // Opens at "c:\\" when no destination is set yet; otherwise the dialog starts at
                // the current folder.
                if (_caminhoArq.Equals(""))
                {
                    fbdDialog.SelectedPath = "c:\\";
                }
                else
                {
                    fbdDialog.SelectedPath = _caminhoArq;
                }

                DialogResult result = fbdDialog.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }

                // Stores the raw path for export and the tooltip, and shows the version returned
                // by Interface.CaminhoExibicao on the label.
                _caminhoArq = fbdDialog.SelectedPath;
                lblCaminho.Text = Interface.CaminhoExibicao(_caminhoArq);

            }
            catch (AppBrimenoException ex)
            {
                _ErroGeracaoArquivo = true;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string tituloMensagem = Resources.errARQUIVO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;
                // Handler de Ui.

                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                {
                    throw;
                }

                string tituloMensagem = Resources.errARQUIVO;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Customizado export: the user picks the output file itself, and GravarArquivo uses that
        /// name as is. The designer turns OverwritePrompt off, so picking an existing file raises
        /// no prompt here. When the export starts, the first write replaces that file's contents.
        /// </summary>
        private void SalvarArquivo()
        {
                        
            try
            {
                // The current _caminhoArq is used as the starting directory. For a custom export
                // it may already be a file name from an earlier pick.
                if (_caminhoArq.Equals(""))
                {
                    sfdDialog.InitialDirectory = "c:\\";
                }
                else
                {
                    sfdDialog.InitialDirectory = _caminhoArq;
                }

                // Two filter entries: .txt files, or all files.
                sfdDialog.Filter = "Arquivo Texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";

                DialogResult result = sfdDialog.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }

                _caminhoArq = sfdDialog.FileName;
                lblCaminho.Text = Interface.CaminhoExibicao(_caminhoArq);

            }
            catch (AppBrimenoException ex)
            {
                _ErroGeracaoArquivo = true;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string tituloMensagem = Resources.errARQUIVO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;
                // Handler de Ui.

                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                {
                    throw;
                }

                string tituloMensagem = Resources.errARQUIVO;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }

        }

        /// <summary>
        /// Asks the business layer how many stored file records match the REP, path and type. Any
        /// count above zero shows a warning and returns true. On errors it shows the error dialog,
        /// sets _ErroGeracaoArquivo and rethrows, so ChecarFiltro's catch turns the error into
        /// false.
        /// </summary>
        public bool ExisteArquivo(ArquivoBilhete arquivoBilheteEnt)
        {
            int qtd = 0;
            try
            {
                Bi.Dominio.ArquivoBilhete arquivoBilheteBi = new Bi.Dominio.ArquivoBilhete();
                qtd = arquivoBilheteBi.VerificarSeExisteArquivo(arquivoBilheteEnt, System.Data.CommandType.Text);

                if (qtd > 0)
                {

                    string tituloMensagem = Resources.msgAVISO_O_ARQUIVO_JA_ESTA_SENDO_UTILIZADO;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                    formMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                _ErroGeracaoArquivo = true;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string tituloMensagem = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
                // Rethrown after showing the dialog, so the caller cannot mistake a failed check
                // for "file not found".
                throw;
            }
            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;
                // Handler de Ui.

                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                {
                    throw;
                }

                string tituloMensagem = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
                throw;
            }

            return false;
        }

        /// <summary>
        /// Sets a fixed format on _arquivoEnt, opens frmArqCustomizado with it and keeps the
        /// returned string in _cmz.
        /// </summary>
        private void ConfigArquivoCustomizado()
        {
			_arquivoEnt.Formato = "{DD};[/];{MM};[/];{AA};[ ];{HH};[:];{UU};[ ];{################};[ ];{III};";

			frmArqCustomizado f = new frmArqCustomizado();
            _cmz = f.ShowDialog(_arquivoEnt,true);
        }

        private void CriarFiltro(Bilhete bilheteEnt)
        {

            

        }

        /// <summary>
        /// Rebuilds cboRep and dicCboRep from the employer's ListaRep. Both are cleared first, so
        /// switching employers never mixes REPs or causes duplicate-key errors in dicCboRep. Each
        /// REP's RepId maps to its combo position.
        /// </summary>
        private void SetarEmpregadorComAssociados(Empregador empregadorEnt)
        {
            SortableBindingList<RepBase> lstRep = empregadorEnt.ListaRep;

            cboRep.Items.Clear();
            dicCboRep.Clear();

            if (lstRep.Count > 0)
            {
                
                int i = 0;
                foreach (RepBase rep in lstRep)
                {
                    cboRep.Items.Add(rep);
                    dicCboRep.Add(rep.RepId, i++);
                }

            }            
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// The order matters: Inicializar fills the employer combo, RecuperarLayout is applied, and
        /// PreencherCampos then selects entries in the filled combos.
        /// </summary>
        private void frmExportarMarcacao_Load(object sender, EventArgs e)
        {
            Inicializar();

            Interface.RecuperarLayout(this, false);
            
            PreencherCampos();

        }

		/// <summary>
		/// One export run. It clears the error flag and the status list, validates, and saves the
		/// settings. It then writes two banner lines and runs the export with a wait cursor. The
		/// cursor is restored in each catch as well as on normal completion.
		/// </summary>
		private void btnExportar_Click(object sender, EventArgs e)
		{
            _ErroGeracaoArquivo = false;

            LimparListResultados();

			try
			{
				if( ChecarFiltro() == false )
				{
					return;
				}
                                 
				// Saving settings is wrapped on its own, so a failure to persist them never stops
				// the export itself.
				try  { SalvarParametrosExportacao();  }
				catch (Exception){}

                AdicionaMensagemList(Resources.msg_AFD_INICIANDO_EXPORTACAO);
                AdicionaMensagemList(Resources.msg_AFD_ESPACAMENTO_LINHAS);

                this.Cursor = Cursors.WaitCursor;
				Exportar();
                this.Cursor = Cursors.Default;

			}
            catch (AppBrimenoException err)
            {
                _ErroGeracaoArquivo = true;
                this.Cursor = Cursors.Default;
                ExceptionPolicy.HandleException(err, "Politica Erro Tratado");

                string tituloMensagem   = Resources.errEXPORTACAO_MARCACOES;
                string detalheErro      = string.Format(Resources.errACONTECEU_ERRO, err.InnerException.Data["mensagem"].ToString(), err.Message.ToString());
                
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                _ErroGeracaoArquivo = true;
                this.Cursor = Cursors.Default;
                // Handler de Ui.
                
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                {
                    throw;
                }

                string tituloMensagem   = Resources.errEXPORTACAO_MARCACOES;
                string detalheErro      = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
		}

        /// <summary>
        /// Copies the current form state into _exportArqEnt and persists it; PreencherCampos reads
        /// it back next time. The dates are kept as raw mask text, and both are blanked when no
        /// period filter is used.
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
            _exportArqEnt.tipoExportacao = cboTipoExport.SelectedIndex;

            // A null format is stored as empty text; btnFormato_Click treats empty as "use the
            // default format".
            if (_exportArqEnt.formato == null)
            {
                _exportArqEnt.formato = "";
            }

            Bi.Dominio.ExportacaoArquivosBI.SalvarExportacao(_exportArqEnt);
        }

        private void LimparListResultados()
		{
			lstResultados.Items.Clear();
		}

		/// <summary>
		/// Builds the export parameters and hands the selected REP to ExportarAFDporREP. Dates are
		/// set only when the period box is checked; otherwise DataDe and DataAte keep their
		/// defaults.
		/// </summary>
		private void Exportar()
		{
			ParametrosExportacaoAFD paramExport = new ParametrosExportacaoAFD();

			// FILTRO - POR PERÍODO
			if( chkPeriodo.Checked == true )
			{
				// Takes the two-digit year from Substring(8) and appends a time. For example,
				// "05/03/2024" gives "240305" plus "0000", which is "2403050000" for DataDe. The
				// same date as the end date gives "2403052359". The format differs from
				// ChecarFiltro's yyyyMMdd comparison.
				paramExport.DataDe  = mtbPeriodoDe.Text.Substring(8)  + mtbPeriodoDe.Text.Substring(3,2)  + mtbPeriodoDe.Text.Substring(0,2)  + "0000";
				paramExport.DataAte = mtbPeriodoAte.Text.Substring(8) + mtbPeriodoAte.Text.Substring(3,2) + mtbPeriodoAte.Text.Substring(0,2) + "2359";
			}
            
            //Verificar qual o tipo de arquivo selecionado
            if (cboTipoExport.SelectedIndex == 0)
            {
                //Tipo de exportação = AFD
                AdicionaMensagemList("");

                paramExport.TipoArquivo = Constantes.ARQUIVO_AFD.AFD;
                paramExport.TipoExportacao = Constantes.TIPO_ARQUIVO.AFD;

                //Repositorios selecionados:

                RepBase repSelecionado = (RepBase)cboRep.SelectedItem;

                // ExportarAFDporREP reports its own errors through dialogs and
                // _ErroGeracaoArquivo. Anything that still escapes it ends here and does not reach
                // btnExportar_Click's handlers.
                try
                {
                    ExportarAFDporREP(repSelecionado, paramExport);
                }
                catch (Exception ex)
                {
                    
                }
            }
            else
            {
                AdicionaMensagemList("");

                paramExport.TipoArquivo = Constantes.ARQUIVO_AFD.Customizado;
                paramExport.TipoExportacao = Constantes.TIPO_ARQUIVO.Customizado;

                RepBase repSelecionado = (RepBase)cboRep.SelectedItem;

                try
                {
                    ExportarAFDporREP(repSelecionado, paramExport);
                }
                catch (Exception ex)
                {

                } 
            }
		}

        /// <summary>
        /// Writes one file for the given REP. Steps: check that the REP has records, fetch the
        /// company record and the date bounds, create the file with the header (or an empty file
        /// for Customizado), append record batches until a query returns none, and append the AFD
        /// trailer. GravarArquivo's first call truncates any existing file, and later calls append
        /// to it.
        /// </summary>
        private void ExportarAFDporREP(RepBase repSelecionado, ParametrosExportacaoAFD paramExport)
        {
            StringBuilder sbHeaderAFD = new StringBuilder();
            StringBuilder sbTrailerAFD = new StringBuilder();
            // The four counters below tally records of types 2 to 5 across all batches for the AFD
            // trailer.
            string[] arrayAFD = null;


            //Criar um arquivo AFD para cada REP:
            int qtde_regTipo2 = 0;
            int qtde_regTipo3 = 0;
            int qtde_regTipo4 = 0;
            int qtde_regTipo5 = 0;

            AdicionaMensagemList(Resources.msg_AFD_PROCESSANDO_REP + repSelecionado.Desc);
            // ultimoNSR below 1 is treated as a REP with no records, which ends the export with a
            // warning before any file is touched.
            RepAFD repAFDent = Bi.Dominio.RepAFD.PesquisarRepAFDPorREP(repSelecionado.RepId);

            if (repAFDent.ultimoNSR < 1)
            {
                //Nenhum registro até o momento
                AdicionaMensagemList(Resources.msg_AFD_PROCESSANDO_SEM_NSR);
                string tituloMensagem   = Resources.msg_AFD_PROCESSANDO_SEM_NSR + ": " + repSelecionado.Desc;
                
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, string.Empty);
                formMensagem.ShowDialog(_mensagem, this);
                return;
            }

            //Criar arquivo 
            try
            {
                // ***** GERAR O ARQUIVO *******

                #region LINHA 1 ARQUIVO OPERAÇÃO - CABECALHO
               // ##==> LINHA 1 => ARQUIVO OPERAÇÃO - CABEÇALHO

                //Buscar o último registro da empresa:
                RegistroAFD reg1Ent = Bi.Dominio.RegistroAFD.PesquisarUltimoRegistroEmpresa(repAFDent);

                // The header is copied from this company record, so its absence aborts before the
                // file is created.
                if (reg1Ent.dadosRegistro == null)
                {
                    AdicionaMensagemList(Resources.msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA);

                    string titulo = Resources.msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA;
                    string detalhe = Resources.msg_AFD_ERRO_PROCESSAR_AFD_SEM_REGISTRO_EMPRESA_DETALHE;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalhe);
                    formMensagem.ShowDialog(_mensagem, this);
                    
                    return;

                }



                // Both date lookups receive paramExport, so the DataDe and DataAte filter applies
                // to them. No earliest record means the filter matched nothing, and the file is
                // not created.
                RegistroAFD menorData = Bi.Dominio.RegistroAFD.PesquisarRegistroMenorDataAFD(repAFDent, paramExport);
                RegistroAFD maiorData = Bi.Dominio.RegistroAFD.PesquisarRegistroMaiorDataAFD(repAFDent, paramExport);

                if (menorData.dadosRegistro == null)
                {

                    AdicionaMensagemList(Resources.msgAVISO_NENHUM_DADO_ENCONTRADO);

                    string msgInfo = Resources.msgAVISO_NENHUM_DADO_ENCONTRADO;
                    string msgTitle = Resources.msgAVISO_NENHUM_DADO_ENCONTRADO;

                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msgTitle, TipoMensagem.Erro, msgInfo);
                    formMensagem.ShowDialog(_mensagem, this);

                    return;
                }


                if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.AFD)
                {
                    // Header fields, in order: the fixed "0000000001" prefix and 177 characters
                    // starting at offset 22 of the company record. The serial, 8 characters from
                    // offset 10 of the earliest and latest records, and the current time as
                    // "ddMMyyyyHHmm" are appended after them. The company record must be at least
                    // 199 characters long; a shorter value throws into the outer catch.
                    sbHeaderAFD.Append("0000000001");
                    sbHeaderAFD.Append(reg1Ent.dadosRegistro.Substring(22, 177));

                    //Adicionar o numero do REP
                    sbHeaderAFD.Append(repSelecionado.Serial);

                    //Adicionar Data inicial, data final
                    sbHeaderAFD.Append(menorData.dadosRegistro.Substring(10, 8));
                    sbHeaderAFD.Append(maiorData.dadosRegistro.Substring(10, 8));

                    //Adicionar a data do sistema na montagem do arquivo
                    sbHeaderAFD.Append(DateTime.Now.ToString("ddMMyyyyHHmm"));

                    //Alimentar o array de linhas que serão escritas no arquivo:
                    arrayAFD = new string[1];
                    arrayAFD[0] = sbHeaderAFD.ToString();

                }
                else
                {
                    // Customizado has no header; writing an empty array still creates or truncates
                    // the destination file.
                    arrayAFD = new string[0];
                }


                //Cria o arquivo
                try
                {
                    // CriarArquivo is true only here, so this is the single write that replaces
                    // previous content.
                    GravarArquivo(paramExport, arrayAFD, repSelecionado, null, true, false);
                }
                catch (Exception ex)
                {
                    throw;
                }



                #endregion

                #region LINHAS DETALHE
                //##==>LINHAS DE DETALHE DO ARQUIVO
                //##==> loop até esgotar o arquivo:
                //##==> cria o trailler e sai do arquivo

                bool loop = true;
                // True only for the first batch; it is passed as ExcluirLog to GravarArquivo,
                // which forwards it to MontaArquivoCustomizado for custom exports.
                bool excluirLogAFD = true;

                // Paging cursor: it is reset before the loop and set to the NSR of the last record
                // of each batch. It travels inside paramExport to the next
                // PesquisarTodosOsRegistrosAFD call.
                paramExport.ultNsrPesquisado = 0; //Resetando

                int qtdWhile = 0;
                while (loop)
                {
                    //loop até esgotar os registros do AFD:
                    List<RegistroAFD> lstRegistrosAFD = Bi.Dominio.RegistroAFD.PesquisarTodosOsRegistrosAFD(repAFDent, paramExport);

                    // An empty batch ends the loop. If that happens before any batch was written,
                    // qtdWhile is still 0, so only the header exists and the user is told the
                    // filter returned nothing.
                    if (lstRegistrosAFD.Count > 0)
                    {
                        //Atribuir o último NSR pesquisado:
                        paramExport.ultNsrPesquisado = lstRegistrosAFD[lstRegistrosAFD.Count - 1].NSR;

                        #region Contagem dos registros tipo 2, 3, 4 e 5 => para fins de FOOTER

                        // For AFD, each record is counted by its tipoRegistro; other values are
                        // not counted. For Customizado, every record is added to the type-3
                        // counter, which no trailer uses because Customizado writes none.
                        if (paramExport.TipoArquivo == Constantes.ARQUIVO_AFD.AFD)
                        {
                            foreach (RegistroAFD reg in lstRegistrosAFD)
                            {
                                if (reg.tipoRegistro == 3)
                                {
                                    qtde_regTipo3++;
                                }
                                else if (reg.tipoRegistro == 2)
                                {
                                    qtde_regTipo2++;
                                }
                                else if (reg.tipoRegistro == 5)
                                {
                                    qtde_regTipo5++;
                                }
                                else if (reg.tipoRegistro == 4)
                                {
                                    qtde_regTipo4++;
                                }
                            }
                        }
                        else
                        {
                            qtde_regTipo3 = qtde_regTipo3 + lstRegistrosAFD.Count;
                        }

                        #endregion

                        try
                        {

                            // GravarArquivo handles its own errors without rethrowing, so a failed
                            // append sets _ErroGeracaoArquivo while the loop moves on to the next
                            // batch.
                            GravarArquivo(paramExport, arrayAFD, repSelecionado, lstRegistrosAFD, false, excluirLogAFD);

                        }
                        catch (Exception ex)
                        {

                            throw;
                        }


                        //Atualizar o status da exportação:
                        excluirLogAFD = false;

                        qtdWhile++;
                    }
                    else
                    {
                        loop = false;

                        // Reached only when the very first query is empty; the method returns
                        // without a trailer or a success message.
                        if (qtdWhile == 0)
                        {
                            AdicionaMensagemList(Resources.msgAVISO_FILTRO_SEM_RESULTADOS);
                            string tituloMensagem = Resources.msgAVISO_FILTRO_SEM_RESULTADOS;
                            string detalheErro = "";

                            frmMensagem formMensagem = new frmMensagem();
                            SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                            formMensagem.ShowDialog(_mensagem, this);

                            return;
                        }
                    }
                    
                }


                // ##==>FINAL DO ARQUIVO - TRAILLER 

                if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.AFD)
                {
                    // The trailer is the fixed "999999999" prefix, the four counts zero-padded to
                    // 9 digits each, and a final "9". For example, counts of 1, 250, 3 and 0 give
                    // 999999999, 000000001, 000000250, 000000003 and 000000000, followed by 9.
                    sbTrailerAFD.Append("999999999");
                    sbTrailerAFD.Append(qtde_regTipo2.ToString().PadLeft(9, '0'));
                    sbTrailerAFD.Append(qtde_regTipo3.ToString().PadLeft(9, '0'));
                    sbTrailerAFD.Append(qtde_regTipo4.ToString().PadLeft(9, '0'));
                    sbTrailerAFD.Append(qtde_regTipo5.ToString().PadLeft(9, '0'));
                    sbTrailerAFD.Append("9");


                    arrayAFD = new string[1];
                    arrayAFD[0] = sbTrailerAFD.ToString();

                    try
                    {
                        GravarArquivo(paramExport, arrayAFD, repSelecionado, null, false, false);
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }

                
                #endregion

                // The success dialog appears only if no step, including any write inside
                // GravarArquivo, set the error flag.
                if (!_ErroGeracaoArquivo)
                {
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_SUCESSO);

                    string tituloMensagem = Resources.msg_AFD_PROCESSANDO_COM_SUCESSO; 

                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Concluido, string.Empty);
                    formMensagem.ShowDialog(_mensagem, this);
                }
            }
            catch (Exception err)
            {
                // Catches the Substring and business-layer failures of the whole run, shows
                // err.Message and flags the error.
                _ErroGeracaoArquivo = true;

                AdicionaMensagemList(Resources.msg_AFD_ERRO_PROCESSAR_AFD);

                string tituloMensagem = Resources.msg_AFD_ERRO_PROCESSAR_AFD;
                string detalheErro = err.Message;

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Resolves the target path, then either creates the file from arrayAFD (CriarArquivo true)
        /// or appends lines to it. When lstRegistrosAFD is given, the records replace arrayAFD's
        /// content: raw dadosRegistro lines for AFD, or lines built by MontaArquivoCustomizado for
        /// Customizado. All errors are reported here and flagged in _ErroGeracaoArquivo rather than
        /// thrown.
        /// </summary>
        private void GravarArquivo(ParametrosExportacaoAFD paramExport, string[] arrayAFD, RepBase repSelecionado, List<RegistroAFD> lstRegistrosAFD,
                bool CriarArquivo, bool ExcluirLog)
        {
            

            string informaLocalArquivo = "";
            List<string> lstArquivoCustomizado = new List<string>();

            Bi.Dominio.ArquivoCustomizado acz = new Bi.Dominio.ArquivoCustomizado();

            if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.AFD)
            {
                // AFD files are named from the REP serial inside the chosen folder. For example,
                // "C:\\Exports" with serial 123 gives "C:\\Exports\\AFD123.txt".
                informaLocalArquivo = _caminhoArq + "\\AFD" + repSelecionado.Serial + ".txt";
            }

            if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.Customizado)
            {
                // For Customizado, _caminhoArq already holds the full file name picked through
                // sfdDialog.
                informaLocalArquivo = _caminhoArq;
            }


            if (CriarArquivo)
            {
                try
                {
                    AdicionaMensagemList(string.Empty);
                    AdicionaMensagemList(Resources.msg_AFD_PROCESSANDO_ARQUIVO);
                    AdicionaMensagemList(informaLocalArquivo);
                    // WriteAllLines creates the file or overwrites an existing one. It uses the
                    // same Encoding.Default as the appends below, so the whole file shares one
                    // encoding.
                    System.IO.File.WriteAllLines(informaLocalArquivo,
                                           arrayAFD, Encoding.Default);
                }
                catch (PathTooLongException err)
                {
                    // For this case the arguments are passed to SetarMensagem swapped: the
                    // resource text becomes the status and the exception message becomes the
                    // detail.
                    _ErroGeracaoArquivo = true;
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);
                    string tituloMensagem = err.Message;
                    string detalheErro = Resources.msg_AFD_CAMINHO_MUITO_LONGO;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, detalheErro, TipoMensagem.Erro, tituloMensagem);
                    formMensagem.ShowDialog(_mensagem, this);
                }
                catch (FileNotFoundException err)
                {
                    _ErroGeracaoArquivo = true;
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);
                    string tituloMensagem = Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA;
                    string detalheErro = err.Message;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                    formMensagem.ShowDialog(_mensagem, this);
                }
                catch (DirectoryNotFoundException err)
                {
                    _ErroGeracaoArquivo = true;
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND);
                    string tituloMensagem = Resources.msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND;
                    string detalheErro = err.Message;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                    formMensagem.ShowDialog(_mensagem, this);
                }
                catch (Exception err)
                {
                    _ErroGeracaoArquivo = true;
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);
                    string tituloMensagem = Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA;
                    string detalheErro = err.Message;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                    formMensagem.ShowDialog(_mensagem, this);
                }

            }
            else
            {

                try
                {

                    // A null list means a header or trailer call, whose lines are already in
                    // arrayAFD.
                    if (lstRegistrosAFD != null)
                    {
                        if (paramExport.TipoExportacao == Constantes.TIPO_ARQUIVO.AFD)
                        {
                            foreach (RegistroAFD reg in lstRegistrosAFD)
                            {
                                lstArquivoCustomizado.Add(reg.dadosRegistro);
                            }
                        }
                        else
                        {
                            //Monta o formato customizado
                            lstArquivoCustomizado.AddRange(acz.MontaArquivoCustomizado(lstRegistrosAFD, _exportArqEnt.formato, repSelecionado, informaLocalArquivo, ExcluirLog));

                        }

                        // The combined list is copied into arrayAFD so that a single write loop
                        // serves records, header and trailer alike.
                        arrayAFD = new string[lstArquivoCustomizado.Count];
                        for (int i = 0; i < lstArquivoCustomizado.Count; i++)
                        {
                            arrayAFD[i] = lstArquivoCustomizado[i];
                        }
                    }


                    // Every line, including the last, gets a line terminator, so the next append
                    // starts on a fresh line.
                    StringBuilder sb = new StringBuilder();

                    foreach (string s in arrayAFD)
                    {
                        sb.AppendLine(s);
                    }

                    // AppendAllText adds to the end of the file and creates it if it does not
                    // exist.
                    System.IO.File.AppendAllText(informaLocalArquivo,
                                           sb.ToString(), Encoding.Default);

                    

                }
                catch (PathTooLongException err)
                {
                    _ErroGeracaoArquivo = true;
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);
                    string tituloMensagem = err.Message;
                    string detalheErro = Resources.msg_AFD_CAMINHO_MUITO_LONGO;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, detalheErro, TipoMensagem.Erro, tituloMensagem);
                    formMensagem.ShowDialog(_mensagem, this);
                }
                catch (Exception err)
                {
                    // Any other append failure is shown with its message. The error flag prevents
                    // the final success dialog.
                    _ErroGeracaoArquivo = true;
                    AdicionaMensagemList(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);
                    string tituloMensagem = Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA;
                    string detalheErro = err.Message;
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                    formMensagem.ShowDialog(_mensagem, this);
                }

            }
        }
        #endregion

        /// <summary>
        /// Appends one status line to lstResultados; empty strings serve as spacer lines.
        /// </summary>
        private void AdicionaMensagemList(string p)
        {
            lstResultados.Items.Add(p);
        }

        /// <summary>
        /// Clears the shared message holder before closing the form.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _mensagem = null;
            Close();
        }

        /// <summary>
        /// Rebuilds cboRep for the chosen employer and records its id in _exportArqEnt. The
        /// Items.Count guard skips the work while the combo is empty.
        /// </summary>
        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboMainEmpregador.Items.Count > 0)
                {

                    Empregador emp = (Empregador)cboMainEmpregador.SelectedItem;

                    SetarEmpregadorComAssociados(emp);
                    
                    // Uses _exportArqEnt, so this needs PreencherCampos to have assigned it before
                    // the first selection.
                    _exportArqEnt.empregadorId = emp.EmpregadorId;
                }
            }
            catch (Exception ex)
            {
                // Handler de Ui.

                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                {
                    throw;
                }

                string tituloMensagem = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Re-enables cboRep, with the same UI error policy as the other handlers.
        /// </summary>
        private void chkTodosRep_Click(object sender, EventArgs e)
        {
            string tituloMensagem = "";
            frmMensagem formMensagem = null;
            
            try
            {
                cboRep.Enabled = true;
            }
            catch (Exception ex)
            {
                // Handler de Ui.

                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (reThrow)
                {
                    throw;
                }

                tituloMensagem = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                formMensagem = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, detalheErro);
                formMensagem.ShowDialog(_mensagem, this);
            }

        }

        /// <summary>
        /// Enables the two date boxes when the box is ticked. When it is unticked, their text is
        /// cleared first, so stale dates cannot reappear or be saved.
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
                // Clearing the text also means SalvarParametrosExportacao later stores empty
                // dates.
                mtbPeriodoDe.Text = String.Empty;
                mtbPeriodoAte.Text = String.Empty;
                mtbPeriodoDe.Enabled = false;
                mtbPeriodoAte.Enabled = false;
		    }
        }

        /// <summary>
        /// The designer sets KeyPreview, so F1 reaches this form-level handler whichever control
        /// has focus.
        /// </summary>
        private void frmExportarAFD_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Index 0 (AFD) hides the format controls; index 1 (Customizado) shows them.
        /// </summary>
        private void cboTipoExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTipoExport.SelectedIndex == 0)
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

            // The destination is cleared because the two types expect different kinds of path: a
            // folder for AFD and a file name for Customizado.
            _caminhoArq = string.Empty;
            lblCaminho.Text = _caminhoArq;
        }

        /// <summary>
        /// Picks the destination dialog that matches the export type: a folder for AFD, a file for
        /// Customizado.
        /// </summary>
        private void btnCaminho_Click(object sender, EventArgs e)
        {
            if (cboTipoExport.SelectedIndex == 0)
            {
                ManipularArquivo();
            }
            else
            {
                SalvarArquivo();
            }
        }

        /// <summary>
        /// Opens the custom-format editor for the selected REP. It starts from the saved format, or
        /// from a fixed default when none is saved, and stores the returned string in
        /// _exportArqEnt.formato.
        /// </summary>
        private void btnFormato_Click(object sender, EventArgs e)
        {
            
            ArquivoBilhete arqBilheteEnt = new ArquivoBilhete();

            if (_exportArqEnt.formato == null || _exportArqEnt.formato.Equals(""))
            {
                arqBilheteEnt.Formato = "{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPP};";
            }
            else
            {
                arqBilheteEnt.Formato = _exportArqEnt.formato;
            }

            // The editor needs a REP, so without a selection the user is warned and nothing
            // changes.
            if (cboRep.SelectedIndex < 0)
            {
                SetarMensagem(this.Text, Resources.msgINFORME_REP, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            frmArqCustomizado f = new frmArqCustomizado();
            _exportArqEnt.formato = f.ShowDialog(arqBilheteEnt, ((RepBase)cboRep.Items[cboRep.SelectedIndex]));

            // Shown without the ';' separators, as PreencherCampos also does.
            txtFormato.Text = _exportArqEnt.formato.Replace(";","");
        }

        /// <summary>
        /// Copies the selected REP's id into _exportArqEnt so SalvarParametrosExportacao persists
        /// it.
        /// </summary>
        private void cboRep_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The handler reads Items[SelectedIndex] directly, so it assumes an item is selected
            // whenever it runs.
            RepBase repSelecionado = (RepBase)cboRep.Items[cboRep.SelectedIndex];
            _exportArqEnt.repId = repSelecionado.RepId;
            
        }

        /// <summary>
        /// The label shows the value returned by Interface.CaminhoExibicao, while the tooltip
        /// always shows the raw _caminhoArq.
        /// </summary>
        private void lblCaminho_MouseMove(object sender, MouseEventArgs e)
        {
            toolTipCaminho.SetToolTip(lblCaminho, _caminhoArq);
        }

    }
}
