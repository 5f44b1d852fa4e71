/*
 * Shows a marquee bar while a BackgroundWorker starts the Windows service "InnerRepService", then
 * closes itself. The Shown handler launches the worker. The completion handler runs back on the UI
 * thread, reports any start error and sets DialogResult.Abort before closing.
 */
using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using System.ServiceProcess;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced
{
    public partial class frmProgressBarServico : Form
    {
        public frmProgressBarServico()
        {
            InitializeComponent();
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        private void bckServico_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ServiceController service = new ServiceController("InnerRepService");
            // Start sends the request and returns without waiting for the running state. Any
            // exception it throws reaches the completion handler as e.Error.
            service.Start();
        }

        private void bckServico_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Abort;
            }
            this.Close();            
        }

        private void frmProgressBarServico_Shown(object sender, EventArgs e)
        {
            bckServico.RunWorkerAsync();
            Interface.RecuperarLayout(this, null, null, 0);
        }
    }
}
