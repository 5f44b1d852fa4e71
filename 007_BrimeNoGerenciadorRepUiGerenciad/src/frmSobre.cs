using System;
using System.Reflection;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Sobre: logotipo do layout atual, nome e versão do programa.
    /// </summary>
    public partial class frmSobre : Form
    {
        public frmSobre()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        private void frmSobre_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            Interface.RecuperarImagemLogoSobre(picLogo);
            lblVersao.Text = "Versão " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSobre_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
