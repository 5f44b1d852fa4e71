using System;
using System.Collections.Generic;
using System.IO;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Arquivo de marcações customizado montado a partir do AFD de um REP: uma linha por marcação
    /// (registro tipo 3) na máscara do arquivo (ver LeiauteCustomizado).
    /// </summary>
    public class ArquivoCustomizado
    {
        /// <summary>
        /// As linhas das marcações do lote, na ordem dada. As marcações sem data e hora legíveis
        /// ficam fora e vão para o log &lt;caminho&gt;.log; excluirLog apaga o log antes (primeiro
        /// lote da exportação).
        /// </summary>
        public List<string> MontaArquivoCustomizado(List<Entidade.RegistroAFD> registros, string formato, Entidade.RepBase rep, string caminho, bool excluirLog)
        {
            string arquivoLog = caminho + ".log";
            if (excluirLog && File.Exists(arquivoLog))
                File.Delete(arquivoLog);

            List<string> linhas = new List<string>();
            List<string> log = new List<string>();
            foreach (Entidade.RegistroAFD registro in registros ?? new List<Entidade.RegistroAFD>())
            {
                if (registro.tipoRegistro != 3)
                    continue;
                object dataHora = Da.RegistroAFD.DataHoraDaLinha(registro.dadosRegistro);
                if (dataHora == null || registro.dadosRegistro.Length < 34)
                {
                    log.Add("NSR " + registro.NSR + ": marcação sem data e hora legíveis: " + registro.dadosRegistro);
                    continue;
                }
                linhas.Add(LeiauteCustomizado.Linha(formato, (DateTime)dataHora, registro.NSR, registro.dadosRegistro.Substring(22, 12), rep.Numero));
            }

            if (log.Count > 0)
                File.AppendAllLines(arquivoLog, log.ToArray());
            return linhas;
        }
    }
}
