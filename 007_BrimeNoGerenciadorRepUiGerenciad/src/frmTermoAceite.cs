using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Termos de uso do programa, só para leitura.
    /// </summary>
    public partial class frmTermoAceite : Form
    {
        public frmTermoAceite()
        {
            InitializeComponent();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        private void frmTermoAceite_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            // O layout pinta o fundo do texto com a cor da tela; o texto leva a cor de fonte do layout.
            txtTermo.ForeColor = btnFechar.ForeColor;
            txtTermo.SelectionStart = 0;
            txtTermo.SelectionLength = 0;
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmTermoAceite_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }
    }
}
