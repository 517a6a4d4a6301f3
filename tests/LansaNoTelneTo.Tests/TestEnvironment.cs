using System;
using System.IO;

namespace LansaNo.TelneTo.Tests
{
    /// <summary>
    /// テスト共通の環境。APPDATA/HOME を一時フォルダに向け、ログやユーザー設定が実環境に書かれないようにする。
    /// </summary>
    internal static class TestEnvironment
    {
        private static readonly object sync = new object();
        private static string root;

        public static string Prepare()
        {
            // The lock makes sure tests running in parallel create one shared root.
            lock (sync)
            {
                if (root == null)
                {
                    // The variables are set once per process, before anything reads them.
                    root = Path.Combine(Path.GetTempPath(), "telneto-tests-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(root);
                    // HOME and XDG_CONFIG_HOME cover folder lookups on Mono, and APPDATA covers
                    // them on Windows.
                    Environment.SetEnvironmentVariable("HOME", root);
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, ".config"));
                    Environment.SetEnvironmentVariable("APPDATA", Path.Combine(root, "AppData"));
                }
                return root;
            }
        }

        /// <summary>テストごとの新しい作業フォルダ</summary>
        public static string NewFolder()
        {
            // Each call gives a new empty subfolder under the shared root.
            string dir = Path.Combine(Prepare(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
