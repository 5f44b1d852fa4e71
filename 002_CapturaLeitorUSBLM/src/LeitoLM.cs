/*
 * Reports whether a Morpho fingerprint acquisition component is available, and captures one
 * enrolled fingerprint template as lowercase hex text. Both public methods start the same way:
 * they list the available component types, build a component for the first one and query its
 * connected devices. Capture then selects the first device, applies fixed settings through
 * ConfiguraComponente, runs enrollment and hex-encodes the template. Failure paths return the
 * literal "ERROR" instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using Morpho.MorphoAcquisition;

namespace Captura_Leitor_USB_LM
{
    public class LeitoLM
    {
        //***********************************************************************
        //Verifica se há dispositivos ligados
        //***********************************************************************
        public static string VerificaDispositivos()
        {
            DeviceType[] availlableAcquisitionComponents;
            // This parameterless instance only lists component types; it is replaced below by one
            // bound to a specific type.
            MorphoAcquisitionComponent AcqComponent = new MorphoAcquisitionComponent();
            availlableAcquisitionComponents = AcqComponent.CheckAvailableComponents();

            if (availlableAcquisitionComponents == null || availlableAcquisitionComponents.Length == 0)
                return "ERROR";

            AcqComponent = new MorphoAcquisitionComponent(availlableAcquisitionComponents[0]); // Pode ficar hard code porque apenas existe um leitor de impressões digitais

            // Only a null device list fails here; an empty array still passes.
            if (AcqComponent.GetConnectedDevices() == null)
                return "ERROR";

            // The loop returns on its first pass, so the result is the name of the first available
            // component type.
            foreach (DeviceType deviceType in availlableAcquisitionComponents)
            {
                return deviceType.ToString();
            }

            return "ERROR";
        }
        //***********************************************************************

        //***********************************************************************
        //Captura biometria
        //***********************************************************************
        public static string CapturarBio()
        {
            DeviceType[] availlableAcquisitionComponents;
            MorphoAcquisitionComponent AcqComponent = new MorphoAcquisitionComponent();
            availlableAcquisitionComponents = AcqComponent.CheckAvailableComponents();

            if (availlableAcquisitionComponents == null || availlableAcquisitionComponents.Length == 0)
                return "ERROR";

            AcqComponent = new MorphoAcquisitionComponent(availlableAcquisitionComponents[0]); // Pode ficar hard code porque apenas existe um leitor de impressões digitais

            //Load the connected devices identifiers
            string[] devices = AcqComponent.GetConnectedDevices();

            if (devices == null)
                return "ERROR";

            // An empty device array throws IndexOutOfRangeException here, which Program's catch
            // prints as "ERROR".
            AcqComponent.DeviceName = devices[0]; // Pode ficar hard code porque apenas existe um leitor de impressões digitais

            //Configure acquisition component algorithm and template format
            ConfiguraComponente(ref AcqComponent);

            //Launch enrollment
            EnrollmentResult enrollmentResult = AcqComponent.RunEnroll();

            if (enrollmentResult == null)
                return "ERROR";

            //Check capture status if capture succeeded a template should be available
            if (enrollmentResult.Status != ErrorCodes.MORPHO_OK && enrollmentResult.Status != ErrorCodes.MORPHO_BADQUALITYIMAGE)
                return "ERROR";

            return ConverterTemplateGravacao(enrollmentResult.Template);            
        }
        //***********************************************************************

        //***********************************************************************
        //Converter template em formato gravacao(HEX)
        //***********************************************************************
        private static string ConverterTemplateGravacao(byte[] template)
        {
            // Each byte becomes two lowercase hex digits, so bytes 10 and 255 give "0a" then "ff",
            // yielding "0aff".
            StringBuilder result = new StringBuilder();
            string digito = "";
            foreach (byte Valor in template)
            {
                digito = Valor.ToString("x");

                // ToString("x") gives one digit for values below 16, so it is zero-padded to keep
                // every byte two characters wide.
                if (digito.Length == 1)
                {
                    digito = "0" + digito;
                }

                result.Append(digito);
            }

            return result.ToString();           
        }
        //***********************************************************************

        //***********************************************************************
        //Configurar Biometria
        //***********************************************************************
        private static void ConfiguraComponente(ref MorphoAcquisitionComponent AcqComponent)
        {
            // The algorithm and ISO 19794-2:2005 format set here define the template bytes that
            // are later hex-encoded; only the instance's properties change, not the reference.
            AcqComponent.CoderAlgorithm = CoderAlgorithm.MORPHO_COD_ALGO_MORPHO_V6;
            AcqComponent.TemplateFormat = TemplateFormat.MORPHO_ISO_19794_2_2005;
            AcqComponent.JuvenileMode = false;
            AcqComponent.LiveQualityThreshold = 60;
            AcqComponent.RetryAcquisition = true;
            AcqComponent.AcceptBadQualityEnrollment = false;
            AcqComponent.ShowLiveQualityBar = false;
            AcqComponent.ShowLiveQualityThreshold = false;
            AcqComponent.Timeout = 15;
            AcqComponent.TimeoutQualityCoder = 500;
            AcqComponent.SecurityLevel = SecurityLevel.NONE;
            AcqComponent.LiveImage = true;
            AcqComponent.SetCulture("pt-PT");
            AcqComponent.Consolidation = true;
        }
        //***********************************************************************

    }
}
