// Stands for a time clock's memory (employer, employees, templates, clock, settings, paper, public key, AFD with its NSR), kept as plain files in a folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace BrimeNo.Rep
{
    /// <summary>
    /// A memória de um relógio numa pasta. Arquivos: dispositivo.txt (serial, firmware, modeloBio, tipoPlacaFim),
    /// empregador.txt, relogio.txt (deslocamento do relógio do host, horário de verão, fuso) e configuracoes.txt
    /// (secao.chave=valor) em chave=valor; empregados.txt e templates.txt com um registro por linha (campos
    /// separados por TAB); papel.txt (estado da impressora); chave_publica.txt; afd.txt (um registro AFD por linha,
    /// leiaute da Portaria 1510, NSR em sequência). Todo acesso passa pela trava memoria.trava, que vale também
    /// entre processos (o comando marcar grava no mesmo AFD).
    /// </summary>
    public class MemoriaRep
    {
        public const string FORMATO_DATA = "yyyy-MM-dd HH:mm:ss";
        private const string ARQ_DISPOSITIVO = "dispositivo.txt";
        private const string ARQ_EMPREGADOR = "empregador.txt";
        private const string ARQ_EMPREGADOS = "empregados.txt";
        private const string ARQ_TEMPLATES = "templates.txt";
        private const string ARQ_RELOGIO = "relogio.txt";
        private const string ARQ_CONFIGURACOES = "configuracoes.txt";
        private const string ARQ_PAPEL = "papel.txt";
        private const string ARQ_CHAVE_PUBLICA = "chave_publica.txt";
        private const string ARQ_AFD = "afd.txt";
        private const string ARQ_TRAVA = "memoria.trava";

        private readonly object _trava = new object();

        public string Pasta { get; private set; }

        public MemoriaRep(string pasta)
        {
            Pasta = Path.GetFullPath(pasta);
            Directory.CreateDirectory(Pasta);
            ComTrava(Inicializar);
        }

        /// <summary>Um relógio novo sai de fábrica com serial, firmware, módulo biométrico, papel instalado, par de chaves e AFD vazio.</summary>
        private bool Inicializar()
        {
            if (!File.Exists(Arquivo(ARQ_DISPOSITIVO)))
            {
                Random sorteio = new Random();
                StringBuilder serial = new StringBuilder("0");
                for (int i = 0; i < 16; i++)
                    serial.Append(sorteio.Next(10));
                Dictionary<string, string> dispositivo = new Dictionary<string, string>();
                dispositivo["serial"] = serial.ToString();
                dispositivo["firmware"] = "5.00.0";
                dispositivo["modeloBio"] = "2";
                dispositivo["tipoPlacaFim"] = "0";
                GravarChaves(ARQ_DISPOSITIVO, dispositivo);
            }
            if (!File.Exists(Arquivo(ARQ_PAPEL)))
                File.WriteAllText(Arquivo(ARQ_PAPEL), "Instalada\n");
            if (!File.Exists(Arquivo(ARQ_CHAVE_PUBLICA)))
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
                {
                    rsa.PersistKeyInCsp = false;
                    File.WriteAllText(Arquivo(ARQ_CHAVE_PUBLICA), rsa.ToXmlString(false) + "\n");
                }
            }
            // afd.txt starts empty, and Anotar only ever appends records of types 2 to 5, numbered
            // from NSR 1. The AFD laid out by Portaria 1510 also opens with a type 1 header and
            // closes with a type 9 trailer, and this stub writes neither.
            if (!File.Exists(Arquivo(ARQ_AFD)))
                File.WriteAllText(Arquivo(ARQ_AFD), "");
            return true;
        }

        #region Identificação, papel e chave

        public InfoRep LerInfo()
        {
            return ComTrava(() =>
            {
                Dictionary<string, string> d = LerChaves(ARQ_DISPOSITIVO);
                return new InfoRep
                {
                    Serial = Valor(d, "serial"),
                    VersaoFirmware = Valor(d, "firmware"),
                    ModeloBio = int.Parse(Valor(d, "modeloBio"), CultureInfo.InvariantCulture),
                    TipoPlacaFim = int.Parse(Valor(d, "tipoPlacaFim"), CultureInfo.InvariantCulture),
                    UltimoNsr = UltimoNsr()
                };
            });
        }

        /// <summary>Estado da impressora como o relógio o anota em papel.txt (por exemplo Instalada, NivelPapelBaixo, SemPapel, PapelEnroscado, TampaAberta).</summary>
        public string LerStatusPapel()
        {
            return ComTrava(() => File.ReadAllText(Arquivo(ARQ_PAPEL)).Trim());
        }

        public string LerChavePublica()
        {
            return ComTrava(() => File.ReadAllText(Arquivo(ARQ_CHAVE_PUBLICA)).Trim());
        }

        #endregion

        #region Empregador e empregados

        /// <summary>null enquanto nenhum empregador foi gravado.</summary>
        public EmpregadorRep LerEmpregador()
        {
            return ComTrava(() => LerEmpregadorSemTrava());
        }

        private EmpregadorRep LerEmpregadorSemTrava()
        {
            Dictionary<string, string> d = LerChaves(ARQ_EMPREGADOR);
            if (d.Count == 0)
                return null;
            return EmpregadorRep.DeCampos(new string[] { Valor(d, "tipoIdentificador"), Valor(d, "identificador"), Valor(d, "cei"), Valor(d, "razaoSocial"), Valor(d, "local") });
        }

        /// <summary>Grava o empregador e anota o registro tipo 2 quando algo mudou. Devolve o NSR anotado, ou 0 sem alteração.</summary>
        public int GravarEmpregador(EmpregadorRep empregador)
        {
            if (empregador.TipoIdentificador != 1 && empregador.TipoIdentificador != 2)
                throw new ExcecaoRep("Tipo de identificador do empregador inválido: " + empregador.TipoIdentificador + ".");
            if (Digitos(empregador.Identificador).Length == 0 || string.IsNullOrEmpty(empregador.RazaoSocial))
                throw new ExcecaoRep("Empregador sem CNPJ/CPF ou razão social.");
            return ComTrava(() =>
            {
                EmpregadorRep atual = LerEmpregadorSemTrava();
                if (atual != null && Protocolo.Juntar(atual.ParaCampos()) == Protocolo.Juntar(empregador.ParaCampos()))
                    return 0;
                string[] c = empregador.ParaCampos();
                Dictionary<string, string> d = new Dictionary<string, string>();
                d["tipoIdentificador"] = c[0];
                d["identificador"] = c[1];
                d["cei"] = c[2];
                d["razaoSocial"] = c[3];
                d["local"] = c[4];
                GravarChaves(ARQ_EMPREGADOR, d);
                return Anotar('2', DataHora(Agora()) + empregador.TipoIdentificador + Numero(empregador.Identificador, 14) + Numero(empregador.Cei, 12)
                                   + Texto(empregador.RazaoSocial, 150) + Texto(empregador.Local, 100)).Nsr;
            });
        }

        public List<EmpregadoRep> LerEmpregados()
        {
            return ComTrava(() => LerLista(ARQ_EMPREGADOS, EmpregadoRep.DeCampos));
        }

        /// <summary>Inclui ou altera cada empregado (chave: PIS ou CPF) e anota um registro tipo 5 (I ou A) para cada mudança. Devolve quantos registros anotou.</summary>
        public int GravarEmpregados(IEnumerable<EmpregadoRep> empregados)
        {
            List<EmpregadoRep> novos = empregados.ToList();
            foreach (EmpregadoRep e in novos)
            {
                if (string.IsNullOrEmpty(e.Identificacao) || string.IsNullOrEmpty(e.Nome))
                    throw new ExcecaoRep("Empregado sem PIS/CPF ou nome.");
            }
            return ComTrava(() =>
            {
                List<EmpregadoRep> lista = LerLista(ARQ_EMPREGADOS, EmpregadoRep.DeCampos);
                int anotados = 0;
                foreach (EmpregadoRep novo in novos)
                {
                    int indice = lista.FindIndex(e => e.Identifica(novo.Pis) || e.Identifica(novo.Cpf));
                    char operacao;
                    if (indice < 0)
                    {
                        lista.Add(novo);
                        operacao = 'I';
                    }
                    else if (Protocolo.Juntar(lista[indice].ParaCampos()) != Protocolo.Juntar(novo.ParaCampos()))
                    {
                        lista[indice] = novo;
                        operacao = 'A';
                    }
                    else
                    {
                        continue;
                    }
                    AnotarEmpregado(operacao, novo);
                    anotados++;
                }
                GravarLista(ARQ_EMPREGADOS, lista.Select(e => e.ParaCampos()));
                return anotados;
            });
        }

        /// <summary>Exclui os empregados dados por PIS ou CPF, com suas digitais, anotando um registro tipo 5 (E) para cada um. Números desconhecidos são ignorados.</summary>
        public int ExcluirEmpregados(IEnumerable<string> pisOuCpf)
        {
            List<string> chaves = pisOuCpf.ToList();
            return ComTrava(() =>
            {
                List<EmpregadoRep> lista = LerLista(ARQ_EMPREGADOS, EmpregadoRep.DeCampos);
                List<TemplateRep> templates = LerLista(ARQ_TEMPLATES, TemplateRep.DeCampos);
                int anotados = 0;
                foreach (string chave in chaves)
                {
                    EmpregadoRep empregado = lista.Find(e => e.Identifica(chave));
                    if (empregado == null)
                        continue;
                    lista.Remove(empregado);
                    templates.RemoveAll(t => empregado.Identifica(t.Pis) || empregado.Identifica(t.Cpf));
                    AnotarEmpregado('E', empregado);
                    anotados++;
                }
                GravarLista(ARQ_EMPREGADOS, lista.Select(e => e.ParaCampos()));
                GravarLista(ARQ_TEMPLATES, templates.Select(t => t.ParaCampos()));
                return anotados;
            });
        }

        private void AnotarEmpregado(char operacao, EmpregadoRep empregado)
        {
            Anotar('5', DataHora(Agora()) + operacao + Numero(empregado.Identificacao, 12) + Texto(empregado.Nome, 52));
        }

        #endregion

        #region Relógio, horário de verão e fuso

        public DateTime LerRelogio()
        {
            return ComTrava(() => Agora());
        }

        /// <summary>Acerta o relógio (guarda o deslocamento em relação ao relógio do host) e anota o registro tipo 4 com a hora antes e depois. Devolve o NSR.</summary>
        public int AcertarRelogio(DateTime novaHora)
        {
            return ComTrava(() =>
            {
                DateTime antes = Agora();
                Dictionary<string, string> d = LerChaves(ARQ_RELOGIO);
                d["deslocamentoSegundos"] = (novaHora - DateTime.Now).TotalSeconds.ToString("R", CultureInfo.InvariantCulture);
                GravarChaves(ARQ_RELOGIO, d);
                return Anotar('4', DataHora(antes) + DataHora(novaHora)).Nsr;
            });
        }

        /// <summary>Sem horário de verão gravado devolve 01/01/1900 nas duas datas.</summary>
        public void LerHorarioVerao(out DateTime inicio, out DateTime fim)
        {
            Dictionary<string, string> d = ComTrava(() => LerChaves(ARQ_RELOGIO));
            inicio = LerData(Valor(d, "inicioHorarioVerao", "1900-01-01 00:00:00"));
            fim = LerData(Valor(d, "fimHorarioVerao", "1900-01-01 00:00:00"));
        }

        public void GravarHorarioVerao(DateTime inicio, DateTime fim)
        {
            if (inicio.Year > 1900 && fim <= inicio)
                throw new ExcecaoRep("Fim do horário de verão anterior ao início.");
            ComTrava(() =>
            {
                Dictionary<string, string> d = LerChaves(ARQ_RELOGIO);
                d["inicioHorarioVerao"] = inicio.ToString(FORMATO_DATA, CultureInfo.InvariantCulture);
                d["fimHorarioVerao"] = fim.ToString(FORMATO_DATA, CultureInfo.InvariantCulture);
                GravarChaves(ARQ_RELOGIO, d);
                return true;
            });
        }

        /// <summary>Fuso como ±HHMM (por exemplo -0300); -0300 enquanto nenhum foi gravado.</summary>
        public string LerFusoHorario()
        {
            return Valor(ComTrava(() => LerChaves(ARQ_RELOGIO)), "fuso", "-0300");
        }

        public void GravarFusoHorario(string fuso)
        {
            if (fuso == null || fuso.Length != 5 || (fuso[0] != '+' && fuso[0] != '-') || Digitos(fuso).Length != 4
                || int.Parse(fuso.Substring(1, 2)) > 14 || int.Parse(fuso.Substring(3, 2)) > 59)
                throw new ExcecaoRep("Fuso horário inválido: " + fuso + ".");
            ComTrava(() =>
            {
                Dictionary<string, string> d = LerChaves(ARQ_RELOGIO);
                d["fuso"] = fuso;
                GravarChaves(ARQ_RELOGIO, d);
                return true;
            });
        }

        #endregion

        #region Configurações

        public Dictionary<string, string> LerConfiguracoes(SecaoConfiguracao secao)
        {
            string prefixo = secao + ".";
            Dictionary<string, string> resultado = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> par in ComTrava(() => LerChaves(ARQ_CONFIGURACOES)))
            {
                if (par.Key.StartsWith(prefixo, StringComparison.Ordinal))
                    resultado[par.Key.Substring(prefixo.Length)] = par.Value;
            }
            return resultado;
        }

        /// <summary>Grava os valores dados na seção; chaves não enviadas mantêm o valor anterior.</summary>
        public void GravarConfiguracoes(SecaoConfiguracao secao, IDictionary<string, string> valores)
        {
            foreach (string chave in valores.Keys)
            {
                if (chave.Length == 0 || chave.IndexOf('=') >= 0 || chave.IndexOf('\n') >= 0)
                    throw new ExcecaoRep("Chave de configuração inválida: " + chave + ".");
            }
            ComTrava(() =>
            {
                Dictionary<string, string> d = LerChaves(ARQ_CONFIGURACOES);
                foreach (KeyValuePair<string, string> par in valores)
                    d[secao + "." + par.Key] = par.Value ?? "";
                GravarChaves(ARQ_CONFIGURACOES, d);
                return true;
            });
        }

        #endregion

        #region Templates

        public List<TemplateRep> LerTemplates()
        {
            return ComTrava(() => LerLista(ARQ_TEMPLATES, TemplateRep.DeCampos));
        }

        /// <summary>Inclui ou substitui as digitais por IdBiometria, respeitando a capacidade do módulo biométrico. Devolve quantos gravou.</summary>
        public int GravarTemplates(IEnumerable<TemplateRep> templates)
        {
            List<TemplateRep> novos = templates.ToList();
            int capacidade = Capacidade(LerInfo().ModeloBio);
            return ComTrava(() =>
            {
                List<TemplateRep> lista = LerLista(ARQ_TEMPLATES, TemplateRep.DeCampos);
                foreach (TemplateRep novo in novos)
                {
                    lista.RemoveAll(t => t.IdBiometria == novo.IdBiometria);
                    lista.Add(novo);
                }
                if (lista.Count > capacidade)
                    throw new ExcecaoRep("Memória biométrica cheia: o módulo comporta " + capacidade + " usuários.");
                GravarLista(ARQ_TEMPLATES, lista.Select(t => t.ParaCampos()));
                return novos.Count;
            });
        }

        public int ExcluirTemplates(IEnumerable<string> idsBiometria)
        {
            HashSet<string> ids = new HashSet<string>(idsBiometria);
            return ComTrava(() =>
            {
                List<TemplateRep> lista = LerLista(ARQ_TEMPLATES, TemplateRep.DeCampos);
                int excluidos = lista.RemoveAll(t => ids.Contains(t.IdBiometria));
                GravarLista(ARQ_TEMPLATES, lista.Select(t => t.ParaCampos()));
                return excluidos;
            });
        }

        private static int Capacidade(int modeloBio)
        {
            switch (modeloBio)
            {
                case 1: return 100;
                case 2: return 4000;
                case 4: return 1000;
                case 5: return 5000;
                default: return 10000;
            }
        }

        #endregion

        #region AFD

        /// <summary>Registros com NSR a partir de nsrInicial, no máximo maximo deles (0 = todos).</summary>
        public List<RegistroRep> LerRegistros(int nsrInicial, int maximo)
        {
            return ComTrava(() =>
            {
                IEnumerable<RegistroRep> registros = LinhasAfd().Select(RegistroRep.DaLinha).Where(r => r.Nsr >= nsrInicial);
                if (maximo > 0)
                    registros = registros.Take(maximo);
                return registros.ToList();
            });
        }

        /// <summary>O registro de um NSR, ou null quando o relógio não tem esse NSR.</summary>
        public RegistroRep LerRegistro(int nsr)
        {
            return ComTrava(() => LinhasAfd().Select(RegistroRep.DaLinha).FirstOrDefault(r => r.Nsr == nsr));
        }

        /// <summary>A marcação de ponto de um empregado cadastrado (PIS ou CPF): anota o registro tipo 3 com o próximo NSR.</summary>
        public RegistroRep Marcar(string pisOuCpf)
        {
            return ComTrava(() =>
            {
                if (!LerLista(ARQ_EMPREGADOS, EmpregadoRep.DeCampos).Exists(e => e.Identifica(pisOuCpf)))
                    throw new ExcecaoRep("Empregado não cadastrado no relógio: " + pisOuCpf + ".");
                return Anotar('3', DataHora(Agora()) + Numero(pisOuCpf, 12));
            });
        }

        private RegistroRep Anotar(char tipo, string corpo)
        {
            string linha = (UltimoNsr() + 1).ToString("D9") + tipo + corpo;
            File.AppendAllText(Arquivo(ARQ_AFD), linha + "\n");
            return RegistroRep.DaLinha(linha);
        }

        private int UltimoNsr()
        {
            string[] linhas = LinhasAfd();
            return linhas.Length == 0 ? 0 : int.Parse(linhas[linhas.Length - 1].Substring(0, 9));
        }

        private string[] LinhasAfd()
        {
            return File.ReadAllLines(Arquivo(ARQ_AFD)).Where(l => l.Length >= 10).ToArray();
        }

        #endregion

        #region Arquivos e formatos

        private DateTime Agora()
        {
            string deslocamento = Valor(LerChaves(ARQ_RELOGIO), "deslocamentoSegundos", "0");
            return DateTime.Now.AddSeconds(double.Parse(deslocamento, CultureInfo.InvariantCulture));
        }

        internal static DateTime LerData(string texto)
        {
            return DateTime.ParseExact(texto, FORMATO_DATA, CultureInfo.InvariantCulture);
        }

        private static string DataHora(DateTime momento)
        {
            return momento.ToString("ddMMyyyyHHmm", CultureInfo.InvariantCulture);
        }

        private static string Digitos(string texto)
        {
            return new string((texto ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>Campo numérico do AFD: só os dígitos, com zeros à esquerda, nos últimos n dígitos.</summary>
        private static string Numero(string texto, int tamanho)
        {
            string digitos = Digitos(texto).PadLeft(tamanho, '0');
            return digitos.Substring(digitos.Length - tamanho);
        }

        /// <summary>Campo de texto do AFD: uma linha, completado com espaços ou cortado em n caracteres.</summary>
        private static string Texto(string texto, int tamanho)
        {
            string linha = (texto ?? "").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ').PadRight(tamanho);
            return linha.Substring(0, tamanho);
        }

        private string Arquivo(string nome)
        {
            return Path.Combine(Pasta, nome);
        }

        private static string Valor(Dictionary<string, string> d, string chave, string padrao = "")
        {
            string valor;
            return d.TryGetValue(chave, out valor) ? valor : padrao;
        }

        private Dictionary<string, string> LerChaves(string nome)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (!File.Exists(Arquivo(nome)))
                return d;
            foreach (string linha in File.ReadAllLines(Arquivo(nome)))
            {
                int igual = linha.IndexOf('=');
                if (igual > 0)
                    d[linha.Substring(0, igual)] = Protocolo.Desescapar(linha.Substring(igual + 1));
            }
            return d;
        }

        private void GravarChaves(string nome, Dictionary<string, string> d)
        {
            File.WriteAllLines(Arquivo(nome), d.Select(par => par.Key + "=" + Protocolo.Escapar(par.Value)));
        }

        private List<T> LerLista<T>(string nome, Func<IList<string>, T> converter)
        {
            if (!File.Exists(Arquivo(nome)))
                return new List<T>();
            return File.ReadAllLines(Arquivo(nome)).Where(l => l.Length > 0).Select(l => converter(Protocolo.Separar(l))).ToList();
        }

        private void GravarLista(string nome, IEnumerable<string[]> itens)
        {
            File.WriteAllLines(Arquivo(nome), itens.Select(Protocolo.Juntar));
        }

        /// <summary>
        /// Serializa o acesso à memória: dentro do processo com lock e entre processos com um arquivo criado em modo
        /// exclusivo (o Mono não impõe FileShare entre processos). Uma trava esquecida por um processo que morreu é
        /// descartada depois de 10 s.
        /// </summary>
        private T ComTrava<T>(Func<T> acao)
        {
            lock (_trava)
            {
                string trava = Arquivo(ARQ_TRAVA);
                FileStream arquivo = null;
                DateTime limite = DateTime.Now.AddSeconds(10);
                while (arquivo == null)
                {
                    try
                    {
                        arquivo = new FileStream(trava, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                    }
                    catch (IOException)
                    {
                        if (DateTime.Now > limite)
                        {
                            File.Delete(trava);
                            limite = DateTime.Now.AddSeconds(10);
                        }
                        Thread.Sleep(20);
                    }
                }
                try
                {
                    return acao();
                }
                finally
                {
                    arquivo.Dispose();
                    File.Delete(trava);
                }
            }
        }

        #endregion
    }
}
