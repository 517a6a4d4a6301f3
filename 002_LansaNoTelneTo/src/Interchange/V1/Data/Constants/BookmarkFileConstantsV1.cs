/*
 * File name, Shift_JIS encoding and 2-byte checksum length of the V1 bookmark file.
 */
namespace LansaNo.TelneTo.Interchange.V1.Data.Constants
{
    public static class BookmarkFileConstantsV1
    {
        public const string FileName = "bookmark.nc";
        public const string Encoding = "Shift_JIS";
        public const int CheckSumLength = 2;
    }
}
