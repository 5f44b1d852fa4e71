/*
 * Opens the compiled help file from the Conteudo folder beside the executable, using the given
 * form as the help window's parent.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    using System;
    using System.Windows.Forms;

    public class HelpClass
    {
        internal static void MostrarHelp(Form form)
        {
            try
            {
                string helpFile = System.Windows.Forms.Application.StartupPath + @"\Conteudo\Gerenciador_Inner_Rep.chm";
                Help.ShowHelp(form, helpFile);

            }
            catch (Exception ex)
            {
                throw ex;                
            }

        }

    }
}
