// Stand-in for the version-check web server: the console entry point. It starts VersionCheckServer on the
// prefix given as the first argument (default http://127.0.0.1:8765/versioncheck/) with the data file given
// as the second argument (default products.xml beside the exe) and runs until it is killed.
using System;
using System.IO;
using System.Threading;

namespace LansaNo.TelneTo.Stubs.VersionCheck
{
    /// <summary>
    /// バージョン確認サーバの代用品を起動するプログラムです。
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// 既定の待ち受けプレフィックス。
        /// </summary>
        private const string DefaultPrefix = "http://127.0.0.1:8765/versioncheck/";

        /// <summary>
        /// エントリポイント。引数: [プレフィックス] [データファイル]
        /// </summary>
        /// <param name="args">引数。</param>
        private static void Main(string[] args)
        {
            string prefix = (args.Length > 0) ? args[0] : DefaultPrefix;
            string dataFile = (args.Length > 1) ? args[1] : VersionCheckServer.DefaultDataFile;

            VersionCheckServer server = new VersionCheckServer();
            server.Start(prefix, dataFile);
            Console.WriteLine("listening on " + prefix + " with " + Path.GetFullPath(dataFile));

            // 終了させられるまで待つ
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
