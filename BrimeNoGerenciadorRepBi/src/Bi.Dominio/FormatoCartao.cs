using System.Collections.Generic;
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Formatos de cartão (tabela FormatoCartao) e o formato escolhido em cada configuração de REP
    /// (ConfiguracaoRep: formato de barras e de proximidade, com a máscara do formato livre e os
    /// dígitos fixos). Os REPs antigos usam a lista clássica de barras por id; a linha Rep Plus usa
    /// as suas listas de barras e de proximidade na ordem da coluna Ordem.
    /// </summary>
    public class FormatoCartao
    {
        /// <summary>Formatos de barras dos REPs antigos, por id.</summary>
        public List<Entidade.FormatoCartao> PesquisarFormatosCartao()
        {
            return Lista("WHERE Classico = @p0 ORDER BY FormatoCartaoId", true);
        }

        /// <summary>Formatos de barras da linha Rep Plus; o formato gravado na configuração leva os seus dígitos.</summary>
        public List<Entidade.FormatoCartao> PesquisarFormatosCartaoBarrasRepPlus(int configuracaoId)
        {
            return ComDigitosDaConfiguracao(Lista("WHERE RepPlus = @p0 AND Proximidade = @p1 ORDER BY Ordem", true, false),
                                            configuracaoId, "FormatoBarrasId", "DigitosBarras");
        }

        /// <summary>Formatos de proximidade da linha Rep Plus; o formato gravado na configuração leva os seus dígitos.</summary>
        public List<Entidade.FormatoCartao> PesquisarFormatosCartaoProxRepPlus(int configuracaoId)
        {
            return ComDigitosDaConfiguracao(Lista("WHERE RepPlus = @p0 AND Proximidade = @p1 ORDER BY Ordem", true, true),
                                            configuracaoId, "FormatoProxId", "DigitosProx");
        }

        /// <summary>
        /// O formato de barras de id dado como a configuração o guarda: formatoCartao é a máscara
        /// gravada e numDigitosFixos os dígitos gravados quando a configuração usa esse formato;
        /// senão máscara vazia e os dígitos do formato.
        /// </summary>
        public static Entidade.FormatoCartao PesquisarLstFormatosCartao(int formatoCartaoId, int configuracaoId)
        {
            return DaConfiguracao(formatoCartaoId, configuracaoId, "FormatoBarrasId", "FormatoBarras", "DigitosBarras");
        }

        public static Entidade.FormatoCartao PesquisarLstFormatosCartaoBarrasRepPlus(int formatoCartaoId, int configuracaoId)
        {
            return DaConfiguracao(formatoCartaoId, configuracaoId, "FormatoBarrasId", "FormatoBarras", "DigitosBarras");
        }

        public static Entidade.FormatoCartao PesquisarLstFormatosCartaoProxRepPlus(int formatoCartaoId, int configuracaoId)
        {
            return DaConfiguracao(formatoCartaoId, configuracaoId, "FormatoProxId", "FormatoProx", "DigitosProx");
        }

        /// <summary>Grava na configuração o formato de barras dos REPs antigos e a sua máscara.</summary>
        public static int AtualizarFormatoPadraoLivre(string formato, int formatoCartaoId, int configuracaoId)
        {
            return BancoDados.Executar(
                "UPDATE ConfiguracaoRep SET FormatoBarrasId = @p0, FormatoBarras = @p1 WHERE ConfiguracaoId = @p2",
                formatoCartaoId, formato ?? string.Empty, configuracaoId);
        }

        /// <summary>Grava na configuração o formato de barras do Rep Plus, a máscara e os dígitos fixos.</summary>
        public static int AtualizarFormatoPadraoLivreRepPlus(string formato, int formatoCartaoId, int numDigitosFixos, int configuracaoId)
        {
            return BancoDados.Executar(
                "UPDATE ConfiguracaoRep SET FormatoBarrasId = @p0, FormatoBarras = @p1, DigitosBarras = @p2 WHERE ConfiguracaoId = @p3",
                formatoCartaoId, formato ?? string.Empty, numDigitosFixos, configuracaoId);
        }

        /// <summary>Grava na configuração o formato de proximidade do Rep Plus, a máscara e os dígitos fixos.</summary>
        public static int AtualizarFormatoPadraoAbatrackRepPlus(string formato, int formatoCartaoId, int numDigitosFixos, int configuracaoId)
        {
            return BancoDados.Executar(
                "UPDATE ConfiguracaoRep SET FormatoProxId = @p0, FormatoProx = @p1, DigitosProx = @p2 WHERE ConfiguracaoId = @p3",
                formatoCartaoId, formato ?? string.Empty, numDigitosFixos, configuracaoId);
        }

        private static List<Entidade.FormatoCartao> Lista(string condicao, params object[] valores)
        {
            List<Entidade.FormatoCartao> formatos = new List<Entidade.FormatoCartao>();
            foreach (DataRow linha in BancoDados.Consultar(
                "SELECT FormatoCartaoId, Descricao, NumDigitosFixos FROM FormatoCartao " + condicao, valores).Rows)
            {
                Entidade.FormatoCartao formato = new Entidade.FormatoCartao();
                formato.formatoCartaoID = RepDados.Inteiro(linha["FormatoCartaoId"]);
                formato.formatoCartao = RepDados.Texto(linha["Descricao"]);
                formato.numDigitosFixos = RepDados.Inteiro(linha["NumDigitosFixos"]);
                formatos.Add(formato);
            }
            return formatos;
        }

        private static List<Entidade.FormatoCartao> ComDigitosDaConfiguracao(List<Entidade.FormatoCartao> formatos, int configuracaoId,
                                                                            string colunaId, string colunaDigitos)
        {
            DataTable configuracao = BancoDados.Consultar(
                "SELECT " + colunaId + ", " + colunaDigitos + " FROM ConfiguracaoRep WHERE ConfiguracaoId = @p0", configuracaoId);
            if (configuracao.Rows.Count > 0)
            {
                int id = RepDados.Inteiro(configuracao.Rows[0][colunaId]);
                foreach (Entidade.FormatoCartao formato in formatos)
                {
                    if (formato.formatoCartaoID == id)
                        formato.numDigitosFixos = RepDados.Inteiro(configuracao.Rows[0][colunaDigitos]);
                }
            }
            return formatos;
        }

        private static Entidade.FormatoCartao DaConfiguracao(int formatoCartaoId, int configuracaoId, string colunaId,
                                                             string colunaMascara, string colunaDigitos)
        {
            Entidade.FormatoCartao formato = new Entidade.FormatoCartao();
            formato.formatoCartaoID = formatoCartaoId;
            formato.formatoCartao = string.Empty;
            formato.numDigitosFixos = RepDados.Inteiro(BancoDados.Escalar(
                "SELECT NumDigitosFixos FROM FormatoCartao WHERE FormatoCartaoId = @p0", formatoCartaoId));

            DataTable configuracao = BancoDados.Consultar(
                "SELECT " + colunaMascara + ", " + colunaDigitos + " FROM ConfiguracaoRep WHERE ConfiguracaoId = @p0 AND " + colunaId + " = @p1",
                configuracaoId, formatoCartaoId);
            if (configuracao.Rows.Count > 0)
            {
                formato.formatoCartao = RepDados.Texto(configuracao.Rows[0][colunaMascara]);
                formato.numDigitosFixos = RepDados.Inteiro(configuracao.Rows[0][colunaDigitos]);
            }
            return formato;
        }
    }
}
