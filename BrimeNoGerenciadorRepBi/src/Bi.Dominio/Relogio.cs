using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Horário de verão: o de cada configuração de REP (ConfiguracaoRep) e o geral ("Multi",
    /// tabela HorarioVeraoMulti), que é gravado em todos os REPs de uma vez.
    /// 01/01/1900 01:01:01 = não definido.
    /// </summary>
    public class Relogio
    {
        /// <summary>Horário de verão da configuração de REP dada.</summary>
        public Entidade.Relogio PesquisarHorVerao(int configuracaoId)
        {
            DataTable tabela = BancoDados.Consultar(
                "SELECT InicioHorVerao, FimHorVerao FROM ConfiguracaoRep WHERE ConfiguracaoId = @p0", configuracaoId);
            Entidade.Relogio relogio = tabela.Rows.Count > 0 ? Ler(tabela.Rows[0]) : new Entidade.Relogio();
            relogio.ConfiguracaoId = configuracaoId;
            return relogio;
        }

        /// <summary>Grava o horário de verão na configuração de REP (ConfiguracaoId) da entidade.</summary>
        public int AtualizarHorVerao(Entidade.Relogio relogio)
        {
            return BancoDados.Executar(
                "UPDATE ConfiguracaoRep SET InicioHorVerao = @p0, FimHorVerao = @p1 WHERE ConfiguracaoId = @p2",
                relogio.InicioHorVerao, relogio.FimHorVerao, relogio.ConfiguracaoId);
        }

        /// <summary>O horário de verão geral, o último gravado para todos os REPs.</summary>
        public Entidade.Relogio PesquisarHorVeraoMulti()
        {
            return Ler(BancoDados.Consultar("SELECT InicioHorVerao, FimHorVerao FROM HorarioVeraoMulti").Rows[0]);
        }

        /// <summary>Grava o horário de verão geral e o de todos os REPs; devolve quantos REPs foram gravados.</summary>
        public int AtualizarHorVeraoMulti(Entidade.Relogio relogio)
        {
            BancoDados.Executar("UPDATE HorarioVeraoMulti SET InicioHorVerao = @p0, FimHorVerao = @p1",
                                relogio.InicioHorVerao, relogio.FimHorVerao);
            return BancoDados.Executar("UPDATE ConfiguracaoRep SET InicioHorVerao = @p0, FimHorVerao = @p1",
                                       relogio.InicioHorVerao, relogio.FimHorVerao);
        }

        private static Entidade.Relogio Ler(DataRow linha)
        {
            Entidade.Relogio relogio = new Entidade.Relogio();
            relogio.InicioHorVerao = RepDados.Data(linha["InicioHorVerao"]);
            relogio.FimHorVerao = RepDados.Data(linha["FimHorVerao"]);
            return relogio;
        }
    }
}
