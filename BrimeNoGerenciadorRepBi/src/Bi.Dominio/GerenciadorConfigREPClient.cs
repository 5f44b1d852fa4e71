using System.Collections.Generic;
using System.Globalization;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Teste de comunicação com o REP e o modo REP client: com RepClient o REP passa a procurar este
    /// servidor (IP, porta, intervalo e espera do cadastro); sem ele, o modo é desligado.
    /// </summary>
    public class GerenciadorConfigREPClient : TarefaAbstrata
    {
        public GerenciadorConfigREPClient(RepBase rep) : base(rep)
        {
        }

        public bool RepClient { get; set; }

        public static GerenciadorConfigREPClient getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigREPClient(rep));
        }

        protected override void Processar()
        {
            Entidade.RepBase cadastro = DadosDoRep.Cadastro(RepId);
            ClienteRep cliente = Conectar();
            cliente.Ping();
            Dictionary<string, string> valores = new Dictionary<string, string>();
            valores["habilitado"] = RepClient ? "1" : "0";
            if (RepClient)
            {
                valores["ipServidor"] = cadastro.ipServidor;
                valores["portaServidor"] = cadastro.portaServidor.ToString(CultureInfo.InvariantCulture);
                valores["intervaloConexao"] = cadastro.intervaloConexao.ToString(CultureInfo.InvariantCulture);
                valores["tempoEspera"] = cadastro.tempoEspera.ToString(CultureInfo.InvariantCulture);
            }
            EnviarSeMudou(cliente, SecaoConfiguracao.RepClient, valores);
            Concluir(RepClient ? "Comunicação OK. Modo REP client habilitado." : "Comunicação OK.");
        }
    }
}
