// Stands for Microsoft.Reporting.WinForms.ReportViewer: a plain control that shows a local report's data and pages.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Visualizador de relatório local: barra de ferramentas "toolStrip1" (navegação de páginas, zoom, exportar
    /// PDF, atualizar) sobre uma grade com os dados (DisplayMode.Normal) ou sobre a imagem da página como sai
    /// impressa (DisplayMode.PrintLayout). O relatório é processado quando o controle aparece e em RefreshReport.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private const float DPI_TELA = 96f;

        private readonly LocalReport _localReport = new LocalReport();
        private IReportViewerMessages _messages;
        private DisplayMode _displayMode = DisplayMode.Normal;
        /// <summary>
        /// The library's ZoomMode also has PageWidth, which this stub's enum lacks, so only
        /// whole-page and percentage zoom exist here.
        /// </summary>
        private ZoomMode _zoomMode = ZoomMode.FullPage;
        /// <summary>
        /// The library exposes the zoom level as the public ZoomPercent property; here it can
        /// change only through the zoom list, whose choices are 50, 75, 100, 150 and 200 percent.
        /// </summary>
        private int _zoomPercent = 100;
        private PaginasRelatorio _paginas;
        private int _paginaAtual = 1;
        private bool _showPageNavigationControls = true, _showZoomControl = true, _showExportButton = true, _showRefreshButton = true;

        private readonly ToolStrip toolStrip1;
        private readonly ToolStripButton btnPrimeira, btnAnterior, btnProxima, btnUltima, btnExportar, btnAtualizar;
        private readonly ToolStripLabel lblPagina;
        private readonly ToolStripComboBox cboZoom;
        /// <summary>
        /// In Normal mode the library shows the rendered report in its interactive layout; this
        /// stub shows only the raw columns and rows in this read-only grid.
        /// </summary>
        private readonly DataGridView dgvDados;
        private readonly Panel pnlPagina;
        private readonly PictureBox picPagina;

        public ReportViewer()
        {
            dgvDados = new DataGridView();
            dgvDados.Name = "dgvDados";
            dgvDados.Dock = DockStyle.Fill;
            dgvDados.ReadOnly = true;
            dgvDados.AllowUserToAddRows = false;
            dgvDados.AllowUserToDeleteRows = false;
            dgvDados.RowHeadersVisible = false;
            dgvDados.BackgroundColor = Color.White;

            picPagina = new PictureBox();
            picPagina.Name = "picPagina";
            pnlPagina = new Panel();
            pnlPagina.Name = "pnlPagina";
            pnlPagina.Dock = DockStyle.Fill;
            pnlPagina.AutoScroll = true;
            pnlPagina.BackColor = Color.Gray;
            pnlPagina.Visible = false;
            pnlPagina.Controls.Add(picPagina);

            btnPrimeira = Botao("btnPrimeira", "|<", delegate { IrPara(1); });
            btnAnterior = Botao("btnAnterior", "<", delegate { IrPara(_paginaAtual - 1); });
            lblPagina = new ToolStripLabel();
            lblPagina.Name = "lblPagina";
            btnProxima = Botao("btnProxima", ">", delegate { IrPara(_paginaAtual + 1); });
            btnUltima = Botao("btnUltima", ">|", delegate { IrPara(TotalPaginas); });

            cboZoom = new ToolStripComboBox();
            cboZoom.Name = "cboZoom";
            cboZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            cboZoom.Items.AddRange(new object[] { string.Empty, "50%", "75%", "100%", "150%", "200%" });
            cboZoom.SelectedIndexChanged += delegate { ZoomEscolhido(); };

            btnExportar = Botao("btnExportar", "Exportar", delegate { Exportar(); });
            btnAtualizar = Botao("btnAtualizar", "Atualizar", delegate { RefreshReport(); });

            toolStrip1 = new ToolStrip();
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Dock = DockStyle.Top;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                btnPrimeira, btnAnterior, lblPagina, btnProxima, btnUltima, new ToolStripSeparator(),
                cboZoom, new ToolStripSeparator(), btnExportar, btnAtualizar });

            Controls.Add(dgvDados);
            Controls.Add(pnlPagina);
            Controls.Add(toolStrip1);

            AplicarTextos();
            AtualizarBarra();
        }

        private static ToolStripButton Botao(string nome, string texto, EventHandler clique)
        {
            ToolStripButton botao = new ToolStripButton(texto);
            botao.Name = nome;
            botao.DisplayStyle = ToolStripItemDisplayStyle.Text;
            botao.Click += clique;
            return botao;
        }

        #region Propriedades

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        public IReportViewerMessages Messages
        {
            get { return _messages; }
            set
            {
                _messages = value;
                AplicarTextos();
                AtualizarBarra();
            }
        }

        public ZoomMode ZoomMode
        {
            get { return _zoomMode; }
            set
            {
                _zoomMode = value;
                AtualizarBarra();
                MostrarPagina();
            }
        }

        public bool ShowPageNavigationControls
        {
            get { return _showPageNavigationControls; }
            set
            {
                _showPageNavigationControls = value;
                btnPrimeira.Visible = btnAnterior.Visible = lblPagina.Visible = btnProxima.Visible = btnUltima.Visible = value;
            }
        }

        public bool ShowZoomControl
        {
            get { return _showZoomControl; }
            set { _showZoomControl = cboZoom.Visible = value; }
        }

        public bool ShowExportButton
        {
            get { return _showExportButton; }
            set { _showExportButton = btnExportar.Visible = value; }
        }

        public bool ShowRefreshButton
        {
            get { return _showRefreshButton; }
            set { _showRefreshButton = btnAtualizar.Visible = value; }
        }

        // O visualizador não tem estas partes (voltar, mapa do documento, busca, parâmetros, credenciais,
        // impressão, progresso, parar, menu de contexto): as opções só guardam o que foi pedido.
        public bool ShowBackButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowCredentialPrompts { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowParameterPrompts { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowProgress { get; set; }
        public bool ShowPromptAreaButton { get; set; }
        public bool ShowStopButton { get; set; }

        #endregion

        #region Métodos

        public void SetDisplayMode(DisplayMode mode)
        {
            _displayMode = mode;
            dgvDados.Visible = mode == DisplayMode.Normal;
            pnlPagina.Visible = mode == DisplayMode.PrintLayout;
            MostrarPagina();
        }

        /// <summary>Processa o relatório de novo com os dados atuais das fontes de dados.</summary>
        public void RefreshReport()
        {
            _paginas = PaginasRelatorio.Ler(_localReport);
            _paginaAtual = Math.Min(_paginaAtual, _paginas.TotalPaginas);
            PreencherGrade();
            AtualizarBarra();
            MostrarPagina();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_paginas == null)
                RefreshReport();
        }

        private int TotalPaginas
        {
            get { return _paginas == null ? 1 : _paginas.TotalPaginas; }
        }

        private void PreencherGrade()
        {
            dgvDados.Rows.Clear();
            dgvDados.Columns.Clear();
            foreach (string coluna in _paginas.Colunas)
                dgvDados.Columns.Add(coluna, coluna);
            foreach (string[] linha in _paginas.Linhas)
                dgvDados.Rows.Add(linha);
        }

        private void IrPara(int pagina)
        {
            _paginaAtual = Math.Max(1, Math.Min(pagina, TotalPaginas));
            AtualizarBarra();
            MostrarPagina();
        }

        /// <summary>Na grade leva à primeira linha da página; no layout de impressão desenha a página no zoom.</summary>
        private void MostrarPagina()
        {
            if (_paginas == null)
                return;

            if (_displayMode == DisplayMode.Normal)
            {
                float tamanho = Font.Size * (_zoomMode == ZoomMode.Percent ? _zoomPercent / 100f : 1f);
                if (dgvDados.Font.Size != tamanho)
                    dgvDados.Font = new Font(Font.FontFamily, tamanho);
                dgvDados.AutoSizeColumnsMode = _zoomMode == ZoomMode.FullPage ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.AllCells;

                int linha = (_paginaAtual - 1) * PaginasRelatorio.LINHAS_POR_PAGINA;
                if (linha < dgvDados.Rows.Count && dgvDados.Columns.Count > 0)
                {
                    dgvDados.CurrentCell = dgvDados.Rows[linha].Cells[0];
                    dgvDados.FirstDisplayedScrollingRowIndex = linha;
                }
                return;
            }

            Image anterior = picPagina.Image;
            ConfiguracaoPagina config = ConfiguracaoPagina.Ler(null);
            if (_zoomMode == ZoomMode.FullPage)
            {
                picPagina.Image = RenderizadorRelatorio.DesenharPagina(_paginas, _paginaAtual, config, DPI_TELA);
                picPagina.SizeMode = PictureBoxSizeMode.Zoom;
                picPagina.Dock = DockStyle.Fill;
            }
            else
            {
                picPagina.Image = RenderizadorRelatorio.DesenharPagina(_paginas, _paginaAtual, config, DPI_TELA * _zoomPercent / 100f);
                picPagina.Dock = DockStyle.None;
                picPagina.SizeMode = PictureBoxSizeMode.AutoSize;
                picPagina.Location = Point.Empty;
            }
            if (anterior != null)
                anterior.Dispose();
        }

        private void ZoomEscolhido()
        {
            if (cboZoom.SelectedIndex < 0)
                return;

            if (cboZoom.SelectedIndex == 0)
            {
                _zoomMode = ZoomMode.FullPage;
            }
            else
            {
                _zoomMode = ZoomMode.Percent;
                _zoomPercent = int.Parse(((string)cboZoom.SelectedItem).TrimEnd('%'));
            }
            MostrarPagina();
        }

        /// <summary>
        /// Only PDF export is offered, whereas the library's export menu also lists other formats
        /// such as Excel and Word.
        /// </summary>
        private void Exportar()
        {
            using (SaveFileDialog dialogo = new SaveFileDialog())
            {
                dialogo.Filter = "PDF (*.pdf)|*.pdf";
                dialogo.FileName = _localReport.DisplayName;
                if (dialogo.ShowDialog(this) != DialogResult.OK)
                    return;

                try
                {
                    string mime, encoding, extensao;
                    string[] streams;
                    Warning[] avisos;
                    byte[] pdf = _localReport.Render("PDF", null, out mime, out encoding, out extensao, out streams, out avisos);
                    File.WriteAllBytes(dialogo.FileName, pdf);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Texto(null, "Exportar"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private string Texto(Func<IReportViewerMessages, string> texto, string padrao)
        {
            string valor = _messages != null && texto != null ? texto(_messages) : null;
            return string.IsNullOrEmpty(valor) ? padrao : valor;
        }

        private void AplicarTextos()
        {
            btnPrimeira.ToolTipText = Texto(m => m.FirstPageButtonToolTip, "Primeira página");
            btnAnterior.ToolTipText = Texto(m => m.PreviousPageButtonToolTip, "Página anterior");
            btnProxima.ToolTipText = Texto(m => m.NextPageButtonToolTip, "Próxima página");
            btnUltima.ToolTipText = Texto(m => m.LastPageButtonToolTip, "Última página");
            cboZoom.ToolTipText = Texto(m => m.ZoomControlToolTip, "Zoom");
            cboZoom.Items[0] = Texto(m => m.ZoomToWholePage, "Página inteira");
            btnExportar.ToolTipText = Texto(m => m.ExportButtonToolTip, "Exportar para PDF");
            btnAtualizar.ToolTipText = Texto(m => m.RefreshButtonToolTip, "Atualizar");
        }

        private void AtualizarBarra()
        {
            lblPagina.Text = string.Format("{0} {1} {2}", _paginaAtual, Texto(m => m.PageOf, "de"), TotalPaginas);
            btnPrimeira.Enabled = btnAnterior.Enabled = _paginaAtual > 1;
            btnProxima.Enabled = btnUltima.Enabled = _paginaAtual < TotalPaginas;

            int indice = _zoomMode == ZoomMode.FullPage ? 0 : cboZoom.Items.IndexOf(_zoomPercent + "%");
            if (cboZoom.SelectedIndex != indice)
                cboZoom.SelectedIndex = indice;
        }

        #endregion
    }
}
