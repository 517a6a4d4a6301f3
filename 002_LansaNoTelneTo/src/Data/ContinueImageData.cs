namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 一括登録データ(装置で撮影した1枚分のファイル)のパスを保持するクラス
    /// </summary>
    public class ContinueImageData
    {
        /// <summary>
        /// Holds plain path strings for one captured card. Nothing here checks that the files
        /// exist, and any path may be null until it is set.
        /// </summary>
        private string ocr; // OCR用画像ファイル(_ocr.dt)、または取り込む画像ファイル

        public string Ocr
        {
            get { return ocr; }
            set { ocr = value; }
        }

        private string image; // 画像ファイル(_img.jpeg)

        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        private string thum1; // サムネイル1ファイル(_1th.jpeg)

        public string Thum1
        {
            get { return thum1; }
            set { thum1 = value; }
        }

        private string thum6; // サムネイル6ファイル(_6th.jpeg)

        public string Thum6
        {
            get { return thum6; }
            set { thum6 = value; }
        }
    }
}
