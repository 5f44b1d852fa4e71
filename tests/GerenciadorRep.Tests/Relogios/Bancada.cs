using System;
using System.Collections.Generic;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.Rep;
using GerenciadorRep.Tests.Cadastro;
using Xunit;
using Ent = BrimeNo.GerenciadorRep.Bi.Entidade;

namespace GerenciadorRep.Tests.Relogios
{
    /// <summary>
    /// A fresh database with one employer, two employees and one REP whose address is a REP
    /// stand-in started in this process on a free loopback port; Rep is the domain REP as the
    /// service loads it.
    /// </summary>
    internal sealed class Bancada : IDisposable
    {
        public DispositivoRep Dispositivo;
        public RepBase Rep;
        public Ent.RepBase Cadastro;
        public Ent.Empregador Empregador;
        public List<Ent.Empregado> Empregados = new List<Ent.Empregado>();

        public static Bancada Montar(int terminalId = 1, bool postgreSql = false)
        {
            if (postgreSql) BancoTeste.UsarPostgreSql(); else BancoTeste.UsarSqlite();
            var b = new Bancada();
            b.Dispositivo = DispositivoRep.Iniciar(Programas.PastaTemporaria());
            b.Empregador = EmpregadorTests.NovoEmpregador("11222333000181", "000000445566");
            b.Empregados.Add(EmpregadoTests.NovoEmpregado(b.Empregador.EmpregadorId, "012345678901", "52998224725"));
            b.Empregados.Add(EmpregadoTests.NovoEmpregado(b.Empregador.EmpregadorId, "012345678902", "11144477735"));
            b.Cadastro = RepCadastroTests.Incluir(b.Empregador.EmpregadorId, "Portaria", "127.0.0.1", terminalId);
            b.Cadastro.Porta = b.Dispositivo.Porta;
            new TipoTerminal().AtualizarRep(b.Cadastro);
            b.Rep = new RepBase();
            b.Rep.PesquisarRepPorID(b.Cadastro.RepId);
            return b;
        }

        /// <summary>Starts the task the way the screens do and waits for its final notification (Sucesso or Erro).</summary>
        public static NotificarParaUsuarioEventArgs Executar(TarefaAbstrata tarefa, Action iniciar = null)
        {
            NotificarParaUsuarioEventArgs final = null;
            var fim = new ManualResetEventSlim();
            EventHandler<NotificarParaUsuarioEventArgs> aviso = (s, e) =>
            {
                if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso || e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Erro)
                {
                    final = e;
                    fim.Set();
                }
            };
            tarefa.OnNotificarParaUsuario += aviso;
            (iniciar ?? tarefa.IniciarProcesso)();
            Assert.True(fim.Wait(30000), tarefa.GetType().Name + " did not finish");
            tarefa.EncerrarConexao();
            return final;
        }

        public void Dispose()
        {
            Dispositivo.Dispose();
        }
    }
}
