using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Da
{
    /// <summary>Último estado do papel de cada REP (tabela StatusPapel, uma linha por REP).</summary>
    public class StatusPapelDAO
    {
        public int ExcluirStatusPapel(int repId)
        {
            return BancoDados.Executar("DELETE FROM StatusPapel WHERE RepId = @p0", repId);
        }

        /// <summary>Grava cada resultado no lugar do estado anterior do mesmo REP.</summary>
        public int InserirListaStatusPapel(List<ResultadoStatusImpressora> resultados)
        {
            int gravados = 0;
            foreach (ResultadoStatusImpressora r in resultados)
            {
                ExcluirStatusPapel(r.RepID);
                gravados += BancoDados.Executar(
                    "INSERT INTO StatusPapel (RepId, RepDesc, MsgImpressora1, MsgImpressora2, HorarioVerificacao, GrupoRepId, StatusComunicacao, " +
                    "StatusImpressora1, StatusImpressora2, StatusImpressoraRepPlus1, StatusImpressoraRepPlus2, StatusProcesso) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                    r.RepID, r.Rep_desc, r.MsgImpressora1, r.MsgImpressora2, r.HorarioVerificacao, r.grupoRepId, (int)r.StatusComunicacao,
                    (int)r.StatusImpressora1, (int)r.StatusImpressora2, (int)r.StatusImpressoraRepPlus1, (int)r.StatusImpressoraRepPlus2, (int)r.StatusProcesso);
            }
            return gravados;
        }

        public List<ResultadoStatusImpressora> PesquisarStatusPapel()
        {
            List<ResultadoStatusImpressora> lista = new List<ResultadoStatusImpressora>();
            foreach (DataRow l in BancoDados.Consultar("SELECT RepId, RepDesc, MsgImpressora1, MsgImpressora2, HorarioVerificacao, GrupoRepId, StatusComunicacao, " +
                "StatusImpressora1, StatusImpressora2, StatusImpressoraRepPlus1, StatusImpressoraRepPlus2, StatusProcesso FROM StatusPapel ORDER BY RepId").Rows)
            {
                ResultadoStatusImpressora r = new ResultadoStatusImpressora(Convert.ToInt32(l["RepId"]), Texto(l["RepDesc"]), Texto(l["MsgImpressora1"]),
                    Texto(l["MsgImpressora2"]), Texto(l["HorarioVerificacao"]), Convert.ToInt32(l["GrupoRepId"]),
                    (Constantes.STATUS_COMUNICACAO)Convert.ToInt32(l["StatusComunicacao"]),
                    (Constantes.STATUS_IMPRESSORA)Convert.ToInt32(l["StatusImpressora1"]),
                    (Constantes.STATUS_IMPRESSORA)Convert.ToInt32(l["StatusImpressora2"]),
                    (Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA)Convert.ToInt32(l["StatusProcesso"]));
                r.StatusImpressoraRepPlus1 = (Constantes.STATUS_IMPRESSORA_REP_PLUS)Convert.ToInt32(l["StatusImpressoraRepPlus1"]);
                r.StatusImpressoraRepPlus2 = (Constantes.STATUS_IMPRESSORA_REP_PLUS)Convert.ToInt32(l["StatusImpressoraRepPlus2"]);
                lista.Add(r);
            }
            return lista;
        }

        private static string Texto(object valor)
        {
            return valor is DBNull ? null : Convert.ToString(valor);
        }
    }
}
