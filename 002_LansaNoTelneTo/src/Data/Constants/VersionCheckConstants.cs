using System.Text;

namespace LansaNo.TelneTo.Data.Constants
{
    /// <summary>
    /// Parameter names sent to and read from the version check service. Each value is the literal
    /// name used in the exchange, so changing one breaks it unless the other side changes too.
    /// </summary>
    public class VersionCheckConstants
    {
        /// <summary>エンコードの文字セット </summary>
        public const string Encoding = @"UTF-8";

        /// <summary>要求のパラメータ名：パートナー番号 </summary>
        public const string RequestParamNamePartnum = @"partnum";

        /// <summary>要求のパラメータ名：自端末のバージョン </summary>
        public const string RequestParamNameVersion = @"version";

        /// <summary>応答のパラメータ名：チェック結果 </summary>
        public const string ResponseParamNameResult = @"result";

        /// <summary>応答のパラメータ名：ダウンロード可能なバージョン番号 </summary>
        public const string ResponseParamNameVersionCode = @"versioncode";

        /// <summary>応答のパラメータ名：ダウンロード可能なバージョン名 </summary>
        public const string ResponseParamNameVersionName = @"versionname";

        /// <summary>応答のパラメータ名：ダウンロード可能なアップデートデータのURL </summary>
        public const string ResponseParamNameUrl = @"url";

        /// <summary>応答のパラメータ名：ダウンロード可能なアップデートデータの更新日時 </summary>
        public const string ResponseParamNameUpdateTime = @"updatetime";

        /// <summary>応答のパラメータ名：レスポンスコード</summary>
        public const string ResponseParamNameResponseCode = @"rescode";
    }
}
