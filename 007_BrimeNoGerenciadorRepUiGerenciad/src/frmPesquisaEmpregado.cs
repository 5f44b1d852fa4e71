/*
 * Lists the employees of one employer, filtered by text the user types, and opens the employee
 * edit form for a chosen row. Pesquisar loads all of the employer's employees on every run,
 * filters them in memory and binds the result to the grid. It runs on Load, on the search button
 * (also reached with Enter through AcceptButton), and again after an edit returns OK. Clicks on
 * the Alterar column pass through PodeEditar. Editing is open to everyone when the constructor's
 * temOperador flag is false; otherwise it is allowed only if the current thread principal has the
 * required registration privilege.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.Framework.Seguranca.Bi;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Pesquisa os empregados de um empregador pelo nome, PIS, CPF ou matrícula e abre a
    /// alteração do empregado escolhido (com o privilégio de edição, quando há operadores).
    /// </summary>
    public partial class frmPesquisaEmpregado : Form
    {
        /// <summary>
        /// Both fields are fixed by the constructor and shared by the search, the edit call and the
        /// privilege check.
        /// </summary>
        private readonly Empregador _empregador;
        private readonly bool _temOperador;
        private Mensagem _mensagem;

        public frmPesquisaEmpregado(Empregador empregador, bool temOperador)
        {
            InitializeComponent();
            _empregador = empregador;
            _temOperador = temOperador;
            _mensagem = new Mensagem();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        private void frmPesquisaEmpregado_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            lblTxtEmpregador.Text = _empregador.RazaoSocial;
            Pesquisar();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        /// <summary>
        /// Empregados do empregador cujo nome, PIS, CPF ou matrícula contém o texto digitado
        /// (sem texto, todos).
        /// </summary>
        private void Pesquisar()
        {
            try
            {
                // The search text is upper-cased with the invariant culture, so name and matrícula
                // match regardless of case. numeros is that text passed through ApenasDigitos, and
                // the same call is applied to PIS and CPF so both sides are compared in the same
                // form.
                string texto = txtPesquisa.Text.Trim().ToUpperInvariant();
                string numeros = UIValidacoes.ApenasDigitos(texto);
                List<Empregado> encontrados = new List<Empregado>();
                foreach (Empregado empregado in new Bi.Dominio.Empregado().PesquisarEmpregadosPorEmpregador(_empregador.EmpregadorId))
                {
                    // Empty text lists every employee. A null Nome or Matricula counts as empty.
                    // The numeros.Length check is needed because Contains with an empty string is
                    // always true, which would otherwise match every PIS.
                    if (texto.Length == 0
                        || (empregado.Nome ?? "").ToUpperInvariant().Contains(texto)
                        || (empregado.Matricula ?? "").ToUpperInvariant().Contains(texto)
                        || (numeros.Length > 0 && (UIValidacoes.ApenasDigitos(empregado.Pis).Contains(numeros) || UIValidacoes.ApenasDigitos(empregado.Cpf).Contains(numeros))))
                    {
                        encontrados.Add(empregado);
                    }
                }

                // Column generation is turned off so that only the designer's columns appear, each
                // bound through its DataPropertyName.
                dgvEmpregado.AutoGenerateColumns = false;
                dgvEmpregado.DataSource = encontrados;
                lblTotal.Text = encontrados.Count + " empregado(s)";
            }
            catch (Exception ex)
            {
                // TratarErro decides whether the exception is rethrown. When it is not rethrown,
                // the grid keeps its previous rows, because the new list is bound only after the
                // loop finishes.
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
            }
        }

        private void dgvEmpregado_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row arrives as RowIndex -1, and clicks on the data columns are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != colAlterar.Index)
            {
                return;
            }
            if (!PodeEditar())
            {
                return;
            }

            // The cast holds because the grid's DataSource is a List of Empregado.
            Empregado empregado = (Empregado)dgvEmpregado.Rows[e.RowIndex].DataBoundItem;
            frmEmpregadoCadastro frm = new frmEmpregadoCadastro();
            if (frm.ShowDialog(TipoBotao.Alterar, empregado, _empregador.EmpregadorId, _empregador.RazaoSocial) == DialogResult.OK)
            {
                // The list is reloaded so that edits, including one that changes a name or number,
                // are filtered and shown again.
                Pesquisar();
            }
        }

        /// <summary>
        /// Sem operadores cadastrados todos editam; com operadores, só quem tem o privilégio de
        /// cadastro de empregados (o mesmo da lista de acesso da tela principal).
        /// </summary>
        private bool PodeEditar()
        {
            if (!_temOperador)
            {
                return true;
            }

            Principal principal = Thread.CurrentPrincipal as Principal;
            // Example: if PerfilAcesso's numeric value were 5, bit would be 32, and editing would
            // require that bit to be set in PrivilegiosCadastro. A principal that is not a
            // Principal is refused.
            long bit = 1L << (int)DominioFormularios.PerfilAcesso;
            if (principal != null && (principal.PrivilegiosCadastro & bit) == bit)
            {
                return true;
            }

            SetarMensagem(Text, Resources.msgNAO_TEM_PRIVILEGIO_EDITAR, TipoMensagem.Aviso, null);
            new frmMensagem().ShowDialog(_mensagem, this);
            return false;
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

        private void frmPesquisaEmpregado_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
