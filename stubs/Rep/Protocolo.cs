// Stands for the time clock's wire protocol (its own, plain): one tab-separated text line per message, then its item lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BrimeNo.Rep
{
    /// <summary>
    /// Uma mensagem entre gerenciador e relógio. A primeira linha é "verbo TAB quantidadeItens TAB campos...";
    /// seguem-se tantas linhas de item quantas a primeira anuncia, cada uma com seus campos separados por TAB.
    /// Respostas usam o verbo OK ou ERRO (o primeiro campo do ERRO é a mensagem do relógio).
    /// </summary>
    public class MensagemRep
    {
        public string Verbo { get; set; }
        public List<string> Campos { get; private set; }
        public List<string[]> Itens { get; private set; }

        public MensagemRep(string verbo, params string[] campos)
        {
            Verbo = verbo;
            Campos = new List<string>(campos);
            Itens = new List<string[]>();
        }

        public string Campo(int indice)
        {
            if (indice >= Campos.Count)
                throw new ExcecaoRep("Campo " + indice + " ausente no comando " + Verbo + ".");
            return Campos[indice];
        }
    }

    internal static class Protocolo
    {
        public static readonly Encoding Codificacao = new UTF8Encoding(false);

        public static void Escrever(TextWriter escritor, MensagemRep mensagem)
        {
            List<string> cabecalho = new List<string>();
            cabecalho.Add(mensagem.Verbo);
            cabecalho.Add(mensagem.Itens.Count.ToString());
            cabecalho.AddRange(mensagem.Campos);
            StringBuilder texto = new StringBuilder();
            texto.Append(Juntar(cabecalho)).Append('\n');
            foreach (string[] item in mensagem.Itens)
                texto.Append(Juntar(item)).Append('\n');
            escritor.Write(texto.ToString());
            escritor.Flush();
        }

        /// <summary>Lê uma mensagem; null quando o outro lado fechou a conexão.</summary>
        public static MensagemRep Ler(TextReader leitor)
        {
            string linha = leitor.ReadLine();
            if (linha == null)
                return null;
            string[] cabecalho = Separar(linha);
            int quantidade;
            if (cabecalho.Length < 2 || !int.TryParse(cabecalho[1], out quantidade) || quantidade < 0)
                throw new InvalidDataException("Mensagem inválida: " + linha);
            MensagemRep mensagem = new MensagemRep(cabecalho[0]);
            for (int i = 2; i < cabecalho.Length; i++)
                mensagem.Campos.Add(cabecalho[i]);
            for (int i = 0; i < quantidade; i++)
            {
                string item = leitor.ReadLine();
                if (item == null)
                    throw new EndOfStreamException("Mensagem " + mensagem.Verbo + " incompleta.");
                mensagem.Itens.Add(Separar(item));
            }
            return mensagem;
        }

        public static string Juntar(IEnumerable<string> campos)
        {
            StringBuilder texto = new StringBuilder();
            bool primeiro = true;
            foreach (string campo in campos)
            {
                if (!primeiro)
                    texto.Append('\t');
                primeiro = false;
                texto.Append(Escapar(campo));
            }
            return texto.ToString();
        }

        public static string[] Separar(string linha)
        {
            string[] partes = linha.Split('\t');
            for (int i = 0; i < partes.Length; i++)
                partes[i] = Desescapar(partes[i]);
            return partes;
        }

        /// <summary>Barra invertida, TAB e quebras de linha viram \\, \t, \n e \r; o resto segue como está.</summary>
        public static string Escapar(string valor)
        {
            if (valor == null)
                return "";
            return valor.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        public static string Desescapar(string valor)
        {
            if (valor.IndexOf('\\') < 0)
                return valor;
            StringBuilder texto = new StringBuilder(valor.Length);
            for (int i = 0; i < valor.Length; i++)
            {
                char c = valor[i];
                if (c == '\\' && i + 1 < valor.Length)
                {
                    char proximo = valor[++i];
                    texto.Append(proximo == 't' ? '\t' : proximo == 'n' ? '\n' : proximo == 'r' ? '\r' : proximo);
                }
                else
                {
                    texto.Append(c);
                }
            }
            return texto.ToString();
        }
    }
}
