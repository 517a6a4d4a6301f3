/*
 * Byte offsets and sizes within one V1 name card record. A header of one-byte flags, counts and
 * date parts runs from offset 12 to 31, followed by four 50-byte text fields, image presence
 * marks, the list, bookmark and memo areas, and finally four images stored at 2 bytes per pixel.
 * The last image ends at 841038 + 192000 = 1033038.
 */
namespace LansaNo.TelneTo.Interchange.V1.Data.Constants
{
    public static class NameCardFileConstantsV1
    {
        public const string Encoding = "Shift_JIS";

        /// <summary>
        /// The next field starts at 12, so the serial number occupies bytes 0 to 11.
        /// </summary>
        public const int SerialNumberIndex = 0;

        public const int MemoNumberIndex = 12;
        public const int MemoNumberLength = 2;

        public const int MyListCountIndex = 14;
        public const int MyListCountLength = 1;

        public const int BookmarkCountIndex = 15;
        public const int BookmarkCountLength = 1;

        public const int MemoSizeIndex = 16;
        public const int MemoSizeLength = 2;

        public const int StarMarkIndex = 18;
        public const int StarMarkLength = 1;

        public const int WarehouseMarkIndex = 19;
        public const int WarehouseMarkLength = 1;

        /// <summary>
        /// Each date part is a single byte, so any year stored here must fit in 0 to 255.
        /// </summary>
        public const int ViewHistoryYearIndex = 20;
        public const int ViewHistoryYearLength = 1;

        public const int ViewHistoryMonthIndex = 21;
        public const int ViewHistoryMonthLength = 1;

        public const int ViewHistoryDayIndex = 22;
        public const int ViewHistoryDayLength = 1;

        public const int ViewHistoryHourIndex = 23;
        public const int ViewHistoryHourLength = 1;

        public const int ViewHistoryMinuteIndex = 24;
        public const int ViewHistoryMinuteLength = 1;

        public const int ViewHistorySecondIndex = 25;
        public const int ViewHistorySecondLength = 1;

        public const int BookingYearIndex = 26;
        public const int BookingYearLength = 1;

        public const int BookingMonthIndex = 27;
        public const int BookingMonthLength = 1;

        public const int BookingDayIndex = 28;
        public const int BookingDayLength = 1;

        public const int BookingHourIndex = 29;
        public const int BookingHourLength = 1;

        public const int BookingMinuteIndex = 30;
        public const int BookingMinuteLength = 1;

        public const int BookingSecondIndex = 31;
        public const int BookingSecondLength = 1;

        /// <summary>
        /// The text fields are 50 bytes apart (32, 82, 132, 182), and the last one ends at 232,
        /// where the image marks begin.
        /// </summary>
        public const int CompanyNameIndex = 32;
        public const int CompanyNameKanaIndex = 82;
        public const int NameIndex = 132;
        public const int NameKanaIndex = 182;

        public const int SmallImageMarkIndex = 232;
        public const int SmallImageMarkLength = 1;

        public const int MiddleImageMarkIndex = 233;
        public const int MiddleImageMarkLength = 1;

        public const int BackImageMarkIndex = 234;
        public const int BackImageMarkLength = 1;

        public const int LargeImageMarkIndex = 235;
        public const int LargeImageMarkLength = 1;

        /// <summary>
        /// The list area spans 236 to 6235 (6000 bytes), the bookmark area 6236 to 12235 (6000
        /// bytes), and the memo area 12236 to 12637 (402 bytes, up to SmallImageIndex).
        /// </summary>
        public const int MyListIndex = 236;
        public const int BookmarkIndex = 6236;
        public const int MemoIndex = 12236;


        public const int SmallImageIndex = 12638;
        public const int SmallImageWidth = 84;
        public const int SmallImageHeight = 50;
        /// <summary>
        /// 84 × 50 × 2 = 8400, and 12638 + 8400 = 21038, which is MiddleImageIndex. Each image
        /// region begins where the previous one ends.
        /// </summary>
        public const int SmallImageLength = /*84*50*2*/ 8400;

        public const int MiddleImageIndex = 21038;
        public const int MiddleImageWidth = 208;
        public const int MiddleImageHeight = 125;
        public const int MiddleImageLength = /*208*125*2*/ 52000;

        public const int LargeImageIndex = 73038;
        public const int LargeImageWidth = 800;
        public const int LargeImageHeight = 480;
        public const int LargeImageLength = /*800*480*2*/ 768000;

        public const int BackImageIndex = 841038;
        /// <summary>
        /// The stored back image is 400x240, half of the 800x480 in NameCardFileConstants.
        /// </summary>
        public const int BackImageWidth = 400;
        public const int BackImageHeight = 240;
        public const int BackImageLength = /*400*240*2*/ 192000;

    }
}
