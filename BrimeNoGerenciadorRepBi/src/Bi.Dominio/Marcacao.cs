using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Bilhetes (marcações de ponto) colhidos pela coleta clássica, uma linha por marcação na
    /// tabela Marcacao (REP, NSR, PIS, data e hora), e a exportação deles para arquivo.
    /// </summary>
    public class Marcacao
    {
        /// <summary>Maior NSR de bilhete já guardado do REP (0 quando nenhum).</summary>
        public uint PesquisarUltimoNsrBilheteDeUmRep(int repId)
        {
            object nsr = BancoDados.Escalar("SELECT MAX(NSR) FROM Marcacao WHERE RepId = @p0", repId);
            return nsr == null ? 0 : Convert.ToUInt32(nsr);
        }

        /// <summary>Guarda as marcações (registros tipo 3) do REP; as de NSR já guardado são ignoradas. Devolve quantas gravou.</summary>
        public int GravarBilhetes(int repId, IEnumerable<Entidade.RegistroAFD> registros)
        {
            int gravados = 0;
            foreach (Entidade.RegistroAFD registro in registros)
            {
                object dataHora = Da.RegistroAFD.DataHoraDaLinha(registro.dadosRegistro);
                if (registro.tipoRegistro != 3 || dataHora == null || registro.dadosRegistro.Length < 34)
                    continue;
                gravados += BancoDados.Executar("INSERT INTO Marcacao (RepId, NSR, Pis, DataHora) VALUES (@p0, @p1, @p2, @p3) ON CONFLICT (RepId, NSR) DO NOTHING",
                    repId, registro.NSR, registro.dadosRegistro.Substring(22, 12), dataHora);
            }
            return gravados;
        }

        /// <summary>
        /// Exporta para o arquivo caminho as marcações que atendem o filtro, uma por linha, em ordem
        /// de REP e data. formato 2 usa o leiaute fixo do TopPonto (dia, mês, ano com 4 dígitos,
        /// hora, minuto, PIS com 12 dígitos e número do REP com 3); outro formato usa o leiaute
        /// customizado dado (ver LeiauteCustomizado).
        /// false quando nenhuma marcação atende o filtro (o arquivo não é criado).
        /// </summary>
        public bool ProcessarBilhetes(Bilhete filtro, int formato, string caminho, string layout)
        {
            List<object> valores = new List<object>();
            StringBuilder onde = new StringBuilder("WHERE 1 = 1");
            if (filtro.MultiRep && !string.IsNullOrEmpty(filtro.RepIds))
            {
                onde.Append(" AND m.RepId IN (");
                string[] ids = filtro.RepIds.Trim('(', ')', ' ').Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    valores.Add(int.Parse(ids[i].Trim(), CultureInfo.InvariantCulture));
                    onde.Append(i == 0 ? "" : ", ").Append("@p").Append(valores.Count - 1);
                }
                onde.Append(")");
            }
            else
            {
                valores.Add(filtro.RepId);
                onde.Append(" AND m.RepId = @p").Append(valores.Count - 1);
            }
            if (filtro.TemIntervaloData)
            {
                valores.Add(filtro.DataDe.Date);
                onde.Append(" AND m.DataHora >= @p").Append(valores.Count - 1);
                valores.Add(filtro.DataAte.Date.AddDays(1));
                onde.Append(" AND m.DataHora < @p").Append(valores.Count - 1);
            }

            DataTable marcacoes = BancoDados.Consultar("SELECT m.RepId, m.NSR, m.Pis, m.DataHora, r.Numero FROM Marcacao m LEFT JOIN Rep r ON r.RepId = m.RepId "
                                                       + onde + " ORDER BY m.RepId, m.DataHora, m.NSR", valores.ToArray());
            List<string> linhas = new List<string>();
            string leiaute = formato == 2 ? "{DD};{MM};{AAAA};{HH};{UU};{############};{III};" : layout;
            foreach (DataRow m in marcacoes.Rows)
            {
                string pis = Convert.ToString(m["Pis"]).Trim();
                if (filtro.TemFiltroCartao && (!ulong.TryParse(pis, out ulong numero) || numero != filtro.Cartao))
                    continue;
                int numeroRep = m["Numero"] is DBNull ? Convert.ToInt32(m["RepId"]) : Convert.ToInt32(m["Numero"]);
                linhas.Add(LeiauteCustomizado.Linha(leiaute, Convert.ToDateTime(m["DataHora"]), Convert.ToInt32(m["NSR"]), pis, numeroRep));
            }
            if (linhas.Count == 0)
                return false;
            File.WriteAllLines(caminho, linhas.ToArray(), Encoding.GetEncoding("iso-8859-1"));
            return true;
        }
    }
}
