namespace LansaNo.TelneTo.Common.Management
{
    // WMI定数
    public static class WmiConstants
    {
        // 取外し可能
        public const string DriveTypeRemovable = "2";

        // フロッピー(USBでPITREConを認識した時には使用しない)
        public const string MediaTypeFloppy = "5";

        // USBインターフェイス
        public const string InterfaceTypeUsb = "USB";
    }
}
