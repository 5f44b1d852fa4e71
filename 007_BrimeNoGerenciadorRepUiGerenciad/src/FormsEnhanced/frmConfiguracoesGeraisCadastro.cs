/*
 * Loads the general settings and the automatic-collection settings into the form's check boxes,
 * radio buttons and combo, and writes them back when the user saves. On Load the form creates the
 * shared message object, reads the collection record into _objColetaAuto, reads the database
 * configuration and calls PreencherConfigGerais; the CheckedChanged handlers and
 * AjusteLayoutServicoStatusPapel then resize the window and show or hide panels to match the
 * ticked options. On save, GravarConfiguracoesGerais validates and copies the controls into an
 * entity. It writes the general settings, the REP network settings and the collection record, then
 * shows the outcome and closes only on success. _MaquinaServico and _alterouRedeRemotaeGrupos
 * carry state from the load and from clicks into that save path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Entidade = BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    /// <summary>
    /// Formulário de configuração dos dados gerais
    /// </summary>
    public partial class frmConfiguracoesGeraisCadastro : Form
    {
        #region Atributos
        /// <summary>
        /// Obj Coleta Automatica
        /// </summary>
        private Entidade.ColetaAutomatica _objColetaAuto = new Entidade.ColetaAutomatica();

        /// <summary>
        /// _MaquinaServico
        /// </summary>
        private string _MaquinaServico = "";

        /// <summary>
        /// Mensagem exibida ao usuário
        /// </summary>
        private Mensagem _mensagem;

        /// <summary>
        /// Indica se a tela está sendo carregada
        /// </summary>
        private bool _carregandoTela;

        /// <summary>
        /// Indica se as opções de rede remota ou grupos foram alteradas
        /// </summary>
        private bool _alterouRedeRemotaeGrupos;

        /// <summary>
        /// Tipo de conexão com o banco de dados
        /// </summary>
        private int _tipoConexao;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor do formulário de configuração de dados gerais do sistema
        /// </summary>
        public frmConfiguracoesGeraisCadastro()
        {
            // InitializeComponent must run first so the controls and the icon from resources exist
            // before anything touches them.
            InitializeComponent();
            // When the EQUIPAMENTO_BRIMENO registry flag is false, the icon the designer loaded
            // from resources is cleared.
            if (!Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Instancia as classes utilizadas em outros métodos deste Formulário.
        /// Evita erro de referência de objeto para variáveis
        /// </summary>
        private void InicializarClasses()
        {
            // _mensagem is the single message object filled by SetarMensagem and passed to every
            // dialog here. It is created in Load, so SetarMensagem must not be reached before Load
            // has run.
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Método para gravação das configurações gerais do sistema
        /// </summary>
        private void GravarConfiguracoesGerais()
        {
            // result is the count returned by AtualizarConfiguracoesGerais and resultRepRedeRemota
            // the count from the REP update. Both must be positive for the save to count as
            // successful.
            int result = 0, resultRepRedeRemota = 0;

            Entidade.ConfiguracoesGerais _ConfigGerEnt = new Entidade.ConfiguracoesGerais();
            BrimeNo.GerenciadorRep.Bi.Dominio.ConfiguracoesGerais _ConfigGerBi = new ConfiguracoesGerais();

            try
            {
                // ValidaDados shows its own error and focuses the name box, so returning here
                // leaves the form open with nothing written.
                if (!this.ValidaDados())
                {
                    return;
                }

                ConsistirConfiguracoesGerais(_ConfigGerEnt);

                // The returned count is treated as success only when it is greater than zero.
                result = _ConfigGerBi.AtualizarConfiguracoesGerais(_ConfigGerEnt);

                if (result > 0)
                {
                    // The in-memory registry values are updated only after the database reported
                    // written rows, so they follow what was actually stored.
                    BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().VALIDA_PIS = this.chkValidarPis.Checked;
                    BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().FORMATO_WIEGAND_DEC = this.chkFormWiegandDec.Checked;
                }

                // This runs whatever the first update returned. The same entity carries RedeRemota
                // and the other flags to the REP update.
                resultRepRedeRemota = _ConfigGerBi.AtualizarRepsConfiguracoesGeraisRedeRemota(_ConfigGerEnt);

                // With the service box ticked, the machine name comes from this computer or from
                // the text box. With it clear, the name is emptied so that no machine is bound.
                if(this.ValidaDados())
                {
                    if (this.chkServidor.Checked)
                    {
                        _objColetaAuto.Servidor = this.chkServidor.Checked;
                        if(this.rbNestaMaq.Checked)
                        {
                            // The name is upper-cased and trimmed, the same normalisation
                            // PreencherConfigGerais applies when comparing. A computer named
                            // "pc01" is stored as "PC01" and is recognised as this computer on the
                            // next load.
                            _objColetaAuto.NomeMaquina = System.Environment.MachineName.ToUpper().Trim();
                        }
                        else
                        {
                            // ToUpper agrees with the CharacterCasing.Upper set on the text box,
                            // so the stored name is the text as shown.
                            _objColetaAuto.NomeMaquina = this.txtOutraMaq.Text.ToUpper();
                        }
                    }
                    else
                    {
                        _objColetaAuto.NomeMaquina = "";
                        _objColetaAuto.Servidor = false;
                    }
                }

                // These three values are copied on every save. Servidor is assigned here again
                // from the check box.
                _objColetaAuto.VerificarStatusPapel = this.chkVerificarStatusPapel.Checked;
                _objColetaAuto.Servidor = this.chkServidor.Checked;
                _objColetaAuto.GerarLog = this.chkHabilitaLog.Checked;

                // All three writes must succeed. Because && short-circuits,
                // AlterarColetaAutomatica is not called at all when either update count is zero or
                // less.
                if (result > 0 && resultRepRedeRemota > 0 && ColetaAutomatica.AlterarColetaAutomatica(_objColetaAuto))
                {
                    string tituloAlerta = Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem _Alerta = new frmMensagem();
                    this.SetarMensagem(this.Text, tituloAlerta, TipoMensagem.Concluido, null);
                    _Alerta.ShowDialog(_mensagem, this);

                    // _MaquinaServico holds the name read by the last PreencherConfigGerais. If
                    // the service is on and the name differs (read "PC01", saved "SRV02"), the
                    // pending REP sends are cleared and a notice about the changed service is
                    // shown.
                    if (_MaquinaServico != _objColetaAuto.NomeMaquina && this.chkServidor.Checked)
                    {
                        // The returned bool only says whether any entries existed and is not used
                        // here.
                        this.LimpaTabelaEnvioRep();

                        tituloAlerta = Resources.msgAVISO_SERVICO_ALTERADO;
                        _Alerta = new frmMensagem();
                        this.SetarMensagem(this.Text, tituloAlerta, TipoMensagem.Aviso, null);
                        _Alerta.ShowDialog(_mensagem, this);
                    }
                    // Refilling from storage updates _MaquinaServico and the controls to the saved
                    // state before the notices and the close.
                    this.PreencherConfigGerais();

                    // _alterouRedeRemotaeGrupos is set by a mouse press on either check box, even
                    // a press that leaves the value as it was. The notice appears only for the
                    // EQUIPAMENTO_BRIMENO configuration.
                    if (_alterouRedeRemotaeGrupos && Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                    {
                        tituloAlerta = Resources.msgHabRedeRemotaeGrupos;                        
                        _Alerta = new frmMensagem();
                        this.SetarMensagem(this.Text, tituloAlerta, TipoMensagem.Aviso, "");
                        _Alerta.ShowDialog(_mensagem, this);                        
                    }

                    // The form closes only on this success path. On failure it stays open so the
                    // user can correct and save again.
                    Close();
                }
                else
                {
                    // Reached when any of the three writes reports no success. Writes that ran
                    // before the failing step are not undone here.
                    string tituloAlerta = Resources.msgErroConfGerais;
                    frmMensagem _Alerta = new frmMensagem();
                    this.SetarMensagem(this.Text, tituloAlerta, TipoMensagem.Aviso, null);
                    _Alerta.ShowDialog(_mensagem, this);
                }
            }
            catch (AppBrimenoException appException)
            {
                // Typed application exceptions go through the "Politica Erro Tratado" policy and
                // are never rethrown. The detail combines the inner exception's Data["mensagem"]
                // with the outer message.
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(appException, "Politica Erro Tratado");

                string tituloErro = Resources.errGRAVAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, appException.InnerException.Data["mensagem"].ToString(), appException.Message.ToString());

                frmMensagem _Alerta = new frmMensagem();
                this.SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, detalheErro);
                _Alerta.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // Other exceptions go through "Politica Ui", and its return value decides whether
                // to rethrow. The bare throw keeps the original stack trace.
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string tituloErro = Resources.errGRAVAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem _Alerta = new frmMensagem();
                this.SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, detalheErro);
                _Alerta.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Método que realiza a consistência das configurações gerais
        /// </summary>
        /// <param name="_ConfigGerEnt">Entidade Configuração Geral</param>
        private void ConsistirConfiguracoesGerais(Entidade.ConfiguracoesGerais _ConfigGerEnt)
        {
            _ConfigGerEnt.RedeRemota = this.chkRedeRemota.Checked;
            _ConfigGerEnt.GrupoEmpregados = this.chkGruposEmpregados.Checked;
            _ConfigGerEnt.ValidaPis = this.chkValidarPis.Checked;
            // The combo is a DropDownList holding 1, 10, 30, 60, 120 and 180, shown with the label
            // "Minuto(s)". Empty text makes Convert.ToInt32 throw FormatException, which the
            // generic catch of the caller handles.
            _ConfigGerEnt.TempoStatusPapel = Convert.ToInt32(this.cboTempoStatusPapel.Text);
            _ConfigGerEnt.FormatoWiegandDec = this.chkFormWiegandDec.Checked;
            _ConfigGerEnt.DuasDigitais = this.chkDuasDigitais.Checked;
        }

        /// <summary>
        /// Preenche as configurações gerais do sistema.
        /// </summary>
        /// <returns>true/false</returns>
        private bool PreencherConfigGerais()
        {
            // resultado stays false when an exception is caught. Both callers ignore it, so the
            // failure dialog is the only visible effect.
            bool resultado = false;
            Entidade.ConfiguracoesGerais _ConfigGer = null;
            BrimeNo.GerenciadorRep.Bi.Dominio.ConfiguracoesGerais _ConfigGerDom = new ConfiguracoesGerais();

            try
            {
                // The general settings are read fresh on each call. The collection values come
                // from _objColetaAuto, which Load fills once and GravarConfiguracoesGerais changes
                // in place, so after a save they reflect the saved object.
                _ConfigGer = _ConfigGerDom.PesquisarConfigGerais();

                this.chkValidarPis.Checked = _ConfigGer.ValidaPis;
                this.chkFormWiegandDec.Checked = _ConfigGer.FormatoWiegandDec;
                // The box is checked only when the value's string form equals bool.TrueString
                // ("True").
                this.chkRedeRemota.Checked = _ConfigGer.RedeRemota.ToString().Equals(bool.TrueString);
                this.chkGruposEmpregados.Checked = _ConfigGer.GrupoEmpregados.ToString().Equals(bool.TrueString);
                this.chkDuasDigitais.Checked = _ConfigGer.DuasDigitais;
                // Setting Checked raises CheckedChanged when the value changes, which reruns the
                // layout logic. The same happens for chkVerificarStatusPapel on the next line.
                this.chkServidor.Checked = _objColetaAuto.Servidor.ToString().Equals(bool.TrueString);
                this.chkVerificarStatusPapel.Checked = _objColetaAuto.VerificarStatusPapel.ToString().Equals(bool.TrueString);
                this.cboTempoStatusPapel.Text = _ConfigGer.TempoStatusPapel.ToString();
                // The stored interval is pushed into the registry singleton through the combo
                // text. A stored 30 selects "30", and TEMPOSTATUSPAPEL becomes 30.
                BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().TEMPOSTATUSPAPEL = Convert.ToInt32(this.cboTempoStatusPapel.Text);

                if ((object)_objColetaAuto != null)
                {
                    // With a null or blank name, both radio buttons keep their current state and
                    // _MaquinaServico is not changed.
                    if (_objColetaAuto.NomeMaquina != null && _objColetaAuto.NomeMaquina.ToUpper().Trim() != "")
                    {
                        // Both sides are upper-cased and trimmed, so a stored " pc01 " on computer
                        // "PC01" selects "Utilizar este computador".
                        if (_objColetaAuto.NomeMaquina.ToUpper().Trim() == System.Environment.MachineName.ToUpper().Trim())
                        {
                            this.rbNestaMaq.Checked = true;
                            // Enabled is set directly because rbNestaMaq_CheckedChanged does not
                            // fire when the button is already checked.
                            this.txtOutraMaq.Enabled = false;
                            _MaquinaServico = _objColetaAuto.NomeMaquina.ToUpper().Trim();
                        }
                        else
                        {
                            this.rbOutraMaq.Checked = true;
                            this.txtOutraMaq.Text = _objColetaAuto.NomeMaquina.ToUpper().Trim();
                            this.txtOutraMaq.Enabled = true;
                            _MaquinaServico = _objColetaAuto.NomeMaquina.ToUpper().Trim();
                        }
                    }

                    // GerarLog is loaded even when no machine name is stored.
                    this.chkHabilitaLog.Checked = _objColetaAuto.GerarLog;
                }

                resultado = true;
            }
            catch (AppBrimenoException appEx)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(appEx, "Politica Erro Tratado");

                string tituloErro = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO, appEx.InnerException.Data["mensagem"].ToString(), appEx.Message.ToString());

                frmMensagem _Alerta = new frmMensagem();
                this.SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, detalheErro);
                _Alerta.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string tituloErro = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem _Alerta = new frmMensagem();
                this.SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, detalheErro);
                _Alerta.ShowDialog(_mensagem, this);
            }

            return resultado;
        }

        /// <summary>
        /// Método para preencher a mensagem de log de operações do sistema.
        /// </summary>
        /// <param name="titulo">Título da mensagem</param>
        /// <param name="mensagemStatus">Mensagem a ser mostrada ao usuário</param>
        /// <param name="tipoMensagem">Tipo da mensagem</param>
        /// <param name="detalheErro">Detalhamento da mensagem de erro</param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // All four fields of the shared object are overwritten on each call. A null detail
            // therefore replaces any detail left from an earlier dialog.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion

        #region Eventos de formulário
        /// <summary>
        /// Botão Cancelar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Evento Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmConfiguracoesGeraisCadastro_Load(object sender, EventArgs e)
        {
            // This must come before PreencherConfigGerais, whose error paths call SetarMensagem.
            this.InicializarClasses();

            _carregandoTela = true;
            // The flag is reset so the network/groups notice only follows clicks made while this
            // form is open.
            _alterouRedeRemotaeGrupos = false;

            Interface.RecuperarLayout(this, null, null, 0);
            // The collection record is read once per opening of the form. PreencherConfigGerais
            // and the save path both work on this object.
            this._objColetaAuto = ColetaAutomatica.PesquisarColetaAutomatica();
            BrimeNo.Framework.Core.ConfigBD_Entidade _configBDEnt = new BrimeNo.Framework.Core.ConfigBD_Entidade();
            ConfigBD_BI.VerificarArquivoIni();
            try
            {
                // If the database configuration cannot be read, an error is shown centred on
                // screen and Application.Exit is requested. Exit does not return from this
                // handler, so the lines below still run.
                _configBDEnt = ConfigBD_BI.getInstance();
                this._tipoConexao = _configBDEnt.tipoConexao;
            }
            catch (Exception ex)
            {
                Mensagem _Mensagem = new Mensagem();
                string detalheErro = Resources.errACONTECU_UM_ERRO_INESPERADO_APLIC_FECHADA;
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string mensagemStatus = ex.Message.ToString();

                _Mensagem.Titulo = "Rep";
                _Mensagem.MensagemStatus = detalheErro;
                _Mensagem.TipoMensagem = TipoMensagem.Erro;
                _Mensagem.DetalheErro = mensagemStatus;

                new frmMensagem { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(_Mensagem, null);
                Application.Exit();
            }
            
            // Both start hidden or clear. PreencherConfigGerais then sets the stored states, and
            // the CheckedChanged handlers show panels for any value that turns true.
            this.grbTempoStatusPapel.Visible = false;
            this.chkServidor.Checked = false;

            // This offset is added to every Top and height in the non-EQUIPAMENTO_BRIMENO layout
            // below.
            int aacrescimoSelectColecao = 20;
            this.PreencherConfigGerais();
            this.toolTipInformation.SetToolTip(this.chkRedeRemota, "Permite a comunicação do Gerenciador seja fragmentada com o MTU (Unidade Máxima de Transmissão)" + Environment.NewLine + " menor que o valor padrão de rede");
            this.toolTipInformation.SetToolTip(this.chkGruposEmpregados, "Esta opção permite criar grupos dentro de uma mesma empresa e associar a cada grupo," + Environment.NewLine + " os empregados que são enviados para cada Rep.");
            this.toolTipInformation.SetToolTip(this.chkFormWiegandDec, "Importar e Exportar empregados com o numéro de cartão Prox no formato com Wiegand FC (Decimal).");
            // This call is needed because CheckedChanged fires only on a change. If both check
            // boxes stayed clear, no handler has run, and this applies the matching layout.
            this.AjusteLayoutServicoStatusPapel();

            // This is a fixed layout without the network and service options. With the offset of
            // 20, the window is 310 high and the buttons sit at Top 250.
            if (!Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.chkRedeRemota.Visible = false;
                this.chkDuasDigitais.Top = 35 + aacrescimoSelectColecao;
                this.chkGruposEmpregados.Top = 60 + aacrescimoSelectColecao;
                this.chkFormWiegandDec.Top = 85 + aacrescimoSelectColecao;
                this.chkVerificarStatusPapel.Top = 110 + aacrescimoSelectColecao;
                this.grbTempoStatusPapel.Top = 135 + aacrescimoSelectColecao;
                this.chkServidor.Visible = false;
                this.grbHorVerao.Height = 205 + aacrescimoSelectColecao;
                this.Height = 290 + aacrescimoSelectColecao;
                // The buttons are anchored to the bottom, so they are placed after the height.
                this.btnCancelar.Top = this.Height - 60;
                this.btnEvento.Top = this.Height - 60;
            }
        }

        /// <summary>
        /// Btn Evento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            this.GravarConfiguracoesGerais();
        }

        /// <summary>
        /// Evento Check Servidor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkServidor_CheckedChanged(object sender, EventArgs e)
        {
            this.AjusteLayoutServicoStatusPapel();
        }

        /// <summary>
        /// Método que serve para verificar a ocupação do layout do formulário,
        /// baseado na ocupação de controles na tela.
        /// </summary>
        private void AjusteLayoutServicoStatusPapel ()
        {
            // The two flags choose one of four layouts. Each one sets the window and group
            // heights, places the panels, and puts both buttons at Height - 60.
            if (this.chkVerificarStatusPapel.Checked && this.chkServidor.Checked)
            {
                this.configuracaoStatusPapel_Servico();
            }
            else if (this.chkVerificarStatusPapel.Checked && !this.chkServidor.Checked)
            {
                this.configuracaoStatusPapel_SemServico();
            }
            else if (!this.chkVerificarStatusPapel.Checked && this.chkServidor.Checked)
            {
                this.configuracaoSemStatusPapel_Servico();
            }
            else
            {
                this.configuracaoSemStatusPapel_SemServico();
            }
        }

        /// <summary>
        /// Método para validar os dados do formulário de Configurações Gerais
        /// </summary>
        /// <returns></returns>
        private bool ValidaDados()
        {
            if (this.rbOutraMaq.Checked)
            {
                // Only exactly empty text is rejected. A name made only of spaces passes this
                // check.
                if (this.txtOutraMaq.Text.Equals("") || this.txtOutraMaq.Text == null)
                {
                    string tituloErro = Resources.msgOBRIGATORIO_PREENCHER_NOME_MAQUINA;
                    frmMensagem _Alerta = new frmMensagem();
                    this.SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, null);
                    _Alerta.ShowDialog(_mensagem, this);
                    txtOutraMaq.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Evento Check Nesta Maquina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbNestaMaq_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share grbSelecaoMaquina, so checking one clears the other.
            // Each handler sets Enabled without reading Checked.
            txtOutraMaq.Enabled = false;
        }

        /// <summary>
        /// Evento Check Outra Maquina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbOutraMaq_CheckedChanged(object sender, EventArgs e)
        {
            txtOutraMaq.Enabled = true;
        }

        /// <summary>
        /// Evento quando Check da Rede Remota e clicada.
        /// </summary>
        /// <param name="sender">Referencia do objeto</param>
        /// <param name="e">parâmentro do evento</param>
        private void chkRedeRemota_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown fires before the value toggles and on any press. Toggling with the
            // keyboard does not raise it, so it does not set the flag.
            _alterouRedeRemotaeGrupos = true;
        }

        /// <summary>
        /// Evento quando Check Grupo de Empregados e clicada.
        /// </summary>
        /// <param name="sender">Referencia do objeto</param>
        /// <param name="e">parâmentro do evento</param>
        private void chkGruposEmpregados_MouseDown(object sender, MouseEventArgs e)
        {
            _alterouRedeRemotaeGrupos = true;
        }

        /// <summary>
        /// Método para deletar os itens da tabela de envio de rep
        /// </summary>
        /// <returns>Sucesso na operação</returns>
        private bool LimpaTabelaEnvioRep()
        {
            // Metodo para deletar os itens da tabela de envio de rep
            List<Entidade.EnvioRep> _envioReps = new List<Entidade.EnvioRep>();
            EnvioREP _EnvioRepBi = new EnvioREP();
            // Every pending send is read first. The rows for each REP are then deleted and that
            // REP is released, one at a time.
            _envioReps = _EnvioRepBi.PesquisarEnvioREPGeral();
            foreach (Entidade.EnvioRep _envioRep in _envioReps)
            {
                _EnvioRepBi.ExcluirEnvioREPPorREP(_envioRep.Rep);
                EnvironmentHelper.LiberarRep(_envioRep.Rep);
            }

            // The parameterless release runs once after the loop, even when the list is empty.
            EnvironmentHelper.LiberarRep();

            // The method returns true only when at least one entry existed. With an empty list it
            // returns false.
            return _envioReps.Count > 0;
        }

        /// <summary>
        /// Evento quando checkbox Servidor for clicada
        /// </summary>
        /// <param name="sender">Referencia do Objeto</param>
        /// <param name="e">Parametros do evento</param>
        private void chkServidor_MouseDown(object sender, MouseEventArgs e)
        {
            // This is cleared on a mouse press on the service box.
            _carregandoTela = false;
        }

        /// <summary>
        /// Método para configurar o componente "Servico" e "staus do papel" do layout do forumulário
        /// </summary>
        private void configuracaoStatusPapel_Servico()
        {
            // Both options are on, so both panels are visible. A window height of 470 puts the
            // buttons at Top 410.
            this.Height = 470;
            this.grbHorVerao.Height = 390;
            this.grbTempoStatusPapel.Visible = true;
            this.grbTempoStatusPapel.Top = 183;
            this.chkServidor.Top = 249;
            this.grbSelecaoMaquina.Visible = true;
            this.grbSelecaoMaquina.Top = 269;
            this.btnCancelar.Top = this.Height - 60;
            this.btnEvento.Top = this.Height - 60;
        }

        /// <summary>
        /// Método para configurar o componente "Status do papel" do layout do forumulário
        /// </summary>
        private void configuracaoStatusPapel_SemServico()
        {
            // Only the status panel is shown. The service panel is hidden, and the window height
            // of 360 puts the buttons at Top 300.
            this.Height = 360;
            this.grbHorVerao.Height = 280;
            this.grbTempoStatusPapel.Visible = true;
            this.grbTempoStatusPapel.Top = 183;
            this.chkServidor.Top = 249;
            this.grbSelecaoMaquina.Visible = false;
            this.btnCancelar.Top = this.Height - 60;
            this.btnEvento.Top = this.Height - 60;
        }

        /// <summary>
        /// Método para configurar o componente "Servico" do layout do forumulário
        /// </summary>
        private void configuracaoSemStatusPapel_Servico()
        {
            // The status panel is hidden, so the service box moves up to 183 and its panel to 200.
            // The buttons sit at Top 330.
            this.Height = 390;
            this.grbHorVerao.Height = 310;
            this.grbTempoStatusPapel.Visible = false;
            this.chkServidor.Top = 183;
            this.grbSelecaoMaquina.Visible = true;
            this.grbSelecaoMaquina.Top = 200;
            this.btnCancelar.Top = this.Height - 60;
            this.btnEvento.Top = this.Height - 60;
        }
        
        /// <summary>
        /// Método para configurar o layout do forumulário
        /// </summary>
        private void configuracaoSemStatusPapel_SemServico()
        {
            // This is the smallest layout, 290 high, with the buttons at Top 230.
            this.Height = 290;
            this.grbHorVerao.Height = 210;
            this.grbTempoStatusPapel.Visible = false;
            this.chkServidor.Top = 183;
            this.grbSelecaoMaquina.Visible = false;
            this.btnCancelar.Top = this.Height - 60;
            this.btnEvento.Top = this.Height - 60;
        }

        /// <summary>
        /// Evento de alteração do checkbox "VerificarStatusPapel".
        /// Utilizado pelo sistema de Ponto Eletrônico para realizar as configurações do Layout.
        /// </summary>
        private void chkVerificarStatusPapel_CheckedChanged(object sender, EventArgs e)
        {
            // With EQUIPAMENTO_BRIMENO the full layout is recomputed. Otherwise only the interval
            // panel's visibility changes, and the positions fixed in Load stay as they are.
            if (Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.AjusteLayoutServicoStatusPapel();
            }
            else
            {
                if (this.chkVerificarStatusPapel.Checked)
                {
                    this.grbTempoStatusPapel.Visible = true;
                }
                else
                {
                    this.grbTempoStatusPapel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Método para setar o tempo de verificação do status do papel para o valor padrão
        /// caso o link do combo seja retirado.
        /// </summary>
        private void cboTempoStatusPapel_Move(object sender, EventArgs e)
        {
            if (this.cboTempoStatusPapel.Text.Equals(""))
            {
                // "10" is one of the combo's items, so the later Convert.ToInt32 on the save path
                // has a number to parse.
                this.cboTempoStatusPapel.Text = "10";
            }
        }
        #endregion        
    }
}
