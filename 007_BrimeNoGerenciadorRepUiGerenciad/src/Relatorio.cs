/*
 * Declares a report enumeration whose only value is Empregados.
 */
using System.Windows.Forms;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public enum Relatorio { Empregados }
}
