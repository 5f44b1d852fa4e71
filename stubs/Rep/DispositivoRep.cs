// Stands for a time clock (REP) on the network: listens on TCP at an address and port and answers the manager's requests from its memory folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BrimeNo.Rep
{
    /// <summary>
    /// Um relógio ligado: escuta em ip:porta e atende cada conexão numa thread, um pedido por vez.
    /// Dentro de um processo de teste: <c>using (var rep = DispositivoRep.Iniciar(pasta)) { ... rep.Porta ... }</c>.
    /// </summary>
    public class DispositivoRep : IDisposable
    {
        private readonly TcpListener _escuta;
        private readonly List<TcpClient> _conexoes = new List<TcpClient>();
        private volatile bool _parado;

        public MemoriaRep Memoria { get; private set; }
        public string Ip { get; private set; }
        public int Porta { get; private set; }

        private DispositivoRep(string ip, int porta, string pasta)
        {
            Memoria = new MemoriaRep(pasta);
            _escuta = new TcpListener(IPAddress.Parse(ip), porta);
            _escuta.Start();
            Ip = ip;
            Porta = ((IPEndPoint)_escuta.LocalEndpoint).Port;
            Thread aceitar = new Thread(Aceitar) { IsBackground = true, Name = "REP " + Ip + ":" + Porta };
            aceitar.Start();
        }

        /// <summary>Liga um relógio em 127.0.0.1 numa porta livre, com a memória na pasta dada.</summary>
        public static DispositivoRep Iniciar(string pasta)
        {
            return new DispositivoRep("127.0.0.1", 0, pasta);
        }

        /// <summary>Liga um relógio no endereço e porta dados (porta 0 = uma livre).</summary>
        public static DispositivoRep Iniciar(string ip, int porta, string pasta)
        {
            return new DispositivoRep(ip, porta, pasta);
        }

        /// <summary>Desliga o relógio: para de escutar e derruba as conexões abertas; a memória fica na pasta.</summary>
        public void Parar()
        {
            _parado = true;
            _escuta.Stop();
            lock (_conexoes)
            {
                foreach (TcpClient conexao in _conexoes)
                    conexao.Close();
                _conexoes.Clear();
            }
        }

        public void Dispose()
        {
            Parar();
        }

        private void Aceitar()
        {
            while (!_parado)
            {
                TcpClient conexao;
                try
                {
                    conexao = _escuta.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                lock (_conexoes)
                    _conexoes.Add(conexao);
                new Thread(() => Atender(conexao)) { IsBackground = true }.Start();
            }
        }

        private void Atender(TcpClient conexao)
        {
            try
            {
                using (NetworkStream fluxo = conexao.GetStream())
                using (StreamReader leitor = new StreamReader(fluxo, Protocolo.Codificacao))
                using (StreamWriter escritor = new StreamWriter(fluxo, Protocolo.Codificacao))
                {
                    escritor.NewLine = "\n";
                    MensagemRep pedido;
                    while (!_parado && (pedido = Protocolo.Ler(leitor)) != null)
                    {
                        MensagemRep resposta;
                        try
                        {
                            resposta = Responder(pedido);
                        }
                        catch (ExcecaoRep ex)
                        {
                            resposta = new MensagemRep("ERRO", ex.Message);
                        }
                        catch (FormatException ex)
                        {
                            resposta = new MensagemRep("ERRO", "Valor inválido no comando " + pedido.Verbo + ": " + ex.Message);
                        }
                        Protocolo.Escrever(escritor, resposta);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                conexao.Close();
                lock (_conexoes)
                    _conexoes.Remove(conexao);
            }
        }

        private MensagemRep Responder(MensagemRep pedido)
        {
            MensagemRep ok = new MensagemRep("OK");
            switch (pedido.Verbo)
            {
                case "PING":
                    break;
                case "INFO":
                    ok.Campos.AddRange(Memoria.LerInfo().ParaCampos());
                    break;
                case "EMPREGADOR_LER":
                    EmpregadorRep empregador = Memoria.LerEmpregador();
                    if (empregador != null)
                        ok.Itens.Add(empregador.ParaCampos());
                    break;
                case "EMPREGADOR_ENVIAR":
                    ok.Campos.Add(Memoria.GravarEmpregador(EmpregadorRep.DeCampos(pedido.Campos)).ToString());
                    break;
                case "EMPREGADOS_LER":
                    ok.Itens.AddRange(Memoria.LerEmpregados().Select(e => e.ParaCampos()));
                    break;
                case "EMPREGADOS_ENVIAR":
                    ok.Campos.Add(Memoria.GravarEmpregados(pedido.Itens.Select(EmpregadoRep.DeCampos)).ToString());
                    break;
                case "EMPREGADOS_EXCLUIR":
                    ok.Campos.Add(Memoria.ExcluirEmpregados(pedido.Itens.Select(i => i[0])).ToString());
                    break;
                case "RELOGIO_LER":
                    ok.Campos.Add(Data(Memoria.LerRelogio()));
                    break;
                case "RELOGIO_ACERTAR":
                    ok.Campos.Add(Memoria.AcertarRelogio(MemoriaRep.LerData(pedido.Campo(0))).ToString());
                    break;
                case "HORARIO_VERAO_LER":
                    DateTime inicio, fim;
                    Memoria.LerHorarioVerao(out inicio, out fim);
                    ok.Campos.Add(Data(inicio));
                    ok.Campos.Add(Data(fim));
                    break;
                case "HORARIO_VERAO_ENVIAR":
                    Memoria.GravarHorarioVerao(MemoriaRep.LerData(pedido.Campo(0)), MemoriaRep.LerData(pedido.Campo(1)));
                    break;
                case "FUSO_LER":
                    ok.Campos.Add(Memoria.LerFusoHorario());
                    break;
                case "FUSO_ENVIAR":
                    Memoria.GravarFusoHorario(pedido.Campo(0));
                    break;
                case "CONFIG_LER":
                    ok.Itens.AddRange(Memoria.LerConfiguracoes(Secao(pedido.Campo(0))).Select(par => new string[] { par.Key, par.Value }));
                    break;
                case "CONFIG_ENVIAR":
                    Dictionary<string, string> valores = new Dictionary<string, string>();
                    foreach (string[] item in pedido.Itens)
                        valores[item[0]] = item.Length > 1 ? item[1] : "";
                    Memoria.GravarConfiguracoes(Secao(pedido.Campo(0)), valores);
                    break;
                case "PAPEL_LER":
                    ok.Campos.Add(Memoria.LerStatusPapel());
                    break;
                case "CHAVE_PUBLICA_LER":
                    ok.Campos.Add(Memoria.LerChavePublica());
                    break;
                case "TEMPLATES_LISTAR":
                    ok.Itens.AddRange(Memoria.LerTemplates().Select(t => new string[] { t.IdBiometria }));
                    break;
                case "TEMPLATES_LER":
                    ok.Itens.AddRange(Memoria.LerTemplates().Select(t => t.ParaCampos()));
                    break;
                case "TEMPLATES_ENVIAR":
                    ok.Campos.Add(Memoria.GravarTemplates(pedido.Itens.Select(TemplateRep.DeCampos)).ToString());
                    break;
                case "TEMPLATES_EXCLUIR":
                    ok.Campos.Add(Memoria.ExcluirTemplates(pedido.Itens.Select(i => i[0])).ToString());
                    break;
                case "AFD_COLETAR":
                    ok.Itens.AddRange(Memoria.LerRegistros(int.Parse(pedido.Campo(0)), int.Parse(pedido.Campo(1))).Select(r => new string[] { r.Linha }));
                    break;
                case "AFD_NSR":
                    RegistroRep registro = Memoria.LerRegistro(int.Parse(pedido.Campo(0)));
                    if (registro != null)
                        ok.Itens.Add(new string[] { registro.Linha });
                    break;
                default:
                    throw new ExcecaoRep("Comando desconhecido: " + pedido.Verbo + ".");
            }
            return ok;
        }

        private static SecaoConfiguracao Secao(string nome)
        {
            if (!Enum.IsDefined(typeof(SecaoConfiguracao), nome))
                throw new ExcecaoRep("Seção de configuração desconhecida: " + nome + ".");
            return (SecaoConfiguracao)Enum.Parse(typeof(SecaoConfiguracao), nome);
        }

        internal static string Data(DateTime momento)
        {
            return momento.ToString(MemoriaRep.FORMATO_DATA, CultureInfo.InvariantCulture);
        }
    }
}
