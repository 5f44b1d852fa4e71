/*
 * Reads and writes REP records and the related configuration, biometric and model tables through
 * BancoDados, passing values positionally as @p0, @p1 and so on. InserirRep and AtualizarRep build
 * their SQL from the ColunasRep list and the ValoresRep array, so the two must stay in the same
 * order. InserirConfiguracoesRep needs the RepId that InserirRep stores on the entity, and it then
 * writes its new ConfiguracaoId back into the Rep row. Every overload that takes a CommandType
 * ignores it and calls the overload without it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Cadastro de REPs: inclusão e alteração do REP (tabela Rep) e da sua linha de configuração
    /// (ConfiguracaoRep), sincronização com o driver Senior, conferências de duplicidade e os modelos
    /// de equipamento (tabela TipoTerminal).
    /// </summary>
    public class TipoTerminal
    {
        /// <summary>
        /// Holds 37 columns, and position i here pairs with element i of ValoresRep. AtualizarRep
        /// finds columns by splitting on commas, so the names must stay comma-separated.
        /// </summary>
        private const string ColunasRep =
            "EmpregadorId, grupoId, TerminalId, ConfiguracaoId, Descricao, NomeRep, Numero, Ip, Porta, Host, DNS, TipoConexao, " +
            "TipoConexaoDNS, Gateway, MascaraRede, ChaveComunicacao, Serial, VersaoFWCompleto, RepClient, IpServidor, PortaServidor, " +
            "PortaVariavel, NomeServidor, IntervaloConexao, TempoEspera, HabilitaNuvem, PortaNuvem, IntervaloNuvem, FormatoCartaoId, " +
            "FormatoCartaoProxId, GMTRepA, ConfiguracaoLeitorCpf, ConfiguracaoLeitorDataHora, Sincronizado, RepIdSenior, " +
            "RepIdLeitoraSenior, EmpregadorIdSenior";

        /// <summary>
        /// Used for both the daylight-saving start and end of every configuration row that
        /// InserirConfiguracoesRep creates.
        /// </summary>
        private static readonly DateTime SemHorarioVerao = new DateTime(1900, 1, 1, 1, 1, 1);

        #region REP

        /// <summary>Inclui o REP; o RepId novo fica na entidade. Devolve as linhas incluídas.</summary>
        public int InserirRep(Entidade.RepBase rep)
        {
            object[] valores = ValoresRep(rep);
            // Builds one placeholder per value. With 37 values this gives "@p0, @p1, …, @p36".
            string parametros = string.Empty;
            for (int i = 0; i < valores.Length; i++)
                parametros += (i == 0 ? "@p" : ", @p") + i;

            // CodEmpresa is not in ColunasRep, so it gets the literal -1 after the placeholders.
            // RETURNING hands back the generated key, which is written into the entity.
            rep.RepId = Convert.ToInt32(BancoDados.Escalar(
                "INSERT INTO Rep (" + ColunasRep + ", CodEmpresa) VALUES (" + parametros + ", -1) RETURNING RepId", valores));
            // Reports 1 row when the database returned a positive key, and 0 otherwise.
            return rep.RepId > 0 ? 1 : 0;
        }

        public int InserirRep(Entidade.RepBase rep, CommandType tipoComando)
        {
            return InserirRep(rep);
        }

        /// <summary>
        /// Grava os dados do REP. A ligação com a configuração e o registro do leitor não mudam aqui
        /// (InserirConfiguracoesRep e AtualizarConfiguracoesLeitorCPF cuidam deles).
        /// </summary>
        public int AtualizarRep(Entidade.RepBase rep)
        {
            // The split pieces keep their leading spaces, so each one is trimmed before it is
            // compared or used.
            string[] colunas = ColunasRep.Split(',');
            object[] valores = ValoresRep(rep);
            List<object> usados = new List<object>();
            string atribuicoes = string.Empty;
            for (int i = 0; i < colunas.Length; i++)
            {
                string coluna = colunas[i].Trim();
                // Skips ConfiguracaoId, ConfiguracaoLeitorCpf and ConfiguracaoLeitorDataHora. That
                // leaves 34 assignments, and the update never overwrites the configuration link or
                // the reader fields.
                if (coluna == "ConfiguracaoId" || coluna.StartsWith("ConfiguracaoLeitor", StringComparison.Ordinal))
                    continue;
                // The placeholder number comes from usados.Count, not from i, so numbering has no
                // gaps. For example, ConfiguracaoId at i = 3 is skipped, so Descricao at i = 4
                // becomes @p3.
                atribuicoes += (usados.Count == 0 ? "" : ", ") + coluna + " = @p" + usados.Count;
                usados.Add(valores[i]);
            }
            // RepId goes last, so the WHERE placeholder is @p34 (Count − 1).
            usados.Add(rep.RepId);
            return BancoDados.Executar("UPDATE Rep SET " + atribuicoes + " WHERE RepId = @p" + (usados.Count - 1), usados.ToArray());
        }

        public int AtualizarRep(Entidade.RepBase rep, CommandType tipoComando)
        {
            return AtualizarRep(rep);
        }

        /// <summary>
        /// Cria a linha de configuração do REP (local, senhas, formatos de cartão escolhidos, rede
        /// remota das configurações gerais, horário de verão não definido) e a liga ao REP; o
        /// ConfiguracaoId novo fica na entidade.
        /// </summary>
        public int InserirConfiguracoesRep(Entidade.RepBase rep)
        {
            // The general RedeRemota setting is copied into the new row after conversion by
            // RepDados.Logico.
            object redeRemota = BancoDados.Escalar("SELECT RedeRemota FROM ConfiguracoesGerais");
            // FormatoBarras, DigitosBarras, FormatoProx and DigitosProx are literals ('' and 0),
            // so the numbering jumps: @p8 is FormatoBarrasId and @p9 is FormatoProxId. Null text
            // fields are stored as empty strings.
            rep.ConfiguracaoId = Convert.ToInt32(BancoDados.Escalar(
                "INSERT INTO ConfiguracaoRep (RepId, Local, SenhaRelogio, SenhaComunic, SenhaBio, InicioHorVerao, FimHorVerao, RedeRemota, " +
                "FormatoBarrasId, FormatoBarras, DigitosBarras, FormatoProxId, FormatoProx, DigitosProx) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, '', 0, @p9, '', 0) RETURNING ConfiguracaoId",
                rep.RepId, rep.Local ?? string.Empty, rep.SenhaRelogio ?? string.Empty, rep.SenhaComunic ?? string.Empty,
                rep.SenhaBio ?? string.Empty, SemHorarioVerao, SemHorarioVerao, RepDados.Logico(redeRemota),
                rep.FormatoCartaoId, rep.FormatoCartaoProxId));
            // Requires rep.RepId from InserirRep. The returned count is for this UPDATE, not for
            // the INSERT.
            return BancoDados.Executar("UPDATE Rep SET ConfiguracaoId = @p0 WHERE RepId = @p1", rep.ConfiguracaoId, rep.RepId);
        }

        public int InserirConfiguracoesRep(Entidade.RepBase rep, CommandType tipoComando)
        {
            return InserirConfiguracoesRep(rep);
        }

        /// <summary>Grava local e senhas na linha de configuração do REP.</summary>
        public int AtualizarConfiguracoesRep(Entidade.RepBase rep)
        {
            // Targets rep.ConfiguracaoId. If no row matches, nothing is updated and 0 comes back.
            return BancoDados.Executar(
                "UPDATE ConfiguracaoRep SET Local = @p0, SenhaRelogio = @p1, SenhaComunic = @p2, SenhaBio = @p3 WHERE ConfiguracaoId = @p4",
                rep.Local ?? string.Empty, rep.SenhaRelogio ?? string.Empty, rep.SenhaComunic ?? string.Empty,
                rep.SenhaBio ?? string.Empty, rep.ConfiguracaoId);
        }

        public int AtualizarConfiguracoesRep(Entidade.RepBase rep, CommandType tipoComando)
        {
            return AtualizarConfiguracoesRep(rep);
        }

        /// <summary>Grava o modelo (TerminalId) do REP.</summary>
        public int AtualizarTipoTerminal(Entidade.RepBase rep)
        {
            return BancoDados.Executar("UPDATE Rep SET TerminalId = @p0 WHERE RepId = @p1", rep.TerminalId, rep.RepId);
        }

        public int AtualizarTipoTerminal(Entidade.RepBase rep, CommandType tipoComando)
        {
            return AtualizarTipoTerminal(rep);
        }

        /// <summary>Marca o REP (RepId) como sincronizado ou não.</summary>
        public int AtualizarSincronizado(Entidade.TipoTerminal terminal)
        {
            return BancoDados.Executar("UPDATE Rep SET Sincronizado = @p0 WHERE RepId = @p1", terminal.Sincronizado, terminal.RepId);
        }

        public int AtualizarSincronizado(Entidade.TipoTerminal terminal, CommandType tipoComando)
        {
            return AtualizarSincronizado(terminal);
        }

        /// <summary>Marca todos os REPs como sincronizados ou não.</summary>
        public int AtualizarStatusSincronizadoReps(bool sincronizado)
        {
            // Has no WHERE clause, so every REP row gets the same value.
            return BancoDados.Executar("UPDATE Rep SET Sincronizado = @p0", sincronizado);
        }

        /// <summary>Exclui o REP e os seus dados de configuração e arquivos.</summary>
        public int ExcluirRepPorEmpregador(Entidade.RepBase rep)
        {
            return RepDados.Excluir(rep.RepId);
        }

        public SortableBindingList<Entidade.RepBase> PesquisarRepPorEmpregador(int empregadorId)
        {
            // Passes a WHERE/ORDER fragment that uses the alias r, so RepDados.Consultar's query
            // must alias Rep as r. The rows come back in RepId order inside a sortable list.
            return new SortableBindingList<Entidade.RepBase>(
                RepDados.Consultar("WHERE r.EmpregadorId = @p0 ORDER BY r.RepId", empregadorId));
        }

        #endregion

        #region Conferências

        /// <summary>Quantos outros REPs usam o mesmo IP (IP vazio não conta).</summary>
        public int VerificarSeExisteIp(Entidade.RepBase rep)
        {
            // Compares the trimmed IP. A null or blank IP returns 0 without querying.
            string ip = (rep.Ip ?? string.Empty).Trim();
            if (ip.Length == 0)
                return 0;
            // RepId <> @p1 leaves the REP itself out of the count. For a REP not yet inserted
            // (RepId 0), every row with that IP counts.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Rep WHERE Ip = @p0 AND RepId <> @p1", ip, rep.RepId));
        }

        public int VerificarSeExisteIp(Entidade.RepBase rep, CommandType tipoComando)
        {
            return VerificarSeExisteIp(rep);
        }

        /// <summary>Quantos outros REPs do mesmo empregador têm a mesma descrição.</summary>
        public int VerificarSeExisteDescricaoPorEmpregador(Entidade.RepBase rep)
        {
            // The description is trimmed before the comparison, and a null description matches
            // rows whose Descricao is empty.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Rep WHERE EmpregadorId = @p0 AND Descricao = @p1 AND RepId <> @p2",
                rep.EmpregadorId, (rep.Desc ?? string.Empty).Trim(), rep.RepId));
        }

        public int VerificarSeExisteDescricaoPorEmpregador(Entidade.RepBase rep, CommandType tipoComando)
        {
            return VerificarSeExisteDescricaoPorEmpregador(rep);
        }

        /// <summary>Quantos outros REPs cliente esperam o servidor na mesma porta.</summary>
        public int VerificarSePortaServidorDuplicada(Entidade.RepBase rep)
        {
            // Counts only rows with RepClient true, whatever the RepClient value of the REP being
            // checked.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Rep WHERE RepClient = @p0 AND PortaServidor = @p1 AND RepId <> @p2",
                true, rep.portaServidor, rep.RepId));
        }

        public int VerificarSePortaServidorDuplicada(Entidade.RepBase rep, CommandType tipoComando)
        {
            return VerificarSePortaServidorDuplicada(rep);
        }

        /// <summary>
        /// Returns the total number of REPs, not a flag. Callers test it against zero.
        /// </summary>
        public int VerificarPelosMenosUmRepCadastrado()
        {
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Rep"));
        }

        /// <summary>Quantos REPs com leitor biométrico há.</summary>
        public int VerificarPelosMenosUmRepBioCadastrado()
        {
            // Uses an inner join, so a REP whose TerminalId has no TipoTerminal row is not
            // counted.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Rep r JOIN TipoTerminal t ON t.TerminalId = r.TerminalId WHERE t.Biometria = @p0", true));
        }

        public int VerificarPelosMenosUmRepCadastradoPorEmpregador(int empregadorId)
        {
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM Rep WHERE EmpregadorId = @p0", empregadorId));
        }

        public int VerificarPelosMenosUmRepPlusCadastradoPorEmpregador(int empregadorId)
        {
            // Also uses an inner join: the REP must belong to the employer and its model must have
            // RepPlus true.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Rep r JOIN TipoTerminal t ON t.TerminalId = r.TerminalId WHERE r.EmpregadorId = @p0 AND t.RepPlus = @p1",
                empregadorId, true));
        }

        #endregion

        #region Modelos e biometria

        /// <summary>Os modelos de equipamento, por id.</summary>
        public List<Entidade.TipoTerminal> PesquisarDescricaoTipoTerminal()
        {
            List<Entidade.TipoTerminal> modelos = new List<Entidade.TipoTerminal>();
            // Each row becomes an entity that has only TerminalId and Descricao filled, converted
            // by RepDados.Inteiro and RepDados.Texto.
            foreach (DataRow linha in BancoDados.Consultar("SELECT TerminalId, Descricao FROM TipoTerminal ORDER BY TerminalId").Rows)
            {
                Entidade.TipoTerminal modelo = new Entidade.TipoTerminal();
                modelo.TerminalId = RepDados.Inteiro(linha["TerminalId"]);
                modelo.Descricao = RepDados.Texto(linha["Descricao"]);
                modelos.Add(modelo);
            }
            return modelos;
        }

        public List<Entidade.TipoTerminal> PesquisarDescricaoTipoTerminal(CommandType tipoComando)
        {
            return PesquisarDescricaoTipoTerminal();
        }

        /// <summary>A biometria da configuração dada; ConfiguracaoBioId 0 quando não existe.</summary>
        public Entidade.ConfiguracoesBio PesquisarConfiguracaoBioPorRep(int configuracaoId)
        {
            Entidade.ConfiguracoesBio configuracao = new Entidade.ConfiguracoesBio();
            // MIN yields NULL when there is no row, and RepDados.Inteiro turns that into the 0 the
            // summary describes. Only the id is filled.
            configuracao.ConfiguracaoBioId = RepDados.Inteiro(BancoDados.Escalar(
                "SELECT MIN(ConfiguracaoBioId) FROM ConfiguracaoBio WHERE ConfiguracaoId = @p0", configuracaoId));
            return configuracao;
        }

        /// <summary>
        /// Cria a biometria da configuração com os níveis do ajuste biométrico dado e o LFD/FFD da
        /// entidade.
        /// </summary>
        public int InserirConfiguracoesBio(int configuracaoId, int ajusteBiometricoId, Entidade.AjusteBiometrico ajuste)
        {
            // Uses INSERT … SELECT, so the level columns and AjusteBiometricoId are copied from
            // the AjusteBiometrico row. If that id does not exist, nothing is inserted and 0 is
            // returned. CpfResponsavel starts empty.
            return BancoDados.Executar(
                "INSERT INTO ConfiguracaoBio (ConfiguracaoId, AjusteBiometricoId, " + RepBio.ColunasNiveis + ", BioLFD, FFD, CpfResponsavel) " +
                "SELECT @p0, AjusteBiometricoId, " + RepBio.ColunasNiveis + ", @p1, @p2, '' FROM AjusteBiometrico WHERE AjusteBiometricoId = @p3",
                configuracaoId, ajuste.BioLFD, ajuste.FFD, ajusteBiometricoId);
        }

        #endregion

        private static object[] ValoresRep(Entidade.RepBase rep)
        {
            // The order must match ColunasRep exactly. Null text becomes an empty string, and a
            // ConfiguracaoLeitorDataHora of DateTime.MinValue is sent as null.
            return new object[]
            {
                rep.EmpregadorId, rep.grupoId, rep.TerminalId, rep.ConfiguracaoId, rep.Desc ?? string.Empty, rep.NomeRep ?? string.Empty,
                rep.Numero, rep.Ip ?? string.Empty, rep.Porta, rep.Host ?? string.Empty, rep.DNS ?? string.Empty, rep.TipoConexao,
                rep.TipoConexaoDNS, rep.Gateway ?? string.Empty, rep.mascaraRede ?? string.Empty, rep.ChaveComunicacao ?? string.Empty,
                rep.Serial ?? string.Empty, rep.VersaoFWCompleto ?? string.Empty, rep.repClient, rep.ipServidor ?? string.Empty,
                rep.portaServidor, rep.portaVariavel, rep.nomeServidor ?? string.Empty, rep.intervaloConexao, rep.tempoEspera,
                rep.habilitaNuvem, rep.portaNuvem, rep.intervaloNuvem, rep.FormatoCartaoId, rep.FormatoCartaoProxId,
                rep.GMTRepA ?? string.Empty, rep.ConfiguracaoLeitorCpf ?? string.Empty,
                rep.ConfiguracaoLeitorDataHora == DateTime.MinValue ? (object)null : rep.ConfiguracaoLeitorDataHora,
                rep.Sincronizado, rep.RepIdSenior, rep.RepIdLeitoraSenior, rep.EmpregadorIdSenior
            };
        }
    }
}
