/*
 * Shared row mapping and deletion for the Rep table. Consultar appends a caller's WHERE/ORDER BY
 * text to Selecao, runs the query and turns each row into an Entidade.RepBase through Preencher.
 * Preencher can also fill an instance the caller already created. Inteiro, Logico, Texto and Data
 * convert column values, mapping null and DBNull to 0, false, an empty string and
 * DateTime.MinValue, and other classes use them for their own queries. Excluir removes a REP
 * together with its dependent rows inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Leitura e exclusão de REPs cadastrados (tabela Rep com a sua linha de ConfiguracaoRep e o
    /// modelo de TipoTerminal), comum a RepBase e TipoTerminal.
    /// </summary>
    internal static class RepDados
    {
        /// <summary>Consulta base; completar com WHERE/ORDER BY sobre os aliases r, c e t.</summary>
        internal const string Selecao =
            "SELECT r.RepId, r.EmpregadorId, r.grupoId, r.TerminalId, t.Descricao AS Modelo, t.Biometria, t.Proximidade, " +
            "r.ConfiguracaoId, r.Descricao, r.NomeRep, r.Numero, r.Ip, r.Porta, r.Host, r.DNS, r.TipoConexao, r.TipoConexaoDNS, " +
            "r.Gateway, r.MascaraRede, r.ChaveComunicacao, r.Serial, r.VersaoFWCompleto, r.RepClient, r.IpServidor, " +
            "r.PortaServidor, r.PortaVariavel, r.NomeServidor, r.IntervaloConexao, r.TempoEspera, r.HabilitaNuvem, " +
            "r.PortaNuvem, r.IntervaloNuvem, r.FormatoCartaoId, r.FormatoCartaoProxId, r.GMTRepA, r.ConfiguracaoLeitorCpf, " +
            "r.ConfiguracaoLeitorDataHora, r.Sincronizado, r.RepIdSenior, r.RepIdLeitoraSenior, r.EmpregadorIdSenior, " +
            "c.Local, c.SenhaRelogio, c.SenhaComunic, c.SenhaBio, c.RedeRemota " +
            "FROM Rep r LEFT JOIN TipoTerminal t ON t.TerminalId = r.TerminalId " +
            "LEFT JOIN ConfiguracaoRep c ON c.ConfiguracaoId = r.ConfiguracaoId ";

        internal static List<Entidade.RepBase> Consultar(string condicao, params object[] valores)
        {
            List<Entidade.RepBase> reps = new List<Entidade.RepBase>();
            foreach (DataRow linha in BancoDados.Consultar(Selecao + condicao, valores).Rows)
            {
                reps.Add(Preencher(linha, new Entidade.RepBase()));
            }
            return reps;
        }

        /// <summary>
        /// Because of the left joins, a REP without a TipoTerminal or ConfiguracaoRep row still
        /// maps, with Modelo, Local and the passwords empty.
        /// </summary>
        internal static Entidade.RepBase Preencher(DataRow linha, Entidade.RepBase rep)
        {
            rep.RepId = Inteiro(linha["RepId"]);
            rep.EmpregadorId = Inteiro(linha["EmpregadorId"]);
            rep.grupoId = Inteiro(linha["grupoId"]);
            rep.TerminalId = Inteiro(linha["TerminalId"]);
            rep.Modelo = Texto(linha["Modelo"]);
            rep.ConfiguracaoId = Inteiro(linha["ConfiguracaoId"]);
            rep.Desc = Texto(linha["Descricao"]);
            rep.NomeRep = Texto(linha["NomeRep"]);
            rep.Numero = Inteiro(linha["Numero"]);
            rep.Ip = Texto(linha["Ip"]);
            rep.Porta = Inteiro(linha["Porta"]);
            rep.Host = Texto(linha["Host"]);
            rep.DNS = Texto(linha["DNS"]);
            rep.TipoConexao = Inteiro(linha["TipoConexao"]);
            rep.TipoConexaoDNS = Inteiro(linha["TipoConexaoDNS"]);
            rep.Gateway = Texto(linha["Gateway"]);
            rep.mascaraRede = Texto(linha["MascaraRede"]);
            rep.ChaveComunicacao = Texto(linha["ChaveComunicacao"]);
            rep.Serial = Texto(linha["Serial"]);
            rep.VersaoFWCompleto = Texto(linha["VersaoFWCompleto"]);
            rep.repClient = Logico(linha["RepClient"]);
            rep.ipServidor = Texto(linha["IpServidor"]);
            rep.portaServidor = Inteiro(linha["PortaServidor"]);
            rep.portaVariavel = Logico(linha["PortaVariavel"]);
            rep.nomeServidor = Texto(linha["NomeServidor"]);
            rep.intervaloConexao = Inteiro(linha["IntervaloConexao"]);
            rep.tempoEspera = Inteiro(linha["TempoEspera"]);
            rep.habilitaNuvem = Logico(linha["HabilitaNuvem"]);
            rep.portaNuvem = Inteiro(linha["PortaNuvem"]);
            rep.intervaloNuvem = Inteiro(linha["IntervaloNuvem"]);
            rep.FormatoCartaoId = Inteiro(linha["FormatoCartaoId"]);
            rep.FormatoCartaoProxId = Inteiro(linha["FormatoCartaoProxId"]);
            rep.GMTRepA = Texto(linha["GMTRepA"]);
            rep.ConfiguracaoLeitorCpf = Texto(linha["ConfiguracaoLeitorCpf"]);
            rep.ConfiguracaoLeitorDataHora = Data(linha["ConfiguracaoLeitorDataHora"]);
            rep.Sincronizado = Logico(linha["Sincronizado"]);
            rep.RepIdSenior = Inteiro(linha["RepIdSenior"]);
            rep.RepIdLeitoraSenior = Inteiro(linha["RepIdLeitoraSenior"]);
            rep.EmpregadorIdSenior = Inteiro(linha["EmpregadorIdSenior"]);
            rep.Local = Texto(linha["Local"]);
            rep.SenhaRelogio = Texto(linha["SenhaRelogio"]);
            rep.SenhaComunic = Texto(linha["SenhaComunic"]);
            rep.SenhaBio = Texto(linha["SenhaBio"]);
            return rep;
        }

        /// <summary>
        /// Apaga o REP e o que é só dele: linha de configuração e biometria, arquivos de marcações
        /// (e associações), arquivo CFG e configuração de cartões especiais. Devolve as linhas de Rep
        /// apagadas.
        /// </summary>
        internal static int Excluir(int repId)
        {
            // All seven deletes share this connection and transaction. If any of them throws,
            // Commit is never reached, and disposing the uncommitted transaction discards the
            // deletes already made.
            using (DbConnection conexao = BancoDados.AbrirConexao())
            using (DbTransaction transacao = conexao.BeginTransaction())
            {
                // The ConfiguracaoBio delete comes first because its subquery finds the
                // configuration ids through ConfiguracaoRep rows, which the next statement
                // removes; run afterwards, it would match nothing.
                string[] dependentes =
                {
                    "DELETE FROM ConfiguracaoBio WHERE ConfiguracaoId IN (SELECT ConfiguracaoId FROM ConfiguracaoRep WHERE RepId = @p0)",
                    "DELETE FROM ConfiguracaoRep WHERE RepId = @p0",
                    "DELETE FROM ArquivoBilheteRep WHERE RepId = @p0",
                    "DELETE FROM ArquivoBilhete WHERE RepId = @p0",
                    "DELETE FROM ArquivoCFG WHERE RepId = @p0",
                    "DELETE FROM ConfiguracaoBarras20 WHERE RepId = @p0"
                };
                foreach (string sql in dependentes)
                {
                    using (DbCommand comando = BancoDados.CriarComando(conexao, transacao, sql, repId))
                        comando.ExecuteNonQuery();
                }

                int excluidos;
                // The Rep row goes last, after the rows that refer to it by RepId. Its count is
                // the return value: 0 when the id did not exist.
                using (DbCommand comando = BancoDados.CriarComando(conexao, transacao, "DELETE FROM Rep WHERE RepId = @p0", repId))
                    excluidos = comando.ExecuteNonQuery();
                transacao.Commit();
                return excluidos;
            }
        }

        internal static int Inteiro(object valor)
        {
            // Values of other numeric types are converted; a value outside the int range or
            // non-numeric text makes Convert.ToInt32 throw.
            return valor == null || valor is DBNull ? 0 : Convert.ToInt32(valor);
        }

        internal static bool Logico(object valor)
        {
            // Numeric columns also work, because Convert.ToBoolean gives true for any nonzero
            // number: 1 maps to true and 0 to false.
            return valor != null && !(valor is DBNull) && Convert.ToBoolean(valor);
        }

        internal static string Texto(object valor)
        {
            // Null and DBNull both give an empty string, so callers never receive null from a text
            // column.
            return valor == null || valor is DBNull ? string.Empty : Convert.ToString(valor);
        }

        internal static DateTime Data(object valor)
        {
            // DateTime.MinValue stands for "no date" for the callers; AtualizarConfiguracaoBio,
            // for example, writes it back as NULL.
            return valor == null || valor is DBNull ? DateTime.MinValue : Convert.ToDateTime(valor);
        }
    }
}
