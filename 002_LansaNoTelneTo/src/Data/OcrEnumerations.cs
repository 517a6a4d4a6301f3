namespace LansaNo.TelneTo.Data
{
    /// <summary>
    /// 項目ごとの文字認識の方法
    /// </summary>
    public enum OcrMethodType
    {
        /// <summary>文字認識で読み取る</summary>
        Ocr = 1
    }

    /// <summary>
    /// 文字認識の読み飛ばし設定
    /// </summary>
    public enum OcrIgnoreStatus
    {
        /// <summary>読み飛ばさない</summary>
        Disable = 0,
        /// <summary>読み飛ばす</summary>
        Enable = 1
    }

    /// <summary>
    /// 文字認識の読取言語のビット (OcrSettingData.ReadLanguageと同じ値)
    /// </summary>
    public enum OcrReadEnglish
    {
        /// <summary>日本語(英語混在)</summary>
        JapaneseEnglish = 1,
        /// <summary>英語</summary>
        English = 2
    }
}
