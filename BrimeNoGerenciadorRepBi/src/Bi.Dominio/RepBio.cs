/*
 * Reads and writes a REP's biometric settings stored in ConfiguracaoBio, which it reaches through
 * the Rep row's ConfiguracaoId. RecuperaAjusteBiometricoPorRep loads one row into an
 * Entidade.RepBio and uses the RepDados helpers to turn database nulls into 0, empty text or
 * DateTime.MinValue. AtualizarConfiguracaoBio writes such an entity back by ConfiguracaoId, so the
 * entity it receives needs the ConfiguracaoId that the read fills in.
 * PequisarPrimeiroAjusteBiometrico gives the lowest AjusteBiometrico id.
 */
using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// REP biométrico: o ajuste biométrico da configuração do REP (tabela ConfiguracaoBio, com os
    /// níveis copiados de um ajuste de AjusteBiometrico) e o registro do último envio.
    /// </summary>
    public class RepBio : RepBase
    {
        /// <summary>Colunas de nível comuns a AjusteBiometrico e ConfiguracaoBio.</summary>
        internal const string ColunasNiveis =
            "BioCaptura, BioDedoDuplicado, BioFiltro, BioIdent, BioIdentCama, BioLeitor, BioTimeOut, BioTimeOutCama, BioVerif, " +
            "IdentSagem, VerifSagem, TimeoutSagem, DedoDuplicadoSagem, AdvancedMadchine";

        /// <summary>
        /// O ajuste biométrico gravado para o REP; AjusteBiometricoId 0 quando o REP não tem
        /// biometria configurada.
        /// </summary>
        public Entidade.RepBio RecuperaAjusteBiometricoPorRep(int repId)
        {
            // RepId is set before the query so that even an empty result identifies the REP; every
            // other field keeps its default, which leaves AjusteBiometricoId and ConfiguracaoId at
            // 0.
            Entidade.RepBio repBio = new Entidade.RepBio();
            repBio.RepId = repId;

            // The inner join yields nothing when the REP has no ConfiguracaoBio row. The left join
            // to AjusteBiometrico keeps the row when the referenced ajuste is gone, and
            // BioDescricao is then empty. The ordering makes the choice deterministic when a
            // configuration has several ConfiguracaoBio rows: the one with the lowest
            // ConfiguracaoBioId is read.
            DataTable tabela = BancoDados.Consultar(
                "SELECT r.ConfiguracaoId, b.AjusteBiometricoId, a.BioDescricao, b.BioCaptura, b.BioDedoDuplicado, b.BioFiltro, b.BioIdent, " +
                "b.BioIdentCama, b.BioLeitor, b.BioTimeOut, b.BioTimeOutCama, b.BioVerif, b.IdentSagem, b.VerifSagem, b.TimeoutSagem, " +
                "b.DedoDuplicadoSagem, b.AdvancedMadchine, b.BioLFD, b.FFD, b.CpfResponsavel, b.DataHoraEnvio " +
                "FROM Rep r JOIN ConfiguracaoBio b ON b.ConfiguracaoId = r.ConfiguracaoId " +
                "LEFT JOIN AjusteBiometrico a ON a.AjusteBiometricoId = b.AjusteBiometricoId " +
                "WHERE r.RepId = @p0 ORDER BY b.ConfiguracaoBioId", repId);
            if (tabela.Rows.Count == 0)
                return repBio;

            DataRow linha = tabela.Rows[0];
            repBio.ConfiguracaoId = RepDados.Inteiro(linha["ConfiguracaoId"]);
            repBio.AjusteBiometricoId = RepDados.Inteiro(linha["AjusteBiometricoId"]);
            repBio.BioDescricao = RepDados.Texto(linha["BioDescricao"]);
            repBio.BioCaptura = RepDados.Inteiro(linha["BioCaptura"]);
            repBio.BioDedoDuplicado = RepDados.Inteiro(linha["BioDedoDuplicado"]);
            repBio.BioFiltro = RepDados.Inteiro(linha["BioFiltro"]);
            repBio.BioIdent = RepDados.Inteiro(linha["BioIdent"]);
            repBio.BioIdentCama = RepDados.Inteiro(linha["BioIdentCama"]);
            repBio.BioLeitor = RepDados.Inteiro(linha["BioLeitor"]);
            repBio.BioTimeOut = RepDados.Inteiro(linha["BioTimeOut"]);
            repBio.BioTimeOutCama = RepDados.Inteiro(linha["BioTimeOutCama"]);
            repBio.BioVerif = RepDados.Inteiro(linha["BioVerif"]);
            repBio.IdentSagem = RepDados.Inteiro(linha["IdentSagem"]);
            repBio.VerifSagem = RepDados.Inteiro(linha["VerifSagem"]);
            repBio.TimeoutSagem = RepDados.Inteiro(linha["TimeoutSagem"]);
            repBio.DedoDuplicadoSagem = RepDados.Inteiro(linha["DedoDuplicadoSagem"]);
            repBio.AdvancedMadchine = RepDados.Inteiro(linha["AdvancedMadchine"]);
            repBio.BioLFD = RepDados.Inteiro(linha["BioLFD"]);
            repBio.FFD = RepDados.Inteiro(linha["FFD"]);
            repBio.CpfResponsavel = RepDados.Texto(linha["CpfResponsavel"]);
            // A null send time comes back as DateTime.MinValue, which AtualizarConfiguracaoBio
            // turns into null again, so a read followed by a write keeps the column null.
            repBio.DataHoraEnvio = RepDados.Data(linha["DataHoraEnvio"]);
            return repBio;
        }

        /// <summary>Id do primeiro ajuste biométrico cadastrado (0 sem nenhum).</summary>
        public int PequisarPrimeiroAjusteBiometrico()
        {
            // MIN over an empty table returns NULL, which Inteiro maps to 0.
            return RepDados.Inteiro(BancoDados.Escalar("SELECT MIN(AjusteBiometricoId) FROM AjusteBiometrico"));
        }

        /// <summary>Grava ajuste, níveis, LFD/FFD e o registro do envio na biometria da configuração (ConfiguracaoId).</summary>
        public int AtualizarConfiguracaoBio(Entidade.RepBio repBio)
        {
            // Every ConfiguracaoBio row with the entity's ConfiguracaoId is updated, not only the
            // one the read chose. A null CpfResponsavel is stored as an empty string and
            // DateTime.MinValue as NULL. The argument order must match @p0 to @p19.
            return BancoDados.Executar(
                "UPDATE ConfiguracaoBio SET AjusteBiometricoId = @p0, BioCaptura = @p1, BioDedoDuplicado = @p2, BioFiltro = @p3, " +
                "BioIdent = @p4, BioIdentCama = @p5, BioLeitor = @p6, BioTimeOut = @p7, BioTimeOutCama = @p8, BioVerif = @p9, " +
                "IdentSagem = @p10, VerifSagem = @p11, TimeoutSagem = @p12, DedoDuplicadoSagem = @p13, AdvancedMadchine = @p14, " +
                "BioLFD = @p15, FFD = @p16, CpfResponsavel = @p17, DataHoraEnvio = @p18 WHERE ConfiguracaoId = @p19",
                repBio.AjusteBiometricoId, repBio.BioCaptura, repBio.BioDedoDuplicado, repBio.BioFiltro, repBio.BioIdent,
                repBio.BioIdentCama, repBio.BioLeitor, repBio.BioTimeOut, repBio.BioTimeOutCama, repBio.BioVerif,
                repBio.IdentSagem, repBio.VerifSagem, repBio.TimeoutSagem, repBio.DedoDuplicadoSagem, repBio.AdvancedMadchine,
                repBio.BioLFD, repBio.FFD, repBio.CpfResponsavel ?? string.Empty,
                repBio.DataHoraEnvio == DateTime.MinValue ? (object)null : repBio.DataHoraEnvio, repBio.ConfiguracaoId);
        }
    }
}
