using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    public static class RepComunicacaoBI
    {
        /// <summary>Marca de uso do REP; sem marca, DtHrUtilizacao fica DateTime.MinValue.</summary>
        public static Entidade.RepComunicacao PesquisarRepComunicacao(int repId)
        {
            Entidade.RepComunicacao repComunicacao = new Entidade.RepComunicacao();
            DataTable tabela = BancoDados.Consultar("SELECT DtHrUtilizacao FROM RepComunicacao WHERE RepId = @p0", repId);
            if (tabela.Rows.Count > 0)
                repComunicacao.DtHrUtilizacao = Convert.ToDateTime(tabela.Rows[0]["DtHrUtilizacao"]);
            return repComunicacao;
        }

        /// <summary>Tira as marcas de REP em uso gravadas pela máquina dada.</summary>
        public static void ExcluirMaquinaComunicacao(string nomeMaquina)
        {
            BancoDados.Executar("DELETE FROM RepComunicacao WHERE NomeMaquina = @p0", nomeMaquina);
        }
    }
}
