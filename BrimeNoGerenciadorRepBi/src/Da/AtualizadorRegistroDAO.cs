using System.Data;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Da
{
    /// <summary>
    /// Recarrega no RegistrySingleton os valores que vêm do banco: configurações gerais (papel,
    /// rede remota, grupos, PIS, Wiegand) e o log da coleta automática.
    /// </summary>
    public class AtualizadorRegistroDAO
    {
        public void CarregarRegistrySingletonDaBase()
        {
            DataRow gerais = BancoDados.Consultar(
                "SELECT TempoStatusPapel, GrupoEmpregados, RedeRemota, ValidaPis, FormatoWiegandDec FROM ConfiguracoesGerais").Rows[0];
            object gerarLog = BancoDados.Escalar("SELECT GerarLog FROM ColetaAutomatica");

            RegistrySingleton registro = RegistrySingleton.GetInstance();
            registro.TEMPOSTATUSPAPEL = System.Convert.ToInt32(gerais["TempoStatusPapel"]);
            registro.UTILIZA_GRUPOS = System.Convert.ToBoolean(gerais["GrupoEmpregados"]);
            registro.REDE_REMOTA = System.Convert.ToBoolean(gerais["RedeRemota"]);
            registro.VALIDA_PIS = System.Convert.ToBoolean(gerais["ValidaPis"]);
            registro.FORMATO_WIEGAND_DEC = System.Convert.ToBoolean(gerais["FormatoWiegandDec"]);
            registro.GERAR_LOG = gerarLog != null && System.Convert.ToBoolean(gerarLog);
        }
    }
}
