using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;


using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    public class frmProgresso : Form
    {
        private IContainer components;
        private ProgressBar prbCarregaLista;
        private BackgroundWorker bckCarregaTemplate;

        string caminhoDB;
        Bi.Entidade.Constantes.PRODUTO tipoProduto;
        int empregadorId;
        int tipoBiometria;

        public List<BrimeNo.GerenciadorRep.Bi.Entidade.TemplatesBio> lstTemplatesBD;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProgresso));
            this.prbCarregaLista = new ProgressBar();
            this.bckCarregaTemplate = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // prbCarregaLista
            // 
            this.prbCarregaLista.BackColor = SystemColors.Control;
            this.prbCarregaLista.ForeColor = Color.Green;
            this.prbCarregaLista.Location = new Point(-1, -2);
            this.prbCarregaLista.Name = "prbCarregaLista";
            this.prbCarregaLista.Size = new Size(324, 25);
            this.prbCarregaLista.Style = ProgressBarStyle.Marquee;
            this.prbCarregaLista.TabIndex = 0;
            // 
            // bckCarregaTemplate
            // 
            this.bckCarregaTemplate.DoWork += new DoWorkEventHandler(this.bckCarregaTemplate_DoWork);
            this.bckCarregaTemplate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bckCarregaTemplate_RunWorkerCompleted);
            // 
            // frmProgresso
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(322, 20);
            this.ControlBox = false;
            this.Controls.Add(this.prbCarregaLista);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject(UIValidacoes.CarregarIcon())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgresso";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Carregando Templates";
            this.Shown += new EventHandler(this.frmProgresso_Shown);
            this.ResumeLayout(false);
        }

        #region Construtores da classe
        public frmProgresso()
        {
            InitializeComponent();

            if (!Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null; // Fica Default .Net
        }

        public frmProgresso(string _caminhoDB, Bi.Entidade.Constantes.PRODUTO _tipoProduto, int _empregadorId, int _tipoBiometria)
        {
            this.caminhoDB = _caminhoDB;
            this.tipoProduto = _tipoProduto;
            this.empregadorId = _empregadorId;
            this.lstTemplatesBD = null;
            this.tipoBiometria = _tipoBiometria;

            InitializeComponent();

            if (!Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null; // Fica Default .Net
        }
        #endregion

        private void bckCarregaTemplate_DoWork(object sender, DoWorkEventArgs e)
        {
#if !DEBUG
            //Se tipoBiometria for 0, entao sao todas as biometrias
            if(tipoBiometria==0)
                this.lstTemplatesBD = Bi.Dominio.TemplateBio.RecuperarTemplatesBIO(this.caminhoDB, this.tipoProduto, this.empregadorId);
            else 
                this.lstTemplatesBD = Bi.Dominio.TemplateBio.RecuperarTemplatesBIOLC(this.caminhoDB, this.tipoProduto, this.empregadorId);
#endif
        }

        private void bckCarregaTemplate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Close();
        }

        private void frmProgresso_Shown(object sender, EventArgs e)
        {
            this.bckCarregaTemplate.RunWorkerAsync();
            Framework.Controles.FlatTabControl.FlatTabControl cbItem = null;

            Interface.RecuperarLayout(this, null, cbItem, 0);
        }
    }
}
