using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BrimeNo.Framework.Core;
using BrimeNo.SeniorEntity;
using RegistroAFDEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.RegistroAFD;
using RepAFDEntidade = BrimeNo.GerenciadorRep.Bi.Entidade.RepAFD;

namespace BrimeNo.GerenciadorRep.Da
{
    /// <summary>
    /// Registros do AFD coletados de cada REP. Cada REP tem a sua tabela AFD_nnnn (RepId com 4
    /// dígitos) ou, com a coleta unificada, divide a tabela ColetaAFD; as duas têm as mesmas
    /// colunas (RepId e NSR formam a chave) e são criadas na primeira gravação. A tabela RepAFD guarda, por REP, a tabela usada e o
    /// último NSR gravado. Cada registro guarda a linha do REP, o tipo, a data e hora tiradas da
    /// linha, e as marcas de enviado à nuvem e de evento de acesso já notificado ao driver Senior.
    /// A conexão aberta por AbrirConexao é usada pelas chamadas seguintes até FecharConexao.
    /// </summary>
    public class RegistroAFD
    {
        public const string TabelaColetaAFD = "ColetaAFD";

        private DbConnection _conexao;
        private RepAFDEntidade _ultimoRepAFD;

        public void AbrirConexao()
        {
            FecharConexao();
            _conexao = BancoDados.AbrirConexao();
        }

        public void FecharConexao()
        {
            if (_conexao != null)
                _conexao.Dispose();
            _conexao = null;
        }

        /// <summary>Registros do REP ainda não enviados à nuvem, desde o NSR inicial do envio (NsrInicialNuvem), em ordem de NSR.</summary>
        public List<RegistroAFDEntidade> PesquisarRegistrosNaoEnviadoNuvem(RepAFDEntidade repAFD)
        {
            _ultimoRepAFD = repAFD;
            return Registros(repAFD, "EnviadoNuvem = @p1 AND NSR >= (SELECT COALESCE(MAX(NsrInicial), 0) FROM NsrInicialNuvem WHERE RepId = @p0)", "NSR", 0, false);
        }

        /// <summary>Marca como enviado à nuvem o registro do NSR, no REP da última pesquisa.</summary>
        public int AtualizarRegistroAFDPorNSR(RegistroAFDEntidade registro)
        {
            if (_ultimoRepAFD == null)
                return 0;
            return Executar("UPDATE " + Tabela(_ultimoRepAFD) + " SET EnviadoNuvem = @p0 WHERE RepId = @p1 AND NSR = @p2",
                true, _ultimoRepAFD.repID, registro.NSR);
        }

        /// <summary>
        /// Marca como notificado o registro do evento de acesso: o REP vem do id Senior da leitora
        /// (CardReaderDeviceId) e o registro do NSR.
        /// </summary>
        public int AtualizarRegistroAFDPorAccessEvent(AccessEvent evento)
        {
            int repIdSenior = (evento.CardReaderDeviceId[0] << 24) | (evento.CardReaderDeviceId[1] << 16) | (evento.CardReaderDeviceId[2] << 8) | evento.CardReaderDeviceId[3];
            int nsr = int.Parse(System.Text.Encoding.ASCII.GetString(evento.NSR), CultureInfo.InvariantCulture);
            object repId = Escalar("SELECT RepId FROM Rep WHERE RepIdSenior = @p0", repIdSenior);
            if (repId == null)
                return 0;
            RepAFDEntidade repAFD = PesquisarRepAFD(Convert.ToInt32(repId));
            if (repAFD == null || !ExisteTabela(repAFD.nomeTabela))
                return 0;
            return Executar("UPDATE " + Tabela(repAFD) + " SET ProcessadoAccessEvent = @p0 WHERE RepId = @p1 AND NSR = @p2",
                true, repAFD.repID, nsr);
        }

        #region Uso do domínio

        /// <summary>A linha de RepAFD do REP; null quando o REP ainda não teve AFD gravado.</summary>
        public RepAFDEntidade PesquisarRepAFD(int repId)
        {
            DataTable tabela = Consultar("SELECT RepID, UltimoNSR, NomeTabela FROM RepAFD WHERE RepID = @p0", repId);
            return tabela.Rows.Count == 0 ? null : RepAFDDaLinha(tabela.Rows[0]);
        }

        public List<RepAFDEntidade> PesquisarTodosRepAFD(string filtro, params object[] valores)
        {
            List<RepAFDEntidade> lista = new List<RepAFDEntidade>();
            foreach (DataRow linha in Consultar("SELECT RepID, UltimoNSR, NomeTabela FROM RepAFD " + filtro + " ORDER BY RepID", valores).Rows)
                lista.Add(RepAFDDaLinha(linha));
            return lista;
        }

