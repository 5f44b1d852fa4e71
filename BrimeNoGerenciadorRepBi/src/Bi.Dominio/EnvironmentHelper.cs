using System;
using System.Data;
using System.Diagnostics;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Marca de REP em uso (tabela RepComunicacao: uma linha por REP com máquina, processo e hora
    /// local; a marca vence após 4 minutos sem ser renovada) e sinal de vida do serviço (tabela Servico).
    /// </summary>
    public static class EnvironmentHelper
    {
        private const int MinutosValidadeMarca = 4;

        private static string NomeMaquina
        {
            get { return Environment.MachineName.ToUpper().Trim(); }
        }

        private static int Processo
        {
            get { return Process.GetCurrentProcess().Id; }
        }

        /// <summary>Marca (ou renova) o REP como em uso por este processo.</summary>
        public static void SetarRepEmUso(int repId)
        {
            BancoDados.Executar(
                "INSERT INTO RepComunicacao (RepId, NomeMaquina, Processo, DtHrUtilizacao) VALUES (@p0, @p1, @p2, @p3) " +
                "ON CONFLICT (RepId) DO UPDATE SET NomeMaquina = excluded.NomeMaquina, Processo = excluded.Processo, DtHrUtilizacao = excluded.DtHrUtilizacao",
                repId, NomeMaquina, Processo, DateTime.Now);
        }

        /// <summary>Tira a marca do REP, seja de quem for.</summary>
        public static void LiberarRep(int repId)
        {
            BancoDados.Executar("DELETE FROM RepComunicacao WHERE RepId = @p0", repId);
        }

        /// <summary>Tira a marca de todos os REPs.</summary>
        public static void LiberarRep()
        {
            BancoDados.Executar("DELETE FROM RepComunicacao");
        }

        /// <summary>O REP tem marca válida, de qualquer processo (inclusive este).</summary>
        public static bool VerificarRepEmUso(int repId)
        {
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM RepComunicacao WHERE RepId = @p0 AND DtHrUtilizacao >= @p1",
                repId, DateTime.Now.AddMinutes(-MinutosValidadeMarca))) > 0;
        }

        /// <summary>O REP tem marca válida de outro processo (o serviço ou outra máquina).</summary>
        public static bool VerificarRepEmUsoServico(int repId)
        {
            return Convert.ToInt32(BancoDados.Escalar(
                "SELECT COUNT(*) FROM RepComunicacao WHERE RepId = @p0 AND DtHrUtilizacao >= @p1 AND NOT (NomeMaquina = @p2 AND Processo = @p3)",
                repId, DateTime.Now.AddMinutes(-MinutosValidadeMarca), NomeMaquina, Processo)) > 0;
        }

        /// <summary>Grava o sinal de vida do serviço com a hora do banco.</summary>
        public static void AtualizarServico()
        {
            DateTime agora = ServicoBI.PesquisarDataSistema();
            if (BancoDados.Executar("UPDATE Servico SET DtHrUtilizacao = @p0", agora) == 0)
            {
                BancoDados.Executar("INSERT INTO Servico (DtHrUtilizacao) VALUES (@p0)", agora);
            }
        }

        /// <summary>Último sinal de vida do serviço; null se o serviço nunca gravou.</summary>
        public static Entidade.Servico PesquisarServico()
        {
            DataTable tabela = BancoDados.Consultar("SELECT DtHrUtilizacao FROM Servico");
            if (tabela.Rows.Count == 0)
                return null;

            Entidade.Servico servico = new Entidade.Servico();
            servico.DtHrUtilizacao = Convert.ToDateTime(tabela.Rows[0]["DtHrUtilizacao"]);
            return servico;
        }

        /// <summary>O nome dado é o desta máquina (maiúsculas, sem espaços nas pontas).</summary>
        public static bool VerifyMachineName(string nomeMaquina)
        {
            return string.Equals(nomeMaquina, NomeMaquina);
        }
    }
}
