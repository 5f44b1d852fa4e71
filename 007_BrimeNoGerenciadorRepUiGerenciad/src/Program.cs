/*
 * Sets startup flags on the shared registry singleton, may delete DLL files from the current
 * directory, then hands control to Inicializador.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin {
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The isBrimeno key must exist or Trim throws at startup; only an exact "1" after
            // trimming sets the flag.
            RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO = ConfigurationManager.AppSettings["isBrimeno"].Trim().Equals("1") ? true : false;
            RegistrySingleton.GetInstance().VALIDAR_SERIAL = true;
            // This is the process's current directory, which can differ from the executable's
            // folder.
            string[] files = Directory.GetFiles(Directory.GetCurrentDirectory());
            if(RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {             
                for(int i =0; i < files.Length; i ++)
                {
                    string[] split = files[i].Split('.');
                    // Only the text after the last dot is compared, and the comparison is
                    // case-sensitive, so a file ending in .DLL is kept.
                    if(split[split.Length - 1] == "dll")
                    {
                        // Clears read-only attributes so the delete can succeed; this call is
                        // outside the try, so a failure here stops startup.
                        File.SetAttributes(files[i], FileAttributes.Normal);
                        try
                        {
                            File.Delete(files[i]);
                        }
                        catch (Exception) 
                        { 
                        }
                    }
                }
                                
            }

            Inicializador.Inicializar();
        }
    }
}
