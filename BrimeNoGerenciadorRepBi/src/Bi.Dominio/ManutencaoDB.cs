using System;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Conexão e manutenção do banco configurado no ini.
    /// </summary>
    public static class ManutencaoDB
    {
        /// <summary>
        /// 0 quando o banco responde; -1 quando não conecta (servidor fora, senha errada, arquivo inacessível).
        /// </summary>
        public static int TestarConexaoDB()
        {
            try
            {
                BancoDados.Escalar("SELECT 1");
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public static Entidade.ManutencaoDB PesquisarManutencaoDB()
        {
            Entidade.ManutencaoDB manutencao = new Entidade.ManutencaoDB();
            manutencao.ManutencaoHabilitada = Convert.ToBoolean(BancoDados.Escalar("SELECT ManutencaoHabilitada FROM ManutencaoDB"));
            return manutencao;
        }

        public static void AlterarManutencaoDB(Entidade.ManutencaoDB manutencao)
        {
            BancoDados.Executar("UPDATE ManutencaoDB SET ManutencaoHabilitada = @p0", manutencao.ManutencaoHabilitada);
        }
    }
}
