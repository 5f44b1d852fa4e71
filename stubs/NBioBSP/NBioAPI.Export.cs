// Stands for the NBioBSP SDK's export of FIRs (NBioAPI.Export): the captured image and the template bytes.
namespace NITGEN.SDK.NBioBSP
{
    public partial class NBioAPI
    {
        public class Export
        {
            public Export(NBioAPI api)
            {
                // A exportação só lê o FIR que recebe; não depende do estado do leitor.
            }

            public class IMAGE_DATA
            {
                public byte[] Data;
            }

            public class AUDIT_DATA
            {
                public IMAGE_DATA[] Image;
            }

            public class EXPORT_AUDIT_DATA
            {
                public uint ImageWidth;
                public uint ImageHeight;
                public AUDIT_DATA[] AuditData;
            }

            public class TEMPLATE_DATA
            {
                public byte[] Data;
            }

            public class FINGER_DATA
            {
                public TEMPLATE_DATA[] Template;
            }

            public class EXPORT_DATA
            {
                public FINGER_DATA[] FingerData;
            }

            /// <summary>A imagem (8 bits de cinza por pixel, linha a linha) guardada no FIR de auditoria.</summary>
            public uint NBioBSPToImage(Type.HFIR auditFIR, out EXPORT_AUDIT_DATA exportAuditData)
            {
                exportAuditData = null;
                if (auditFIR == null || auditFIR.Imagem == null)
                    return Error.INVALID_HANDLE;

                IMAGE_DATA imagem = new IMAGE_DATA();
                imagem.Data = (byte[])auditFIR.Imagem.Clone();

                AUDIT_DATA auditoria = new AUDIT_DATA();
                auditoria.Image = new IMAGE_DATA[] { imagem };

                exportAuditData = new EXPORT_AUDIT_DATA();
                exportAuditData.ImageWidth = (uint)auditFIR.Largura;
                exportAuditData.ImageHeight = (uint)auditFIR.Altura;
                exportAuditData.AuditData = new AUDIT_DATA[] { auditoria };
                return Error.NONE;
            }

            /// <summary>Os bytes do template do FIR (um dedo, uma amostra).</summary>
            public uint NBioBSPToFDx(Type.HFIR fir, out EXPORT_DATA exportData, Type.MINCONV_DATA_TYPE minConvType)
            {
                exportData = null;
                if (fir == null || fir.Template == null || fir.Template.Length == 0)
                    return Error.INVALID_HANDLE;

                TEMPLATE_DATA template = new TEMPLATE_DATA();
                template.Data = (byte[])fir.Template.Clone();

                FINGER_DATA dedo = new FINGER_DATA();
                dedo.Template = new TEMPLATE_DATA[] { template };

                exportData = new EXPORT_DATA();
                exportData.FingerData = new FINGER_DATA[] { dedo };
                return Error.NONE;
            }
        }
    }
}
