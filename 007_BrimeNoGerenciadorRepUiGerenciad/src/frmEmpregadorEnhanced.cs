/*
 * Lists the employers read from the database in a read-only grid and sends each row's Alterar and
 * Excluir button clicks to editing or deletion, while Incluir opens an empty registration form.
 * Load and the handlers use _empregador and _mensagem, which only the ShowDialog overload with
 * multiEmpregador creates. Every change reloads the list through PreencherGrid, which also decides
 * whether Incluir is enabled. The caller gets _dialogResult, which turns OK after any successful
 * insert, edit or delete. Errors go to frmMensagem.TratarErro, and the exception is rethrown when
 * it returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Cadastro de empregadores: lista os empregadores e abre a inclusão e a alteração
    /// (frmEmpregadorCadastroEnhanced) e a exclusão de cada um.
    /// </summary>
    public partial class frmEmpregadorEnhanced : Form
    {
        private Bi.Dominio.Empregador _empregador;
        private SortableBindingList<Empregador> _listaEmpregadores;
        private Mensagem _mensagem;
        private bool _multiEmpregador;
        /// <summary>
        /// Stays Cancel until an insert, edit or delete reports success. ShowDialog returns this
        /// field, not the form's own DialogResult.
        /// </summary>
        private DialogResult _dialogResult = DialogResult.Cancel;

        public frmEmpregadorEnhanced()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        /// <summary>
        /// Abre o cadastro.
        /// </summary>
        /// <param name="multiEmpregador">Permite mais de um empregador na base; sem ele só se inclui o primeiro.</param>
        /// <returns>OK quando algum empregador foi incluído, alterado ou excluído.</returns>
        public DialogResult ShowDialog(bool multiEmpregador, frmMainMulti frmMain)
        {
            _multiEmpregador = multiEmpregador;
            _empregador = new Bi.Dominio.Empregador();
            _mensagem = new Mensagem();
            // Blocks until the form closes. The result of base.ShowDialog is discarded in favour
            // of _dialogResult.
            base.ShowDialog(frmMain);
            return _dialogResult;
        }

        private void frmEmpregadorEnhanced_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            PreencherGrid();
        }

        private void PreencherGrid()
        {
            try
            {
                // Each call fetches a new list and rebinds the grid to it, so edits made to the
                // old instances are dropped.
                _listaEmpregadores = _empregador.PesquisarEmpregadores(CommandType.Text);
                // Turning off generated columns keeps only the designer columns, which are filled
                // through their DataPropertyName.
                dgvEmpregador.AutoGenerateColumns = false;
                dgvEmpregador.DataSource = _listaEmpregadores;
                // Without multiEmpregador, inclusion is possible only while the base has no
                // employer. For example, 0 employers leaves Incluir enabled and 1 employer
                // disables it.
                btnIncluir.Enabled = _multiEmpregador || _listaEmpregadores.Count == 0;
            }
            catch (Exception ex)
            {
                // A true result rethrows the caught exception with its original stack. A false
                // result ends the load with the grid unchanged.
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
            }
        }

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            frmEmpregadorCadastroEnhanced frm = new frmEmpregadorCadastroEnhanced();
            // Insert mode gets no entity. The grid is reloaded only when the registration form
            // returns OK.
            if (frm.ShowDialog(TipoBotao.Inserir, null) == DialogResult.OK)
            {
                _dialogResult = DialogResult.OK;
                PreencherGrid();
            }
        }

        private void dgvEmpregador_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // O documento mostrado é o CNPJ ou o CPF, conforme o tipo do empregador.
            if (e.RowIndex >= 0 && e.ColumnIndex == colDocumento.Index)
            {
                // The bound item is the Empregador from _listaEmpregadores, so the shown value
                // comes from isCnpj at formatting time.
                Empregador empregador = (Empregador)dgvEmpregador.Rows[e.RowIndex].DataBoundItem;
                e.Value = empregador.isCnpj ? empregador.Cnpj : empregador.Cpf;
                e.FormattingApplied = true;
            }
        }

        private void dgvEmpregador_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and have no bound item.
            if (e.RowIndex < 0)
            {
                return;
            }

            Empregador empregador = (Empregador)dgvEmpregador.Rows[e.RowIndex].DataBoundItem;
            if (e.ColumnIndex == colAlterar.Index)
            {
                AlterarEmpregador(empregador);
            }
            else if (e.ColumnIndex == colExcluir.Index)
            {
                ExcluirEmpregador(empregador);
            }
        }

        private void AlterarEmpregador(Empregador empregador)
        {
            frmEmpregadorCadastroEnhanced frm = new frmEmpregadorCadastroEnhanced();
            if (frm.ShowDialog(TipoBotao.Alterar, empregador) == DialogResult.OK)
            {
                _dialogResult = DialogResult.OK;
            }
            // A alteração escreve na própria entidade da lista: relê a base, gravada ou não.
            PreencherGrid();
        }

        /// <summary>
        /// Exclui o empregador (com os seus empregados, digitais e grupos) depois da confirmação;
        /// um empregador com REPs cadastrados não é excluído.
        /// </summary>
        private void ExcluirEmpregador(Empregador empregador)
        {
            // The REP check runs before the confirmation, so an employer with REPs never reaches
            // the delete call.
            if (empregador.ListaRep.Count > 0)
            {
                SetarMensagem(Text, Resources.msgAVISO_EMPREGADOR_POSSUI_REP, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            SetarMensagem(Text, String.Format(Resources.msgAVISO_EXCLUR_EMPREGADOR, empregador.RazaoSocial), TipoMensagem.Confirmacao, null);
            // Any answer other than Yes, including closing the message, cancels the deletion.
            if (new frmMensagem().ShowDialog(_mensagem, this) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // A positive count of affected rows counts as success. A count of 0 shows no
                // message but still reloads the grid below.
                if (_empregador.ExcluirEmpregador(empregador, CommandType.Text) > 0)
                {
                    _dialogResult = DialogResult.OK;
                    SetarMensagem(Text, Resources.msgAVISO_EXCLUSAO_REALIZADA, TipoMensagem.Concluido, null);
                    new frmMensagem().ShowDialog(_mensagem, this);
                }
            }
            catch (Exception ex)
            {
                if (frmMensagem.TratarErro(this, ex, Resources.errEXCLUIR))
                    throw;
            }
            // Runs after success, after a zero count and after an error that was not rethrown, so
            // the grid always matches the base.
            PreencherGrid();
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEmpregadorEnhanced_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
