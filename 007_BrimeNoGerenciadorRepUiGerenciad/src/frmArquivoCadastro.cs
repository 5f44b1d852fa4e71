/*
 * A modal Windows Forms dialog that creates, edits or shows one ArquivoBilhete export setting. The
 * setting links one REP of an employer to an export type (AFD, INMETRO AFD, custom mask or cloud),
 * a period in days, and either a destination path or cloud server credentials. Callers use the
 * ShowDialog overload, which loads the employer's REPs into the combo, fills the controls from a
 * copy of the given entity, shows the form and returns OK only after a successful insert or
 * update. On confirmation, SetarCampos copies the controls into _arquivoEnt, ChecarCampos
 * validates them (including a duplicate check through the domain layer), and the button caption
 * then picks insert or update. Every user message goes through the shared _mensagem object and a
 * new frmMensagem.
 */
#region Referências
using System;
using System.Windows.Forms;

using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using Constantes = BrimeNo.GerenciadorRep.Bi.Entidade.Constantes;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;
#endregion

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmArquivoCadastro : Form
    {
        #region Atributos
        /// <summary>
        /// Working copy of the setting being edited. TratarTipoEvento copies the caller's values
        /// into it field by field, so SetarCampos never writes into the caller's object.
        /// </summary>
        private Bi.Entidade.ArquivoBilhete _arquivoEnt = new Bi.Entidade.ArquivoBilhete();
        /// <summary>
        /// Shared message payload that SetarMensagem fills before each frmMensagem.ShowDialog call.
        /// It is created in InicializarClasses, so no message can be shown before
        /// ShowDialog(evento, ...) has run that method.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Value returned by the ShowDialog overload. It keeps its default, DialogResult.None,
        /// unless InserirArquivo or AtualizarArquivo reports at least one changed row and sets it
        /// to OK.
        /// </summary>
        private DialogResult _result;
        private string _razaoSocial;
        private int _idEmpregador;
        private string _cmz;
        private frmMainMulti _frmMain;
        private int _indexRep;
        /// <summary>
        /// When true, CarregarComboREPS selects _indexRep instead of the first REP.
        /// </summary>
        private bool _selecionadoRep;
        /// <summary>
        /// Makes the warning about typing the path by hand appear only the first time
        /// chkHabilitarEdicao is checked in this form instance.
        /// </summary>
        private bool _exibeMsgHabilitaEdicao = true;
        #endregion Atributos

        #region Construtor
        public frmArquivoCadastro()
        {
            this.InitializeComponent();

            // The resource icon assigned by InitializeComponent is kept only when the registry's
            // EQUIPAMENTO_BRIMENO flag is set. Otherwise the form shows no icon of its own.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }
        #endregion Construtor

        #region Metodos
        /// <summary>
        /// Must run before anything that calls SetarMensagem, because it creates the _mensagem
        /// object that SetarMensagem writes into.
        /// </summary>
        private void InicializarClasses()
        {
            this._mensagem = new Mensagem();
            
            this.lblTxtRazaoSocial.Text = this._razaoSocial;
        }

        /// <summary>
        /// Entry point for callers. The order matters: the employer's REPs must be in cboRep before
        /// TratarTipoEvento, because PreencherCampos searches the combo items for the entity's
        /// repID. The base ShowDialog blocks until the form closes, and then _result is returned.
        /// For example, OK after a save, or None after Cancel or the close box.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, Bi.Entidade.ArquivoBilhete arquivoEnt, frmMainMulti frmMain, int idEmpregador, string razaoSocial)
        {
            this._frmMain = frmMain;
            this._idEmpregador = idEmpregador;
            this._razaoSocial = razaoSocial;

            this.InicializarClasses();

            Bi.Dominio.Empregador empregadorDominio = new Bi.Dominio.Empregador();
            // Loads the employer together with its associated REPs. CarregarComboREPS reads only
            // the ListaRep collection from it.
            Bi.Entidade.Empregador empregadorEnt = empregadorDominio.PesquisarEmpregadorComAssociadosPorID(this._idEmpregador);

            this.CarregarComboREPS(empregadorEnt);
            this.TratarTipoEvento(evento, arquivoEnt);

            ShowDialog();

            return this._result;
        }
        #endregion Metodos

        #region Eventos
        private void TratarTipoEvento(TipoBotao evento, Bi.Entidade.ArquivoBilhete arquivoEnt)
        {
            // The mode is shown through btnEvento's caption, and btnEvento_Click later compares
            // that caption with the btnINCLUIR resource to choose insert or update. Changing the
            // captions set here changes which database operation runs.
            switch (evento)
            {
                case TipoBotao.Inserir:
                    this.btnEvento.Text = Ui.GerenciadorRepWin.Properties.Resources.btnINCLUIR;
                    // Insert mode starts from a new empty entity and shows the layout for file
                    // export, not cloud.
                    this._arquivoEnt = new Bi.Entidade.ArquivoBilhete();
                    ajustaForm(false);
                    break;
                    
                case TipoBotao.Consultar:
                    // Consult mode hides the save button and then falls through to Alterar. The
                    // fields are filled the same way, but nothing can be saved.
                    this.btnEvento.Visible = false;
                    goto case TipoBotao.Alterar;

                case TipoBotao.Alterar:
                    this.btnEvento.Text = Ui.GerenciadorRepWin.Properties.Resources.btnALTERAR;

                    // With a null entity, PreencherCampos still runs, using whatever values
                    // _arquivoEnt already holds.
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
                        this._arquivoEnt.UrlServidor = arquivoEnt.UrlServidor;
                        this._arquivoEnt.UsuarioServidor = arquivoEnt.UsuarioServidor;
                        this._arquivoEnt.SenhaServidor = arquivoEnt.SenhaServidor;
                    }

                    this.PreencherCampos();
                    break;
            }
        }
        private void ajustaForm(bool nuvem)
        {
            grpNuvem.Visible = nuvem;
            groupBox1.Visible = !nuvem;
            grpLocalArq.Visible = !nuvem;
            // Puts the cloud group at the top of the period group, so it takes the place of the
            // hidden period and file groups. The form height is fixed at 525 designer pixels
            // (13 the designer font height) whichever groups are shown.
            grpNuvem.Top = groupBox1.Top;
            this.Height = (int)(525 * CurrentAutoScaleDimensions.Height / 13F);
        }

        /// <summary>
        /// Moves the entity's values into the controls. Checking a radio button raises its
        /// CheckedChanged handler. For example, rbCustom_CheckedChanged clears txtCaminho and may
        /// set a default mask, and rbNuvem_CheckedChanged relayouts the form. This is why the path
        /// is assigned again after the type radios.
        /// </summary>
        private void PreencherCampos()
        {
            this.txtCaminho.Text = this._arquivoEnt.LocalBilhete;
            this._cmz = this._arquivoEnt.Formato;

            // Any type other than AFD, AFDINMETRO or NUVEM is treated as custom. The stored mask
            // is shown with its ";" separators removed.
            if (this._arquivoEnt.tipoExportacao == Constantes.TIPO_ARQUIVO.AFD)
            {
                this.rbAFD.Checked = true;
            }
            else if (this._arquivoEnt.tipoExportacao == Constantes.TIPO_ARQUIVO.AFDINMETRO)
            {
                this.rbAFDInmetro.Checked = true;
            }
            else if (this._arquivoEnt.tipoExportacao == Constantes.TIPO_ARQUIVO.NUVEM)
            {
                this.rbNuvem.Checked = true;
                this.txtUrlServidor.Text = this._arquivoEnt.UrlServidor;
                this.txtUsuario.Text = this._arquivoEnt.UsuarioServidor;
                this.txtSenha.Text = this._arquivoEnt.SenhaServidor;
            }
            else
            {
                this.rbCustom.Checked = true;
                txtMascara.Visible = true;
                txtMascara.Text = this._arquivoEnt.Formato.Replace(";", "");
            }

            // Assigned again because checking rbCustom above clears txtCaminho.
            this.txtCaminho.Text = this._arquivoEnt.LocalBilhete;
            
            // Selects the combo entry whose RepId matches the entity. If no entry matches, the
            // current selection is left as it is. Changing the selection raises
            // cboRep_SelectedIndexChanged, which may check a different type radio, and checking
            // rbCustom there clears txtCaminho again.
            for (int i = 0; i < cboRep.Items.Count; i++)
            {
                if (((RepBase)cboRep.Items[i]).RepId == this._arquivoEnt.repID)
                {
                    this.cboRep.SelectedIndex = i;
                    break;
                }
            }

            // Only 0, 30 and 180 have their own radio buttons, where 0 means the complete period.
            // Any other value goes into the numeric box, whose designer range is 1 to 2000.
            // Setting Value outside that range throws ArgumentOutOfRangeException.
            if (this._arquivoEnt.diasPeriodo == 0)
            {
                rbPeriodoCompleto.Checked = true;
            }
            else if (this._arquivoEnt.diasPeriodo == 30)
            {
                rbPeriodo30.Checked = true;
            }
            else if (this._arquivoEnt.diasPeriodo == 180)
            {
                rbPeriodo180.Checked = true;
            }
            else
            {
                rbPeriodoN.Checked = true;
                nudPeriodoN.Value = Convert.ToDecimal(this._arquivoEnt.diasPeriodo);
            }

            chkAdicionarData.Checked = this._arquivoEnt.adicionarData;
            // Applied last, so the group layout matches the final state of the cloud radio after
            // all the handlers above have run.
            this.ajustaForm(rbNuvem.Checked);
        }

        /// <summary>
        /// Reads tipoExportacao from _arquivoEnt, not from the radios, so SetarCampos must run
        /// first. Returns false after showing a warning, or after ExisteArquivo reports a duplicate
        /// or an error.
        /// </summary>
        private bool ChecarCampos()
        {
            if (this._arquivoEnt.tipoExportacao == Constantes.TIPO_ARQUIVO.NUVEM)
            {
                string status = "";
                // The three checks overwrite one status variable. When several fields are empty,
                // only the last failing check's message is shown; for example, empty URL and empty
                // password shows only the password message.
                if (txtUrlServidor.Text.Trim() == "")
                {
                    status = "A URL do Servidor deve ser informada.";
                }
                if (txtUsuario.Text.Trim() == "")
                {
                    status = "O usuário de acesso do Servidor deve ser informado.";
                }
                if (txtSenha.Text.Trim() == "")
                {
                    status = "A senha de acesso do Servidor deve ser informada.";
                }

                if (status.Trim() != "")
                {
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(this.Text, status, TipoMensagem.Aviso, null);

                    frmMessage.ShowDialog(_mensagem, this);
                    return false;
                }
                // Cloud settings skip the path checks but still go through the duplicate check.
                if (ExisteArquivo() == true)
                {
                    return false;
                }
                return true;
            }
            if (txtCaminho.Text.Trim() == "")
            {              
                    string status = Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(this.Text, status, TipoMensagem.Aviso, null);

                    frmMessage.ShowDialog(_mensagem, this);
                    txtCaminho.Focus();
                    return false;         
            }
            
            // The duplicate check runs before the length check, so a path longer than 200
            // characters is still sent to VerificarSeExisteArquivo.
            if (ExisteArquivo() == true)
            {
                return false;
            }            
            
            // Paths longer than 200 characters are rejected. A path of exactly 200 characters is
            // accepted.
            if (txtCaminho.Text.Length > 200)
            {
                string status = Ui.GerenciadorRepWin.Properties.Resources.msgCAMINHO_ARQUIVO_AFD_INVALIDO;
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Aviso, null);

                frmMessage.ShowDialog(_mensagem, this);
                txtCaminho.Focus();
                return false;                    
            }                   
            

            return true;
        }

        /// <summary>
        /// Saves the new setting through the domain layer. Only a positive row count shows the
        /// success message, sets _result to OK and closes the form. A count of zero leaves the form
        /// open with no message.
        /// </summary>
        private void InserirArquivo()
        {
            int qtdeRegistrosAlterados = 0;

            try
            {
                Bi.Dominio.ArquivoBilhete arquivoBilheteDominio = new Bi.Dominio.ArquivoBilhete();
                qtdeRegistrosAlterados = arquivoBilheteDominio.InserirArquivoBilheteAFDPorEmpregador(this._arquivoEnt);

                if (qtdeRegistrosAlterados > 0)
                {
                    string status = Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(this.Text, status, TipoMensagem.Concluido, null);

                    frmMessage.ShowDialog(_mensagem, this);
                    this._result = DialogResult.OK;
                    this.Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string status = Ui.GerenciadorRepWin.Properties.Resources.errGRAVAR;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // Enterprise Library's HandleException returns true when the "Politica Ui" policy
                // recommends a rethrow, and "throw;" rethrows while keeping the original stack
                // trace. Otherwise the error is shown and the form stays open.
                bool tratada = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (tratada)
                {
                    throw;
                }
                string status = Ui.GerenciadorRepWin.Properties.Resources.errGRAVAR;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Same flow as InserirArquivo, but calls the update operation and uses the update success
        /// message.
        /// </summary>
        private void AtualizarArquivo()
        {
            int qtdeRegistrosAlterados = 0;

            try
            {
                Bi.Dominio.ArquivoBilhete arquivoBilheteDominio = new Bi.Dominio.ArquivoBilhete();
                qtdeRegistrosAlterados = arquivoBilheteDominio.AtualizarArquivoAFDPorEmpregador(this._arquivoEnt);

                if (qtdeRegistrosAlterados > 0)
                {
                    string status = Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(this.Text, status, TipoMensagem.Concluido, null);

                    frmMessage.ShowDialog(_mensagem, this);
                    this._result = DialogResult.OK;
                    this.Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string status = Ui.GerenciadorRepWin.Properties.Resources.errGRAVAR;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool tratada = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (tratada)
                {
                    throw;
                }
                string status = Ui.GerenciadorRepWin.Properties.Resources.errGRAVAR;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Asks the domain layer how many existing records conflict with _arquivoEnt. Any count
        /// above zero shows the "already in use" warning and returns true. Errors also return true,
        /// so a failed query blocks the save just like a real duplicate.
        /// </summary>
        public bool ExisteArquivo()
        {
            int qtdeRegistrosAlterados = 0;
            
            try
            {
                Bi.Dominio.ArquivoBilhete arquivoBilheteDominio = new Bi.Dominio.ArquivoBilhete();
                qtdeRegistrosAlterados = arquivoBilheteDominio.VerificarSeExisteArquivo(_arquivoEnt);

                if (qtdeRegistrosAlterados > 0)
                {
                    string status = Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_O_ARQUIVO_JA_ESTA_SENDO_UTILIZADO;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(this.Text, status, TipoMensagem.Aviso, null);

                    frmMessage.ShowDialog(_mensagem, this);
                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string status = Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                bool tratada = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (tratada)
                {
                    throw;
                }
                string status = Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Used for AFD and INMETRO AFD, where the destination is a folder. The browser starts at
        /// the current text, or at the C: root when the text is empty. Cancelling leaves txtCaminho
        /// unchanged.
        /// </summary>
        public void ManipularArquivo()
        {   
            try
            {
                fbDialog.Description = "Selecione a pasta onde será gerado o arquivo AFD:";
                if (txtCaminho.Text.Equals(""))
                {               
                    fbDialog.SelectedPath = "c:\\";
                } else
                {
                    fbDialog.SelectedPath = txtCaminho.Text;
                }
                
                DialogResult dr = fbDialog.ShowDialog();

                if (dr != DialogResult.OK)
                {
                    return;
                }

                txtCaminho.Text = fbDialog.SelectedPath;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string status = Ui.GerenciadorRepWin.Properties.Resources.errARQUIVO;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool tratada = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (tratada)
                {
                    throw;
                }
                string status = Ui.GerenciadorRepWin.Properties.Resources.errARQUIVO;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            }        
            
        }

        /// <summary>
        /// Overwrites all four fields of the shared _mensagem object. A null detalheErro clears any
        /// details left from a previous error.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            this._mensagem.Titulo = titulo;
            this._mensagem.MensagemStatus = mensagemStatus;
            this._mensagem.TipoMensagem = tipoMensagem;
            this._mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Copies the controls into _arquivoEnt. It reads cboRep.Items at SelectedIndex, so callers
        /// must make sure that index is not -1, as btnEvento_Click does.
        /// </summary>
        private void SetarCampos()
        {
            this._arquivoEnt.repID = ((RepBase)cboRep.Items[this.cboRep.SelectedIndex]).RepId;
            this._arquivoEnt.LocalBilhete = this.txtCaminho.Text;

            // The two AFD types clear Formato. Cloud and custom keep whatever Formato already
            // holds, which for custom is the mask set by rbCustom_CheckedChanged or
            // btnCustom_Click.
            if (this.rbAFD.Checked)
            {
                this._arquivoEnt.tipoExportacao = Constantes.TIPO_ARQUIVO.AFD;
                this._arquivoEnt.Formato = "";
            }
            else if (this.rbAFDInmetro.Checked)
            {
                this._arquivoEnt.tipoExportacao = Constantes.TIPO_ARQUIVO.AFDINMETRO;
                this._arquivoEnt.Formato = "";
            }
            else if (this.rbNuvem.Checked)
            {
                this._arquivoEnt.tipoExportacao = Constantes.TIPO_ARQUIVO.NUVEM;
            }
            else
            {
                this._arquivoEnt.tipoExportacao = Constantes.TIPO_ARQUIVO.CUSTOM;
            }

            // If no period radio is checked, diasPeriodo keeps its previous value. The period
            // radios are read even in cloud mode, where their group is hidden.
            if (this.rbPeriodoCompleto.Checked)
            {
                this._arquivoEnt.diasPeriodo = 0;
            }
            else if (this.rbPeriodo30.Checked)
            {
                this._arquivoEnt.diasPeriodo = 30;
            }
            else if (this.rbPeriodo180.Checked)
            {
                this._arquivoEnt.diasPeriodo = 180;
            }
            else if (this.rbPeriodoN.Checked)
            {
                this._arquivoEnt.diasPeriodo = Convert.ToInt32(this.nudPeriodoN.Value);
            }
            this.txtUrlServidor.Text = this.txtUrlServidor.Text.Replace("https://", " ").Replace("http://", " ").Trim();

            this._arquivoEnt.adicionarData = chkAdicionarData.Checked;
            this._arquivoEnt.UrlServidor = this.txtUrlServidor.Text.Trim();
            this._arquivoEnt.UsuarioServidor = this.txtUsuario.Text.Trim();
            this._arquivoEnt.SenhaServidor = this.txtSenha.Text.Trim();
        }
        #endregion Eventos

        private void frmArquivoCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);

        }

        /// <summary>
        /// Adds the REP objects themselves as combo items, so each item's text comes from RepBase's
        /// ToString and SetarCampos can cast items back to RepBase. With an empty list, no index is
        /// selected and SelectedIndex stays -1.
        /// </summary>
        private void CarregarComboREPS(Bi.Entidade.Empregador empregadorEnt)
        {
            Ferramentas.SortableBindingList<RepBase> listaReps = empregadorEnt.ListaRep;

            this.cboRep.Items.Clear();

            if (listaReps.Count > 0)
            {
                foreach (RepBase rep in listaReps)
                {
                    this.cboRep.Items.Add(rep);
                }                

                if (this._selecionadoRep)
                {
                    // Setting SelectedIndex raises cboRep_SelectedIndexChanged. At this point
                    // _arquivoEnt still holds its initial values, because TratarTipoEvento has not
                    // run yet.
                    this.cboRep.SelectedIndex = this._indexRep;
                }
                else
                {
                    this.cboRep.SelectedIndex = 0;
                }                
            }

            ConfigBD_Entidade configBD = new ConfigBD_Entidade();
            configBD = ConfigBD_BI.getInstance();
            // The cloud option is hidden when the database configuration's nuvem flag is 0.
            // Otherwise it keeps its designer visibility.
            if(configBD.nuvem == 0) {
                rbNuvem.Visible = false;
            }
            
            
        }

        private void btnCustomizado_Click(object sender, EventArgs e)
        {
            frmArqCustomizado dlg = new frmArqCustomizado();
            this._cmz = dlg.ShowDialog(this._arquivoEnt, true);
        }

        /// <summary>
        /// The AFD types pick a folder. Every other type, custom included, picks a file through the
        /// save dialog.
        /// </summary>
        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            if(rbAFD.Checked || rbAFDInmetro.Checked) {
                this.ManipularArquivo();
            }else {
                this.SalvarArquivo();
            }
            
        }

        /// <summary>
        /// The save dialog has OverwritePrompt turned off in the designer, so choosing an existing
        /// file asks nothing. InitialDirectory is set to the current text, which for custom setups
        /// may be a full file path rather than a folder.
        /// </summary>
        private void SalvarArquivo()
        {
            try
            {
                if (txtCaminho.Text.Equals(""))
                {
                    sfdDialog.InitialDirectory = "c:\\";
                }
                else
                {
                    sfdDialog.InitialDirectory = txtCaminho.Text;
                }
                
                sfdDialog.Filter = "Arquivo Texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";

                DialogResult dr = sfdDialog.ShowDialog();

                if (dr != DialogResult.OK)
                {
                    return;
                }

                txtCaminho.Text = sfdDialog.FileName;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string status = Ui.GerenciadorRepWin.Properties.Resources.errARQUIVO;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool tratada = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (tratada)
                {
                    throw;
                }
                string status = Ui.GerenciadorRepWin.Properties.Resources.errARQUIVO;
                string detalhes = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMessage = new frmMensagem();
                SetarMensagem(this.Text, status, TipoMensagem.Erro, detalhes);
                frmMessage.ShowDialog(_mensagem, this);
            } 
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Does nothing until a REP is selected. It then copies the controls into the entity,
        /// validates, and chooses insert or update by comparing btnEvento's caption with the
        /// btnINCLUIR resource set by TratarTipoEvento.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            if (this.cboRep.SelectedIndex < 0)
            {
                return;
            }

            this.SetarCampos();

            if (this.ChecarCampos())
            {
                if (this.btnEvento.Text.Equals(Ui.GerenciadorRepWin.Properties.Resources.btnINCLUIR))
                {
                    InserirArquivo();
                }
                else
                {
                    AtualizarArquivo();
                }
            }
        }

        /// <summary>
        /// The designer turns on KeyPreview, so F1 reaches this form handler even while a child
        /// control has the focus.
        /// </summary>
        private void frmArquivoCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// This handler runs both when rbCustom is checked and when it is unchecked, and both paths
        /// clear txtCaminho, because custom exports use a file path while the other types use a
        /// folder.
        /// </summary>
        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCustom.Checked)
            {
                this.txtCaminho.Text = "";
                btnCustom.Enabled = true;
                txtMascara.Visible = true;
                // A default mask is assigned only when the entity has no format yet, so an
                // existing custom mask survives toggling between types. The text box shows the
                // mask with its ";" separators removed.
                if (_arquivoEnt.Formato == null || _arquivoEnt.Formato == "")
                {
                    this._arquivoEnt.Formato = "{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPPP};";
                    this.txtMascara.Text = "{SSSSSSSS};[ ];{DD};[/];{MM};[/];{AA};[ ];{hh};[:];{mm};[ ];{PPPPPPPPPPPP};".Replace(";", "");
                }
            }
            else
            {                
                this.txtCaminho.Text = "";
                btnCustom.Enabled = false;
                txtMascara.Visible = false;
            }
        }

        /// <summary>
        /// When "last N days" is not selected, the box is disabled and reset to 1, its designer
        /// minimum.
        /// </summary>
        private void rbPeriodoN_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPeriodoN.Checked)
            {
                this.nudPeriodoN.Enabled = true;
            }
            else
            {
                this.nudPeriodoN.Enabled = false;
                this.nudPeriodoN.Value = 1;
            }

        }

        /// <summary>
        /// Needs a selected REP, because frmArqCustomizado receives it together with the entity.
        /// The string returned by that dialog becomes the new Formato and is shown without ";".
        /// </summary>
        private void btnCustom_Click(object sender, EventArgs e)
        {
            if (this.cboRep.SelectedIndex < 0)
            {
                return;
            }

            frmArqCustomizado dlg = new frmArqCustomizado();
            this._arquivoEnt.Formato = dlg.ShowDialog(this._arquivoEnt, (RepBase)cboRep.Items[this.cboRep.SelectedIndex]);
            this.txtMascara.Text = this._arquivoEnt.Formato.Replace(";", "");
        }

        /// <summary>
        /// Unchecking discards any path typed by hand and makes the box read-only again, so the
        /// path can only come from the browse dialogs.
        /// </summary>
        private void chkHabilitarEdicao_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHabilitarEdicao.Checked)
            {
                if (this._exibeMsgHabilitaEdicao)
                {
                    this._exibeMsgHabilitaEdicao = false;
                    string status = Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_HABILITA_DIGIT_CAM_ARQ;
                    frmMensagem frmMessage = new frmMensagem();
                    SetarMensagem(this.Text, status, TipoMensagem.Aviso, null);
                    frmMessage.ShowDialog(_mensagem, this);
                }
                this.txtCaminho.ReadOnly = false;
                this.txtCaminho.Focus();
            }
            else
            {
                this.txtCaminho.Text = "";
                this.txtCaminho.ReadOnly = true;
            }
        }

        /// <summary>
        /// The INMETRO AFD option is offered only for terminals that one of the five UIValidacoes
        /// checks accepts. For other terminals, the type radio is re-chosen from the stored
        /// tipoExportacao. AFD and NUVEM map to their own radios, and any other value, AFDINMETRO
        /// included, selects custom. SelectedItem is cast without a null check, so this relies on
        /// an item being selected whenever the index changes.
        /// </summary>
        private void cboRep_SelectedIndexChanged(object sender, EventArgs e)
        {
            RepBase repBase = (RepBase)this.cboRep.SelectedItem;

            if (UIValidacoes.isRepPlus(repBase.TerminalId) || UIValidacoes.isTaskInova(repBase.TerminalId) || UIValidacoes.isInner373(repBase.TerminalId) || UIValidacoes.isInova373(repBase.TerminalId) || UIValidacoes.isInnerPonto4(repBase.TerminalId))
            {
                rbAFDInmetro.Visible = true;
                // 276 is rbCustom's designer position, used when the INMETRO option is visible.
                // When that option is hidden, rbCustom moves into its place at rbAFDInmetro.Left.
                rbCustom.Left = 276;
            }
            else
            {
                rbAFDInmetro.Visible = false;

                if (this._arquivoEnt.tipoExportacao == Constantes.TIPO_ARQUIVO.AFD)
                {
                    this.rbAFD.Checked = true;
                }
                else if (this._arquivoEnt.tipoExportacao == Constantes.TIPO_ARQUIVO.NUVEM)
                {
                    this.rbNuvem.Checked = true;
                }
                else
                {
                    this.rbCustom.Checked = true;
                }
                rbCustom.Left = rbAFDInmetro.Left;


            }
        }

        private void cboRep_Click(object sender, EventArgs e)
        {

        }

        private void rbAFD_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the cloud fields, strips the URL scheme the same way SetarCampos does, and asks
        /// ClienteController to test the connection. The button is disabled and relabeled while the
        /// test runs and is restored on every path that gets that far.
        /// </summary>
        private void btnTestarCon_Click(object sender, EventArgs e)
        {
            string status = "";
            if (txtUrlServidor.Text.Trim() == "")
            {
                status = "A URL do Servidor deve ser informada.";
            }
            if (txtUsuario.Text.Trim() == "")
            {
                status = "O usuário de acesso do Servidor deve ser informado.";
            }
            if (txtSenha.Text.Trim() == "")
            {
                status = "A senha de acesso do Servidor deve ser informada.";
            }
            frmMensagem frmMessage = new frmMensagem();
            if (status.Trim() != "")
            {
                SetarMensagem(this.Text, status, TipoMensagem.Aviso, null);

                frmMessage.ShowDialog(_mensagem, this);
                return;
            }
            txtUrlServidor.Text = txtUrlServidor.Text.Replace("https://", " ").Replace("http://", " ").Trim();
            try
            {
                // Only the text before the first dot is used. For example, "a.b.c" yields "a", and
                // the controller receives "a/" followed by the trimmed user name. Text that starts
                // with a dot gives an empty first part, which is reported as an invalid URL.
                string[] endereco = txtUrlServidor.Text.Split('.');
                if (string.IsNullOrEmpty(endereco[0]))
                {
                    status = "URL do servidor inválida";
                    SetarMensagem(this.Text, status, TipoMensagem.Aviso, null);

                    frmMessage.ShowDialog(_mensagem, this);
                    return;
                }
                btnTestarCon.Enabled = false;
                btnTestarCon.Text = "Conectando ...";
                Bi.Controller.ClienteController clienteString = new Bi.Controller.ClienteController(endereco[0] + "/" + txtUsuario.Text.Trim(), txtSenha.Text.Trim());
                bool result;                
                string detalhe = null;
                // An exception from testarCon is classified by searching its message for status
                // codes. A message containing "423" counts as a successful connection. Messages
                // containing "404", "401" or "412" get their own texts, and any other message gets
                // the generic failure text, with the raw message attached as details.
                try
                {
                    result = clienteString.testarCon();
                    if (result == true)
                    {
                        status = "Conexão bem sucedida!";
                    }
                    else {
                        status = "Falha na conexão! Verifique se os valores informados estão corretos.";
                    }
                }
                catch (Exception fe)
                {
                    result = false;
                    detalhe = fe.Message;
                    if (fe.Message.Contains("423"))
                    {
                        status = "Conexão bem sucedida!";
                        result = true;
                        detalhe = null;
                    } else if (fe.Message.Contains("404"))
                    {
                        status = "Não foi possível conectar com o Servidor TopPonto!";
                    }
                    else if (fe.Message.Contains("401"))
                    {
                        status = "Não foi possível conectar com o usuário " + txtUsuario.Text.Trim() + "! \nInsira um usuário e senha com permissão de acesso e tente novamente.";
                    } else if (fe.Message.Contains("412"))
                    {
                        status = "Usuário com problema de acesso! \nVerificar no TopPonto.";
                    }
                    else
                    {
                        status = "Falha na conexão! Verifique se os valores informados estão corretos.";
                    }
                }
                

                

                // The outcome decides the message style: success shows TipoMensagem.Concluido, and
                // failure shows TipoMensagem.Aviso with the exception text as details when there
                // is one.
                SetarMensagem(this.Text, status, result ? TipoMensagem.Concluido : TipoMensagem.Aviso, detalhe);
                frmMessage.ShowDialog(_mensagem, this);
                btnTestarCon.Enabled = true;
                btnTestarCon.Text = "Testar Conexão";

            }
            catch
            {
                status = "Falha ao conectar";
                SetarMensagem(this.Text, status, TipoMensagem.Erro, null);

                frmMessage.ShowDialog(_mensagem, this);
                btnTestarCon.Enabled = true;
                btnTestarCon.Text = "Testar Conexão";
            }
        }

        private void rbAFDInmetro_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the cloud credentials group instead of the period and file groups while cloud
        /// export is selected. Because the handler also runs when rbNuvem is unchecked, the file
        /// layout comes back when another type is chosen.
        /// </summary>
        private void rbNuvem_CheckedChanged(object sender, EventArgs e)
        {
            ajustaForm(this.rbNuvem.Checked);
        }
    }
}
