using System.Globalization;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Envia ao Rep Plus o fuso horário do cadastro (GMTRepA em horas, como -03 ou -3; sem valor,
    /// -03), no formato ±HHMM. A mensagem final traz o fuso gravado.
    /// </summary>
    public class GerenciadorConfigFusoHorarioREPRepPlus : TarefaAbstrata
    {
        public GerenciadorConfigFusoHorarioREPRepPlus(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorConfigFusoHorarioREPRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigFusoHorarioREPRepPlus(rep));
        }

        protected override void Processar()
        {
            string fuso = Fuso(DadosDoRep.Cadastro(RepId).GMTRepA);
            BrimeNo.Rep.ClienteRep cliente = Conectar();
            NotificarProgresso("Enviando fuso horário...");
            if (cliente.LerFusoHorario() != fuso)
                cliente.EnviarFusoHorario(fuso);
            Concluir("GMT " + fuso.Substring(0, 3) + ":" + fuso.Substring(3));
        }

        /// <summary>±HHMM a partir das horas do cadastro.</summary>
        internal static string Fuso(string gmt)
        {
            int horas;
            if (!int.TryParse((gmt ?? string.Empty).Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out horas))
                horas = -3;
            return (horas < 0 ? "-" : "+") + System.Math.Abs(horas).ToString("00", CultureInfo.InvariantCulture) + "00";
        }
    }
}
