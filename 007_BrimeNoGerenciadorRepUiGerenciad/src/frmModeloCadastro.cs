/*
 * Runs a modal form that creates or edits one time-clock record (called a Rep in the code) in the
 * database. ShowDialog(evento, ...) loads settings and chooses insert or edit mode through
 * TratarTipoEvento. PreencherCampos then fills the model, group and card-format combos from the
 * domain layer, and these combos drive one another through their SelectedIndexChanged handlers. On
 * save, btnEvento_Click runs a fixed chain of validations, writes the record and its
 * configuration, adds a biometric configuration row when needed, and finally stores the card
 * formats. Every step reads and writes the shared _repEnt, and every dialog shows whatever
 * SetarMensagem last put into the shared _mensagem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ferramentas;
using Empregador = BrimeNo.GerenciadorRep.Bi.Dominio.Empregador;
using TipoTerminal = BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal;
using FormatoCartao = BrimeNo.GerenciadorRep.Bi.Entidade.FormatoCartao;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;
using System.Drawing;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmModeloCadastro : Form
    {
        /// <summary>
        /// Groups for the current employer as loaded by PreencherComboGrupos; the combo shows them
        /// after a blank placeholder at index 0.
        /// </summary>
        private SortableBindingList<GrupoRep> _listaGrupos;
        /// <summary>
        /// One message object shared by every dialog on this form. SetarMensagem overwrites it, so
        /// it must be called before each frmMensagem.ShowDialog or the dialog shows stale text.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// The record being inserted or edited. TratarTipoEvento creates or assigns it, the model
        /// combo handler writes TerminalId into it, and btnAvancado_Click may swap in the object
        /// returned by the advanced dialog.
        /// </summary>
        private RepBase _repEnt;
        private GerenciadorRep.Bi.Dominio.RepBase _rep;
        /// <summary>
        /// Employer passed to ShowDialog; used to scope group lookups, duplicate checks and the CPF
        /// check, and written into the record on save.
        /// </summary>
        private int _idEmpregador;
        private string _razaoSocial;

        /// <summary>
        /// Value returned by the ShowDialog overload; it stays at its default unless
        /// btnEvento_Click finishes an insert or update and sets OK.
        /// </summary>
        private DialogResult _result;

        /// <summary>
        /// Maps a group ID to its index in cboGrupo so PreencherComboGrupos can select the rep's
        /// stored group; index 0 always belongs to the placeholder with ID 0.
        /// </summary>
        private Dictionary<int, int> dicIndexGrupo = new Dictionary<int, int>();

        public frmModeloCadastro()
        {
            InitializeComponent();

            // The window icon is removed when the licence is not for Brimeno equipment.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        /// <summary>
        /// Entry point used by callers instead of the plain ShowDialog. The fields must be set
        /// before InicializarClasses, which prints the company name, and the configuration must be
        /// loaded before TratarTipoEvento, because PreencherCampos reads
        /// _configEnt.TipoConexaoIpHost. The call blocks until the form closes and then returns
        /// _result.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, RepBase repEnt, int idEmpregador,
                                       string razaoSocial, string cpfOperador)
        {
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            _cpfOperador = cpfOperador;

            InicializarClasses();

            // Makes sure the settings file is present before getInstance reads the connection mode
            // and the card and cloud options used across the form.
            ConfigBD_BI.VerificarArquivoIni();
            _configEnt = ConfigBD_BI.getInstance();

            if (repEnt != null)
            {
                // With host mode configured, an existing rep's address goes into the IP box of the
                // IP-or-host group. Without host mode, a rep saved with a connection type other
                // than NENHUM switches _configEnt into host mode, so PreencherCampos shows the
                // IP-or-host group instead of the plain IP group.
                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    rdbIp.Checked = true;
                    txtIpHost.Text = repEnt.Ip;
                }
                else if (repEnt.TipoConexao != (int)TipoConexaoIpHost.NENHUM)
                {
                    _configEnt.TipoConexaoIpHost = 1;
                }
            }
            


            // Fills every field; changing the model combo's selection inside it fires
            // cboModelo_SelectedIndexChanged, which updates visibility and the card combos.
            TratarTipoEvento(evento, repEnt);

            // Runs again after TratarTipoEvento so the special-card button follows the stored
            // terminal ID of a passed-in rep.
            if (repEnt != null)
            {
                AtivarBarras20(repEnt.TerminalId);
            }

            // Shows the form modally; Load and Shown run here, after all fields are already
            // filled.
            this.ShowDialog();
            return _result;
        }

        /// <summary>
        /// Chooses insert or edit mode. The button text set here becomes the mode flag that later
        /// code compares against btnINCLUIR and btnALTERAR, so it must be set before
        /// PreencherCampos runs. Any other TipoBotao value leaves _repEnt and the button text as
        /// they were.
        /// </summary>
        private void TratarTipoEvento(TipoBotao evento, RepBase repEnt)
        {
            switch (evento)
            {
                case TipoBotao.Inserir:
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    // A new record starts with port 51000 and terminal ID 5, and
                    // PreencherComboTerminal maps ID 5 to the "select" entry at index 0.
                    _repEnt = new RepBase();
                     _repEnt.Porta = 51000;
                     _repEnt.TerminalId = 5;
                     // The three menu passwords are set to the default here and again after
                     // PreencherCampos, because MostrarConfiguracoes copies the new record's
                     // password fields over these boxes.
                     txtSenhaComunic.Text = "123456";
                     txtSenhaRelogio.Text = "123456";
                     txtSenhaBio.Text = "123456";
                    // In insert mode the first model selection already asks the firmware-version
                    // question in cboModelo_SelectedIndexChanged.
                    _mostrarMensagemRepV5 = true;
                    InserirValoresDefault();
                    break;
                case TipoBotao.Alterar:
                    btnEvento.Text = Properties.Resources.btnALTERAR;
                    _mostrarMensagemRepV5 = false;
                    _alterouV5 = false;
                    // Edit mode needs a non-null repEnt, because _repEnt is read on the next line
                    // to decide whether the stored firmware string counts as version 5.
                    if (repEnt != null) { _repEnt = repEnt; }
                    _isRepV5 = UIValidacoes.VerificarRepV5(_repEnt.VersaoFWCompleto);
                    break;
                default: break;
            }

            // Fills the form from _repEnt; the button text set above is already in place, so the
            // card-format selection can tell insert mode from edit mode.
            PreencherCampos();


            if (evento == TipoBotao.Inserir)
            {
                txtSenhaComunic.Text = "123456";
                txtSenhaRelogio.Text = "123456";
                txtSenhaBio.Text = "123456";
            }
        }

        /// <summary>
        /// Metodo para inserir valores ao _repEnt (Valores default para o firmware)
        /// </summary>
        private void InserirValoresDefault()
        {
            // Scans interfaces that are up and not loopback, copying the server address, mask and
            // gateway into the new rep (the IPv4 ones, in whatever order the system lists them).
            // The loop stops at the first interface that yields all three. An earlier interface
            // missing one of them may have its values overwritten by a later one.
            foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // These flags are reset for each interface, so the loop stops only when a single
                // interface yields an address, a mask and a gateway.
                var comIPADD = false;
                var comGatewayAdd = false;
                var comIPV4Mask = false;

                if (ni.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback &&
                    ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {

                    // The address and mask blocks both test only that a unicast address exists. If
                    // an interface has only IPv6 addresses, First throws, the field is set to ""
                    // and the flag is still set.
                    if (ni.GetIPProperties().UnicastAddresses.Count > 0)
                    {
                        try
                        {
                            _repEnt.ipServidor = ni.GetIPProperties().UnicastAddresses.First(u => u.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).Address.ToString();
                        }
                        catch
                        {
                            _repEnt.ipServidor = "";
                        }
                        comIPADD = true;
                    }

                    if (ni.GetIPProperties().UnicastAddresses.Count > 0)
                    {
                        try
                        {
                            _repEnt.mascaraRede = ni.GetIPProperties().UnicastAddresses.First(u => u.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).IPv4Mask.ToString(); ;
                        }
                        catch
                        {
                            _repEnt.mascaraRede = "";
                        }
                        comIPV4Mask = true;
                    }

                    if (ni.GetIPProperties().GatewayAddresses.Count > 0)
                    {
                        try
                        {
                            _repEnt.Gateway = ni.GetIPProperties().GatewayAddresses.First(g => g.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).Address.ToString();

                        }
                        catch
                        {
                            _repEnt.Gateway = "";
                        }

                        comGatewayAdd = true;
                    }

                    // Cloud defaults (off, interval 0, port 443) are written on each qualifying
                    // interface pass, always with the same values.
                    _repEnt.habilitaNuvem = false;
                    _repEnt.intervaloNuvem = 0;
                    _repEnt.portaNuvem = 443;

                    if (comIPADD && comIPV4Mask && comGatewayAdd)
                        break;
                }
            }
        }

        #region Metodos de preenchimento de objetos

        /// <summary>
        /// Preenche os campos na tela
        /// </summary>
        private void PreencherCampos()
        {
            // The group combo is shown and filled only when the licence enables groups. InserirRep
            // falls back to group 0 when it is hidden.
            if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
            {
                // Exibe grupo se a licença estiver habilitada para grupos
                grbGrupo.Visible = true;
                PreencherComboGrupos();
            }
            else
            {
                grbGrupo.Visible = false;
            }

            // PreencherComboTerminal selects a model, and that fires
            // cboModelo_SelectedIndexChanged. For the card-reader family the handler resets both
            // card combos to index 0, so PreencherComboFormatoCartoes runs again on the next line
            // to reapply the stored formats.
            PreencherComboTerminal();
            PreencherComboFormatoCartoes();
            // The image and the bio-password row follow _repEnt.TerminalId, which the model
            // handler has just overwritten with the selected model's ID.
            CarregarImagemTerminal(_repEnt.TerminalId);
            MostrarConfiguracoes();
            MostrarSenhaBio(_repEnt.TerminalId);

            // Host mode shows the IP-or-host group and hides the plain IP group. A rep saved as IP
            // or NENHUM gets the IP radio and its address. Any other connection type gets the Host
            // radio and its host name.
            if (_configEnt.TipoConexaoIpHost == 1)
            {
                grbIpHost.Visible = true;
                grbIP.Visible = false;
                if (_repEnt.TipoConexao == (int)TipoConexaoIpHost.IP || _repEnt.TipoConexao == (int)TipoConexaoIpHost.NENHUM)
                {
                    rdbIp.Checked = true;
                    txtIpHost.Text = _repEnt.Ip;
                }
                else
                {
                    // Checking the Host radio unchecks rdbIp, and rdbIp_CheckedChanged then clears
                    // both text boxes. The host name therefore has to be written after the radio
                    // is set.
                    rdbNomeHost.Checked = true;
                    txtHost.Text = _repEnt.Host;
                }
            }
            else
            {
                grbIP.Visible = true;
                grbIpHost.Visible = false;
                txtIP.Text = _repEnt.Ip;
            }

            txtDescricao.Text = _repEnt.Desc;
            txtNumeroSerie.Text = _repEnt.Serial;
            // Shows the company name from the CFG file stored for this rep, or clears the label
            // when none exists.
            ExibirNomeEmpresaCFG();
        }

        /// <summary>
        /// Shows the CFG-file group when ConfiguracaoBarras20 reports at least one stored entry for
        /// this rep, or when the selected barcode format has ID 6.
        /// </summary>
        private void habilitarAquivoCFG()
        {
            TipoTerminal terminal = (TipoTerminal)cboModelo.SelectedItem;
            ConfiguracaoBarras20 barras = new ConfiguracaoBarras20();
            int barrasExist = barras.VerificarSeExistTLM(_repEnt.RepId);
            FormatoCartao formatoCartaoBarras;
            // The blank first entry is a string, so the cast throws and a fresh FormatoCartao is
            // used in its place.
            try { formatoCartaoBarras = (FormatoCartao)cboFormatoCartao.SelectedItem; }
            catch
            {
                formatoCartaoBarras = new FormatoCartao();
            }

            if ((barrasExist > 0 || formatoCartaoBarras.formatoCartaoID == 6))
            {
                gbrArquivoCFG.Visible = true;
            }
            else
            {
                gbrArquivoCFG.Visible = false;
            }
        }

        /// <summary>
        /// Preenche o combo dos formatos de cartões
        /// </summary>
        private void PreencherComboFormatoCartoes()
        {
            // Rebuilds the card-format combos for the model now selected. Each dictionary maps a
            // format ID to its combo index, so a stored ID can be turned back into a selection.
            // Adding the same ID twice to a dictionary throws, and the general catch below reports
            // it.
            try
            {
                Dictionary<int, int> dicIndexFormatoCartaoProx = new Dictionary<int, int>();
                Dictionary<int, int> dicIndexFormatoCartaoBarras = new Dictionary<int, int>();

                TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;
                // Models matching any of the five UIValidacoes family checks use two combos,
                // barcode and proximity. Both are loaded by the rep's ConfiguracaoId and start
                // with a blank entry at index 0.
                if (UIValidacoes.isRepPlus(em.TerminalId) || UIValidacoes.isTaskInova(em.TerminalId) || UIValidacoes.isInner373(em.TerminalId) || UIValidacoes.isInova373(em.TerminalId) || UIValidacoes.isInnerPonto4(em.TerminalId) )
                {
                    cboFormatoCartao.Items.Clear();
                    cboFormatoCartaoProx.Items.Clear();

                    Bi.Dominio.FormatoCartao formatoCartao = new Bi.Dominio.FormatoCartao();
                    _listaFormatoCartao = formatoCartao.PesquisarFormatosCartaoBarrasRepPlus(_repEnt.ConfiguracaoId);
                    _listaFormatoCartaoProx = formatoCartao.PesquisarFormatosCartaoProxRepPlus(_repEnt.ConfiguracaoId);

                    cboFormatoCartao.Items.Add("");
                    //MagicNumbers
                    foreach (Bi.Entidade.FormatoCartao item in _listaFormatoCartao)
                    {
                        // IDs 6 and 10 are kept out of the loop. For isInnerPonto4 models, IDs 5
                        // and 8 are dropped as well.
                        if (item.formatoCartaoID != 6 && item.formatoCartaoID != 10)
                        {
                            //Tira as opcoes 5 e 8 caso seja um innerPonto4
                            if (!((item.formatoCartaoID == 5 || item.formatoCartaoID == 8) && UIValidacoes.isInnerPonto4(em.TerminalId)))
                            {
                                cboFormatoCartao.Items.Add(item);
                                dicIndexFormatoCartaoBarras.Add(item.formatoCartaoID, cboFormatoCartao.Items.Count - 1);
                            }                            
                        }
                    }
                    // The entry at position 4 of the loaded list is appended after the loop,
                    // whatever its ID, so this code expects the list to have at least five
                    // entries.
                    cboFormatoCartao.Items.Add(_listaFormatoCartao[4]);
                    dicIndexFormatoCartaoBarras.Add(_listaFormatoCartao[4].formatoCartaoID, cboFormatoCartao.Items.Count - 1);

                    // The entry at position 7 is offered only with the special-mask setting, or
                    // for a non-Brimeno licence on any model but 21.
                    if (ConfigBD_BI.getInstance().MascaraEspecial == 1 || (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO && em.TerminalId != 21))
                    {
                        cboFormatoCartao.Items.Add(_listaFormatoCartao[7]);
                        dicIndexFormatoCartaoBarras.Add(_listaFormatoCartao[7].formatoCartaoID, cboFormatoCartao.Items.Count - 1);
                    }

                    // Proximity formats: ID 7 is always added first, so when present it sits at
                    // index 1, right after the blank entry.
                    cboFormatoCartaoProx.Items.Add("");
                    foreach (Bi.Entidade.FormatoCartao item in _listaFormatoCartaoProx)
                    {
                        if (item.formatoCartaoID == 7)
                        {
                            cboFormatoCartaoProx.Items.Add(item);
                            dicIndexFormatoCartaoProx.Add(item.formatoCartaoID, cboFormatoCartaoProx.Items.Count - 1);
                        }
                    }
                    // Every other proximity ID is added in list order, with three rules: IDs 11 to
                    // 13 are left out for model 21, ID 14 is left out for isInnerPonto4 models,
                    // and ID 15 is added only for isInnerPonto4, isRepPlus or isTaskInova models.
                    foreach (Bi.Entidade.FormatoCartao item in _listaFormatoCartaoProx)
                    {
                        if (item.formatoCartaoID != 7)
                        {
                            //valida formatos cartão internos
                            if (item.formatoCartaoID == 11 ||
                                item.formatoCartaoID == 12 ||
                                item.formatoCartaoID == 13)
                            {
                                if (em.TerminalId != 21)
                                {
                                    cboFormatoCartaoProx.Items.Add(item);
                                    dicIndexFormatoCartaoProx.Add(item.formatoCartaoID, cboFormatoCartaoProx.Items.Count - 1);
                                }
                            }
                            else if (item.formatoCartaoID == 14)
                            {
                                if (!UIValidacoes.isInnerPonto4(em.TerminalId))
                                {
                                    cboFormatoCartaoProx.Items.Add(item);
                                    dicIndexFormatoCartaoProx.Add(item.formatoCartaoID, cboFormatoCartaoProx.Items.Count - 1);
                                }
                            }
                            else if (item.formatoCartaoID == 15)
                            {
                                if (UIValidacoes.isInnerPonto4(em.TerminalId) || UIValidacoes.isRepPlus(em.TerminalId) || UIValidacoes.isTaskInova(em.TerminalId))
                                {
                                    cboFormatoCartaoProx.Items.Add(item);
                                    dicIndexFormatoCartaoProx.Add(item.formatoCartaoID, cboFormatoCartaoProx.Items.Count - 1);
                                }
                            }
                            else
                            {
                                cboFormatoCartaoProx.Items.Add(item);
                                dicIndexFormatoCartaoProx.Add(item.formatoCartaoID, cboFormatoCartaoProx.Items.Count - 1);
                            }
                        }
                    }

                    // Choosing the barcode selection: in insert mode (button text btnINCLUIR) the
                    // blank index 0 is chosen. In edit mode the stored ID is looked up in the
                    // dictionary. A stored ID below 0 or missing from the combo falls back to
                    // index 1. For example, stored ID 3 sitting at combo index 2 selects index 2.
                    if (_repEnt != null)
                    {
                        if (_repEnt.FormatoCartaoId > -1)
                        {
                            if (!btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                            {
                                int index;

                                // Stored ID 10 is not in the combo. It maps to index 1 when model
                                // 21 is selected, or when the licence flag EQUIPAMENTO_BRIMENO is
                                // set and MascaraEspecial is not 1.
                                if ((_repEnt.FormatoCartaoId == 10 && ConfigBD_BI.getInstance().MascaraEspecial != 1 && RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO) || (_repEnt.FormatoCartaoId == 10 && em.TerminalId == 21))
                                {
                                    cboFormatoCartao.SelectedIndex = 1;
                                }
                                else if (dicIndexFormatoCartaoBarras.TryGetValue(_repEnt.FormatoCartaoId, out index))
                                {
                                    cboFormatoCartao.SelectedIndex = index;
                                }
                                else
                                {
                                    cboFormatoCartao.SelectedIndex = 1;
                                }
                            }
                            else
                            {
                                cboFormatoCartao.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            cboFormatoCartao.SelectedIndex = 1;
                        }

                        // The proximity combo selects the stored ID's index in every mode. An
                        // unknown or negative ID falls back to index 1, which is ID 7 when that
                        // format exists.
                        if (_repEnt.FormatoCartaoProxId > -1)
                        {
                            int index;
                            if (dicIndexFormatoCartaoProx.TryGetValue(_repEnt.FormatoCartaoProxId, out index))
                            {
                                cboFormatoCartaoProx.SelectedIndex = index;
                            }
                            else
                            {
                                cboFormatoCartaoProx.SelectedIndex = 1;
                            }
                        }
                        else
                        {
                            cboFormatoCartaoProx.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        // Reached only when _repEnt is null; it picks the first real barcode entry
                        // and the second real proximity entry.
                        cboFormatoCartao.SelectedIndex = 1;
                        cboFormatoCartaoProx.SelectedIndex = 2;
                    }
                }
                else
                {
                    // Models outside the family use a single list, with no blank entry: IDs below
                    // 10 except 6, followed by the entry at list position 6.
                    cboFormatoCartao.Items.Clear();

                    Bi.Dominio.FormatoCartao formatoCartao = new Bi.Dominio.FormatoCartao();
                    _listaFormatoCartao = formatoCartao.PesquisarFormatosCartao();

                    foreach (Bi.Entidade.FormatoCartao item in _listaFormatoCartao)
                    {
                        if (item.formatoCartaoID != 6 && item.formatoCartaoID < 10)
                        {
                            cboFormatoCartao.Items.Add(item);
                        }
                    }
                    cboFormatoCartao.Items.Add(_listaFormatoCartao[6]);

                    if (_repEnt != null)
                    {
                        // Stored IDs 8, 6 and 9 map to fixed indexes 6, 8 and 7. Any other ID is
                        // used directly as the index. An ID beyond the item count throws, and the
                        // catch selects index 0.
                        if (_repEnt.FormatoCartaoId > -1)
                        {
                            //MagicNumbers
                            if (_repEnt.FormatoCartaoId == 8)
                            {
                                cboFormatoCartao.SelectedIndex = 6;
                            }
                            else if (_repEnt.FormatoCartaoId == 6)
                            {
                                cboFormatoCartao.SelectedIndex = 8;

                            }
                            else if (_repEnt.FormatoCartaoId == 9)
                            {
                                cboFormatoCartao.SelectedIndex = 7;
                            }
                            else
                            {
                                try
                                {
                                    cboFormatoCartao.SelectedIndex = _repEnt.FormatoCartaoId;
                                }
                                catch
                                {
                                    cboFormatoCartao.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            cboFormatoCartao.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cboFormatoCartao.SelectedIndex = 0;
                    }
                }
            }
            catch (AppBrimenoException ex)
            {
                // AppBrimenoException is logged under "Politica Erro Tratado" and shown. The
                // detail text reads InnerException.Data["mensagem"], so these exceptions must
                // carry an inner exception with that key.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // HandleException returns true when the policy asks for a rethrow; otherwise the
                // error is shown in a dialog and the method returns normally. The same pattern
                // repeats in the other catch blocks of this form.
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Fills cboGrupo: a blank placeholder with ID 0 at index 0, then the employer's groups,
        /// each recorded in dicIndexGrupo under its grupoID. A loaded group with ID 0 would collide
        /// with the placeholder key and make Add throw.
        /// </summary>
        private void PreencherComboGrupos()
        {
            try
            {
                int index = 0;
                GrupoRep grupoSelecionar = new GrupoRep();
                grupoSelecionar.descGrupo = "";
                grupoSelecionar.nomeGrupo = "";
                grupoSelecionar.grupoID = 0;

                cboGrupo.Items.Clear();

                dicIndexGrupo.Clear();

                cboGrupo.Items.Add(grupoSelecionar);

                dicIndexGrupo.Add(0, index);

                _listaGrupos = GrupoRepBI.PesquisarGrupoPorEmpregador(_idEmpregador);

                foreach (GrupoRep grupo in _listaGrupos)
                {
                    cboGrupo.Items.Add(grupo);

                    index++;

                    dicIndexGrupo.Add(grupo.grupoID, index);
                }

                // o if verificar se vai para alteração(true) ou inclusão (false)
                if (_repEnt != null)
                {
                    // A stored group ID that is negative or not in the dictionary selects the
                    // placeholder, which means the rep belongs to no group.
                    int indice = 0;
                    if (_repEnt.grupoId > -1)
                    {
                        if (dicIndexGrupo.TryGetValue(_repEnt.grupoId, out indice))
                        {
                            cboGrupo.SelectedIndex = indice;
                        }
                        else
                        {
                            cboGrupo.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cboGrupo.SelectedIndex = 0;
                    }
                }

                //deixa selecionar o primeiro item, pois é um grupo genérico, indicando que o rep não pertence a nenhum grupo
                else
                {
                    cboGrupo.SelectedIndex = 0;
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
        }


        /// <summary>
        /// Copies location, communication key and the three passwords from _repEnt into the boxes.
        /// A null key leaves the box's existing text in place.
        /// </summary>
        private void MostrarConfiguracoes()
        {
            txtLocal.Text = _repEnt.Local;
            if (_repEnt.ChaveComunicacao != null)
                txtChaveComunicacao.Text = _repEnt.ChaveComunicacao.Trim();
            txtSenhaComunic.Text = _repEnt.SenhaComunic;
            txtSenhaRelogio.Text = _repEnt.SenhaRelogio;
            txtSenhaBio.Text = _repEnt.SenhaBio;
        }

        /// <summary>
        /// Metodo para inicializar as classes UI
        /// </summary>
        public void InicializarClasses()
        {
            lblTxtRazaoSocial.Text = _razaoSocial;

            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Preenche o combo Terminal de acordo com a licença.
        /// </summary>
        public void PreencherComboTerminal()
        {
            // Builds the model list for the licence type, then selects the rep's model. ID 5 is
            // always index 0, where the builders put the "select" entry. An unknown ID also falls
            // back to index 0. Setting SelectedIndex fires cboModelo_SelectedIndexChanged.
            try
            {
                cboModelo.Items.Clear();

                Dictionary<int, int> dicIndexTerminal;
                if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                {
                    dicIndexTerminal = EquipamentosBrimeno();
                }
                else
                {
                    dicIndexTerminal = EquipamentosTask();
                }

                if (_repEnt != null)
                {
                    //MagicNumber
                    if (_repEnt.TerminalId == 5)
                    {
                        cboModelo.SelectedIndex = 0;
                    }
                    else
                    {
                        int indice = 0;
                        if (dicIndexTerminal.TryGetValue(_repEnt.TerminalId, out indice))
                        {
                            cboModelo.SelectedIndex = indice;
                        }
                        else
                        {
                            cboModelo.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    cboModelo.SelectedIndex = 0;
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Model list for a licence without the EQUIPAMENTO_BRIMENO flag: the ID-5 entry relabelled
        /// with msgSELECIONAR comes first, then only models 21, 28, 29, 30 and 31, in the order the
        /// list returns them.
        /// </summary>
        private Dictionary<int, int> EquipamentosTask()
        {
            GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();
            _listaTipoTerminal = tipoTerminal.PesquisarDescricaoTipoTerminal();
            Dictionary<int, int> dicIndexTerminal = new Dictionary<int, int>();

            dicIndexTerminal.Clear();
            //MagicNumbers
            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (item.TerminalId == 5)
                {
                    // Changes the description on the loaded entity itself, so this combo shows the
                    // "select" text in place of the stored name.
                    item.Descricao = Properties.Resources.msgSELECIONAR;
                    cboModelo.Items.Add(item);
                    dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);

                }

            }

            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (item.TerminalId != 5)
                {
                    if (item.TerminalId == 21
                        || item.TerminalId == 28
                        || item.TerminalId == 29
                        || item.TerminalId == 30
                        || item.TerminalId == 31)
                    {
                        cboModelo.Items.Add(item);
                        dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);
                    }
                }
            }
            return dicIndexTerminal;
        }

        /// <summary>
        /// Model list for a licence with the EQUIPAMENTO_BRIMENO flag, built in blocks from a
        /// sorted list: the ID-5 placeholder, then IDs 19, 17, 13, 26, 36, 37 and 38, then
        /// isInnerPonto4 models, then IDs 20, 18, 16 and 27, then isInner373 models, and then every
        /// model outside the five family checks. Each ID can be added only once, because
        /// dicIndexTerminal.Add throws on a repeat, so these blocks must not overlap.
        /// </summary>
        private Dictionary<int, int> EquipamentosBrimeno()
        {
            GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();
            _listaTipoTerminal = tipoTerminal.PesquisarDescricaoTipoTerminal();
            Dictionary<int, int> dicIndexTerminal = new Dictionary<int, int>();

            dicIndexTerminal.Clear();

            // Sorting uses TipoTerminal's own comparison, and each block keeps that sorted order
            // instead of the order its IDs are written in.
            _listaTipoTerminal.Sort();
            //MagicNumbers
            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (item.TerminalId == 5)
                {
                    item.Descricao = Properties.Resources.msgSELECIONAR;
                    cboModelo.Items.Add(item);
                    dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);
                }
            }

            //MagicNumbers
            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (item.TerminalId != 5)
                {
                    if (item.TerminalId == 19
                        || item.TerminalId == 17
                        || item.TerminalId == 13
                        || item.TerminalId == 26
                        || item.TerminalId == 36
                        || item.TerminalId == 37
                        || item.TerminalId == 38)
                    {
                        cboModelo.Items.Add(item);
                        dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);
                    }
                }
            }

            //Equipamentos Inner Ponto 4
            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (item.TerminalId != 5 && UIValidacoes.isInnerPonto4(item.TerminalId))
                {
                    cboModelo.Items.Add(item);
                    dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);
                }
            }

            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (item.TerminalId != 5
                    && (item.TerminalId == 20
                        || item.TerminalId == 18
                        || item.TerminalId == 16
                        || item.TerminalId == 27))
                {
                    cboModelo.Items.Add(item);
                    dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);
                }
            }


            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (UIValidacoes.isInner373(item.TerminalId))
                {
                    cboModelo.Items.Add(item);
                    dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);
                }
            }           

            foreach (GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
            {
                if (item.TerminalId != 5
                    && !UIValidacoes.isRepPlus(item.TerminalId)
                    && !UIValidacoes.isTaskInova(item.TerminalId)
                    && !UIValidacoes.isInova373(item.TerminalId)
                    && !UIValidacoes.isInner373(item.TerminalId)
                    && !UIValidacoes.isInnerPonto4(item.TerminalId))
                {
                    cboModelo.Items.Add(item);
                    dicIndexTerminal.Add(item.TerminalId, cboModelo.Items.Count - 1);
                }
            }

            return dicIndexTerminal;
        }

        #endregion

        #region Alteração de Rep

        /// <summary>
        /// Atualizar as informações de REP no banco
        /// </summary>
        /// <returns>Booleano</returns>
        private bool AtualizarRep()
        {
            // Copies the form into _repEnt and updates it. Returns true only when AtualizarRep
            // reports at least one changed row. On a handled error it shows a dialog and returns
            // false.
            int rowsAffected = 0;
            bool retorno = false;

            try
            {
                TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;
                FormatoCartao frm1 = (FormatoCartao)cboFormatoCartao.SelectedItem;
                ConfiguracaoBarras20 barras20 = new ConfiguracaoBarras20();
                FormatoCartao frm2 = null;
                // This compares references. The blank entry is the same interned "" literal that
                // was added at index 0, so it matches, and a blank proximity selection leaves
                // FormatoCartaoProxId unchanged.
                if (cboFormatoCartaoProx.SelectedItem != (object)"")
                {
                    frm2 = (FormatoCartao)cboFormatoCartaoProx.SelectedItem;
                }
                
                GrupoRep grupoSelecionado = (GrupoRep)this.cboGrupo.SelectedItem;

                _repEnt.EmpregadorId = _idEmpregador;
                _repEnt.TerminalId = em.TerminalId;
                _repEnt.FormatoCartaoId = frm1.formatoCartaoID;
                // Barcode format 10 is saved as a flag through AtualizarIgnoraFTPadrao, for this
                // rep ID, before the record itself is updated.
                barras20.AtualizarIgnoraFTPadrao(_repEnt.RepId, _repEnt.FormatoCartaoId == 10);
                if (frm2 != null)
                {
                    _repEnt.FormatoCartaoProxId = frm2.formatoCartaoID;
                }
                // In host mode both fields are kept: the IP is normalised when one is typed, and
                // the host name is always copied. The connection type follows the radio buttons.
                // Without host mode only the plain IP box is used.
                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    if (!txtIpHost.Text.Equals(""))
                    {
                        _repEnt.Ip = this.FormatarIpAddressSemZero(txtIpHost.Text);
                    }
                    else
                    {
                        _repEnt.Ip = "";
                    }
                    
                    _repEnt.Host = txtHost.Text;

                    if (rdbIp.Checked)
                    {
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.IP;
                    }
                    else
                    {
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.HOST;
                    }
                }
                else
                {
                    _repEnt.Ip = this.FormatarIpAddressSemZero(txtIP.Text);
                }
                
                _repEnt.Desc = txtDescricao.Text.Trim();
                _repEnt.ChaveComunicacao = txtChaveComunicacao.Text.Trim();

                // The record is marked unsynchronised only when its group changes, and a null
                // selection resets the group to 0 without touching the sync flag.
                if (grupoSelecionado == null)
                {
                    _repEnt.grupoId = 0;
                }
                else
                {

                    //Apenas quando houver alteração entre os grupos, será marcado como não sincronizado
                    if (_repEnt.grupoId != grupoSelecionado.grupoID)
                    {
                        _repEnt.Sincronizado = false;
                    }
                    _repEnt.grupoId = grupoSelecionado.grupoID;
                }

                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();

                if (!_repEnt.DNS.Equals(""))
                {
                    _repEnt.DNS = this.FormatarIpAddressSemZero(_repEnt.DNS);
                }

                if (_repEnt.NomeRep == null)
                {
                    _repEnt.NomeRep = string.Empty;
                }

                // The firmware string is rewritten only if the user answered the version question
                // in edit mode. It becomes "5.0" for a non-demo isRepPlus or an isTaskInova model
                // confirmed as version 5, and "" for anything else.
                if (_alterouV5)
                {
                    if (((UIValidacoes.isRepPlus(_repEnt.TerminalId) && !UIValidacoes.isRepPlusDemo(_repEnt.TerminalId))
                        || UIValidacoes.isTaskInova(_repEnt.TerminalId))
                        && _isRepV5)
                    {
                        _repEnt.VersaoFWCompleto = "5.0";
                    }
                    else
                    {
                        _repEnt.VersaoFWCompleto = "";
                    }
                }
                rowsAffected = tipoTerminal.AtualizarRep(_repEnt);

                if (rowsAffected > 0)
                    retorno = true;

                //Não pode efetuar os procedimentos seguintes com os equipamentos com memoria em pendrive
                if (!UIValidacoes.isRepPlus(_repEnt.TerminalId) && !UIValidacoes.isTaskInova(_repEnt.TerminalId)
                    && !UIValidacoes.isInner373(_repEnt.TerminalId) && !UIValidacoes.isInova373(_repEnt.TerminalId)
                    && !UIValidacoes.isInnerPonto4(_repEnt.TerminalId))
                {

                    // For models outside the five family checks, AFDINMETRO exports are switched
                    // to AFD: first the export setting, if it points at this rep, then each of the
                    // rep's stored AFD file records.
                    ExportacaoArquivos exportacaoArquivosEnt = ExportacaoArquivosBI.PesquisarExportacao();
                    if (exportacaoArquivosEnt != null && exportacaoArquivosEnt.repId == _repEnt.RepId)
                    {
                        if (exportacaoArquivosEnt.tipoExportacao == (int)Constantes.TIPO_ARQUIVO.AFDINMETRO)
                        {
                            exportacaoArquivosEnt.tipoExportacao = (int)Constantes.TIPO_ARQUIVO.AFD;
                            ExportacaoArquivosBI.SalvarExportacao(exportacaoArquivosEnt);
                        }

                    }

                    Bi.Dominio.ArquivoBilhete arquivoBilhete = new Bi.Dominio.ArquivoBilhete();
                    SortableBindingList<ArquivoBilhete> lstArquivoBilhetes = new SortableBindingList<Bi.Entidade.ArquivoBilhete>();
                    lstArquivoBilhetes = arquivoBilhete.PesquisarArquivoAFDPorREP(_repEnt.RepId);


                    foreach (ArquivoBilhete item in lstArquivoBilhetes)
                    {
                        if (item.tipoExportacao == Constantes.TIPO_ARQUIVO.AFDINMETRO)
                        {
                            item.tipoExportacao = Constantes.TIPO_ARQUIVO.AFD;
                            arquivoBilhete.AtualizarArquivoAFDPorEmpregador(item);
                        }
                    }
                }

            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }

            return retorno;
        }
        #endregion

        #region inserir rep
        /// <summary>
        /// Insere um REP no banco
        /// </summary>
        /// <returns>Booleano</returns>
        private bool InserirRep()
        {
            // Copies the form into _repEnt and inserts it. Returns true when InserirRep reports
            // rows. Handled errors show a dialog and return false.
            int rowsAffected = 0;
            bool retorno = false;

            try
            {
                TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;
                FormatoCartao formatoCartaoBarras = (FormatoCartao)cboFormatoCartao.SelectedItem;

                // The blank proximity entry is turned into a null selection, so the cast below
                // gives null and FormatoCartaoProxId is left as it was.
                if (cboFormatoCartaoProx.SelectedItem != null)
                {
                    if (cboFormatoCartaoProx.SelectedItem.Equals(""))
                    {
                        cboFormatoCartaoProx.SelectedItem = null;
                    }
                }

                FormatoCartao formatoCartaoProx = (FormatoCartao)cboFormatoCartaoProx.SelectedItem;
                
                GrupoRep grupoSelecionado;
                // When the licence has no groups, the hidden combo is ignored and group 0 is
                // stored.
                if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                {
                    grupoSelecionado = (GrupoRep)this.cboGrupo.SelectedItem;
                }
                else
                {
                    grupoSelecionado = new GrupoRep();
                    grupoSelecionado.grupoID = 0;
                }

                _repEnt.EmpregadorId = _idEmpregador;
                _repEnt.TerminalId = em.TerminalId;
                _repEnt.FormatoCartaoId = formatoCartaoBarras.formatoCartaoID;
                
                if (formatoCartaoProx != null)
                {
                    _repEnt.FormatoCartaoProxId = formatoCartaoProx.formatoCartaoID;
                }

                // A host-name rep is stored with an empty IP. Without host mode, the connection
                // type is saved as NENHUM.
                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    _repEnt.Host = txtHost.Text;

                    if (rdbIp.Checked)
                    {
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.IP;
                        _repEnt.Ip = this.FormatarIpAddressSemZero(txtIpHost.Text);
                    }
                    else
                    {
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.HOST;
                        _repEnt.Ip = "";
                    }
                }
                else
                {
                    _repEnt.Ip = this.FormatarIpAddressSemZero(txtIP.Text);
                    _repEnt.TipoConexao = (int)TipoConexaoIpHost.NENHUM;
                }

                _repEnt.Desc = txtDescricao.Text.Trim();
                _repEnt.ChaveComunicacao = txtChaveComunicacao.Text.Trim();
                _repEnt.grupoId = grupoSelecionado.grupoID;

                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();

                // A newly inserted rep always starts unsynchronised.
                _repEnt.Sincronizado = false;

                // Only isRepPlus and isTaskInova models get firmware "5.0", and only when the
                // version question was answered yes. Demo models are not excluded here, unlike in
                // AtualizarRep.
                if (UIValidacoes.isRepPlus(_repEnt.TerminalId) || UIValidacoes.isTaskInova(_repEnt.TerminalId))
                {
                    if (_isRepV5)
                    {
                        _repEnt.VersaoFWCompleto = "5.0";
                    }
                }

                if (!_repEnt.DNS.Equals(""))
                {
                    _repEnt.DNS = this.FormatarIpAddressSemZero(_repEnt.DNS);
                }

                if (_repEnt.NomeRep == null)
                {
                    _repEnt.NomeRep = string.Empty;
                }

                rowsAffected = tipoTerminal.InserirRep(_repEnt);

                if (rowsAffected > 0)
                    retorno = true;

            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }

            return retorno;
        }


        #endregion
        #region Configuraçoes

        /// <summary>
        /// Atualiza a tabela no Banco de Configurações do REP
        /// </summary>
        /// <returns></returns>
        private bool AtualizarIPTerminal(string Ip)
        {
            // Stores the new address on _repEnt, disconnects _rep's socket when it is connected,
            // and then calls AtualizarIP. Returns true only if nothing throws.
            bool retorno = false;
            try
            {
                _repEnt.Ip = Ip;
                if (_rep != null && _rep.ClienteSocket.Conectado)
                {
                    _rep.ClienteSocket.Desconectar();
                }
                _rep.AtualizarIP(_repEnt);
                retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }

            return retorno;
        }

        /// <summary>
        /// Atualiza a tabela no Banco de Configurações do REP
        /// </summary>
        /// <returns></returns>
        private bool AtualizarConfiguracoes()
        {
            // Saves the configuration part (location, passwords, connection type) with
            // AtualizarConfiguracoesRep. Returns true when a row changed.
            int rowsAffected = 0;
            bool retorno = false;

            try
            {
                _repEnt.Local = txtLocal.Text;
                _repEnt.SenhaComunic = txtSenhaComunic.Text;
                _repEnt.SenhaRelogio = txtSenhaRelogio.Text;
                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    if (rdbIp.Checked)
                    {
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.IP;
                    }
                    else
                    {
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.HOST;
                    }
                }
                else
                {
                    _repEnt.TipoConexao = (int)TipoConexaoIpHost.NENHUM;
                }

                // The bio password is kept only for models 1, 6, 7, 8, 11 and 12 and the five
                // family checks, and cleared for all others. The same list appears in
                // InserirConfiguracoes, ValidarConfiguracoes and MostrarSenhaBio, so changes must
                // be made in all four.
                TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;
                //MagicNumbers
                if (em.TerminalId != 1 &&
                    em.TerminalId != 8 &&
                    em.TerminalId != 11 &&
                    em.TerminalId != 12 &&
                    em.TerminalId != 6 &&
                    em.TerminalId != 7 &&
                    !UIValidacoes.isRepPlus(em.TerminalId) &&
                    !UIValidacoes.isTaskInova(em.TerminalId) &&
                    !UIValidacoes.isInner373(em.TerminalId) &&
                    !UIValidacoes.isInova373(em.TerminalId) &&
                    !UIValidacoes.isInnerPonto4(em.TerminalId))
                    _repEnt.SenhaBio = "";
                else
                    _repEnt.SenhaBio = txtSenhaBio.Text;
                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();
                rowsAffected = tipoTerminal.AtualizarConfiguracoesRep(_repEnt);

                if (rowsAffected > 0)
                    retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }

            return retorno;
        }

        /// <summary>
        /// Insere as configurações do rep se o rep for inserido com sucesso
        /// </summary>
        /// <returns></returns>
        private bool InserirConfiguracoes()
        {
            // Insert counterpart of AtualizarConfiguracoes. It does not set the connection type,
            // because InserirRep has already stored it on _repEnt.
            int rowsAffected = 0;
            bool retorno = false;

            try
            {
                _repEnt.Local = txtLocal.Text;
                _repEnt.SenhaComunic = txtSenhaComunic.Text;
                _repEnt.SenhaRelogio = txtSenhaRelogio.Text;
                TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;
                //MagicNumbers
                if (em.TerminalId != 1 &&
                    em.TerminalId != 8 &&
                    em.TerminalId != 12 &&
                    em.TerminalId != 11 &&
                    em.TerminalId != 6 &&
                    em.TerminalId != 7 &&
                    !UIValidacoes.isRepPlus(em.TerminalId) &&
                    !UIValidacoes.isTaskInova(em.TerminalId) &&
                    !UIValidacoes.isInner373(em.TerminalId) &&
                    !UIValidacoes.isInova373(em.TerminalId) &&
                    !UIValidacoes.isInnerPonto4(em.TerminalId))
                    _repEnt.SenhaBio = "";
                else
                    _repEnt.SenhaBio = txtSenhaBio.Text;
                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();
                rowsAffected = tipoTerminal.InserirConfiguracoesRep(_repEnt);

                if (rowsAffected > 0)
                    retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }

            return retorno;
        }


        /// <summary>
        /// Atualiza a tabela no Banco do Rep, usado pelas telas de mostrar terminal
        /// </summary>
        /// <returns>Booleano</returns>
        private bool AtualizarTipoTerminalMostrarTerminal(int TerminalId)
        {
            // Sets the model on _repEnt before the try block, so the change stays in place even
            // when the database update throws.
            bool retorno = false;
            int rowsAffected = 0;

            _repEnt.TerminalId = TerminalId;
            try
            {
                rowsAffected = _rep.TipoTerminal.AtualizarTipoTerminal(_repEnt);

                if (rowsAffected > 0)
                    retorno = true;
            }

            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }

            return retorno;
        }

        /// <summary>
        /// Hides the picture for the placeholder ID 5 and for isTaskInova and isInova373 models,
        /// and otherwise loads the image for the ID.
        /// </summary>
        private void CarregarImagemTerminal(int tipoTerminalId)
        {
            if (tipoTerminalId != 5 
                && !UIValidacoes.isTaskInova(tipoTerminalId) && !UIValidacoes.isInova373(tipoTerminalId)) //Não exibe o desenho do equipamento para inova373
            {
                picTerminal.Visible = true;
                Interface.RecuperarImagemTerminal(tipoTerminalId, picTerminal);
            }
            else
            {
                picTerminal.Visible = false;
            }
        }

        /// <summary>
        /// Fills the shared _mensagem; every frmMensagem dialog on this form reads its title, text,
        /// kind and detail from it.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion

        #region Validações
        /// <summary>
        /// Verifica se o endereço IP informado é válido
        /// </summary>
        /// <param name="ip">IP do REP a ser validado</param>
        /// <returns>booleano</returns>
        private bool ValidarIpAddress(string ip)
        {
            // Accepts only a dotted quad that parses as an address with a first and a last octet
            // above zero. On failure it shows a warning and focuses the box that is in use, but in
            // host mode only when the IP radio is checked.
            bool retorno = false;
            try
            {
                String[] partes = ip.Split('.');

                // Fewer or more than four dot-separated parts fail at once; for example
                // "192.168.1" gives three parts and fails.
                if (partes.Length != 4)
                {
                    retorno = false;
                }
                else
                {
                    System.Net.IPAddress teste = null;

                    // Leading zeros are removed first, and any non-numeric part makes Int16.Parse
                    // throw, which the catch turns into false. TryParse leaves teste null when the
                    // normalised text is not an address.
                    ip = this.FormatarIpAddressSemZero(ip);
                    System.Net.IPAddress.TryParse(ip, out teste);
                    //se não é válido retorna
                    if (teste == null)
                        return false;

                    partes = ip.Split('.');

                    if (partes.Length != 4)
                    {
                        retorno = false;
                    }
                    else
                    {

                        string[] arrayTeste = teste.ToString().Split('.');

                        bool parte1 = (int.Parse(arrayTeste[0]) > 0);
                      
                        if (parte1)
                            retorno = (int.Parse(arrayTeste[3]) > 0);
                        else
                            retorno = parte1;
                    }
                }
            }
            catch (Exception)
            {
                retorno = false;
            }

            if (retorno == false)
            {
                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    if (rdbIp.Checked)
                    {
                        string msg1 = Properties.Resources.msgIP_NAO_VALIDO;
                        frmMensagem frm1 = new frmMensagem();
                        SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                        frm1.ShowDialog(_mensagem, this);
                        txtIpHost.Focus();
                    }
                }
                else
                {
                    string msg1 = Properties.Resources.msgIP_NAO_VALIDO;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtIP.Focus();
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns true when the employer already has a rep with this description under another
        /// record, or when the check itself fails. Either way btnEvento_Click stops the save. The
        /// current RepId is passed with the description.
        /// </summary>
        public bool ExisteDescricaco()
        {
            int rows = 0;

            try
            {

                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();
                RepBase repEnt = new RepBase();
                repEnt.EmpregadorId = _idEmpregador;
                repEnt.Desc = txtDescricao.Text.Trim();
                repEnt.RepId = _repEnt.RepId;
                rows = tipoTerminal.VerificarSeExisteDescricaoPorEmpregador(repEnt);
                if (rows > 0)
                {
                    string msg1 = Properties.Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_UTILIZADA;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtDescricao.Focus();
                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the typed IP is already stored for the employer, or when the check
        /// fails. In host mode with the Host radio checked, no IP is read, Ip stays null and the
        /// method returns false without querying.
        /// </summary>
        public bool ExisteIP()
        {
            int rows = 0;

            try
            {

                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();
                RepBase repEnt = new RepBase();
                repEnt.EmpregadorId = _idEmpregador;

                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    if (rdbIp.Checked)
                    {
                        repEnt.Ip = txtIpHost.Text.Trim();
                    }
                }
                else
                {
                    repEnt.Ip = txtIP.Text.Trim();
                }

                if (repEnt.Ip != null)
                {
                    repEnt.RepId = _repEnt.RepId;
                    rows = tipoTerminal.VerificarSeExisteIp(repEnt);
                    if (rows > 0)
                    {
                        string msg1 = Properties.Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP;

                        frmMensagem frm1 = new frmMensagem();
                        SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                        frm1.ShowDialog(_mensagem, this);
                        if (_configEnt.TipoConexaoIpHost == 1)
                        {
                            txtIpHost.Focus();
                        }
                        else
                        {
                            txtIP.Focus();
                        }
                        return true;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
                return true;
            }

            return false;

        }

        /// <summary>
        /// Applies only to reps that act as client, meaning repClient is set. When ipServidor is
        /// not empty, it asks whether the server port is already taken. Returns true on a duplicate
        /// or on a failed check, and the save then stops.
        /// </summary>
        private bool VerificarSePortaServidorDuplicada()
        {
            if (!_repEnt.repClient)
            { return false; }

            int rows = 0;

            try
            {
                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();
                RepBase repEnt = new RepBase();
                repEnt.EmpregadorId = _idEmpregador;
                repEnt.portaServidor = _repEnt.portaServidor;

                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    if (rdbIp.Checked)
                    {
                        repEnt.Ip = txtIpHost.Text.Trim();
                    }
                }
                else
                {
                    repEnt.Ip = txtIP.Text.Trim();
                }

                if (!_repEnt.ipServidor.Equals(""))
                {
                    repEnt.RepId = _repEnt.RepId;
                    rows = tipoTerminal.VerificarSePortaServidorDuplicada(repEnt);
                    if (rows > 0)
                    {
                        string msg1 = Properties.Resources.msgAVISO_PORTA_JA_ESTA_SENDO_UTILIZADA;
                        frmMensagem frm1 = new frmMensagem();
                        SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                        frm1.ShowDialog(_mensagem, this);
                        if (_configEnt.TipoConexaoIpHost == 1)
                        {
                            if (rdbIp.Checked)
                            {
                                txtIpHost.Focus();
                            }
                        }
                        else
                        {
                            txtIP.Focus();
                        }
                        return true;
                    }
                }


            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errCONSULTAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
                return true;
            }

            return false;

        }

        /// <summary>
        /// Verifica se algum dos campos de configuração está vazio
        /// </summary>
        /// <returns>retorna booleano</returns>
        private bool ValidarConfiguracoes()
        {
            // Checks the fields in order and stops at the first failure, showing its warning and
            // focusing its box. Location and description must be non-empty, and every character
            // must pass ValidaCaracteresInvalidos, which also catches pasted text that KeyPress
            // never filtered.
            if (txtLocal.Text.Trim() == string.Empty)
            {
                string msg1 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_LOCAL;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                txtLocal.Focus();
                return false;
            }

            char[] chars = txtLocal.Text.Trim().ToCharArray();
            foreach (char c in chars)
            {
                if (!UIValidacoes.ValidaCaracteresInvalidos(c.ToString(), false))
                {
                    string msg1 = "Caracter inválido no campo Local";

                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtLocal.Focus();
                    return false;
                }
            }

            if (txtDescricao.Text.Trim() == string.Empty)
            {
                string msg1 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO_REP;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                txtDescricao.Focus();
                return false;
            }

            chars = txtDescricao.Text.Trim().ToCharArray();
            foreach (char c in chars)
            {
                if (!UIValidacoes.ValidaCaracteresInvalidos(c.ToString(), false))
                {
                    string msg1 = "Caracter inválido no campo Descrição do Rep";
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtDescricao.Focus();

                    return false;
                }
            }

            if (txtSenhaComunic.Text.Trim() == "")
            {
                string msg1 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_COMUNIC;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                txtSenhaComunic.Focus();
                return false;

            }
            // With MaxLength 6 on the password boxes, the length check means exactly six digits.
            if (txtSenhaComunic.Text.Trim().Length < 6)
            {
                string msg1 = Properties.Resources.msgAVISO_A_SENHA_COMUNIC_DEVE_TER_6_DIGITOS;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                txtSenhaComunic.Focus();
                return false;
            }

            // The second password box has the same rules for every model, but models 19, 17, 13,
            // 26, 21, 29, 28, 36, 37 and 38 show the pen-drive wording, while the rest show the
            // clock-adjust wording.
            TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;
            //MagicNumbers
            if (em.TerminalId != 19 &&
               em.TerminalId != 17 &&
               em.TerminalId != 13 &&
               em.TerminalId != 26 &&
               em.TerminalId != 21 &&
               em.TerminalId != 29 &&
               em.TerminalId != 28 &&
               em.TerminalId != 36 &&
               em.TerminalId != 37 &&
               em.TerminalId != 38)
            {
                if (txtSenhaRelogio.Text.Trim() == "")
                {
                    string msg1 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_RELOGIO;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtSenhaRelogio.Focus();
                    return false;

                }
                if (txtSenhaRelogio.Text.Trim().Length < 6)
                {
                    string msg1 = Properties.Resources.msgAVISO_A_SENHA_RELOGIO_DEVE_TER_6_DIGITOS;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtSenhaRelogio.Focus();
                    return false;
                }
            }
            else
            { 
                if (txtSenhaRelogio.Text.Trim() == "")
                {
                    string msg1 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_PENDRIVE;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtSenhaRelogio.Focus();
                    return false;

                }
                if (txtSenhaRelogio.Text.Trim().Length < 6)
                {
                    string msg1 = Properties.Resources.msgAVISO_A_SENHA_PENDRIVE_DEVE_TER_6_DIGITOS;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtSenhaRelogio.Focus();
                    return false;
                }
            }



            //MagicNumbers
            //Só pode verificar as senhas se o Rep for pelo menos um 5C-REP-Plus ou Inner Ponto 4
            if (em.TerminalId == 1 ||
               em.TerminalId == 8 ||
               em.TerminalId == 11 ||
               em.TerminalId == 12 ||
               em.TerminalId == 6 ||
               em.TerminalId == 7 ||
               UIValidacoes.isRepPlus(em.TerminalId) ||
               UIValidacoes.isTaskInova(em.TerminalId) ||
               UIValidacoes.isInner373(em.TerminalId) ||
               UIValidacoes.isInova373(em.TerminalId) ||
               UIValidacoes.isInnerPonto4(em.TerminalId))
            {
                if (txtSenhaBio.Text.Trim() == "")
                {
                    string msg1 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_BIO;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtSenhaBio.Focus();
                    return false;

                }
                if (txtSenhaBio.Text.Trim().Length < 6)
                {
                    string msg1 = Properties.Resources.msgAVISO_A_SENHA_BIO_DEVE_TER_6_DIGITOS;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    txtSenhaBio.Focus();
                    return false;
                }
            }

            // isInnerPonto4 models, and isRepPlus or isTaskInova models confirmed as version 5,
            // cannot be saved while any employee of the employer lacks a CPF. The count is shown
            // in the message: 1 gives the singular text, and 3 gives "Existem 3 empregados sem
            // CPF".
            if (UIValidacoes.isInnerPonto4(em.TerminalId) || ((UIValidacoes.isRepPlus(em.TerminalId) || UIValidacoes.isTaskInova(em.TerminalId)) && this._isRepV5))
            {
                Bi.Dominio.Empregado empregadoStub = new Bi.Dominio.Empregado();

                int QuantEmpregadosSemCpf = empregadoStub.VerificarSeExisteCpfEmBrancoPorEmpregador(_idEmpregador);

                if (QuantEmpregadosSemCpf > 0)
                {
                    string mensagem = (QuantEmpregadosSemCpf == 1 ? "Existe 1 empregado sem CPF" : "Existem " + QuantEmpregadosSemCpf.ToString() + " empregados sem CPF") + ", não será possível cadastrar o equipamento";

                    frmMensagem frm1 = new frmMensagem();

                    SetarMensagem(this.Text, mensagem, TipoMensagem.Aviso, null);
                    frm1.ShowDialog(_mensagem, this);
                    return false;
                }
           }

            return true;
        }

        /// <summary>
        /// Verificar se a chave de autenticação possui tamanho super ou igual a 16
        /// </summary>
        /// <returns></returns>
        private bool ValidarChaveComunicacao()
        {
            // The trimmed key must have at least 16 characters, and since the box's MaxLength is
            // 16 that means exactly 16 once trimmed.
            if (txtChaveComunicacao.Text.Trim().Length < 16)
            {
                string msg1 = Properties.Resources.msg_CHAVE_COMUNIC_INVALIDA;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                txtChaveComunicacao.Focus();
                
                return false;
            }

            return true;
        }

        private bool ValidarConfigAvancadas()
        {
            if (!_repEnt.repClient)
            {
                if ((_repEnt.Gateway == null) || (_repEnt.Gateway.IndexOf("0.0.0.0") > 0))
                {

                    _repEnt.Gateway = "0.0.0.0";
                }

                if (_repEnt.portaServidor <= 0)
                {
                    if (UIValidacoes.isRepPlus(_repEnt.TerminalId) ||
                        UIValidacoes.isTaskInova(_repEnt.TerminalId)  ||
                        UIValidacoes.isInner373(_repEnt.TerminalId) ||
                        UIValidacoes.isInova373(_repEnt.TerminalId) ||
                        UIValidacoes.isInnerPonto4(_repEnt.TerminalId))
                    {
                        _repEnt.portaServidor = 51400;
                    }
                    else
                    {
                        _repEnt.portaServidor = 60000;
                    }

                }

                if (_repEnt.intervaloConexao <= 0)
                {
                    _repEnt.intervaloConexao = 5;
                }

                if ((_repEnt.ipServidor == null) || (_repEnt.ipServidor.IndexOf("0.0.0.0") > 0))
                {

                    _repEnt.ipServidor = "0.0.0.0";
                }
            }

            return true;
        }

        /// <summary>
        /// Rejects index 0 in either card combo, which is the blank entry in the family lists.
        /// </summary>
        private bool ValidarConfigCartoes()
        {
            if (cboFormatoCartao.SelectedIndex == 0) 
            {
                string msg1 = Properties.Resources.msgSELECIONE_FORMATO_CARTAO_BARRAS;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                return false;
            }

            if (cboFormatoCartaoProx.SelectedIndex == 0) 
            {
                string msg1 = Properties.Resources.msgSELECIONE_FORMATO_CARTAO_PROX;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Verificar se o combo tipo terminal foi selecionado corretamente
        /// </summary>
        /// <returns></returns>
        private bool ChecarCombo()
        {
            // Index 0 is the "select" placeholder and -1 is no selection, so any value below 1
            // blocks the save.
            bool retorno = true;

            //MagicNumber
            if (cboModelo.SelectedIndex < 1)
            {
                string msg1 = Properties.Resources.msgSELECIONE_TIPO_TERMINAL;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Propoe um IP, verifica se o campo IP está vazio ou com somente zeros
        /// </summary>
        private void ProporIP()
        {
            bool vazio = false;
            long verificaVazio = 0;
            String verificaVazio2 = txtIP.Text.Replace('.', ' ');

            if (_configEnt.TipoConexaoIpHost == 1)
            {
                if (rdbIp.Checked)
                {
                    verificaVazio2 = txtIpHost.Text.Trim();
                }
            }
            else
            {
                verificaVazio2 = txtIP.Text.Replace('.', ' ');
            }

            verificaVazio2 = verificaVazio2.Replace(" ", String.Empty);
            if (verificaVazio2 == "")
            {
                vazio = true;
            }
            else
            {
                verificaVazio = long.Parse(verificaVazio2);
                if (verificaVazio == 0)
                {
                    vazio = true;
                }
            }
            // caso o campo esteja vazio, propor o comeco do ip.
            if (vazio)
            {
                string msg1 = Properties.Resources.msgPROPOR_IP;
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                if (_configEnt.TipoConexaoIpHost == 1)
                {
                    if (rdbIp.Checked)
                    {
                        txtIpHost.Text = "192.168.1.1";
                    }
                }
                else
                {
                    txtIP.Text = "192.168.1.1";
                }
                
            }
        }// Fim do método ProporIP

        /// <summary>
        /// Colocar os ips informados nas configurações do rep-padrão base de dados
        /// </summary>
        private string FormatarIpAddress(string ip)
        {
            string x = "";
            string[] teste = ip.Split('.');
            int t = 0;
            string[] tste = new string[teste.Length];

            foreach (string y in teste)
            {

                switch (y.Length)
                {
                    case 1:
                        tste[t] = new string(' ', 2) + y;
                        break;
                    case 2:
                        tste[t] = new string(' ', 1) + y;
                        break;
                    default:
                        tste[t] = y;
                        break;
                }


                t++;
            }
            x = tste[0] + "." + tste[1] + "." + tste[2] + "." + tste[3];

            return x;
        }

        /// <summary>
        /// Colocar os ips informados nas configurações do rep-padrão ip
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private string FormatarIpAddressSemZero(string ip)
        {
            string x = "";
            string[] teste = ip.Replace(" ", String.Empty).Split('.');
            int t = 0;
            string[] tste = new string[teste.Length];

            foreach (string y in teste)
            {
                tste[t] = (Int16.Parse(y)).ToString();
                t++;
            }
            x = tste[0] + "." + tste[1] + "." + tste[2] + "." + tste[3];

            return x;
        }

        /// <summary>
        /// Shows the bio-password row for models 1, 6, 7, 8, 11 and 12 and the five family checks,
        /// the same list used when saving and validating.
        /// </summary>
        private void MostrarSenhaBio(int tipoTerminalId)
        {
            // mudança de visibilidade da senha da bio
            //MagicNumbers
            if (tipoTerminalId == 1 ||
                tipoTerminalId == 6 ||
                tipoTerminalId == 7 ||
                tipoTerminalId == 8 ||
                tipoTerminalId == 11 ||
                tipoTerminalId == 12 ||
                UIValidacoes.isRepPlus(tipoTerminalId) ||
                UIValidacoes.isTaskInova(tipoTerminalId) ||
                UIValidacoes.isInner373(tipoTerminalId) ||
                UIValidacoes.isInova373(tipoTerminalId) ||
                UIValidacoes.isInnerPonto4(tipoTerminalId))
            {
                txtSenhaBio.Visible = true;
                lblSenhaBio.Visible = true;
            }
            else
            {
                txtSenhaBio.Visible = false;
                lblSenhaBio.Visible = false;
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Comportamentos extras para o load do form.
        /// </summary>
        private void frmModeloCadastro_Load(object sender, EventArgs e)
        {
            // Load runs inside ShowDialog after the fields are filled, so the layout and step
            // numbering are applied to the state already chosen. The widths and positions set next
            // override the designer's values.
            Interface.RecuperarLayout(this, null, null, 0);
            AjustaFlowPanel();
            toolTipInformation.SetToolTip(this.btnCustCartao, "Configura quais dígitos do cartão são lidos pelo Rep");
            toolTipInformation.SetToolTip(this.btnCustCartaoProx, "Configura quais dígitos do cartão são lidos pelo Rep");
            toolTipInformation.SetToolTip(this.btnBarras20, "Configura os cartões especiais. (Opção somente para os firmware 4.*)");

            this.btnCustCartao.Width = 182;
            this.btnCustCartaoProx.Width = 182;
            this.btnBarras20.Width = 182;
            this.btnZerarNSR.Width = 182;

            this.btnConfigNivelBio.Width = 150;

            this.btnConfigNivelBio.Left = 420;
            this.btnAvancado.Left = 320;
            this.btnZerarNSR.Left = 150;

            this.btnEnvioNuvem.Width = 182;
            this.btnEnvioNuvem.Left = 2;

            

            // Re-reads the settings instance to decide whether the cloud-send button is shown.
            ConfigBD_Entidade licenca = new ConfigBD_Entidade();
            licenca = ConfigBD_BI.getInstance();
            // The cloud button is hidden without the cloud licence or for non-Brimeno equipment.
            if (licenca.nuvem == 0 || (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO))
            {
                this.btnEnvioNuvem.Visible = false;
            }

            // Button images follow whichever layout setting is active, checked in the order white,
            // black, blue, with blue as the fallback.
            if (Properties.Branco.Default.layoutAtual)
            {
                btnCustCartao.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_branco_sem_texto2;
                btnBarras20.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_branco_sem_texto2;
                btnCustCartaoProx.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_branco_sem_texto2;
                btnZerarNSR.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_branco_sem_texto3_gif;
                btnConfigNivelBio.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_branco_sem_texto3_gif;
                btnEnvioNuvem.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_branco_sem_texto3_gif;
            }
            else
            {
                if (Properties.Preto.Default.layoutAtual)
                {
                    btnCustCartao.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_preto_sem_texto2;
                    btnBarras20.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_preto_sem_texto2;
                    btnCustCartaoProx.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_preto_sem_texto2;
                    btnZerarNSR.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_preto_sem_texto2;
                    btnConfigNivelBio.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_preto_sem_texto2;
                    btnEnvioNuvem.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_preto_sem_texto2;
                }
                else if (Properties.Azul.Default.layoutAtual)
                {
                    btnCustCartao.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnBarras20.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnCustCartaoProx.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnZerarNSR.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnConfigNivelBio.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnEnvioNuvem.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                }
                else
                {
                    btnCustCartao.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnBarras20.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnCustCartaoProx.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnZerarNSR.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnConfigNivelBio.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;
                    btnEnvioNuvem.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_azul_sem_texto2;                  
                }              
            }

            // Models 20, 18, 16 and 27 show the yellow demo banner; the model handler repeats this
            // test when the selection changes.
            if (_repEnt != null)
            {
                //MagicNumbers
                if ((_repEnt.TerminalId == 20) ||
                    (_repEnt.TerminalId == 18) || 
                    (_repEnt.TerminalId == 16) || 
                    (_repEnt.TerminalId == 27))
                {
                    lblDemonstracao.Visible = true;
                    lblDemonstracao.BackColor = Color.Yellow;
                    lblDemonstracao.ForeColor = Color.Black;
                    lblDemonstracao.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
                }
                else
                {
                    lblDemonstracao.Visible = false;
                }
            }


        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Save pipeline. Each check returns early on failure: model chosen, address or host,
        /// duplicate IP (the user may continue), field rules, duplicate description, duplicate
        /// server port, key length, advanced defaults, card formats, sync warning and serial
        /// number. Only then is the record inserted or updated, after which the card formats are
        /// written.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ChecarCombo())//verifica se o combobox tem alguma opção selecionada
                {
                    return;
                }

                // The IP-or-host controls are checked when the rep has a connection type other
                // than NENHUM or host mode is on. In host-name mode only a non-empty host is
                // required.
                if (_repEnt.TipoConexao != (int)TipoConexaoIpHost.NENHUM || _configEnt.TipoConexaoIpHost == 1)
                {
                    if (rdbIp.Checked)
                    {
                        if (!ValidarIpAddress(txtIpHost.Text)) // verifica se o ip é válido
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (txtHost.Text.Equals("") || (txtIpHost.Text == null))
                        {
                            String msg1 = Properties.Resources.msgHOST_NAO_VALIDO;
                            frmMensagem frm1 = new frmMensagem();
                            SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                            frm1.ShowDialog(_mensagem, this);
                            txtHost.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    if (!ValidarIpAddress(txtIP.Text)) // verifica se o ip é válido
                    {
                        return;
                    }   
                }

                // A duplicate IP only warns. Answering anything but Yes stops the save, and an
                // error in the check also leads to this question.
                if (ExisteIP())
                {
                    string msg1 = Properties.Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP_DESEJA_CONTINUAR;
                    frmMensagem frm1 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Confirmacao, null);
                    DialogResult result2 = frm1.ShowDialog(_mensagem, this);
                    if (!result2.Equals(DialogResult.Yes))
                    {
                        return;
                    }
                }

                if (!ValidarConfiguracoes()) // Verifica se os campos de configuração estão preenchidos corretamente
                {
                    return;
                }

                if (ExisteDescricaco())
                {
                    return;
                }

                if (VerificarSePortaServidorDuplicada())
                {
                    return;
                }

                if (!ValidarChaveComunicacao())
                {
                    return;
                }

                if (!ValidarConfigAvancadas())
                {
                    return;
                }

                // The card-format check runs only for model combo indexes 1 to 14.
                if ((cboModelo.SelectedIndex >= 1) && (cboModelo.SelectedIndex <= 14) 
                    && !ValidarConfigCartoes())
                {
                    return;
                }

                // Reads the stored record by RepId to find its sync flag. A non-demo isRepPlus or
                // isTaskInova model that is unsynchronised and not version 5 needs a confirmation
                // about card registration before the save.
                GerenciadorRep.Bi.Dominio.RepBase verificarSincronizado = new GerenciadorRep.Bi.Dominio.RepBase();

                RepBase reprepEntVerificar = verificarSincronizado.PesquisarRepPorID(_repEnt.RepId);

                bool sincronizado = reprepEntVerificar.Sincronizado;

                if ((UIValidacoes.isRepPlus(_repEnt.TerminalId) && !UIValidacoes.isRepPlusDemo(_repEnt.TerminalId)) || UIValidacoes.isTaskInova(_repEnt.TerminalId))
                {
                    if (!sincronizado && !_isRepV5)
                    {
                        string msg1;

                        if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                        {
                            msg1 = Properties.Resources.msgAVISO_CADASTRAR_CARTAO_REP_PLUS + "\r\n" + Properties.Resources.msgCONFIRMACAO_GRAVAR_CONFIGURACOES_SELECIONADAS;
                        }
                        else {
                            msg1 = Properties.Resources.msgAVISO_CADASTRAR_CARTAO_REP_TASK + "\r\n" + Properties.Resources.msgCONFIRMACAO_GRAVAR_CONFIGURACOES_SELECIONADAS;
                        }

                        frmMensagemFormatoCartaoRepPlus frm1 = new frmMensagemFormatoCartaoRepPlus();
                        SetarMensagem(this.Text, msg1, TipoMensagem.Confirmacao, null);
                        var result = frm1.ShowDialog(_mensagem, this, false);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }

                // ValidarNumeroSerie also copies the serial into _repEnt, so it must run before
                // the insert or update.
                if (!ValidarNumeroSerie())
                {
                    return;
                }

                // Insert mode: the rep, then its configuration, then a bio configuration row for
                // the five family checks. Each step runs only if the one before returned true.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR)) // Inclusão de REP e de configurações
                {
                    if (InserirRep())
                    {
                        
                        if (InserirConfiguracoes())
                        {
                            //Somente cria registro na Tabela "ConfigBio", caso houver o terminal com bio
                            if (UIValidacoes.isRepPlus(_repEnt.TerminalId) || UIValidacoes.isTaskInova(_repEnt.TerminalId) || UIValidacoes.isInner373(_repEnt.TerminalId) || UIValidacoes.isInova373(_repEnt.TerminalId) || UIValidacoes.isInnerPonto4(_repEnt.TerminalId) )
                            {
                                InserirConfiguracoesBio();
                            }

                            string msg1 = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                            frmMensagem frm1 = new frmMensagem();

                            SetarMensagem(this.Text, msg1, TipoMensagem.Concluido, null);
                            frm1.ShowDialog(_mensagem, this);
                            frm1.Update();

                            _result = DialogResult.OK;
                            // On a modal form, Close only marks it to close once this handler
                            // returns, so execution goes on below and saves the card formats.
                            this.Close(); // fecha a tela
                        }
                    }
                }
                else // Verifica se a aplicação está sendo chamada para uma alteração   
                {
                    if (AtualizarRep())
                    {
                        if (AtualizarConfiguracoes())
                        {
                            //Somente cria registro na Tabela "ConfigBio", caso houver o terminal com bio
                            if (UIValidacoes.isRepPlus(_repEnt.TerminalId) || 
                                    UIValidacoes.isTaskInova(_repEnt.TerminalId) || 
                                    UIValidacoes.isInner373(_repEnt.TerminalId) || 
                                    UIValidacoes.isInova373(_repEnt.TerminalId) ||
                                    UIValidacoes.isInnerPonto4(_repEnt.TerminalId) )
                            {
                                // In edit mode a bio configuration row is added only when none
                                // exists yet, which the lookup reports as ConfiguracaoBioId 0.
                                GerenciadorRep.Bi.Dominio.TipoTerminal tipo = new GerenciadorRep.Bi.Dominio.TipoTerminal();
                                ConfiguracoesBio configBio = tipo.PesquisarConfiguracaoBioPorRep(_repEnt.ConfiguracaoId);
                                if (configBio.ConfiguracaoBioId == 0)
                                {
                                    InserirConfiguracoesBio();
                                }
                            }
                            string msg1 = Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                            frmMensagem frm1 = new frmMensagem();
                            SetarMensagem(this.Text, msg1, TipoMensagem.Concluido, null);
                            frm1.ShowDialog(_mensagem, this);
                            frm1.Update();

                            _result = DialogResult.OK;
                            this.Close(); //fecha a tela
                        }
                    }
                }

                // Nothing more is written unless the insert or update above succeeded.
                if (_result != DialogResult.OK)
                {
                    return;
                }

                GerenciadorRep.Bi.Dominio.RepBase rep = new GerenciadorRep.Bi.Dominio.RepBase();
                int configId;
                // A new rep's configuration ID is taken as the latest one from
                // PesquisarUltimoIdConfiguracaoGeral, read right after the insert; an edited rep
                // uses its own.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                {
                    configId = rep.PesquisarUltimoIdConfiguracaoGeral();
                }
                else
                {
                    configId = this._repEnt.ConfiguracaoId;
                }

                // For the five family checks, a mask from the digits dialog is saved as it is.
                // Otherwise the stored format for the selected ID is reloaded: fixed digits are
                // kept only at combo index 1, and the mask only for format ID 0.
                if (UIValidacoes.isRepPlus(_repEnt.TerminalId) || UIValidacoes.isTaskInova(_repEnt.TerminalId) || UIValidacoes.isInner373(_repEnt.TerminalId) || UIValidacoes.isInova373(_repEnt.TerminalId) || UIValidacoes.isInnerPonto4(_repEnt.TerminalId) ) // Caso seja Repplus
                {
                    if (_FormatoCartaoBarras != null)
                    {
                        Bi.Dominio.FormatoCartao.AtualizarFormatoPadraoLivreRepPlus(_FormatoCartaoBarras.formatoCartao, _FormatoCartaoBarras.formatoCartaoID, _FormatoCartaoBarras.numDigitosFixos, configId);
                    }
                    else
                    {
                        FormatoCartao frm1 = (FormatoCartao)cboFormatoCartao.SelectedItem;
                        Bi.Entidade.FormatoCartao formatoCartao = new Bi.Entidade.FormatoCartao();
                        formatoCartao = Bi.Dominio.FormatoCartao.PesquisarLstFormatosCartaoBarrasRepPlus(frm1.formatoCartaoID, configId);
                        if (cboFormatoCartao.SelectedIndex != 1)
                        {
                            formatoCartao.numDigitosFixos = 0;
                        }
                        if (frm1.formatoCartaoID != 0)
                        {
                            formatoCartao.formatoCartao = "";
                        }
                        Bi.Dominio.FormatoCartao.AtualizarFormatoPadraoLivreRepPlus(formatoCartao.formatoCartao, formatoCartao.formatoCartaoID, formatoCartao.numDigitosFixos, configId);
                    }

                    // For proximity, the stored mask is kept only for format ID 7 and cleared for
                    // every other ID.
                    if (_FormatoCartaoProx != null)
                    {
                        Bi.Dominio.FormatoCartao.AtualizarFormatoPadraoAbatrackRepPlus(_FormatoCartaoProx.formatoCartao, _FormatoCartaoProx.formatoCartaoID, _FormatoCartaoProx.numDigitosFixos, configId);
                    }
                    else
                    {
                        FormatoCartao frm = (FormatoCartao)cboFormatoCartaoProx.SelectedItem;
                        Bi.Entidade.FormatoCartao formatoCartao = new Bi.Entidade.FormatoCartao();
                        formatoCartao = Bi.Dominio.FormatoCartao.PesquisarLstFormatosCartaoProxRepPlus(frm.formatoCartaoID, configId);
                        //MagicNumber
                        if (frm.formatoCartaoID != 7)
                        {
                            formatoCartao.formatoCartao = "";
                        }
                        Bi.Dominio.FormatoCartao.AtualizarFormatoPadraoAbatrackRepPlus(formatoCartao.formatoCartao, formatoCartao.formatoCartaoID, formatoCartao.numDigitosFixos, configId);
                    }
                }
                else // Altera as tabelas de formato de cartões e atualiza os formatos no REP para REPs antigos
                {
                    // Other models save a single barcode format, and the mask is cleared unless
                    // the format ID is 0.
                    if (_FormatoCartaoBarras != null)
                    {
                        Bi.Dominio.FormatoCartao.AtualizarFormatoPadraoLivre(_FormatoCartaoBarras.formatoCartao, _FormatoCartaoBarras.formatoCartaoID, configId);
                    }
                    else
                    {
                        FormatoCartao frm1 = (FormatoCartao)cboFormatoCartao.SelectedItem;
                        Bi.Entidade.FormatoCartao formatoCartao = new Bi.Entidade.FormatoCartao();
                        formatoCartao = Bi.Dominio.FormatoCartao.PesquisarLstFormatosCartao(frm1.formatoCartaoID, configId);
                        if (frm1.formatoCartaoID != 0)
                        {
                            formatoCartao.formatoCartao = "";
                        }
                        Bi.Dominio.FormatoCartao.AtualizarFormatoPadraoLivre(formatoCartao.formatoCartao, frm1.formatoCartaoID, configId);
                    }

                }



            }
            catch (Exception ex)
            {
                // Only a general catch here, so AppBrimenoException also goes through the
                // "Politica Ui" policy.
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frm1.ShowDialog(_mensagem, this);
            }

        }

        /// <summary>
        /// An empty serial is accepted. Otherwise the trimmed text must be 17 characters, the box's
        /// MaxLength. On success the untrimmed text is stored on _repEnt.
        /// </summary>
        private bool ValidarNumeroSerie()
        {
            if (!txtNumeroSerie.Text.Trim().Equals("") && txtNumeroSerie.Text.Trim().Length < 17)
            {
                string msg1 = "Número de série deve ter 17 dígitos!";
                frmMensagem frm1 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm1.ShowDialog(_mensagem, this);
                txtNumeroSerie.Focus();
                return false;
            }
            else
            {
                _repEnt.Serial = txtNumeroSerie.Text;
                return true;
            }
        }

        /// <summary>
        /// Insere as configurações de bio para um novo rep
        /// Valores Default: FFD = 0; LFD = 1
        /// </summary>
        /// <returns></returns>
        private bool InserirConfiguracoesBio()
        {
            // Adds the bio configuration for _repEnt.ConfiguracaoId using the first stored
            // biometric-adjust ID, with LFD 1 and FFD 0. Returns true when a row was inserted.
            int rowsAffected = 0;
            bool retorno = false;

            try
            {
                GerenciadorRep.Bi.Dominio.TipoTerminal tipoTerminal = new GerenciadorRep.Bi.Dominio.TipoTerminal();

                GerenciadorRep.Bi.Dominio.RepBio repBio = new GerenciadorRep.Bi.Dominio.RepBio();
                int ajusteBiometricoId = repBio.PequisarPrimeiroAjusteBiometrico();

                GerenciadorRep.Bi.Entidade.AjusteBiometrico ajusteBiometrico = new GerenciadorRep.Bi.Entidade.AjusteBiometrico();
                ajusteBiometrico.BioLFD = 1;
                ajusteBiometrico.FFD = 0;

                rowsAffected = tipoTerminal.InserirConfiguracoesBio(_repEnt.ConfiguracaoId, ajusteBiometricoId, ajusteBiometrico);

                if (rowsAffected > 0)
                    retorno = true;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                if (ExceptionPolicy.HandleException(ex, "Politica Ui"))
                {
                    throw;
                }
                string msg1 = Properties.Resources.errALTERAR;
                string msg2 = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                SetarMensagem(this.Text, msg1, TipoMensagem.Erro, msg2);
                frmMensagem frm1 = new frmMensagem();
                frm1.ShowDialog(_mensagem, this);
            }

            return retorno;
        }

        /// <summary>
        /// Evento para preencher as configurações do rep de acordo com o modelo selecionado
        /// </summary>
        private void cboModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whenever the model selection changes, including the programmatic selection made
            // in PreencherComboTerminal. It refreshes the image and the bio row, rebuilds the card
            // combos, writes the model ID into _repEnt, and then adapts the labels and the layout.
            TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;

            // Exibir imagem do equipamento selecionado
            CarregarImagemTerminal(em.TerminalId);

            // exibe a senha bio e preenche o formato do cartao
            MostrarSenhaBio(em.TerminalId);
            PreencherComboFormatoCartoes();

            _repEnt.TerminalId = em.TerminalId;

            // In edit mode the flag starts false, so the first, programmatic selection only
            // switches it on, and later changes by the user ask the version question. A Yes marks
            // the rep as version 5. In edit mode, _alterouV5 makes AtualizarRep rewrite the
            // firmware string.
            if (_mostrarMensagemRepV5)
            {
                if ((UIValidacoes.isRepPlus(_repEnt.TerminalId) && !UIValidacoes.isRepPlusDemo(_repEnt.TerminalId)))
                {
                    string msg1 = "";
                    if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                    { msg1 = Properties.Resources.msgCONFIRMACAO_VERSAO_EQUIPAMENTO_BRIMENO; }
                    else
                    { msg1 = Properties.Resources.msgCONFIRMACAO_VERSAO_EQUIPAMENTO_TASK; }

                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Confirmacao, null);
                    var result = frmMensagem.ShowDialog(_mensagem, this);
                    _isRepV5 = (result == DialogResult.Yes);
                }
                else
                {
                    _isRepV5 = false;
                }
                if (btnEvento.Text.Equals(Properties.Resources.btnALTERAR))
                {
                    _alterouV5 = true;
                }
            }
            else
            {
                _mostrarMensagemRepV5 = true;
            }

            // For the five family checks, isInnerPonto4 models hide the second password and move
            // the bio row up to its place, and the others keep the bio row at 92. The second
            // password is relabelled for the pen drive, and the proximity group is shown.
            if (UIValidacoes.isRepPlus(em.TerminalId) ||
                UIValidacoes.isTaskInova(em.TerminalId) ||
                UIValidacoes.isInner373(em.TerminalId) ||
                UIValidacoes.isInova373(em.TerminalId) || 
                UIValidacoes.isInnerPonto4(em.TerminalId))
            {
                lblSenhaAjuste.Visible = !UIValidacoes.isInnerPonto4(em.TerminalId);
                txtSenhaRelogio.Visible = !UIValidacoes.isInnerPonto4(em.TerminalId);
                lblSenhaBio.Top = UIValidacoes.isInnerPonto4(em.TerminalId) ? lblSenhaAjuste.Top : 92;
                txtSenhaBio.Top = UIValidacoes.isInnerPonto4(em.TerminalId) ? txtSenhaRelogio.Top : 92;
                lblSenhaAjuste.Text = "Pendrive:";
                gbMarcaraCartaoProxRepPlus.Visible = true;

                if (UIValidacoes.isInnerPonto4(em.TerminalId))
                {
                    gbMascaraCartao.Text = "Formato QR Code/Barras";
                }
                else
                {
                    gbMascaraCartao.Text = "Formato do Cartão Barras";
                }

                //MagicNumbers
                if (em.TerminalId == 15)
                {
                    gbMarcaraCartaoProxRepPlus.Visible = false;
                    cboFormatoCartaoProx.SelectedIndex = 1;
                    gbMascaraCartao.Visible = true;
                    cboFormatoCartao.SelectedIndex = 0;
                    gbMarcaraCartaoProxRepPlus.Text.Replace("6", "5");
                }
                if (em.TerminalId == 14)
                {
                    gbMascaraCartao.Visible = false;
                    cboFormatoCartao.SelectedIndex = 1;
                    gbMarcaraCartaoProxRepPlus.Visible = true;
                    cboFormatoCartaoProx.SelectedIndex = 0;
                    gbMarcaraCartaoProxRepPlus.Text = gbMarcaraCartaoProxRepPlus.Text.Replace("6", "5");
                }

                gbMascaraCartao.Visible = true;
                cboFormatoCartao.SelectedIndex = 0;
                gbMarcaraCartaoProxRepPlus.Visible = true;
                cboFormatoCartaoProx.SelectedIndex = 0;
                gbMarcaraCartaoProxRepPlus.Text = gbMarcaraCartaoProxRepPlus.Text.Replace("5", "6");

                // The bio-adjust button is shown for every family model. The special-card button
                // is enabled for all except model 21.
                if (em.TerminalId != 21)
                {
                    btnConfigNivelBio.Visible = true;
                    btnBarras20.Enabled = true;
                }
                else
                {
                    btnConfigNivelBio.Visible = true;
                    btnBarras20.Enabled = false;
                }
            }
            else
            {
                lblSenhaAjuste.Text = "Ajuste do relógio:";
                gbMascaraCartao.Text = "Formato do Cartão";
                gbMarcaraCartaoProxRepPlus.Visible = false;
                btnConfigNivelBio.Visible = false;
                btnBarras20.Enabled = false;
            }

            // The window height depends on the barcode format chosen above, so the leitor layout
            // is recomputed before the step numbers are renumbered.
            AjustarLeitorConfiguradoPor();

            //MagicNumbers
            if ((em.TerminalId == 20) ||
                (em.TerminalId == 18) ||
                (em.TerminalId == 16) ||
                (em.TerminalId == 27))
            {
                lblDemonstracao.Visible = true;
                lblDemonstracao.BackColor = Color.Yellow;
                lblDemonstracao.ForeColor = Color.Black;
                lblDemonstracao.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
            }
            else
            {
                lblDemonstracao.Visible = false;
            }
            AtivarBarras20(em.TerminalId);
            AjustaFlowPanel();
        }

        /// <summary>
        /// The special-card button is shown only for the five family checks, and then only under
        /// the conditions in the comment below.
        /// </summary>
        private void AtivarBarras20(int terminalId)
        {
            if (UIValidacoes.isRepPlus(terminalId) ||
                UIValidacoes.isInner373(terminalId) ||
                UIValidacoes.isTaskInova(terminalId) ||
                UIValidacoes.isInova373(terminalId) ||
                UIValidacoes.isInnerPonto4(terminalId))
            {
                // Within the family, the special-card button appears for non-Brimeno licences or
                // with the special-mask setting.
                if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO || ConfigBD_BI.getInstance().MascaraEspecial == 1) 
                {
                    btnBarras20.Visible = true;
                }
                else 
                {
                    btnBarras20.Visible = false;
                }
            }
            else
            {
                btnBarras20.Visible = false;
            }
        }

        /// <summary>
        /// Sets the window height and the button row for the visible sections. With groups: barcode
        /// format ID 6 gives height 712 with buttons at 657, and any other format gives 663 with
        /// buttons at 604. Without groups: barcode combo index 8 gives 663, and any other index
        /// gives 673.
        /// </summary>
        private void AjustarLeitorConfiguradoPor()
        {

            if(grbGrupo.Visible == true)
            {
                FormatoCartao frm1;
                try
                {
                    frm1 = (FormatoCartao)cboFormatoCartao.SelectedItem;
                }
                catch
                {
                    frm1 = new FormatoCartao();
                }

                if (frm1.formatoCartaoID == 6)
                {
                    this.Height = 712;
                    btnAvancado.Top = 657;
                    btnEvento.Top = 657;
                    btnCancelar.Top = 657;
                    btnZerarNSR.Top = 657;
                    btnTestarConexao.Top = 657;
                    btnConfigNivelBio.Top = 657;
                    btnEnvioNuvem.Top = 657;
                    btnEnvioNuvem.Left = 3;
                    flowLayoutPanel1.Height = 616;
                }
                else
                {
                    this.Height = 663;
                    btnAvancado.Top = 604;
                    btnEvento.Top = 604;
                    btnCancelar.Top = 604;
                    btnZerarNSR.Top = 604;
                    btnTestarConexao.Top = 604;
                    btnConfigNivelBio.Top = 604;
                    btnEnvioNuvem.Top = 604;
                    btnEnvioNuvem.Left = 3;
                    flowLayoutPanel1.Height = 564;
                }
            }
            else
            {
                if (cboFormatoCartao.SelectedIndex == 8)
                {
                    this.Height = 663;
                    btnAvancado.Top = 604;
                    btnEvento.Top = 604;
                    btnCancelar.Top = 604;
                    btnZerarNSR.Top = 604;
                    btnTestarConexao.Top = 604;
                    btnConfigNivelBio.Top = 604;
                    btnEnvioNuvem.Top = 604;
                    btnEnvioNuvem.Left = 3;
                    flowLayoutPanel1.Height = 564;

                }
                else
                {
                    this.Height = 673;
                    btnAvancado.Top = 614;
                    btnEvento.Top = 614;
                    btnCancelar.Top = 614;
                    btnZerarNSR.Top = 614;
                    btnTestarConexao.Top = 614;
                    btnConfigNivelBio.Top = 614;
                    btnEnvioNuvem.Top = 614;
                    btnEnvioNuvem.Left = 3;
                    flowLayoutPanel1.Height = 574;
                }

            }

            // In edit mode, an isRepPlus or isTaskInova rep with a stored reader-configuration CPF
            // shows that CPF and its time, formatted day/month/year and 24-hour. Otherwise the box
            // is hidden and the serial group takes its width.
            if (btnEvento.Text.Equals(Properties.Resources.btnALTERAR))
            {
                if (UIValidacoes.isRepPlus(_repEnt.TerminalId) || UIValidacoes.isTaskInova(_repEnt.TerminalId))
                {
                    if (_repEnt.ConfiguracaoLeitorCpf != null && !_repEnt.ConfiguracaoLeitorCpf.Equals(""))
                    {
                        grbNumeroSerie.Width = 365;
                        grbLeitorConfiguradoPor.Visible = true;
                        lblCPF.Text = _repEnt.ConfiguracaoLeitorCpf;
                        lblDataHora.Text = _repEnt.ConfiguracaoLeitorDataHora.ToString("dd/MM/yyyy HH:mm:ss");
                        return;
                    }
                }
            }
            grbNumeroSerie.Width = grbLeitorConfiguradoPor.Width;
            grbLeitorConfiguradoPor.Visible = false;
            lblCPF.Text = string.Empty;
            lblDataHora.Text = string.Empty;
        }

        private void txtIp_KeyPress(object sender, KeyPressEventArgs e)

        {// Digitos, ponto ou backspace
            // Only digits, backspace (code 8) and dots get through; text pasted into the box skips
            // this filter and is checked by ValidarIpAddress on save.
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != '.'))
                e.Handled = true;
        }

        private void txtSenhaBio_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Codes 48 to 57 are the characters '0' to '9', and 8 is backspace; every other key is
            // swallowed.
            int ascii = Convert.ToInt16(e.KeyChar);
            if ((ascii >= 48 && ascii <= 57) || ascii == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtSenhaComunic_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ascii = Convert.ToInt16(e.KeyChar);
            if ((ascii >= 48 && ascii <= 57) || ascii == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtSenhaRelogio_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ascii = Convert.ToInt16(e.KeyChar);
            if ((ascii >= 48 && ascii <= 57) || ascii == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtChaveComunicacao_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys rejected by ValidaCaracteresInvalidos (called with true here) are dropped from
            // the communication key.
            if (!UIValidacoes.ValidaCaracteresInvalidos(e.KeyChar.ToString(), true))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Checks the address the same way the save does, then opens the test dialog for a
        /// temporary connection object built from the typed values. As a side effect it writes the
        /// chosen connection type, and in host mode the host name, into _repEnt.
        /// </summary>
        private void btnTestarConexao_Click(object sender, EventArgs e)
        {
            String ip = "";
            if (_repEnt.TipoConexao != (int)TipoConexaoIpHost.NENHUM || _configEnt.TipoConexaoIpHost == 1)
            {
                if (rdbIp.Checked)
                {
                    if (!ValidarIpAddress(txtIpHost.Text)) // verifica se o ip é válido
                    {
                        return;
                    }
                    else
                    {
                        ip = txtIpHost.Text;
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.IP;
                    }
                }
                else
                {
                    if (txtHost.Text.Equals("") || (txtIpHost.Text == null))
                    {
                        String msg1 = Properties.Resources.msgHOST_NAO_VALIDO;
                        frmMensagem frm1 = new frmMensagem();
                        SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                        frm1.ShowDialog(_mensagem, this);
                        txtHost.Focus();
                        return;
                    }
                    else
                    {
                        _repEnt.Host = txtHost.Text;
                        _repEnt.TipoConexao = (int)TipoConexaoIpHost.HOST;
                    }
                }
            }
            else
            {
                if (!ValidarIpAddress(txtIP.Text)) // verifica se o ip é válido
                {
                    return;
                }
                else
                {
                    ip = txtIP.Text;
                    _repEnt.TipoConexao = (int)TipoConexaoIpHost.NENHUM;
                }
            }

            // In host-name mode ip stays "", and the host name travels in _repEnt.Host. The model
            // combo index is passed where the constructor takes a ushort, and the real terminal ID
            // is set on the next lines.
            GerenciadorRep.Bi.Dominio.RepBase rep = new GerenciadorRep.Bi.Dominio.RepBase(ip,
                                      _repEnt.Porta,
                                      1,
                                      (ushort)cboModelo.SelectedIndex,
                                      txtChaveComunicacao.Text,
                                      null,
                                      "Teste",
                                      txtSenhaRelogio.Text,
                                      txtSenhaComunic.Text,
                                      txtSenhaBio.Text,
                                      _repEnt.Host,
                                      _repEnt.TipoConexao,
                                      _repEnt.nomeServidor,
                                      _repEnt.DNS,
                                      _repEnt.TipoConexaoDNS,
                                      _repEnt.NomeRep);

            TipoTerminal tipoTerminal = (TipoTerminal)cboModelo.SelectedItem;
            rep.TipoTerminalId = tipoTerminal.TerminalId;
            rep.portaServidor = _repEnt.portaServidor;
            rep.repClient = _repEnt.repClient;
            rep.tempoEspera = _repEnt.tempoEspera;
            frmTestaComunicREP fr = new frmTestaComunicREP();
            fr.ShowDialog(rep);
        }
        private void frmModeloCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 reaches the form even while a child control has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        private void btnAvancado_Click(object sender, EventArgs e)
        {
            // A new rep gets its server port default, 51400 for the five family checks and 60000
            // for the others, before the advanced dialog opens. A non-null result replaces _repEnt
            // entirely, so later saves use the returned object.
            if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
            {
                if (UIValidacoes.isRepPlus(_repEnt.TerminalId) || UIValidacoes.isTaskInova(_repEnt.TerminalId) || UIValidacoes.isInner373(_repEnt.TerminalId) || UIValidacoes.isInova373(_repEnt.TerminalId) || UIValidacoes.isInnerPonto4(_repEnt.TerminalId) )
                {
                    _repEnt.portaServidor = 51400;
                }
                else
                {
                    _repEnt.portaServidor = 60000;
                }
            }
            frmModeloCadastroAvancado frm1 = new frmModeloCadastroAvancado();
            RepBase repbase = frm1.ShowDialog(_repEnt);
            if (repbase != null)
            {
                _repEnt = repbase;
            }
        }

        /// <summary>
        /// Maps the barcode selection to a value used only to decide whether the digits button is
        /// enabled. For the family, index 1 maps to 1 and enables it, while indexes 2 to 7 map to
        /// other values and disable it. For other models, index 0 enables it, and indexes 6 and 8
        /// map to 5 and 6.
        /// </summary>
        private void cboFormatoCartao_SelectedIndexChanged(object sender, EventArgs e)
        {
            TipoTerminal em = (TipoTerminal)cboModelo.SelectedItem;
            int indice = 0;
            int indiceProx = 0;

            if (UIValidacoes.isRepPlus(em.TerminalId) || UIValidacoes.isTaskInova(em.TerminalId) || UIValidacoes.isInner373(em.TerminalId) || UIValidacoes.isInova373(em.TerminalId) || UIValidacoes.isInnerPonto4(em.TerminalId) )
            {
                //MagicNumbers
                switch (cboFormatoCartao.SelectedIndex)
                {
                    case 1:
                        indiceProx = 1;
                        break;
                    case 2:
                        indiceProx = 4;
                        break;
                    case 3:
                        indiceProx = 5;
                        break;
                    case 4:
                        indiceProx = 6;
                        break;
                    case 5:
                        indiceProx = 9;
                        break;
                    case 6:
                        indiceProx = 10;
                        break;
                    case 7:
                        indiceProx = 7;
                        break;
                    default:
                        indiceProx = 0;
                        break;
                }
                AjustarLeitorConfiguradoPor();
            }
            else
            {
                //MagicNumbers
                if (cboFormatoCartao.SelectedIndex == 6)
                {
                    indice = 5;
                }
                else
                {
                    if (cboFormatoCartao.SelectedIndex == 8)
                    {
                        indice = 6;
                        // Only index 8 changes the window height among the non-family selections,
                        // so only that case recomputes the layout here.
                        AjustarLeitorConfiguradoPor();
                    }
                    else
                    {
                        indice = cboFormatoCartao.SelectedIndex;
                    }

                }
            }

            if ((indice == 0 && !UIValidacoes.isRepPlus(em.TerminalId) && 
                !UIValidacoes.isTaskInova(em.TerminalId) && !UIValidacoes.isInner373(em.TerminalId) 
                && !UIValidacoes.isInova373(em.TerminalId) && !UIValidacoes.isInnerPonto4(em.TerminalId)) || 
                (indiceProx == 1 && (UIValidacoes.isRepPlus(em.TerminalId) || UIValidacoes.isTaskInova(em.TerminalId) || UIValidacoes.isInova373(em.TerminalId) || UIValidacoes.isInner373(em.TerminalId) || UIValidacoes.isInnerPonto4(em.TerminalId))))
            {
                btnCustCartao.Enabled = true;
            }
            else
            {
                btnCustCartao.Enabled = false;
            }
                        
            // Rechecks the CFG-file group, which depends on the barcode format, and renumbers the
            // step titles because its visibility may have changed.
            habilitarAquivoCFG();
            AjustaFlowPanel();
        }

        private void btnConfigArquivoCFG_Click(object sender, EventArgs e)
        {
            frmArquivoCFGCadastro frm1 = new frmArquivoCFGCadastro();
            
            // The CFG file is tied to a saved rep, and RepId 0 means it has not been inserted yet.
            // After the dialog, the company label is reloaded.
            if (_repEnt.RepId == 0)
            {
                string msg1 = Properties.Resources.msgAVISO_O_REP_DEVE_ESTAR_INSERIDO;
                frmMensagem frm2 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm2.ShowDialog(_mensagem, this);
                return;
            }
            frm1.ShowDialog(_repEnt);
            ExibirNomeEmpresaCFG();
        }

        private void ExibirNomeEmpresaCFG()
        {
            Bi.Entidade.ArquivoCFGEntity arquivoCFG = new Bi.Entidade.ArquivoCFGEntity();
            Bi.Dominio.ArquivoCFGBI arquivoCFGBI = new Bi.Dominio.ArquivoCFGBI();

            arquivoCFG = arquivoCFGBI.PesquisarArquivoCFGPorRepID(_repEnt.RepId);
            // A record ID of 0 means no CFG file is stored for this rep.
            if (arquivoCFG.ID != 0)
            {
                lblNomeEmpresaCFG.Text = arquivoCFG.NomeEmpresa;
            }
            else
            {
                lblNomeEmpresaCFG.Text = string.Empty;
            }

        }

        /// <summary>
        /// Shown follows Load, so the height and the button positions set here are the last ones
        /// applied when the form opens.
        /// </summary>
        private void frmModeloCadastro_Shown(object sender, EventArgs e)
        {
            AjustarLeitorConfiguradoPor();
        }

        /// <summary>
        /// Numbers the visible groups in the panel as "Passo 1 - ...", "Passo 2 - ..." and so on.
        /// When the IP-or-host group, which sits outside the panel and has "Passo 2" in its
        /// designer title, is visible, number 2 is skipped for panel groups: for example the model
        /// group becomes step 1 and the next visible one becomes step 3.
        /// </summary>
        private void AjustaFlowPanel()
        {
            int i = 1;
            for (int c = 0; c < flowLayoutPanel1.Controls.Count; c++)
            {
                // Removes an earlier prefix first; Substring(10) cuts exactly "Passo N - " when N
                // has one digit.
                if (flowLayoutPanel1.Controls[c].Text.Substring(0,5).Equals("Passo"))
                {
                    flowLayoutPanel1.Controls[c].Text = flowLayoutPanel1.Controls[c].Text.Substring(10);
                }
                if (flowLayoutPanel1.Controls[c].Visible)
                {
                    if (grbIpHost.Visible)
                    {
                        if (i == 2)
                        {
                            i++;
                        }
                    }
                    flowLayoutPanel1.Controls[c].Text = "Passo " + i + " - " + flowLayoutPanel1.Controls[c].Text;
                    i++;
                }
            }
        }

        /// <summary>
        /// Opens the digits dialog, seeded with any mask chosen earlier. Its result is kept in
        /// _FormatoCartaoBarras, and btnEvento_Click saves that result in place of the stored
        /// format.
        /// </summary>
        private void btnCustCartao_Click(object sender, EventArgs e)
        {
            FormatoCartao flCartao = (FormatoCartao)cboFormatoCartao.SelectedItem;
            frmMascaraDigitosCartao frmDigitosCartao = new frmMascaraDigitosCartao(_FormatoCartaoBarras);
            TipoTerminal tp = (TipoTerminal)cboModelo.SelectedItem;
            _FormatoCartaoBarras = frmDigitosCartao.ShowDialog(tp, 0, _repEnt.ConfiguracaoId, flCartao.formatoCartaoID);
        }

        /// <summary>
        /// Pasted text skips the KeyPress filter, so any non-numeric content clears the box.
        /// Clearing fires this handler again with empty text, which is skipped.
        /// </summary>
        private void txtSenhaComunic_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSenhaComunic.Text.Trim() != "")
                    int.Parse(txtSenhaComunic.Text.Trim());
            }
            catch (Exception)
            {
                txtSenhaComunic.Focus();
                this.txtSenhaComunic.Text = "";
            }
        }

        private void txtSenhaRelogio_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSenhaRelogio.Text.Trim() != "")
                    int.Parse(txtSenhaRelogio.Text.Trim());
            }
            catch (Exception)
            {
                txtSenhaRelogio.Focus();
                this.txtSenhaRelogio.Text = "";
            }
        }

        private void txtSenhaBio_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSenhaBio.Text.Trim() != "")
                    int.Parse(txtSenhaBio.Text.Trim());
            }
            catch (Exception)
            {
                txtSenhaBio.Focus();
                this.txtSenhaBio.Text = "";
            }
        }

        /// <summary>
        /// After confirmation, the AFD data collected for this rep is removed. With separate tables
        /// the table name is "AFD_" plus the RepId padded to four digits (RepId 7 gives
        /// "AFD_0007"), and its rows are deleted before the table is dropped. With unified
        /// collection the rep's rows in ColetaAFD are deleted and its NSR is reset.
        /// </summary>
        private void btnZerarNSR_Click(object sender, EventArgs e)
        {      
            frmMensagem frmMensagem = new frmMensagem();
            string msg1;
            if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                msg1 = Properties.Resources.msgAVISO_ZERAR_NSR;
            }
            else 
            {
                msg1 = Properties.Resources.msgAVISO_ZERAR_NSR_TASK;
            }
            SetarMensagem(this.Text, msg1, TipoMensagem.Confirmacao, null);
            DialogResult result2 = frmMensagem.ShowDialog(_mensagem, this);
            if (result2.Equals(DialogResult.Yes))
            {
                Bi.Dominio.ConfiguracoesGerais configBi = new Bi.Dominio.ConfiguracoesGerais();
                Bi.Entidade.ConfiguracoesGerais configEnt = configBi.PesquisarConfigGerais();

                Bi.Entidade.RepAFD repEnt = new Bi.Entidade.RepAFD();
                repEnt.repID = _repEnt.RepId;

                if (!configEnt.UnificaColetaAFD)
                {
                    repEnt.nomeTabela = "AFD_" + _repEnt.RepId.ToString().PadLeft(4, '0');
                    Bi.Dominio.RepAFD.ExcluirRegistrosRepAFD(repEnt);
                    Bi.Dominio.RepAFD.ExcluirTabelaREPAFD(repEnt);
                }
                else
                {
                    repEnt.nomeTabela = "ColetaAFD";
                    Bi.Dominio.RepAFD.ExcluirRegistrosColetaAFD(repEnt);
                    Bi.Dominio.RepAFD.ZerarNsrColetaAFD(repEnt);
                }                                
            }
        }

        /// <summary>
        /// The proximity digits button is enabled only at index 1, where the ID-7 format is listed
        /// first.
        /// </summary>
        private void cboFormatoCartaoProx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFormatoCartaoProx.SelectedIndex == 1) 
            {
                btnCustCartaoProx.Enabled = true;
            }
            else
            {
                btnCustCartaoProx.Enabled = false;
            }
            AjustaFlowPanel();
        }

        /// <summary>
        /// Same as btnCustCartao_Click for the proximity combo; the result goes to
        /// _FormatoCartaoProx.
        /// </summary>
        private void btnCustCartaoProx_Click(object sender, EventArgs e)
        {
            FormatoCartao flCartao = (FormatoCartao)cboFormatoCartaoProx.SelectedItem;
            frmMascaraDigitosCartao frmDigitosCartao = new frmMascaraDigitosCartao(_FormatoCartaoProx);
            _FormatoCartaoProx = frmDigitosCartao.ShowDialog((TipoTerminal)cboModelo.SelectedItem, 1, _repEnt.ConfiguracaoId, flCartao.formatoCartaoID);           
        }
        #endregion

        private void txtIpHost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != '.'))
                e.Handled = true;
        }

        /// <summary>
        /// Only rdbIp is wired, and switching between the two radios always changes its state, so
        /// this runs on every switch. It enables the matching box and clears both boxes.
        /// </summary>
        private void rdbIp_CheckedChanged(object sender, EventArgs e)
        {
            this.txtIpHost.Enabled = rdbIp.Checked;
            this.txtHost.Enabled = !rdbIp.Checked;
            this.txtIpHost.Text = "";
            this.txtHost.Text = "";            
        }

        /// <summary>
        /// Keys rejected by ValidaCaracteresInvalidos (called with false) are dropped;
        /// ValidarConfiguracoes repeats the check on the whole text.
        /// </summary>
        private void txtLocal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!UIValidacoes.ValidaCaracteresInvalidos(e.KeyChar.ToString(), false))
            {
                e.Handled = true;
                return;
            }
        }

        private void txtDescricao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!UIValidacoes.ValidaCaracteresInvalidos(e.KeyChar.ToString(), false))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Needs a real model and a saved rep. It builds a connection object from the rep's stored
        /// connection fields and opens the biometric-security dialog with the operator's CPF.
        /// </summary>
        private void btnConfigNivelBio_Click(object sender, EventArgs e)
        {
            if (cboModelo.SelectedIndex != 0)
            {
                if (_repEnt.RepId == 0)
                {
                    string msg1 = Properties.Resources.msgAVISO_O_REP_DEVE_ESTAR_INSERIDO;
                    frmMensagem frm2 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm2.ShowDialog(_mensagem, this);
                    return;
                }

                Bi.Dominio.RepBase repBase = new Bi.Dominio.RepBase(this._repEnt.Ip, this._repEnt.Porta, this._repEnt.Numero, true, this._repEnt.Host, this._repEnt.TipoConexao, this._repEnt.nomeServidor, this._repEnt.DNS, this._repEnt.TipoConexaoDNS, this._repEnt.NomeRep);

                Bi.Entidade.RepBase repbase = repBase.PesquisarRepPorID(this._repEnt.RepId);

                frmConfiguracoesSegurancaBio frmNivelBio = new frmConfiguracoesSegurancaBio();
                frmNivelBio.ShowDialog(repBase, _cpfOperador);
            }
        }

        /// <summary>
        /// Needs a real model and a saved rep. It refuses once any NSR of this rep has been sent to
        /// the cloud, because the starting NSR can no longer change; otherwise it opens the
        /// start-NSR dialog.
        /// </summary>
        private void btnEnvioNuvem_Click(object sender, EventArgs e)
        {
            if (cboModelo.SelectedIndex != 0)
            {
                if (_repEnt.RepId == 0)
                {
                    string msg1 = Properties.Resources.msgAVISO_O_REP_DEVE_ESTAR_INSERIDO;
                    frmMensagem frm2 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm2.ShowDialog(_mensagem, this);
                    return;
                }

                Bi.Entidade.RepAFD repAFD = Bi.Dominio.RepAFD.PesquisarRepAFDPorREP(_repEnt.RepId);
                Bi.Dominio.RegistroAFD regAFD = new Bi.Dominio.RegistroAFD();
                if (regAFD.ExisteRegistrosEnviadoNuvem(repAFD))
                {
                    string msg1 = "Não é possivel alterar o NSR inicial de envio pois já houve envio de NSR.";
                    frmMensagem frm2 = new frmMensagem();
                    SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                    frm2.ShowDialog(_mensagem, this);
                    return;
                }

                Bi.Dominio.RepBase repBase = new Bi.Dominio.RepBase(this._repEnt.Ip, this._repEnt.Porta, this._repEnt.Numero, true, this._repEnt.Host,
                    this._repEnt.TipoConexao, this._repEnt.nomeServidor, this._repEnt.DNS, this._repEnt.TipoConexaoDNS, this._repEnt.NomeRep);

                Bi.Entidade.RepBase repbase = repBase.PesquisarRepPorID(this._repEnt.RepId);

                BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced.frmEnvioNSRaPartir frmEnvioNSRaPartir = new BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced.frmEnvioNSRaPartir();
                frmEnvioNSRaPartir.ShowDialog(repBase);
            }
        }

        /// <summary>
        /// Needs a saved rep. After the special-card dialog closes, the CFG group is rechecked,
        /// since a stored special-card configuration makes it visible.
        /// </summary>
        private void btnBarras20_Click(object sender, EventArgs e)
        {
            if (_repEnt.RepId == 0)
            {
                string msg1 = Properties.Resources.msgAVISO_O_REP_DEVE_ESTAR_INSERIDO;
                frmMensagem frm2 = new frmMensagem();
                SetarMensagem(this.Text, msg1, TipoMensagem.Aviso, null);
                frm2.ShowDialog(_mensagem, this);
                return;
            }

            FormsEnhanced.frmFormatoBarras20 frmFormatoBarras20 = new FormsEnhanced.frmFormatoBarras20(_repEnt);
            frmFormatoBarras20.ShowDialog();
            habilitarAquivoCFG();
        }

        private void txtNumeroSerie_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ascii = Convert.ToInt16(e.KeyChar);
            // Digits and backspace only; with MaxLength 17 this matches the 17-digit rule in
            // ValidarNumeroSerie.
            if ((ascii >= 48 && ascii <= 57) || ascii == 8)
            {
                e.Handled = false;
            }                
            else
            {
                e.Handled = true;
            }
        }
    }
}
