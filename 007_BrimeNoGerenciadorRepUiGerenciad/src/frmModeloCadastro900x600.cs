/*
 * Dialog for registering or editing one Rep of an employer. The ShowDialog overload takes the
 * action, the entity and the employer. It fills the model and card format combos from the domain
 * layer, copies the entity into the text boxes, and blocks until the form closes. It returns OK
 * only after a successful save or a confirmed automatic identification. Saving runs a fixed chain
 * of validations, then writes the Rep row and then its communication settings. Automatic
 * identification starts a GerenciadorConfigComunicacao process whose notifications may arrive on
 * another thread; they are marshalled to the UI, and on success the detected terminal type and IP
 * are persisted. The working entity _repEnt and the shared _mensagem object are read and written
 * by many of the methods.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using BrimeNo.Framework.Core;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;
using TipoTerminal = BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal;
using FormatoCartao = BrimeNo.GerenciadorRep.Bi.Entidade.FormatoCartao;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmModeloCadastro900x600 : Form
    {
        #region [Delegate]
        private AutoResetEvent resetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Signature passed to BeginInvoke so that OnUpdateLblMsg runs on the UI thread when a
        /// notification arrives from a worker thread.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);
        #endregion

        #region [Declareção Variaveis]
        List<TipoTerminal> _listaTipoTerminal; //Lista que preenchera o cboModelo
        List<FormatoCartao> _listaFormatoCartao; //Lista que preenchera o cboFormatoCartao
        Mensagem _mensagem; //Classe que mostra os avisos na tela de mensagens
        RepBase _repEnt; //Entidade que guarda os valores para o banco passar por referencia os valores através dos metodos
        BrimeNo.GerenciadorRep.Bi.Dominio.RepBase _rep; //Dominio entidade que envia os dados para o rep 
        int _idEmpregador; //Guarda o empregador que vai gravar ou atualizar os valores
        string _razaoSocial; //Mostra o empregador da tela no campo de label lblTxtRazaoSocial
        /// <summary>
        /// Value returned by the ShowDialog overload. It stays DialogResult.None unless a save
        /// succeeds or the user answers Yes to the identification prompt while closing.
        /// </summary>
        DialogResult _result;
        /// <summary>
        /// Set only by MostrarTerminal after a successful identification and cleared before a
        /// successful save closes the form; while true, FormClosing asks for confirmation.
        /// </summary>
        bool _identificacaoAutomatica; //Informa se foi feita a identificação com IP ou não
        /// <summary>
        /// A new instance is created on each identification attempt. MostrarTerminal reads its
        /// LinhaProduto once the process reports RemoveAviso.
        /// </summary>
        private GerenciadorConfigComunicacao _configComunicacao;
        private string _msgErro; //Guarda o ultimo erro que aconteceu durante a comunicação com o Rep
        private string _ipOriginal; //Guarda o IP anterior caso tenha que fazer o rollback(IP errado, escolheu Voltar na tela)        
        /// <summary>
        /// Filled in EnviaTesteConfig from _rep just before the process starts, so it reflects the
        /// key in force at the start of the latest attempt.
        /// </summary>
        private string _chaveComunicacaoOriginal;
        private frmMainMulti _frmMain;
        
        private int _pingsSent = 0;

        /// <summary>
        /// TRUE, se salvou as configs (mesmo que nao tenha feito alteracao nela)
        /// </summary>
        private bool _mudouConfig = false;
        #endregion

        #region [Construtores]
        /// <summary>
        /// Construtor do Modelo de Informações
        /// </summary>
        public frmModeloCadastro900x600()
        {
            // Creates the child controls. The ShowDialog overload, not this constructor, loads
            // data, so a form built here shows only the designer defaults until that overload
            // runs.
            InitializeComponent();
        }
        #endregion

        #region [Metodos]

        #region [Global]
        /// <summary>
        /// Entry point for callers. It stores the employer data, prepares _mensagem and the screen
        /// for the requested action, shows the form modally, and only after the form closes returns
        /// the result collected in _result.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, RepBase repEnt, frmMainMulti frmMain, int idEmpregador, string razaoSocial)
        {
            _frmMain = frmMain;
            _idEmpregador = idEmpregador;   
            _razaoSocial = razaoSocial;
            
            //chama metodos principais
            InicializarClasses();
            // Must run after InicializarClasses, because the fill methods it triggers report
            // errors through _mensagem, and _mensagem is null before that call.
            TratarTipoEvento(evento, repEnt);

            // Blocks until the form closes. During that time btnEvento_Click or
            // frmModeloCadastro_FormClosing may set _result.
            this.ShowDialog();

            // If the form was closed with Sair and no identification happened, this is still
            // DialogResult.None.
            return _result;
        }    
        /// <summary>
        /// Trata qual ação o botão ira fazer
        /// Se clicou no botão Incluir, é uma Inclusao
        /// Se clicou no botao Alterar, é uma Alteração
        /// </summary>
        /// <param name="evento"></param>
        /// <param name="repEnt"></param>
        private void TratarTipoEvento(TipoBotao evento, RepBase repEnt)
        {
            // Any TipoBotao value other than Inserir or Alterar skips both branches.
            // PreencherCampos then works with whatever _repEnt already holds.
            switch (evento)
            {   
                case TipoBotao.Inserir:
                    {
                        // The button caption doubles as the mode flag: btnEvento_Click compares it
                        // with Resources.btnINCLUIR to choose between insert and update.
                        btnEvento.Text = Resources.btnINCLUIR;
                        _repEnt = new RepBase();
                        // A new entity starts with port 51000 and TerminalId 5. Id 5 is the id
                        // PreencherComboTerminal moves to the top as the "select" placeholder, so
                        // the model combo opens on that entry.
                        _repEnt.Porta = 51000;
                        _repEnt.TerminalId = 5;//só para aparecer "Selecione..."
                        txtSenhaComunic.Text = "123456";
                        txtSenhaRelogio.Text = "123456";
                        txtSenhaBio.Text = "123456";
                        // Reads the network setup of this machine into _repEnt. It has to run
                        // before PreencherCampos so those values are present when the advanced
                        // screen is opened.
                        InserirValoresDefault();
                        break;
                    }
                case TipoBotao.Alterar:
                    {
                        btnEvento.Text = Resources.btnALTERAR;
                        // When repEnt is null, _repEnt keeps its previous value instead of being
                        // replaced.
                        if (repEnt != null)
                        {
                            _repEnt = repEnt;
                        }
                        break;
                    }
            }

            // Copies _repEnt into the controls. For a new Rep this includes the entity's empty
            // password values, which is why the defaults are written again right after.
            PreencherCampos();

            if (evento == TipoBotao.Inserir)
            {
                // Re-applies the default passwords, because MostrarConfiguracoes inside
                // PreencherCampos has just overwritten the three boxes with the new entity's
                // values.
                txtSenhaComunic.Text = "123456";
                txtSenhaRelogio.Text = "123456";
                txtSenhaBio.Text = "123456";
            }
        }

        /// <summary>
        /// Insere valores padrões para possibilitar comunicar com o Rep sem necessidade de 
        /// configurar nada na tela (se a rede ja estiver configurada corretamente)
        /// </summary>
        private void InserirValoresDefault()
        {
            // Walks every interface and fills ipServidor, mascaraRede and Gateway of _repEnt from
            // the first active non-loopback interface that provides all three.
            foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // Loopback and interfaces that are not Up are skipped, so a disconnected adapter
                // never supplies a server address.
                if (ni.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback && ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    bool ip = false;
                    bool gateway = false;
                    bool mascara = false;

                    // Only the first IPv4 unicast address of the interface is used. IPv6 entries
                    // are passed over, and the break stops at the first InterNetwork match.
                    foreach (UnicastIPAddressInformation unicast in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            _repEnt.ipServidor = unicast.Address.ToString();
                            ip = true;
                            // The mask is taken from the same unicast entry as the address, so the
                            // IP and mask stored in the entity always belong together.
                            _repEnt.mascaraRede = unicast.IPv4Mask.ToString();
                            mascara = true;
                            break;
                        }
                    }

                    // The first gateway listed for the interface is taken. An interface without a
                    // gateway leaves the gateway flag false, so the loop goes on to the next
                    // interface.
                    if (ni.GetIPProperties().GatewayAddresses.Count > 0)
                    {
                        _repEnt.Gateway = ni.GetIPProperties().GatewayAddresses[0].Address.ToString();
                        gateway = true;
                    }

                    // Stops at the first interface that supplied IP, mask and gateway. If no
                    // interface supplies all three, each later qualifying interface overwrites the
                    // values, so the last one examined wins for each field it provides.
                    if (ip && mascara && gateway)
                        return;
                }
            }
        }
        #endregion

        #region [Preenche]

        /// <summary>
        /// Preenche os campos do form
        /// </summary>
        private void PreencherCampos()
        {
            // Both combos are filled before anything reads the selection, since the image and
            // bio-password logic depend on the terminal id chosen here.
            PreencherComboTerminal();
            PreencherComboFormatoCartoes();
            // Shows the picture for the stored terminal id, or the products picture when the id is
            // the placeholder 5.
            CarregarImagemTerminal(_repEnt.TerminalId);
            MostrarConfiguracoes();
            MostrarSenhaBio(_repEnt.TerminalId);
            // _ipOriginal keeps the IP as loaded, before any identification or edit changes txtIP
            // or the entity.
            txtIP.Text = _repEnt.Ip;
            _ipOriginal = _repEnt.Ip;
            txtDescricao.Text = _repEnt.Desc;
            // Looks up a CFG file by the entity's RepId. For a new Rep, RepId is 0.
            ExibirNomeEmpresaCFG();
        }
        #endregion

        #region [PreencherComboFormatoCartoes]
        private void PreencherComboFormatoCartoes()
        {
            try
            {
                // Clearing first keeps the combo from piling up entries if the method runs more
                // than once.
                cboFormatoCartao.Items.Clear();
                BrimeNo.GerenciadorRep.Bi.Dominio.FormatoCartao formatoCartao = new BrimeNo.GerenciadorRep.Bi.Dominio.FormatoCartao();
                // The list is kept in _listaFormatoCartao as well as in the combo. Each item is a
                // FormatoCartao entity, which AtualizarRep and InserirRep cast back from
                // SelectedItem.
                _listaFormatoCartao = formatoCartao.PesquisarFormatosCartao();

                foreach (var item in _listaFormatoCartao)
                {
                    cboFormatoCartao.Items.Add(item);
                }

                if (_repEnt != null)
                {
                    // The stored FormatoCartaoId is used directly as the combo position. This
                    // relies on ids counting from 0 in the order PesquisarFormatosCartao returns
                    // them; an id past the end makes the SelectedIndex setter throw
                    // ArgumentOutOfRangeException, which lands in the generic catch.
                    if (_repEnt.FormatoCartaoId > -1)
                        cboFormatoCartao.SelectedIndex = _repEnt.FormatoCartaoId;
                    else
                        cboFormatoCartao.SelectedIndex = 0;
                }
                else
                {
                    // With no entity, the first format in the list is preselected.
                    cboFormatoCartao.SelectedIndex = 0;
                }
            }
            catch (AppBrimenoException erroTratado)
            {
                // The return value of the handling policy is ignored here, so an
                // AppBrimenoException is always shown and swallowed. The message reads
                // InnerException.Data["mensagem"], so this branch expects an inner exception to be
                // present.
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                // The "Politica Ui" policy decides: true rethrows the original exception with its
                // stack, false shows the message dialog below and lets the form continue. The same
                // pattern is repeated in the other generic catch blocks of this form.
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }
        #endregion
        
        #region [MostrarConfigAvancadas]

        private void MostrarConfiguracoes()
        {
            //Preenche a caixa de texto onde fica a localização do rep
            txtLocal.Text = _repEnt.Local;

            // A null key leaves the designer default in txtChaveComunicacao. That default is
            // exactly 16 characters, so it passes ValidarChaveComunicacao unchanged.
            if (_repEnt.ChaveComunicacao != null)
                txtChaveComunicacao.Text = _repEnt.ChaveComunicacao;

            // Passwords are copied even when null. A null assigned to TextBox.Text shows as an
            // empty box.
            txtSenhaComunic.Text = _repEnt.SenhaComunic;
            txtSenhaRelogio.Text = _repEnt.SenhaRelogio;
            txtSenhaBio.Text = _repEnt.SenhaBio;
            // Loading values into the boxes does not count as a change; only a save through
            // AtualizarConfiguracoes or InserirConfiguracoes sets the flag.
            _mudouConfig = false;
        }
        #endregion
       
        #region [Inicializadores Classes]
        /// <summary>
        /// Mostra a razão social no topo da tela e inicializa a classe _mensagem
        /// </summary>
        public void InicializarClasses()
        {
            //Mostra o nome do empregador no label correspondente
            lblTxtRazaoSocial.Text = _razaoSocial;

            //Inicializa as classes
            _mensagem = new Mensagem();
            // Resets the change flag for each showing of the dialog. _mensagem is created here and
            // reused by SetarMensagem for every message box the form shows.
            _mudouConfig = false;
        }
        #endregion

        #region [PreencherComboTerminal]
        /// <summary>
        /// Preenche cboModelo com os terminais cadastrados no referente modelo na tabela TERMINAL
        /// </summary>
        public void PreencherComboTerminal()
        {
            try
            {
                // Clearing first prevents duplicate entries, which would also make the dictionary
                // Add calls below throw ArgumentException for a repeated TerminalId.
                cboModelo.Items.Clear();

                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();

                // Returns the terminal types as entities. The placeholder row with TerminalId 5 is
                // expected to be among them.
                _listaTipoTerminal = _tipoTerminal.PesquisarDescricaoTipoTerminal(CommandType.Text);

                // Maps TerminalId to combo position, so the stored terminal can be selected
                // without a linear search.
                Dictionary<int, int> dictTerminalIndex = new Dictionary<int, int>();

                //Preenche o Combobox de Terminais com " - Selecione - " (coloca ela no topo da combo)
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
                {
                    // First pass: only the placeholder id 5 is added, so it ends up at index 0.
                    // Its description is replaced with the localized "select" text on the list
                    // object itself.
                    if (item.TerminalId == 5)
                    {
                        item.Descricao = Resources.msgSELECIONAR;
                        cboModelo.Items.Add(item);
                        dictTerminalIndex.Add(item.TerminalId, cboModelo.Items.Count - 1);
                    }
                }

                //Coloca o resto dos itens na combo de terminais
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal item in _listaTipoTerminal)
                {
                    // Second pass adds the remaining types in the order returned. For example, a
                    // list with ids 3, 5, 1 gives combo order 5, 3, 1 and the map {5:0, 3:1, 1:2}.
                    if (item.TerminalId != 5)
                    {
                        cboModelo.Items.Add(item);
                        dictTerminalIndex.Add(item.TerminalId, cboModelo.Items.Count - 1);
                    }
                }

                //Pega os modelos do REP selecionado e mostra o modelo correspondente na combo 
                if (_repEnt != null)
                {
                    // An entity still on the placeholder id goes straight to index 0. If the list
                    // contained no id 5, index 0 is the first real terminal.
                    if (_repEnt.TerminalId == 5) //5 é o terminalID do "Selecione"
                    {
                        cboModelo.SelectedIndex = 0; //Seleciona o item "Selecione"
                    }
                    else if (dictTerminalIndex.TryGetValue(_repEnt.TerminalId, out int index)) //Pesquisa o terminalId
                    {
                        // Continuing the example, an entity with TerminalId 1 selects index 2.
                        cboModelo.SelectedIndex = index; //Seleciona o item que estava no REP
                    }
                    else //Se não encontrou o terminalId
                    {
                        // A TerminalId that is no longer among the returned types falls back to
                        // index 0, the placeholder.
                        cboModelo.SelectedIndex = 0; //Seleciona o item "Selecione"
                    }
                }
                else //Se é um novo REP (Botão INSERIR)
                {
                    cboModelo.SelectedIndex = 0; //Seleciona o item "Selecione"
                }
            }
            catch (AppBrimenoException erroTratado)
            {
                // The return value of the handled-error policy is ignored here too, and the
                // message again reads InnerException.Data["mensagem"].
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                // Generic failures while loading the terminal list are either rethrown by policy
                // or reported, and in the second case the combo keeps whatever items were added
                // before the failure.
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }
        #endregion
               
        #region [Atualizar/Alterar/VerificarRep/Conexão]
        /// <summary>
        /// Atualiza as informações do Rep
        /// </summary>
        /// <returns>Retorna true se atualizou, false se deu falha</returns>
        private bool AtualizarRep()
        {
            int resultado = 0;
            bool retorno = false;

            try
            {
                //Pega o tipo de terminal que esta na combobox e a entidade terminal recebe ele
                BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal terminal = (TipoTerminal)cboModelo.SelectedItem;
                // Assumes ChecarCombo has already run; with no selection the cast yields null and
                // the property reads below throw, which the generic catch handles.
                FormatoCartao formatoCartao = (FormatoCartao)cboFormatoCartao.SelectedItem;

                // Each save copies the screen into the shared _repEnt, so a failed save still
                // leaves the entity holding the edited values.
                _repEnt.EmpregadorId = _idEmpregador;
                _repEnt.TerminalId = terminal.TerminalId;
                _repEnt.FormatoCartaoId = formatoCartao.formatoCartaoID;
                _repEnt.Ip = FormatarIpAddressSemZero(txtIP.Text); //(quando recebe da tela) Verificar se tem 0 no começo que deve ser tirado
                _repEnt.Desc = txtDescricao.Text.Trim();
                _repEnt.ChaveComunicacao = txtChaveComunicacao.Text.Trim();

                //Respositorios
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();

                // A positive result from the repository counts as success. Zero, which typically
                // means no row matched, returns false without showing any message.
                resultado = _tipoTerminal.AtualizarRep(_repEnt, CommandType.Text);

                // On false the caller skips AtualizarConfiguracoes and the form stays open.
                if (resultado > 0)
                    retorno = true;
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return retorno;
        }
        /// <summary>
        /// Insere as informações do Rep
        /// </summary>
        /// <returns>Retorna true se inseriu, false se deu falha</returns>
        private bool InserirRep()
        {
            int resultado = 0;
            bool retorno = false;

            try
            {
                //Pega o tipo de terminal que esta na combobox e a entidade terminal recebe ele
                BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal terminal = (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal)cboModelo.SelectedItem;
                FormatoCartao formatoCartao = (FormatoCartao)cboFormatoCartao.SelectedItem;

                // Same copy of screen values as the update path. The entity is then sent to
                // InserirRep instead of AtualizarRep.
                _repEnt.EmpregadorId = _idEmpregador;
                _repEnt.TerminalId = terminal.TerminalId;
                _repEnt.FormatoCartaoId = formatoCartao.formatoCartaoID;
                _repEnt.Ip = FormatarIpAddressSemZero(txtIP.Text); //(quando recebe da tela) Verificar se tem 0 no começo que deve ser tirado
                _repEnt.Desc = txtDescricao.Text.Trim();
                _repEnt.ChaveComunicacao = txtChaveComunicacao.Text.Trim();
                
                //Respositorios
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();

                // A positive result counts as an insert. InserirConfiguracoes runs after this with
                // the same _repEnt, so any id the repository places on the entity is available to
                // it.
                resultado = _tipoTerminal.InserirRep(_repEnt, CommandType.Text);

                if (resultado > 0)
                    retorno = true;
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return retorno;
        }

        /// <summary>
        /// Atualiza o ip do Rep
        /// </summary>
        /// <returns>True se atualizado, se não, false</returns>
        private bool AtualizarIPTerminal(string Ip)
        {
            bool retorno = false;

            try
            {
                // The entity gets the new IP before the persistence call, so it keeps that IP even
                // if the call below fails.
                _repEnt.Ip = Ip;

                if (_rep != null)
                {
                    // An open socket is closed first, so later communication through _rep starts a
                    // new connection.
                    if (_rep.ClienteSocket.Conectado)
                        _rep.ClienteSocket.Desconectar();
                }

                // Persists the IP of the entity through the domain object used for communication.
                // Any exception is handled by the catch blocks and the method returns false.
                _rep.AtualizarIP(_repEnt, CommandType.Text);

                retorno = true;
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return retorno;
        }


        /// <summary>
        /// Atualiza as configurações de comunícação
        /// </summary>
        /// <returns>Retorna true se atualizou, false se deu falha</returns>
        private bool AtualizarConfiguracoes()
        {
            int resultado = 0;
            bool retorno = false;

            try
            {
                // The text boxes are copied as typed. Only the description and key are trimmed in
                // the Rep save; these fields are not.
                _repEnt.Local = txtLocal.Text;
                _repEnt.SenhaComunic = txtSenhaComunic.Text;
                _repEnt.SenhaRelogio = txtSenhaRelogio.Text;

                // The bio password is kept only when the model combo sits at position 1, 4 or 5.
                // At any other position it is saved as an empty string, whatever the box contains.
                if (cboModelo.SelectedIndex != 1 && cboModelo.SelectedIndex != 4 && cboModelo.SelectedIndex != 5)
                {
                    _repEnt.SenhaBio = "";
                }
                else
                {
                    _repEnt.SenhaBio = txtSenhaBio.Text;
                }

                //Respositorios
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                // The change flag is set right after the repository call, before its result is
                // checked. A result of 0 still marks the config as saved, while an exception
                // leaves the flag unchanged.
                resultado = _tipoTerminal.AtualizarConfiguracoesRep(_repEnt, CommandType.Text);
                _mudouConfig = true;

                // A positive result from the repository counts as success.
                if (resultado > 0)
                    retorno = true;
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return retorno;
        }
        /// <summary>
        /// Insere as configurações de comunícação
        /// </summary>
        /// <returns>Retorna true se teve alguma inserção, false se deu falha</returns>
        private bool InserirConfiguracoes()
        {
            int resultado = 0;
            bool retorno = false;

            try
            {
                _repEnt.Local = txtLocal.Text;
                _repEnt.SenhaComunic = txtSenhaComunic.Text;
                _repEnt.SenhaRelogio = txtSenhaRelogio.Text;

                // Same rule as the update path: the bio password is saved only for combo positions
                // 1, 4 and 5.
                if (cboModelo.SelectedIndex != 1 && cboModelo.SelectedIndex != 4 && cboModelo.SelectedIndex != 5)
                {
                    _repEnt.SenhaBio = "";
                }
                else
                {
                    _repEnt.SenhaBio = txtSenhaBio.Text;
                }
                

                //Respositorios
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                resultado = _tipoTerminal.InserirConfiguracoesRep(_repEnt, CommandType.Text);
                // Set even when the insert result is 0, as in AtualizarConfiguracoes.
                _mudouConfig = true;

                if (resultado > 0)
                    retorno = true;
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return retorno;
        }

        /// <summary>
        /// Atualiza o tipo terminal do Rep e mostra o Terminal 
        /// </summary>
        /// <param name="TerminalId"></param>
        /// <returns></returns>
        private bool AtualizarTipoTerminalMostrarTerminal(int TerminalId)
        {
            bool retorno = false;
            int r = 0;

            // The entity takes the new id before the try, so it keeps the detected terminal even
            // if persisting fails.
            _repEnt.TerminalId = TerminalId;

            try
            {
                //chama o método
                r = _rep.TipoTerminal.AtualizarTipoTerminal(_repEnt, CommandType.Text);

                // Returns true only on a positive result. MostrarTerminal uses this to decide
                // whether to also persist the IP.
                if (r > 0)
                    retorno = true;
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return retorno;
        }
        #endregion
        
        #region [CarregarImagem]
        /// <summary>
        /// Carrega a imagem no formulario de cadastro
        /// </summary>
        /// <param name="tipoTerminalId"></param>
        private void CarregarImagemTerminal(int tipoTerminalId)
        {
            // Id 5 is the placeholder entry. Any other id loads that terminal's picture into
            // picTerminal and hides the products picture laid over it.
            if (tipoTerminalId != 5)
            {
                Interface.RecuperarImagemTerminal(tipoTerminalId, picTerminal);
                picTerminalNaoSelecionado.Visible = false;
            }
            else
            {
                picTerminal.Image = null;
                // For the placeholder, the terminal picture is cleared and the products picture is
                // shown in its place.
                Interface.RecuperarImagemProdutos(5, picTerminalNaoSelecionado);
                picTerminalNaoSelecionado.Visible = true;
            }
        }
        #endregion

        #region [Mensagens de Aviso]
        /// <summary>
        /// Configura labels de erro na classe mensagem e chama a tela
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // Every call overwrites all four fields of the shared object. Callers pass null as
            // detail for warnings so no error detail from an earlier call carries over.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion

        #region [Valida]
        /// <summary>
        /// Confere se o IP digitado na tela é válido
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private bool ValidarIpAddress(string ip)
        {
            bool retorno = false;

            try
            {
                // The dot count is checked on the raw text first, so "192.168.1" is rejected
                // without being parsed.
                string[] array = ip.Split('.');

                if (array.Length != 4)
                    retorno = false;
                else
                {
                    // Normalization strips spaces and leading zeros. A part that is not a number
                    // throws FormatException, which the catch turns into false.
                    ip = FormatarIpAddressSemZero(ip);
                    IPAddress.Parse(ip);

                    array = ip.Split('.');

                    // After normalization the string always has four parts, so this second check
                    // passes whenever Parse did.
                    if (array.Length != 4)
                    {
                        retorno = false;
                    }
                    else
                    {
                        retorno = true;
                    }
                }

            }
            catch (Exception)
            {
                // Any exception, including overflow from a part above 32767, is treated as an
                // invalid IP.
                retorno = false;
            }

            // The warning and focus are shown here, so a caller that gets false does not need to
            // tell the user again.
            if (!retorno)
            {
                string msg = Resources.msgIP_NAO_VALIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtIP.Focus();
            }

            return retorno;
        }
        /// <summary>
        /// Verifica se a descrição digitada já foi cadastrada para o empregador
        /// </summary>
        /// <returns></returns>
        public bool ExisteDescricaco()
        {
            int resultado = 0;
            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repEntVerificacao;
            

            try
            {
                //Respositorios
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                // A separate entity is used so the check does not change _repEnt.
                repEntVerificacao = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();

                //Antes de Inserir, vai verificar se essa descrição já foi cadastrada para esse empregador, se já foi ele da a mensagem e retorna para quem chamou dizendo que existe. Se não retorna falso para quem chamou continuar com a chamada do metodo Inserir no botão Incluir
                repEntVerificacao.EmpregadorId = _idEmpregador;
                // The description is trimmed the same way AtualizarRep and InserirRep trim it
                // before saving.
                repEntVerificacao.Desc = txtDescricao.Text.Trim();
                // RepId is sent with the query; for a new Rep it is the entity's initial value.
                repEntVerificacao.RepId = _repEnt.RepId;

                // Any positive count is treated as a duplicate description for this employer.
                resultado = _tipoTerminal.VerificarSeExisteDescricaoPorEmpregador(repEntVerificacao, CommandType.Text);

                // Returning true stops btnEvento_Click before the IP is checked or anything is
                // saved.
                if (resultado > 0)
                {
                    string msg = Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_UTILIZADA;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    txtDescricao.Focus();
                    return true;
                }
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

                // Errors also return true, so a failed lookup blocks the save rather than letting
                // a possible duplicate through.
                return true;
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }

            return false;
        }
        /// <summary>
        /// Atenção: chamar método ExisteDescricao antes de chamar esse método
        /// Verifica se o IP digitado na caixa de texto já foi cadastrado para o Rep selecionado na append grid, se já foi ele da a mensagem e retorna para quem chamou dizendo que existe. Se não retorna falso para quem chamou continuar com a chamada do metodo Inserir no botão Incluir
        /// </summary>
        /// <returns></returns>
        public bool ExisteIP()
        {
            int resultado = 0;
            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repEntVerificacao;
            

            try
            {
                //Respositorios
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                // Same lookup pattern as ExisteDescricaco, this time keyed on the IP.
                repEntVerificacao = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();

                //Antes de Inserir, vai verificar se esse IP já foi cadastrada para esse empregador, se já foi ele da a mensagem e retorna para quem chamou dizendo que existe. Se não retorna falso para quem chamou continuar com a chamada do metodo Inserir no botão Incluir
                repEntVerificacao.EmpregadorId = _idEmpregador;
                // The trimmed text is sent without passing through FormatarIpAddressSemZero.
                repEntVerificacao.Ip = txtIP.Text.Trim();
                repEntVerificacao.RepId = _repEnt.RepId;

                // A positive count means the IP is already registered. btnEvento_Click then asks
                // the user whether to go on instead of stopping outright.
                resultado = _tipoTerminal.VerificarSeExisteIp(repEntVerificacao, CommandType.Text);

                if (resultado > 0)
                {
                    string msg = Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    txtIP.Focus();
                    return true;
                }
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

                // Errors return true as well, so after a failed lookup the user still gets the
                // continue-or-stop question.
                return true;
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica duplicidade de porta-ip
        /// </summary>
        /// <returns></returns>
        private bool VerificarSePortaServidorDuplicada()
        {
            // The check only applies when the Rep connects as a client (repClient true). Otherwise
            // it reports no duplicate without querying.
            if (!_repEnt.repClient)
                return false;

            int resultado = 0;
            BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repEntVerificacao;

            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                repEntVerificacao = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();

                repEntVerificacao.EmpregadorId = _idEmpregador;
                // The port comes from _repEnt, which btnAvancado_Click may have replaced with the
                // values from the advanced screen.
                repEntVerificacao.portaServidor = _repEnt.portaServidor;
                repEntVerificacao.Ip = txtIP.Text.Trim();
                repEntVerificacao.RepId = _repEnt.RepId;

                // Any positive count blocks the save. Errors also return true and block it.
                resultado = _tipoTerminal.VerificarSePortaServidorDuplicada(repEntVerificacao, CommandType.Text);

                if (resultado > 0)
                {
                    string msg = Resources.msgAVISO_PORTA_JA_ESTA_SENDO_UTILIZADA;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    txtIP.Focus();
                    return true;
                }
            }
            catch (AppBrimenoException erroTratado)
            {
                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO, erroTratado.InnerException.Data["mensagem"], erroTratado.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errCONSULTAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica se os campos da aba configurações foram preenchidos corretamente
        /// </summary>
        /// <returns></returns>
        private bool ValidarConfiguracoes()
        {
            // Checks run in a fixed order and stop at the first failure: description, local,
            // communication password, clock password, bio password (only for some models), then
            // password lengths.
            if (txtDescricao.Text.Trim() == string.Empty)
            {
                string msg = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_DESCRICAO_REP;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtDescricao.Focus();
                return false;
            }
            if (txtLocal.Text.Trim() == string.Empty)
            {
                string msg = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_LOCAL;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtLocal.Focus();
                return false;
            }

            // Both passwords are checked for emptiness before either is checked for length, so an
            // empty clock password is reported before a short communication password.
            if (txtSenhaComunic.Text.Trim() == "")
            {
                string msg = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_COMUNIC;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtSenhaComunic.Focus();
                return false;
            }

            if (txtSenhaRelogio.Text.Trim() == "")
            {
                string msg = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_RELOGIO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtSenhaRelogio.Focus();
                return false;
            }

            // The bio password is required only for combo positions 1, 4 and 5, the same positions
            // where the config save keeps it.
            if (cboModelo.SelectedIndex == 1 || cboModelo.SelectedIndex == 4 || cboModelo.SelectedIndex == 5)
            {
                if (txtSenhaBio.Text.Trim() == "")
                {
                    string msg = Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_SENHA_BIO;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    txtSenhaBio.Focus();
                    return false;
                }

                // The boxes have MaxLength 6, so "fewer than 6" in practice means exactly 6 digits
                // are required: "12345" fails, "123456" passes.
                if (txtSenhaBio.Text.Trim().Length < 6)
                {
                    string msg = Resources.msgAVISO_A_SENHA_BIO_DEVE_TER_6_DIGITOS;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    txtSenhaBio.Focus();
                    return false;
                }
            }

            // Same six-digit rule for the communication password.
            if (txtSenhaComunic.Text.Trim().Length < 6)
            {
                string msg = Resources.msgAVISO_A_SENHA_COMUNIC_DEVE_TER_6_DIGITOS;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtSenhaComunic.Focus();
                return false;
            }

            if (txtSenhaRelogio.Text.Trim().Length < 6)
            {
                string msg = Resources.msgAVISO_A_SENHA_RELOGIO_DEVE_TER_6_DIGITOS;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtSenhaRelogio.Focus();
                return false;
            }

            return true;
        }

        private bool ValidarChaveComunicacao()
        {
            // MaxLength is 16, so this requires exactly 16 characters after trimming. Spaces at
            // either end do not count toward the length.
            if (txtChaveComunicacao.Text.Trim().Length < 16)
            {
                string msg = Resources.msg_CHAVE_COMUNIC_INVALIDA;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtChaveComunicacao.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Verifica se o usuario deixou em branco o ip ou porta e seta valor default se a conexão 
        /// não é servidora do Rep
        /// </summary>
        /// <returns></returns>
        private bool ValidarConfigAvancadas()
        {
            // Defaults are filled in only when the Rep is not a client. The method always returns
            // true, so it never blocks a save.
            if (!_repEnt.repClient)
            {
                if (_repEnt.Gateway.IndexOf("0.0.0.0") > 0)
                    _repEnt.Gateway = "0.0.0.0";
                // A port of 0 or less becomes 60000.
                if (_repEnt.portaServidor <= 0)
                    _repEnt.portaServidor = 60000;
                // An interval of 0 or less becomes 5.
                if (_repEnt.intervaloConexao <= 0)
                    _repEnt.intervaloConexao = 5;
                if (_repEnt.ipServidor.IndexOf("0.0.0.0") > 0)
                    _repEnt.ipServidor = "0.0.0.0";
            }

            return true;
        }

        /// <summary>
        /// Verifica se o item do combobox terminal for selecionado(diferente do "Selecione...")
        /// OBS: Lembrando que a String Selecione é adicionada no lugar da String em branco como primeiro item do combobox
        /// </summary>
        private bool ChecarCombo()
        {
            bool retorno = true;
            // Position -1 (nothing selected) and position 0 (the placeholder) are both rejected,
            // so only real terminal types get past.
            if (cboModelo.SelectedIndex < 1)
            {
                string msg = Resources.msgSELECIONE_TIPO_TERMINAL;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Coloca um endereco ip na tela caso ele esteja em branco ou 0
        /// </summary>
        private void ProporIP()
        {
            bool proporIP = false;

            string ip = txtIP.Text.Replace('.', ' ');
            ip = ip.Replace(" ", string.Empty);
            long ipNum = 0;
            if (ip == "")
                proporIP = true;
            else
            {
                // The remaining text must be digits only, since long.Parse throws on anything
                // else.
                ipNum = long.Parse(ip);

                // Zero triggers the proposal, just like an empty box.
                if (ipNum == 0)
                    proporIP = true;
            }

            if (proporIP)
            {
                string msg = Resources.msgPROPOR_IP;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                // The proposed address is written into the box after the warning. Nothing is saved
                // here.
                txtIP.Text = "192.168.1.1";
            }
        }

        private string FormatarIpAddress(string ip)
        {
            string retorno = "";

            //192.168.1.1
            string[] partes = ip.Split('.');
            int posicao = 0;
            string[] novoIP = new string[partes.Length];

            foreach (string item in partes)
            {
                // Parts of three or more characters are kept as they are; shorter ones get one or
                // two spaces in front.
                switch (item.Length)
                {
                    case 1:
                        novoIP[posicao] = new string(' ', 2) + item;
                        posicao++;
                        break;
                    case 2:
                        novoIP[posicao] = new string(' ', 1) + item;
                        posicao++;
                        break;
                    default:
                        novoIP[posicao] = item;
                        posicao++;
                        break;
                }
            }

            // Only the first four parts are joined, so the input must have at least four parts;
            // fewer make the index read throw IndexOutOfRangeException.
            retorno = novoIP[0] + "." + novoIP[1] + "." + novoIP[2] + "." + novoIP[3];

            return retorno;
        }

        /// <summary>
        /// Turns typed or padded IP text into plain dotted form without spaces or leading zeros. It
        /// is used before validation, saving and connecting.
        /// </summary>
        private string FormatarIpAddressSemZero(string ip)
        {
            string retorno = "";

            ip = ip.Replace(" ", string.Empty);

            //192.168.1.1
            string[] partes = ip.Split('.');
            int posicao = 0;
            string[] novoIP = new string[partes.Length];

            foreach (string parte in partes)
            {
                // Parsing as short and printing back drops leading zeros: "010" becomes "10" and
                // "000" becomes "0". An empty or non-numeric part throws FormatException.
                novoIP[posicao] = short.Parse(parte).ToString();
                posicao++;
            }

            // Always reads four parts; input with fewer parts throws here and input with more is
            // cut to the first four.
            retorno = novoIP[0] + "." + novoIP[1] + "." + novoIP[2] + "." + novoIP[3];

            return retorno;
        }
        #endregion

        #region [Conexão Rep]
        /// <summary>
        /// Envia um comando HelloWorld para o REP para testas se ele esta conectado no IP correto
        /// </summary>
        private void EnviaTesteConfig()
        {
            try
            {
                // The status label is reset to the neutral color and made visible before anything
                // that may block.
                lblMsg.ForeColor = lblInf01.ForeColor;
                lblMsg.Text = Resources.msgABRINDO_CONEXAO;
                lblMsg.Visible = true;
                // Refresh paints the label right away, so "opening connection" is visible while
                // the calls below run on the UI thread.
                lblMsg.Refresh();
                lblCodErro.Visible = false;

                _msgErro = "";

                // The flag is cleared at the start of each attempt, so only a successful
                // identification in this attempt prompts on close.
                _identificacaoAutomatica = false;

                this.Cursor = Cursors.WaitCursor;

                // The IP is normalized before it is handed to _rep, so a padded or zero-prefixed
                // entry still connects to the same address.
                _rep.IpAddress = FormatarIpAddressSemZero(txtIP.Text); //Escolhe o IP do Rep para tentar abrir a conexão; (quando recebe da tela) Verificar se tem 0 no começo que deve ser tirado

                //a chave de comunicacao muda depois do comando AUTENTICACAO. Salva a original para voltar se der erro
                _chaveComunicacaoOriginal = _rep.ChaveComunicacao;

                // The identification button stays disabled until OnUpdateLblMsg or one of the
                // catch blocks enables it again, which blocks overlapping attempts.
                btnExtraIdentificacaoAutomatica.Enabled = false;
                // Each attempt builds a new manager and subscribes the form's handler to it.
                // Notifications may arrive on another thread, which
                // confComunic_OnNotificarParaUsuario handles.
                _configComunicacao = new GerenciadorConfigComunicacao(_rep);
                _configComunicacao.OnNotificarParaUsuario += confComunic_OnNotificarParaUsuario;
                // Any open connection is closed before the process starts, so it begins from a
                // known state.
                _configComunicacao.EncerrarConexao();

                // From here on, progress and the final result come back through
                // OnNotificarParaUsuario and not as a return value.
                _configComunicacao.IniciarProcesso();
            }
            catch (SocketException err)
            {
                // A socket failure while starting ends the attempt at once: the cursor and the
                // button are restored here, because no notification will follow.
                this.Cursor = Cursors.Default;

                btnExtraIdentificacaoAutomatica.Enabled = true;
                lblMsg.Visible = true;
                lblMsg.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblMsg.Text = Resources.msgFALHA_COMUNICACAO;

                // These are the Windows Sockets codes for timed out (10060), connection refused
                // (10061) and socket shut down (10058). Any other code gets a generic message.
                if (err.ErrorCode == 10060)
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, (char)(10));
                else if (err.ErrorCode == 10061)
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                else if (err.ErrorCode == 10058)
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                else
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;

                // The short failure text goes in lblMsg, and the specific reason goes in
                // lblCodErro next to it.
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException erroTratado)
            {
                this.Cursor = Cursors.Default;

                btnExtraIdentificacaoAutomatica.Enabled = true;

                lblMsg.Visible = true;
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = Resources.msgFALHA_COMUNICACAO;

                ExceptionPolicy.HandleException(erroTratado, "Politica Erro Tratado");

                // The dialog title comes from the inner exception's Data["mensagem"], so this
                // branch needs an inner exception carrying that entry.
                string titulo = erroTratado.InnerException.Data["mensagem"].ToString();
                string msg = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, erroTratado.Message, erroTratado.InnerException.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

            }
            catch (Exception erro)
            {
                this.Cursor = Cursors.Default;

                btnExtraIdentificacaoAutomatica.Enabled = true;
                lblMsg.Visible = true;
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = Resources.msgFALHA_COMUNICACAO;
                // The label is set to failure before the policy runs, so it shows the failure even
                // when the policy rethrows.
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msg = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);

            }
        }

        /// <summary>
        /// Atualiza o label do form com a mensagem enviada pelo provedor TcpIp
        /// </summary>
        /// <param name="e"></param>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            //guarda a mensagem no label
            string msg = "";
            // The text shown at the end depends on the state: for Aviso it is replaced with the
            // generic failure text.
            msg = e.Msg;

            // Every notification restores the cursor and re-enables identification, whatever its
            // state.
            this.Cursor = Cursors.Default;

            btnExtraIdentificacaoAutomatica.Enabled = true; //habilita o botão de identificação automática

            //verifica se tem que atualizar a imagem do terminal
            switch (e.EstadoNotificacao)
            {
                // RemoveAviso is the success signal: the status label is hidden and the detected
                // terminal is shown.
                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:
                    {
                        lblMsg.Visible = false;
                        // Reads LinhaProduto from the manager and persists the terminal type and
                        // IP when an id was returned.
                        MostrarTerminal();
                        break;
                    }
                // Aviso is treated as a failure: the notification text becomes the error code
                // detail and is kept in _msgErro.
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    {
                        lblMsg.ForeColor = Color.Red;
                        lblMsg.Visible = true;
                        lblCodErro.Visible = true;
                        
                        _msgErro = msg;
                        lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                        // Swaps the detailed text for the generic failure message. The detail
                        // stays visible in lblCodErro.
                        msg = Resources.msgFALHA_COMUNICACAO;
                        break;
                    }
                // Progress messages keep the neutral color of lblInf01.
                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    {
                        lblMsg.ForeColor = lblInf01.ForeColor;
                        break;
                    }
            }

            // The label text is set last, after the RemoveAviso branch has hidden the label, so in
            // that case the text is updated but not shown.
            lblMsg.Text = msg;
        }

        /// <summary>
        /// Carrega a imagem do terminal caso o endereço digitado seja válido
        /// </summary>
        private void MostrarTerminal()
        {
            try
            {
                // Zero means the equipment did not report a product line. Any other value is
                // treated as a TerminalId.
                int terminalId = _configComunicacao.LinhaProduto;// 0 é erro na comunicacao

                //Se o ID retornado do terminal for 0, quer dizer que alguma coisa foi errada na comunicação
                if (terminalId == 0)
                {
                    lblMsg.Visible = true;                    
                    lblMsg.Text = Resources.msgEQUIPAMENTO_NAO_IDENTIFICADO;
                }

                else //Se não, vai mostrar o Terminal no combobox e vai carregar a imagem correspondente do terminal abaixo
                {
                    // The && means the IP is persisted only if the terminal type update returned
                    // true. The IP is normalized, as in the other save paths.
                    if (AtualizarTipoTerminalMostrarTerminal(terminalId) && AtualizarIPTerminal(FormatarIpAddressSemZero(txtIP.Text)))
                    {
                        // The picture, combo and bio fields are updated only after both database
                        // updates succeed, so the screen does not show a terminal that was not
                        // stored.
                        CarregarImagemTerminal(terminalId);

                        //Passa o terminalId para mostrar o modelo correto no combo
                        for (int i = 0; i < cboModelo.Items.Count; i++)
                        {
                            // A linear search by TerminalId, since the placeholder has moved to
                            // index 0 and positions do not follow ids. If no item matches, the
                            // selection is left as it was.
                            if (((TipoTerminal)cboModelo.Items[i]).TerminalId == terminalId)
                            {
                                cboModelo.SelectedIndex = i; //Seleciona a posição do item cujo id da tabela do Terminal é o identificado
                                break;
                            }
                        }

                        MostrarSenhaBio(terminalId);

                        // Once the identification is persisted, closing the form asks the user to
                        // confirm and can return OK.
                        _identificacaoAutomatica = true;
                    }
                }
            }
            catch (Exception erro)
            {
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_UM_ERRO_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        private void MostrarSenhaBio(int tipoTerminalId)
        {
            // The bio password fields are shown for terminal ids 1, 6 and 7. This switch works on
            // TerminalId, while the save and validation rules use combo positions.
            switch (tipoTerminalId)
            {
                case 1:
                case 6:
                case 7:
                    {
                        txtSenhaBio.Visible = true;
                        lblSenhaBio.Visible = true;
                        break;
                    }
                // Any other id, including the placeholder 5, hides the field; the value in the box
                // is kept.
                default:
                    {
                        txtSenhaBio.Visible = false;
                        lblSenhaBio.Visible = false;
                        break;
                    }
            }
        }

        #endregion
        #endregion

        #region [Eventos Botões]
        #region [frmModeloCadastro_Load] Evento carregar form
        private void frmModeloCadastro_Load(object sender, EventArgs e)
        {
            // Applies the common layout from Interface; sizes and positions are set later in the
            // Shown handler.
            Interface.RecuperarLayout(this, false, null, null, 0);
        }
        #endregion

        #region [frmModeloCadastro_FormClosing] Evento fechar form
        private void frmModeloCadastro_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs only after an identification that was not followed by a successful save. Both
            // save paths clear the flag before calling Close, so they skip this prompt.
            if (_identificacaoAutomatica)
            {
                DialogResult result;

                frmMensagem frmMensagem = new frmMensagem();
                string msg = Resources.msgREP_IDENTIFICADO;
                SetarMensagem(this.Text, msg, TipoMensagem.Confirmacao, null);
                result = frmMensagem.ShowDialog(_mensagem, this);

                // Yes accepts the identification already written to the database, and the caller
                // receives OK.
                if (result.Equals(DialogResult.Yes))
                {
                    _result = DialogResult.OK;
                }
                else
                {
                    // Any other answer cancels the close, so the user stays on the form to finish
                    // or save.
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region [btnCancelar_Click] Botão Cancelar
        /// <summary>
        /// O botão Cancela a ação do evento e fecha a tela de cadastro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing, so after an identification Sair can still be
            // cancelled by the confirmation prompt.
            Close();
        }
        #endregion

        #region [btnEvento_Click] Botão Incluir/Alterar
        /// <summary>
        /// O botão de Incluir ou Alterar faz diferentes métodos na mesma tela, Ex: Se clicar no botão Incluir, a tela fará o método de Inserir. Se clicar no botão Alterar, a tela fará o método de Alterar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            // Checks run from cheapest to those that query the database, and each failing check
            // has already shown its own message before returning.
            try
            {
                //verifica o terminal, campos em branco, IP válido, descrição existente
                if (!ChecarCombo())
                    return;
                // Field checks come before the description lookup, so an empty description is
                // reported without querying.
                if (!ValidarConfiguracoes())
                    return;
                // True means a duplicate or a lookup error; either way the save stops.
                if (ExisteDescricaco())
                    return;
                // The IP is validated only after the description check, so a duplicate description
                // is reported even when the IP is also invalid.
                if (!ValidarIpAddress(txtIP.Text))
                    return;

                // A repeated IP does not block the save by itself; only an answer other than Yes
                // stops it.
                if (ExisteIP())
                {
                    string msg = Resources.msgAVISO_DESCRICAO_JA_ESTA_SENDO_IP_DESEJA_CONTINUAR;
                    frmMensagem frmMensagem = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Confirmacao, null);
                    DialogResult result = frmMensagem.ShowDialog(_mensagem, this);

                    if (!result.Equals(DialogResult.Yes))
                    {
                        return;
                    }
                }

                // Applies only to client-mode Reps, and blocks on a duplicate port and IP pair or
                // on a lookup error.
                if (VerificarSePortaServidorDuplicada())
                    return;

                // The 16-character key rule is checked after all database lookups.
                if (!ValidarChaveComunicacao())
                    return;

                // Never returns false, but fills defaults for the server settings on non-client
                // Reps before saving.
                if (!ValidarConfigAvancadas())
                    return;

                //salva as alterações
                if (btnEvento.Text.Equals(Resources.btnINCLUIR))
                {
                    // The Rep row is written first, and the configuration is written only if that
                    // succeeded. If the configuration insert then fails, the Rep row already
                    // written stays in the database and the form stays open.
                    if (InserirRep() && InserirConfiguracoes())
                    {
                        string msg = Resources.msgAVISO_INCLUSAO_REALIZADA;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                        frmMensagem.Update();

                        // OK is returned to the caller, and the identification flag is cleared so
                        // the Close below does not prompt.
                        _result = DialogResult.OK;
                        _identificacaoAutomatica = false;
                        this.Close();
                    }
                }
                else
                {
                    // Update mode follows the same order: Rep row first, then configuration, with
                    // the second step skipped if the first fails.
                    if (AtualizarRep() && AtualizarConfiguracoes())
                    {
                        string msg = Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                        frmMensagem frmMensagem = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                        frmMensagem.Update();

                        _result = DialogResult.OK;
                        _identificacaoAutomatica = false;
                        this.Close();
                    }
                }
            }
            catch (Exception erro)
            {
                // Exceptions that escape the helper methods, such as a rethrow from one of them,
                // end up here.
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errALTERAR;
                string msg = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }
        #endregion

        #region [btnMaiorIdentificacaoAutomatica_Click] Botão identificação automatica
        private void btnMaiorIdentificacaoAutomatica_Click(object sender, EventArgs e)
        {
            if (txtIP.Text == "0.0.0.0")
            {
                string msg = Resources.msgIP_NAO_VALIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtIP.Focus();
                return;
            }

            // ValidarIpAddress has already shown its own warning when it returns false, so the
            // user sees a second one from this branch.
            if (!ValidarIpAddress(txtIP.Text))
            {
                string msg = Resources.msgIP_NAO_VALIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtIP.Focus();
                return;
            }

            // Starts the asynchronous identification. Its result arrives later through
            // confComunic_OnNotificarParaUsuario.
            EnviaTesteConfig();
        }
        #endregion

        #region [cboModelo_SelectedIndexChanged] Muda a imagem selecionada no combo
        private void cboModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast assumes a selected item; with SelectedIndex -1 the result is null and the
            // next line throws.
            BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal terminal = (BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal)cboModelo.SelectedItem;

            // Keeps the picture and the bio password field in step with whatever model is chosen,
            // by the user or by code.
            CarregarImagemTerminal(terminal.TerminalId);

            //mostra o campo para digitar a senha de cadastro de biometria onlyno anti-fraude
            MostrarSenhaBio(terminal.TerminalId);
        }
        #endregion

        #region [txtIP_KeyPress] Evento de filtro para o que está sendo digitado na caixa de texto
        private void txtIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace (8) and dots; every other key is discarded by setting
            // Handled.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
                e.Handled = true;
        }
        #endregion

        #region [txtSenhaBioKeyPress] Evento de filtro para o que está sendo digitado na caixa de texto
        private void txtSenhaBio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ASCII 48 to 57 are the characters '0' to '9'. Together with 8 for backspace these
            // are the only keys accepted, so the password box holds digits only.
            Int16 x = Convert.ToInt16(e.KeyChar);
            if ((x >= 48 && x <= 57) || x == 8)//só números e backspace
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region [txtSenhaComunicKeyPress] Evento de filtro para o que está sendo digitado na caixa de texto
        private void txtSenhaComunic_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digits-and-backspace filter as the bio password.
            Int16 x = Convert.ToInt16(e.KeyChar);
            if ((x >= 48 && x <= 57) || x == 8)//só números e backspace
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region [txtSenhaRelogioKeyPress] Evento de filtro para o que está sendo digitado na caixa de texto
        private void txtSenhaRelogio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter again for the clock password.
            Int16 x = Convert.ToInt16(e.KeyChar);
            if ((x >= 48 && x <= 57) || x == 8)//só números e backspace
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region [txtChaveComunicacao_KeyPress] Evento de filtro para o que está sendo digitado na caixa de texto
        private void txtChaveComunicacao_KeyPress(object sender, KeyPressEventArgs e)
        {
            Int16 x = Convert.ToInt16(e.KeyChar);
            // The first range, 32 to 126, already covers every printable ASCII character,
            // including the 65 to 90 range tested after it. Any printable ASCII character or
            // backspace is accepted, and control and non-ASCII characters are blocked.
            if ((x >= 32 && x <= 126) || x == 8 || (x >= 65 && x <= 90)) //letras maiúsculas, minúsculas e números e backspace
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        private void confComunic_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            //essa mudança é para que a mensagem possa ser atualizada em uma thread diferente da que chamou
            //https://msdn.microsoft.com/en-us/library/ms171728(v=vs.80).aspx
            try
            {
                // Notifications may come from the communication thread. Controls must be touched
                // only from the thread that created them, so in that case the update is queued on
                // the UI thread.
                if (this.InvokeRequired)//atualiza o label em uma thread diferente da thread que chamou o método
                {
                    object[] pList = { e };
                    // BeginInvoke returns without waiting, so the worker thread is not held up
                    // while the label is updated.
                    lblMsg.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), pList);
                }
                else//mesma thread
                {
                    // When already on the UI thread, the update runs right away.
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception erro)
            {
                // Only errors raised while dispatching land here. Errors inside a queued
                // OnUpdateLblMsg run later on the UI thread, outside this try.
                bool holdException = ExceptionPolicy.HandleException((Exception)erro, "Politica Ui");

                if (holdException)
                    throw;

                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msg = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, erro.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, msg);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        private void btnTestarConexao_Click(object sender, EventArgs e)
        {
            // ValidarIpAddress shows its own warning, so this branch just returns.
            if (!ValidarIpAddress(txtIP.Text))
            {
                return;
            }
            else
            {
                //clica em Testar Conexão
                BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repBase = new RepProx(txtIP.Text, _repEnt.Porta, 1, (ushort)cboModelo.SelectedIndex, txtChaveComunicacao.Text, null, "Teste", txtSenhaRelogio.Text, txtSenhaComunic.Text, txtSenhaBio.Text);

                //copia configs avançadas
                repBase.portaServidor = _repEnt.portaServidor;
                // The advanced settings are copied from _repEnt, so the test uses values from the
                // advanced screen even before they are saved.
                repBase.repClient = _repEnt.repClient;
                repBase.tempoEspera = _repEnt.tempoEspera;

                // The test runs in its own modal window with a temporary object, and the Rep being
                // edited is not changed.
                frmTestaComunicREP f = new frmTestaComunicREP();
                f.ShowDialog(repBase);
            }
        }
        #endregion

        #region [Eventos Gerais]
        #region [frmModeloCadastro_KeyUp] Evento teclas
        /// <summary>
        /// Evento que reconhece ações do teclado ao clicar num botão - KeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmModeloCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so F1 reaches this handler even when a child control
            // has focus.
            switch (e.KeyCode)
            {
                // atalho para o help
                case Keys.F1:
                    {
                        HelpClass.MostrarHelp(this);
                        break;
                    }
            }
        }
        #endregion
        #endregion

        private void btnAvancado_Click(object sender, EventArgs e)
        {
            frmModeloCadastroAvancado tela = new frmModeloCadastroAvancado();

            // The advanced screen returns the edited entity, or null when nothing is to be kept.
            RepBase repEntAux = tela.ShowDialog(_repEnt);

            // On null the current _repEnt is kept; otherwise later saves use the returned object.
            if (repEntAux != null)
                _repEnt = repEntAux;
        }

        private void cboFormatoCartao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only position 6 of the card format list shows the CFG group. The position depends on
            // the order in which PesquisarFormatosCartao returns the formats.
            if (cboFormatoCartao.SelectedIndex == 6)
            {
                gbrArquivoCFG.Visible = true;
                // Choosing that format clears the company label, even if a CFG file is already
                // stored; it is filled again only by ExibirNomeEmpresaCFG.
                lblNomeEmpresaCFG.Text = "";
                return;
            }

            // Any other format hides the CFG group.
            gbrArquivoCFG.Visible = false;
        }

        private void btnConfigArquivoCFG_Click(object sender, EventArgs e)
        {
            // The CFG screen needs a saved Rep. A RepId of 0 means the Rep has not been inserted
            // yet, so the user is told to save first.
            frmArquivoCFGCadastro frmArquivoCFGCadastro = new frmArquivoCFGCadastro();

            // Caso não tenha id, salva o rep primeiro antes de ir na tela do cfg
            if (_repEnt.RepId == 0)
            {
                string msg = Resources.msgAVISO_O_REP_DEVE_ESTAR_INSERIDO;
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }

            // Opens the CFG editor for this Rep modally. The company label is refreshed only after
            // it closes.
            frmArquivoCFGCadastro.ShowDialog(_repEnt);

            // Reloads the company name, so the label reflects what the CFG screen saved or
            // removed.
            ExibirNomeEmpresaCFG();
        }

        private void ExibirNomeEmpresaCFG()
        {
            ArquivoCFGEntity arquivo = new ArquivoCFGEntity();
            ArquivoCFGBI arquivoCFGBI = new ArquivoCFGBI();

            // Looks up the CFG file by RepId. A new Rep (RepId 0) is looked up too.
            arquivo = arquivoCFGBI.PesquisarArquivoCFGPorRepID(_repEnt.RepId);

            // An ID of 0 means no CFG file was found, and the label is cleared.
            if (arquivo.ID != 0)
            {
                lblNomeEmpresaCFG.Text = arquivo.NomeEmpresa;
                return;
            }

            lblNomeEmpresaCFG.Text = string.Empty;
        }

        private void frmModeloCadastro_Shown(object sender, EventArgs e)
        {
            // The layout is chosen once, when the form is first shown, from the height of the
            // primary monitor, not the monitor the form opens on.
            Size monitorSize = SystemInformation.PrimaryMonitorSize;

            // Heights below 700 get the wide two-column layout, for example 1024x600; taller
            // screens such as 1366x768 get the tall single-column layout.
            if (monitorSize.Height < 700)
                AjustaLayout900x600();
            else
                AjustaLayout1024x768();
        }

        private void AjustaLayout1024x768()
        {
            // A narrow, tall window in which the groups are stacked in one column, each at the
            // full width of 506.
            this.Size = new Size(541, 728);
            grbAlterarModelo.Size = new System.Drawing.Size(506, 117);
            gbIP.Location = new System.Drawing.Point(13, 146);
            gbIP.Size = new System.Drawing.Size(506, 109);
            grbConfiguracoes.Location = new System.Drawing.Point(13, 258);
            grbConfiguracoes.Size = new System.Drawing.Size(506, 142);

            lblChaveComunicacao.Location = new System.Drawing.Point(20, 24);
            txtChaveComunicacao.Location = new System.Drawing.Point(190, 24);
            lblAvisoChaveComunicacao.Location = new System.Drawing.Point(20, 51);
            lblLocal.Location = new System.Drawing.Point(20, 85);
            txtLocal.Location = new System.Drawing.Point(190, 79);
            lblDescricao.Location = new System.Drawing.Point(20, 118);
            txtDescricao.Location = new System.Drawing.Point(190, 108);

            // Continues the vertical stack, with each group placed just below the one above it.
            grbSenha.Location = new System.Drawing.Point(14, 403);
            grbSenha.Size = new System.Drawing.Size(506, 129);

            gbMascaraCartao.Location = new System.Drawing.Point(12, 535);
            gbMascaraCartao.Size = new System.Drawing.Size(506, 54);

            gbrArquivoCFG.Location = new System.Drawing.Point(12, 592);
            gbrArquivoCFG.Size = new System.Drawing.Size(506, 56);

            // The four buttons sit in one row at the bottom of the tall window.
            btnTestarConexao.Location = new Point(13, 654);
            btnAvancado.Location = new Point(124, 654);
            btnEvento.Location = new Point(308, 654);
            btnCancelar.Location = new Point(419, 654);
        }

        private void AjustaLayout900x600()
        {
            //OBS: Sempre que mudar o tamanho do form, tem que redimensionar os controles também

            this.Location = new Point(10, 10);
            // Moves the form near the top-left corner of the screen and shrinks it to fit a screen
            // about 600 pixels tall.
            this.Size = new Size(874, 483);
            grbAlterarModelo.Size = new System.Drawing.Size(473, 117);

            gbIP.Location = new System.Drawing.Point(492, 26);
            gbIP.Size = new System.Drawing.Size(365, 117);

            grbConfiguracoes.Location = new System.Drawing.Point(13, 149);
            grbConfiguracoes.Size = new System.Drawing.Size(473, 142);

            lblChaveComunicacao.Location = new System.Drawing.Point(9, 24);
            txtChaveComunicacao.Location = new System.Drawing.Point(268, 24);
            lblAvisoChaveComunicacao.Location = new System.Drawing.Point(9, 51);
            lblLocal.Location = new System.Drawing.Point(9, 85);
            txtLocal.Location = new System.Drawing.Point(150, 79);
            lblDescricao.Location = new System.Drawing.Point(9, 118);
            txtDescricao.Location = new System.Drawing.Point(150, 108);

            // The password group goes back to the right-hand column, beside the configuration
            // group.
            grbSenha.Location = new System.Drawing.Point(492, 149);
            grbSenha.Size = new System.Drawing.Size(365, 142);

            gbMascaraCartao.Location = new System.Drawing.Point(212, 297);
            gbMascaraCartao.Size = new System.Drawing.Size(506, 54);

            gbrArquivoCFG.Location = new System.Drawing.Point(212, 354);
            gbrArquivoCFG.Size = new System.Drawing.Size(506, 56);

            btnTestarConexao.Location = new Point(213, 416);
            btnAvancado.Location = new Point(324, 416);
            btnEvento.Location = new Point(508, 416);
            btnCancelar.Location = new Point(619, 416);
        }
    }
}
