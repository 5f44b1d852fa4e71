/*
 * Loads biometric templates from an external .mdb database and imports the ones the user ticks,
 * tagged with a chosen employer. On load, the form fills the employer combo and subscribes to
 * TemplateBio's import notification. Localizar stores the database path in _caminhoDB, and
 * Carregar reads templates from that path into lstTemplatesBD and binds them to the grid. Importar
 * matches the ticked rows back to that list and passes them to TemplateBio.InserirTemplatesBIO.
 * Each notification raised during the import updates that row's status and the counter label. A
 * path must be chosen before Carregar, and changing the product clears both the path and the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.Framework.EnvioComunicacao;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Entidade.Constantes;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.Framework.Seguranca;
using System.Data.OleDb;
using NITGEN.SDK.NBioBSP;
using BrimeNo.GerenciadorRep.Bi.Entidade.ClasseEventBio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmImportacaoDigitais : Form
    {
        /// <summary>
        /// Rebuilt by SetarMensagem right before each frmMensagem dialog is shown, so it only ever
        /// holds the latest message.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Empty means no database has been chosen, and Carregar refuses to load in that case; it
        /// is reset whenever the product changes.
        /// </summary>
        private String _caminhoDB = string.Empty;
        /// <summary>
        /// Taken by casting the cboProduto index, so the PRODUTO values must line up with the combo
        /// item order (0 and 1).
        /// </summary>
        private PRODUTO _tipoProduto;
        /// <summary>
        /// The grid's data source, and the list Importar searches to turn ticked rows back into
        /// template objects.
        /// </summary>
        List<TemplatesBio> lstTemplatesBD;
        /// <summary>
        /// Reset at the start of each import and incremented once per notification, whether that
        /// template succeeded or failed.
        /// </summary>
        int quantidadeDigitaisImportadas = 0;

        /// <summary>
        /// Set by ShowDialog(Empregador) and used only on load to preselect that employer in the
        /// combo; null leaves the first employer selected.
        /// </summary>
        private Empregador _empregador;

        public frmImportacaoDigitais()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the employer before showing the form modally and returns OK whatever way the form
        /// was closed.
        /// </summary>
        public DialogResult ShowDialog(Empregador Empregador)
        {
            _empregador = Empregador;
            base.ShowDialog();
            return DialogResult.OK;
        }

        /// <summary>
        /// Lists the employers from PesquisarEmpregadoresComAssociados as Empregador objects and
        /// selects the first, so SelectedItem is set whenever at least one employer exists.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            Bi.Dominio.Empregador empregador = new Bi.Dominio.Empregador();
            SortableBindingList<Empregador> lstEmpregador = empregador.PesquisarEmpregadoresComAssociados(CommandType.Text);

            cboMainEmpregador.Items.Clear();

            foreach (Empregador emp in lstEmpregador)
            {
                cboMainEmpregador.Items.Add(emp);
            }

            if (cboMainEmpregador.Items.Count > 0)
            {
                cboMainEmpregador.SelectedIndex = 0;
            }
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem = new Mensagem();
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// The combo must be filled before the preselection loop runs; setting cboProduto to 0
        /// raises SelectedIndexChanged when the index actually changes, which sets _tipoProduto and
        /// the grid's group title.
        /// </summary>
        private void frmImportacaoDigitais_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            CarregarComboEmpregador();

            if (_empregador != null)
            {
                // Matches by EmpregadorId rather than by reference, because the combo holds fresh
                // objects from the query.
                foreach (Empregador emp in cboMainEmpregador.Items)
                {
                    if (emp.EmpregadorId == _empregador.EmpregadorId)
                    {
                        cboMainEmpregador.SelectedItem = emp;
                        break;
                    }
                }
            }

            cboProduto.SelectedIndex = 0;

            lblCaminhoVal.Text = string.Empty;
            lblQtdImportadasTXT.Text = string.Empty;

            // Progress during InserirTemplatesBIO reaches the grid only through this handler.
            TemplateBio.OnNotificarImportacaoTemplate += new EventHandler<Framework.Core.EventArgsCustomizados.NotificarImportacaoTemplate>(TemplateBio_OnNotificarImportacaoTemplate);
        }

        private void btnLocalizarBase_Click(object sender, EventArgs e)
        {
            // Turned off so the preset default folder does not have to exist on this machine.
            ofDialog.CheckPathExists = false;
            lblQtdImportadas.Visible = false;
            lblQtdImportadasTXT.Text = string.Empty;

            // Presets the usual folder and file name for the selected product; any other value
            // keeps whatever the dialog held before.
            switch (_tipoProduto)
            {
                case PRODUTO.GI5:
                    ofDialog.InitialDirectory = "C:\\Arquivos de programas\\Gerenciador de Inners 5";
                    ofDialog.FileName = "INNER5.mdb";
                    break;
                case PRODUTO.GINNER_PRO:
                    ofDialog.InitialDirectory = "C:\\BRIMENO\\Gerenciador Inner Pro\\mdb_inner";
                    ofDialog.FileName = "InnerPro.mdb";
                    break;
                default:
                    break;
            }

            // Cancelling keeps the previous path and label.
            if (ofDialog.ShowDialog() == DialogResult.OK)
            {
                _caminhoDB = ofDialog.FileName;
                lblCaminhoVal.Text = _caminhoDB;
            }
        }

        private void grbFiltro_Enter(object sender, EventArgs e)
        {

        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            lblQtdImportadas.Visible = false;
            lblQtdImportadasTXT.Text = string.Empty;

            if (_caminhoDB == string.Empty)
            {
                String msg = Resources.msgAVISO_IMPORTACAO_TEMPLATES_SELECIONE_CAMINHO;
                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                mensagem.ShowDialog(_mensagem, this);
                return;
            }

            // Re-reads the product so the loader receives the current combo choice.
            _tipoProduto = (PRODUTO)this.cboProduto.SelectedIndex;
            lstTemplatesBD = TemplateBio.RecuperarTemplatesBIO(_caminhoDB, _tipoProduto);

            // Null signals a failed read; an empty list is still bound, leaving an empty grid.
            if (lstTemplatesBD == null)
            {
                String msg = Resources.msgAVISO_IMPORTACAO_TEMPLATES_NAO_FOI_POSSIVEL_CARREGAR;
                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                mensagem.ShowDialog(_mensagem, this);
                return;
            }

            dgvDigBaseProduto.AutoGenerateColumns = false;
            dgvDigBaseProduto.DataSource = lstTemplatesBD;

            // Stamps every template with the employer selected now; choosing another employer
            // later does not change these until Carregar runs again.
            foreach (TemplatesBio tmp in lstTemplatesBD)
            {
                tmp.EmpregadorID = ((Empregador)cboMainEmpregador.SelectedItem).EmpregadorId;
            }

            // formatoStr is unbound, so its text is filled from the hidden colFormato, which holds
            // the numeric TipoTemplate. For example, a value equal to (int)FIM_LIGHT shows "FIM
            // Light", and any other value leaves the cell blank.
            foreach (DataGridViewRow row in dgvDigBaseProduto.Rows)
            {
                if (row.Cells["colFormato"].Value.ToString() == ((int)TipoTemplate.FIM_LIGHT).ToString())
                {
                    row.Cells["formatoStr"].Value = "FIM Light";
                }
                else if (row.Cells["colFormato"].Value.ToString() == ((int)TipoTemplate.FIM_1000).ToString())
                {
                    row.Cells["formatoStr"].Value = "FIM 1000 4000";
                }
            }
        }

        /// <summary>
        /// A different product means a different database layout, so the grid, path and counter are
        /// all cleared.
        /// </summary>
        private void cboProduto_SelectedIndexChanged(object sender, EventArgs e)
        {
            _tipoProduto = (PRODUTO)this.cboProduto.SelectedIndex;

            this.gbrBaseProduto.Text = this.cboProduto.Items[this.cboProduto.SelectedIndex].ToString();
            this.dgvDigBaseProduto.DataSource = null;
            this._caminhoDB = string.Empty;
            this.lblCaminhoVal.Text = string.Empty;

            this.lblQtdImportadas.Visible = false;
            this.lblQtdImportadasTXT.Text = string.Empty;
        }

        private void selecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvDigBaseProduto.Rows.Count > 0)
            {
                SelecionarTodos();
            }
        }

        /// <summary>
        /// Column 0 is checkSelecao. Calling RefreshEdit after each change makes a checkbox
        /// currently in edit mode show the new value instead of its stale edit state.
        /// </summary>
        private void SelecionarTodos()
        {
            int qtdeLinhas = 0;
            dgvDigBaseProduto.Focus();
            qtdeLinhas = dgvDigBaseProduto.Rows.Count;

            for (int i = 0; i < qtdeLinhas; i++)
            {
                DataGridViewCell cell = dgvDigBaseProduto.Rows[i].Cells[0];
                DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)cell;
                checkCell.Value = true;
                dgvDigBaseProduto.RefreshEdit();
            }

            dgvDigBaseProduto.Refresh();
        }

        private void DeselecionarTodos()
        {
            int qtdeLinhas = 0;
            dgvDigBaseProduto.Focus();
            qtdeLinhas = dgvDigBaseProduto.Rows.Count;

            for (int i = 0; i < qtdeLinhas; i++)
            {
                DataGridViewCell cell = dgvDigBaseProduto.Rows[i].Cells[0];
                DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)cell;
                checkCell.Value = false;
                dgvDigBaseProduto.RefreshEdit();
            }

            dgvDigBaseProduto.Refresh();
        }

        /// <summary>
        /// Treats a never-touched (null) cell as unchecked, so null becomes true, true becomes
        /// false and false becomes true.
        /// </summary>
        private void InvertirSelecao()
        {
            int qtdeLinhas = 0;
            dgvDigBaseProduto.Focus();
            qtdeLinhas = dgvDigBaseProduto.Rows.Count;

            for (int i = 0; i < qtdeLinhas; i++)
            {
                DataGridViewCell cell = dgvDigBaseProduto.Rows[i].Cells[0];
                DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)cell;
                checkCell.Value = !((checkCell.Value != null) && ((bool)checkCell.Value));
                dgvDigBaseProduto.RefreshEdit();
            }

            dgvDigBaseProduto.Refresh();
        }

        private void deselecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DeselecionarTodos();
        }

        private void invertirSeleçãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InvertirSelecao();
        }

        /// <summary>
        /// With no rows loaded there is nothing to import, so an error message is shown instead.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            if (this.dgvDigBaseProduto.RowCount > 0)
            {
                // The buttons are disabled so the grid and lstTemplatesBD cannot be reloaded or
                // re-imported while the import runs; they are re-enabled after the final message.
                this.btnImportar.Enabled = false;
                this.btnCarregar.Enabled = false;
                this.btnLocalizarBase.Enabled = false;

                quantidadeDigitaisImportadas = 0;

                // Clears earlier statuses so only this run's results are visible.
                foreach (DataGridViewRow row in dgvDigBaseProduto.Rows)
                {
                    row.Cells["status"].Value = string.Empty;
                    row.Cells["status"].Style.BackColor = row.Cells[0].Style.BackColor;
                }

                List<TemplatesBio> lstTemplatesBDAux = new List<TemplatesBio>();

                // A checkbox that was never toggled holds null, which counts as unticked. Both the
                // id and the format are compared, so two templates sharing an IdBiometrico but
                // differing in TipoTemplate stay distinct.
                foreach (DataGridViewRow row in dgvDigBaseProduto.Rows)
                {
                    if ((row.Cells["checkSelecao"].Value != null) && ((bool)row.Cells["checkSelecao"].Value))
                    {
                        foreach (TemplatesBio bio in lstTemplatesBD)
                        {
                            if (bio.IdBiometrico.ToString() == row.Cells["colId"].Value.ToString())
                            {
                                if (bio.TipoTemplate.ToString() == row.Cells["colFormato"].Value.ToString())
                                {
                                    lstTemplatesBDAux.Add(bio);
                                    break;
                                }
                            }
                        }
                    }
                }

                // Results come back row by row through TemplateBio_OnNotificarImportacaoTemplate;
                // the finished message is shown even when nothing was ticked.
                TemplateBio.InserirTemplatesBIO(lstTemplatesBDAux);

                String msg = Resources.msgAVISO_IMPORTACAO_TEMPLATES_PROCESSO_FINALIZADO;
                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Concluido, null);
                mensagem.ShowDialog(_mensagem, this);

                this.btnImportar.Enabled = true;
                this.btnCarregar.Enabled = true;
                this.btnLocalizarBase.Enabled = true;
            }
            else
            {
                String msg = Resources.msgAVISO_IMPORTACAO_TEMPLATES_NAO_FOI_POSSIVEL_CARREGAR;
                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, null);
                mensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Finds the row with the same id and format as the notification and marks it green or red.
        /// Rows whose colId is null are skipped.
        /// </summary>
        private void TemplateBio_OnNotificarImportacaoTemplate(object sender, Framework.Core.EventArgsCustomizados.NotificarImportacaoTemplate e)
        {
            foreach (DataGridViewRow row in dgvDigBaseProduto.Rows)
            {
                if (row.Cells["colId"].Value != null)
                {
                    if (row.Cells["colId"].Value.ToString() == e.IdBiometrico)
                    {
                        if (row.Cells["colFormato"].Value.ToString() == e.TipoTemplate.ToString())
                        {
                            if (e.ImportacaoOk)
                            {
                                row.Cells["status"].Value = "Digital importada";
                                row.Cells["status"].Style.BackColor = Color.Green;
                            }
                            else
                            {
                                row.Cells["status"].Value = "Digital não importada";
                                row.Cells["status"].Style.BackColor = Color.Red;
                            }
                        }
                    }
                }
            }

            // Counts each notification, including failures and ones that match no row, so the
            // label shows templates processed rather than templates imported.
            quantidadeDigitaisImportadas++;

            this.lblQtdImportadas.Visible = true;
            this.lblQtdImportadasTXT.Visible = true;
            this.lblQtdImportadasTXT.Text = this.quantidadeDigitaisImportadas.ToString();

            // Forces an immediate repaint so each status and the count appear as notifications
            // arrive.
            this.Refresh();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// F1 opens help, but only when this button has focus.
        /// </summary>
        private void btnImportar_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
    }
}
