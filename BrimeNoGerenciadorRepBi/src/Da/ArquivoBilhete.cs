using System.Collections.Generic;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Da
{
    /// <summary>
    /// Acesso direto aos arquivos de envio para a nuvem (ArquivoBilhete do tipo NUVEM): servidor,
    /// credenciais e o token da última autenticação.
    /// </summary>
    public class ArquivoBilhete
    {
        /// <summary>O arquivo de envio para a nuvem do REP; vazio quando o REP não tem.</summary>
        public Bi.Entidade.ArquivoBilhete PesquisarArquivosAFDNuvem(int repId)
        {
            List<Bi.Entidade.ArquivoBilhete> arquivos = Bi.Dominio.ArquivoBilhete.Consultar(
                "WHERE a.RepId = @p0 AND a.TipoExportacao = @p1 ORDER BY a.ArquivoBilheteId", repId, (int)Constantes.TIPO_ARQUIVO.NUVEM);
            return arquivos.Count > 0 ? arquivos[0] : new Bi.Entidade.ArquivoBilhete();
        }

        /// <summary>
        /// Grava o token e o endereço de coleta em todos os arquivos da nuvem com este usuário e
        /// servidor; devolve quantos foram gravados.
        /// </summary>
        public int atualizaTokenAtual(string tokenAtual, string urlColeta, string usuario, string urlServidor)
        {
            return BancoDados.Executar(
                "UPDATE ArquivoBilhete SET TokenAtual = @p0, UrlColeta = @p1 WHERE UsuarioServidor = @p2 AND UrlServidor = @p3 AND TipoExportacao = @p4",
                tokenAtual ?? string.Empty, urlColeta ?? string.Empty, usuario, urlServidor, (int)Constantes.TIPO_ARQUIVO.NUVEM);
        }
    }
}
