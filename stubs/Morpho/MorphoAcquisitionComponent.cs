// Stands for the Morpho acquisition SDK's component: lists readers and enrolls a finger (here read from an image file).
using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace Morpho.MorphoAcquisition
{
    /// <summary>
    /// A reader is present when the setting <c>MorphoLeitor</c> names it (its device name); the finger is the image
    /// file named by <c>MorphoImagem</c>. Each setting is an appSettings key of the program's config or, when the key
    /// is absent there, an environment variable of the same name.
    /// </summary>
    public class MorphoAcquisitionComponent
    {
        public const string ChaveLeitor = "MorphoLeitor";
        public const string ChaveImagem = "MorphoImagem";

        private readonly DeviceType? tipo;
        private CultureInfo cultura = CultureInfo.CurrentUICulture;

        public MorphoAcquisitionComponent()
        {
        }

        public MorphoAcquisitionComponent(DeviceType tipo)
        {
            this.tipo = tipo;
        }

        public string DeviceName { get; set; }
        public CoderAlgorithm CoderAlgorithm { get; set; }
        public TemplateFormat TemplateFormat { get; set; }
        public bool JuvenileMode { get; set; }
        public int LiveQualityThreshold { get; set; }
        public bool RetryAcquisition { get; set; }
        public bool AcceptBadQualityEnrollment { get; set; }
        public bool ShowLiveQualityBar { get; set; }
        public bool ShowLiveQualityThreshold { get; set; }
        public int Timeout { get; set; }
        public int TimeoutQualityCoder { get; set; }
        public SecurityLevel SecurityLevel { get; set; }
        public bool LiveImage { get; set; }
        public bool Consolidation { get; set; }

        public void SetCulture(string nome)
        {
            cultura = new CultureInfo(nome);
        }

        /// <summary>The reader types present: none unless a reader is named.</summary>
        public DeviceType[] CheckAvailableComponents()
        {
            return LerConfiguracao(ChaveLeitor) == null ? new DeviceType[0] : new[] { DeviceType.MORPHO_SMART };
        }

        /// <summary>Names of the connected readers, or null when none is connected.</summary>
        public string[] GetConnectedDevices()
        {
            string leitor = LerConfiguracao(ChaveLeitor);
            if (leitor == null || (tipo.HasValue && tipo.Value != DeviceType.MORPHO_SMART))
                return null;
            return new[] { leitor };
        }

        /// <summary>Captures the finger on DeviceName and codes it as a template in TemplateFormat.</summary>
        public EnrollmentResult RunEnroll()
        {
            EnrollmentResult resultado = new EnrollmentResult();
            string[] dispositivos = GetConnectedDevices();
            if (dispositivos == null || Array.IndexOf(dispositivos, DeviceName) < 0)
            {
                resultado.Status = ErrorCodes.MORPHOERR_NO_DEVICE;
                return resultado;
            }

            byte[] imagem;
            try
            {
                imagem = File.ReadAllBytes(LerConfiguracao(ChaveImagem));
            }
            catch (Exception)
            {
                imagem = null;
            }

            if (imagem == null || imagem.Length == 0)
            {
                resultado.Status = ErrorCodes.MORPHOERR_NO_IMAGE;
                return resultado;
            }

            resultado.Template = TemplateIso.Criar(imagem);
            resultado.Status = ErrorCodes.MORPHO_OK;
            return resultado;
        }

        private static string LerConfiguracao(string chave)
        {
            string valor = ConfigurationManager.AppSettings[chave] ?? Environment.GetEnvironmentVariable(chave);
            return string.IsNullOrWhiteSpace(valor) ? null : valor.Trim();
        }
    }
}
