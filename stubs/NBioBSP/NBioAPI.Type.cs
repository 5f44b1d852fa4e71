// Stands for the NBioBSP SDK's data types (NBioAPI.Type) that the enrollment form uses.
using System;

namespace NITGEN.SDK.NBioBSP
{
    public partial class NBioAPI
    {
        public class Type
        {
            public enum FIR_PURPOSE
            {
                VERIFY = 1
            }

            public enum WINDOW_STYLE : uint
            {
                INVISIBLE = 1
            }

            public enum MINCONV_DATA_TYPE
            {
                ANSI = 1
            }

            public class VERSION
            {
                public uint Major;
                public uint Minor;
            }

            public class DEVICE_INFO_EX
            {
                public string Name;
                public short Instance;
            }

            public class WINDOW_OPTION
            {
                public uint WindowStyle;
                public IntPtr FingerWnd;
            }

            /// <summary>FIR de uma captura: o template e, quando pedido como dado de auditoria, a imagem.</summary>
            public class HFIR
            {
                internal byte[] Template;
                internal byte[] Imagem;
                internal int Largura;
                internal int Altura;
            }
        }
    }
}
