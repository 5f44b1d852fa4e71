/*
 * Sends a Rep Plus the biometric module levels of an AjusteBiometrico. Niveis maps each setting
 * key to an integer field of the ajuste, and Processar turns each value into an invariant-culture
 * string. It then hands the NivelBiometria section to EnviarSeMudou, and the result of that call
 * picks the closing message. The ajuste is kept in a settable property so the current one can be
 * applied before processing.
 */
using System.Collections.Generic;
using System.Globalization;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Envia ao Rep Plus os níveis do módulo biométrico (identificação, verificação, tempo de
    /// espera, filtro, dedo duplicado, captura, leitor, LFD) do ajuste biométrico dado.
    /// </summary>
    public class GerenciadorConfigNivelBiometriaRepPlus : TarefaAbstrata
    {
        public GerenciadorConfigNivelBiometriaRepPlus(RepBase rep, AjusteBiometrico ajuste) : base(rep)
        {
            Ajuste = ajuste;
        }

        public AjusteBiometrico Ajuste { get; set; }

        public static GerenciadorConfigNivelBiometriaRepPlus getInstance(RepBase rep, AjusteBiometrico ajuste)
        {
            GerenciadorConfigNivelBiometriaRepPlus gerenciador = Instancia(rep, () => new GerenciadorConfigNivelBiometriaRepPlus(rep, ajuste));
            // The factory only receives the ajuste when it builds a new instance. Setting it here
            // makes the ajuste of this call apply to whichever instance Instancia returns.
            gerenciador.Ajuste = ajuste;
            return gerenciador;
        }

        /// <summary>
        /// The Sagem subclass overrides this and builds its own dictionary, so for that module none
        /// of these keys are sent.
        /// </summary>
        protected virtual Dictionary<string, int> Niveis()
        {
            Dictionary<string, int> niveis = new Dictionary<string, int>();
            niveis["identificacao"] = Ajuste.BioIdent;
            niveis["verificacao"] = Ajuste.BioVerif;
            niveis["tempoEspera"] = Ajuste.BioTimeOut;
            niveis["filtro"] = Ajuste.BioFiltro;
            niveis["dedoDuplicado"] = Ajuste.BioDedoDuplicado;
            niveis["captura"] = Ajuste.BioCaptura;
            niveis["leitor"] = Ajuste.BioLeitor;
            niveis["lfd"] = Ajuste.BioLFD;
            niveis["identificacaoCama"] = Ajuste.BioIdentCama;
            niveis["tempoEsperaCama"] = Ajuste.BioTimeOutCama;
            return niveis;
        }

        protected override void Processar()
        {
            Dictionary<string, string> valores = new Dictionary<string, string>();
            // Every level goes out as invariant-culture text, for example 7 as "7", in the same
            // string form as the other configuration sections.
            foreach (KeyValuePair<string, int> nivel in Niveis())
                valores[nivel.Key] = nivel.Value.ToString(CultureInfo.InvariantCulture);
            BrimeNo.Rep.ClienteRep cliente = Conectar();
            NotificarProgresso("Enviando níveis de biometria...");
            // Only the text depends on EnviarSeMudou: true ends with "Enviado com sucesso.", false
            // with "Sem alterações para enviar.".
            Concluir(EnviarSeMudou(cliente, BrimeNo.Rep.SecaoConfiguracao.NivelBiometria, valores) ? "Enviado com sucesso." : "Sem alterações para enviar.");
        }
    }
}
