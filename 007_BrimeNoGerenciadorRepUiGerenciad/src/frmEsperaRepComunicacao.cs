/*
 * Shows a small waiting window while a background worker polls
 * EnvironmentHelper.VerificarRepEmUsoServico for the REP passed to ShowDialog, and closes itself
 * once that check turns false. The caller sets the REP, Load starts the worker, and the worker
 * loop reads _rep.RepId and the _fechandoTela flag that FormClosing sets. RunWorkerCompleted
 * records whether the wait ended without an exception and then closes the form, and ShowDialog
 * maps that flag to 1 or 2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    
        //Form responsavel por validar se os processos nao estão em uso no momento.
    public class frmEsperaRepComunicacao : Form
    {
        #region Constantes/Enumerados/Delegates

        /// <summary>
        /// Lets the worker thread hand label text changes to the UI thread through Invoke.
        /// </summary>
        private delegate void AtualizaLabels(Label e, String v);

        #endregion

        #region Atributos

        /// <summary>
        /// Set on the UI thread when the form starts closing and read by the worker loop, so
        /// pressing Sair or closing the window also ends the polling.
        /// </summary>
        private bool _fechandoTela;
        private bool _liberouRepEmUso;
        /// <summary>
        /// Assigned only in ShowDialog(RepBase); it must be set before Load starts the worker,
        /// which dereferences it.
        /// </summary>
        private RepBase _rep;

        #endregion

        #region Componentes

        private IContainer components = null;
        public Button btnCancelar;
        private GroupBox grbMonitor;
        private Label lblMenssagem;
        private BackgroundWorker bckValidarProcessos;

        #endregion

        #region Construtores

        public frmEsperaRepComunicacao()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null;
        }

        #endregion

        #region Métodos Privados/Funções

        private void frmEsperaRepComunicacao_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
            InitializarClasses();
            bckValidarProcessos.RunWorkerAsync();
        }

        private void frmEsperaRepComunicacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            _fechandoTela = true;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializarClasses()
        {
            
        }

        private void frmEsperaRepComunicacao_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        private void ValidarProcessos()
        {
            Invoke(new AtualizaLabels(AtualizaText), lblMenssagem, Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES);
            // Polls with a 1 ms pause until the service no longer reports the REP in use or the
            // form is closing; an exception from the check ends DoWork and arrives as e.Error.
            while (EnvironmentHelper.VerificarRepEmUsoServico(_rep.RepId) && !_fechandoTela)
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }
        }
        
        private void AtualizaText(Label lbl, string valor)
        {
            lbl.Text = valor;
            Refresh();
        }


        #endregion

        private void bckValidarProcessos_DoWork(object sender, DoWorkEventArgs e)
        {
            ValidarProcessos();
        }

        private void bckValidarProcessos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // True whenever DoWork returned normally, including when the loop stopped because the
            // form was closing.
            _liberouRepEmUso = e.Error == null;
            Close();
        }

        /// <summary>
        /// Returns 1 when the worker ended the wait without an error, 2 when the service check
        /// failed or the form was closed any other way (Sair, title bar).
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            // Must come before ShowDialog, since the Load handler starts the worker that reads
            // _rep.
            _rep = rep;
            ShowDialog();
            if(_liberouRepEmUso)
            {
                return 1;
            }

            return 2;
        }

        #region Designer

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEsperaRepComunicacao));
            this.btnCancelar = new Button();
            this.grbMonitor = new GroupBox();
            this.lblMenssagem = new Label();
            this.bckValidarProcessos = new BackgroundWorker();
            this.grbMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new Point(352, 78);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(94, 31);
            this.btnCancelar.TabIndex = 45;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // grbMonitor
            // 
            this.grbMonitor.Controls.Add(this.lblMenssagem);
            this.grbMonitor.Location = new Point(12, 12);
            this.grbMonitor.Name = "grbMonitor";
            this.grbMonitor.Size = new Size(436, 62);
            this.grbMonitor.TabIndex = 46;
            this.grbMonitor.TabStop = false;
            // 
            // lblMenssagem
            // 
            this.lblMenssagem.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.lblMenssagem.ForeColor = Color.FromArgb(187, 183, 183);
            this.lblMenssagem.Location = new Point(6, 11);
            this.lblMenssagem.Name = "lblMenssagem";
            this.lblMenssagem.Size = new Size(424, 43);
            this.lblMenssagem.TabIndex = 58;
            // 
            // bckValidarProcessos
            // 
            this.bckValidarProcessos.DoWork += new DoWorkEventHandler(this.bckValidarProcessos_DoWork);
            this.bckValidarProcessos.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bckValidarProcessos_RunWorkerCompleted);
            // 
            // frmEsperaRepComunicacao
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.ClientSize = new Size(458, 111);
            this.Controls.Add(this.grbMonitor);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEsperaRepComunicacao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rep em comunicação";
            this.Load += new EventHandler(this.frmEsperaRepComunicacao_Load);
            this.KeyUp += new KeyEventHandler(this.frmEsperaRepComunicacao_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.frmEsperaRepComunicacao_FormClosing);
            this.grbMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
