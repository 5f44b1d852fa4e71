/*
 * Sends the biometric levels of a Sagem module to a Rep Plus. It reuses the base class's string
 * conversion and conditional send, and only supplies its own getInstance and its own set of keys
 * and AjusteBiometrico fields.
 */
using System.Collections.Generic;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Os níveis do módulo biométrico Sagem (identificação, verificação, tempo de espera, dedo duplicado, modo avançado, FFD).</summary>
    public class GerenciadorConfigNivelBiometriaRepPlusSagem : GerenciadorConfigNivelBiometriaRepPlus
    {
        public GerenciadorConfigNivelBiometriaRepPlusSagem(RepBase rep, AjusteBiometrico ajuste) : base(rep, ajuste)
        {
        }

        public new static GerenciadorConfigNivelBiometriaRepPlusSagem getInstance(RepBase rep, AjusteBiometrico ajuste)
        {
            GerenciadorConfigNivelBiometriaRepPlusSagem gerenciador = Instancia(rep, () => new GerenciadorConfigNivelBiometriaRepPlusSagem(rep, ajuste));
            // Reassigned for the same reason as in the base getInstance: Instancia's factory uses
            // the ajuste only when it creates the instance.
            gerenciador.Ajuste = ajuste;
            return gerenciador;
        }

        /// <summary>
        /// Starts from an empty dictionary instead of extending base.Niveis(), so the REP receives
        /// only these six Sagem keys and none of the base module's levels.
        /// </summary>
        protected override Dictionary<string, int> Niveis()
        {
            Dictionary<string, int> niveis = new Dictionary<string, int>();
            niveis["identificacaoSagem"] = Ajuste.IdentSagem;
            niveis["verificacaoSagem"] = Ajuste.VerifSagem;
            niveis["tempoEsperaSagem"] = Ajuste.TimeoutSagem;
            niveis["dedoDuplicadoSagem"] = Ajuste.DedoDuplicadoSagem;
            niveis["modoAvancado"] = Ajuste.AdvancedMadchine;
            niveis["ffd"] = Ajuste.FFD;
            return niveis;
        }
    }
}
