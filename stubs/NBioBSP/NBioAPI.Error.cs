// Stands for the NBioBSP SDK's return codes (NBioAPI.Error).
namespace NITGEN.SDK.NBioBSP
{
    public partial class NBioAPI
    {
        public class Error
        {
            public const uint NONE = 0;
            public const uint INVALID_HANDLE = 1;
            public const uint DEVICE_OPEN_FAIL = 2;
            public const uint DEVICE_NOT_OPENED = 3;
            public const uint CAPTURE_TIMEOUT = 4;
            public const uint CAPTURE_FAIL = 5;
        }
    }
}
