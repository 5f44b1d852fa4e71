using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Reporting.WinForms;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    public class frmVizualizadorRelatorios : Form
    {
        private IContainer components;
        private ReportViewer rptVizualizadorRelatorio;
        private SaveFileDialog sdlSalvarArquivo;
        private PrintDialog pdlImprimir;
        private BindingSource bsReport;
        private ImageList imlImagens;

        private Mensagem _mensagem;

        private PrintDocument printDoc;
        private Stream stream;
        private int m_currentPageIndex;
        private IList<Stream> m_streams;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVizualizadorRelatorios));
            this.rptVizualizadorRelatorio = new ReportViewer();
            this.sdlSalvarArquivo = new SaveFileDialog();
            this.pdlImprimir = new PrintDialog();
            this.bsReport = new BindingSource(this.components);
            this.imlImagens = new ImageList(this.components);
            ((ISupportInitialize)(this.bsReport)).BeginInit();
            this.SuspendLayout();
            // 
            // rptVizualizadorRelatorio
            // 
            this.rptVizualizadorRelatorio.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.rptVizualizadorRelatorio.AutoSize = true;
            reportDataSource1.Name = "BrimeNo_GerenciadorRep_Bi_Entidade_Empregado";
            reportDataSource1.Value = null;
            this.rptVizualizadorRelatorio.LocalReport.DataSources.Add(reportDataSource1);
            this.rptVizualizadorRelatorio.LocalReport.ReportEmbeddedResource = "BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Relatorios.relEmpregados.rdlc";
            this.rptVizualizadorRelatorio.Location = new Point(0, 0);
            this.rptVizualizadorRelatorio.Name = "rptVizualizadorRelatorio";
            this.rptVizualizadorRelatorio.ShowBackButton = false;
            this.rptVizualizadorRelatorio.ShowContextMenu = false;
            this.rptVizualizadorRelatorio.ShowCredentialPrompts = false;
            this.rptVizualizadorRelatorio.ShowDocumentMapButton = false;
            this.rptVizualizadorRelatorio.ShowFindControls = false;
            this.rptVizualizadorRelatorio.ShowParameterPrompts = false;
            this.rptVizualizadorRelatorio.ShowPrintButton = false;
            this.rptVizualizadorRelatorio.ShowProgress = false;
            this.rptVizualizadorRelatorio.ShowPromptAreaButton = false;
            this.rptVizualizadorRelatorio.ShowRefreshButton = false;
            this.rptVizualizadorRelatorio.ShowStopButton = false;
            this.rptVizualizadorRelatorio.Size = new Size(821, 546);
            this.rptVizualizadorRelatorio.TabIndex = 0;
            this.rptVizualizadorRelatorio.ZoomMode = ZoomMode.FullPage;
            // 
            // pdlImprimir
            // 
            this.pdlImprimir.AllowCurrentPage = true;
            this.pdlImprimir.AllowSelection = true;
            this.pdlImprimir.AllowSomePages = true;
            this.pdlImprimir.UseEXDialog = true;
            // 
            // imlImagens
            // 
            this.imlImagens.ImageStream = ((ImageListStreamer)(resources.GetObject("imlImagens.ImageStream")));
            this.imlImagens.TransparentColor = Color.Transparent;
            this.imlImagens.Images.SetKeyName(0, "saveHS.bmp");
            this.imlImagens.Images.SetKeyName(1, "print.gif");
            // 
            // frmVizualizadorRelatorios
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.ClientSize = new Size(821, 545);
            this.Controls.Add(this.rptVizualizadorRelatorio);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVizualizadorRelatorios";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmVizualizadorRelatorios_Load);
            ((ISupportInitialize)(this.bsReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Construtor da classe

        public frmVizualizadorRelatorios()
        {
            InitializeComponent();

            if (!Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null; // Fica Default .Net
        }
        #endregion

        #region Eventos da classe
        private void frmVizualizadorRelatorios_Load(object sender, EventArgs e)
        {
            _mensagem = new Mensagem();
            rptVizualizadorRelatorio.RefreshReport();
        }

        /// <summary>
        /// Abre a dialog do form passando parametros para o relatório.
        /// </summary>
        public DialogResult ShowDialog(object consulta)
        {
            this.Text = "Relatório de empregados";

            rptVizualizadorRelatorio.ShowExportButton = true;

            ToolStripButton buttonPrint = new ToolStripButton("", imlImagens.Images["print.gif"], new EventHandler(this.Impressao_Click), "impressao");
            buttonPrint.ToolTipText = "Imprimir";
            ((ToolStrip)(rptVizualizadorRelatorio.Controls.Find("toolStrip1", true)[0])).Items.Add(buttonPrint);
            rptVizualizadorRelatorio.ShowPageNavigationControls = true;
            rptVizualizadorRelatorio.ShowZoomControl = true;
            rptVizualizadorRelatorio.LocalReport.DataSources.Clear();
            ReportDataSource rptDataSource = new ReportDataSource();
            rptDataSource.Name = "BrimeNo_GerenciadorRep_Bi_Entidade_RelatorioEmpregados"; //caso troque o nome do relatorio não esquecer de trocar aqui também

            if (Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                rptVizualizadorRelatorio.LocalReport.ReportEmbeddedResource = "BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Relatorios.relEmpregados.rdlc";
            else
                rptVizualizadorRelatorio.LocalReport.ReportEmbeddedResource = "BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Relatorios.relEmpregadosTask.rdlc";

            rptVizualizadorRelatorio.LocalReport.DisplayName = "Empregados";
            rptDataSource.Value = this.bsReport;

            bsReport.DataSource = consulta;

            rptVizualizadorRelatorio.LocalReport.DataSources.Add(rptDataSource);
            rptVizualizadorRelatorio.Messages = new BrimeNo.GerenciadorRep.Bi.Entidade.TextoRelatorio();
            this.rptVizualizadorRelatorio.SetDisplayMode(DisplayMode.PrintLayout);// setar para o formato de impressao

            this.rptVizualizadorRelatorio.ZoomMode = ZoomMode.Percent;

            return base.ShowDialog();
        }

        private void Export_Click(object sender, EventArgs e)
        {
            string mime, encoding, filenameExtension;
            string[] streams;
            Microsoft.Reporting.WinForms.Warning[] warnings;

            try
            {
                sdlSalvarArquivo.Filter = "PDF |*.pdf";
                sdlSalvarArquivo.ShowDialog();

                if (sdlSalvarArquivo.FileName != null && sdlSalvarArquivo.FileName != "")
                {
                    mime = "application/pdf";

                    byte[] bytes = this.rptVizualizadorRelatorio.LocalReport.Render("pdf", null, out mime, out encoding, out filenameExtension, out streams, out warnings);

                    string fileName = sdlSalvarArquivo.FileName;
                    if (!sdlSalvarArquivo.FileName.Substring(sdlSalvarArquivo.FileName.Length - 4, 4).ToLower().Equals(".pdf"))
                        fileName = fileName + ".pdf";

                    FileStream fs = new FileStream(fileName, FileMode.Create);

                    fs.Write(bytes, 0, bytes.Length);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }
                else
                {
                    string mensagemStatus = GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_EXPORTAR_PDF_RELATORIO;
                    string detalheErro = string.Format(GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                    frmMensagem frmMsg = new frmMensagem();
                    SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                    frmMsg.ShowDialog(_mensagem, this);
                }
            }
        }

        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            string rootFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath) + "\\";
            stream = new FileStream(rootFolder + name + "." + fileNameExtension, FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }

        private void Export(LocalReport report)
        {
            string deviceInfo =
             "<DeviceInfo>" +
             "  <OutputFormat>EMF</OutputFormat>" +
             "  <PageWidth>" + ((double)(this.printDoc.PrinterSettings.DefaultPageSettings.PaperSize.Width) / 100).ToString().Replace(",", ".") + "in</PageWidth>" +
             "  <PageHeight>" + ((double)(this.printDoc.PrinterSettings.DefaultPageSettings.PaperSize.Height) / 100).ToString().Replace(",", ".") + "in</PageHeight>" +
             "  <MarginTop>" + ((double)(this.printDoc.PrinterSettings.DefaultPageSettings.Margins.Top) / 250).ToString().Replace(",", ".") + "in</MarginTop>" +
             "  <MarginLeft>" + ((double)(this.printDoc.PrinterSettings.DefaultPageSettings.Margins.Left) / 400).ToString().Replace(",", ".") + "in</MarginLeft>" +
             "  <MarginRight>" + ((double)(this.printDoc.PrinterSettings.DefaultPageSettings.Margins.Right) / 400).ToString().Replace(",", ".") + "in</MarginRight>" +
             "  <MarginBottom>" + ((double)(this.printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom) / 250).ToString().Replace(",", ".") + "in</MarginBottom>" +
             "</DeviceInfo>";

            m_streams = new List<Stream>();

            Warning[] warnings;
            report.Render("Image", deviceInfo, CreateStream, out warnings);

            foreach (Stream stream in m_streams)
                stream.Position = 0;

            if (this.printDoc.PrinterSettings.PrintRange != PrintRange.AllPages)
            {
                for (int i = 0; i < (this.printDoc.PrinterSettings.FromPage - 1); i++)
                {
                    m_streams[0].Close();
                    m_streams.Remove(m_streams[0]);
                }
                while (m_streams.Count > ((this.printDoc.PrinterSettings.ToPage - this.printDoc.PrinterSettings.FromPage) + 1))
                {
                    m_streams[((this.printDoc.PrinterSettings.ToPage - this.printDoc.PrinterSettings.FromPage) + 1)].Close();
                    m_streams.Remove(m_streams[((this.printDoc.PrinterSettings.ToPage - this.printDoc.PrinterSettings.FromPage) + 1)]);
                }
            }
        }

        private void Impressao_Click(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count <= 0)
            {
                string mensagemStatus = "Não há impressora instalada nesta máquina.";

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
            }
            else
            {
                printDoc = new PrintDocument();
                printDoc.DocumentName = "Relatório de empregados";

                bool retorno = false;

                printDoc.DefaultPageSettings.Landscape = false;
                printDoc.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A4;
                printDoc.DefaultPageSettings.Margins.Top = 5;
                printDoc.DefaultPageSettings.Margins.Left = 250;

                pdlImprimir.Document = printDoc;

                pdlImprimir.Document.PrinterSettings.DefaultPageSettings.Landscape = false;
                pdlImprimir.Document.PrinterSettings.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A4;
                pdlImprimir.Document.PrinterSettings.DefaultPageSettings.Margins.Top = 5;
                pdlImprimir.Document.PrinterSettings.DefaultPageSettings.Margins.Left = 250;

                pdlImprimir.Document.PrinterSettings.FromPage = 1;
                pdlImprimir.Document.PrinterSettings.ToPage = rptVizualizadorRelatorio.LocalReport.GetTotalPages();

                if (pdlImprimir.ShowDialog() == DialogResult.OK)
                {
                    LocalReport report = new LocalReport();
                    report = this.rptVizualizadorRelatorio.LocalReport;

                    this.Export(report);
                    m_currentPageIndex = 0;
                    if ((m_streams == null) || (m_streams.Count == 0))
                        return;

                    if (!printDoc.PrinterSettings.IsValid)
                    {
                        string msg = String.Format("Can't find printer \"{0}\".", printDoc.PrinterSettings.PrinterName);
                        System.Windows.Forms.MessageBox.Show(msg, "Print Error");
                        return;
                    }
                    printDoc.PrintPage += new PrintPageEventHandler(PrintPage);

                    if (!retorno)
                    {
                        this.Imprima();
                    }
                }
            }
        }

        [MTAThread]
        private void Imprima()
        {
            Thread thread = new Thread(new ThreadStart(Impressao));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private void Impressao()
        {
            try
            {
                printDoc.DocumentName = "Empregados";
                printDoc.PrinterSettings.Collate = true;
                printDoc.Print();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }
                else
                {
                    string mensagemStatus = "Não foi possível se comunicar com a impressora.\nPor favor verifique se a mesma está conectada.";
                    string detalheErro = string.Format(GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                    // This runs on the printing thread: the message is shown on the window's own thread.
                    this.Invoke((MethodInvoker)delegate
                    {
                        frmMensagem frmMsg = new frmMensagem();
                        SetarMensagem(this.Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                        frmMsg.ShowDialog(_mensagem, this);
                    });
                }
            }
            finally
            {
                for (int i = 0; i < m_streams.Count; i++)
                {
                    m_streams[i].Close();
                }

                DeleteImagens();
            }
        }

        private static void DeleteImagens()
        {
#if !DEBUG
            string rootFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            DirectoryInfo di = new DirectoryInfo(rootFolder);

            foreach (FileInfo file in di.GetFiles())
            {
                FileInfo arquivo = new FileInfo(file.Name);
                file.Attributes = FileAttributes.Normal;// Tinha problema na hora de deletar arquivos, por você estar como ReadOnly
                if (arquivo.Extension.ToLower().Equals(".emf"))
                {
                    file.Delete();
                }
            }
#endif
        }

        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            if (m_currentPageIndex < m_streams.Count)
            {
                Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
                ev.Graphics.DrawImage(pageImage, ev.PageBounds);
                m_currentPageIndex++;
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion
    }
}
