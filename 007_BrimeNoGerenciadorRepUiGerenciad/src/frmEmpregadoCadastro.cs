/*
 * Runs the modal dialog that creates, edits or shows one employee (empregado) of an employer. A
 * caller picks a ShowDialog overload, which loads the message texts and then prepares the form for
 * the chosen TipoBotao: a blank entity for insertion, or the given entity and its stored biometric
 * templates for editing. On the action button, the form snapshots whether anything changed and
 * copies the controls into the entity. ChecarCampos then normalizes PIS, CPF and card numbers,
 * asks for confirmations and checks for duplicates. Only when that passes is the employee inserted
 * or updated with its templates, and pending-update and exclusion records are queued for each REP
 * of the employer. Every method shares _empregadoEnt and the single _mensagem that each message
 * box displays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using Dom = BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.Framework.Controles.FlatTabControl;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;
using Ctr = BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using NITGEN.SDK.NBioBSP;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmEmpregadoCadastro : Form
    {
        /// <summary>
        /// Entity being edited. TratarTipoEvento creates a new one for Inserir and takes the
        /// caller's for Alterar, and SetarCampos fills it from the controls. The save,
        /// duplicate-check and REP-queue methods all read it.
        /// </summary>
        private Empregado _empregadoEnt;
        /// <summary>
        /// Single message object reused for every frmMensagem shown by this form. It is created in
        /// InicializarClasses, so a ShowDialog overload must run before any check or save displays
        /// a message.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Value returned by the ShowDialog overloads. ChecarCampos, InserirEmpregado and
        /// AtualizarEmpregado set it to OK, and it keeps the DialogResult default (None) if the
        /// form is closed without pressing the action button.
        /// </summary>
        private DialogResult _result;
        private String _auxMessagem01 = "";
        private String _auxMessagem01Barras = "";
        /// <summary>
        /// Text ExisteCartao shows when the Matrícula card is already in use. SetarRepBio swaps it
        /// for the biometric-ID wording.
        /// </summary>
        private String _auxMessagem02 = "";
        /// <summary>
        /// Text ExisteCartaoBarras shows for a barcode card already in use.
        /// </summary>
        private String _auxMessagem02BarrasUtilizado = "";
        private String _auxMessagem03 = "";
        /// <summary>
        /// Text ExisteCartaoProx shows for a proximity card already in use.
        /// </summary>
        private String _auxMessagemProx02 = "";
        /// <summary>
        /// Text ExisteTeclado shows for a keypad number already in use.
        /// </summary>
        private String _auxMessagemTeclado02 = "";
        /// <summary>
        /// PIS as loaded by PreencherCampos, empty on insertion. After a save, btnEvento_Click
        /// compares it with the new PIS, and ExcluirEmpregado sends it in exclusion records so REPs
        /// drop the old number.
        /// </summary>
        private String _pisInicial = "";
        /// <summary>
        /// CPF as loaded by PreencherCampos, empty on insertion. It is used like _pisInicial, but
        /// through ExcluirEmpregadoCpf.
        /// </summary>
        private String _cpfInicial = "";
        private String _razaoSocial;
        /// <summary>
        /// Employer id passed to ShowDialog. SetarCampos copies it into the entity, and the
        /// duplicate checks and REP queries are scoped by it.
        /// </summary>
        private int _idEmpregador;

        private ulong _cartaoProxInicial;

        /// <summary>
        /// Set only by the five-argument ShowDialog overload; the other overload leaves it null.
        /// </summary>
        private frmMainMulti _frmMain;
        /// <summary>
        /// Mode the dialog was opened in. txtNome_Leave and btnHamster_Click read it to act only
        /// when inserting.
        /// </summary>
        private TipoBotao _evento;
        /// <summary>
        /// Card number as loaded. After a biometric enrolment on insertion, btnHamster_Click resets
        /// it to the card then in the entity.
        /// </summary>
        private ulong _cartaoInicial;

        public frmEmpregadoCadastro()
        {
            // The designer assigns the icon from the resources here, so the registry check below
            // must come after this call to be able to clear it.
            InitializeComponent();
            // Without EQUIPAMENTO_BRIMENO the form shows no icon.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        /// <summary>
        /// Prepares the shared message object and shows the employer name. It also loads the
        /// card-mode message texts, the same set SetarRepDefault writes, without touching the
        /// identification label.
        /// </summary>
        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
            lblTxtRazaoSocial.Text = _razaoSocial;

            _auxMessagem01Barras = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO_BARRAS;
            _auxMessagem01 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_MATRICULA;
            _auxMessagem02 = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagem03 = Properties.Resources.msgAVISO_CARTAO_INVALIDO;
            _auxMessagem02BarrasUtilizado = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_BARRAS_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagemProx02 = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_PROX_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagemTeclado02 = Properties.Resources.msgAVISO_O_NUMERO_DO_TECLADO_JA_ESTA_SENDO_UTILIZADO;
        }


        /// <summary>
        /// Stores the caller's context, prepares the form for the requested mode and blocks on the
        /// modal Form.ShowDialog. The result is read from _result only after the form has closed,
        /// which happens through Cancelar or through a successful insert or update.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, Empregado empregadoEnt, frmMainMulti frmMain, int idEmpregador, String razaoSocial)
        {
            _frmMain = frmMain;
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            InicializarClasses();
            TratarTipoEvento(evento, empregadoEnt);
            ShowDialog();
            return _result;
        }
        
        /// <summary>
        /// Same flow as the other overload, except that _frmMain is left unset.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, Empregado empregadoEnt, int idEmpregador, String razaoSocial)
        {
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            InicializarClasses();
            TratarTipoEvento(evento, empregadoEnt);
            ShowDialog();
            return _result;
        }

        /// <summary>
        /// Configures the form for the mode. Later, btnEvento_Click chooses between insert and
        /// update by comparing btnEvento.Text with btnINCLUIR, so the button text set here acts as
        /// the save mode. Consultar only hides the button. Excluir changes nothing, and in both of
        /// these modes _empregadoEnt is not assigned.
        /// </summary>
        private void TratarTipoEvento(TipoBotao evento,  Empregado empregadoEnt)
        {
            var tpl = new Dom.TemplateBio();
            _evento = evento;
            switch (evento)
            {
                case TipoBotao.Inserir:
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    _empregadoEnt = new Empregado();
                    break;
                case TipoBotao.Consultar:
                    btnEvento.Visible = false;
                    break;
                case TipoBotao.Alterar:
                    btnEvento.Text = Properties.Resources.btnALTERAR;
                    
                    // Stored templates are attached so that btnEvento_Click and AtualizarEmpregado
                    // delete and rewrite the employee's current list instead of an empty one.
                    empregadoEnt.Templates = tpl.PesquisarTemplatesPorEmpregado(empregadoEnt);

                    if (empregadoEnt != null)
                        _empregadoEnt = empregadoEnt;
                    PreencherCampos();
                    break;
                case TipoBotao.Excluir:
                    break;
            }
        }



        /// <summary>
        /// Copies the entity into the controls and records the initial PIS, CPF and card values for
        /// later comparison. Setting cboVerificacao.SelectedIndex fires
        /// cboVerificacao_SelectedIndexChanged, which shows or hides and clears the password boxes.
        /// </summary>
        private void PreencherCampos()
        {
            txtNome.Text = _empregadoEnt.Nome;
            mskCartao.Text = _empregadoEnt.Cartao.ToString();
            _cartaoInicial = _empregadoEnt.Cartao;
            _pisInicial = _empregadoEnt.Pis;
            _cpfInicial = _empregadoEnt.Cpf;
            mskCartaoBarras.Text = _empregadoEnt.CartaoBarras.ToString();
            mskCartaoProx.Text = _empregadoEnt.CartaoProx.ToString();
            _cartaoProxInicial = _empregadoEnt.CartaoProx;
            mskTeclado.Text = _empregadoEnt.Teclado.ToString();
            txtPis.Text = _empregadoEnt.Pis;
            txtNomeExibicao.Text = _empregadoEnt.NomeExibicao;
            txtCpf.Text = _empregadoEnt.Cpf;
            // Biometric check maps to index 1 and double check to index 2, with 0 otherwise. A
            // stored password then overrides this with index 3. For example, VerificaBiometria
            // true and Senha "1234" end at index 3, so the next SetarCampos saves
            // VerificaBiometria as false.
            if (_empregadoEnt.VerificaBiometria)
                cboVerificacao.SelectedIndex = 1;
            else if (_empregadoEnt.DuplaVerificacao)
                cboVerificacao.SelectedIndex = 2;
            else
                cboVerificacao.SelectedIndex = 0;
            if ((_empregadoEnt.Senha != "0") && (!string.IsNullOrEmpty(_empregadoEnt.Senha)))
            {
                // The password text is written before index 3 is selected. Index 3 does not clear
                // the boxes, while the earlier 0, 1 or 2 selection already did.
                mskSenha.Text = _empregadoEnt.Senha;
                mskConfSenha.Text = _empregadoEnt.Senha;
                cboVerificacao.SelectedIndex = 3;
            }
            
            // In the customized-file mode, the Matrícula box holds the entity's Matricula text in
            // place of the numeric Cartao. SetarCampos writes it back in the same mode.
            if (RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
            {
                grpCartaoRep.Text = "";
                grpCartoesRepPlus.Text = "";
                mskCartao.Text = _empregadoEnt.Matricula;
            }
        }

        /// <summary>
        /// Copies the controls into _empregadoEnt. btnEvento_Click calls it before ChecarCampos,
        /// ChecarCampos calls it again after normalizing the boxes, and btnHamster_Click calls it
        /// so enrolment sees the current data. An empty numeric box becomes 0 and a non-empty one
        /// goes through Convert.ToUInt64.
        /// </summary>
        private void SetarCampos()
        {
            string retorno;
            _empregadoEnt.EmpregadorId = _idEmpregador;
            _empregadoEnt.Nome = txtNome.Text.Trim();


            // FormatarPisSomenteNumerico returns 12 digits or "". A PIS of all zeros is therefore
            // stored as empty, like a missing one.
            var pis = FormatarPisSomenteNumerico();
            if (pis != "" && System.Convert.ToInt64(pis) != 0)
                _empregadoEnt.Pis = pis;
            else
            {
                _empregadoEnt.Pis = "";
            }

            // Mask dots, dashes and prompt underscores are turned into spaces and then removed.
            // For example, "123.456.789-09" becomes "12345678909". A CPF that is empty, zero or
            // rejected by ValidaCPF is stored as "".
            var cpf = txtCpf.Text.Replace('_', ' ').Replace('.', ' ').Replace('-', ' ').Replace(" ", "");
            if (cpf != "" && System.Convert.ToInt64(cpf) != 0 && UIValidacoes.ValidaCPF(cpf))
                _empregadoEnt.Cpf = cpf;
            else
            {
                _empregadoEnt.Cpf = "";
            }


            // When Matrícula is empty or "0", Cartao falls back to the proximity card, then to the
            // barcode card. For example, Matrícula "", Prox "0" and Barras "555" give Cartao 555,
            // because a Prox of "0" is skipped. If both fallbacks are empty, or neither holds a
            // usable number, Cartao is 0.
            if ((mskCartao.Text.Trim().Equals("")) || (mskCartao.Text.Trim().Equals("0")))
            {
                if ((mskCartaoProx.Text.Trim().Equals("")) && (mskCartaoBarras.Text.Trim().Equals("")))
                {
                    _empregadoEnt.Cartao = 0;

                }
                else if ((!mskCartaoProx.Text.Trim().Equals("")) && (!mskCartaoProx.Text.Trim().Equals("0")))
                {
                    _empregadoEnt.Cartao = System.Convert.ToUInt64(mskCartaoProx.Text);
                }
                else if ((!mskCartaoBarras.Text.Trim().Equals("")) && (!mskCartaoBarras.Text.Trim().Equals("0")))
                {
                    _empregadoEnt.Cartao = System.Convert.ToUInt64(mskCartaoBarras.Text);
                }
                else
                {
                    _empregadoEnt.Cartao = 0;
                }
            }
            else
            {
                _empregadoEnt.Cartao = System.Convert.ToUInt64(mskCartao.Text);
            }

            // With the REP Plus panel hidden, the three secondary boxes are set to Cartao. The
            // CartaoProx, CartaoBarras and Teclado assignments below then all equal Cartao.
            if (!pnlCartaoRepPlus.Visible)
            {
                mskCartaoProx.Text = _empregadoEnt.Cartao.ToString();
                mskCartaoBarras.Text = _empregadoEnt.Cartao.ToString();
                mskTeclado.Text = _empregadoEnt.Cartao.ToString();
            }

            if (RegistrySingleton.GetInstance().ArquivoCustomizado == 1)
            {
                _empregadoEnt.Matricula = mskCartao.Text;
            }
            _empregadoEnt.NomeExibicao = txtNomeExibicao.Text.Trim();
            // Index 0 (Desabilitada) and index 3 (Senha) both leave the two flags false. Index 3
            // is told apart only by a non-empty Senha.
            _empregadoEnt.VerificaBiometria = cboVerificacao.SelectedIndex == 1;
            _empregadoEnt.DuplaVerificacao = cboVerificacao.SelectedIndex == 2;
            if (!mskSenha.Text.Trim().Equals(""))
                _empregadoEnt.Senha = mskSenha.Text.Trim();
            else
                _empregadoEnt.Senha = "";

            // The cleaned name replaces the typed one only when RemoveCaracteresEspeciais reports
            // success through its return value.
            if (Dom.Ferramentas.RemoveCaracteresEspeciais(_empregadoEnt.Nome, out retorno))
                _empregadoEnt.Nome = retorno;
            if (Dom.Ferramentas.RemoveCaracteresEspeciais(_empregadoEnt.NomeExibicao, out retorno))
                _empregadoEnt.NomeExibicao = retorno;


            // The barcode and proximity boxes are checked after trimming but parsed untrimmed. The
            // KeyPress handlers let only digits and backspace be typed into them.
            if (mskCartaoBarras.Text.Trim().Equals(""))
                _empregadoEnt.CartaoBarras = 0;
            else
                _empregadoEnt.CartaoBarras = System.Convert.ToUInt64(mskCartaoBarras.Text);

            if (mskCartaoProx.Text.Trim().Equals(""))
                _empregadoEnt.CartaoProx = 0;
            else
                _empregadoEnt.CartaoProx = System.Convert.ToUInt64(mskCartaoProx.Text);
            
            if (!mskTeclado.Text.Trim().Equals(""))
                _empregadoEnt.Teclado = System.Convert.ToUInt64(mskTeclado.Text.Trim());
            else
                _empregadoEnt.Teclado = 0;


        }

        /// <summary>
        /// Validates in a fixed order. The first failure shows a message, usually focuses the
        /// offending field, and returns false. Along the way it rewrites the PIS, CPF and card
        /// boxes with normalized values and calls SetarCampos again, so the entity that gets saved
        /// matches what the checks saw.
        /// </summary>
        private bool ChecarCampos()
        {
            // Set at entry, before any check runs.
            _result = DialogResult.OK;

            if (txtNome.Text.Trim() == "")
            {
                var auxMessagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_USU;
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                txtNome.Focus();
                return false;
            }
            
            // Each character of the name is tested on its own, so one rejected character anywhere
            // blocks the save. The same rule txtNome_KeyPress applies while typing is checked here
            // again, since text can also arrive without typing, for example from PreencherCampos.
            for (var i = 0; i < txtNome.Text.Length; i++)
            {
                var valida = UIValidacoes.ValidaCaracteresInvalidos(txtNome.Text.Substring(i, 1), false);
                if (!valida)
                {
                    var auxMessagem = Properties.Resources.msgCARACTER_INVALIDO_NOME_EMPREGADO;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    txtNome.Focus();
                    return false;
                }
            }

            for (var i = 0; i < txtNomeExibicao.Text.Length; i++)
            {
                var valida = UIValidacoes.ValidaCaracteresInvalidos(txtNomeExibicao.Text.Substring(i, 1), false);
                if (!valida)
                {
                    var auxMessagem = Properties.Resources.msgCARACTER_INVALIDO_NOME_EXIBICAO_EMPREGADO;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    txtNomeExibicao.Focus();
                    return false;
                }
            }
            

            // The PIS comes back as 12 digits or "". The CPF loses its mask, and a CPF that is
            // zero or does not parse as a number becomes "".
            var pis = FormatarPisSomenteNumerico();
            var cpf = txtCpf.Text.Replace("_", "").Replace(".", "").Replace("-", "").Replace(" ","").Trim();
            try
            {
                cpf = System.Convert.ToInt64(cpf) == 0 ? "" : cpf;
            }
            catch
            {
                cpf = "";
            }

            // Raw digits are written back into the masked boxes, so the masks display them in
            // formatted form.
            txtPis.Text = pis;
            txtCpf.Text = cpf;

            // An empty PIS is replaced by "9" followed by the CPF. For example, CPF 12345678909
            // gives PIS 912345678909. With neither value present, the save is refused.
            if (pis.Trim().Equals(""))
            {
                if (!cpf.Trim().Equals(""))
                {
                    txtPis.Text = "9" + cpf;
                    pis = "9" + cpf;
                }
                else
                {
                    var auxMessagem = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCH_CAMPO_PIS;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    
                    txtPis.Focus();
                    txtPis.SelectionStart = 0;
                    return false;
                }
            }

            // A PIS whose value has 12 significant digits, such as the CPF-derived 912345678909,
            // cannot go through the 11-digit check, so the user is asked to confirm it. Otherwise
            // the padded value has a leading 0: "012012345678" is parsed to 12012345678, which has
            // 11 digits, and Substring(1, 11) passes those digits to ValidaPIS.
            if (RegistrySingleton.GetInstance().VALIDA_PIS)
            {
                if (System.Convert.ToInt64(pis).ToString().Length == 12)
                {
                    var auxMessagem = "O PIS cadastrado possui 12 dígitos. \nDeseja cadastrar mesmo assim?";
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Confirmacao, null);
                    var result = frmMensagem.ShowDialog(_mensagem, this);
                    if (result != DialogResult.Yes)
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Dom.Ferramentas.ValidaPIS(pis.Substring(1, 11)))
                    {
                        var auxMessagem = Properties.Resources.msgPIS_INVALIDO;
                        var frmMensagem = new frmMensagem();
                        SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                        txtPis.Focus();
                        txtPis.SelectionStart = 0;
                        return false;
                    }
                }
            }


            // An empty CPF needs confirmation. The message text depends on EQUIPAMENTO_BRIMENO.
            if (cpf.Trim().Equals(""))
            {
                var auxMessagem = "";
                if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                {
                    auxMessagem = "O  campo CPF é utilizado para Reps v.5 e Inner Ponto 4. Deseja salvar mesmo sem este dado?";
                }
                else
                {
                    auxMessagem = "O  campo CPF é utilizado para Inova 4 v.5. Deseja salvar mesmo sem este dado?";
                }
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, auxMessagem, TipoMensagem.Confirmacao, null);
                var result = frmMensagem.ShowDialog(_mensagem, this);
                if (!result.Equals(DialogResult.Yes))
                {
                    txtCpf.Focus();
                    txtCpf.SelectionStart = 0;
                    return false;
                }
            }
            // A non-empty CPF reaching this point must also pass ValidaCPF. An empty one was
            // already confirmed above.
            if ((!cpf.Trim().Equals("")) && (System.Convert.ToInt64(cpf) != 0) && !UIValidacoes.ValidaCPF(cpf))
            {
                const string auxMessagem = "O valor do campo CPF é inválido";
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtCpf.Focus();
                txtCpf.SelectionStart = 0;
                return false;
            }

            // Blank secondary boxes are first set to "0". Boxes holding "0" then take the PIS, or
            // the CPF when the PIS is empty. For example, with PIS 012012345678, Prox and Barras
            // both become "012012345678" while Teclado stays 0. A blank Matrícula is left blank,
            // so SetarCampos takes Cartao from Prox.
            if (mskCartaoProx.Text.Trim().Equals(""))
            {
                mskCartaoProx.Text = "0";
            }
            if (mskCartaoBarras.Text.Trim().Equals(""))
            {
                mskCartaoBarras.Text = "0";
            }
            if (mskTeclado.Text.Trim().Equals(""))
            {
                mskTeclado.Text = "0";
            }
            if (mskCartao.Text.Trim().Equals("0"))
                mskCartao.Text = pis.Equals("") ? cpf : pis;

            if (mskCartaoProx.Text.Trim().Equals("0"))
                mskCartaoProx.Text = pis.Equals("") ? cpf : pis;

            if (mskCartaoBarras.Text.Trim().Equals("0"))
                mskCartaoBarras.Text = pis.Equals("") ? cpf : pis;

            // Reloads the entity from the normalized boxes, because the duplicate checks below
            // query with _empregadoEnt.
            SetarCampos();

            // Each duplicate check also returns true when its query fails, so a database error
            // blocks the save just as a real duplicate does.
            if (ExisteCartaoProx())
            {
                return false;
            }

            if (ExisteCartaoBarras())
            {
                return false;
            }

            if (ExisteTeclado())
            {
                return false;
            }

            
            // A Matrícula of "0" is not looked up as a card.
            if (!mskCartao.Text.Equals("0"))
            {
                if (ExisteCartao())
                {
                    return false;
                }
            }

            // Empty PIS or CPF values are not looked up, so several employees without them do not
            // count as duplicates.
            if (!_empregadoEnt.Pis.Equals(""))
            {
                if (ExistePis())
                {
                    return false;
                }
            }

            if (!_empregadoEnt.Cpf.Equals(""))
            {
                if (ExisteCpf())
                {
                    return false;
                }
            }
            
            
            // Together with MaxLength 4 and the digit-only KeyPress filter, this leaves either no
            // password or exactly four digits.
            if ((mskSenha.Text.Trim().Length < 4) && (mskSenha.Text != ""))
            {
                var auxMessagem = Properties.Resources.msgAVISO_SENHA_DEVE_TER_4_DIGITOS;
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            // Compared untrimmed, unlike the length check above.
            if (!mskSenha.Text.Equals(mskConfSenha.Text))
            {
                var auxMessagem = Properties.Resources.msgAVISO_SENHAS_NAO_CONFEREM;
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the domain layer for a count of registrations of the employer that match
        /// _empregadoEnt's proximity card. Any count above zero shows _auxMessagemProx02 and
        /// returns true. A handled AppBrimenoException, or another exception that the "Politica Ui"
        /// policy does not rethrow, is shown as a query error and also returns true.
        /// </summary>
        public bool ExisteCartaoProx()
        {
            var quantidade = 0;

            try
            {
                //Carrega os dominios
                var empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

                quantidade = empregado.VerificarSeExisteCartaoProxPorEmpregadorRepPlus(_empregadoEnt);
                if (quantidade > 0)
                {
                    var auxMessagem = _auxMessagemProx02;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException apEx)
            {
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errCONSULTAR;
                // This expects the AppBrimenoException to carry an inner exception whose Data
                // holds a "mensagem" entry.
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;

            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as ExisteCartaoProx for the barcode card, using the barcode-specific
        /// duplicate text.
        /// </summary>
        public bool ExisteCartaoBarras()
        {
            var quantidade = 0;

            try
            {
                //Carrega os dominios
                var empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

                quantidade = empregado.VerificarSeExisteCartaoBarrasPorEmpregadorRepPlus(_empregadoEnt);
                if (quantidade > 0)
                {
                    var auxMessagem = _auxMessagem02BarrasUtilizado;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException apEx)
            {
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;

            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same pattern as ExisteCartaoProx for the keypad number. True means either a duplicate or
        /// a failed lookup.
        /// </summary>
        public bool ExisteTeclado()
        {
            var quantidade = 0;

            try
            {
                //Carrega os dominios
                var empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

                quantidade = empregado.VerificarSeExisteTecladoPorEmpregadorRepPlus(_empregadoEnt);
                if (quantidade > 0)
                {
                    var auxMessagem = _auxMessagemTeclado02;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException apEx)
            {
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;

            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Inserts the employee and then its templates. The first template's TipoTemplate selects
        /// the store: 4 uses the CAMA methods, 5 the SAGEM methods, and anything else the default
        /// ones. The stored templates of that kind are deleted before the list is written. The
        /// retorno value adds the row counts, for example 1 employee plus 2 templates gives 3, and
        /// only a positive total shows success and closes the form.
        /// </summary>
        private void InserirEmpregado()
        {
            var retorno = 0;
            
            try
            {
                
                //Carrega os dominios
                var empregado = new Dom.Empregado();

                //Envio o objeto para inserir
                retorno = empregado.InserirEmpregadoPorEmpregador(_empregadoEnt);
                
                // The employee id is read from the entity after the insert call has run.
                if (_empregadoEnt.Templates.Count > 0)
                {
                    var tpl = new Dom.TemplateBio();
                    for (int i = 0; i < _empregadoEnt.Templates.Count; i++)
                    {
                        _empregadoEnt.Templates[i].EmpregadoID = _empregadoEnt.EmpregadoId;
                    }
                    if (_empregadoEnt.Templates[0].TipoTemplate == 4)
                    {
                        var tempTemplates = tpl.PesquisarTemplatesCAMAPorEmpregado(_empregadoEnt);
                        tpl.ExcluirTemplatesCAMA(tempTemplates);
                        retorno += tpl.InserirTemplatesBioCAMA(_empregadoEnt.Templates);
                    }
                    else if (_empregadoEnt.Templates[0].TipoTemplate == 5)
                    {
                        var tempTemplates = tpl.PesquisarTemplatesSAGEMPorEmpregado(_empregadoEnt);
                        tpl.ExcluirTemplatesSagem(tempTemplates);
                        retorno += tpl.InserirTemplatesBioSAGEM(_empregadoEnt.Templates);
                    }
                    else
                    {
                        var tempTemplates = tpl.PesquisarTemplatesPorEmpregado(_empregadoEnt);
                        tpl.ExcluirTemplates(tempTemplates);
                        retorno += tpl.InserirTemplatesBio(_empregadoEnt.Templates);
                    }
                }

                //Caso exista
                if (retorno > 0)
                {
                    var auxMessagem = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    Close();
                }
                
            }
            catch (AppBrimenoException apEx)
            {
                //Trata o erro
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errINCLUIR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                //Trata o erro
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errINCLUIR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }

            // Reached after success and after a handled error alike.
            _result = DialogResult.OK;
        }

        /// <summary>
        /// Updates the employee and then rewrites its templates in the store chosen by the first
        /// template's type: 4 for CAMA, 5 for SAGEM, otherwise the default. The deletions use the
        /// list itself and are added to retorno together with the insertions, so any positive total
        /// counts as success and closes the form.
        /// </summary>
        private void AtualizarEmpregado()
        {
            var retorno = 0;
            try
            {
                //Carrega os dominios
                var empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                // Marked as not processed when it is saved.
                _empregadoEnt.Processado = false;
                //Envio o objeto para atualizar
                retorno = empregado.AtualizarEmpregado(_empregadoEnt);
                if (_empregadoEnt.Templates.Count > 0)
                {
                    var tpl = new Dom.TemplateBio();
                    if (_empregadoEnt.Templates[0].TipoTemplate == 4)
                    {
                        retorno += tpl.ExcluirTemplatesCAMA(_empregadoEnt.Templates);
                        retorno += tpl.InserirTemplatesBioCAMA(_empregadoEnt.Templates);
                    }
                    else if (_empregadoEnt.Templates[0].TipoTemplate == 5)
                    {
                        retorno += tpl.ExcluirTemplatesSagem(_empregadoEnt.Templates);
                        retorno += tpl.InserirTemplatesBioSAGEM(_empregadoEnt.Templates);
                    }
                    else
                    {
                        retorno += tpl.ExcluirTemplates(_empregadoEnt.Templates);
                        retorno += tpl.InserirTemplatesBio(_empregadoEnt.Templates);
                    }
                }

                //Verifica se o objeto e valido (Retorna a quantidade de registros alterados)
                if (retorno > 0)
                {
                    var auxMessagem = Properties.Resources.msgAVISO_ATUALIZACAO_REALIZADA;
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, auxMessagem, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    Close();
                }
            }
            catch (AppBrimenoException apEx)
            {
                //Trata o erro
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errALTERAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                //Trata o erro
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errALTERAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }
            _result = DialogResult.OK;
        }

        /// <summary>
        /// For every REP of the employer that is not Inner Ponto 4, records an "E" update that
        /// carries the PIS as first loaded. These devices key employees by PIS, so the old number
        /// must be removed from them after a PIS change. Errors are shown and swallowed unless the
        /// "Politica Ui" policy rethrows them.
        /// </summary>
        private bool ExcluirEmpregado()
        {
            var retorno = 0;
            try
            {
                //Carrega os dominios
                var rep = new Dom.RepBase();
                var resultados = rep.PesquisarRepsPorEmpregador(_empregadoEnt.EmpregadorId);
                foreach (var item in resultados)
                {
                    if (!UIValidacoes.isInnerPonto4(item.TerminalId))
                    {
                        var log = new StatusAtualizacao
                        {
                            TipoAtualizacao = "E",
                            Pis = _pisInicial,
                            RepId = item.RepId,
                            Status = Properties.Resources.msgSTATUS_ATUALIZACAO_EXCLUSAO,
                            EmpregadoId = _empregadoEnt.EmpregadoId,
                            Nome = _empregadoEnt.Nome,
                            EmpregadorId = _empregadoEnt.EmpregadorId,
                            Cpf = _empregadoEnt.Cpf
                        };
                        var daoLog = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                        daoLog.InserirLogAtualizacao(log);
                    }
                }

            }
            catch (AppBrimenoException apEx)
            {
                //Trata o erro
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errEXCLUIR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                //Trata o erro
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errEXCLUIR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }

            if (retorno > 0) return true;
            else return false;
        }

        /// <summary>
        /// Counterpart of ExcluirEmpregado for REPs that key by CPF, which are Inner Ponto 4 or REP
        /// Plus. The exclusion carries the CPF as first loaded.
        /// </summary>
        private bool ExcluirEmpregadoCpf()
        {
            var retorno = 0;
            try
            {
                //Carrega os dominios
                var rep = new Dom.RepBase();
                var resultados = rep.PesquisarRepsPorEmpregador(_empregadoEnt.EmpregadorId);
                foreach (var item in resultados)
                {
                    if (UIValidacoes.isInnerPonto4(item.TerminalId) || UIValidacoes.isRepPlus(item.TerminalId))
                    {
                        var log = new StatusAtualizacao
                        {
                            TipoAtualizacao = "E",
                            Cpf = _cpfInicial,
                            RepId = item.RepId,
                            Status = Properties.Resources.msgSTATUS_ATUALIZACAO_EXCLUSAO,
                            EmpregadoId = _empregadoEnt.EmpregadoId,
                            Nome = _empregadoEnt.Nome,
                            EmpregadorId = _empregadoEnt.EmpregadorId,
                            Pis = _empregadoEnt.Pis
                        };
                        var daoLog = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                        daoLog.InserirLogAtualizacao(log);

                    }
                }

            }
            catch (AppBrimenoException apEx)
            {
                //Trata o erro
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errEXCLUIR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }
            catch (Exception ex)
            {
                //Trata o erro
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errEXCLUIR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                //Seta a mensagem
                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

            }

            if (retorno > 0) return true;
            else return false;
        }

        /// <summary>
        /// Queues one pending status record per REP of the employer so the devices receive the
        /// change. The record type is "I" for an insertion, where the id is looked up by PIS and
        /// employer, and "A" otherwise. The employee's earlier status rows are deleted first. The
        /// same entity object is passed on every call, with only RepId changed by GerarAtualizacao.
        /// </summary>
        private void AtualizarEmpregadosParaAtualizacao()
        {
            var statusAtualizacaoEnt = new StatusAtualizacao();
            var statusAtualizacaoDom = new BrimeNo.GerenciadorRep.Bi.Dominio.StatusAtualizacao();
            var empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
            int pessoaId = 0, numeroEmpregado = 0;

            var pisCadastro = FormatarPisSomenteNumerico();
            // Strips the CPF mask the same way SetarCampos does, so the queued CPF matches the
            // saved one.
            var cpfcadastro = txtCpf.Text.Replace('_', ' ').Replace('.', ' ').Replace('-', ' ').Replace(" ", "");

            // The button text set by TratarTipoEvento tells an insertion apart from an update.
            if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
            {
                var emp = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                pessoaId = emp.PesquisarUltimoIdEmpregado(pisCadastro, _idEmpregador);
                statusAtualizacaoEnt.TipoAtualizacao = "I";
            }
            else
            {
                pessoaId = _empregadoEnt.EmpregadoId;
                statusAtualizacaoEnt.TipoAtualizacao = "A";
            }

            statusAtualizacaoEnt.Pis = pisCadastro;
            statusAtualizacaoEnt.EmpregadoId = pessoaId;
            statusAtualizacaoEnt.Status = Properties.Resources.msgSTATUS_ATUALIZACAO_PENDENTE;
            statusAtualizacaoEnt.Nome = _empregadoEnt.Nome;
            statusAtualizacaoEnt.EmpregadorId = _idEmpregador;
            statusAtualizacaoEnt.Cpf = cpfcadastro;

            var repBase = new Dom.RepBase();
            var reps = repBase.PesquisarRepsPorEmpregador(_idEmpregador);

            statusAtualizacaoDom.ExluirStatusAtualizacaoNoBDByEmpregadoId(_empregadoEnt.EmpregadoId);

            var grupos = Dom.GrupoRepXempregadoBI.PesquisarGruposDoEmpregado(_empregadoEnt.EmpregadoId);

            numeroEmpregado = empregado.PesquisarQuantidadeEmpregadoPorEmpregador(new Empregado { EmpregadorId = _idEmpregador });
            foreach (var repBaseEnt in reps)
            {
                // With groups enabled, an update reaches a grouped REP only when the employee
                // belongs to that REP's group. REPs without a group, and all insertions, always
                // receive the record.
                if (RegistrySingleton.GetInstance().UTILIZA_GRUPOS)
                {
                    if ((repBaseEnt.grupoId != 0) && (statusAtualizacaoEnt.TipoAtualizacao == "A"))
                    {
                        foreach (var grupo in grupos)
                        {
                            if (grupo.grupoID == repBaseEnt.grupoId)
                            {
                                GerarAtualizacao(statusAtualizacaoEnt, statusAtualizacaoDom, pisCadastro, cpfcadastro, repBaseEnt);
                            }
                        }
                    }
                    else
                    {
                        GerarAtualizacao(statusAtualizacaoEnt, statusAtualizacaoDom, pisCadastro, cpfcadastro, repBaseEnt);
                    }
                }
                else
                {
                    // Without groups, an employer with 9999 or more employees gets no per-employee
                    // record. Each REP is instead marked as not synchronized.
                    if (numeroEmpregado >= 9999)
                    {
                        var repMax = new Dom.TipoTerminal();
                        repMax.AtualizarSincronizado(new Ent.TipoTerminal { Sincronizado = false, RepId = repBaseEnt.RepId });
                    }
                    else
                    {
                        GerarAtualizacao(statusAtualizacaoEnt, statusAtualizacaoDom, pisCadastro, cpfcadastro, repBaseEnt);
                    }

                }
            }
        }

        /// <summary>
        /// Writes the record for one REP using the key that REP reads. Inner Ponto 4 REPs use the
        /// CPF and the others use the PIS, and nothing is written when that key is empty. The two
        /// conditions exclude each other, so each call writes at most one record.
        /// </summary>
        private static void GerarAtualizacao(StatusAtualizacao statusAtualizacaoEnt, Dom.StatusAtualizacao statusAtualizacaoDom, string pisCadastro, string cpfCadastro, RepBase rep)
        {
            if ((!UIValidacoes.isInnerPonto4(rep.TerminalId)) && (!pisCadastro.Trim().Equals("")))
            {
                statusAtualizacaoEnt.RepId = rep.RepId;
                statusAtualizacaoDom.InserirLogAtualizacao(statusAtualizacaoEnt);
            }
            if (UIValidacoes.isInnerPonto4(rep.TerminalId) && (!cpfCadastro.Trim().Equals("")))
            {
                statusAtualizacaoEnt.RepId = rep.RepId;
                statusAtualizacaoDom.InserirLogAtualizacao(statusAtualizacaoEnt);
            }

        }

        /// <summary>
        /// Counts registrations of the employer with _empregadoEnt's Cartao. It shows
        /// _auxMessagem02 and returns true on a match, and also returns true on any handled query
        /// error.
        /// </summary>
        public bool ExisteCartao()
        {
            int quantidade = 0;

            try
            {
                //Carrega os dominios
                var empregado = new Dom.Empregado();

                quantidade = empregado.VerificarSeExisteCartaoPorEmpregador(_empregadoEnt);
                if (quantidade > 0)
                {
                    var auxMessagem = _auxMessagem02;
                    var frmMensagem = new frmMensagem();

                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException apEx)
            {
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;

            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern for the PIS. ChecarCampos calls it only for a non-empty PIS, so a true
        /// result blocks the save, whether from a duplicate or from an error.
        /// </summary>
        public bool ExistePis()
        {
            int quantidade = 0;

            try
            {
                //Carrega os dominios
                var empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

                quantidade = empregado.VerificarSeExistePisPorEmpregador(_empregadoEnt);
                if (quantidade > 0)
                {
                    var auxMessagem = Properties.Resources.msgAVISO_PIS_JA_ESTA_SENDO_UTILIZADO;
                    var frmMensagem = new frmMensagem();

                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException apEx)
            {
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;

            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern for the CPF. ChecarCampos calls it only for a non-empty CPF.
        /// </summary>
        public bool ExisteCpf()
        {
            int quantidade = 0;

            try
            {
                //Carrega os dominios
                var empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

                quantidade = empregado.VerificarSeExisteCpfPorEmpregador(_empregadoEnt);
                if (quantidade > 0)
                {
                    var auxMessagem = Properties.Resources.msgAVISO_CPF_JA_ESTA_SENDO_UTILIZADO;
                    var frmMensagem = new frmMensagem();

                    SetarMensagem(Text, auxMessagem, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    return true;
                }
            }
            catch (AppBrimenoException apEx)
            {
                ExceptionPolicy.HandleException(apEx, "Politica Erro Tratado");

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO, apEx.InnerException.Data["mensagem"], apEx.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;

            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;

                var auxMessagem = Properties.Resources.errCONSULTAR;
                var auxMessagemDetalhe = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                var frmMensagem = new frmMensagem();

                SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, auxMessagemDetalhe);
                frmMensagem.ShowDialog(_mensagem, this);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the mask dots, dash, prompt underscores and spaces from the PIS box. A non-zero
        /// result is left-padded with zeros to 12 characters, so "12345" becomes "000000012345". An
        /// empty or zero value returns "".
        /// </summary>
        private string FormatarPisSomenteNumerico()
        {

            var pis = "";
            try
            {
                pis = txtPis.Text.Replace('_', ' ');
                pis = pis.Replace('.', ' ');
                pis = pis.Replace('-', ' ');
                pis = pis.Replace(" ", "");

            }
            catch
            {

            }

            if (!pis.Trim().Equals("") && System.Convert.ToInt64(pis) != 0)
            {
                pis = pis.PadLeft(12, '0');
                return pis;
            }
            else return "";
        }

        public void SetaNumeroMaxCartao(int tipoTerminal)
        {
            switch (tipoTerminal)
            {
                case 1: //INNER P
                    break;
            }
        }

        /// <summary>
        /// Puts the identification label and the duplicate and required-field texts into card mode.
        /// </summary>
        public void SetarRepDefault()
        {
            lblIdentificacao.Text = Properties.Resources.msgCARTAO_DOIS_PONTO;
            _auxMessagem01 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_MATRICULA;
            _auxMessagem01Barras = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_CAMPO_CARTAO_BARRAS;
            _auxMessagem02 = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagem03 = Properties.Resources.msgAVISO_CARTAO_INVALIDO;
            _auxMessagem02BarrasUtilizado = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_BARRAS_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagemProx02 = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_PROX_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagemTeclado02 = Properties.Resources.msgAVISO_O_NUMERO_DO_TECLADO_JA_ESTA_SENDO_UTILIZADO;
        }

        /// <summary>
        /// Puts the label and texts into biometric-ID mode. The barcode required-field text is left
        /// as it was.
        /// </summary>
        public void SetarRepBio()
        {
            lblIdentificacao.Text = Properties.Resources.msgID_PARA_BIOMETRIA_DOIS_PONTO;
            _auxMessagem01 = Properties.Resources.msgAVISO_OBRIGATORIO_PREENCHIMENTO_DO_CAMPO_ID_PARA_BIOMETRIA;
            _auxMessagem02 = Properties.Resources.msgAVISO_ID_PARA_BIOMETRIA_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagem03 = Properties.Resources.msgAVISO_ID_PARA_BIOMETRIA_INVALIDO;
            _auxMessagem02BarrasUtilizado = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_BARRAS_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagemProx02 = Properties.Resources.msgAVISO_O_NUMERO_DO_CARTAO_PROX_JA_ESTA_SENDO_UTILIZADO;
            _auxMessagemTeclado02 = Properties.Resources.msgAVISO_O_NUMERO_DO_TECLADO_JA_ESTA_SENDO_UTILIZADO;
        }

        /// <summary>
        /// Clears only the direct children of the given control and does not recurse into nested
        /// panels. The exact-type comparisons skip subclasses of these control types.
        /// </summary>
        public void LimpaCampos(Control controles)
        {
            foreach (Control ctrl in controles.Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                    ((TextBox)ctrl).Text = "";
                if (ctrl.GetType() == typeof(MaskedTextBox))
                    ((MaskedTextBox)ctrl).Text = "  :";
                if (ctrl.GetType() == typeof(NumericUpDown))
                    ((NumericUpDown)ctrl).Value = 0;

            }
        }

        /// <summary>
        /// Fills the shared _mensagem. Every message box reads it, so it is set again just before
        /// each frmMensagem.ShowDialog.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Restores the saved layout of this form when it loads.
        /// </summary>
        private void frmUsuario_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Compares the entity as it stood before this click with the current controls. It runs
        /// before SetarCampos overwrites the entity, which is why btnEvento_Click calls it first.
        /// Any difference returns true, and then REP update records are queued.
        /// </summary>
        private bool ExistemAtualizacoes()
        {
            var nomeExibicaoAux = "";
            Dom.Ferramentas.RemoveCaracteresEspeciais(txtNomeExibicao.Text, out nomeExibicaoAux);
            var VerificaBiometria = cboVerificacao.SelectedIndex == 1;
            var DuplaVerificacao = cboVerificacao.SelectedIndex == 2;
            if (
                _empregadoEnt.EmpregadorId == _idEmpregador &&
                _empregadoEnt.Nome == txtNome.Text &&
                _empregadoEnt.Pis == txtPis.Text &&
                _empregadoEnt.Cpf == txtCpf.Text &&
                mskCartaoProx.Text == _empregadoEnt.CartaoProx.ToString() &&
                mskCartaoBarras.Text == _empregadoEnt.CartaoBarras.ToString() &&
                mskCartao.Text == _empregadoEnt.Cartao.ToString() &&
                _empregadoEnt.Teclado == (mskTeclado.Text.Trim().Equals("") ? 0 : Convert.ToUInt64(mskTeclado.Text.Trim())) &&
                _empregadoEnt.Senha == mskSenha.Text.Trim() &&
                _empregadoEnt.NomeExibicao == txtNomeExibicao.Text.Trim() &&
                _empregadoEnt.VerificaBiometria == VerificaBiometria &&
                _empregadoEnt.DuplaVerificacao == DuplaVerificacao
                ) return false;

            return true;
        }

        /// <summary>
        /// Order matters here. The change snapshot comes first, then the entity is filled and
        /// validated. Templates are prepared before the insert or update, and queuing the REP
        /// records and excluding the old PIS and CPF come only after the save. Nothing after
        /// ChecarCampos runs when it returns false.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            var existemAtualizacoes = ExistemAtualizacoes();
            SetarCampos();
            if (ChecarCampos())
            {
                var tpl = new Dom.TemplateBio();
                if (_empregadoEnt.Templates.Count > 0)
                {
                    // Stored templates of the employee are removed before InserirEmpregado or
                    // AtualizarEmpregado writes the current list. Each template also gets the
                    // employer and employee ids, and the card as its biometric id (the key the
                    // stores and the REP use; a shared 0 made one employee's save delete another's).
                    foreach (TemplatesBio template in _empregadoEnt.Templates)
                    {
                        _empregadoEnt.Templates[0].EmpregadoID = _empregadoEnt.EmpregadoId;
                        if (template.TipoTemplate == 4)
                        {
                            tpl.ExcluirTemplatesCAMA(_empregadoEnt.Templates);
                        }
                        else if (template.TipoTemplate == 5)
                        {
                            tpl.ExcluirTemplatesSagem(_empregadoEnt.Templates);
                        }
                        else
                        {
                            tpl.ExcluirTemplates(_empregadoEnt.Templates);
                        }
                        template.EmpregadorID = _empregadoEnt.EmpregadorId;
                        template.EmpregadoID = _empregadoEnt.EmpregadoId;
                        template.IdBiometrico = (long)_empregadoEnt.Cartao;
                    }
                }
                // The button text chosen by TratarTipoEvento picks insertion or update.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                    InserirEmpregado();
                else
                    AtualizarEmpregado();

                if (existemAtualizacoes)
                {
                    AtualizarEmpregadosParaAtualizacao();
                }

                // The initial PIS loses its dots and dashes before it is compared. For example, a
                // loaded "012012345678" saved as "012012345679" makes ExcluirEmpregado queue
                // exclusions of the old number. An initial PIS that was empty never triggers this.
                if (!_pisInicial.Replace(".", "").Replace("-", "").Equals(_empregadoEnt.Pis) && !_pisInicial.Equals(""))
                {
                    ExcluirEmpregado();
                }

                if (!_cpfInicial.Replace(".", "").Replace("-", "").Equals(_empregadoEnt.Cpf) && !_cpfInicial.Equals(""))
                {
                    ExcluirEmpregadoCpf();
                }
                // Offers to link unassigned biometrics that match the card or keypad. This runs
                // once validation has passed.
                VerificaBiometriaSemEmpregado();
            }
        }

        /// <summary>
        /// Looks up an LFD template that has no employee but matches this employee's card or
        /// keypad. If one exists (Id above zero) and the employee has no LFD templates of its own,
        /// the user is asked whether to link it to this employee id. The same is then repeated for
        /// LC (CAMA) templates, with separate messages for each outcome.
        /// </summary>
        private void VerificaBiometriaSemEmpregado()
        {
            var tpl = new Dom.TemplateBio();

            var tmp = tpl.PesquisarTemplatesSemEmpregado(_empregadoEnt);
            if (tmp.Id > 0 && !tpl.EmpregadoTemTamplates(_empregadoEnt))
            {
                var auxMessagem = "Existe biometria LFD cadastrada com o cartão ou teclado desse funcionario.\nDeseja vincular essa biometria?";
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, auxMessagem, TipoMensagem.Confirmacao, null);
                var result = frmMensagem.ShowDialog(_mensagem, this);
                if (result == DialogResult.Yes)
                {
                    tmp.EmpregadoID = _empregadoEnt.EmpregadoId;
                    if (tpl.VincularTemplateCartao(tmp) > 0)
                    {
                        frmMensagem = new frmMensagem();
                        auxMessagem = "Biometria LFD Vinculada!";
                        SetarMensagem(Text, auxMessagem, TipoMensagem.Concluido, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                    else
                    {
                        frmMensagem = new frmMensagem();
                        auxMessagem = "Falha ao vincular Biometria LFD!";
                        SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                }
            }
            tmp = tpl.PesquisarTemplatesSemEmpregadoCAMA(_empregadoEnt);
            if (tmp.Id > 0 && !tpl.EmpregadoTemTamplatesCAMA(_empregadoEnt))
            {
                var auxMessagem = "Existe biometria LC cadastrada com o cartão ou teclado desse funcionario.\nDeseja vincular essa biometria?";
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, auxMessagem, TipoMensagem.Confirmacao, null);
                var result = frmMensagem.ShowDialog(_mensagem, this);
                if (result == DialogResult.Yes)
                {
                    tmp.EmpregadoID = _empregadoEnt.EmpregadoId;
                    if (tpl.VincularTemplateCartaoCAMA(tmp) > 0)
                    {
                        frmMensagem = new frmMensagem();
                        auxMessagem = "Biometria LC Vinculada!";
                        SetarMensagem(Text, auxMessagem, TipoMensagem.Concluido, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                    else
                    {
                        frmMensagem = new frmMensagem();
                        auxMessagem = "Falha ao vincular Biometria LC!";
                        SetarMensagem(Text, auxMessagem, TipoMensagem.Erro, null);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }

                }
            }
        }


        /// <summary>
        /// Moves the caret to the end of the card box text.
        /// </summary>
        private void mskCartao_MouseClick(object sender, MouseEventArgs e)
        {
            mskCartao.SelectionStart = mskCartao.Text.Length;
        }

        /// <summary>
        /// Places the caret just past the typed digits while skipping the mask literals. Up to 3
        /// digits need no offset, 4 to 8 digits need one for the first '.', 9 to 10 need two, and
        /// 11 need three. Any other length leaves the caret where the click put it.
        /// </summary>
        private void txtPis_MouseClick(object sender, MouseEventArgs e)
        {
            var pis = FormatarPisSomenteNumerico();
            switch (pis.Length)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    txtPis.SelectionStart = pis.Length;
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    txtPis.SelectionStart = pis.Length + 1;
                    break;
                case 9:
                case 10:
                    txtPis.SelectionStart = pis.Length + 2;
                    break;
                case 11:
                    txtPis.SelectionStart = pis.Length + 3;
                    break;
                default:
                    return;
            }
        }

        private void mskSenha_MouseClick(object sender, MouseEventArgs e)
        {
            mskSenha.SelectionStart = mskSenha.Text.Length;
        }

        private void mskConfSenha_MouseClick(object sender, MouseEventArgs e)
        {
            mskConfSenha.SelectionStart = mskConfSenha.Text.Length;
        }

        /// <summary>
        /// Accepts character 22, which Ctrl+V produces, so pasting goes through. Otherwise it lets
        /// only digits (48 to 57) and backspace (8) through.
        /// </summary>
        private void numeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 22)
            {
                e.Handled = false;
            }
            else
            {
                int chInt = System.Convert.ToInt16(e.KeyChar);

                if ((chInt >= 48 && chInt <= 57) || chInt == 8)
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// The entity is filled first so the enrolment form works with the current card and name.
        /// The enrolment form returns the template list, which is then saved by the next insert or
        /// update. On insertion, the card used for enrolment is kept in _cartaoInicial.
        /// </summary>
        private void btnHamster_Click(object sender, EventArgs e)
        {
            SetarCampos();
            var template = new frmCadastroHamster();
            _empregadoEnt.Templates = template.ShowDialog(_empregadoEnt, _evento);
            if (_empregadoEnt.Templates.Count > 0 && _evento == TipoBotao.Inserir )
            {
                _cartaoInicial = _empregadoEnt.Cartao;
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches this handler even while a child control has
        /// focus.
        /// </summary>
        private void frmEmpregadoCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Only when inserting, the display name is taken from the name, cut to the 16 characters
        /// txtNomeExibicao allows. For example, "ABCDEFGHIJKLMNOPQRST" gives "ABCDEFGHIJKLMNOP".
        /// When editing, the stored display name is kept.
        /// </summary>
        private void txtNome_Leave(object sender, EventArgs e)
        {
            if (_evento == TipoBotao.Inserir)
            {
                if (txtNome.Text.Length >= 16)
                    txtNomeExibicao.Text = txtNome.Text.Substring(0, 16);
                else
                    txtNomeExibicao.Text = txtNome.Text;
            }
                
        }

        /// <summary>
        /// Selects the whole number on click, so typing replaces it.
        /// </summary>
        private void mskCartaoProx_MouseUp(object sender, MouseEventArgs e)
        {
            mskCartaoProx.SelectAll();
        }

        private void mskCartao_MouseUp(object sender, MouseEventArgs e)
        {
            mskCartao.SelectAll();
        }

        private void mskTeclado_MouseUp(object sender, MouseEventArgs e)
        {
            mskTeclado.SelectAll();
        }

        /// <summary>
        /// Drops each typed character that ValidaCaracteresInvalidos rejects. ChecarCampos repeats
        /// the same per-character test before saving.
        /// </summary>
        private void txtNome_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool Valida = UIValidacoes.ValidaCaracteresInvalidos(e.KeyChar.ToString(), false);
            if (Valida == false)
            {
                e.Handled = true;
            }
        }

        private void txtNomeExibicao_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool Valida = UIValidacoes.ValidaCaracteresInvalidos(e.KeyChar.ToString(), false);
            if (Valida == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the barcode into the proximity, keypad and Matrícula boxes whenever they are
        /// empty or "0". For example, Barras "555" with Prox "0" and Matrícula "" fills both with
        /// "555", while a Teclado of "777" is left unchanged.
        /// </summary>
        private void mskCartaoBarras_Leave(object sender, EventArgs e)
        {
            if (mskCartaoProx.Text.Equals("") || mskCartaoProx.Text.Equals("0"))
                mskCartaoProx.Text = mskCartaoBarras.Text;

            if (mskTeclado.Text.Equals("") || mskTeclado.Text.Equals("0"))
                mskTeclado.Text = mskCartaoBarras.Text;

            if (mskCartao.Text.Equals("") || mskCartao.Text.Equals("0"))
                mskCartao.Text = mskCartaoBarras.Text;
        }

        /// <summary>
        /// Only index 3 (Senha) shows the password boxes. Every other index also empties them, so
        /// SetarCampos then saves Senha as "" and the length and match checks in ChecarCampos pass.
        /// </summary>
        private void cboVerificacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboVerificacao.SelectedIndex == 3)
            {
                mskSenha.Enabled = true;
                mskConfSenha.Enabled = true;
                lblSenha.Visible = true;
                lblConfSenha.Visible = true;
                mskSenha.Visible = true;
                mskConfSenha.Visible = true;
            }
            else
            {
                mskSenha.Text = string.Empty;
                mskConfSenha.Text = string.Empty;
                mskSenha.Enabled = false;
                mskConfSenha.Enabled = false;
                lblSenha.Visible = false;
                lblConfSenha.Visible = false;
                mskSenha.Visible = false;
                mskConfSenha.Visible = false;
            }
        }

        /// <summary>
        /// Accepts only digits and backspace, so the later Convert.ToUInt64 calls on this box
        /// receive digits only.
        /// </summary>
        private void mskCartaoBarras_KeyPress(object sender, KeyPressEventArgs e)
        {
            int chInt = System.Convert.ToInt16(e.KeyChar);

            if ((chInt >= 48 && chInt <= 57) || chInt == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void mskCartaoProx_KeyPress(object sender, KeyPressEventArgs e)
        {
            int chInt = System.Convert.ToInt16(e.KeyChar);

            if ((chInt >= 48 && chInt <= 57) || chInt == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void mskTeclado_KeyPress(object sender, KeyPressEventArgs e)
        {
            int chInt = System.Convert.ToInt16(e.KeyChar);

            if ((chInt >= 48 && chInt <= 57) || chInt == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void mskCartao_KeyPress(object sender, KeyPressEventArgs e)
        {
            int chInt = System.Convert.ToInt16(e.KeyChar);

            if ((chInt >= 48 && chInt <= 57) || chInt == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Digits and backspace only. With MaxLength 4, this keeps the password to four digits at
        /// most.
        /// </summary>
        private void mskSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            var chInt = System.Convert.ToInt16(e.KeyChar);

            if ((chInt >= 48 && chInt <= 57) || chInt == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void mskConfSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            var chInt = System.Convert.ToInt16(e.KeyChar);

            if ((chInt >= 48 && chInt <= 57) || chInt == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }
        
    }
}
