/*
 * Reads and writes the ArquivoBilhete table and its ArquivoBilheteRep link table through
 * BancoDados, using positional parameters @p0, @p1… bound in argument order. Every full-record
 * read goes through Consultar, which appends a WHERE/ORDER BY clause to the fixed Selecao query
 * and maps each row to an Entidade.ArquivoBilhete. The instance RepId scopes only
 * PesquisarArquivoBilhete; the other methods take the REP or the file as an argument. The counting
 * helpers answer yes/no and how-many questions: a conflicting location or cloud file, a file being
 * its REP's only one, REPs with no file, and how many cloud files exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.GerenciadorRep.Ferramentas;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Arquivos de marcações (tabela ArquivoBilhete): cada arquivo é de um REP (RepId) e tem local,
    /// tipo (AFD, AFD INMETRO, customizado, nuvem com servidor e credenciais), formato e período. Um
    /// arquivo customizado (RepId 0) junta vários REPs pela tabela ArquivoBilheteRep. Como serviço de
    /// um REP, RepId diz de qual REP são as consultas sem REP no argumento.
    /// </summary>
    public class ArquivoBilhete
    {
        /// <summary>
        /// The LEFT JOIN keeps files that have no matching Rep row, such as customized files with
        /// RepId 0; for them EmpregadorId and DescricaoRep come from null columns. The trailing
        /// space lets each condition be appended directly.
        /// </summary>
        private const string Selecao =
            "SELECT a.ArquivoBilheteId, a.RepId, r.EmpregadorId, r.Descricao AS DescricaoRep, a.LocalBilhete, a.Formato, a.TipoArquivo, " +
            "a.TipoExportacao, a.AdicionarData, a.DiasPeriodo, a.UrlServidor, a.UsuarioServidor, a.SenhaServidor, a.TokenAtual, a.UrlColeta " +
            "FROM ArquivoBilhete a LEFT JOIN Rep r ON r.RepId = a.RepId ";

        public ArquivoBilhete()
        {
        }

        /// <summary>
        /// Fixes the REP that PesquisarArquivoBilhete filters on.
        /// </summary>
        public ArquivoBilhete(int repId)
        {
            RepId = repId;
        }

        /// <summary>REP deste serviço; 0 = qualquer REP.</summary>
        public int RepId { get; set; }

        #region Consultas

        /// <summary>
        /// O primeiro arquivo do REP deste serviço (de qualquer REP quando RepId é 0); sem arquivo,
        /// um arquivo vazio (LocalBilhete "").
        /// </summary>
        public Entidade.ArquivoBilhete PesquisarArquivoBilhete()
        {
            // For example, with RepId 5 this runs "WHERE a.RepId = @p0" with 5 and takes the
            // lowest ArquivoBilheteId. With RepId 0 there is no filter at all, so customized files
            // can be returned too.
            List<Entidade.ArquivoBilhete> arquivos = RepId == 0
                ? Consultar("ORDER BY a.ArquivoBilheteId")
                : Consultar("WHERE a.RepId = @p0 ORDER BY a.ArquivoBilheteId", RepId);
            return arquivos.Count > 0 ? arquivos[0] : new Entidade.ArquivoBilhete();
        }

        public Entidade.ArquivoBilhete PesquisarArquivoBilhete(CommandType tipoComando)
        {
            return PesquisarArquivoBilhete();
        }

        /// <summary>Arquivos dos REPs do empregador.</summary>
        public SortableBindingList<Entidade.ArquivoBilhete> PesquisarArquivoAFDPorEmpregador(int empregadorId)
        {
            // This filters on the joined Rep, so a customized file has a null r.EmpregadorId and
            // never matches any employer.
            return new SortableBindingList<Entidade.ArquivoBilhete>(
                Consultar("WHERE r.EmpregadorId = @p0 ORDER BY a.ArquivoBilheteId", empregadorId));
        }

        public SortableBindingList<Entidade.ArquivoBilhete> PesquisarArquivoAFDPorREP(int repId)
        {
            return new SortableBindingList<Entidade.ArquivoBilhete>(
                Consultar("WHERE a.RepId = @p0 ORDER BY a.ArquivoBilheteId", repId));
        }

        /// <summary>Arquivos customizados (de vários REPs); descricaoREP lista os REPs associados.</summary>
        public SortableBindingList<Entidade.ArquivoBilhete> PesquisarArquivosCustomizado()
        {
            // The join gives these files a null DescricaoREP. It is replaced by the associated
            // REPs' descriptions joined with ", ", for example "A, B", or by "" when no REP is
            // linked.
            List<Entidade.ArquivoBilhete> arquivos = Consultar("WHERE a.RepId = 0 ORDER BY a.ArquivoBilheteId");
            foreach (Entidade.ArquivoBilhete arquivo in arquivos)
            {
                List<string> descricoes = new List<string>();
                foreach (DataRow linha in PesquisarRepsDoArquivo(arquivo).Rows)
                    descricoes.Add(Convert.ToString(linha[1]));
                arquivo.descricaoREP = string.Join(", ", descricoes);
            }
            return new SortableBindingList<Entidade.ArquivoBilhete>(arquivos);
        }

        /// <summary>REPs associados ao arquivo: colunas RepId, Descricao e Local, nessa ordem.</summary>
        public DataTable PesquisarRepsDoArquivo(Entidade.ArquivoBilhete arquivo)
        {
            // The inner JOIN drops links whose REP row no longer exists. The LEFT JOIN still lists
            // REPs without a configuration, with a null Local.
            return BancoDados.Consultar(
                "SELECT r.RepId, r.Descricao, c.Local FROM ArquivoBilheteRep ar JOIN Rep r ON r.RepId = ar.RepId " +
                "LEFT JOIN ConfiguracaoRep c ON c.ConfiguracaoId = r.ConfiguracaoId WHERE ar.ArquivoBilheteId = @p0 ORDER BY r.RepId",
                arquivo.ArquivoBilheteId);
        }

        /// <summary>O arquivo é o único do seu REP.</summary>
        public bool UltimoArquivoRep(Entidade.ArquivoBilhete arquivo)
        {
            // The count includes this file itself, so a REP with exactly one file (count 1) gives
            // true, and so does a count of 0.
            return Convert.ToInt32(BancoDados.Escalar("SELECT COUNT(*) FROM ArquivoBilhete WHERE RepId = @p0", arquivo.repID)) <= 1;
        }

        /// <summary>
        /// Quantos outros arquivos conflitam com este: o mesmo local de arquivo, ou, para a nuvem,
        /// outro envio para a nuvem do mesmo REP.
        /// </summary>
        public int VerificarSeExisteArquivo(Entidade.ArquivoBilhete arquivo)
        {
            int nuvem = (int)Entidade.Constantes.TIPO_ARQUIVO.NUVEM;
            // A blank location never conflicts. The cloud branch applies only when @p2 equals @p3,
            // that is, when this file is a cloud file. For example, a new cloud file for REP 3 (Id
            // 0, so nothing is excluded) with one stored cloud file for REP 3 gives 1. Only the
            // argument's location is trimmed; stored values are compared as they are.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM ArquivoBilhete WHERE ArquivoBilheteId <> @p0 AND " +
                "((LocalBilhete <> '' AND LocalBilhete = @p1) OR (@p2 = @p3 AND TipoExportacao = @p3 AND RepId = @p4))",
                arquivo.ArquivoBilheteId, (arquivo.LocalBilhete ?? string.Empty).Trim(), (int)arquivo.tipoExportacao, nuvem, arquivo.repID));
        }

        /// <summary>Todo REP cadastrado tem ao menos um arquivo (próprio ou por associação).</summary>
        public bool VerificaAssociacaoREP_AFDRep()
        {
            // Counts REPs that have neither a file of their own nor a link, and returns true when
            // that count is zero.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM Rep r WHERE NOT EXISTS (SELECT 1 FROM ArquivoBilhete a WHERE a.RepId = r.RepId) " +
                "AND NOT EXISTS (SELECT 1 FROM ArquivoBilheteRep ar WHERE ar.RepId = r.RepId)")) == 0;
        }

        /// <summary>Quantos arquivos de envio para a nuvem há.</summary>
        public int VerificarPeloMenosUmaComunicacaoNuvem()
        {
            // Counts cloud files across all REPs.
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM ArquivoBilhete WHERE TipoExportacao = @p0", (int)Entidade.Constantes.TIPO_ARQUIVO.NUVEM));
        }

        #endregion

        #region Gravações

        /// <summary>Inclui o arquivo; o ArquivoBilheteId novo fica na entidade. Devolve as linhas incluídas.</summary>
        public int InserirArquivoBilheteAFDPorEmpregador(Entidade.ArquivoBilhete arquivo)
        {
            // RETURNING hands the new key back through Escalar. Null texts are stored as '' rather
            // than NULL. The order of @p0…@p11 must match the order of the arguments.
            arquivo.ArquivoBilheteId = Convert.ToInt32(BancoDados.Escalar(
                "INSERT INTO ArquivoBilhete (RepId, LocalBilhete, Formato, TipoArquivo, TipoExportacao, AdicionarData, DiasPeriodo, " +
                "UrlServidor, UsuarioServidor, SenhaServidor, TokenAtual, UrlColeta) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11) RETURNING ArquivoBilheteId",
                arquivo.repID, arquivo.LocalBilhete ?? string.Empty, arquivo.Formato ?? string.Empty, arquivo.TipoArquivo,
                (int)arquivo.tipoExportacao, arquivo.adicionarData, arquivo.diasPeriodo, arquivo.UrlServidor ?? string.Empty,
                arquivo.UsuarioServidor ?? string.Empty, arquivo.SenhaServidor ?? string.Empty, arquivo.TokenAtual ?? string.Empty,
                arquivo.UrlColeta ?? string.Empty));
            // Returns 1 or 0 from the new key, not a row count reported by the database.
            return arquivo.ArquivoBilheteId > 0 ? 1 : 0;
        }

        /// <summary>Grava o arquivo (o token da nuvem não muda aqui).</summary>
        public int AtualizarArquivoAFDPorEmpregador(Entidade.ArquivoBilhete arquivo)
        {
            // TokenAtual and UrlColeta are not in the SET list, so they keep their stored values.
            // Returns the number of affected rows.
            return BancoDados.Executar(
                "UPDATE ArquivoBilhete SET RepId = @p0, LocalBilhete = @p1, Formato = @p2, TipoArquivo = @p3, TipoExportacao = @p4, " +
                "AdicionarData = @p5, DiasPeriodo = @p6, UrlServidor = @p7, UsuarioServidor = @p8, SenhaServidor = @p9 " +
                "WHERE ArquivoBilheteId = @p10",
                arquivo.repID, arquivo.LocalBilhete ?? string.Empty, arquivo.Formato ?? string.Empty, arquivo.TipoArquivo,
                (int)arquivo.tipoExportacao, arquivo.adicionarData, arquivo.diasPeriodo, arquivo.UrlServidor ?? string.Empty,
                arquivo.UsuarioServidor ?? string.Empty, arquivo.SenhaServidor ?? string.Empty, arquivo.ArquivoBilheteId);
        }

        public int ExcluirArquivoAFDPorEmpregador(Entidade.ArquivoBilhete arquivo)
        {
            // Removes only the file row. Its ArquivoBilheteRep links are removed separately by
            // ExcluirRepsDoArquivo.
            return BancoDados.Executar("DELETE FROM ArquivoBilhete WHERE ArquivoBilheteId = @p0", arquivo.ArquivoBilheteId);
        }

        public int InserirRepsDoArquivo(Entidade.ArquivoBilhete arquivo, int repId)
        {
            // The file's ArquivoBilheteId must already be set, for example by
            // InserirArquivoBilheteAFDPorEmpregador.
            return BancoDados.Executar("INSERT INTO ArquivoBilheteRep (ArquivoBilheteId, RepId) VALUES (@p0, @p1)",
                                       arquivo.ArquivoBilheteId, repId);
        }

        public int ExcluirRepsDoArquivo(Entidade.ArquivoBilhete arquivo)
        {
            // Deletes every link of the file in one statement, which lets a new set be inserted
            // one REP at a time with InserirRepsDoArquivo.
            return BancoDados.Executar("DELETE FROM ArquivoBilheteRep WHERE ArquivoBilheteId = @p0", arquivo.ArquivoBilheteId);
        }

        #endregion

        internal static List<Entidade.ArquivoBilhete> Consultar(string condicao, params object[] valores)
        {
            List<Entidade.ArquivoBilhete> arquivos = new List<Entidade.ArquivoBilhete>();
            foreach (DataRow linha in BancoDados.Consultar(Selecao + condicao, valores).Rows)
            {
                Entidade.ArquivoBilhete arquivo = new Entidade.ArquivoBilhete();
                arquivo.ArquivoBilheteId = RepDados.Inteiro(linha["ArquivoBilheteId"]);
                arquivo.repID = RepDados.Inteiro(linha["RepId"]);
                arquivo.EmpregadorId = RepDados.Inteiro(linha["EmpregadorId"]);
                arquivo.descricaoREP = RepDados.Texto(linha["DescricaoRep"]);
                arquivo.LocalBilhete = RepDados.Texto(linha["LocalBilhete"]);
                arquivo.Formato = RepDados.Texto(linha["Formato"]);
                arquivo.TipoArquivo = RepDados.Inteiro(linha["TipoArquivo"]);
                // The stored integer is cast to the enum without a range check.
                arquivo.tipoExportacao = (Entidade.Constantes.TIPO_ARQUIVO)RepDados.Inteiro(linha["TipoExportacao"]);
                arquivo.adicionarData = RepDados.Logico(linha["AdicionarData"]);
                arquivo.diasPeriodo = RepDados.Inteiro(linha["DiasPeriodo"]);
                arquivo.UrlServidor = RepDados.Texto(linha["UrlServidor"]);
                arquivo.UsuarioServidor = RepDados.Texto(linha["UsuarioServidor"]);
                arquivo.SenhaServidor = RepDados.Texto(linha["SenhaServidor"]);
                arquivo.TokenAtual = RepDados.Texto(linha["TokenAtual"]);
                arquivo.UrlColeta = RepDados.Texto(linha["UrlColeta"]);
                arquivos.Add(arquivo);
            }
            return arquivos;
        }
    }
}
