// Stands for the Morpho acquisition SDK's value types: device type, coder, template format, security level, status and enrollment result.
namespace Morpho.MorphoAcquisition
{
    /// <summary>Kind of reader the acquisition component drives; the stand-in knows one.</summary>
    public enum DeviceType
    {
        MORPHO_SMART
    }

    public enum CoderAlgorithm
    {
        MORPHO_COD_ALGO_MORPHO_V6
    }

    public enum TemplateFormat
    {
        MORPHO_ISO_19794_2_2005
    }

    public enum SecurityLevel
    {
        NONE
    }

    /// <summary>Status of an enrollment.</summary>
    public enum ErrorCodes
    {
        MORPHO_OK = 0,
        MORPHO_BADQUALITYIMAGE = 1,
        /// <summary>The component's DeviceName is not a connected reader.</summary>
        MORPHOERR_NO_DEVICE = -1,
        /// <summary>The finger image is missing, empty or cannot be read.</summary>
        MORPHOERR_NO_IMAGE = -2
    }

    public class EnrollmentResult
    {
        public ErrorCodes Status { get; internal set; }

        /// <summary>The template in the component's TemplateFormat; null unless Status is MORPHO_OK.</summary>
        public byte[] Template { get; internal set; }
    }
}
