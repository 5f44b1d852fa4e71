using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.SeniorEntity;
using RegistroAFDEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.RegistroAFD;
using RepAFDEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.RepAFD;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Consultas aos registros do AFD coletados (tabelas AFD_nnnn e ColetaAFD, ver Da.RegistroAFD):
    /// o último registro da empresa (tipo 2), os registros de menor e maior data num período, os
    /// registros em lotes por NSR para a exportação, o envio à nuvem e as marcações ainda não
    /// notificadas ao driver Senior. As variantes ...ColetaAFD leem a tabela unificada; as demais, a
    /// tabela própria do REP. Sem registro achado, devolvem um RegistroAFD com dadosRegistro null.
    /// </summary>
    public class RegistroAFD
    {
        /// <summary>Tamanho dos lotes da exportação (PesquisarTodosOs...).</summary>
        public const int RegistrosPorLote = 1000;

        public static RegistroAFDEntidade PesquisarUltimoRegistroEmpresa(RepAFDEntidade repAFD)
        {
            return UltimoRegistroEmpresa(NaTabela(repAFD, Da.RegistroAFD.NomeTabelaRep(repAFD.repID, false)));
        }

        public static RegistroAFDEntidade PesquisarUltimoRegistroEmpresaColetaAFD(RepAFDEntidade repAFD)
        {
            return UltimoRegistroEmpresa(NaTabela(repAFD, Da.RegistroAFD.TabelaColetaAFD));
        }

        public static RegistroAFDEntidade PesquisarRegistroMenorDataAFD(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros)
        {
            return ExtremoData(NaTabela(repAFD, Da.RegistroAFD.NomeTabelaRep(repAFD.repID, false)), parametros, "ASC");
        }

        public static RegistroAFDEntidade PesquisarRegistroMaiorDataAFD(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros)
        {
            return ExtremoData(NaTabela(repAFD, Da.RegistroAFD.NomeTabelaRep(repAFD.repID, false)), parametros, "DESC");
        }

        public static RegistroAFDEntidade PesquisarRegistroMenorDataColetaAFD(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros)
        {
            return ExtremoData(NaTabela(repAFD, Da.RegistroAFD.TabelaColetaAFD), parametros, "ASC");
        }

        public static RegistroAFDEntidade PesquisarRegistroMaiorDataColetaAFD(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros)
        {
            return ExtremoData(NaTabela(repAFD, Da.RegistroAFD.TabelaColetaAFD), parametros, "DESC");
        }

        /// <summary>
        /// O próximo lote (até RegistrosPorLote) de registros com NSR acima de
        /// parametros.ultNsrPesquisado, no período; no arquivo customizado, só as marcações (tipo 3).
        /// </summary>
        public static List<RegistroAFDEntidade> PesquisarTodosOsRegistrosAFD(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros)
        {
            return Lote(NaTabela(repAFD, Da.RegistroAFD.NomeTabelaRep(repAFD.repID, false)), parametros);
        }

        public static List<RegistroAFDEntidade> PesquisarTodosOsRegistrosColetaAFD(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros)
        {
            return Lote(NaTabela(repAFD, Da.RegistroAFD.TabelaColetaAFD), parametros);
        }

        /// <summary>Maior NSR do REP já enviado à nuvem (0 quando nenhum).</summary>
        public static int PesquisarUltimoEnvioNuvem(int repId)
        {
            RepAFDEntidade repAFD = RepAFD.PesquisarRepAFDPorREP(repId);
            object nsr = new Da.RegistroAFD().Agregado(repAFD, "MAX(NSR)", "EnviadoNuvem = @p1", true);
            return nsr == null ? 0 : Convert.ToInt32(nsr);
        }

        /// <summary>Algum registro do REP já foi enviado à nuvem.</summary>
        public bool ExisteRegistrosEnviadoNuvem(RepAFDEntidade repAFD)
        {
            object quantidade = new Da.RegistroAFD().Agregado(repAFD, "COUNT(*)", "EnviadoNuvem = @p1", true);
            return quantidade != null && Convert.ToInt32(quantidade) > 0;
        }

        /// <summary>
        /// As marcações (tipo 3) do REP ainda não notificadas ao driver Senior, como eventos de
        /// acesso: leitora = id Senior do REP, data da marcação em segundos desde 1970, fuso do REP
        /// (GMTRepA, -3 sem valor), cartão do empregado do PIS, NSR e PIS em dígitos ASCII.
        /// Marcações colhidas do AFD são eventos passados: Online 0; função, sentido, tipo, nível e
        /// faixa de crédito 0.
        /// </summary>
        public static List<AccessEvent> PesquisarAccessEventsNaoProcessados(RepAFDEntidade repAFD)
        {
            List<AccessEvent> eventos = new List<AccessEvent>();
            List<RegistroAFDEntidade> marcacoes = new Da.RegistroAFD().Registros(repAFD, "TipoRegistro = @p1 AND ProcessadoAccessEvent = @p2", "NSR", 0, 3, false);
            if (marcacoes.Count == 0)
                return eventos;

            Entidade.RepBase rep = new RepBase().PesquisarRepPorID(repAFD.repID);
            Dictionary<string, ulong> cartoes = new Dictionary<string, ulong>();
            foreach (Entidade.Empregado empregado in new Empregado().PesquisarListaEmpregadosPorEmpregador(rep.EmpregadorId))
            {
                string pis = DadosDoRep.Digitos(empregado.Pis).TrimStart('0');
                if (pis.Length > 0)
                    cartoes[pis] = empregado.Cartao;
            }
            sbyte gmt = -3;
            sbyte lido;
            if (sbyte.TryParse((rep.GMTRepA ?? "").Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out lido))
                gmt = lido;

            foreach (RegistroAFDEntidade marcacao in marcacoes)
            {
                AccessEvent evento = new AccessEvent();
                evento.CardReaderDeviceId = BigEndian((uint)rep.RepIdSenior, 4);
                object dataHora = Da.RegistroAFD.DataHoraDaLinha(marcacao.dadosRegistro);
                uint segundos = dataHora == null ? 0 : (uint)((DateTime)dataHora - new DateTime(1970, 1, 1)).TotalSeconds;
                evento.EventDate = BigEndian(segundos, 4);
                evento.GMTOffset = unchecked((byte)gmt);
                string pisMarcacao = marcacao.dadosRegistro.Length >= 34 ? marcacao.dadosRegistro.Substring(22, 12) : "";
                ulong cartao;
                cartoes.TryGetValue(DadosDoRep.Digitos(pisMarcacao).TrimStart('0'), out cartao);
                evento.CardId = BigEndian(cartao, 8);
                evento.NSR = Encoding.ASCII.GetBytes(marcacao.NSR.ToString(CultureInfo.InvariantCulture).PadLeft(9, '0'));
                evento.PIS = Encoding.ASCII.GetBytes(DadosDoRep.Digitos(pisMarcacao).PadLeft(12, '0'));
                eventos.Add(evento);
            }
            return eventos;
        }

        private static RepAFDEntidade NaTabela(RepAFDEntidade repAFD, string nomeTabela)
        {
            RepAFDEntidade copia = new RepAFDEntidade();
            copia.repID = repAFD.repID;
            copia.ultimoNSR = repAFD.ultimoNSR;
            copia.nomeTabela = nomeTabela;
            return copia;
        }

        private static RegistroAFDEntidade UltimoRegistroEmpresa(RepAFDEntidade repAFD)
        {
            return PrimeiroOuVazio(new Da.RegistroAFD().Registros(repAFD, "TipoRegistro = @p1", "NSR DESC", 1, 2));
        }

        private static RegistroAFDEntidade ExtremoData(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros, string sentido)
        {
            List<object> valores = new List<object>();
            string filtro = FiltroPeriodo(parametros, valores, "DataHora IS NOT NULL");
            return PrimeiroOuVazio(new Da.RegistroAFD().Registros(repAFD, filtro, "DataHora " + sentido + ", NSR " + sentido, 1, valores.ToArray()));
        }

        private static List<RegistroAFDEntidade> Lote(RepAFDEntidade repAFD, ParametrosExportacaoAFD parametros)
        {
            List<object> valores = new List<object>();
            valores.Add(parametros.ultNsrPesquisado);
            string filtro = FiltroPeriodo(parametros, valores, "NSR > @p1");
            if (parametros.TipoArquivo == Constantes.ARQUIVO_AFD.ARQUIVO_CUSTOMIZADO)
            {
                valores.Add(3);
                filtro += " AND TipoRegistro = @p" + valores.Count;
            }
            return new Da.RegistroAFD().Registros(repAFD, filtro, "NSR", RegistrosPorLote, valores.ToArray());
        }

        /// <summary>Acrescenta ao filtro o período (DataDe/DataAte em yyMMddHHmm) quando informado; os valores seguem @p1, @p2...</summary>
        private static string FiltroPeriodo(ParametrosExportacaoAFD parametros, List<object> valores, string filtro)
        {
            DateTime de, ate;
            if (!string.IsNullOrEmpty(parametros.DataDe) && DateTime.TryParseExact(parametros.DataDe, "yyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out de))
            {
                valores.Add(de);
                filtro += " AND DataHora >= @p" + valores.Count;
            }
            if (!string.IsNullOrEmpty(parametros.DataAte) && DateTime.TryParseExact(parametros.DataAte, "yyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out ate))
            {
                valores.Add(ate.AddSeconds(59));
                filtro += " AND DataHora <= @p" + valores.Count;
            }
            return filtro;
        }

        private static RegistroAFDEntidade PrimeiroOuVazio(List<RegistroAFDEntidade> registros)
        {
            if (registros.Count > 0)
                return registros[0];
            RegistroAFDEntidade vazio = new RegistroAFDEntidade();
            vazio.dadosRegistro = null;
            return vazio;
        }

        private static byte[] BigEndian(ulong valor, int tamanho)
        {
            byte[] bytes = new byte[tamanho];
            for (int i = tamanho - 1; i >= 0; i--)
            {
                bytes[i] = (byte)(valor & 0xFF);
                valor >>= 8;
            }
            return bytes;
        }
    }
}
