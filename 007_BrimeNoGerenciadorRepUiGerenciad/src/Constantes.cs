/*
 * Named constants grouped in small structs: a border code, numeric codes for kinds of button, a
 * default company code, and a zero-filled CEI text with its length.
 */
namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public struct Borda
    {
        public const byte RIGHT = 0x0000000A;
    }

    public struct Botao
    {
        public const int NUMERO_REP = 1;
        public const int CARTAO = 2;
        public const int SEQUENCIAL = 4;
        public const int DIA = 6;
        public const int MES = 7;
        public const int ANO_DIG_4 = 8;
        public const int ANO_DIG_2 = 9;
        public const int TEXTO_LIVRE = 14;
        public const int HORA = 11;
        public const int MINUTO = 12;
        public const int SEGUNDO = 13;
        public const int PIS = 15;
        public const int NOME_EMPREGADO = 16;
        public const int NSR = 17;
    }

    public struct CodigoEmpresa
    {
        public const int DEFAULT = -1;
    }

    public struct DADOS_CEI
    {
        /// <summary>
        /// CEI_ZERADO has CEI_SIZE characters, so change both together.
        /// </summary>
        public const string CEI_ZERADO = "000000000000";
        public const int CEI_SIZE = 12; 
    }
}
