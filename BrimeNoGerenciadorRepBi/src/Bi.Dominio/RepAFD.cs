using System;
using System.Collections.Generic;
using RepAFDEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.RepAFD;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Controle do AFD guardado por REP (tabela RepAFD: tabela usada e último NSR gravado) e as
    /// tabelas de AFD: AFD_nnnn de cada REP ou a ColetaAFD unificada (ConfiguracoesGerais.UnificaColetaAFD).
    /// </summary>
    public static class RepAFD
    {
        /// <summary>
        /// O controle do REP; se o REP ainda não teve AFD gravado, último NSR 0 e a tabela que a
        /// configuração atual indica.
        /// </summary>
        public static RepAFDEntidade PesquisarRepAFDPorREP(int repId)
        {
            RepAFDEntidade repAFD = new Da.RegistroAFD().PesquisarRepAFD(repId);
            if (repAFD != null)
                return repAFD;
            repAFD = new RepAFDEntidade();
            repAFD.repID = repId;
            repAFD.ultimoNSR = 0;
            repAFD.nomeTabela = Da.RegistroAFD.NomeTabelaRep(repId, ColetaUnificada());
            return repAFD;
        }

        /// <summary>NSR a partir do qual os registros do REP vão para a nuvem (0 quando não foi informado).</summary>
        public static int PesquisarNsrInicialNuvem(int repId)
        {
            return Convert.ToInt32(Da.BancoDados.Escalar("SELECT COALESCE(MAX(NsrInicial), 0) FROM NsrInicialNuvem WHERE RepId = @p0", repId));
        }

        /// <summary>Grava o NSR a partir do qual os registros do REP vão para a nuvem.</summary>
        public static int AtualizarNsrInicialNuvem(int repId, int nsr)
        {
            Da.BancoDados.Executar("DELETE FROM NsrInicialNuvem WHERE RepId = @p0", repId);
            return Da.BancoDados.Executar("INSERT INTO NsrInicialNuvem (RepId, NsrInicial) VALUES (@p0, @p1)", repId, nsr);
        }

        /// <summary>Todos os REPs com AFD gravado.</summary>
        public static List<RepAFDEntidade> PesquisarRegistrosRepAFD()
        {
            return new Da.RegistroAFD().PesquisarTodosRepAFD("");
        }

        /// <summary>Os REPs com tabela própria de AFD (AFD_nnnn).</summary>
        public static List<RepAFDEntidade> RecuperaListaRepAFD()
        {
            return new Da.RegistroAFD().PesquisarTodosRepAFD("WHERE NomeTabela <> @p0", Da.RegistroAFD.TabelaColetaAFD);
        }

        /// <summary>Cria a tabela ColetaAFD; true só quando ela ainda não existia.</summary>
        public static bool CriaTabelaColetaAFD()
        {
            return new Da.RegistroAFD().CriarTabela(Da.RegistroAFD.TabelaColetaAFD);
        }

        /// <summary>Apaga a tabela própria de AFD do REP (repAFD.nomeTabela).</summary>
        public static void ExcluirTabelaREPAFD(RepAFDEntidade repAFD)
        {
            if (repAFD.nomeTabela != Da.RegistroAFD.TabelaColetaAFD)
                new Da.RegistroAFD().ExcluirTabela(repAFD.nomeTabela);
        }

        /// <summary>Apaga a tabela ColetaAFD e o controle dos REPs que a usavam (a coleta deles recomeça do NSR 1).</summary>
        public static void ExcluirTabelaColetaAFD()
        {
            Da.RegistroAFD da = new Da.RegistroAFD();
            da.ExcluirTabela(Da.RegistroAFD.TabelaColetaAFD);
            da.Executar("DELETE FROM RepAFD WHERE NomeTabela = @p0", Da.RegistroAFD.TabelaColetaAFD);
        }

        /// <summary>Apaga o controle de AFD do REP.</summary>
        public static int ExcluirRegistrosRepAFD(RepAFDEntidade repAFD)
        {
            return new Da.RegistroAFD().Executar("DELETE FROM RepAFD WHERE RepID = @p0", repAFD.repID);
        }

        /// <summary>Apaga o controle de AFD de todos os REPs.</summary>
        public static int ExcluirTodosRegistrosRepAFD()
        {
            return new Da.RegistroAFD().Executar("DELETE FROM RepAFD");
        }

        /// <summary>Apaga da ColetaAFD os registros do REP.</summary>
        public static int ExcluirRegistrosColetaAFD(RepAFDEntidade repAFD)
        {
            Da.RegistroAFD da = new Da.RegistroAFD();
            if (!da.ExisteTabela(Da.RegistroAFD.TabelaColetaAFD))
                return 0;
            return da.Executar("DELETE FROM ColetaAFD WHERE RepId = @p0", repAFD.repID);
        }

        /// <summary>Volta o último NSR do REP para 0: a próxima coleta lê o AFD desde o início.</summary>
        public static int ZerarNsrColetaAFD(RepAFDEntidade repAFD)
        {
            return new Da.RegistroAFD().Executar("UPDATE RepAFD SET UltimoNSR = @p0 WHERE RepID = @p1", 0, repAFD.repID);
        }

        /// <summary>Volta o último NSR de todos os REPs para 0.</summary>
        public static int ZerarNsrTodosReps()
        {
            return new Da.RegistroAFD().Executar("UPDATE RepAFD SET UltimoNSR = @p0", 0);
        }

        /// <summary>CRC-16 (polinômio 0x1021 refletido, valor inicial 0) do texto em ISO-8859-1, em 4 dígitos hexadecimais.</summary>
        public static string GerarCRC(string texto)
        {
            return Entidade.AFD.AFDAbstract.Crc16(texto);
        }

        internal static bool ColetaUnificada()
        {
            return new ConfiguracoesGerais().PesquisarConfigGerais().UnificaColetaAFD;
        }
    }
}
