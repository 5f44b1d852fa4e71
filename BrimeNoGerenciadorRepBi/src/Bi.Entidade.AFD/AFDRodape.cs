namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Registro tipo 9 (trailer): 999999999, as quantidades de registros dos tipos 2 a 7 (9 dígitos
    /// cada) e o tipo 9.
    /// </summary>
    public class AFDRodape : AFDAbstract
    {
        public string quantidadeTipo2 = "0";
        public string quandidadeTipo3 = "0";
        public string quandidadeTipo4 = "0";
        public string quandidadeTipo5 = "0";
        public string quandidadeTipo6 = "0";
        public string quandidadeTipo7 = "0";

        protected override int Tipo
        {
            get { return 9; }
        }

        protected override int TamanhoLinha1510
        {
            get { return 46; }
        }

        /// <summary>Confere o trailer do 1510, que começa por 999999999.</summary>
        public override void tratar(string dados)
        {
            if (Campo(dados, 0, 9) != "999999999" || Campo(dados, 45, 1) != "9")
                erro = "Trailer do AFD fora do leiaute: " + dados;
        }

        /// <summary>Lê as quantidades dos tipos 2 a 5 de um trailer 1510.</summary>
        public override void formarObjeto(string dados)
        {
            nsr = "999999999";
            quantidadeTipo2 = Campo(dados, 9, 9).Trim();
            quandidadeTipo3 = Campo(dados, 18, 9).Trim();
            quandidadeTipo4 = Campo(dados, 27, 9).Trim();
            quandidadeTipo5 = Campo(dados, 36, 9).Trim();
        }

        public override string formarAFD671()
        {
            return "999999999" + Numero(quantidadeTipo2, 9) + Numero(quandidadeTipo3, 9) + Numero(quandidadeTipo4, 9)
                   + Numero(quandidadeTipo5, 9) + Numero(quandidadeTipo6, 9) + Numero(quandidadeTipo7, 9) + "9";
        }
    }
}
