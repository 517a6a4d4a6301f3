/*
 * Decides whether a folder path is the default name-card data folder on one particular USB device.
 * The device is picked out by vendor and product IDs read from AppSettings, and the expected
 * folder is rebuilt from that drive's root.
 */
namespace LansaNo.TelneTo.Function.Common
{
    using System.IO;
    
    using LansaNo.TelneTo.Common.IO;
    using LansaNo.TelneTo.Common.Settings;

    public static class CatseyeUtility
    {
        /// <summary>
        /// Returns false on any failed step: a null or empty path, a relative path, no root, no
        /// drive information, an ID mismatch or a folder mismatch.
        /// </summary>
        public static bool IsCatseyeFolder(string folderName)
        {
            if (string.IsNullOrEmpty(folderName))
                return false;

            // rootdir取得
            if (Path.IsPathRooted(folderName) == false) return false;
            string dirRoot = Path.GetPathRoot(folderName);
            if (string.IsNullOrEmpty(dirRoot))
                return false;

            // The drive letter is the first character of the root; for example "E:\" gives 'E'.
            char drive = dirRoot[0];
            UsbDriveInfo di = UsbDriveInfo.GetDrive(drive);
            if (di == null)
                return false;
            
            // vidpid取り出し
            if (di.VendorId.ToUpper() != AppSettings.Catseye2VendorID.ToUpper()
                || di.ProductId.ToUpper() != AppSettings.Catseye2ProductID.ToUpper())
                return false;

            // rootdirのデータフォルダ取り出し
            string name =
                AppSettings.NameCardDataDefaultFolderPath(di.RootDirectory.Name);

            // rootdirから作ったデータフォルダが目的のdotcom名刺データフォルダと一致するかチェック
            if (name.ToUpper() != folderName.ToUpper())
                return false;

            return true;
        }
    }

}
