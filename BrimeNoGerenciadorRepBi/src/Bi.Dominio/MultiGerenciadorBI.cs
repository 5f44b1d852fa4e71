using System;
using System.Data;
using BrimeNo.GerenciadorRep.Da;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Aviso de alterações entre máquinas (tabela MultiGerenciador, uma linha por máquina com a
    /// interface aberta): quem altera REPs, empregados, empregadores ou arquivos marca todas as
    /// máquinas; cada máquina lê as suas marcas e as limpa depois de recarregar.
    /// </summary>
    public static class MultiGerenciadorBI
    {
        private static string NomeMaquina
        {
            get { return Environment.MachineName.ToUpper().Trim(); }
        }

        public static void AtualizaRep()
        {
            Marcar("AtualizaRep");
        }

        public static void AtualizaEmpregado()
        {
            Marcar("AtualizaEmpregado");
        }

        public static void AtualizaEmpregador()
        {
            Marcar("AtualizaEmpregador");
        }

        public static void AtualizarArquivoAFD()
        {
            Marcar("AtualizaArquivoAFD");
        }

        /// <summary>As marcas desta máquina; a máquina entra na lista na primeira chamada.</summary>
        public static Entidade.MultiGerenciador RecuperaInstancia()
        {
            DataTable tabela = BancoDados.Consultar(
                "SELECT AtualizaRep, AtualizaEmpregado, AtualizaEmpregador, AtualizaArquivoAFD FROM MultiGerenciador WHERE NomeMaquina = @p0",
                NomeMaquina);
            Entidade.MultiGerenciador marcas = new Entidade.MultiGerenciador();
            if (tabela.Rows.Count == 0)
            {
                BancoDados.Executar(
                    "INSERT INTO MultiGerenciador (NomeMaquina, AtualizaRep, AtualizaEmpregado, AtualizaEmpregador, AtualizaArquivoAFD) " +
                    "VALUES (@p0, @p1, @p1, @p1, @p1)", NomeMaquina, false);
                return marcas;
            }

            DataRow linha = tabela.Rows[0];
            marcas.AtualizaRep = RepDados.Logico(linha["AtualizaRep"]);
            marcas.AtualizaEmpregado = RepDados.Logico(linha["AtualizaEmpregado"]);
            marcas.AtualizaEmpregador = RepDados.Logico(linha["AtualizaEmpregador"]);
            marcas.AtualizaArquivoAFD = RepDados.Logico(linha["AtualizaArquivoAFD"]);
            return marcas;
        }

        /// <summary>Limpa as marcas desta máquina.</summary>
        public static void AtualizacaoConcluida()
        {
            BancoDados.Executar(
                "UPDATE MultiGerenciador SET AtualizaRep = @p0, AtualizaEmpregado = @p0, AtualizaEmpregador = @p0, AtualizaArquivoAFD = @p0 " +
                "WHERE NomeMaquina = @p1", false, NomeMaquina);
        }

        /// <summary>Tira a máquina da lista (ao fechar a interface).</summary>
        public static void ExcluirMaquinaDaLista(string nomeMaquina)
        {
            BancoDados.Executar("DELETE FROM MultiGerenciador WHERE NomeMaquina = @p0", nomeMaquina);
        }

        private static void Marcar(string coluna)
        {
            BancoDados.Executar("UPDATE MultiGerenciador SET " + coluna + " = @p0", true);
        }
    }
}
