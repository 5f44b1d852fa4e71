/*
 * Runs the dialog that registers or edits a Rep terminal for one employer. ShowDialog records the
 * caller's context, TratarTipoEvento picks insert or update mode and seeds _repEnt, and
 * PreencherCampos loads the model, card-format and group combos and copies the entity into the
 * text boxes. On save, btnEvento_Click runs a fixed chain of checks and then writes the entity and
 * its settings in two steps through the TipoTerminal business object. Automatic identification
 * goes through GerenciadorConfigComunicacao; its notifications are marshalled to the UI thread
 * and, on success, update the stored model and IP. Most data calls share one error pattern that
 * fills _mensagem through SetarMensagem and shows it in frmMensagem.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using TipoTerminal = BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal;
using TipoTerminalEntity = BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal;
using FormatoCartao = BrimeNo.GerenciadorRep.Bi.Dominio.FormatoCartao;
using FormatoCartaoEntity = BrimeNo.GerenciadorRep.Bi.Entidade.FormatoCartao;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmModeloCadastro : Form
    {
        /// <summary>
        /// Terminal types as last loaded by PreencherComboTerminal. The same objects are the combo
        /// items, so the placeholder's relabelled description is held in this list too.
        /// </summary>
        private List<TipoTerminalEntity> _listaTipoTerminal;
        /// <summary>
        /// Card formats loaded by PreencherComboFormatoCartoes and added to the combo in list
        /// order, so a format's position here is its combo position.
        /// </summary>
        private List<FormatoCartaoEntity> _listaFormatoCartao;
        /// <summary>
        /// Groups of the current employer as returned by GrupoRepBI, refilled each time the group
        /// combo is rebuilt.
        /// </summary>
        private Ferramentas.SortableBindingList<GrupoRep> _listaGrupos = null;
        /// <summary>
        /// Maps a group's grupoID to its position in cboGrupo. Position 0 always holds the blank
        /// entry with id 0, and the map is cleared and rebuilt on every fill.
        /// </summary>
        private Dictionary<Int32, Int32> dicIndexGrupo = new Dictionary<Int32, Int32>();

        /// <summary>
        /// Shared message object for every warning and error. SetarMensagem overwrites it before
        /// each frmMensagem is shown, so it only holds the latest message.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// The entity being inserted or edited. The save methods copy the form's values into it,
        /// and btnAvancado_Click may replace it with the copy returned by the advanced dialog.
        /// </summary>
        private RepBase _repEnt = null;
        /// <summary>
        /// Domain-side Rep used for the live connection during automatic identification and for the
        /// IP and model updates that follow it.
        /// </summary>
        private Bi.Dominio.RepBase _rep = null;
        private AutoResetEvent resetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Employer that scopes every query here: the group list, the duplicate checks and the
        /// saved Rep.
        /// </summary>
        private Int32 _idEmpregador = 0;
        private string _razaoSocial;
        /// <summary>
        /// Value returned by the custom ShowDialog. It stays DialogResult.None unless a save
        /// succeeds or the user confirms the identified Rep while closing.
        /// </summary>
        private DialogResult _result;
        /// <summary>
        /// Set once automatic identification has stored the model and IP. While it is true, closing
        /// the form asks for confirmation; a successful save clears it.
        /// </summary>
        private Boolean _identificacaoAutomatica = false;
        /// <summary>
        /// Created anew on each identification attempt in EnviaTesteConfig. MostrarTerminal reads
        /// the detected product line from it.
        /// </summary>
        private GerenciadorConfigComunicacao _configComunicacao;
        private String _msgErro;
        /// <summary>
        /// IP as it was when the fields were loaded, before any edit or identification changed it.
        /// </summary>
        private String _ipOriginal;
        private String _chaveComunicacaoOriginal;
        private frmMainMulti _frmMain = null;
        private Int32 _pingsSent = 0;
        /// <summary>
        /// Set true once a settings write has been attempted, and reset whenever the fields are
        /// reloaded.
        /// </summary>
        private Boolean _mudouConfig = false;

        public frmModeloCadastro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point that callers use instead of Form.ShowDialog. The context fields are set
        /// first. InicializarClasses then creates _mensagem, which must exist before
        /// TratarTipoEvento because the combo fillers report errors through it. The base dialog's
        /// own return value is dropped and the caller receives _result, so leaving with Sair yields
        /// DialogResult.None and a successful save yields OK.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, RepBase repEnt, frmMainMulti frmMain, Int32 idEmpregador, string razaoSocial)
        {
            _frmMain = frmMain;
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            InicializarClasses();
            TratarTipoEvento(evento, repEnt);
            // Blocks until the form closes; Load runs inside this call, after the fields have
            // already been filled.
            base.ShowDialog();
            return _result;
        }

        /// <summary>
        /// Chooses the mode from the button the caller pressed. The caption set here is compared
        /// again in btnEvento_Click to choose between insert and update, so the two must stay in
        /// step.
        /// </summary>
        private void TratarTipoEvento(TipoBotao evento, RepBase repEnt)
        {
            switch (evento)
            {
                case TipoBotao.Inserir:
                    this.btnEvento.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.btnINCLUIR;
                    // A new Rep starts on port 51000 with TerminalId 5. PreencherComboTerminal
                    // turns that id into the select-a-model entry, so the model combo opens on its
                    // placeholder and ChecarCombo forces a real choice before saving.
                    this._repEnt = new RepBase();
                    this._repEnt.Porta = 51000;
                    this._repEnt.TerminalId = 5;
                    this.txtSenhaComunic.Text = "123456";
                    this.txtSenhaRelogio.Text = "123456";
                    this.txtSenhaBio.Text = "123456";
                    // Fills server IP, network mask and gateway from this machine's network
                    // interfaces before the fields are shown.
                    InserirValoresDefault();
                    break;
                case TipoBotao.Alterar:
                    this.btnEvento.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.btnALTERAR;
                    // In Alterar mode a null entity leaves _repEnt as it was.
                    if (repEnt != null)
                    {
                        this._repEnt = repEnt;
                    }
                    break;
            }

            // Runs in both modes. In insert mode, MostrarConfiguracoes inside it copies the new
            // entity's password properties into the boxes, which is why the six-digit defaults are
            // written again right after.
            this.PreencherCampos();

            if (evento == TipoBotao.Inserir)
            {
                this.txtSenhaComunic.Text = "123456";
                this.txtSenhaRelogio.Text = "123456";
                this.txtSenhaBio.Text = "123456";
            }
        }

        /// <summary>
        /// Scans the machine's interfaces in enumeration order and skips loopback and any interface
        /// that is not up. For each remaining one, the first IPv4 unicast address and its mask go
        /// to ipServidor and mascaraRede, and the first gateway, if any, goes to Gateway. The flags
        /// are reset per interface, so the loop only stops at an interface that supplies all three,
        /// and a later interface overwrites what an earlier partial one wrote.
        /// </summary>
        private void InserirValoresDefault()
        {
            Boolean achouIP = false;
            Boolean achouGateaway = false;
            Boolean achouMascara = false;

            foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                achouIP = false;
                achouGateaway = false;
                achouMascara = false;
                if (netInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback && netInterface.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation unicast in netInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            _repEnt.ipServidor = unicast.Address.ToString();
                            achouIP = true;
                            _repEnt.mascaraRede = unicast.IPv4Mask.ToString();
                            achouMascara = true;
                            break;
                        }
                    }

                    if (netInterface.GetIPProperties().GatewayAddresses.Count > 0)
                    {
                        _repEnt.Gateway = netInterface.GetIPProperties().GatewayAddresses[0].Address.ToString();
                        achouGateaway = true;
                    }

                    if (achouIP && achouMascara && achouGateaway)
                        break;
                }
            }
        }

        /// <summary>
        /// Loads everything the form shows for _repEnt and expects _repEnt to be set. The group box
        /// is shown and filled only when the registry setting UTILIZA_GRUPOS is on; otherwise
        /// cboGrupo stays empty. Setting SelectedIndex inside the combo fillers raises their
        /// SelectedIndexChanged handlers, so the terminal image, the bio fields and the CFG group
        /// may already be updated before the explicit calls below repeat that work.
        /// </summary>
        private void PreencherCampos()
        {
            if (BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
            {
                this.grbGrupo.Visible = true;
                PreencherComboGrupos();
            }
            else
                this.grbGrupo.Visible = false;

            this.PreencherComboTerminal();
            this.PreencherComboFormatoCartoes();
            this.CarregarImagemTerminal(this._repEnt.TerminalId);
            this.MostrarConfiguracoes();
            this.MostrarSenhaBio(this._repEnt.TerminalId);

            this.txtIP.Text = this._repEnt.Ip;
            this._ipOriginal = _repEnt.Ip;
            this.txtDescricao.Text = this._repEnt.Desc;
            // Runs last so the CFG label shows the stored company name even after
            // cboFormatoCartao_SelectedIndexChanged has blanked it for format position 6.
            this.ExibirNomeEmpresaCFG();
        }

        /// <summary>
        /// Fills the card-format combo in the order the business object returns. The entity's
        /// FormatoCartaoId is used directly as a combo position, so ids must match list positions.
        /// An id at or past the item count makes SelectedIndex throw ArgumentOutOfRangeException,
        /// which the general catch reports. A negative id, or no entity, selects the first format.
        /// </summary>
        private void PreencherComboFormatoCartoes()
        {
            FormatoCartao formatoCartaoBi;
            string titulo;
            string mensagemStatus;
            try
            {
                this.cboFormatoCartao.Items.Clear();

                formatoCartaoBi = new FormatoCartao();

                this._listaFormatoCartao = formatoCartaoBi.PesquisarFormatosCartao();

                foreach (FormatoCartaoEntity formatoCartao in _listaFormatoCartao)
                {
                    this.cboFormatoCartao.Items.Add(formatoCartao);
                }

                if (_repEnt != null)
                {
                    if (this._repEnt.FormatoCartaoId > -1)
                        cboFormatoCartao.SelectedIndex = this._repEnt.FormatoCartaoId;
                    else
                        cboFormatoCartao.SelectedIndex = 0;
                }
                else
                {
                    cboFormatoCartao.SelectedIndex = 0;
                }
            }
            catch (AppBrimenoException tde)
            {
                // An AppBrimenoException is logged under the "Politica Erro Tratado" policy and
                // reported here, never rethrown. The detail text reads
                // InnerException.Data["mensagem"], so such exceptions are expected to carry an
                // inner exception with that entry.
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                // The form caption becomes the title, the short error heading the status text and
                // the formatted text the error detail.
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                // For any other exception the "Politica Ui" policy decides. When HandleException
                // returns true the exception is rethrown to the caller; otherwise it is reported
                // here and the combo is left as far as it got.
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

        }

        /// <summary>
        /// Rebuilds the group combo for the current employer. A blank entry with id 0 comes first,
        /// then the groups in the order GrupoRepBI returns them, and each id's position is recorded
        /// in dicIndexGrupo. Example: groups with ids 7 and 3 give the map {0→0, 7→1, 3→2}. An
        /// entity with grupoId 3 selects position 2, while grupoId 9 or a negative id falls back to
        /// the blank entry.
        /// </summary>
        private void PreencherComboGrupos()
        {
            int i = 0;
            string titulo;
            string mensagemStatus;
            try
            {
                i = 0;
                GrupoRep grupo = new GrupoRep();
                grupo.descGrupo = "";
                grupo.nomeGrupo = "";
                grupo.grupoID = 0;
                this.cboGrupo.Items.Clear();
                dicIndexGrupo.Clear();

                this.cboGrupo.Items.Add(grupo);
                dicIndexGrupo.Add(0, i);
                // Queries by _idEmpregador, which ShowDialog sets before PreencherCampos runs.
                this._listaGrupos = GrupoRepBI.PesquisarGrupoPorEmpregador(this._idEmpregador);

                foreach (GrupoRep gru in _listaGrupos)
                {
                    this.cboGrupo.Items.Add(gru);
                    i++;
                    // Dictionary.Add throws ArgumentException on a repeated id, and a real group
                    // whose id is 0 also collides with the blank entry. The general catch then
                    // reports the error and the combo stays partly filled.
                    dicIndexGrupo.Add(gru.grupoID, i);
                }

                if (this._repEnt != null)
                {
                    Int32 idx = 0;
                    if (this._repEnt.grupoId > -1)
                    {
                        if (!dicIndexGrupo.TryGetValue(this._repEnt.grupoId, out idx))
                            cboGrupo.SelectedIndex = 0;
                        else
                            cboGrupo.SelectedIndex = idx;
                    }
                    else
                        cboGrupo.SelectedIndex = 0;
                }
                else
                {
                    cboGrupo.SelectedIndex = 0;
                }
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

        }

        /// <summary>
        /// Copies location, communication key and the three passwords from the entity into the
        /// boxes. A null key leaves the box's current text, which on a fresh form is the designer
        /// default. Reloading counts as no change, so _mudouConfig is cleared.
        /// </summary>
        private void MostrarConfiguracoes()
        {
            this.txtLocal.Text = _repEnt.Local;
            if (_repEnt.ChaveComunicacao != null)
                this.txtChaveComunicacao.Text = _repEnt.ChaveComunicacao;
            this.txtSenhaComunic.Text = _repEnt.SenhaComunic;
            this.txtSenhaRelogio.Text = _repEnt.SenhaRelogio;
            this.txtSenhaBio.Text = _repEnt.SenhaBio;
            _mudouConfig = false;
        }

        /// <summary>
        /// Must run before TratarTipoEvento because it sets the employer label and creates
        /// _mensagem, which every error path uses.
        /// </summary>
        public void InicializarClasses()
        {
            this.lblTxtRazaoSocial.Text = _razaoSocial;

            this._mensagem = new Mensagem();
            _mudouConfig = false;
        }

        /// <summary>
        /// Fills the model combo in two passes. Any type with TerminalId 5 comes first, relabelled
        /// with the "select" text, followed by the others in list order, and dicIndex maps each
        /// TerminalId to its combo position. Example: ids [1, 5, 6] give the combo order [5, 1, 6]
        /// and the map {5→0, 1→1, 6→2}. An entity with TerminalId 6 selects position 2, and an
        /// unknown id selects the placeholder. A repeated TerminalId makes Dictionary.Add throw,
        /// which the general catch reports.
        /// </summary>
        public void PreencherComboTerminal()
        {
            TipoTerminal tipoTerminalBi;
            string titulo;
            string mensagemStatus;
            try
            {
                this.cboModelo.Items.Clear();

                tipoTerminalBi = new TipoTerminal();

                this._listaTipoTerminal = tipoTerminalBi.PesquisarDescricaoTipoTerminal(System.Data.CommandType.Text);
                Dictionary<int, int> dicIndex = new Dictionary<int, int>();

                foreach (TipoTerminalEntity tipoTerminal in _listaTipoTerminal)
                {
                    if (tipoTerminal.TerminalId == 5)
                    {
                        // Changes the description on the shared entity object, so the same object
                        // in _listaTipoTerminal carries the new text as well.
                        tipoTerminal.Descricao = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgSELECIONAR;
                        this.cboModelo.Items.Add(tipoTerminal);
                        dicIndex.Add(tipoTerminal.TerminalId, this.cboModelo.Items.Count - 1);
                    }
                }

                foreach (TipoTerminalEntity tipoTerminal in _listaTipoTerminal)
                {
                    if (tipoTerminal.TerminalId != 5)
                    {
                        this.cboModelo.Items.Add(tipoTerminal);
                        dicIndex.Add(tipoTerminal.TerminalId, this.cboModelo.Items.Count - 1);
                    }
                }

                if (this._repEnt != null)
                {
                    if (this._repEnt.TerminalId == 5)
                    {
                        cboModelo.SelectedIndex = 0;
                    }
                    else
                    {
                        int idx = 0;
                        if (!dicIndex.TryGetValue(this._repEnt.TerminalId, out idx))
                        {
                            cboModelo.SelectedIndex = 0;
                        }
                        else
                        {
                            cboModelo.SelectedIndex = idx;
                        }
                    }
                }
                else
                {
                    cboModelo.SelectedIndex = 0;
                }
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

        }

        /// <summary>
        /// Copies the selected model, card format and group, plus the typed IP, description and
        /// key, into _repEnt and updates the stored Rep. The IP is stored in the form
        /// FormatarIpAddressSemZero produces. It returns true only when at least one row was
        /// affected. On an error it reports the message and returns false, so btnEvento_Click skips
        /// the settings update. The model cast relies on ChecarCombo having ensured a selection.
        /// </summary>
        private Boolean AtualizarRep()
        {
            Int32 qtdLinhasAfetadas = 0;
            Boolean atualizou = false;

            try
            {
                TipoTerminal TipoTerminalBi = new TipoTerminal();
                TipoTerminalEntity tipoTerminalEnt = (TipoTerminalEntity)this.cboModelo.SelectedItem;
                FormatoCartaoEntity formatoCartaoEnt = (FormatoCartaoEntity)this.cboFormatoCartao.SelectedItem;
                GrupoRep grupoEnt = (GrupoRep)this.cboGrupo.SelectedItem;

                _repEnt.EmpregadorId = this._idEmpregador;
                _repEnt.TerminalId = tipoTerminalEnt.TerminalId;
                _repEnt.FormatoCartaoId = formatoCartaoEnt.formatoCartaoID;

                this._repEnt.Ip = this.FormatarIpAddressSemZero(this.txtIP.Text);
                this._repEnt.Desc = this.txtDescricao.Text.Trim();
                this._repEnt.ChaveComunicacao = txtChaveComunicacao.Text.Trim();

                // cboGrupo has no selection when groups are disabled and the combo was never
                // filled, so a null item is stored as group 0.
                if (grupoEnt == null)
                    this._repEnt.grupoId = 0;
                else
                    this._repEnt.grupoId = grupoEnt.grupoID;

                qtdLinhasAfetadas = TipoTerminalBi.AtualizarRep(this._repEnt, System.Data.CommandType.Text);

                // A count of 0 leaves the result false without any message, and the form stays
                // open.
                if (qtdLinhasAfetadas > 0)
                    atualizou = true;
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

            return atualizou;
        }

        /// <summary>
        /// Insert counterpart of AtualizarRep. It fills the same fields and returns true only when
        /// rows were affected. When groups are disabled, a throwaway GrupoRep with id 0 stands in,
        /// because cboGrupo is hidden and empty then.
        /// </summary>
        private Boolean InserirRep()
        {
            Int32 qtdLinhasAfetadas = 0;
            Boolean inseriroSucesso = false;

            try
            {
                TipoTerminal TipoTerminalBi = new TipoTerminal();
                TipoTerminalEntity tipoTerminalEnt = (TipoTerminalEntity)this.cboModelo.SelectedItem;
                FormatoCartaoEntity formatoCartaoEnt = (FormatoCartaoEntity)this.cboFormatoCartao.SelectedItem;
                GrupoRep grupoEnt;
                if (BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                {
                    grupoEnt = (GrupoRep)this.cboGrupo.SelectedItem;
                }
                else
                {
                    grupoEnt = new GrupoRep();
                    grupoEnt.grupoID = 0;
                }

                _repEnt.EmpregadorId = this._idEmpregador;
                _repEnt.TerminalId = tipoTerminalEnt.TerminalId;
                _repEnt.FormatoCartaoId = formatoCartaoEnt.formatoCartaoID;

                this._repEnt.Ip = this.FormatarIpAddressSemZero(this.txtIP.Text);
                this._repEnt.Desc = this.txtDescricao.Text.Trim();
                this._repEnt.ChaveComunicacao = this.txtChaveComunicacao.Text.Trim();
                this._repEnt.grupoId = grupoEnt.grupoID;

                qtdLinhasAfetadas = TipoTerminalBi.InserirRep(this._repEnt, System.Data.CommandType.Text);

                if (qtdLinhasAfetadas > 0)
                    inseriroSucesso = true;
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

            return inseriroSucesso;
        }

        /// <summary>
        /// Writes the new IP into _repEnt and stores it through the domain Rep. If the Rep's socket
        /// is connected, it is disconnected first. Returns true once the update call returns;
        /// errors are reported and give false.
        /// </summary>
        private Boolean AtualizarIPTerminal(string Ip)
        {
            Boolean ipAtualizado = false;

            try
            {
                this._repEnt.Ip = Ip;

                if (_rep != null && _rep.ClienteSocket.Conectado)
                    _rep.ClienteSocket.Desconectar();

                _rep.AtualizarIP(this._repEnt, System.Data.CommandType.Text);

                ipAtualizado = true;
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

            return ipAtualizado;
        }

        /// <summary>
        /// Copies location and passwords into _repEnt and updates the stored settings. The bio
        /// password is kept only for model combo positions 1, 4 and 5 and is stored as an empty
        /// string otherwise, so the result depends on the order PreencherComboTerminal builds.
        /// _mudouConfig is set after the call whether or not rows changed, but true is returned
        /// only when they did.
        /// </summary>
        private Boolean AtualizarConfiguracoes()
        {
            Int32 qtdLinhasAfetadas = 0;
            Boolean atualizou = false;

            try
            {
                this._repEnt.Local = this.txtLocal.Text;
                this._repEnt.SenhaComunic = this.txtSenhaComunic.Text;
                this._repEnt.SenhaRelogio = this.txtSenhaRelogio.Text;

                if (cboModelo.SelectedIndex == 1 || cboModelo.SelectedIndex == 4 || cboModelo.SelectedIndex == 5)
                {
                    this._repEnt.SenhaBio = this.txtSenhaBio.Text;
                }
                else
                {
                    this._repEnt.SenhaBio = "";
                }

                TipoTerminal TipoTerminalBi = new TipoTerminal();

                qtdLinhasAfetadas = TipoTerminalBi.AtualizarConfiguracoesRep(this._repEnt, System.Data.CommandType.Text);
                _mudouConfig = true;

                if (qtdLinhasAfetadas > 0)
                    atualizou = true;
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

            return atualizou;
        }

        /// <summary>
        /// Insert counterpart of AtualizarConfiguracoes, with the same field copying and bio rule.
        /// btnEvento_Click calls it only after InserirRep has succeeded.
        /// </summary>
        private Boolean InserirConfiguracoes()
        {
            Int32 qtdLinhasAfetadas = 0;
            Boolean inseriu = false;

            try
            {
                this._repEnt.Local = this.txtLocal.Text;
                this._repEnt.SenhaComunic = this.txtSenhaComunic.Text;
                this._repEnt.SenhaRelogio = this.txtSenhaRelogio.Text;

                if (cboModelo.SelectedIndex == 1 || cboModelo.SelectedIndex == 4 || cboModelo.SelectedIndex == 5)
                {
                    this._repEnt.SenhaBio = this.txtSenhaBio.Text;
                }
                else
                {
                    this._repEnt.SenhaBio = "";
                }

                TipoTerminal TipoTerminalBi = new TipoTerminal();

                qtdLinhasAfetadas = TipoTerminalBi.InserirConfiguracoesRep(this._repEnt, System.Data.CommandType.Text);
                _mudouConfig = true;

                if (qtdLinhasAfetadas > 0)
                    inseriu = true;
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

            return inseriu;
        }

        /// <summary>
        /// Stores the model id found by automatic identification. The id is written into _repEnt
        /// before the try, so the entity keeps the new model even when the database call fails and
        /// false is returned.
        /// </summary>
        private Boolean AtualizarTipoTerminalMostrarTerminal(Int32 TerminalId)
        {
            Boolean terminalAtualizado = false;
            Int32 qtdLinhasAfetadas = 0;

            this._repEnt.TerminalId = TerminalId;
            try
            {
                qtdLinhasAfetadas = _rep.TipoTerminal.AtualizarTipoTerminal(this._repEnt, System.Data.CommandType.Text);

                if (qtdLinhasAfetadas > 0)
                    terminalAtualizado = true;
            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }

            return terminalAtualizado;
        }

        /// <summary>
        /// Mostra o Terminal de acordo com terminalID
        /// </summary>
        /// <param name="tipoTerminalId">indica o modelo do terminal</param>
        private void CarregarImagemTerminal(Int32 tipoTerminalId)
        {
            // TerminalId 5 is the placeholder entry. For it, the terminal picture is cleared and
            // the product image is shown in picTerminalNaoSelecionado; any other id loads that
            // terminal's picture and hides the placeholder.
            if (tipoTerminalId != 5)
            {
                Interface.RecuperarImagemTerminal(tipoTerminalId, this.picTerminal);
                this.picTerminalNaoSelecionado.Visible = false;
            }
            else
            {
                this.picTerminal.Image = null;
                Interface.RecuperarImagemProdutos(5, this.picTerminalNaoSelecionado);
                this.picTerminalNaoSelecionado.Visible = true;
            }
        }

        /// <summary>
        /// Fills the shared _mensagem. Callers pass the form caption as title and either a warning
        /// text with no detail, or an error heading with its formatted detail.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            this._mensagem.Titulo = titulo;
            this._mensagem.MensagemStatus = mensagemStatus;
            this._mensagem.TipoMensagem = tipoMensagem;
            this._mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Verifica se o IP é válido
        /// </summary>
        private Boolean ValidarIpAddress(String ip)
        {
            Boolean ipValido = false;
            try
            {
                string[] ips = ip.Split('.');
                if (ips.Length != 4)
                {
                    ipValido = false;
                }
                else
                {
                    ip = this.FormatarIpAddressSemZero(ip);
                    IPAddress addr = IPAddress.Parse(ip);
                    ips = ip.Split('.');
                    if (ips.Length != 4)
                    {
                        ipValido = false;
                    }
                    else
                        ipValido = true;
                }
            }
            catch (System.Exception)
            {
                ipValido = false;
            }

            if (!ipValido)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgIP_NAO_VALIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtIP.Focus();
            }

            return ipValido;
        }

        /// <summary>
        /// Asks the business layer how many Reps of this employer use the trimmed description,
        /// sending the current RepId along with it. A count above zero shows a warning, focuses the
        /// description and returns true. Errors also return true, so btnEvento_Click stops saving
        /// when the lookup itself fails.
        /// </summary>
        public Boolean ExisteDescricaco()
        {
            Int32 qtdLinhasAfetadas = 0;
            TipoTerminal TipoTerminalBi;
            RepBase repEnt;
            String msg;
            frmMensagem frmMensagem;
            string titulo;
            string mensagemStatus;

            try
            {
                TipoTerminalBi = new TipoTerminal();
                repEnt = new RepBase();
                repEnt.EmpregadorId = this._idEmpregador;
                repEnt.Desc = this.txtDescricao.Text.Trim();
                repEnt.RepId = this._repEnt.RepId;

                qtdLinhasAfetadas = TipoTerminalBi.VerificarSeExisteDescricaoPorEmpregador(repEnt, System.Data.CommandType.Text);

                if (qtdLinhasAfetadas > 0)
                {
                    msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_UTILIZADA;
                    frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.txtDescricao.Focus();
                    return true;
                }

            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same lookup for the trimmed IP as typed, again sent with the current RepId. Unlike the
        /// description check, btnEvento_Click treats true as a question and lets the user go on.
        /// Because errors also return true, a failed lookup leads to that same question after the
        /// error message.
        /// </summary>
        public Boolean ExisteIP()
        {
            Int32 qtdLinhasAfetadas = 0;
            TipoTerminal TipoTerminalBi;
            RepBase repEnt;
            String msg;
            frmMensagem frmMensagem;
            string titulo;
            string mensagemStatus;

            try
            {
                TipoTerminalBi = new TipoTerminal();
                repEnt = new RepBase();
                repEnt.EmpregadorId = this._idEmpregador;
                repEnt.Ip = this.txtIP.Text.Trim();
                repEnt.RepId = this._repEnt.RepId;

                qtdLinhasAfetadas = TipoTerminalBi.VerificarSeExisteIp(repEnt, System.Data.CommandType.Text);

                if (qtdLinhasAfetadas > 0)
                {
                    msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP;
                    frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.txtIP.Focus();
                    return true;
                }

            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only applies to Reps in client mode (repClient); for all others it returns false at
        /// once. It asks how many Reps of this employer use the same server port, sending the typed
        /// IP and RepId. A match or an error returns true and stops the save.
        /// </summary>
        private Boolean VerificarSePortaServidorDuplicada()
        {
            if (!_repEnt.repClient)
                return false;

            Int32 qtdLinhasAfetadas = 0;
            TipoTerminal TipoTerminalBi;
            RepBase repEnt;
            String msg;
            frmMensagem frmMensagem;
            string titulo;
            string mensagemStatus;

            try
            {
                TipoTerminalBi = new TipoTerminal();
                repEnt = new RepBase();
                repEnt.EmpregadorId = this._idEmpregador;
                repEnt.portaServidor = _repEnt.portaServidor;

                repEnt.Ip = this.txtIP.Text.Trim();
                repEnt.RepId = this._repEnt.RepId;

                qtdLinhasAfetadas = TipoTerminalBi.VerificarSePortaServidorDuplicada(repEnt, System.Data.CommandType.Text);

                if (qtdLinhasAfetadas > 0)
                {
                    msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_PORTA_JA_ESTA_SENDO_UTILIZADA;
                    frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.txtIP.Focus();
                    return true;
                }

            }
            catch (AppBrimenoException tde)
            {
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, tde.InnerException.Data["mensagem"].ToString(), tde.Message.ToString());
                frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks in order: description, location, communication password, clock password, then the
        /// bio password for model positions 1, 4 and 5, then the lengths of the other two
        /// passwords. The first failure shows its warning, focuses that box and returns false. The
        /// password boxes only accept typed digits and backspace and hold at most 6 characters, so
        /// the length checks require exactly six digits; "12345" fails with the six-digit message.
        /// </summary>
        private Boolean ValidarConfiguracoes()
        {
            if (this.txtDescricao.Text.Trim() == string.Empty)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO_REP;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtDescricao.Focus();
                return false;
            }

            if (this.txtLocal.Text.Trim() == string.Empty)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_LOCAL;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtLocal.Focus();
                return false;
            }

            if (this.txtSenhaComunic.Text.Trim() == "")
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_COMUNIC;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtSenhaComunic.Focus();
                return false;
            }

            if (this.txtSenhaRelogio.Text.Trim() == "")
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_RELOGIO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtSenhaRelogio.Focus();
                return false;
            }

            if (cboModelo.SelectedIndex == 1 || cboModelo.SelectedIndex == 4 || cboModelo.SelectedIndex == 5)
            {

                if (this.txtSenhaBio.Text.Trim() == "")
                {
                    string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_BIO;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.txtSenhaBio.Focus();
                    return false;
                }
                if (this.txtSenhaBio.Text.Trim().Length < 6)
                {
                    string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_A_SENHA_BIO_DEVE_TER_6_DIGITOS;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.txtSenhaBio.Focus();
                    return false;
                }
            }

            if (this.txtSenhaComunic.Text.Trim().Length < 6)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_A_SENHA_COMUNIC_DEVE_TER_6_DIGITOS;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtSenhaComunic.Focus();
                return false;
            }

            if (this.txtSenhaRelogio.Text.Trim().Length < 6)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_A_SENHA_RELOGIO_DEVE_TER_6_DIGITOS;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtSenhaRelogio.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// The key box holds at most 16 characters, so requiring 16 after trimming means exactly 16
        /// characters with no leading or trailing spaces; a 15-character key fails.
        /// </summary>
        private Boolean ValidarChaveComunicacao()
        {

            if (this.txtChaveComunicacao.Text.Trim().Length < 16)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msg_CHAVE_COMUNIC_INVALIDA;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtChaveComunicacao.Focus();
                return false;
            }

            return true;
        }

        private Boolean ValidarConfigAvancadas()
        {
            if (!_repEnt.repClient)
            {
                if (_repEnt.Gateway == null || _repEnt.Gateway.IndexOf("0.0.0.0") > 0)
                    _repEnt.Gateway = "0.0.0.0";

                if (_repEnt.portaServidor == null || _repEnt.portaServidor <= 0)
                    _repEnt.portaServidor = 60000;

                if (_repEnt.intervaloConexao == null || _repEnt.intervaloConexao <= 0)
                    _repEnt.intervaloConexao = 5;

                if (_repEnt.ipServidor == null || _repEnt.ipServidor.IndexOf("0.0.0.0") > 0)
                    _repEnt.ipServidor = "0.0.0.0";
            }

            return true;
        }

        /// <summary>
        /// Position 0 of cboModelo is the placeholder. Anything below 1, including -1 for no
        /// selection, shows the select-model warning.
        /// </summary>
        private Boolean ChecarCombo()
        {
            Boolean ok = true;
            if (this.cboModelo.SelectedIndex < 1)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgSELECIONE_TIPO_TERMINAL;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                ok = false;
            }

            return ok;
        }

        private void ProporIP()
        {
            Boolean zerado = false;
            long valor = 0;
            string ip = txtIP.Text.Replace('.', ' ');
            ip = ip.Replace(" ", string.Empty);
            if (ip == "")
                zerado = true;
            else
            {
                valor = long.Parse(ip);
                if (valor == 0)
                    zerado = true;
            }

            if (zerado)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgPROPOR_IP;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtIP.Text = "192.168.1.1";
            }
        }

        private string FormatarIpAddress(string ip)
        {
            string ipAux = "";

            string[] ips = ip.Split('.');

            Int32 i = 0;
            string[] ipCompleto = new string[ips.Length];

            foreach (string item in ips)
            {
                switch (item.Length)
                {
                    case 1:
                        ipCompleto[i] = new string(' ', 2) + item;
                        break;
                    case 2:
                        ipCompleto[i] = new string(' ', 1) + item;
                        break;
                    default:
                        ipCompleto[i] = item;
                        break;
                }
                i++;
            }

            ipAux = ipCompleto[0] + "." + ipCompleto[1] + "." + ipCompleto[2] + "." + ipCompleto[3];

            return ipAux;
        }

        private string FormatarIpAddressSemZero(string ip)
        {
            string ipAux = "";
            ip = ip.Replace(" ", string.Empty);
            string[] ips = ip.Split('.');

            Int32 i = 0;
            string[] ipCompleto = new string[ips.Length];

            foreach (string item in ips)
            {
                ipCompleto[i] = Int16.Parse(item).ToString();
                i++;
            }

            ipAux = ipCompleto[0] + "." + ipCompleto[1] + "." + ipCompleto[2] + "." + ipCompleto[3];

            return ipAux;
        }

        /// <summary>
        /// Starts automatic identification against the typed IP. It resets the status labels, shows
        /// the wait cursor and disables the identification button. It then builds a fresh
        /// GerenciadorConfigComunicacao over _rep, subscribes to its notifications, and calls
        /// EncerrarConexao and then IniciarProcesso. The result arrives later through
        /// confComunic_OnNotificarParaUsuario, which restores the cursor and button; the catch
        /// blocks restore them when starting fails.
        /// </summary>
        private void EnviaTesteConfig()
        {
            try
            {
                this.lblMsg.ForeColor = this.lblInf01.ForeColor;
                this.lblMsg.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgABRINDO_CONEXAO;
                this.lblMsg.Visible = true;
                this.lblMsg.Refresh();
                this.lblCodErro.Visible = false;
                _msgErro = "";
                _identificacaoAutomatica = false;

                Cursor = Cursors.WaitCursor;
                this._rep.IpAddress = this.FormatarIpAddressSemZero(txtIP.Text);
                // Keeps the key the Rep had before this attempt.
                _chaveComunicacaoOriginal = this._rep.ChaveComunicacao;
                this.btnExtraIdentificacaoAutomatica.Enabled = false;
                this._configComunicacao = new GerenciadorConfigComunicacao(this._rep);
                this._configComunicacao.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(confComunic_OnNotificarParaUsuario);

                this._configComunicacao.EncerrarConexao();
                this._configComunicacao.IniciarProcesso();
            }
            catch (SocketException soex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                this.btnExtraIdentificacaoAutomatica.Enabled = true;
                this.lblMsg.Visible = true;
                this.lblMsg.ForeColor = System.Drawing.Color.Red;
                this.lblCodErro.Visible = true;
                this.lblMsg.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;
                // These are the Winsock codes for a timed-out connection (10060), a refused
                // connection (10061) and a socket already shut down (10058). Any other code gets
                // the generic not-evaluated text.
                if (soex.ErrorCode == 10060)
                {
                    // The newline character is passed as the format argument of the timeout text.
                    this._msgErro = String.Concat(string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_TIMEOUT, '\n'));
                }
                else if (soex.ErrorCode == 10061)
                {
                    this._msgErro = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (soex.ErrorCode == 10058)
                {
                    this._msgErro = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    this._msgErro = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }


                this.lblCodErro.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException tde)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                this.btnExtraIdentificacaoAutomatica.Enabled = true;
                this.lblMsg.Visible = true;
                this.lblMsg.ForeColor = System.Drawing.Color.Red;
                this.lblMsg.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;
                ExceptionPolicy.HandleException(tde, "Politica Erro Tratado");
                // The title comes from InnerException.Data["mensagem"], so an AppBrimenoException
                // raised here must carry an inner exception with that entry.
                string titulo = tde.InnerException.Data["mensagem"].ToString();
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI, tde.Message.ToString(), tde.InnerException.Message);
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);

            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                this.btnExtraIdentificacaoAutomatica.Enabled = true;
                this.lblMsg.Visible = true;
                this.lblMsg.ForeColor = System.Drawing.Color.Red;
                this.lblMsg.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Runs on the UI thread with a notification from the communication manager, and restores
        /// the cursor and the identification button in every state. Concluido hides the status
        /// label and goes on to MostrarTerminal. Falha turns the label red, shows the notifier's
        /// text as the error code and replaces the status text with the generic failure message.
        /// Abortado resets the label colour. In every state, including ones not listed, the status
        /// label then receives the resulting text.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string msg = "";

            msg = e.Msg;

            Cursor = Cursors.Default;
            btnExtraIdentificacaoAutomatica.Enabled = true;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Concluido:
                    this.lblMsg.Visible = false;
                    this.MostrarTerminal();
                    break;

                case EnumEstadoNotificacaoParaUsuario.Falha:
                    this.lblMsg.ForeColor = Color.Red;
                    this.lblMsg.Visible = true;
                    this.lblCodErro.Visible = true;
                    this._msgErro = msg;
                    this.lblCodErro.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgCOD_ERRO + " " + _msgErro;
                    msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;
                    break;

                case EnumEstadoNotificacaoParaUsuario.Abortado:
                    this.lblMsg.ForeColor = this.lblInf01.ForeColor;
                    break;
            }

            this.lblMsg.Text = msg;
        }

        /// <summary>
        /// Mostra o ícone do terminal identificado automaticamente
        /// </summary>
        private void MostrarTerminal()
        {
            try
            {
                Int32 tipoTerminalId = this._configComunicacao.LinhaProduto;
                if (tipoTerminalId == 0)
                {
                    this.lblMsg.Visible = true;
                    this.lblMsg.Text = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgEQUIPAMENTO_NAO_IDENTIFICADO;
                    return;
                }
                if (AtualizarTipoTerminalMostrarTerminal(tipoTerminalId))
                {
                    if (this.AtualizarIPTerminal(this.FormatarIpAddressSemZero(this.txtIP.Text)))
                    {
                        this.CarregarImagemTerminal(tipoTerminalId);
                        // Searches by TerminalId rather than position because the placeholder
                        // entry shifts the other items. Selecting an item also raises
                        // cboModelo_SelectedIndexChanged. If no item matches, the previous
                        // selection stays.
                        for (int i = 0; i < this.cboModelo.Items.Count; i++)
                        {
                            if (((TipoTerminalEntity)this.cboModelo.Items[i]).TerminalId == tipoTerminalId)
                            {
                                this.cboModelo.SelectedIndex = i;
                                break;
                            }
                        }
                        this.MostrarSenhaBio(tipoTerminalId);
                        _identificacaoAutomatica = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Shows the bio password box and its label only for TerminalId 1, 6 or 7. Saving and
        /// validation decide by combo positions 1, 4 and 5 instead, so any change to either list
        /// must keep both places in step.
        /// </summary>
        private void MostrarSenhaBio(Int32 tipoTerminalId)
        {
            if (tipoTerminalId == 1 || tipoTerminalId == 6 || tipoTerminalId == 7)
            {
                this.txtSenhaBio.Visible = true;
                this.lblSenhaBio.Visible = true;
            }
            else
            {
                this.txtSenhaBio.Visible = false;
                this.lblSenhaBio.Visible = false;
            }
        }

        /// <summary>
        /// Runs inside base.ShowDialog, after TratarTipoEvento has filled the fields, so group and
        /// CFG visibility are already set when AjustaFlowPanel numbers the steps. The card-digit
        /// button gets a fixed width and the background image of the active colour layout, with
        /// blue used when none of the three layout settings is current.
        /// </summary>
        private void frmModeloCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);

            AjustaFlowPanel();

            toolTipInformation.SetToolTip(
                                          this.btnCustCartao,
                                          "Configura quais dígitos do cartão são lidos pelo Rep");


            this.btnCustCartao.Width = 182;

            if (Properties.Branco.Default.layoutAtual)
            {
                this.btnCustCartao.Image = Properties.Resources.botao_branco_sem_texto2;
            }
            else if (Properties.Preto.Default.layoutAtual)
            {
                this.btnCustCartao.Image = Properties.Resources.botao_preto_sem_texto2;
            }
            else if (Properties.Azul.Default.layoutAtual)
            {
                this.btnCustCartao.Image = Properties.Resources.botao_azul_sem_texto2;
            }
            else
            {
                this.btnCustCartao.Image = Properties.Resources.botao_azul_sem_texto2;
            }
        }

        /// <summary>
        /// After a successful automatic identification, closing asks for confirmation. Yes sets
        /// _result to OK so the caller sees a change; any other answer cancels the close. Saving
        /// clears the flag before calling Close, so this prompt only appears when leaving without
        /// saving.
        /// </summary>
        private void frmModeloCadastro_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_identificacaoAutomatica)
            {
                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgREP_IDENTIFICADO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Confirmacao, null);
                DialogResult result = frmMensagem.ShowDialog(this._mensagem, this);
                if (result.Equals(DialogResult.Yes))
                    this._result = DialogResult.OK;
                else
                    e.Cancel = true;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first that fails: a model is chosen,
        /// the required fields are valid, the description is unique, the IP is well formed, a
        /// duplicate IP is confirmed by the user, the server port is free, the key has 16
        /// characters, and the advanced defaults are filled in. Each check shows its own message,
        /// so this handler only returns.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            try
            {

                if (!ChecarCombo())
                    return;

                if (this.ValidarConfiguracoes() == false)
                    return;

                if (this.ExisteDescricaco())
                    return;

                if (this.ValidarIpAddress(this.txtIP.Text) == false)
                    return;

                // True here means another Rep already has this IP, or the lookup failed; the user
                // may still choose to continue.
                if (this.ExisteIP())
                {
                    string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP_DESEJA_CONTINUAR;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, titulo, TipoMensagem.Confirmacao, null);
                    DialogResult result = frmMensagem.ShowDialog(this._mensagem, this);
                    if (!result.Equals(DialogResult.Yes))
                        return;
                }

                if (this.VerificarSePortaServidorDuplicada())
                    return;

                if (this.ValidarChaveComunicacao() == false)
                    return;

                if (this.ValidarConfigAvancadas() == false)
                    return;

                // Insert mode is recognised by comparing the button text with the insert caption
                // set in TratarTipoEvento. The && runs the settings write only after the Rep
                // itself was written. If the first step succeeds and the second fails, the Rep
                // stays stored and the form remains open.
                if (btnEvento.Text.Equals(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.btnINCLUIR))
                {
                    if (this.InserirRep() && this.InserirConfiguracoes())
                    {
                        string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, titulo, TipoMensagem.Concluido, null);
                        frmMensagem.ShowDialog(this._mensagem, this);
                        frmMensagem.Update();

                        // _result OK tells the caller that something was saved. Clearing the
                        // identification flag keeps FormClosing from asking again during Close.
                        _result = DialogResult.OK;
                        _identificacaoAutomatica = false;
                        Close();
                    }

                }
                else
                {
                    if (this.AtualizarRep() && this.AtualizarConfiguracoes())
                    {
                        string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, titulo, TipoMensagem.Concluido, null);
                        frmMensagem.ShowDialog(this._mensagem, this);
                        frmMensagem.Update();

                        _result = DialogResult.OK;
                        _identificacaoAutomatica = false;
                        Close();
                    }
                }

            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errALTERAR;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }
        }

        private void btnMaiorIdentificacaoAutomatica_Click(object sender, EventArgs e)
        {
            if (this.txtIP.Text == "0.0.0.0")
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgIP_NAO_VALIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtIP.Focus();
                return;
            }

            if (!this.ValidarIpAddress(this.txtIP.Text))
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgIP_NAO_VALIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                this.txtIP.Focus();
                return;
            }

            this.EnviaTesteConfig();
        }

        /// <summary>
        /// Keeps the picture and bio fields in line with the chosen model. It also fires while
        /// PreencherComboTerminal sets SelectedIndex and when MostrarTerminal selects the
        /// identified model. The cast expects every item to be a TipoTerminal entity and a
        /// selection to exist.
        /// </summary>
        private void cboModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            TipoTerminalEntity tipoTerminal = (TipoTerminalEntity)this.cboModelo.SelectedItem;
            this.CarregarImagemTerminal(tipoTerminal.TerminalId);
            this.MostrarSenhaBio(tipoTerminal.TerminalId);
        }

        /// <summary>
        /// Lets through digits, '.' and backspace (char 8); any other key is marked handled and
        /// never reaches the box.
        /// </summary>
        private void txtIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (Char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 48 to 57 are the ASCII digits and 8 is backspace, so only digits can be typed. With
        /// MaxLength 6 this limits the password to six digits.
        /// </summary>
        private void txtSenhaBio_KeyPress(object sender, KeyPressEventArgs e)
        {
            Int32 c = Convert.ToInt16(e.KeyChar);
            if ((c >= 48 && c <= 57) || c == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same digit-only filter as the bio password, applied to the communication password.
        /// </summary>
        private void txtSenhaComunic_KeyPress(object sender, KeyPressEventArgs e)
        {
            Int32 c = Convert.ToInt16(e.KeyChar);
            if ((c >= 48 && c <= 57) || c == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same digit-only filter, applied to the clock password.
        /// </summary>
        private void txtSenhaRelogio_KeyPress(object sender, KeyPressEventArgs e)
        {
            Int32 c = Convert.ToInt16(e.KeyChar);
            if ((c >= 48 && c <= 57) || c == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Accepts printable ASCII from 32 (space) to 126, plus backspace. The 65 to 90 range of
        /// capital letters already lies inside that span.
        /// </summary>
        private void txtChaveComunicacao_KeyPress(object sender, KeyPressEventArgs e)
        {
            Int32 c = Convert.ToInt16(e.KeyChar);
            if ((c >= 32 && c <= 126) || c == 8 || (c >= 65 && c <= 90))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Recebe notificação do GerenciadorConfigComunicacao
        /// </summary>
        private void confComunic_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            // The communication manager may raise its event from another thread, so in that case
            // the update is posted to the UI thread with BeginInvoke. BeginInvoke returns at once,
            // so exceptions thrown inside OnUpdateLblMsg then surface on the UI thread rather than
            // in this catch. The direct call covers the same-thread case.
            object[] param;
            try
            {
                if (this.InvokeRequired)
                {
                    param = new object[] { e };
                    this.lblMsg.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblMsg), param);
                }
                else
                    this.OnUpdateLblMsg(e);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                    throw;

                string titulo = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                string mensagemStatus = string.Format(BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(this._mensagem, this);
            }
        }

        /// <summary>
        /// Signature matching OnUpdateLblMsg, used to pass notifications through BeginInvoke.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        /// <summary>
        /// Opens the connection-test dialog with a temporary RepProx built from the values typed
        /// now, so unsaved edits can be tested. The model is passed as the combo position cast to
        /// ushort, not as the TerminalId. Server port, client mode and wait time are copied from
        /// _repEnt, which btnAvancado_Click may have replaced.
        /// </summary>
        private void btnTestarConexao_Click(object sender, EventArgs e)
        {

            if (!ValidarIpAddress(txtIP.Text))
                return;

            Bi.Dominio.RepBase rep = new RepProx(txtIP.Text, _repEnt.Porta, 1, (ushort)cboModelo.SelectedIndex, txtChaveComunicacao.Text, null, "Teste", txtSenhaRelogio.Text, txtSenhaComunic.Text, txtSenhaBio.Text);
            rep.portaServidor = _repEnt.portaServidor;
            rep.repClient = _repEnt.repClient;
            rep.tempoEspera = _repEnt.tempoEspera;
            frmTestaComunicREP frmTestaCom = new frmTestaComunicREP();
            frmTestaCom.ShowDialog(rep);
        }

        /// <summary>
        /// KeyPreview is on, so F1 opens the help whichever control has focus.
        /// </summary>
        private void frmModeloCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// The advanced dialog gets the current entity and returns either an edited entity or null.
        /// Only a non-null result replaces _repEnt, and the save methods later write into that
        /// object.
        /// </summary>
        private void btnAvancado_Click(object sender, EventArgs e)
        {
            frmModeloCadastroAvancado frm = new frmModeloCadastroAvancado();
            Bi.Entidade.RepBase repNovo = frm.ShowDialog(_repEnt);

            if (repNovo != null)
            {
                _repEnt = repNovo;
            }
        }

        /// <summary>
        /// Digit configuration is enabled only for the format at position 0. Position 6 shows the
        /// CFG file group and clears its company label; ExibirNomeEmpresaCFG fills the label again
        /// on load and after the CFG dialog.
        /// </summary>
        private void cboFormatoCartao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFormatoCartao.SelectedIndex == 0)
            {
                this.btnCustCartao.Enabled = true;
            }
            else
                this.btnCustCartao.Enabled = false;

            if (cboFormatoCartao.SelectedIndex == 6)
            {
                gbrArquivoCFG.Visible = true;
                lblNomeEmpresaCFG.Text = "";
            }
            else
            {
                gbrArquivoCFG.Visible = false;
            }
        }

        /// <summary>
        /// With RepId 0 a warning says the Rep must be stored first, and the CFG dialog is not
        /// opened. After the dialog closes, the company label is refreshed from the stored CFG
        /// record.
        /// </summary>
        private void btnConfigArquivoCFG_Click(object sender, EventArgs e)
        {
            frmArquivoCFGCadastro frmArqCFG = new frmArquivoCFGCadastro();
            if (_repEnt.RepId == 0)
            {
                string msg = BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgAVISO_O_REP_DEVE_ESTAR_INSERIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(this._mensagem, this);
                return;
            }

            frmArqCFG.ShowDialog(_repEnt);
            ExibirNomeEmpresaCFG();
        }

        /// <summary>
        /// Looks up the CFG record for the current RepId. An ID of 0 in the result means no record
        /// is stored, so the label is cleared.
        /// </summary>
        private void ExibirNomeEmpresaCFG()
        {
            ArquivoCFGEntity arqCFGEnt = new ArquivoCFGEntity();
            ArquivoCFGBI arqCFGBI = new ArquivoCFGBI();

            arqCFGEnt = arqCFGBI.PesquisarArquivoCFGPorRepID(_repEnt.RepId);

            if (arqCFGEnt.ID != 0)
            {
                lblNomeEmpresaCFG.Text = arqCFGEnt.NomeEmpresa;
            }
            else
            {
                lblNomeEmpresaCFG.Text = String.Empty;
            }
        }

        private void frmModeloCadastro_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Applies fixed sizes and positions for a single-column arrangement 541 pixels wide, with
        /// the group boxes stacked and the four buttons in one row at y 654.
        /// </summary>
        private void AjustaLayout1024x768()
        {
            this.Size = new Size(541, 728);
            this.grbAlterarModelo.Size = new Size(506, 117);
            this.grbIP.Location = new Point(13, 146);
            this.grbIP.Size = new Size(506, 109);
            this.grbConfiguracoes.Location = new Point(13, 258);
            this.grbConfiguracoes.Size = new Size(506, 142);
            this.lblChaveComunicacao.Location = new Point(20, 24);
            this.txtChaveComunicacao.Location = new Point(190, 24);
            this.lblAvisoChaveComunicacao.Location = new Point(20, 51);
            this.lblLocal.Location = new Point(20, 85);
            this.txtLocal.Location = new Point(190, 79);
            this.lblDescricao.Location = new Point(20, 118);
            this.txtDescricao.Location = new Point(190, 108);
            this.grbSenha.Location = new Point(14, 403);
            this.grbSenha.Size = new Size(506, 129);
            this.gbMascaraCartao.Location = new Point(12, 535);
            this.gbMascaraCartao.Size = new Size(506, 54);
            this.gbrArquivoCFG.Location = new Point(12, 592);
            this.gbrArquivoCFG.Size = new Size(506, 56);
            this.btnTestarConexao.Location = new Point(13, 654);
            this.btnAvancado.Location = new Point(124, 654);
            this.btnEvento.Location = new Point(308, 654);
            this.btnCancelar.Location = new Point(419, 654);
        }

        /// <summary>
        /// Applies fixed sizes and positions for a two-column arrangement, with the form moved to
        /// (10, 10) and the four buttons in one row at y 416.
        /// </summary>
        private void AjustaLayout900x600()
        {
            this.Location = new Point(10, 10);
            this.Size = new Size(874, 483);
            this.grbAlterarModelo.Size = new Size(473, 117);
            this.grbIP.Location = new Point(492, 26);
            this.grbIP.Size = new Size(365, 117);
            this.grbConfiguracoes.Location = new Point(13, 149);
            this.grbConfiguracoes.Size = new Size(473, 142);
            this.lblChaveComunicacao.Location = new Point(9, 24);
            this.txtChaveComunicacao.Location = new Point(268, 24);
            this.lblAvisoChaveComunicacao.Location = new Point(9, 51);
            this.lblLocal.Location = new Point(9, 85);
            this.txtLocal.Location = new Point(150, 79);
            this.lblDescricao.Location = new Point(9, 118);
            this.txtDescricao.Location = new Point(150, 108);
            this.grbSenha.Location = new Point(492, 149);
            this.grbSenha.Size = new Size(365, 142);
            this.gbMascaraCartao.Location = new Point(212, 297);
            this.gbMascaraCartao.Size = new Size(506, 54);
            this.gbrArquivoCFG.Location = new Point(212, 354);
            this.gbrArquivoCFG.Size = new Size(506, 56);
            this.btnTestarConexao.Location = new Point(213, 416);
            this.btnAvancado.Location = new Point(324, 416);
            this.btnEvento.Location = new Point(508, 416);
            this.btnCancelar.Location = new Point(619, 416);
        }

        /// <summary>
        /// Prefixes each visible group box in the flow panel with "Passo n - " in panel order,
        /// counting only visible boxes so the numbers have no gaps. Example: if only grbGrupo and
        /// gbrArquivoCFG are hidden, the card-format group becomes "Passo 5". The text is changed
        /// in place, so a second run would add a second prefix.
        /// </summary>
        private void AjustaFlowPanel()
        {
            int i = 1;

            for (int de = 0; de < this.flowLayoutPanel1.Controls.Count; de++)
            {
                if (this.flowLayoutPanel1.Controls[de].Visible == true)
                {
                    this.flowLayoutPanel1.Controls[de].Text = "Passo " + i.ToString() + " - " + this.flowLayoutPanel1.Controls[de].Text;
                    i++;
                }
            }
        }

        /// <summary>
        /// Opens the card-digit dialog modally; nothing from it is read back here.
        /// </summary>
        private void btnCustCartao_Click(object sender, EventArgs e)
        {
            frmMascaraDigitosCartao frmMaskCartao = new frmMascaraDigitosCartao();
            frmMaskCartao.ShowDialog();
        }
    }
}
