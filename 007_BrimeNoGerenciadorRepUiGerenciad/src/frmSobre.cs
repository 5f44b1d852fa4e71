using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Sobre: logotipo do layout atual, nome e versão do programa.
    /// </summary>
    public partial class frmSobre : Form
    {
        /// <summary>A versão que a tela de abertura mostra (Inicializador).</summary>
        private const string VERSAO = "1.0.10.0";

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
            lblVersao.Text = "Versão " + VERSAO;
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
