/*
 * Lets the user pick an employer, a source product and a biometric type, locate that product's
 * .mdb database, load its fingerprint templates into a checkbox grid and import the checked ones.
 * Loading is delegated to frmProgresso, whose lstTemplatesBD becomes the grid's data source;
 * importing passes the checked items to TemplateBio.InserirTemplatesBIO. That call reports each
 * template through the static OnNotificarImportacaoTemplate event, which this form subscribes to
 * on Load and unsubscribes from on FormClosed. The handler writes a per-row status and a running
 * count. Changing the product or biometric type clears the grid, so templates must be reloaded
 * before importing under the new choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Threading;
using NITGEN.SDK.NBioBSP;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmImportacaoDigitais : Form
    {
        /// <summary>
        /// Rebuilt by SetarMensagem before each message and then handed to frmMensagem.ShowDialog.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Empty means no database has been chosen; btnCarregar_Click refuses to load in that
        /// state, and a product change resets it.
        /// </summary>
        private string _caminhoDB = string.Empty;
        /// <summary>
        /// Set from cboProduto's index, so the combo's item order must match the numeric values of
        /// PRODUTO.
        /// </summary>
        private Bi.Entidade.Constantes.PRODUTO _tipoProduto;
        private List<BrimeNo.GerenciadorRep.Bi.Entidade.TemplatesBio> lstTemplatesBD;
        /// <summary>
        /// Counts import notifications received, successful or not, for the lblQtdImportadasTXT
        /// label.
        /// </summary>
        private int quantidadeDigitaisImportadas = 0;
        /// <summary>
        /// Employer passed to ShowDialog(Empregador); Load preselects the combo item with the same
        /// EmpregadorId.
        /// </summary>
        private BrimeNo.GerenciadorRep.Bi.Entidade.Empregador _empregador = null;
        /// <summary>
        /// Set by btnSair_Click so the formatting loop in btnCarregar_Click, which pumps messages
        /// with DoEvents, stops once the form is closing.
        /// </summary>
        private bool fecharTela = false;
        /// <summary>
        /// Row index where the notification handler starts searching; reset to 0 before each
        /// import.
        /// </summary>
        private int posicaoInicialGrid = 0;

        public frmImportacaoDigitais()
        {
            this.InitializeComponent();
            // The form icon is only kept when the EQUIPAMENTO_BRIMENO registry flag is set.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null;

        }

        /// <summary>
        /// Shows the form modally with an employer to preselect; the result is OK whatever the user
        /// did.
        /// </summary>
        public DialogResult ShowDialog(BrimeNo.GerenciadorRep.Bi.Entidade.Empregador Empregador)
        {
            this._empregador = Empregador;
            this.ShowDialog();
            return System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Replaces the employer list with the one from the domain layer and selects the first
        /// entry if there is one, leaving no selection when the list is empty.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.Empregador> listaEmpregador;
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregador dominioEmpregador = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();
            listaEmpregador = dominioEmpregador.PesquisarEmpregadores();
            this.cboMainEmpregador.Items.Clear();

            foreach (var item in listaEmpregador)
            {
                this.cboMainEmpregador.Items.Add(item);
            }
            if (this.cboMainEmpregador.Items.Count > 0)
            {
                this.cboMainEmpregador.SelectedIndex = 0;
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
        /// Setting cboProduto and cboBiometria to index 0 fires their SelectedIndexChanged
        /// handlers, which set _tipoProduto and clear the path label and grid before the labels are
        /// blanked here.
        /// </summary>
        private void frmImportacaoDigitais_Load(object sender, System.EventArgs e)
        {
            BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Interface.RecuperarLayout(this);
            CarregarComboEmpregador();

            if (this._empregador != null)
            {
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador item in this.cboMainEmpregador.Items)
                {
                    if (item.EmpregadorId == this._empregador.EmpregadorId)
                    {
                        this.cboMainEmpregador.SelectedItem = item;
                        break;
                    }
                }

            }

            this.cboProduto.SelectedIndex = 0;
            this.cboBiometria.SelectedIndex = 0;
            this.lblCaminhoVal.Text = string.Empty;
            this.lblQtdImportadasTXT.Text = String.Empty;
            // TemplateBio's event is static, so the subscription outlives this form unless
            // removed; the FormClosed lambda removes it so later imports elsewhere do not call
            // into a closed form.
            BrimeNo.GerenciadorRep.Bi.Dominio.TemplateBio.OnNotificarImportacaoTemplate += new EventHandler<Framework.Core.EventArgsCustomizados.NotificarImportacaoTemplate>(TemplateBio_OnNotificarImportacaoTemplate);
            this.FormClosed += (s, a) => BrimeNo.GerenciadorRep.Bi.Dominio.TemplateBio.OnNotificarImportacaoTemplate -= new EventHandler<Framework.Core.EventArgsCustomizados.NotificarImportacaoTemplate>(TemplateBio_OnNotificarImportacaoTemplate);
        }

        /// <summary>
        /// Presets the open dialog's folder and file name for the selected product; any other
        /// product leaves the dialog's previous values.
        /// </summary>
        private void btnLocalizarBase_Click(object sender, System.EventArgs e)
        {
            this.ofDialog.CheckPathExists = false;
            this.lblQtdImportadas.Visible = false;
            this.lblQtdImportadasTXT.Text = String.Empty;
            
            try
            {
                switch (this._tipoProduto)
                {
                    case Bi.Entidade.Constantes.PRODUTO.INNER_50:
                        {
                            this.ofDialog.InitialDirectory = @"C:\Arquivos de programas\Gerenciador de Inners 5";
                            this.ofDialog.FileName = "INNER5.mdb";
                        } break;
                    case Bi.Entidade.Constantes.PRODUTO.INNER_10:
                        {
                            this.ofDialog.InitialDirectory = @"C:\BRIMENO\Gerenciador Inner Pro\mdb_inner";
                            this.ofDialog.FileName = "InnerPro.mdb";
                        } break;
                    default:
                        break;
                }
            }
            catch (System.Exception)
            {
            }

            // The chosen path is only stored on OK; cancelling keeps any earlier path.
            if (this.ofDialog.ShowDialog() == DialogResult.OK)
            {
                this._caminhoDB = this.ofDialog.FileName;
                this.lblCaminhoVal.Text = this._caminhoDB;
            }
        }

        private void grbFiltro_Enter(object sender, System.EventArgs e)
        {

        }

        private void btnCarregar_Click(object sender, System.EventArgs e)
        {
            this.lblQtdImportadas.Visible = false;
            this.lblQtdImportadasTXT.Text = String.Empty;
            
            if (this._caminhoDB == String.Empty)
            {
                string tituloMensagem = Properties.Resources.msgAVISO_IMPORTACAO_TEMPLATES_SELECIONE_CAMINHO;
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                frmMensagem frmMensagem = new frmMensagem();
                frmMensagem.ShowDialog(this._mensagem, this);
                return;
            }

            // Re-reads the product from the combo so the value sent to frmProgresso matches what
            // is on screen.
            _tipoProduto = (Bi.Entidade.Constantes.PRODUTO)this.cboProduto.SelectedIndex;
            // The selected item is cast to Empregador; the fourth argument is the biometric index
            // (0 for LFD, 1 for LC).
            FormsEnhanced.frmProgresso frm = new FormsEnhanced.frmProgresso(this._caminhoDB, _tipoProduto, ((BrimeNo.GerenciadorRep.Bi.Entidade.Empregador)this.cboMainEmpregador.SelectedItem).EmpregadorId, this.cboBiometria.SelectedIndex);
            frm.ShowDialog();
            // frmProgresso leaves this null when loading fails, which is handled just below.
            this.lstTemplatesBD = frm.lstTemplatesBD;
            
            if (this.lstTemplatesBD == null)
            {
                string tituloMensagem = Properties.Resources.msgAVISO_IMPORTACAO_TEMPLATES_NAO_FOI_POSSIVEL_CARREGAR;
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                frmMensagem frmMensagem = new frmMensagem();
                frmMensagem.ShowDialog(this._mensagem, this);
                return;
            }

            // Columns come only from the designer; each uses its DataPropertyName to bind to a
            // TemplatesBio property.
            this.dgvDigBaseProduto.AutoGenerateColumns = false;
            this.dgvDigBaseProduto.DataSource = this.lstTemplatesBD;

            // Fills the unbound formatoStr column from the hidden colFormato code: "1" becomes FIM
            // Light, "2" Módulo LFD, "4" Módulo LC, and any other code leaves the cell blank.
            foreach (DataGridViewRow rowGridDigital in this.dgvDigBaseProduto.Rows)
            {
                if (this.fecharTela)
                {
                    break;
                }

                if (rowGridDigital.Cells["colFormato"].Value.ToString() == "1")
                {
                    rowGridDigital.Cells["formatoStr"].Value = "FIM Light";
                }
                else if (rowGridDigital.Cells["colFormato"].Value.ToString() == "2")
                {
                    rowGridDigital.Cells["formatoStr"].Value = "Módulo LFD";
                }
                else if (rowGridDigital.Cells["colFormato"].Value.ToString() == "4") 
                {
                    rowGridDigital.Cells["formatoStr"].Value = "Módulo LC";
                }
                // The short sleep and DoEvents keep the form responsive while long lists are
                // formatted, which is also why fecharTela is checked each pass.
                Thread.Sleep(2);
                System.Windows.Forms.Application.DoEvents();
            }
        }
        /// <summary>
        /// A product change makes the loaded path and grid invalid, so both are cleared along with
        /// the import count.
        /// </summary>
        private void cboProduto_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._tipoProduto = (Bi.Entidade.Constantes.PRODUTO)this.cboProduto.SelectedIndex;
            this.gbrBaseProduto.Text = this.cboProduto.Items[this.cboProduto.SelectedIndex].ToString();
            this.dgvDigBaseProduto.DataSource = null;
            this._caminhoDB = string.Empty;
            this.lblCaminhoVal.Text = String.Empty;
            this.lblQtdImportadas.Visible = false;
            this.lblQtdImportadasTXT.Text = String.Empty;
            // For the second product the biometric type is fixed to index 0 (LFD) and the combo is
            // locked; setting it also fires cboBiometria's handler, clearing the grid again.
            if (this.cboProduto.SelectedIndex == 1)
            {
                this.cboBiometria.SelectedIndex = 0;
                this.cboBiometria.Enabled = false;
            }
            else
            {
                this.cboBiometria.Enabled = true;
            }
        
        }

        private void selecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.dgvDigBaseProduto.Rows.Count > 0)
            {
                SelecionarTodos();
            }
        }

        /// <summary>
        /// Column 0 is the checkSelecao column bound to Selecionado, so setting its value marks the
        /// underlying TemplatesBio item that btnImportar_Click later filters on.
        /// </summary>
        private void SelecionarTodos()
        {
            int _qtRows = 0;

            this.dgvDigBaseProduto.Focus();
            _qtRows = this.dgvDigBaseProduto.Rows.Count;
            DataGridViewCell _dgCell;
            DataGridViewCheckBoxCell _dgCheckCell;

            for (int i = 0; i < _qtRows; i++)
            {
                _dgCell = this.dgvDigBaseProduto.Rows[i].Cells[0];
                _dgCheckCell = (DataGridViewCheckBoxCell)_dgCell;
                _dgCheckCell.Value = true;
                // RefreshEdit after each row makes a cell currently in edit mode show the new
                // value instead of its stale edited state.
                this.dgvDigBaseProduto.RefreshEdit();
            }
            this.dgvDigBaseProduto.Refresh();
        }

        private void DeselecionarTodos()
        {
            int _qtRows = 0;

            this.dgvDigBaseProduto.Focus();
            _qtRows = this.dgvDigBaseProduto.Rows.Count;
            DataGridViewCell _dgCell;
            DataGridViewCheckBoxCell _dgCheckCell;

            for (int i = 0; i < _qtRows; i++)
            {
                _dgCell = this.dgvDigBaseProduto.Rows[i].Cells[0];
                _dgCheckCell = (DataGridViewCheckBoxCell)_dgCell;
                _dgCheckCell.Value = false;
                this.dgvDigBaseProduto.RefreshEdit();
            }
            this.dgvDigBaseProduto.Refresh();
        }

        /// <summary>
        /// Flips each row's checkbox; the cast to bool expects every cell in column 0 to already
        /// hold a value.
        /// </summary>
        private void InvertirSelecao()
        {
            int _qtRows = 0;

            this.dgvDigBaseProduto.Focus();
            _qtRows = this.dgvDigBaseProduto.Rows.Count;
            DataGridViewCell _dgCell;
            DataGridViewCheckBoxCell _dgCheckCell;

            for (int i = 0; i < _qtRows; i++)
            {
                _dgCell = this.dgvDigBaseProduto.Rows[i].Cells[0];
                _dgCheckCell = (DataGridViewCheckBoxCell)_dgCell;
                _dgCheckCell.Value = !((bool)_dgCheckCell.Value);
                this.dgvDigBaseProduto.RefreshEdit();
            }
            this.dgvDigBaseProduto.Refresh();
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
        /// The biometric combo is disabled here in both cases: for product index 1 it is already
        /// disabled, otherwise it is set to false.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            this.cboMainEmpregador.Enabled = false;
            this.cboProduto.Enabled = false;
            this.cboBiometria.Enabled = this.cboProduto.SelectedIndex == 1 ? this.cboBiometria.Enabled : false;
            if (this.dgvDigBaseProduto.RowCount > 0)
            {
                this.btnImportar.Enabled = false;
                this.btnCarregar.Enabled = false;
                this.btnSair.Enabled = false;
                this.btnLocalizarBase.Enabled = false;
                this.quantidadeDigitaisImportadas = 0;
                this.dgvDigBaseProduto.Enabled = false;
                // Clears status text and colour from any previous import so only this run's
                // results are shown.
                foreach (DataGridViewRow rowGridStatus in this.dgvDigBaseProduto.Rows)
                {
                    rowGridStatus.Cells["status"].Value = String.Empty;
                    rowGridStatus.Cells["status"].Style.BackColor = rowGridStatus.Cells[0].Style.BackColor;
                    System.Windows.Forms.Application.DoEvents();
                }
                this.posicaoInicialGrid = 0;

                List<BrimeNo.GerenciadorRep.Bi.Entidade.TemplatesBio> registrosSelecionados = new List<BrimeNo.GerenciadorRep.Bi.Entidade.TemplatesBio>();
                // The DataSource is the List<TemplatesBio> bound in btnCarregar_Click; checked
                // rows are found through each item's Selecionado flag.
                registrosSelecionados = ((List<BrimeNo.GerenciadorRep.Bi.Entidade.TemplatesBio>)this.dgvDigBaseProduto.DataSource).FindAll(a => a.Selecionado == true);

                if (registrosSelecionados.Count <= 0)
                {
                    string tituloMensagem = Properties.Resources.msgAVISO_IMPORTACAO_TEMPLATES_SELECIONE_TEMPLATES;
                    SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Aviso, null);
                    frmMensagem frmMensagem = new frmMensagem();
                    frmMensagem.ShowDialog(this._mensagem, this);
                    this.btnImportar.Enabled = true;
                    this.btnCarregar.Enabled = true;
                    this.btnLocalizarBase.Enabled = true;
                    this.btnSair.Enabled = true;
                    this.cboMainEmpregador.Enabled = true;
                    this.cboProduto.Enabled = true;
                    this.cboBiometria.Enabled = this.cboProduto.SelectedIndex == 1 ? this.cboBiometria.Enabled : true;
                    this.dgvDigBaseProduto.Enabled = true;
                    return;
                }
                this.dgvDigBaseProduto.Enabled = true;
                // Biometric index 0 sends the templates to TemplatesNitgen, any other index to
                // TemplatesCama; progress arrives through
                // TemplateBio_OnNotificarImportacaoTemplate.
                BrimeNo.GerenciadorRep.Bi.Dominio.TemplateBio.InserirTemplatesBIO(registrosSelecionados, (this.cboBiometria.SelectedIndex == 0 ? "TemplatesNitgen" : "TemplatesCama"));
                string tituloMensagemOk = Properties.Resources.msgAVISO_IMPORTACAO_TEMPLATES_PROCESSO_FINALIZADO;
                frmMensagem frmMensagemOk = new frmMensagem();
                SetarMensagem(this.Text, tituloMensagemOk, TipoMensagem.Concluido, null);
                frmMensagemOk.ShowDialog(this._mensagem, this);
                this.btnImportar.Enabled = true;
                this.btnCarregar.Enabled = true;
                this.btnLocalizarBase.Enabled = true;
                this.btnSair.Enabled = true;
                this.cboMainEmpregador.Enabled = true;
                this.cboProduto.Enabled = true;
                // Re-enabling mirrors the lock: for product index 1 the biometric combo stays
                // disabled, otherwise it is enabled again.
                this.cboBiometria.Enabled = this.cboProduto.SelectedIndex == 1 ? this.cboBiometria.Enabled : true;
                
                return;
            }
            else
            {
                // Reached when the grid has no rows, meaning nothing was loaded; the buttons were
                // never disabled, so only the combos are restored.
                string tituloMensagem = Properties.Resources.msgAVISO_IMPORTACAO_TEMPLATES_NAO_FOI_POSSIVEL_CARREGAR;
                SetarMensagem(this.Text, tituloMensagem, TipoMensagem.Erro, null);
                frmMensagem frmMensagem = new frmMensagem();
                frmMensagem.ShowDialog(this._mensagem, this);
                this.cboMainEmpregador.Enabled = true;
                this.cboProduto.Enabled = true;
                this.cboBiometria.Enabled = this.cboProduto.SelectedIndex == 1 ? this.cboBiometria.Enabled : true;
            }
        }

        /// <summary>
        /// Searches forward from posicaoInicialGrid for the row whose hidden Id and format code
        /// both match the notification, so notifications are expected in grid order; a match
        /// earlier than the start index is never found.
        /// </summary>
        private void TemplateBio_OnNotificarImportacaoTemplate(object sender, Framework.Core.EventArgsCustomizados.NotificarImportacaoTemplate e)
        {
            for (int i = this.posicaoInicialGrid; i < this.dgvDigBaseProduto.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(2);
                if (this.dgvDigBaseProduto.Rows[i].Cells["colId"].Value != null)
                {
                    if (this.dgvDigBaseProduto.Rows[i].Cells["colId"].Value.ToString() == e.IdBiometrico)
                    {
                        if (this.dgvDigBaseProduto.Rows[i].Cells["colFormato"].Value.ToString() == e.TipoTemplate.ToString())
                        {
                            if (e.ImportacaoOk)
                            {
                                this.dgvDigBaseProduto.Rows[i].Cells["status"].Value = "Digital importada";
                                this.dgvDigBaseProduto.Rows[i].Cells["status"].Style.BackColor = Color.Green;
                            }
                            else
                            {
                                this.dgvDigBaseProduto.Rows[i].Cells["status"].Value = "Digital não importada";
                                this.dgvDigBaseProduto.Rows[i].Cells["status"].Style.BackColor = Color.Red;
                            }

                            // Keeps i rather than i + 1 as the next start, so the next search
                            // begins at the row just matched; for example, after row 5 matches,
                            // the next notification is checked against rows 5, 6 and onward.
                            this.posicaoInicialGrid = i;
                            break;
                        }

                    }
                }
            }
            // Incremented for every notification, including failures and ones with no matching
            // row; with three checked templates and one failure the label reads 3.
            this.quantidadeDigitaisImportadas++;
            this.lblQtdImportadas.Visible = true;
            this.lblQtdImportadasTXT.Visible = true;
            this.lblQtdImportadasTXT.Text = this.quantidadeDigitaisImportadas.ToString();
            this.Refresh();
        }

        /// <summary>
        /// Close runs first; fecharTela is then seen by the formatting loop in btnCarregar_Click on
        /// its next pass after DoEvents.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
            this.fecharTela = true;
        }


        /// <summary>
        /// Opens help on F1, but only while btnImportar has focus, since this handler is attached
        /// to that button alone.
        /// </summary>
        private void btnImportar_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Clears the grid because loaded templates belong to the previous biometric type and would
        /// be imported into the wrong table.
        /// </summary>
        private void cboBiometria_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.dgvDigBaseProduto.DataSource = null;
        }

    }
}
