/*
 * Runs a modal dialog that chooses which machine an automatic collection runs on. ShowDialog
 * stores the entity, the Load handler maps its NomeMaquina onto the checkbox and radio buttons,
 * and Ok writes the choice back into that same object before closing. Cancel closes without
 * changing it, and the caller gets the same reference back either way.
 */
using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmColetaAutoAvancado : Form
    {
        private DialogResult _result = DialogResult.Cancel;
        /// <summary>
        /// One shared message object is reused for every popup; SetarMensagem overwrites all four
        /// fields before each display.
        /// </summary>
        private Mensagem _mensagem = new Mensagem();
        /// <summary>
        /// Set only by ShowDialog(ColetaAutomatica); btnGravar_Click dereferences it, so the form
        /// must be opened through that overload.
        /// </summary>
        private ColetaAutomatica _coleta;

        public frmColetaAutoAvancado()
        {
            InitializeComponent();
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void frmColetaCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);

            if (_coleta != null)
            {
                // A null or blank name hides the machine group. Otherwise names compare trimmed
                // and uppercased, so a stored " pc01" on machine PC01 selects this machine.
                if (_coleta.NomeMaquina != null && _coleta.NomeMaquina.ToUpper().Trim() != "") // verifica se marcou a opção "Coletar em Uma Máquina somente"
                {
                    // Setting this fires chkSomenteUma_CheckedChanged, which shows the warning and
                    // resets to this machine; the lines below then override that reset.
                    chkSomenteUma.Checked = true;
                    if (_coleta.NomeMaquina.ToUpper().Trim() == Environment.MachineName.ToUpper().Trim()) // se era esta maquina
                        rbNestaMaq.Checked = true;
                    else
                    {
                        rbOutraMaq.Checked = true;
                        txtOutraMaq.Text = _coleta.NomeMaquina.ToUpper().Trim();
                    }
                }
                else
                    grbSelecaoMaquina.Visible = false;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (ValidaDados())
            {
                // An unchecked box stores an empty string, which Load reads back as unchecked. A
                // typed name is uppercased but not trimmed.
                if (chkSomenteUma.Checked) // se está configurado somente uma máquina
                {
                    if (rbNestaMaq.Checked) // se foi escolhido esta maquina
                        _coleta.NomeMaquina = Environment.MachineName.ToUpper().Trim(); // seta o nome desta maquina
                    else // senão, foi escolhido outra maquina
                        _coleta.NomeMaquina = txtOutraMaq.Text.ToUpper();
                }
                else
                    _coleta.NomeMaquina = "";
                Close();
            }
        }

        private void frmBkpBaseCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form receive F1 whichever control has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Returns the object passed in, changed only if Ok passed validation.
        /// </summary>
        internal ColetaAutomatica ShowDialog(ColetaAutomatica ColetaEnt)
        {
            _coleta = ColetaEnt;
            base.ShowDialog();
            return _coleta;
        }

        private void chkSomenteUma_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSomenteUma.Checked)
            {
                frmMensagem t = new frmMensagem();
                string msg = string.Format(Resources.msgAVISO_ALTERACAO_COLETA_AVANCADA);
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                t.ShowDialog(_mensagem, this);

                rbNestaMaq.Checked = true;
                txtOutraMaq.Text = "";
                grbSelecaoMaquina.Visible = true;
            }
            else
            {
                rbNestaMaq.Checked = false;
                rbOutraMaq.Checked = false;
                txtOutraMaq.Text = "";
                grbSelecaoMaquina.Visible = false;
            }
        }

        /// <summary>
        /// Only the other-machine choice needs text. Empty text shows an error, focuses the box and
        /// keeps the dialog open, while whitespace-only text passes.
        /// </summary>
        private bool ValidaDados()
        {
            if (chkSomenteUma.Checked && rbOutraMaq.Checked)
                if (txtOutraMaq.Text.Equals("") || txtOutraMaq.Text == null)
                {
                    string msg = Resources.msgOBRIGATORIO_PREENCHER_NOME_MAQUINA;
                    frmMensagem t = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Erro, null);
                    t.ShowDialog(_mensagem, this);
                    txtOutraMaq.Focus();
                    return false;
                }
            return true;
        }
    }
}
