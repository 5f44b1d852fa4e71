/*
 * Declares a nested delegate type for methods that take a NotificarTipoPlacaFIMEventArgs and
 * return nothing.
 */
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates
    {
        public delegate void UpdateTipoPlacaFimCallback(NotificarTipoPlacaFIMEventArgs e);
    }
}
