// Stand-in for the Enterprise Library exception-handling block: logs each exception and answers, per policy, whether to rethrow.
using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    /// <summary>
    /// Policies are read from the program's appSettings: the key is the policy name and the value
    /// says whether the caller must rethrow, e.g. &lt;add key="Politica Ui" value="false" /&gt;.
    /// A policy without a key does not rethrow. Every exception is appended to Excecoes.log beside the program.
    /// </summary>
    public static class ExceptionPolicy
    {
        private static readonly object trava = new object();

        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            Registrar(exceptionToHandle, policyName);
            string valor = ConfigurationManager.AppSettings[policyName];
            return valor != null && bool.Parse(valor.Trim());
        }

        private static void Registrar(Exception excecao, string politica)
        {
            StringBuilder texto = new StringBuilder();
            texto.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + politica + "]");
            for (Exception atual = excecao; atual != null; atual = atual.InnerException)
            {
                texto.AppendLine(atual.GetType().FullName + ": " + atual.Message);
                if (atual.StackTrace != null)
                    texto.AppendLine(atual.StackTrace);
            }
            lock (trava)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Excecoes.log"), texto.ToString());
            }
        }
    }
}
