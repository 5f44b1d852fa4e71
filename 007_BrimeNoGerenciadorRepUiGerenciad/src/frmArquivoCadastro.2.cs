/*
 * Runs a modal dialog that registers or edits, for one employer, where and in which format (AFD or
 * a custom mask) a REP's punch file is exported. Callers use the ShowDialog overload, which loads
 * the employer's REPs into the combo, picks the mode from TipoBotao and fills the controls from
 * the form's own _arquivoEnt. On confirm, SetarCampos copies the controls back into _arquivoEnt,
 * ChecarCampos validates it (including a database duplicate check), and the domain class inserts
 * or updates it. A successful save sets _result to OK and closes the form. Every message box reads
 * the shared _mensagem object filled by SetarMensagem, and errors are routed through Enterprise
 * Library exception policies.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Framework.Core;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmArquivoCadastro : Form
    {
        public frmArquivoCadastro()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Mask string kept when an entity is loaded; frmArqCustomizado results go into
        /// _arquivoEnt.Formato instead.
        /// </summary>
        private string _cmz;
        private frmMainMulti _frmMain;
        /// <summary>
        /// Index selected by CarregarComboREPS when _selecionadoRep is true; otherwise the first
        /// REP is chosen.
        /// </summary>
        private int _indexRep;
        private bool _selecionadoRep = false;
        /// <summary>
        /// Must run before any message is shown, because every handler fills and displays
        /// _mensagem, which is created here.
        /// </summary>
        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
            lblTxtRazaoSocial.Text = _razaoSocial;
        }
        
        /// <summary>
        /// Entry point for callers instead of the parameterless ShowDialog. The order matters:
        /// _razaoSocial must be set before InicializarClasses writes it to the label, and the combo
        /// must be filled before TratarTipoEvento, because PreencherCampos looks up the stored
        /// repID among the combo items. The return value is _result, which stays at its default
        /// (DialogResult.None) unless an insert or update reports affected rows. Cancelling or
        /// closing the window therefore returns None.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento
                                        , ArquivoBilhete arquivoEnt
                                        , frmMainMulti frmMain
                                        , int idEmpregador
                                        , string razaoSocial)
                
        {
            _frmMain = frmMain;
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            InicializarClasses();
            
            GerenciadorRep.Bi.Dominio.Empregador empregadorDom;
            empregadorDom = new Bi.Dominio.Empregador();
            
            Bi.Entidade.Empregador empregadorEnt;
            // The employer is reloaded with its associated REPs, so the combo always reflects the
            // database rather than anything the caller holds.
            empregadorEnt = empregadorDom.PesquisarEmpregadorComAssociadosPorID(this._idEmpregador, CommandType.Text);

            this.CarregarComboREPS(empregadorEnt);
           
            TratarTipoEvento(evento, arquivoEnt);

            // Blocks until the form closes; _result is read only after that.
            ShowDialog();

            return _result;
        }

        /// <summary>
        /// Sets the button caption that btnEvento_Click later compares against btnINCLUIR to choose
        /// between insert and update.
        /// </summary>
        private void TratarTipoEvento(TipoBotao evento, ArquivoBilhete arquivoEnt)
        {
            switch (evento)
            {
                case TipoBotao.Inserir:
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    
                    // Insert mode starts from an empty entity and leaves the controls at their
                    // designer defaults (AFD, full period).
                    _arquivoEnt = new Bi.Entidade.ArquivoBilhete();
                    
                    break;

                case TipoBotao.Consultar:
                    btnEvento.Visible = false;
                    // Read-only view: the action button is hidden, and the fields are filled
                    // exactly as in edit mode.
                    goto case TipoBotao.Alterar;

                case TipoBotao.Alterar:
                    btnEvento.Text = Properties.Resources.btnALTERAR;
                    
                    // The eight fields are copied into the form's own entity, so edits made in the
                    // dialog never change the caller's object unless the save succeeds. If
                    // arquivoEnt is null, the fields are filled from the existing entity's values.
                    if (arquivoEnt != null)
                    {
                        this._arquivoEnt.descricaoREP = arquivoEnt.descricaoREP;
                        this._arquivoEnt.Formato = arquivoEnt.Formato;
                        this._arquivoEnt.LocalBilhete = arquivoEnt.LocalBilhete;
                        this._arquivoEnt.tipoExportacao = arquivoEnt.tipoExportacao;
                        this._arquivoEnt.repID = arquivoEnt.repID;
                        this._arquivoEnt.ArquivoBilheteId = arquivoEnt.ArquivoBilheteId;
                        this._arquivoEnt.diasPeriodo = arquivoEnt.diasPeriodo;
                        this._arquivoEnt.adicionarData = arquivoEnt.adicionarData;
                    }
                    PreencherCampos();
                    break;
            }
        }
        /// <summary>
        /// Pushes _arquivoEnt into the controls; it is the inverse of SetarCampos.
        /// </summary>
        private void PreencherCampos()
        {
            txtCaminho.Text = this._arquivoEnt.LocalBilhete;

            this._cmz = this._arquivoEnt.Formato;
           
            if (this._arquivoEnt.tipoExportacao == Bi.Entidade.Constantes.TIPO_ARQUIVO.AFD)
            {
                this.rbAFD.Checked = true;                
            }
            else
            {
                // Checking rbCustom fires rbCustom_CheckedChanged, which clears txtCaminho and may
                // install the default mask. That is why the path is written again below, after
                // this branch.
                this.rbCustom.Checked = true;                
                this.txtMascara.Visible = true;
                // The mask is shown without its separators, e.g. "{DD};[/];{MM};" appears as
                // "{DD}[/]{MM}".
                this.txtMascara.Text = this._arquivoEnt.Formato.Replace(";", "");
            }

            this.txtCaminho.Text = _arquivoEnt.LocalBilhete;

            // Items hold RepBase objects, so the match is by RepId. If no item matches, the
            // selection set by CarregarComboREPS stays.
            for (int i = 0; i < cboRep.Items.Count; i++)
            {
                if(((RepBase)cboRep.Items[i]).RepId == _arquivoEnt.repID)
                {
                    cboRep.SelectedIndex = i;
                    break;
                }
            }

            // Stored day counts map back to the radio buttons: 0 means the full period, and 30 and
            // 180 have their own buttons. Any other value, e.g. 45, selects "Último(s)" with the
            // counter set to 45. A custom value of 30 reloads as the 30-day button.
            if (_arquivoEnt.diasPeriodo == 0)
                rbPeriodoCompleto.Checked = true;
            else if (_arquivoEnt.diasPeriodo == 30)
                rbPeriodo30.Checked = true;
            else if (_arquivoEnt.diasPeriodo == 180)
                rbPeriodo180.Checked = true;
            else
            {
                /// Seta o período personalizado
                rbPeriodoN.Checked = true;
                // rbPeriodoN is checked first, so its handler has already enabled the counter. The
                // value must lie in the control's 1–2000 range, otherwise setting Value throws.
                nudPeriodoN.Value = (decimal)_arquivoEnt.diasPeriodo;
            }
            chkAdicionarData.Checked = this._arquivoEnt.adicionarData;
        }
        
        /// <summary>
        /// Checks run in order (empty path, duplicate in the database, length over 200), and the
        /// first failure stops the chain. Each failure shows its own message and returns false, so
        /// the caller only has to test the result.
        /// </summary>
        private bool ChecarCampos()
        {

            // Trim makes a path of only spaces count as empty.
            if (txtCaminho.Text.Trim() == "")
            {
                string msgAviso = Properties.Resources.msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO;

                frmMensagem tela = new frmMensagem();
                SetarMensagem(this.Text, msgAviso, TipoMensagem.Aviso, null);
                tela.ShowDialog(_mensagem, this);
                
                txtCaminho.Focus();
              return false;
            }

            //valida se já existe um tipo de arquivo para o REP/Empregador
            if (ExisteArquivo())
                return false;
          
            //validação caminho, no máximo 200 dígitos
            if (txtCaminho.Text.Length > 200)
            {
                //Camimnho do arquivo AFD não pode ser maior que 200 caracteres!
                string msgAviso = Properties.Resources.msgCAMINHO_ARQUIVO_AFD_INVALIDO;
                
                frmMensagem tela = new frmMensagem();
                SetarMensagem(this.Text, msgAviso, TipoMensagem.Aviso, null);
                tela.ShowDialog(_mensagem, this);
                
                txtCaminho.Focus();
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Persists _arquivoEnt as a new record. Only a positive affected-row count is treated as
        /// success; with zero rows the form stays open and no message appears.
        /// </summary>
        private void InserirArquivo()
        {
            int iNumeroRegistrosAfetados = 0;

            try
            {                
                GerenciadorRep.Bi.Dominio.ArquivoBilhete arqBilheteDom;
                arqBilheteDom = new GerenciadorRep.Bi.Dominio.ArquivoBilhete();

                iNumeroRegistrosAfetados = arqBilheteDom.InserirArquivoBilheteAFDPorEmpregador(_arquivoEnt, CommandType.Text);

                if (iNumeroRegistrosAfetados > 0)
                {
                    //Dados incluídos com sucesso!
                    string msgAviso = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;

                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgAviso, TipoMensagem.Concluido, null);
                    tela.ShowDialog(_mensagem, this);

                    _result = DialogResult.OK;
                    this.Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                // Handled application errors are logged by the "Politica Erro Tratado" policy. The
                // detail text combines the inner exception's "mensagem" data entry with the outer
                // message.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgErro = Properties.Resources.errGRAVAR;
                string DetalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                , ex.InnerException.Data["mensagem"].ToString()
                                                , ex.Message.ToString());

                frmMensagem tela = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                tela.ShowDialog(_mensagem, this);
            }
            catch (Exception excErro)
            {
                // For other exceptions, HandleException returns true when the "Politica Ui" policy
                // asks for a rethrow. In that case the exception leaves the form unhandled;
                // otherwise it is shown to the user.
                bool lbPublicaRelancaExececao = ExceptionPolicy.HandleException(excErro, "Politica Ui");

                if (lbPublicaRelancaExececao)
                {
                    throw;
                }
                else
                {
                    string msgErro = Properties.Resources.errGRAVAR;
                    string DetalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, excErro.Message.ToString());

                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                    tela.ShowDialog(_mensagem, this);
                }
            }
        }
        
        /// <summary>
        /// Same flow as InserirArquivo, but it updates the existing record identified by the entity
        /// copied in TratarTipoEvento.
        /// </summary>
        private void AtualizarArquivo()
        {
            int iNumeroRegistrosAfetados = 0;

            try
            {               
                GerenciadorRep.Bi.Dominio.ArquivoBilhete arqBilheteDom;
                arqBilheteDom = new GerenciadorRep.Bi.Dominio.ArquivoBilhete();

                iNumeroRegistrosAfetados = arqBilheteDom.AtualizarArquivoAFDPorEmpregador(_arquivoEnt, CommandType.Text);

                if (iNumeroRegistrosAfetados > 0)
                {
                    //Dados atualizados com sucesso!
                    string msgAviso = Properties.Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    
                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgAviso, TipoMensagem.Concluido, null);
                    tela.ShowDialog(_mensagem, this);
                    
                    _result = DialogResult.OK;
                    this.Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                
                string msgErro = Properties.Resources.errGRAVAR;
                string DetalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                , ex.InnerException.Data["mensagem"].ToString()
                                                , ex.Message.ToString());

                frmMensagem tela = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                tela.ShowDialog(_mensagem, this);
            }
            catch (Exception excErro)
            {
                bool lbPublicaRelancaExececao = ExceptionPolicy.HandleException(excErro, "Politica Ui");

                if (lbPublicaRelancaExececao)
                {
                    throw;
                }
                else
                {
                    string msgErro = Properties.Resources.errGRAVAR;
                    string DetalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, excErro.Message.ToString());

                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                    tela.ShowDialog(_mensagem, this);
                }
            }  
        }
        
        /// <summary>
        /// Returns true when the database already holds a matching file for another REP or
        /// employer. It also returns true when the lookup fails in a handled way, so a failed check
        /// blocks the save just as a real duplicate does.
        /// </summary>
        public bool ExisteArquivo()
        {
            int iNumeroRegistrosAfetados = 0;

            try
            {               
                GerenciadorRep.Bi.Dominio.ArquivoBilhete arqBilheteDom;
                arqBilheteDom = new GerenciadorRep.Bi.Dominio.ArquivoBilhete();

                // The query reads _arquivoEnt, which is why btnEvento_Click runs SetarCampos
                // before ChecarCampos.
                iNumeroRegistrosAfetados = arqBilheteDom.VerificarSeExisteArquivo(_arquivoEnt, CommandType.Text);
                
                if (iNumeroRegistrosAfetados > 0)
                {
                    //O arquivo já está sendo utilizado por outro REP ou Empregador!
                    string msgAviso = Properties.Resources.msgAVISO_O_ARQUIVO_JA_ESTA_SENDO_UTILIZADO;
                    
                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgAviso, TipoMensagem.Aviso, null);
                    tela.ShowDialog(_mensagem, this);

                    return true;
                }
                    
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msgErro = Properties.Resources.errCONSULTAR;
                string DetalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                , ex.InnerException.Data["mensagem"].ToString()
                                                , ex.Message.ToString());

                frmMensagem tela = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                tela.ShowDialog(_mensagem, this);

                return true;
            }
            catch (Exception excErro)
            {
                bool lbPublicaRelancaExececao = ExceptionPolicy.HandleException(excErro, "Politica Ui");
                if (lbPublicaRelancaExececao)
                {
                    throw;
                }
                else
                {
                    string msgErro = Properties.Resources.errCONSULTAR;
                    string DetalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, excErro.Message.ToString());

                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                    tela.ShowDialog(_mensagem, this);

                    return true;
                }
            }     
           
            return false;
        }
        
        /// <summary>
        /// AFD branch of the browse button. AFD targets a folder, so a folder browser is used,
        /// starting at c:\ when no path is set yet.
        /// </summary>
        public void ManipularArquivo()
        {
            try
            {
                fbDialog.Description = "Selecione a pasta onde será gerado o arquivo AFD:";
                if (txtCaminho.Text.Equals(String.Empty))
                {
                    fbDialog.SelectedPath = @"c:\";
                }
                else
                {
                    fbDialog.SelectedPath = txtCaminho.Text;
                }                
                DialogResult result = fbDialog.ShowDialog();

                // Cancelling the browser leaves the current path untouched.
                if (result != DialogResult.OK)
                {
                    return;
                }

                txtCaminho.Text = fbDialog.SelectedPath;
            }
            catch (AppBrimenoException atde)
            {
                ExceptionPolicy.HandleException(atde, "Politica Erro Tratado");

                string msgErro = Properties.Resources.errARQUIVO;
                string DetalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                , atde.InnerException.Data["mensagem"].ToString()
                                                , atde.Message.ToString());

                frmMensagem tela = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                tela.ShowDialog(_mensagem, this);
            }
            catch (Exception e)
            {
                bool lbPublicaRelancaExececao = ExceptionPolicy.HandleException(e, "Politica Ui");
                if (lbPublicaRelancaExececao)
                {
                    throw;
                }
                else
                {
                    string msgErro = Properties.Resources.errARQUIVO;
                    string DetalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, e.Message.ToString());

                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                    tela.ShowDialog(_mensagem, this);
                }
            }
        }
        /// <summary>
        /// Fills the single shared _mensagem. Every frmMensagem.ShowDialog call in this form passes
        /// that object, so this must run right before each display.
        /// </summary>
        private void SetarMensagem(string titulo
            , string mensagemStatus
            , TipoMensagem tipoMensagem
            , string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        /// <summary>
        /// Copies the controls into _arquivoEnt. It assumes the combo has a selection, which
        /// btnEvento_Click checks before calling it.
        /// </summary>
        private void SetarCampos()
        {
            this._arquivoEnt.repID = ((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).RepId;
            this._arquivoEnt.LocalBilhete = txtCaminho.Text;
           
            if (rbAFD.Checked)
            {
                this._arquivoEnt.tipoExportacao = Bi.Entidade.Constantes.TIPO_ARQUIVO.AFD;
                // AFD has no mask, so any previously chosen format is dropped. The custom branch
                // keeps whatever Formato btnCustom_Click or rbCustom_CheckedChanged put there.
                _arquivoEnt.Formato = "";
            }
            else
            {
                this._arquivoEnt.tipoExportacao = Bi.Entidade.Constantes.TIPO_ARQUIVO.CUSTOMIZADO;
            }
            
            // Setar o período que será consultado
            if (rbPeriodoCompleto.Checked)
                _arquivoEnt.diasPeriodo = 0;
            else if (rbPeriodo30.Checked)
                _arquivoEnt.diasPeriodo = 30;
            else if (rbPeriodo180.Checked)
                _arquivoEnt.diasPeriodo = 180;
            else if (rbPeriodoN.Checked)
                _arquivoEnt.diasPeriodo = Convert.ToInt32(nudPeriodoN.Value);

            // The period and date flags are written every time, so a later reload via
            // PreencherCampos shows the same choices.
            _arquivoEnt.adicionarData = chkAdicionarData.Checked;
        }
        
        #region EventoBotoes        
        private void frmArquivoCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);            
        }
        /// <summary>
        /// An employer with no REPs leaves the combo empty with SelectedIndex -1, which makes the
        /// action and mask buttons do nothing.
        /// </summary>
        private void CarregarComboREPS(Bi.Entidade.Empregador empregadorEnt)
        {
            BrimeNo.GerenciadorRep.Ferramentas.SortableBindingList<RepBase> reps;
            reps = empregadorEnt.ListaRep;

            cboRep.Items.Clear();

            if (reps.Count > 0)
            {
                foreach (RepBase item in reps)
                {
                    cboRep.Items.Add(item);
                }
                
                if (_selecionadoRep)
                    cboRep.SelectedIndex = _indexRep;
                else
                    cboRep.SelectedIndex = 0;
            }
                
        }
        private void btnCustomizado_Click(object sender, EventArgs e)
        {
            frmArqCustomizado tela = new frmArqCustomizado();
            this._cmz = tela.ShowDialog(_arquivoEnt, true);
        }
        
        /// <summary>
        /// AFD exports to a folder and custom exports to a single file, so the browse button picks
        /// the dialog to match.
        /// </summary>
        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {                     
            if (rbAFD.Checked)
                ManipularArquivo();
            else
                SalvarArquivo();
        }
        /// <summary>
        /// Custom branch of the browse button. The save dialog has OverwritePrompt turned off in
        /// the designer, so an existing file is accepted without a prompt.
        /// </summary>
        private void SalvarArquivo()
        {
             try
            {
                if (txtCaminho.Text.Equals(String.Empty))
                {
                    sfdDialog.InitialDirectory = @"c:\";
                }
                else
                {
                    // The current text may be a full file path rather than a folder.
                    sfdDialog.InitialDirectory = txtCaminho.Text;
                }
                sfdDialog.Filter = "Arquivo Texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";

                DialogResult result = sfdDialog.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }

                txtCaminho.Text = sfdDialog.FileName;
            }
            catch (AppBrimenoException atde)
            {
                ExceptionPolicy.HandleException(atde, "Politica Erro Tratado");

                string msgErro = Properties.Resources.errARQUIVO;
                string DetalheErro = string.Format(Properties.Resources.errACONTECEU_ERRO
                                                , atde.InnerException.Data["mensagem"].ToString()
                                                , atde.Message.ToString());

                frmMensagem tela = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                tela.ShowDialog(_mensagem, this);
            }
            catch (Exception e)
            {
                bool lbPublicaRelancaExececao = ExceptionPolicy.HandleException(e, "Politica Ui");
                if (lbPublicaRelancaExececao)
                {
                    throw;
                }
                else
                {
                    string msgErro = Properties.Resources.errARQUIVO;
                    string DetalheErro = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, e.Message.ToString());

                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, DetalheErro);
                    tela.ShowDialog(_mensagem, this);
                }
            }
        }
        
        /// <summary>
        /// Closes without touching _result, so the caller sees DialogResult.None.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// The insert-or-update choice rests on the button caption set in TratarTipoEvento, so
        /// changing those resource strings affects this test.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            if (cboRep.SelectedIndex < 0)
            {
                cboRep.Focus();
                return;
            }

            SetarCampos();

            if (ChecarCampos())
            {
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                    InserirArquivo();
                else
                    AtualizarArquivo();
            }           
        }

        /// <summary>
        /// KeyPreview is on in the designer, so F1 is caught whichever control has focus.
        /// </summary>
        private void frmArquivoCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion EventoBotoes

        /// <summary>
        /// Runs both when rbCustom is checked and when checking rbAFD unchecks it. The path is
        /// cleared in both directions because a folder path and a file path do not carry over
        /// between the two modes.
        /// </summary>
        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCustom.Checked)
            {
                this.txtCaminho.Text = "";
                this.btnCustom.Enabled = true;
                this.txtMascara.Visible = true;

                // A default mask is installed only when none exists, so a mask loaded by
                // PreencherCampos survives the toggle.
                if (_arquivoEnt.Formato == null || _arquivoEnt.Formato == "")
                {
                    _arquivoEnt.Formato = "{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPP};";
                    this.txtMascara.Text = "{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPP};".Replace(";", "");
                }
            }
            else
            {
                txtCaminho.Text = "";
                this.btnCustom.Enabled = false;
                this.txtMascara.Visible = false;
            }
        }

        /// <summary>
        /// Leaving the custom period resets the counter to 1, its minimum, so a stale value cannot
        /// linger.
        /// </summary>
        private void rbPeriodoN_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPeriodoN.Checked)
            {
                nudPeriodoN.Enabled = true;
            }
            else
            {
                nudPeriodoN.Enabled = false;
                nudPeriodoN.Value = 1;
            }
        }

        /// <summary>
        /// Needs a selected REP because the mask editor receives it. The string returned by
        /// frmArqCustomizado replaces Formato and is shown without separators.
        /// </summary>
        private void btnCustom_Click(object sender, EventArgs e)
        {
            if (cboRep.SelectedIndex < 0)
            {
                return;
            }

            frmArqCustomizado frm = new frmArqCustomizado();
            _arquivoEnt.Formato = frm.ShowDialog(_arquivoEnt, ((RepBase)cboRep.Items[cboRep.SelectedIndex]));
            this.txtMascara.Text = this._arquivoEnt.Formato.Replace(";", "");
        }
        /// <summary>
        /// Makes the edit warning appear only the first time per form instance.
        /// </summary>
        private bool _exibeMsgHabilitaEdicao = true;
        /// <summary>
        /// Lets the user type the path by hand. Unchecking it clears the typed path and locks the
        /// box again, so a path can then only come from the browse dialogs.
        /// </summary>
        private void chkHabilitarEdicao_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHabilitarEdicao.Checked == true)
            {
                if (_exibeMsgHabilitaEdicao)
                {
                    _exibeMsgHabilitaEdicao = false;
                    string msgAviso = Properties.Resources.msgAVISO_HABILITA_DIGIT_CAM_ARQ;

                    frmMensagem tela = new frmMensagem();
                    SetarMensagem(this.Text, msgAviso, TipoMensagem.Aviso, null);
                    tela.ShowDialog(_mensagem, this);
                }
                
                txtCaminho.ReadOnly = false;
                txtCaminho.Focus();
            }
            else
            {
                txtCaminho.Text = "";
                txtCaminho.ReadOnly = true;
            }
        }
    }
}
