/*
 * Fills the combo with the employers, plus an all entry when there are two or more, and on
 * Visualizar builds one report row per employee and shows the rows in the modal viewer.
 * MontarRelatorio tells the all entry from an employer by its type, so the combo mixes a string
 * with Empregador objects. Errors in loading and building go through frmMensagem.TratarErro, which
 * decides whether to rethrow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Relatório de empregados: escolhe o empregador (ou todos) e abre o visualizador de
    /// relatórios com os empregados dele.
    /// </summary>
    public partial class frmSelRelatoriosEmpregados : Form
    {
        /// <summary>
        /// Stored in the combo as a plain string, never as an Empregador, which is how
        /// MontarRelatorio recognises it.
        /// </summary>
        private const string TODOS = "Todos os empregadores";
        private Mensagem _mensagem;

        public frmSelRelatoriosEmpregados()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        private void frmSelRelatoriosEmpregados_Load(object sender, EventArgs e)
        {
            _mensagem = new Mensagem();
            Interface.RecuperarLayout(this);
            try
            {
                foreach (Empregador empregador in new Bi.Dominio.Empregador().PesquisarEmpregadores(CommandType.Text))
                {
                    cboEmpregador.Items.Add(empregador);
                }
                // With one employer the all entry would equal that one, so it is added only from
                // two on; with 3 employers the combo holds 4 items and index 0 is this entry.
                if (cboEmpregador.Items.Count > 1)
                {
                    cboEmpregador.Items.Insert(0, TODOS);
                }
                // With no employers nothing is selected, and Visualizar then shows the
                // register-an-employer warning.
                if (cboEmpregador.Items.Count > 0)
                {
                    cboEmpregador.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // A true result rethrows; otherwise the form stays open with whatever was added
                // before the failure.
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
            }
        }

        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            // Null when Load found no employers or failed before selecting one.
            if (cboEmpregador.SelectedItem == null)
            {
                SetarMensagem(Text, Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR, TipoMensagem.Aviso, null);
                new frmMensagem().ShowDialog(_mensagem, this);
                return;
            }

            List<RelatorioEmpregados> linhas;
            try
            {
                linhas = MontarRelatorio();
            }
            catch (Exception ex)
            {
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
                // No viewer opens after a failure.
                return;
            }

            frmVizualizadorRelatorios visualizador = new frmVizualizadorRelatorios();
            visualizador.ShowDialog(linhas);
        }

        /// <summary>
        /// Uma linha por empregado do empregador escolhido (ou de cada empregador, em "todos"),
        /// na ordem do cadastro.
        /// </summary>
        private List<RelatorioEmpregados> MontarRelatorio()
        {
            List<Empregador> empregadores = new List<Empregador>();
            // The all entry is the only item that is not an Empregador, so any other selection
            // reports just that employer.
            if (cboEmpregador.SelectedItem is Empregador)
            {
                empregadores.Add((Empregador)cboEmpregador.SelectedItem);
            }
            else
            {
                // Walks the combo in its order and skips the string, so the rows come grouped by
                // employer.
                foreach (object item in cboEmpregador.Items)
                {
                    if (item is Empregador)
                        empregadores.Add((Empregador)item);
                }
            }

            List<RelatorioEmpregados> linhas = new List<RelatorioEmpregados>();
            Bi.Dominio.Empregado empregadoDom = new Bi.Dominio.Empregado();
            foreach (Empregador empregador in empregadores)
            {
                // One query per employer; an employer with no employees adds no rows.
                foreach (Empregado empregado in empregadoDom.PesquisarEmpregadosPorEmpregador(empregador.EmpregadorId))
                {
                    RelatorioEmpregados linha = new RelatorioEmpregados();
                    linha.RazaoSocial = empregador.RazaoSocial;
                    linha.Nome = empregado.Nome;
                    linha.Pis = empregado.Pis;
                    linha.Cpf = empregado.Cpf;
                    linha.Matricula = empregado.Matricula;
                    linha.Cartao = empregado.Cartao;
                    linhas.Add(linha);
                }
            }
            return linhas;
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

        private void frmSelRelatoriosEmpregados_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview lets F1 reach this handler even when a child control has focus.
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
