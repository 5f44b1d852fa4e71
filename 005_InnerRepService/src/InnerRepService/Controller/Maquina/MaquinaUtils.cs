using BrimeNo.GerenciadorRep.Bi.Dominio.InnerRepService;

namespace InnerRepService.Controller.Maquina {
    public class MaquinaUtils {
        /// <summary>
        /// States a terminal moves through. CarregarDominio always resets a terminal to
        /// VerificarCancelados, so that is where every cycle starts.
        /// </summary>
        public enum Estados {
            VerificarCancelados,
            GerarTarefas,
            ExecutarTarefas,
            ProcessosAutomaticos,
            GerarAFD
        }

        public struct Tempo {
            /// <summary>
            /// Value is in minutes, so 20 means a 20-minute interval.
            /// </summary>
            public const int ENVIO_NUVEM = 20; // minutos
        }

        /// <summary>
        /// Se for um inner REPPlus retorna true
        /// </summary>
        /// <param name="terminalID">ID da tabela TipoTerminal no banco de dados</param>
        /// <returns>true = REPPlus, false = não é um Inner REPPlus</returns>
        public static bool isRepPlus(int terminalID)
        {
            // Matches TipoTerminal table IDs, not the INDEX_ constants. The Plus IDs are 13–20
            // plus 26 and 27. A range test would wrongly take in 24 and 25, which are Inner 373.
            // Any ID not listed returns false.
            switch (terminalID)
            {
                case (Constantes.TipoTerminal.Inner_Rep_Plus):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_Bio_Barras):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_Bio_Prox):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_Demo):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_LC):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_Demo_LC):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_LFD):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_Demo_LFD):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_LM):
                case (Constantes.TipoTerminal.Inner_Rep_Plus_Demo_LM):
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Se for um inner 373 retorna true 
        /// </summary>
        /// <param name="terminalID">ID da tabela TipoTerminal no banco de dados</param>
        /// <returns>true = 373, false = não é um Inner 373</returns>
        public static bool isInner373(int terminalID)
        {
            // Inner 373 IDs are 24, 25 and 32. They are not contiguous.
            switch (terminalID)
            {
                case (Constantes.TipoTerminal.Inner_373_LC):
                case (Constantes.TipoTerminal.Inner_373_LFD):
                case (Constantes.TipoTerminal.Inner_373_LM):
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Se for um inner Ponto4 retorna true 
        /// </summary>
        /// <param name="terminalID">ID da tabela TipoTerminal no banco de dados</param>
        /// <returns>true = Ponto4, false = não é um Inner Ponto4</returns>
        public static bool isInnerPonto4(int terminalID)
        {
            // Inner Ponto4 IDs are 33, 34 and 35.
            switch (terminalID)
            {
                case (Constantes.TipoTerminal.INNER_PONTO4_LC):
                case (Constantes.TipoTerminal.INNER_PONTO4_LFD):
                case (Constantes.TipoTerminal.INNER_PONTO4_LM):
                    return true;
            }
            return false;
        }
    }
}