        /// <summary>
        /// Grava os registros coletados (os já guardados, pelo NSR, são ignorados) e avança o
        /// último NSR do REP, numa transação. Devolve quantos registros novos gravou.
        /// </summary>
        public int GravarRegistros(RepAFDEntidade repAFD, IList<RegistroAFDEntidade> registros)
        {
            CriarTabela(repAFD.nomeTabela);
            int gravados = 0;
            int ultimoNsr = repAFD.ultimoNSR;
            DbConnection conexao = _conexao ?? BancoDados.AbrirConexao();
            try
            {
                using (DbTransaction transacao = conexao.BeginTransaction())
                {
                    foreach (RegistroAFDEntidade registro in registros)
                    {
                        using (DbCommand inserir = BancoDados.CriarComando(conexao, transacao,
                            "INSERT INTO " + Tabela(repAFD) + " (RepId, NSR, TipoRegistro, DadosRegistro, CPFResponsavel, DataHora, EnviadoNuvem, ProcessadoAccessEvent) " +
                            "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7) ON CONFLICT (RepId, NSR) DO NOTHING",
                            repAFD.repID, registro.NSR, registro.tipoRegistro, registro.dadosRegistro, registro.CPFResponsavel ?? "", DataHoraDaLinha(registro.dadosRegistro), false, false))
                        {
                            if (inserir.ExecuteNonQuery() == 0)
                                continue;
                        }
                        gravados++;
                        if (registro.NSR > ultimoNsr)
                            ultimoNsr = registro.NSR;
                    }
                    using (DbCommand atualizar = BancoDados.CriarComando(conexao, transacao, "UPDATE RepAFD SET UltimoNSR = @p0, NomeTabela = @p1 WHERE RepID = @p2", ultimoNsr, repAFD.nomeTabela, repAFD.repID))
                    {
                        if (atualizar.ExecuteNonQuery() == 0)
                        {
                            using (DbCommand inserir = BancoDados.CriarComando(conexao, transacao, "INSERT INTO RepAFD (RepID, UltimoNSR, NomeTabela) VALUES (@p0, @p1, @p2)", repAFD.repID, ultimoNsr, repAFD.nomeTabela))
                                inserir.ExecuteNonQuery();
                        }
                    }
                    transacao.Commit();
                }
            }
            finally
            {
                if (conexao != _conexao)
                    conexao.Dispose();
            }
            repAFD.ultimoNSR = ultimoNsr;
            return gravados;
        }

        /// <summary>
        /// Registros do REP que atendem o filtro (sobre as colunas NSR, TipoRegistro, DataHora,
        /// EnviadoNuvem, ProcessadoAccessEvent; os valores começam em @p1), na ordem dada, no
        /// máximo quantidade (0 = todos).
        /// </summary>
        public List<RegistroAFDEntidade> Registros(RepAFDEntidade repAFD, string filtro, string ordem, int quantidade, params object[] valores)
        {
            List<RegistroAFDEntidade> lista = new List<RegistroAFDEntidade>();
            if (!ExisteTabela(repAFD.nomeTabela))
                return lista;
            object[] parametros = new object[valores.Length + 1];
            parametros[0] = repAFD.repID;
            Array.Copy(valores, 0, parametros, 1, valores.Length);
            string onde = "RepId = @p0";
            if (!string.IsNullOrEmpty(filtro))
                onde += " AND " + filtro;
            string sql = "SELECT NSR, TipoRegistro, DadosRegistro, CPFResponsavel FROM " + Tabela(repAFD) + " WHERE " + onde + " ORDER BY " + ordem
                         + (quantidade > 0 ? " LIMIT " + quantidade : "");
            foreach (DataRow linha in Consultar(sql, parametros).Rows)
            {
                RegistroAFDEntidade registro = new RegistroAFDEntidade();
                registro.NSR = Convert.ToInt32(linha["NSR"]);
                registro.tipoRegistro = Convert.ToInt32(linha["TipoRegistro"]);
                registro.dadosRegistro = Convert.ToString(linha["DadosRegistro"]);
                registro.CPFResponsavel = Convert.ToString(linha["CPFResponsavel"]);
                lista.Add(registro);
            }
            return lista;
        }

        /// <summary>Valor de uma consulta agregada (MAX, COUNT...) sobre os registros do REP; null sem tabela ou sem valor.</summary>
        public object Agregado(RepAFDEntidade repAFD, string expressao, string filtro, params object[] valores)
        {
            if (!ExisteTabela(repAFD.nomeTabela))
                return null;
            object[] parametros = new object[valores.Length + 1];
            parametros[0] = repAFD.repID;
            Array.Copy(valores, 0, parametros, 1, valores.Length);
            string onde = "RepId = @p0";
            if (!string.IsNullOrEmpty(filtro))
                onde += " AND " + filtro;
            return Escalar("SELECT " + expressao + " FROM " + Tabela(repAFD) + " WHERE " + onde, parametros);
        }

