/*
 * Detects whether Excel is reachable through COM and which version it reports, and creates Excel
 * application wrappers. The static properties call Initialize. On its first call, Initialize
 * starts Excel, reads its Version property, quits it and caches the results; later calls return
 * the cached values. Property access and method calls on the wrapper come from ExcelObjectBase.
 */
namespace LansaNo.TelneTo.Office.Excel
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Excel アプリケーションクラスです。
    /// </summary>
    public class ExcelApplication : ExcelObjectBase
    {
        #region Excel バージョン定数
        // Excel バージョン

        /// <summary>
        /// Excel 2000。
        /// </summary>
        public const float Ver2000 = 9.0f;

        /// <summary>
        /// Excel XP。
        /// </summary>
        public const float VerXP = 10.0f;

        /// <summary>
        /// Excel 2003。
        /// </summary>
        public const float Ver2003 = 11.0f;

        /// <summary>
        /// Excel 2007。
        /// </summary>
        public const float Ver2007 = 12.0f;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="name">オブジェクト名。</param>
        /// <param name="obj">オブジェクト。</param>
        private ExcelApplication(string name, object obj)
            : base(name, obj)
        {
        }
        #endregion

        #region プロパティ
        #region パブリックプロパティ
        /// <summary>
        /// Excelが存在するかどうかを取得します。
        /// </summary>
        public static bool IsInstalled
        {
            get
            {
                // The first read of IsInstalled or Version launches and quits an Excel process.
                Initialize();
                return isInstalled;
            }
        }

        /// <summary>
        /// Excelのバージョンを取得します。
        /// </summary>
        public static float Version
        {
            get
            {
                Initialize();
                return version;
            }
        }

        /// <summary>
        /// Excelが"xlsx形式"を扱うことができるかを取得します。
        /// </summary>
        public static bool IsSupportXlsx
        {
            get
            {
                // Example: Version 11.0 gives false, 12.0 or higher gives true, and 0.0, the value
                // when Excel is missing, gives false.
                if (Version >= Ver2007)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Excel アプリケーションを生成します。
        /// </summary>
        /// <returns>ExcelApplication。</returns>
        public static ExcelApplication CreateExcelApplication()
        {
            // When Excel is not registered, CreateObject throws; Initialize relies on that to
            // detect that Excel is missing.
            object obj = Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application");

            // The constructor is private, so instances come only from this factory.
            return new ExcelApplication("Excel.Application", obj);
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 初期化処理。
        /// </summary>
        private static void Initialize()
        {
            // 一度だけ初期化処理を行うようにします

            if (!initialized)
            {
                try
                {
                    // Excelが存在するかチェック
                    using (ExcelApplication app = ExcelApplication.CreateExcelApplication())
                    {
                        using (ExcelObjectBase verObj = app.GetProperty("Version", null))
                        {
                            // The version text is parsed as a float, for example "12.0" becomes
                            // 12.0f. A failure here falls into the catch below.
                            version = float.Parse(verObj.GetValue().ToString());
                        }

                        // Excelを終了させる。
                        app.SetProperty("DisplayAlerts", false, null);
                        // DisplayAlerts is set to false before Quit so Excel closes without
                        // prompting; the using blocks then release both COM objects.
                        app.InvokeMethod("Quit", null);
                        isInstalled = true;
                    }
                }
                catch
                {
                    // Any exception from creating Excel, reading the property or parsing means not
                    // installed, with version 0.
                    isInstalled = false;
                    version = 0.0f;
                }

                // This is set even after a failure, so detection is not retried for the life of
                // the process.
                initialized = true;
            }
        }
        #endregion

        #region プライベートメンバ
        /// <summary>
        /// 初期化処理をしたかどうかを表します。
        /// </summary>
        private static bool initialized = false;

        /// <summary>
        /// Excelが存在するかを表します。
        /// </summary>
        private static bool isInstalled = false;

        /// <summary>
        /// Excelのバージョンを表します。
        /// </summary>
        private static float version = 0.0f;
        #endregion
    }
}
