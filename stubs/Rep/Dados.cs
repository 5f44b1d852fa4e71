// Stands for the data a time clock holds and exchanges (employer, employees, templates, AFD records, identification) and its error answer.
using System;
using System.Collections.Generic;

namespace BrimeNo.Rep
{
    /// <summary>Erro respondido pelo próprio relógio (comando recusado); falhas de rede chegam como SocketException.</summary>
    public class ExcecaoRep : Exception
    {
        public ExcecaoRep(string mensagem) : base(mensagem) { }
    }

    /// <summary>Grupos de configuração guardados no relógio, cada um como pares chave/valor.</summary>
    public enum SecaoConfiguracao
    {
        Gerais,
        FormatoCartao,
        Senhas,
        NivelBiometria,
        RepClient
    }

    /// <summary>Identificação do relógio: número de fabricação, firmware, módulo biométrico (FIM) e último NSR gravado.</summary>
    public class InfoRep
    {
        public string Serial { get; set; }
        public string VersaoFirmware { get; set; }
        /// <summary>Modelo do módulo biométrico: 1 (100 digitais), 2 (4.000), 4 (1.000), 5 (5.000); outro valor, 10.000.</summary>
        public int ModeloBio { get; set; }
        /// <summary>Placa FIM: 0 padrão, 1 Cama, 2 Sagem.</summary>
        public int TipoPlacaFim { get; set; }
        public int UltimoNsr { get; set; }

        internal string[] ParaCampos()
        {
            return new string[] { Serial, VersaoFirmware, ModeloBio.ToString(), TipoPlacaFim.ToString(), UltimoNsr.ToString() };
        }

        internal static InfoRep DeCampos(IList<string> c)
        {
            return new InfoRep { Serial = c[0], VersaoFirmware = c[1], ModeloBio = int.Parse(c[2]), TipoPlacaFim = int.Parse(c[3]), UltimoNsr = int.Parse(c[4]) };
        }
    }

    public class EmpregadorRep
    {
        /// <summary>1 = CNPJ, 2 = CPF.</summary>
        public int TipoIdentificador { get; set; }
        public string Identificador { get; set; }
        public string Cei { get; set; }
        public string RazaoSocial { get; set; }
        public string Local { get; set; }

        internal string[] ParaCampos()
        {
            return new string[] { TipoIdentificador.ToString(), Identificador ?? "", Cei ?? "", RazaoSocial ?? "", Local ?? "" };
        }

        internal static EmpregadorRep DeCampos(IList<string> c)
        {
            int tipo;
            if (c.Count < 5 || !int.TryParse(c[0], out tipo))
                throw new ExcecaoRep("Dados do empregador inválidos.");
            return new EmpregadorRep { TipoIdentificador = tipo, Identificador = c[1], Cei = c[2], RazaoSocial = c[3], Local = c[4] };
        }
    }

    public class EmpregadoRep
    {
        public string Pis { get; set; }
        public string Cpf { get; set; }
        public string Nome { get; set; }
        /// <summary>Cartões do empregado (barras, proximidade, teclado), na ordem em que foram enviados.</summary>
        public List<string> Cartoes { get; set; }
        public string Senha { get; set; }
        public bool VerificaBiometria { get; set; }

        public EmpregadoRep()
        {
            Cartoes = new List<string>();
        }

        /// <summary>O PIS quando há um, senão o CPF: é o número que o relógio grava no AFD.</summary>
        public string Identificacao
        {
            get { return string.IsNullOrEmpty(Pis) ? Cpf : Pis; }
        }

        /// <summary>Mesmo empregado quando o PIS ou o CPF (não vazios) coincidem.</summary>
        public bool Identifica(string pisOuCpf)
        {
            return !string.IsNullOrEmpty(pisOuCpf) && (pisOuCpf == Pis || pisOuCpf == Cpf);
        }

        internal string[] ParaCampos()
        {
            return new string[] { Pis ?? "", Cpf ?? "", Nome ?? "", string.Join(",", Cartoes ?? new List<string>()), Senha ?? "", VerificaBiometria ? "1" : "0" };
        }

        internal static EmpregadoRep DeCampos(IList<string> c)
        {
            if (c.Count < 6)
                throw new ExcecaoRep("Dados de empregado inválidos.");
            EmpregadoRep e = new EmpregadoRep { Pis = c[0], Cpf = c[1], Nome = c[2], Senha = c[4], VerificaBiometria = c[5] == "1" };
            if (c[3].Length > 0)
                e.Cartoes.AddRange(c[3].Split(','));
            return e;
        }
    }

    /// <summary>Digitais de um usuário no módulo biométrico, identificadas por IdBiometria; os templates seguem como texto (Base64).</summary>
    public class TemplateRep
    {
        public string IdBiometria { get; set; }
        public string Pis { get; set; }
        public string Cpf { get; set; }
        public string Template1 { get; set; }
        public string Template2 { get; set; }

        internal string[] ParaCampos()
        {
            return new string[] { IdBiometria ?? "", Pis ?? "", Cpf ?? "", Template1 ?? "", Template2 ?? "" };
        }

        internal static TemplateRep DeCampos(IList<string> c)
        {
            if (c.Count < 5 || c[0].Length == 0)
                throw new ExcecaoRep("Dados de template inválidos.");
            return new TemplateRep { IdBiometria = c[0], Pis = c[1], Cpf = c[2], Template1 = c[3], Template2 = c[4] };
        }
    }

    /// <summary>Um registro do AFD: NSR, tipo (2 empregador, 3 marcação, 4 relógio, 5 empregado) e a linha inteira, no leiaute da Portaria 1510.</summary>
    public class RegistroRep
    {
        public int Nsr { get; set; }
        public int Tipo { get; set; }
        public string Linha { get; set; }

        internal static RegistroRep DaLinha(string linha)
        {
            return new RegistroRep { Nsr = int.Parse(linha.Substring(0, 9)), Tipo = linha[9] - '0', Linha = linha };
        }
    }
}
