/*
 * Lets the logged-in operator replace their own password. Load takes the identity from
 * Thread.CurrentPrincipal and shows its name, or disables Gravar and warns when no Principal is
 * set. Gravar runs ChecarCampos, confirms the current password through ValidarLogin, reloads the
 * operator record, stores the new password and copies it into the open session. Every warning and
 * the success notice reuse the single _mensagem object that Load creates, so no message can be
 * shown before Load runs.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.Framework.Seguranca.Bi;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Troca a senha do operador que entrou no sistema: confere a senha atual e grava a nova,
    /// que passa a valer também na sessão aberta.
    /// </summary>
    public partial class frmAlterarSenha : Form
    {
        private Mensagem _mensagem;
        /// <summary>
        /// Stays null when Load finds no Principal; btnGravar is then disabled, and its handler is
        /// the only code that reads this field.
        /// </summary>
        private Identidade _identidade;

        public frmAlterarSenha()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        private void frmAlterarSenha_Load(object sender, EventArgs e)
        {
            _mensagem = new Mensagem();
            Interface.RecuperarLayout(this);

            // Sem operador cadastrado o programa abre sem login: não há senha a trocar.
            Principal principal = Thread.CurrentPrincipal as Principal;
            if (principal == null)
            {
                btnGravar.Enabled = false;
                Avisar(Resources.msgCADASTRAR_USUARIO, null);
                return;
            }

            _identidade = (Identidade)principal.Identity;
            lblTxtUsuario.Text = _identidade.Name;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (!ChecarCampos())
            {
                return;
            }

            try
            {
                Bi.Dominio.Operador operadorDom = new Bi.Dominio.Operador();
                Operador operador = new Operador();
                operador.Usuario = _identidade.Name;
                operador.Senha = txtSenhaAtual.Text;
                // A wrong current password stops here, before the record is read or written, and
                // sends focus back to the current-password box.
                if (!operadorDom.ValidarLogin(operador, CommandType.Text))
                {
                    Avisar(Resources.msgAVISO_SENHA_INVALIDA, txtSenhaAtual);
                    return;
                }

                // Fills the rest of the record by ref before Senha is replaced, since operador so
                // far holds only Usuario and the current password.
                operadorDom.RecuperarInformacaoOperador(ref operador, CommandType.Text);
                operador.Senha = txtNovaSenha.Text;
                operadorDom.AtualizarOperador(operador, CommandType.Text);
                // A sessão guarda a senha na posição 1 dos dados do operador.
                _identidade.SetItemOperadorInfo(1, operador.Senha);

                SetarMensagem(Text, Resources.msgAVISO_ATUALIZACAO_REALIZADA, TipoMensagem.Concluido, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // TratarErro decides the outcome: true rethrows the original exception with its
                // stack, false swallows it and leaves the form open for another try.
                if (frmMensagem.TratarErro(this, ex, Resources.errALTERAR))
                    throw;
            }
        }

        /// <summary>
        /// Os três campos são obrigatórios; a nova senha segue a regra do cadastro de operadores
        /// (ao menos 4 caracteres) e precisa ser igual à confirmação.
        /// </summary>
        private bool ChecarCampos()
        {
            // Checks run in order and stop at the first failure, so only one warning appears;
            // emptiness ignores spaces but length and equality use the raw text, so a new password
            // "ab" followed by two spaces counts 4 characters and passes.
            if (txtSenhaAtual.Text.Trim().Length == 0)
            {
                Avisar(Resources.msgAVISO_CAMPO_SENHA_DEVE_SER_INFORMADO, txtSenhaAtual);
                return false;
            }
            if (txtNovaSenha.Text.Trim().Length == 0)
            {
                Avisar(Resources.msgAVISO_CAMPO_NOVA_SENHA_DEVE_SER_INFORMADO, txtNovaSenha);
                return false;
            }
            if (txtConfSenha.Text.Trim().Length == 0)
            {
                Avisar(Resources.msgAVISO_CAMPO_CONFIRMA_SENHA_DEVE_SER_INFORMADO, txtConfSenha);
                return false;
            }
            if (txtNovaSenha.Text.Length < 4)
            {
                Avisar(Resources.msgAVISO_A_SENHA_DEVE_TER_ENTRE_CARACTERES, txtNovaSenha);
                return false;
            }
            if (txtNovaSenha.Text != txtConfSenha.Text)
            {
                Avisar(Resources.msgAVISO_SENHAS_NAO_CONFEREM, txtConfSenha);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows a modal warning titled with the form caption; a null campo, as Load passes when
        /// there is no operator, leaves focus where it is.
        /// </summary>
        private void Avisar(string texto, Control campo)
        {
            SetarMensagem(Text, texto, TipoMensagem.Aviso, null);
            new frmMensagem().ShowDialog(_mensagem, this);
            if (campo != null)
                campo.Focus();
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmAlterarSenha_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so F1 reaches this handler even while a text box has
            // focus.
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
