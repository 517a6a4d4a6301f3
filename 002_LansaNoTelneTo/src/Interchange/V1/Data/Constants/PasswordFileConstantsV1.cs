/*
 * Names of the two V1 password files, their Shift_JIS encoding, fixed 1024-byte size and data
 * start offset of 16.
 */
namespace LansaNo.TelneTo.Interchange.V1.Data.Constants
{
    public static class PasswordFileConstantsV1
    {
        public const string FileName = "PITREC_password.nc";
        public const string MasterFileName = "PITREC_Master_password.nc";
        public const string Encoding = "Shift_JIS";

        public const int FileSize = 1024;
        public const int DataPositionStartIndex = 16;
    }
}
