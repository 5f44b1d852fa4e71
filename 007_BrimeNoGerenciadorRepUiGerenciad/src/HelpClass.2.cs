/*
 * Opens the compiled HTML help file that sits in the Conteudo folder beside the executable, on
 * behalf of a given form.
 */
using System;
using System.Windows.Forms;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public class HelpClass
    {
        internal static void MostrarHelp(Form form)
        {
            try
            {
                string Arquivo = Application.StartupPath + "\\Conteudo\\Gerenciador_Inner_Rep.chm";

                // The form is passed as the parent control of the help window.
                Help.ShowHelp(form, Arquivo);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
