/*
 * Edits the advanced connection settings of a RepBase that the caller passes to
 * ShowDialog(RepBase). Load copies the entity into the controls, and the "Rep inicia conexão"
 * radio buttons switch which group of fields is editable. Ok validates the fields, writes them
 * back onto the same object and closes the form. Cancel sets the entity to null so the caller
 * receives null, while closing the window any other way returns it unchanged. The form must be
 * opened through ShowDialog(RepBase), because Load reads _repEnt without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using System.Net;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;
using ManutencaoDB = BrimeNo.GerenciadorRep.Bi.Entidade.ManutencaoDB;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmModeloCadastroAvancado : Form
    {
        /// <summary>
        /// The entity being edited, shared by Load, PreencheDadosObjeto and ShowDialog(RepBase). It
        /// is changed in place, so the caller sees the edits on its own instance.
        /// </summary>
        private RepBase _repEnt;

        private DialogResult _result = DialogResult.Cancel;
        /// <summary>
        /// One message object is reused for every dialog. SetarMensagem overwrites all four of its
        /// fields before each display.
        /// </summary>
        private Mensagem _mensagem = new Mensagem();


        public frmModeloCadastroAvancado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Seta as propriedas da mensagem
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagemStatus"></param>
        /// <param name="tipoMensagem"></param>
        /// <param name="detalheErro"></param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Stored values below a control's Minimum are replaced by defaults, because
        /// NumericUpDown.Value rejects out-of-range values. For example, portaServidor 0 shows as
        /// 60000, tempoEspera 5 as 20, and intervaloConexao 0 as 5.
        /// </summary>
        private void frmColetaCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false);

            // Any port other than 51000 unchecks ckbPorta. That fires ckbPorta_CheckedChanged,
            // which shows the port-change warning during Load and enables txtPorta before the
            // stored port is written into it.
            if(_repEnt.Porta != 51000)
            {
                ckbPorta.Checked = false;
                txtPorta.Text = _repEnt.Porta.ToString();
            }
            
            // Checking one radio button clears the other in the same group box, which can fire
            // rbIniciaConNao_CheckedChanged. The explicit HabilitaRepClient call below covers the
            // case where Não was already checked and no event fires.
            if (_repEnt.repClient)
            {
                rbIniciaConSim.Checked = true;
            }
            else
            {
                rbIniciaConNao.Checked = true;
            }

            HabilitaRepClient(_repEnt.repClient);

            txtIpServidor.Text = _repEnt.ipServidor;
            txtMascaraRede.Text = _repEnt.mascaraRede;
            txtGateway.Text = _repEnt.Gateway;
            txtNomeServidor.Text = _repEnt.nomeServidor;

            if (_repEnt.portaServidor < 10000)
            {
                txtPortaServidor.Value = 60000;
            }
            else
            {
                txtPortaServidor.Value = _repEnt.portaServidor;
            }

            if (_repEnt.tempoEspera < 10)
            {
                txtTempoEspera.Value = 20;
            }
            else
            {
                txtTempoEspera.Value = _repEnt.tempoEspera;
            }

            if (_repEnt.intervaloConexao < 1)
            {
                txtIntervaloConexao.Value = 5;
            }
            else
            {
                txtIntervaloConexao.Value = _repEnt.intervaloConexao;
            }

            if (_repEnt.portaVariavel)
            {
                ckbVariarPortaRep.Checked = true;
            }
            else
            {
                ckbVariarPortaRep.Checked = false;
            }

            // Keeps the legend's family and 6.5 size but drops the bold style set in the designer.
            Font font = new Font(lblLegendaServidor.Font.FontFamily, 6.5F, FontStyle.Regular);
            lblLegendaServidor.Font = font;

            toolTipInformation.SetToolTip(this.txtNomeServidor,
                                          "Campo Opcional." + Environment.NewLine
                                          + "Se não for preenchido qualquer computador poderá tentar comunicar com o Rep." + Environment.NewLine
                                          + "Caso esteja preenchido, somente o computador com este nome poderá se comunicar com o Rep.");

            toolTipInformation.SetToolTip(this.txtPortaServidor, "Porta do computador ao qual deseja se conectar");

            toolTipInformation.SetToolTip(this.txtIpServidor, "IP do computador, ou rede remota, a(o) qual deseja se conectar");

        }

        /// <summary>
        /// A null entity is the signal ShowDialog(RepBase) passes back for a cancelled edit.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Fecha fomulário
            _repEnt = null;
            Close();
        }

        private void PreencheDadosForm(ManutencaoDB _objManutencaoDB)
        {
        }

        /// <summary>
        /// If any validation fails, the form stays open with the user's input intact and the entity
        /// is left untouched.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {

            if(!ValidaDados())
            {
                return;
            }

            // Preenche dados do objeto
            PreencheDadosObjeto();

            // Fecha fomulário
            Close();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, after showing that one error. The
        /// timing pair is checked only when the Rep starts the connection. The three address fields
        /// are checked whichever option is selected, so they must hold valid addresses even while
        /// disabled.
        /// </summary>
        private bool ValidaDados()
        {


            // Valida os valores de tempo de espera e intervalo de conexao
            // caso o rep inicie a conexão com o servidor
            if(rbIniciaConSim.Checked)
            {
                if (!ValidarValoresConexao())
                {
                    string mensagemStatus = Resources.msgERRO_VALIDA_VALORES_CONEXAO_REP;
                    frmMensagem frm = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, "");
                    frm.ShowDialog(_mensagem, this);
                    return false;
                }
            }

            // Valida os IP
            if (!ValidarIpAddress(txtIpServidor.Text))
            {
                string mensagemStatus = Resources.msgERRO_VALIDA_IPSERVIDOR;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, "");
                frm.ShowDialog(_mensagem, this);
                return false;
            }

            if (!ValidarIpAddress(txtMascaraRede.Text))
            {
                string mensagemStatus = Resources.msgERRO_VALIDA_MASCARAREDE;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, "");
                frm.ShowDialog(_mensagem, this);
                return false;
            }

            if (!ValidarIpAddress(txtGateway.Text))
            {
                string mensagemStatus = Resources.msgERRO_VALIDA_GATEWAY;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, "");
                frm.ShowDialog(_mensagem, this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses decimal division, so nothing is truncated. With tempoEspera 20, 20/3 is about 6.67:
        /// an interval of 5 passes, while an interval of 7 fails. The wait must therefore be at
        /// least three times the connection interval.
        /// </summary>
        private bool ValidarValoresConexao()
        {
            if (txtTempoEspera.Value < txtIntervaloConexao.Value)
            {
                return false;
            }

            if((txtTempoEspera.Value / 3) < txtIntervaloConexao.Value)
            {
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Writes every control back onto _repEnt, including the fields that were disabled. That
        /// means values loaded from the entity are written back as they were.
        /// </summary>
        private void PreencheDadosObjeto()
        {
            if (rbIniciaConNao.Checked)
            {
                _repEnt.repClient = false;
            }
            else
            {
                _repEnt.repClient = true;
            }

            if (ckbVariarPortaRep.Checked)
            {
                _repEnt.portaVariavel = true;
            }
            else
            {
                _repEnt.portaVariavel = false;
            }

            int porta = 0;
            // Porta is overwritten only when the text parses as an int. Otherwise the previous
            // value is kept.
            if (txtPorta.Text != string.Empty && int.TryParse(txtPorta.Text, out porta))
            {
                _repEnt.Porta = porta;
            }

            _repEnt.ipServidor = txtIpServidor.Text;
            _repEnt.mascaraRede = txtMascaraRede.Text;
            _repEnt.Gateway = txtGateway.Text;
            _repEnt.portaServidor = (int)txtPortaServidor.Value;
            _repEnt.tempoEspera = (int)txtTempoEspera.Value;
            _repEnt.intervaloConexao = (int)txtIntervaloConexao.Value;
            _repEnt.nomeServidor = txtNomeServidor.Text.Trim();
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the form even while a child control has focus.
        /// </summary>
        private void frmBkpBaseCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Unchecking the box warns the user and then unlocks the port field. Checking it restores
        /// 51000 and locks the field again.
        /// </summary>
        private void ckbPorta_CheckedChanged(object sender, EventArgs e)
        {

            if (!((CheckBox)sender).Checked)
            {
                frmMensagem frmMsg = new frmMensagem();
                string mensagemStatus = string.Format(Resources.msgAVISO_ALTERACAO_PORTA, Environment.NewLine, Environment.NewLine);
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);

                txtPorta.Enabled = true;
            }
            else
            {
                txtPorta.Text = 51000.ToString();
                txtPorta.Enabled = false;
            }
        }

        /// <summary>
        /// Hides Form.ShowDialog and blocks until the form closes. It returns the same instance,
        /// updated, after Ok, and null after Cancel.
        /// </summary>
        internal RepBase ShowDialog(RepBase repEnt)
        {
            _repEnt = repEnt;
            base.ShowDialog();

            return _repEnt;
        }

        /// <summary>
        /// Only the Não button has this handler. Because the pair toggles together, it runs
        /// whenever either choice changes.
        /// </summary>
        private void rbIniciaConNao_CheckedChanged(object sender, EventArgs e)
        {
            if(rbIniciaConNao.Checked)
            {
                HabilitaRepClient(false);
            }
            else
            {
                HabilitaRepClient(true);
            }
            
        }

        /// <summary>
        /// In client mode, the Rep port controls are locked and the server and network fields are
        /// editable. In the other mode this is reversed, and txtPorta is unlocked only when
        /// ckbPorta is unchecked, so the default-port lock still holds.
        /// </summary>
        private void HabilitaRepClient(bool repClient)
        {
            if(repClient)
            {

                ckbPorta.Enabled = false;
                txtPorta.Enabled = false;

                txtIpServidor.Enabled = true;
                txtMascaraRede.Enabled = true;
                txtGateway.Enabled = true;
                txtTempoEspera.Enabled = true;
                txtPortaServidor.Enabled = true;
                txtIntervaloConexao.Enabled = true;
                ckbVariarPortaRep.Enabled = true;

                // Campo para validar o nome do servidor de comunicação do rep.
                txtNomeServidor.Enabled = true;
            }
            else
            {
                ckbPorta.Enabled = true;
                if (!ckbPorta.Checked)
                {
                    txtPorta.Enabled = true;
                }

                txtIpServidor.Enabled = false;
                txtMascaraRede.Enabled = false;
                txtGateway.Enabled = false;
                txtTempoEspera.Enabled = false;
                txtPortaServidor.Enabled = false;
                txtIntervaloConexao.Enabled = false;
                ckbVariarPortaRep.Enabled = false;

                // Campo para validar o nome do servidor de comunicação do rep.
                txtNomeServidor.Enabled = false;
            }
        }

        /// <summary>
        /// Metodo para validar o endereço de ip
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private bool ValidarIpAddress(string ip)
        {
            bool retorno = false;

            try
            {
                // Leading zeros are removed first, so padded octets such as "001" reach
                // IPAddress.Parse as plain numbers.
                IPAddress.Parse(FormatarIpAddressSemZero(ip));

                // The parts are counted on the text as typed: the reformatted one keeps only four.
                string[] split = ip.Split('.');

                if(split.Length != 4)
                {
                    retorno = false;
                }
                else
                {
                    retorno = true;
                }
            }
            catch (Exception)
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Accepts only digits, backspace and '.'. Marking any other key as handled stops it from
        /// being typed.
        /// </summary>
        private void ValidarKeyIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar)
                && e.KeyChar != Convert.ToChar(Keys.Back)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Strips spaces and re-emits each part through short.Parse to drop leading zeros, then
        /// rebuilds only the first four parts. It throws FormatException on an empty or non-numeric
        /// part, OverflowException on a part above 32767, and IndexOutOfRangeException when there
        /// are fewer than four parts. ValidarIpAddress catches all three.
        /// </summary>
        private string FormatarIpAddressSemZero(string ip)
        {
            string novoIP = "";
            ip = ip.Replace(" ", String.Empty);
            string[] split = ip.Split('.');

            int ind = 0;

            string[] novosNumeros = new string[split.Length];

            foreach (var item in split)
            {
                novosNumeros[ind] = short.Parse(item).ToString();
                ind++;
            }

            novoIP = novosNumeros[0] + "." + novosNumeros[1] + "." + novosNumeros[2] + "." + novosNumeros[3];

            return novoIP;
        }
    }
}