        /// <summary>Cria a tabela de AFD (AFD_nnnn ou ColetaAFD) se ainda não existe; true quando criou agora.</summary>
        public bool CriarTabela(string nomeTabela)
        {
            if (ExisteTabela(nomeTabela))
                return false;
            Executar("CREATE TABLE IF NOT EXISTS " + NomeValido(nomeTabela) + " (RepId INTEGER NOT NULL, NSR INTEGER NOT NULL, TipoRegistro INTEGER NOT NULL, " +
                     "DadosRegistro TEXT NOT NULL, CPFResponsavel VARCHAR(14) NOT NULL DEFAULT '', DataHora TIMESTAMP, " +
                     "EnviadoNuvem BOOLEAN NOT NULL DEFAULT FALSE, ProcessadoAccessEvent BOOLEAN NOT NULL DEFAULT FALSE, PRIMARY KEY (RepId, NSR))");
            return true;
        }

        public void ExcluirTabela(string nomeTabela)
        {
            Executar("DROP TABLE IF EXISTS " + NomeValido(nomeTabela));
        }

        public bool ExisteTabela(string nomeTabela)
        {
            string nome = NomeValido(nomeTabela);
            object quantidade = Escalar(ConfigBD_BI.getInstance().tipoConexao == 1
                ? "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = @p0"
                : "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND lower(name) = @p0", nome.ToLowerInvariant());
            return Convert.ToInt32(quantidade) > 0;
        }

        public int Executar(string sql, params object[] valores)
        {
            if (_conexao == null)
                return BancoDados.Executar(sql, valores);
            using (DbCommand comando = BancoDados.CriarComando(_conexao, sql, valores))
                return comando.ExecuteNonQuery();
        }

        #endregion

        /// <summary>"AFD_" + RepId com 4 dígitos, ou ColetaAFD com a coleta unificada.</summary>
        public static string NomeTabelaRep(int repId, bool coletaUnificada)
        {
            return coletaUnificada ? TabelaColetaAFD : "AFD_" + repId.ToString(CultureInfo.InvariantCulture).PadLeft(4, '0');
        }

        /// <summary>
        /// Data e hora da linha do AFD: ddMMyyyyHHmm no leiaute da Portaria 1510 ou
        /// yyyy-MM-ddTHH:mm:ss-zzzz no da 671, logo após o tipo; null se a linha não tiver.
        /// </summary>
        public static object DataHoraDaLinha(string linha)
        {
            DateTime dataHora;
            if (linha != null && linha.Length >= 29 && linha[14] == '-'
                && DateTime.TryParseExact(linha.Substring(10, 19), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dataHora))
                return dataHora;
            if (linha != null && linha.Length >= 22
                && DateTime.TryParseExact(linha.Substring(10, 12), "ddMMyyyyHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dataHora))
                return dataHora;
            return null;
        }

        private static RepAFDEntidade RepAFDDaLinha(DataRow linha)
        {
            RepAFDEntidade repAFD = new RepAFDEntidade();
            repAFD.repID = Convert.ToInt32(linha["RepID"]);
            repAFD.ultimoNSR = Convert.ToInt32(linha["UltimoNSR"]);
            repAFD.nomeTabela = Convert.ToString(linha["NomeTabela"]);
            return repAFD;
        }

        private static string Tabela(RepAFDEntidade repAFD)
        {
            return NomeValido(repAFD.nomeTabela);
        }

        /// <summary>Só nomes de tabela de AFD (AFD_ seguido de dígitos, ou ColetaAFD) entram no SQL.</summary>
        private static string NomeValido(string nomeTabela)
        {
            if (nomeTabela == TabelaColetaAFD)
                return nomeTabela;
            if (nomeTabela != null && nomeTabela.StartsWith("AFD_", StringComparison.Ordinal) && nomeTabela.Length > 4)
            {
                bool digitos = true;
                for (int i = 4; i < nomeTabela.Length; i++)
                    digitos &= char.IsDigit(nomeTabela[i]);
                if (digitos)
                    return nomeTabela;
            }
            throw new ArgumentException("Tabela de AFD inválida: " + nomeTabela);
        }

        private DataTable Consultar(string sql, params object[] valores)
        {
            if (_conexao == null)
                return BancoDados.Consultar(sql, valores);
            using (DbCommand comando = BancoDados.CriarComando(_conexao, sql, valores))
            using (DbDataReader leitor = comando.ExecuteReader())
            {
                DataTable tabela = new DataTable();
                tabela.Load(leitor);
                return tabela;
            }
        }

        private object Escalar(string sql, params object[] valores)
        {
            if (_conexao == null)
                return BancoDados.Escalar(sql, valores);
            using (DbCommand comando = BancoDados.CriarComando(_conexao, sql, valores))
            {
                object valor = comando.ExecuteScalar();
                return valor is DBNull ? null : valor;
            }
        }
    }
}
