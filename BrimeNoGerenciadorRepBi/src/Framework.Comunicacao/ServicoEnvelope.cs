using System;
using System.IO;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// Serviços comuns ao envio de envelopes.
    /// </summary>
    public static class ServicoEnvelope
    {
        /// <summary>
        /// Acrescenta a linha, com data e hora, ao log do dia em Log\LOG_ENVELOPE_dd.MM.txt ao lado
        /// do programa. Erros ao gravar são ignorados: o log nunca interrompe a comunicação.
        /// </summary>
        public static void GravarLog(string informacao)
        {
            try
            {
                string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(pasta);
                string arquivo = Path.Combine(pasta, "LOG_ENVELOPE_" + DateTime.Now.ToString("dd.MM") + ".txt");
                File.AppendAllText(arquivo, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fff") + " - " + informacao + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
