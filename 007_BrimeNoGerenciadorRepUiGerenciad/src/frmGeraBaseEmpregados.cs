/*
 * Lets the user export employer, employee, Rep configuration and biometric records to RB1/RB2
 * files in a chosen folder, or import one such file, depending on the operation code passed to the
 * public ShowDialog overload (2 exports, any other value imports, 3 also relabels the form).
 * Callers must open the form through that overload: it stores the mode and employer id, creates
 * the shared Mensagem read by every warning dialog, and fills the employer combo before the form
 * loads. Picking an employer reloads the Rep combo, and picking a Rep sets NumeroRep, the serial
 * that goes into file names. The action button hands the work to one CriptoBI instance, whose
 * progress and status events drive the progress bar and the status label.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.IO;
using BrimeNo.Framework.Core;
using System.Xml.XPath;
using Application = System.Windows.Forms.Application;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;


namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// classe que gera um arquivo com os dados de empregados e empregador.
    /// Data: 22/07/2011
    /// </summary>
    public class frmGeraBaseEmpregados : Form
    {              
        #region Componentes
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts disabled and is enabled by HabilitaGerarArquivo once a path or a Rep is chosen;
        /// its click runs either GerarDados or ImportarDados.
        /// </summary>
        public System.Windows.Forms.Button btnEvento;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbFormatoArq;
        /// <summary>
        /// Holds a text placeholder at index 0 followed by RepBase entities, so code casts an item
        /// to RepBase only when the index is above 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRep;
        /// <summary>
        /// Used only in export mode, to pick the destination folder.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog fbDialog;
        private System.Windows.Forms.GroupBox grbStatus;
        /// <summary>
        /// Written by OnUpdateLblMsg and the max-bytes handler, and cleared when the file type
        /// changes.
        /// </summary>
        private System.Windows.Forms.Label lblStatusProcesso;
        private System.Windows.Forms.GroupBox grpLocalArq;
        private System.Windows.Forms.Button btnProcurarLocal;
        /// <summary>
        /// Read-only, so it is set only through the browse button; in export mode it holds a
        /// folder, in import mode the full path of the chosen RB1 or RB2 file, and an empty text
        /// means nothing was chosen.
        /// </summary>
        public System.Windows.Forms.TextBox txtCaminho;
        /// <summary>
        /// Hidden until CriptoBI reports a maximum, and hidden again on a success or error status
        /// or at the end of a run.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbStatus;
        private System.Windows.Forms.GroupBox grpEmpregador;
        /// <summary>
        /// Holds Empregador entities, whose EmpregadorId is read through the selected index by the
        /// Rep loader, the export and the import.
        /// </summary>
        private System.Windows.Forms.ComboBox cboMainEmpregador;
        private System.Windows.Forms.GroupBox grpTipoArquivo;
        private System.Windows.Forms.ComboBox cboTipoArquivo;
        /// <summary>
        /// Used in import mode for the source file and, for some configuration imports, for the
        /// extra company file.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog opfRB1;
        #endregion

        #region Variáveis
        /// <summary>
        /// Variável para armazenar a utilização da classe.
        /// </summary>
        private int _tipoOperacao;
        /// <summary>
        /// Variável para armazenar o motivo da mensagem.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Varíavel para atualizar o frmMain.
        /// Esta variável é usada no momento em que importar os cadastros,
        /// assim, o frmMain poderá atualizar as informações da combo de Empregadores
        /// </summary>
        private frmMainMulti _frmMain;
        /// <summary>
        /// ID do Empregador.
        /// </summary>
        private int _idEmpregador;
       
        #endregion

        #region Descarte
        /// <summary>
        /// Finaliza o uso dos recursos pela classe.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal does work.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Inicialização da classe.
        /// <summary>
        /// Inicializa os componentes da classe.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeraBaseEmpregados));
            this.btnEvento = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grbFormatoArq = new System.Windows.Forms.GroupBox();
            this.cboRep = new System.Windows.Forms.ComboBox();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grbStatus = new System.Windows.Forms.GroupBox();
            this.prbStatus = new System.Windows.Forms.ProgressBar();
            this.lblStatusProcesso = new System.Windows.Forms.Label();
            this.grpLocalArq = new System.Windows.Forms.GroupBox();
            this.btnProcurarLocal = new System.Windows.Forms.Button();
            this.txtCaminho = new System.Windows.Forms.TextBox();
            this.grpEmpregador = new System.Windows.Forms.GroupBox();
            this.cboMainEmpregador = new System.Windows.Forms.ComboBox();
            this.grpTipoArquivo = new System.Windows.Forms.GroupBox();
            this.cboTipoArquivo = new System.Windows.Forms.ComboBox();
            this.opfRB1 = new System.Windows.Forms.OpenFileDialog();
            this.grbFormatoArq.SuspendLayout();
            this.grbStatus.SuspendLayout();
            this.grpLocalArq.SuspendLayout();
            this.grpEmpregador.SuspendLayout();
            this.grpTipoArquivo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEvento
            // 
            this.btnEvento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEvento.Enabled = false;
            this.btnEvento.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.BorderSize = 0;
            this.btnEvento.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnEvento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvento.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnEvento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnEvento.Image = ((System.Drawing.Image)(resources.GetObject("btnEvento.Image")));
            this.btnEvento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEvento.Location = new System.Drawing.Point(312, 388);
            this.btnEvento.Name = "btnEvento";
            this.btnEvento.Size = new System.Drawing.Size(100, 23);
            this.btnEvento.TabIndex = 15;
            this.btnEvento.Text = "&Gerar";
            this.btnEvento.UseVisualStyleBackColor = false;
            this.btnEvento.Click += new System.EventHandler(this.btnEvento_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(434, 388);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(94, 23);
            this.btnCancelar.TabIndex = 16;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grbFormatoArq
            // 
            this.grbFormatoArq.Controls.Add(this.cboRep);
            this.grbFormatoArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbFormatoArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbFormatoArq.Location = new System.Drawing.Point(12, 142);
            this.grbFormatoArq.Name = "grbFormatoArq";
            this.grbFormatoArq.Size = new System.Drawing.Size(525, 63);
            this.grbFormatoArq.TabIndex = 59;
            this.grbFormatoArq.TabStop = false;
            this.grbFormatoArq.Text = "Rep";
            // 
            // cboRep
            // 
            this.cboRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboRep.FormattingEnabled = true;
            this.cboRep.Location = new System.Drawing.Point(25, 25);
            this.cboRep.Name = "cboRep";
            this.cboRep.Size = new System.Drawing.Size(473, 24);
            this.cboRep.TabIndex = 2;
            this.cboRep.SelectedIndexChanged += new System.EventHandler(this.cboRep_SelectedIndexChanged);
            // 
            // grbStatus
            // 
            this.grbStatus.Controls.Add(this.prbStatus);
            this.grbStatus.Controls.Add(this.lblStatusProcesso);
            this.grbStatus.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grbStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grbStatus.Location = new System.Drawing.Point(12, 273);
            this.grbStatus.Name = "grbStatus";
            this.grbStatus.Size = new System.Drawing.Size(522, 100);
            this.grbStatus.TabIndex = 63;
            this.grbStatus.TabStop = false;
            this.grbStatus.Text = "Status";
            // 
            // prbStatus
            // 
            this.prbStatus.ForeColor = System.Drawing.Color.YellowGreen;
            this.prbStatus.Location = new System.Drawing.Point(7, 71);
            this.prbStatus.Name = "prbStatus";
            this.prbStatus.Size = new System.Drawing.Size(509, 23);
            this.prbStatus.TabIndex = 1;
            // 
            // lblStatusProcesso
            // 
            this.lblStatusProcesso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.lblStatusProcesso.Location = new System.Drawing.Point(11, 22);
            this.lblStatusProcesso.Name = "lblStatusProcesso";
            this.lblStatusProcesso.Size = new System.Drawing.Size(502, 36);
            this.lblStatusProcesso.TabIndex = 0;
            // 
            // grpLocalArq
            // 
            this.grpLocalArq.Controls.Add(this.btnProcurarLocal);
            this.grpLocalArq.Controls.Add(this.txtCaminho);
            this.grpLocalArq.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpLocalArq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpLocalArq.Location = new System.Drawing.Point(12, 215);
            this.grpLocalArq.Name = "grpLocalArq";
            this.grpLocalArq.Size = new System.Drawing.Size(525, 52);
            this.grpLocalArq.TabIndex = 64;
            this.grpLocalArq.TabStop = false;
            this.grpLocalArq.Text = "Arquivo de destino";
            // 
            // btnProcurarLocal
            // 
            this.btnProcurarLocal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcurarLocal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatAppearance.BorderSize = 0;
            this.btnProcurarLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.btnProcurarLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcurarLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnProcurarLocal.Image = global::BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.botao_sem_texto;
            this.btnProcurarLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnProcurarLocal.Location = new System.Drawing.Point(405, 16);
            this.btnProcurarLocal.Name = "btnProcurarLocal";
            this.btnProcurarLocal.Size = new System.Drawing.Size(92, 30);
            this.btnProcurarLocal.TabIndex = 3;
            this.btnProcurarLocal.Text = "...";
            this.btnProcurarLocal.UseVisualStyleBackColor = false;
            this.btnProcurarLocal.Click += new System.EventHandler(this.btnProcurarLocal_Click);
            // 
            // txtCaminho
            // 
            this.txtCaminho.BackColor = System.Drawing.Color.White;
            this.txtCaminho.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaminho.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCaminho.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtCaminho.Location = new System.Drawing.Point(24, 24);
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.ReadOnly = true;
            this.txtCaminho.Size = new System.Drawing.Size(375, 22);
            this.txtCaminho.TabIndex = 0;
            // 
            // grpEmpregador
            // 
            this.grpEmpregador.Controls.Add(this.cboMainEmpregador);
            this.grpEmpregador.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpEmpregador.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpEmpregador.Location = new System.Drawing.Point(12, 12);
            this.grpEmpregador.Name = "grpEmpregador";
            this.grpEmpregador.Size = new System.Drawing.Size(525, 63);
            this.grpEmpregador.TabIndex = 67;
            this.grpEmpregador.TabStop = false;
            this.grpEmpregador.Text = "Empregador";
            // 
            // cboMainEmpregador
            // 
            this.cboMainEmpregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMainEmpregador.FormattingEnabled = true;
            this.cboMainEmpregador.Location = new System.Drawing.Point(27, 25);
            this.cboMainEmpregador.Name = "cboMainEmpregador";
            this.cboMainEmpregador.Size = new System.Drawing.Size(472, 26);
            this.cboMainEmpregador.TabIndex = 0;
            this.cboMainEmpregador.SelectedIndexChanged += new System.EventHandler(this.cboMainEmpregador_SelectedIndexChanged);
            // 
            // grpTipoArquivo
            // 
            this.grpTipoArquivo.Controls.Add(this.cboTipoArquivo);
            this.grpTipoArquivo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpTipoArquivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(183)))), ((int)(((byte)(183)))));
            this.grpTipoArquivo.Location = new System.Drawing.Point(11, 79);
            this.grpTipoArquivo.Name = "grpTipoArquivo";
            this.grpTipoArquivo.Size = new System.Drawing.Size(525, 56);
            this.grpTipoArquivo.TabIndex = 68;
            this.grpTipoArquivo.TabStop = false;
            this.grpTipoArquivo.Text = "Tipo de exportação";
            // 
            // cboTipoArquivo
            // 
            this.cboTipoArquivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoArquivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboTipoArquivo.FormattingEnabled = true;
            this.cboTipoArquivo.Location = new System.Drawing.Point(27, 22);
            this.cboTipoArquivo.Name = "cboTipoArquivo";
            this.cboTipoArquivo.Size = new System.Drawing.Size(473, 24);
            this.cboTipoArquivo.TabIndex = 1;
            this.cboTipoArquivo.SelectedIndexChanged += new System.EventHandler(this.cboTipoArquivo_SelectedIndexChanged);
            // 
            // opfRB1
            // 
            this.opfRB1.RestoreDirectory = true;
            // 
            // frmGeraBaseEmpregados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.ClientSize = new System.Drawing.Size(547, 423);
            this.ControlBox = false;
            this.Controls.Add(this.grpTipoArquivo);
            this.Controls.Add(this.grpEmpregador);
            this.Controls.Add(this.grpLocalArq);
            this.Controls.Add(this.grbStatus);
            this.Controls.Add(this.grbFormatoArq);
            this.Controls.Add(this.btnEvento);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(UIValidacoes.CarregarIcon())));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGeraBaseEmpregados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exportar cadastros";
            this.Load += new System.EventHandler(this.frmGeraBaseEmpregados_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmGeraBaseEmpregados_KeyUp);
            this.grbFormatoArq.ResumeLayout(false);
            this.grbStatus.ResumeLayout(false);
            this.grpLocalArq.ResumeLayout(false);
            this.grpLocalArq.PerformLayout();
            this.grpEmpregador.ResumeLayout(false);
            this.grpTipoArquivo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Inicializa componentes da tela.
        /// </summary>
        public frmGeraBaseEmpregados()
        {
            // Creates the controls and wires the click, selection, Load and KeyUp handlers;
            // employer data is not loaded here but in the ShowDialog overload.
            InitializeComponent();
            
            #region Rep Task
            // The window icon is kept only when the EQUIPAMENTO_BRIMENO flag is set.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
            #endregion
        }

        /// <summary>
        /// Serve para chamar o método de inicialização dos componentes 
        /// manualmente.
        /// </summary>
        private void InicializarClasses()
        {
            // Every frmMensagem dialog in this form reads this one object, and SetarMensagem
            // writes into it, so it must exist before any warning is shown.
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Mostra o formulário na tela.
        /// </summary>
        /// <param name="evento">Tipo do evento.</param>
        /// <param name="frmMain">Referência para o formulário principal.</param>
        /// <param name="TipoOperacao">Tipo da operação (2 = exportar, 3 = importar).</param>
        /// <param name="idEmpregador">ID do Empregador.</param>
        public void ShowDialog(TipoBotao evento, frmMainMulti frmMain, int TipoOperacao,int idEmpregador)
        {           
            // Stored before the modal call so the Load handler sees the mode and
            // CarregarComboEmpregador sees the employer id.
            _frmMain = frmMain;
            _tipoOperacao = TipoOperacao;
            _idEmpregador = idEmpregador;
            InicializarClasses();
            // Fills the employer combo before the form appears; the resulting selection change
            // loads the Rep combo in turn.
            CarregarComboEmpregador();
            // Runs the base modal ShowDialog, so this overload returns only after the form closes.
            this.ShowDialog();
        }
        #endregion

        #region Métodos.

       
        /// <summary>
        /// Console para filtragem de erros.
        /// </summary>
        /// <param name="titulo">título da console.</param>
        /// <param name="mensagemStatus">mensagem da console.</param>
        /// <param name="tipoMensagem">tipo de mensagem(Erro, Alerta, Aviso).</param>
        /// <param name="detalheErro">detalhe da mensagem.</param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // All four fields are overwritten on each call, so a null detalheErro clears any
            // detail left by an earlier error message.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        /// <summary>
        /// Carrega as Reps Plus para a DDL.
        /// </summary>
        void CarregarComboREPS()
        {
            // Reads the employer at the selected index, so this must run only while
            // cboMainEmpregador has a selection; an index of -1 would make the indexer throw.
            BrimeNo.GerenciadorRep.Bi.Dominio.RepBase objRepBase = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();

            SortableBindingList < BrimeNo.GerenciadorRep.Bi.Entidade.RepBase > lstRepBase = objRepBase.PesquisarRepsPlusPorEmpregador(((Empregador)(cboMainEmpregador.Items[
                                                        cboMainEmpregador.SelectedIndex])).EmpregadorId);
            // Clearing drops the old Rep selection; in export mode NumeroRep is also reset so a
            // serial from the previous employer does not reach the file names.
            cboRep.Items.Clear();
            if (_tipoOperacao == 2)
                NumeroRep = "";

            // With no Reps the combo stays empty with SelectedIndex -1, which export treats like
            // the placeholder and import treats as no Rep (RepId 0).
            if (lstRepBase.Count > 0)
            {
                // The placeholder goes first so every Rep entity sits at index 1 or above; export
                // labels it as any Rep, import as a prompt to choose.
                if (_tipoOperacao == 2)
                    cboRep.Items.Add("Qualquer Rep"); //Carrega Todos as Rep Plus.
                else
                    cboRep.Items.Add("Selecionar...");

                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase variavel in lstRepBase)
                {
                    this.cboRep.Items.Add(variavel);
                }
                // Moving from -1 to 0 raises cboRep_SelectedIndexChanged, which in export clears
                // NumeroRep and in both modes enables the action button, even before a path is
                // chosen.
                cboRep.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Carrega os Empregador.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            SortableBindingList<Empregador> lstEmpregadors;

            #region Obtém a lista de Empregadors
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregador objEmpregadorBI = new Bi.Dominio.Empregador();
            // Reloads all employers on each call, because it runs both before the form is shown
            // and after an import that may add or change employers.
            lstEmpregadors = objEmpregadorBI.PesquisarEmpregadores();

            #endregion

            #region Carrega o combo de Empregadors
            // The current selection is kept so that a reload after an import can select the same
            // employer again by id rather than by position.
            Empregador Empregador = null;
            if (cboMainEmpregador.Items.Count > 0)
            {
                Empregador = (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador)cboMainEmpregador.SelectedItem;
            }
            // Drops every item; the loop below re-adds them in the order the domain layer
            // returned.
            cboMainEmpregador.Items.Clear();

            foreach (Empregador variavel in lstEmpregadors)
            {
                cboMainEmpregador.Items.Add(variavel);
            }
            #endregion

            #region Seleciona o Item do combo
            if (cboMainEmpregador.Items.Count > 0)
            {
                if (Empregador != null)
                {
                    int i = 0;
                    bool achou = false;
                    // Matches by EmpregadorId because the reloaded items are new instances; for
                    // example, if employer 7 was selected and is now the third item, index 2 is
                    // selected.
                    foreach (Empregador emp in cboMainEmpregador.Items)
                    {
                        if (emp.EmpregadorId == Empregador.EmpregadorId)
                        {
                            cboMainEmpregador.SelectedIndex = i;
                            achou = true;
                            break;
                        }
                        i++;
                    }

                    // When the previous employer no longer exists, the first employer is selected
                    // instead.
                    if (!achou)
                    {
                        cboMainEmpregador.SelectedIndex = 0;
                        return;
                    }
                }
                else
                {
                    // First load: select the employer whose id was passed to ShowDialog.
                    int i = 0;
                    foreach (Empregador emp in cboMainEmpregador.Items)
                    {
                        if (emp.EmpregadorId == _idEmpregador)
                        {
                            cboMainEmpregador.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                    // An id of 0 selects the first employer; a nonzero id that matches no employer
                    // leaves the combo without a selection, and export then stops with a warning
                    // instead of running.
                    if (_idEmpregador == 0)
                    {
                        cboMainEmpregador.SelectedIndex = 0;
                        return;
                    }
                }
            }
            else
            {
                // With no employers the Rep combo is emptied too, since no selection change will
                // reload it.
                cboRep.Items.Clear();
            }
            #endregion

        }

        /// <summary>
        /// Gera os dados de exportação de arquivo.
        /// </summary>
        private void GerarDados()
        {            
            // Repaints the status label before the long run and shows the wait cursor; the warning
            // branches below set the cursor back before returning.
            lblStatusProcesso.Refresh();            
            this.Cursor = Cursors.WaitCursor;            
            try
            {
                #region Vars

                string NumeroSerieComSeparador = "";

                #endregion Vars
                #region Verificações iniciais

                #region Trata o caminho do Serial

                NumeroSerieComSeparador = "";
                // A serial made only of zeros counts as no serial: "00012" keeps the "_" separator
                // and gives names like BASE_IMPORTA_EMPRESA_REP_00012.RB1, while "000" becomes
                // empty and gives BASE_IMPORTA_EMPRESA_REP.RB1.
                if (!NumeroRep.Replace("0", "").Equals(""))
                {
                    NumeroSerieComSeparador = "_";
                }
                else
                {
                    NumeroRep = "";                
                }

                #endregion

                #region Informa que a Rep deverá ser selecionada
                int NumItensLoop = 1;
                if (cboTipoArquivo.SelectedIndex == 0)
                {
                    NumItensLoop = 4;
                    // Exporting all types needs a specific Rep, so the placeholder or an empty Rep
                    // combo stops here with a warning.
                    if (cboRep.SelectedIndex == 0 || cboRep.SelectedIndex == -1)
                    {
                        this.Cursor = Cursors.Default;
                        string msg = Resources.msgSELECIONAR_REP_PARA_ESTE_TIPO_EXPORTACAO;
                        frmMensagem frmMens = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                        frmMens.ShowDialog(_mensagem, this);
                        cboRep.Focus();
                        return;
                    }
                }
                #endregion

                #region Seleciona a Empresa
                if (cboMainEmpregador.SelectedIndex == -1)
                {
                    this.Cursor = Cursors.Default;
                    string msg = Resources.msgSELECIONAR_EMPRESA_PARA_ESTE_TIPO_EXPORTACAO;
                    frmMensagem frmMens = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMens.ShowDialog(_mensagem, this);
                    cboMainEmpregador.Focus();
                    return;
                }
                #endregion

                // Each pass builds its own file names, deletes old files and calls CriptoBI once;
                // a warning return inside a pass also skips the remaining passes.
                for (int iLoop = 1; iLoop <= NumItensLoop; iLoop++)
                {
                    #region Seta variáveis convenientes
                    int TipoExportacao = 0;
                    if (cboTipoArquivo.SelectedIndex == 0)
                        TipoExportacao = iLoop;
                    else
                        TipoExportacao = cboTipoArquivo.SelectedIndex;

                    string pathEstandar = "";
                    string pathSpecial = "";

                    switch (TipoExportacao)
                    {
                        case 2: //Seleciono "Empregados"
                            // pathEstandar is the RB1 name carrying the Rep serial and pathSpecial
                            // the fixed RB2 name; which of the two old files is deleted below
                            // depends on the Rep's terminal.
                            pathEstandar = txtCaminho.Text + "\\BASE_IMPORTA_EMPREGADOS_REP" + NumeroSerieComSeparador + NumeroRep + ".RB1";
                            pathSpecial = txtCaminho.Text + "\\FUNCIONARIOS.RB2";

                            #region Verifica limite de empregados.
                            BrimeNo.GerenciadorRep.Bi.Dominio.Empregado empregadoBI = new Bi.Dominio.Empregado();
                            int idEmpregadorSelecionado = ((Empregador)cboMainEmpregador.Items[cboMainEmpregador.SelectedIndex]).EmpregadorId;
                            // Employees with a blank CPF only trigger a warning; a count of 1
                            // picks the singular text, larger counts the plural, and the export
                            // goes on.
                            int cpfEmBranco = new Bi.Dominio.Empregado().VerificarSeExisteCpfEmBrancoPorEmpregador(idEmpregadorSelecionado);
                            if (cpfEmBranco > 0)
                            {
                                string msg3 = "";
                                if (cpfEmBranco == 1)
                                {
                                    msg3 = "Existe 1 empregado sem CPF e o mesmo não será exportado no arquivo RB2";
                                }
                                else
                                {
                                    msg3 = "Existem " + cpfEmBranco.ToString() + " empregados sem CPF e os mesmos não são exportado no arquivo RB2";
                                }
                                frmMensagem frmMens = new frmMensagem();
                                SetarMensagem(this.Text, msg3, TipoMensagem.Aviso, null);
                                frmMens.ShowDialog(_mensagem, this);
                            }
                            // Exceeding the employee limit also only warns. The message text
                            // depends on the EQUIPAMENTO_BRIMENO registry flag.
                            if (empregadoBI.LimiteDeEmpregadosUltrapassado(0, idEmpregadorSelecionado, true))
                            {
                                string msgExcedeu = null;

                                if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                                {
                                    msgExcedeu = Resources.msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP_PLUS;
                                }
                                else
                                {
                                    msgExcedeu = Resources.msgAVISO_EXCEDEU_O_LIMITE_USUARIO_REP_TASK;
                                }

                                frmMensagem frmMsg = new frmMensagem();
                                SetarMensagem(this.Text, msgExcedeu, TipoMensagem.Aviso, null);
                                frmMsg.ShowDialog(_mensagem, this);
                            }

                            #endregion

                            break;
                        case 1: //Seleciono "Empregador"
                            pathEstandar = txtCaminho.Text + "\\BASE_IMPORTA_EMPRESA_REP" + NumeroSerieComSeparador + NumeroRep + ".RB1";
                            pathSpecial = txtCaminho.Text + "\\EMPREGADOR.RB2";
                            break;
                        case 3: //Seleciono "Configurações da Rep"                        
                            #region Informa que a Rep deverá ser selecionada
                            if (cboRep.SelectedIndex == 0 || cboRep.SelectedIndex == -1)
                            {
                                this.Cursor = Cursors.Default;
                                string msg = Resources.msgSELECIONAR_REP_PARA_ESTE_TIPO_EXPORTACAO;
                                frmMensagem frmMens = new frmMensagem();
                                SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                                frmMens.ShowDialog(_mensagem, this);
                                cboRep.Focus();
                                return;
                            }
                            #endregion
                            pathEstandar = txtCaminho.Text + "\\BASE_IMPORTA_CONFIG_REP" + NumeroSerieComSeparador + NumeroRep + ".RB1";
                            pathSpecial = txtCaminho.Text + "\\CONFIGURACOES.RB2";

                            break;
                        case 4: //Seleciono "Biometria"
                            // The {0} placeholder is left in both names and handed as is to
                            // CriptoBI.GerarDados.
                            pathEstandar = txtCaminho.Text + "\\BASE_IMPORTA_BIO_{0}_REP" + NumeroSerieComSeparador + NumeroRep + ".RB1";
                            pathSpecial = txtCaminho.Text + "\\BASE_IMPORTA_BIO_{0}_REP.RB2";
                            break;
                    }
                    #endregion

                    #region Verifica se o caminho está vazio.
                    if (txtCaminho.Text.Equals(""))
                    {
                        string msg2 = "";

                        msg2 = Resources.msgSELECIONE_DIRETORIO_EXPORTACAO_RB1;
                        frmMensagem frmMens2 = new frmMensagem();
                        SetarMensagem(this.Text, msg2, TipoMensagem.Aviso, null);
                        frmMens2.ShowDialog(_mensagem, this);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    #endregion
                    #endregion

                    #region Gerar dados

                    // RepId and TerminalId are set on every pass, so with the placeholder Rep both
                    // are 0 instead of values left on the shared CriptoBI by an earlier run.
                    cripto.RepId = 0;
                    if (cboRep.SelectedIndex > 0)
                    {
                        cripto.RepId = ((BrimeNo.GerenciadorRep.Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).RepId;
                        cripto.TerminalId = ((BrimeNo.GerenciadorRep.Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).TerminalId;
                    }
                    else
                    {
                        cripto.TerminalId = 0;
                    }

                    #region Deleta arquivos antes de exportar

                    // Terminal 0 deletes both old files; otherwise isInnerPonto4 picks one, true
                    // deleting only the RB2 file and false only the RB1 file.
                    if (cripto.TerminalId == 0 || !UIValidacoes.isInnerPonto4(cripto.TerminalId))
                    {
                        if (File.Exists(pathEstandar))
                        {
                            File.Delete(pathEstandar);
                        }
                    }

                    if (cripto.TerminalId == 0 || UIValidacoes.isInnerPonto4(cripto.TerminalId))
                    {
                        if (File.Exists(pathSpecial))
                        {
                            File.Delete(pathSpecial);
                        }
                    }

                    #endregion Deleta arquivos antes de exportar

                    #region Consulta empregador antes de exportar.

                    // The employer is read again by id so CriptoBI receives the stored record
                    // rather than the list item shown in the combo.
                    Empregador objEmpregador = new Empregador();
                    BrimeNo.GerenciadorRep.Bi.Dominio.Empregador objEmpregadorController = new Bi.Dominio.Empregador();
                    objEmpregador = objEmpregadorController.PesquisarEmpregadorPorID(((Empregador)(cboMainEmpregador.Items[
                                                                                      cboMainEmpregador.SelectedIndex])).EmpregadorId);

                    #endregion                                
   
                    // NumeroSerie, Objempregador and TipoExportacao must be set before GerarDados,
                    // which writes the files for this pass.
                    cripto.NumeroSerie = NumeroRep;
                    cripto.Objempregador = objEmpregador;
                    cripto.TipoExportacao = TipoExportacao;
                    // A false result ends the whole method, skipping any later passes and the
                    // progress bar reset.
                    Boolean blnFalhaExportacao = cripto.GerarDados(pathEstandar, pathSpecial);
                    // Lets pending paint and status messages run between passes.
                    Application.DoEvents();
                    if (!blnFalhaExportacao)
                    {
                        return;
                    }
                    #endregion
                }

                // Reached only after every pass returned true.
                prbStatus.Visible = false;
            }
            catch (Exception exGeraDados)
            {
                prbStatus.Visible = false;
                // HandleException returns true when the "Politica Ui" policy asks for a rethrow;
                // only then does the error leave this method, otherwise an error dialog shows the
                // exception message.
                bool ehThrow = ExceptionPolicy.HandleException(exGeraDados, "Politica Ui");
                if (ehThrow)
                {
                    throw;
                }
                string msgErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1,
                                               exGeraDados.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Faz a importação dos dados de arquivo importado.
        /// </summary>
        private void ImportarDados()
        {
            lblStatusProcesso.Refresh();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Index 0 is the blank entry in import mode, so a type must be picked before
                // anything else is checked.
                if (cboTipoArquivo.SelectedIndex == 0)
                {
                    this.Cursor = Cursors.Default;
                    string msg = Resources.msgSELECIONAR_TIPO_IMPORTACAO;
                    frmMensagem frmMens = new frmMensagem();
                    SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                    frmMens.ShowDialog(_mensagem, this);
                    cboTipoArquivo.Focus();
                    return;
                }

                Empregador objEmpregador = new Empregador();
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregador objEmpregadorBI = new Bi.Dominio.Empregador();

                // Types 2 to 4 need a selected employer, read again by id; type 1 (Empregador)
                // goes on with a new, empty Empregador instance.
                if (cboTipoArquivo.SelectedIndex > 1)
                {
                    if (cboMainEmpregador.SelectedIndex != -1)
                        objEmpregador = objEmpregadorBI.PesquisarEmpregadorPorID(((Empregador)(cboMainEmpregador.Items[
                                                                                 cboMainEmpregador.SelectedIndex])).EmpregadorId);
                    else
                    {
                        this.Cursor = Cursors.Default;
                        string msg = Resources.msgSELECIONAR_EMPRESA_PARA_ESTE_TIPO_IMPORTACAO;
                        frmMensagem frmMens = new frmMensagem();
                        SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
                        frmMens.ShowDialog(_mensagem, this);
                        cboMainEmpregador.Focus();
                        return;
                    }
                }

                // In import mode txtCaminho holds the chosen file itself, not a folder.
                if (txtCaminho.Text.Equals(""))
                {
                    string msg = "";
                    msg = Resources.msgSELECIONE_ARQUIVO_RB1;

                    frmMensagem fr = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                    fr.ShowDialog(_mensagem, this);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // CriptoBI gets the last NumeroRep; in import mode choosing the placeholder does
                // not clear it, while RepId falls back to 0.
                cripto.NumeroSerie = NumeroRep;
                cripto.Objempregador = objEmpregador;
                cripto.TipoExportacao = cboTipoArquivo.SelectedIndex;
                cripto.RepId = 0;
                if (cboRep.SelectedIndex > 0)
                {
                    cripto.RepId = ((BrimeNo.GerenciadorRep.Bi.Entidade.RepBase)cboRep.Items[
                                     cboRep.SelectedIndex]).RepId;
                }

                BrimeNo.GerenciadorRep.Bi.Entidade.Empregador emp = null;
                int tipoArquivoConfiguracoes = 0;
                // Only a configuration import (index 3) inspects the file first; other types pass
                // 0 as tipoArquivoConfiguracoes.
                if (cboTipoArquivo.SelectedIndex == 3)
                {
                    tipoArquivoConfiguracoes = cripto.RecuperarTipoArquivoConfiguracoes(txtCaminho.Text);
                    // When the file reports type 9, a company RB1 file is needed as well, to
                    // supply the Rep location.
                    if (tipoArquivoConfiguracoes == 9)
                    {
                        string mensagemConfiguracoesAoInvesEmpregador = Resources.msgAVISO_NECESSARIO_SELECIONAR_ARQUIVO_EMPRESA;
                        frmMensagem frmMensagemConfiguracoesAoInvesEmpregador = new frmMensagem();
                        SetarMensagem(this.Text, mensagemConfiguracoesAoInvesEmpregador, TipoMensagem.Aviso, null);
                        DialogResult resConfiguracoesAoInvesEmpregador = frmMensagemConfiguracoesAoInvesEmpregador.ShowDialog(_mensagem, this);
                        // The import goes on only when the message dialog returns Cancel; any
                        // other result ends it here with the default cursor and the bar hidden.
                        if (resConfiguracoesAoInvesEmpregador != DialogResult.Cancel)
                        {
                            this.Cursor = Cursors.Default;
                            prbStatus.Visible = false;
                            //desistiu da importação.
                            return;
                        }
                        //chama uma caixa pedindo o arquivo de empregador.
                        string pathEstandarss = "";

                        opfRB1.Title = "Selecionar também o arquivo de empresa.";
                        // Limits the picker to RB1 files whose names contain
                        // BASE_EXPORTA_EMPRESA_REP.
                        opfRB1.Filter = "RB1 | *BASE_EXPORTA_EMPRESA_REP*.RB1";
                        opfRB1.FileName = "";
                        DialogResult dialogRB1ss = opfRB1.ShowDialog();
                        if (dialogRB1ss != DialogResult.OK) // Cancela geração do arquivo.
                        {
                            this.Cursor = Cursors.Default;
                            prbStatus.Visible = false;
                            return;
                        }
                      
                        pathEstandarss = opfRB1.FileName;
                        // The company file is used only for its Local, which is set on CriptoBI
                        // before the main file is imported.
                        emp = cripto.RecuperarRB1Empregador(pathEstandarss);
                        cripto.LocalRep = emp.Local;
                       
                    }
                }
                // Imports the chosen file, then reloads employers so a new or changed employer
                // appears while the previous selection is kept by id.
                cripto.ImportarDados(txtCaminho.Text, tipoArquivoConfiguracoes);               
                CarregarComboEmpregador();

                prbStatus.Visible = false;
            }
            catch (Exception exImportaDados)
            {
                prbStatus.Visible = false;
                // The policy result is not checked here, so the error dialog is shown after every
                // failure.
                ExceptionPolicy.HandleException(exImportaDados, "Politica Ui");
                string msgErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, exImportaDados.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Faz a importação dos empregados.
        /// </summary>
        private void ImportarEmpregados()
        {            
            lblStatusProcesso.Refresh();            
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string NumeroSerieComSeparador = "";
                // Here an all-zero serial is kept; only an empty NumeroRep drops the "_"
                // separator. For example, folder C:\dados and serial 123 give
                // C:\dados\BASE_USU_LIDA_REP_123.RB1.
                if (!NumeroRep.Equals(""))
                {
                    NumeroSerieComSeparador = "_";
                }

                string pathEstandar = txtCaminho.Text + "\\BASE_USU_LIDA_REP" + NumeroSerieComSeparador + NumeroRep + ".RB1";

                // A missing file stops with an error dialog; with no serial a second text is added
                // as detail, otherwise the detail is empty.
                if (!File.Exists(pathEstandar))
                {
                    string msg = string.Format(Resources.msgARQUIVO_RB_NAO_ENCONTRADO, pathEstandar);
                    frmMensagem fr = new frmMensagem();      
                    string msg2 = "";

                    if (NumeroRep.Equals(""))
                    {
                        msg2 = Resources.msgARQUIVO_RB_NAO_ENCONTRADO_SEM_NUM_SERIE;
                    }
                    SetarMensagem(Text, msg, TipoMensagem.Erro, msg2);
                    fr.ShowDialog(_mensagem, this);
                    this.Cursor = Cursors.Default;
                    return;
                }

                Empregador objEmpregador = new Empregador();
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregador objEmpregadorBI = new Bi.Dominio.Empregador();
                // Needs a selected employer: an index of -1 would throw inside the try and be
                // reported by the catch below.
                objEmpregador = objEmpregadorBI.PesquisarEmpregadorPorID(((Empregador)(cboMainEmpregador.Items[
                                                                          cboMainEmpregador.SelectedIndex])).EmpregadorId);
                cripto.NumeroSerie = NumeroRep;
                cripto.Objempregador = objEmpregador;
                // Passes 0 as the configuration type, as ImportarDados does for every type except
                // 3.
                cripto.ImportarDados(pathEstandar, 0);
            }
            catch (Exception exImportaDados)
            {
                bool ehThrow = ExceptionPolicy.HandleException(exImportaDados, "Politica Ui");
                if (ehThrow)
                {
                    throw;
                }
                string msgErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, exImportaDados.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msgErro, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }       
        #endregion

        #region Eventos.

        #region BtnCancel
        /// <summary>
        /// Evento ao clicar no botão cancelar.
        /// </summary>
        /// <param name="sender">objeto que enviou a solicitação(Button).</param>
        /// <param name="e">evento.</param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region BtnEvento
        /// <summary>
        /// Evento ao clicar no botão evento(Gerar/Importar).
        /// </summary>
        /// <param name="sender">Objeto que enviou a solicitação(Button).</param>
        /// <param name="e">Evento.</param>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            // All buttons and combos are disabled while the work runs, because the progress
            // handlers call Application.DoEvents, which would otherwise let a second click start
            // another run midway.
            btnEvento.Enabled = false;
            btnCancelar.Enabled = false;
            btnProcurarLocal.Enabled = false;
            cboMainEmpregador.Enabled = false;
            cboTipoArquivo.Enabled = false;
            cboRep.Enabled = false;

            // Mode 2 exports; any other mode imports.
            if (_tipoOperacao == 2)
            {
                GerarDados();
            }
            else
            {
                ImportarDados();
            }

            // Re-enabled after the call however it ended, including the early warning returns.
            btnEvento.Enabled = true;
            btnCancelar.Enabled = true;
            btnProcurarLocal.Enabled = true;
            cboMainEmpregador.Enabled = true;
            cboTipoArquivo.Enabled = true;
            cboRep.Enabled = true;
        }

        #endregion

        #region carrega a tela pela primeira vez
        /// <summary>
        /// Evento que carrega a tela.
        /// </summary>
        /// <param name="sender">Objeto que enviou a solicitação(Form).</param>
        /// <param name="e">Evento.</param>
        private void frmGeraBaseEmpregados_Load(object sender, EventArgs e)
        {
            // Applies the saved layout before the handlers and combo items are set.
            Interface.RecuperarLayout(this, null, null,0);

            // The three CriptoBI events feed the status label, the bar's value and its maximum;
            // they are attached on Load, so only work started after the form loads reports here.
            cripto.OnNotificarCripto += new EventHandler<NotificarEventArgsCripto>(cripto_OnNotificarCripto);
            cripto.OnNotificarBytesProcessadosCripto += new EventHandler<NotificarEventArgsCripto>(cripto_OnNotificarBytesProcessadosCripto);
            cripto.OnNotificaMaxBytesCripto += new EventHandler<NotificarEventArgsCripto>(cripto_OnNotificarMaxBytesCripto);
         
            // Stays hidden until CriptoBI reports a maximum.
            prbStatus.Visible = false;

            if (_tipoOperacao == 3)
            {
                this.Text = "Importar cadastros";
                btnEvento.Text = "&Importar";
                grpLocalArq.Text = "Arquivo de origem";
                grpTipoArquivo.Text = "Tipo de Importação";
                cboTipoArquivo.Items.Add(" ");
            }
            else
            {
                cboTipoArquivo.Items.Add("TODOS");
            }
            cboTipoArquivo.Items.Add("Empregador");
            cboTipoArquivo.Items.Add("Empregados");
            cboTipoArquivo.Items.Add("Configurações do Rep");
            cboTipoArquivo.Items.Add("Biometria");
            // Index 0 is the default, so an import needs a type chosen and an export defaults to
            // all types.
            cboTipoArquivo.SelectedIndex = 0;
        }
        #endregion

        #region Fica monitorando KeyUp

        /// <summary>
        /// Evento ao soltar a tecla.
        /// Fica verificando se apertou o Help(F1).
        /// </summary>
        /// <param name="sender">objeto que enviou a solicitação(Form).</param>
        /// <param name="e">Tecla pressionada.</param>
        private void frmGeraBaseEmpregados_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Works from any focused control because the form has KeyPreview set.
                HelpClass.MostrarHelp(this);
            }
        }
        #endregion
        #region Botão Browser
        /// <summary>
        /// Evento click do botão de localização(Procurar).
        /// </summary>
        /// <param name="sender">Objeto que enviou a solicitação(Button).</param>
        /// <param name="e">Evento.</param>
        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            SelecionarDiretorio();
        }

        /// <summary>
        /// Trimmed serial of the selected Rep, used in export and import file names; empty when no
        /// specific Rep applies.
        /// </summary>
        private string NumeroRep = "";
        /// <summary>
        /// One CriptoBI per form; its properties carry over between clicks, which is why each run
        /// sets RepId and the others again.
        /// </summary>
        private CriptoBI cripto = new CriptoBI();

        /// <summary>
        /// Browser para achar o local para salvar o arquivo.
        /// </summary>
        private void SelecionarDiretorio()
        {
            try
            {
                // Export picks a folder and import a single RB1 or RB2 file; both end up in
                // txtCaminho.
                if (_tipoOperacao == 2)
                {
                    if (txtCaminho.Text.Equals(""))
                    {
                        // Starts at c:\ the first time and at the current folder afterwards.
                        fbDialog.SelectedPath = @"c:\";
                    }
                    else
                    {
                        fbDialog.SelectedPath = txtCaminho.Text;
                    }

                    DialogResult result = fbDialog.ShowDialog();

                    if (result != DialogResult.OK) // Cancela geração do arquivo.
                    {
                        // Cancelling still enables the action button, so the empty-path check in
                        // GerarDados stays the guard.
                        HabilitaGerarArquivo();
                        return;
                    }

                    txtCaminho.Text = fbDialog.SelectedPath;
                    HabilitaGerarArquivo();
                }
                else
                {                   
                    opfRB1.Title = "Selecione a pasta onde está o arquivo que será importado.";                    
                    opfRB1.Filter = "Arquivos (*.RB1;*.RB2)|*.RB1;*.RB2";

                    // Cancelling in import mode keeps the previous file and button state.
                    DialogResult dialogRB1 = opfRB1.ShowDialog();

                    if (dialogRB1 != DialogResult.OK) // Cancela geração do arquivo.
                    {
                        return;
                    }

                    txtCaminho.Text = opfRB1.FileName;
                    HabilitaGerarArquivo();
                }
            }
            catch (AppBrimenoException tdex)
            {
                // This exception type is logged under "Politica Erro Tratado", and its detail is
                // built from the inner exception's "mensagem" data entry and the outer message.
                ExceptionPolicy.HandleException(tdex, "Politica Erro Tratado");
                string msgErro = Resources.errARQUIVO;
                string detalhe = string.Format(Resources.errACONTECEU_ERRO, tdex.InnerException.Data[
                            "mensagem"].ToString(), tdex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(Text, msgErro, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // Any other error follows "Politica Ui" and is rethrown when the policy says so;
                // otherwise its message is shown.
                bool ehThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (ehThrow)
                {
                    throw;
                }
                string msgErro = Resources.errARQUIVO;
                string detalhe = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(Text, msgErro, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Habilita o botão de evento (Gerar/Importar).
        /// </summary>
        private void HabilitaGerarArquivo()
        {            
            // Only enables; nothing else in this form disables the button except btnEvento_Click,
            // which enables it again when done.
            btnEvento.Enabled = true;

        }
        #endregion

        #region Combo Tratamentos
        #region ComboRep
        /// <summary>
        /// Trata o Serial conforme o formato para Exportação..
        /// </summary>
        /// <param name="sender">Objeto que enviou a solicitação(ComboBox do Serial).</param>
        /// <param name="e">Evento.</param>
        private void cboRep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Export: the placeholder means any Rep and clears NumeroRep. Import: the placeholder
            // leaves the last serial in place.
            if (_tipoOperacao == 2)
            {
                if (cboRep.SelectedIndex == 0)
                {
                    NumeroRep = "";
                }
                else
                {
                    // Trim removes surrounding spaces before the serial becomes part of a file
                    // name.
                    NumeroRep = ((BrimeNo.GerenciadorRep.Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).Serial.Trim();
                }
            }
            else
            {
                if (cboRep.SelectedIndex > 0)
                {
                    NumeroRep = ((BrimeNo.GerenciadorRep.Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]).Serial.Trim();
                }
            }

            // Any Rep choice, placeholder included, enables the action button.
            HabilitaGerarArquivo();
        }
        #endregion

        #region ComboEmpregador
        /// <summary>
        /// Evento quando mudar a combo de Empregador.
        /// </summary>
        /// <param name="sender">Objeto que enviou a solicitação(ComboBox).</param>
        /// <param name="e">Evento.</param>
        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each employer change rebuilds the Rep list for that employer.
            CarregarComboREPS();
        }
        #endregion        
        #endregion

        #region evento cripto
        private void cripto_OnNotificarBytesProcessadosCripto(object sender, NotificarEventArgsCripto e)
        {
            // e.Texto carries the processed count as text; the value must lie within the bar's
            // Minimum and Maximum, set by the max-bytes event, or ProgressBar throws.
            prbStatus.Value = int.Parse(e.Texto.ToString());

            // Lets the bar repaint while the long CriptoBI call is still running.
            Application.DoEvents();
        }
        private void cripto_OnNotificarMaxBytesCripto(object sender, NotificarEventArgsCripto e)
        {
            // Sets the scale before any progress value arrives and shows the bar; in export mode
            // the label also shows the generating text.
            prbStatus.Maximum = int.Parse(e.Texto.ToString());

            if (_tipoOperacao == 2)
            {
                lblStatusProcesso.Text = Resources.msgGERANDO_DADOS_RB1;
            }

            prbStatus.Visible = true;
        }

        /// <summary>
        /// Evento do Cripto.
        /// </summary>
        /// <param name="sender">Objeto que executou o evento(CripBI).</param>
        /// <param name="e">Parametros de Cripto</param>
        private void cripto_OnNotificarCripto(object sender, NotificarEventArgsCripto e)
        {
            AtualizaLabelResultadoCripto(e);
        }

        /// <summary>
        /// Delegate para atualizar label.
        /// </summary>
        /// <param name="e">Parametros de Cripto</param>
        /// <param name="lbl">objeto que executou o evento(Label)</param>
        private delegate void UpdateLabelCallback(NotificarEventArgsCripto e, Label lbl);

        /// <summary>
        /// Atualiza label de acordo com parametros de critpo.
        /// </summary>
        /// <param name="res">Parametros de Cripto</param>
        private void AtualizaLabelResultadoCripto(NotificarEventArgsCripto res)
        {
            // Status events may arrive on another thread; then the update is posted to the UI
            // thread with BeginInvoke and runs later, otherwise it runs at once.
            if (lblStatusProcesso.InvokeRequired)
            {
                // Está em outra thread            
                object[] lbltxb = { res, lblStatusProcesso };
                // The array order must match UpdateLabelCallback's parameters: event args first,
                // then the label.
                this.lblStatusProcesso.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblMsg), lbltxb);
            }
            else
            {
                // Está no mesmo thread            
                OnUpdateLblMsg(res, lblStatusProcesso);
            }

            // Forces a repaint so the new status shows during the long call.
            this.Refresh();
        }
        /// <summary>
        /// Atualizar o texto e as cores do label status.
        /// </summary>
        /// <param name="e">Parametros de Cripto</param>
        /// <param name="txbLabel">Label que será atualizado</param>
        private void OnUpdateLblMsg(NotificarEventArgsCripto e, Label txbLabel)
        {
            // The label takes the text and its color follows the status: green for success and red
            // for error, both hiding the bar; any other status uses the Status group's color.
            txbLabel.Text = e.Texto;

            switch (e.Status)
            {
                case (int)NotificarEventArgsCripto.EnumMsgCripto.SUCESSO:
                    txbLabel.ForeColor = System.Drawing.Color.Green;
                    prbStatus.Visible = false;
                    break;
                
                case (int)NotificarEventArgsCripto.EnumMsgCripto.ERRO:
                    txbLabel.ForeColor = System.Drawing.Color.Red;
                    prbStatus.Visible = false;
                    break;
                
                default:
                    txbLabel.ForeColor = grbStatus.ForeColor;
                    break;
            }

            // Any status message restores the default cursor, so the wait cursor ends with the
            // first notification.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region tipo de arquivo
        /// <summary>
        /// Limpa label status ao mudar opção de exportação.
        /// </summary>
        /// <param name="sender">Objeto que enviou a solicitação(ComboBox).</param>
        /// <param name="e">Evento</param>
        private void cboTipoArquivo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the last result when the type changes, so an old success or error text does
            // not describe the new choice.
            this.lblStatusProcesso.Text = String.Empty;
        }
        #endregion

        #region Thread de importa Itens
        /// <summary>
        /// Delegate para Importar Itens.
        /// </summary>
        /// <param name="e">Parametro para importar itens.</param>
        public delegate void UpdateTextCallback(NotificarParaUsuarioEventArgs e);
        #endregion
        #endregion

    } //Class
} //Namespace
