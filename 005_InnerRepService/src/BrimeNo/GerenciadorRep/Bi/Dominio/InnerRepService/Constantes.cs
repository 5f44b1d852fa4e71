/*
 * Holds the service's fixed names and the terminal type numbers that MaquinaUtils switches on to
 * group models. ServiceConst supplies the event source, event log and service names read by the
 * service constructor and the installer. TipoTerminal mixes terminal type IDs with INDEX_ values
 * that belong to a separate numbering.
 */
using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio.InnerRepService
{
    public class Constantes
    {
        public Constantes() { }

        public struct ServiceConst
        {
            /// <summary>
            /// Used as the log name: the constructor registers the NAME_LOG source under this log
            /// and assigns it to EventLog.Log.
            /// </summary>
            public const string SOURCE_LOG = "Application";
            public const string NAME_LOG = "InnerRepService";
            /// <summary>
            /// Both the installer and the service constructor read this value, so the installed
            /// name and the running service name stay equal.
            /// </summary>
            public const string NAME_SERVICE = "InnerRepService";            
        }

		public struct TipoTerminal
		{
            public const Int32 REP_BIO = 1;
            public const Int32 REP_BARRAS = 2;
            public const Int32 REP_PROX = 3;
            public const Int32 REP_MAGNETICO = 4;
            public const Int32 REP_NAO_SELECIONADO = 5;
			public const Int32 REP_BIO_BARRAS = 6;
			public const Int32 REP_BIO_PROX = 7;
            //inner ponto
            public const Int32 Inner_Ponto_BIO = 8;
			public const Int32 Inner_Ponto_Barras = 9;
			public const Int32 Inner_Ponto_Prox = 10;
            public const Int32 Inner_Ponto_BIO_Barras = 11;
            public const Int32 Inner_Ponto_BIO_Prox = 12;
            //Inner Plus
            public const Int32 Inner_Rep_Plus_LFD = 13;
            /// <summary>
            /// INDEX_ values are a separate numbering that overlaps the type IDs. For example,
            /// INDEX_Inner_Rep_Plus is 11, the same number as Inner_Ponto_BIO_Barras, so the two
            /// kinds must never be compared with each other.
            /// </summary>
            public const Int32 INDEX_Inner_Rep_Plus = 11;
            public const Int32 Inner_Rep_Plus_Bio_Prox = 14;
            public const Int32 Inner_Rep_Plus_Bio_Barras = 15;
            public const Int32 Inner_Rep_Plus_Demo_LFD = 16;
            public const Int32 Inner_Rep_Plus_LC = 17;
            public const Int32 Inner_Rep_Plus_Demo_LC = 18;
            public const Int32 Inner_Rep_Plus = 19;
            public const Int32 Inner_Rep_Plus_Demo = 20;
            // Inner 373
            public const Int32 Inner_373_LFD = 24;
            public const Int32 Inner_373_LC = 25;
            public const Int32 Inner_373_LM = 32;
            //Inner Ponto4
            public const Int32 INNER_PONTO4_LFD = 33;
            public const Int32 INNER_PONTO4_LC = 34;
            public const Int32 INNER_PONTO4_LM = 35;
            // Inner Plus LM
            public const Int32 Inner_Rep_Plus_LM = 26;
            public const Int32 Inner_Rep_Plus_Demo_LM = 27;

            public const Int32 INDEX_Inner_Rep_Plus_Bio_Prox = 12;
            public const Int32 INDEX_Inner_Rep_Plus_Bio_Barras = 13;
			
			// Rep Bio Prox //
			public const Int32 INDEX_REP_BIO_BARRAS = 4;			
			public const Int32 INDEX_REP_BIO_PROX = 5;

			// Inner Ponto Bio //
			public const Int32 INDEX_Inner_Ponto_BIO = 6;
			public const Int32 INDEX_Inner_Ponto_BIO_PROX = 9;
			public const Int32 INDEX_Inner_Ponto_BIO_BARRAS = 10;
		}
    }
}
