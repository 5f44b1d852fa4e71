using System;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Versão do banco na partida da interface. O banco vazio recebe as tabelas da versão deste
    /// programa ao abrir (BancoDados); um banco de outra versão é recusado. Aceito o banco, as
    /// configurações gerais gravadas nele (grupos, PIS, rede remota, papel, Wiegand, log) passam
    /// ao RegistrySingleton, como o serviço faz ao partir: valem a partir de cada abertura.
    /// </summary>
    public static class AtualizadorBI
    {
        /// <summary>Versão das tabelas que este programa usa (tabela VersaoBanco).</summary>
        public const int VersaoAtual = 1;

        public static void VerificaAtualizacao()
        {
            int versao = Convert.ToInt32(BancoDados.Escalar("SELECT MAX(Versao) FROM VersaoBanco") ?? 0);
            if (versao != VersaoAtual)
            {
                throw new AppBrimenoException(string.Format(
                    "O banco de dados está na versão {0}; este programa usa a versão {1}.", versao, VersaoAtual));
            }
            new AtualizadorRegistroDAO().CarregarRegistrySingletonDaBase();
        }
    }
}
