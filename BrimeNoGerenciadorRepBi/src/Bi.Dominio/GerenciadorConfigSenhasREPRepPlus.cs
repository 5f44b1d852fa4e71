/*
 * Builds a map with the three REP passwords, connects, and sends the map as the Senhas section.
 * The value returned by EnviarSeMudou only chooses the closing message. When nothing changed, the
 * task still ends through Concluir, with "Sem alterações para enviar."
 */
using System.Collections.Generic;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Envia ao Rep Plus as senhas do REP (menu do relógio, comunicação e biometria).</summary>
    public class GerenciadorConfigSenhasREPRepPlus : TarefaAbstrata
    {
        public GerenciadorConfigSenhasREPRepPlus(RepBase rep) : base(rep)
        {
        }

        public static GerenciadorConfigSenhasREPRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorConfigSenhasREPRepPlus(rep));
        }

        protected override void Processar()
        {
            Dictionary<string, string> senhas = new Dictionary<string, string>();
            // A null password becomes an empty string, so the map always holds all three keys with
            // non-null values.
            senhas["senhaRelogio"] = _rep.SenhaRelogio ?? string.Empty;
            senhas["senhaComunicacao"] = _rep.SenhaComunic ?? string.Empty;
            senhas["senhaBiometria"] = _rep.SenhaBio ?? string.Empty;
            BrimeNo.Rep.ClienteRep cliente = Conectar();
            NotificarProgresso("Enviando senhas...");
            Concluir(EnviarSeMudou(cliente, BrimeNo.Rep.SecaoConfiguracao.Senhas, senhas) ? "Enviado com sucesso." : "Sem alterações para enviar.");
        }
    }
}
