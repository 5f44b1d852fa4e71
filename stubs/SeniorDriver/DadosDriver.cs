// Stands for the Senior driver's own records (driver id, certificate, devices, persons), read from a plain INI-like data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace SeniorDriver
{
    /// <summary>
    /// Arquivo de dados do driver: seções [driver], [biometria], [dispositivo] e [pessoa] (as três
    /// últimas repetidas, uma por item) com linhas chave=valor; linhas começando com # ou ; são
    /// comentários. Caminhos relativos valem a partir da pasta do arquivo.
    /// </summary>
    public class DadosDriver
    {
        private readonly string _pasta;
        private readonly Dictionary<string, string> _driver = Nova();
        private readonly List<Dictionary<string, string>> _biometrias = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> _dispositivos = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> _pessoas = new List<Dictionary<string, string>>();

        private DadosDriver(string arquivo)
        {
            _pasta = Path.GetDirectoryName(Path.GetFullPath(arquivo));
            Dictionary<string, string> secao = null;

            foreach (string linhaLida in File.ReadAllLines(arquivo))
            {
                string linha = linhaLida.Trim();
                if (linha.Length == 0 || linha.StartsWith("#") || linha.StartsWith(";"))
                {
                    continue;
                }
                if (linha.StartsWith("[") && linha.EndsWith("]"))
                {
                    string nome = linha.Substring(1, linha.Length - 2).Trim().ToLowerInvariant();
                    switch (nome)
                    {
                        case "driver": secao = _driver; break;
                        case "biometria": secao = Nova(); _biometrias.Add(secao); break;
                        case "dispositivo": secao = Nova(); _dispositivos.Add(secao); break;
                        case "pessoa": secao = Nova(); _pessoas.Add(secao); break;
                        default: throw new InvalidDataException("Seção desconhecida: " + linha);
                    }
                    continue;
                }
                int igual = linha.IndexOf('=');
                if (secao == null || igual < 0)
                {
                    throw new InvalidDataException("Linha fora de uma seção ou sem '=': " + linha);
                }
                secao[linha.Substring(0, igual).Trim()] = linha.Substring(igual + 1).Trim();
            }
        }

        public static DadosDriver Carregar(string arquivo)
        {
            return new DadosDriver(arquivo);
        }

        private static Dictionary<string, string> Nova()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public int DriverId
        {
            get { return Inteiro(_driver, "id", 0); }
        }

        /// <summary>
        /// Texto do certificado que o cliente deve enviar, lido do arquivo que a chave certificado
        /// indica.
        /// </summary>
        public string Certificado
        {
            get { return File.ReadAllText(Caminho(Texto(_driver, "certificado"))); }
        }

        /// <summary>
        /// Intervalo do keep-alive em segundos (30 quando ausente; 0 envia só quando pedido).
        /// </summary>
        public int KeepAliveSegundos
        {
            get { return Inteiro(_driver, "keepalive", 30); }
        }

        /// <summary>
        /// Arquivo onde os eventos recebidos são acrescentados (chave registro); vazio quando ausente.
        /// </summary>
        public string Registro
        {
            get { string r = Texto(_driver, "registro"); return r.Length == 0 ? string.Empty : Caminho(r); }
        }

        /// <summary>
        /// Corpo da resposta de dados dos dispositivos (R00_04): quantidade de tecnologias (1) e
        /// cada uma em 5 bytes, quantidade de dispositivos (2) e cada dispositivo.
        /// </summary>
        public byte[] MontarDadosDispositivos()
        {
            MemoryStream corpo = new MemoryStream();
            corpo.WriteByte((byte)_biometrias.Count);
            foreach (Dictionary<string, string> bio in _biometrias)
            {
                corpo.WriteByte((byte)Inteiro(bio, "id", 0));
                EscreverInt16(corpo, Inteiro(bio, "formato", 0));
                EscreverInt16(corpo, Inteiro(bio, "tamanho", 0));
            }

            EscreverInt16(corpo, _dispositivos.Count);
            foreach (Dictionary<string, string> disp in _dispositivos)
            {
                int tipo = Inteiro(disp, "tipo", 2);
                EscreverInt32(corpo, Inteiro(disp, "id", 0));
                EscreverInt32(corpo, Inteiro(disp, "pai", 0));
                corpo.WriteByte((byte)tipo);
                EscreverTexto(corpo, Texto(disp, "descricao"));

                // Dados próprios do tipo, precedidos do seu tamanho; só o gerenciador (tipo 1) os tem.
                MemoryStream dados = new MemoryStream();
                if (tipo == 1)
                {
                    dados.Write(IPAddress.Parse(Texto(disp, "ip", "127.0.0.1")).GetAddressBytes(), 0, 4);
                    EscreverInt16(dados, Inteiro(disp, "porta", 0));
                    EscreverInt16(dados, Inteiro(disp, "numero", 0));
                    dados.WriteByte((byte)Inteiro(disp, "tipoTerminal", 0));
                    EscreverTexto(dados, Texto(disp, "serie"));
                    EscreverTexto(dados, Texto(disp, "local"));
                    EscreverInt32(dados, Inteiro(disp, "empregador", 0));
                    EscreverTexto(dados, Texto(disp, "razaoSocial"));
                    dados.WriteByte((byte)Inteiro(disp, "tipoDocumento", 1));
                    EscreverTexto(dados, Texto(disp, "documento"));
                    EscreverTexto(dados, Texto(disp, "cei"));
                }
                EscreverInt16(corpo, (int)dados.Length);
                dados.WriteTo(corpo);
            }
            return corpo.ToArray();
        }

        /// <summary>
        /// Corpo da resposta da lista de pessoas (R05_23): quantidade (4) e cada pessoa: id em 23
        /// bytes completados com espaços, PIS, nome, quantidade de cartões (1) e cartões (8 cada).
        /// </summary>
        public byte[] MontarListaPessoas()
        {
            MemoryStream corpo = new MemoryStream();
            EscreverInt32(corpo, _pessoas.Count);
            foreach (Dictionary<string, string> pessoa in _pessoas)
            {
                EscreverPessoa(corpo, pessoa);
            }
            return corpo.ToArray();
        }

        /// <summary>
        /// Registro de cada pessoa pelo seu id, como a inclusão/alteração (M05_12) o leva: o da
        /// lista de pessoas seguido da senha (chave senha, texto com tamanho). O começo do registro
        /// (id em 23 bytes e PIS com tamanho) é o corpo da exclusão (M05_14).
        /// </summary>
        public Dictionary<string, byte[]> RegistrosPessoas()
        {
            Dictionary<string, byte[]> registros = new Dictionary<string, byte[]>();
            foreach (Dictionary<string, string> pessoa in _pessoas)
            {
                MemoryStream registro = new MemoryStream();
                EscreverPessoa(registro, pessoa);
                EscreverTexto(registro, Texto(pessoa, "senha"));
                registros[Texto(pessoa, "id")] = registro.ToArray();
            }
            return registros;
        }

        private static void EscreverPessoa(Stream corpo, Dictionary<string, string> pessoa)
        {
            byte[] id = Encoding.Default.GetBytes(Texto(pessoa, "id").PadRight(23));
            corpo.Write(id, 0, 23);
            EscreverTexto(corpo, Texto(pessoa, "pis"));
            EscreverTexto(corpo, Texto(pessoa, "nome"));

            List<ulong> cartoes = new List<ulong>();
            foreach (string cartao in Texto(pessoa, "cartoes").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                cartoes.Add(ulong.Parse(cartao.Trim()));
            }
            corpo.WriteByte((byte)cartoes.Count);
            foreach (ulong cartao in cartoes)
            {
                for (int deslocamento = 56; deslocamento >= 0; deslocamento -= 8)
                {
                    corpo.WriteByte((byte)(cartao >> deslocamento));
                }
            }
        }

        private string Caminho(string caminho)
        {
            return Path.Combine(_pasta, caminho);
        }

        private static string Texto(Dictionary<string, string> secao, string chave, string padrao = "")
        {
            string valor;
            return secao.TryGetValue(chave, out valor) ? valor : padrao;
        }

        private static int Inteiro(Dictionary<string, string> secao, string chave, int padrao)
        {
            string valor = Texto(secao, chave);
            return valor.Length == 0 ? padrao : int.Parse(valor);
        }

        internal static void EscreverInt32(Stream saida, int valor)
        {
            saida.WriteByte((byte)(valor >> 24));
            saida.WriteByte((byte)(valor >> 16));
            saida.WriteByte((byte)(valor >> 8));
            saida.WriteByte((byte)valor);
        }

        private static void EscreverInt16(Stream saida, int valor)
        {
            saida.WriteByte((byte)(valor >> 8));
            saida.WriteByte((byte)valor);
        }

        private static void EscreverTexto(Stream saida, string texto)
        {
            byte[] bytes = Encoding.Default.GetBytes(texto);
            saida.WriteByte((byte)bytes.Length);
            saida.Write(bytes, 0, bytes.Length);
        }
    }
}
