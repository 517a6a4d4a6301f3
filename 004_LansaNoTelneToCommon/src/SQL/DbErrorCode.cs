namespace LansaNo.TelneTo.Common.SQL
{
    /// <summary>
    /// <para>データベースで発生するエラーコードの定義ファイル。</para>
    /// <para>現在対応しているSQLite3のエラーコードから定義を作成している。</para>
    /// </summary>
    public enum DbErrorCode
    {
        /// <summary>
        /// プロパティに該当するエラー
        /// </summary>
        Error = 1,
        /// <summary>
        /// 内部ロジックの誤り(内部SQLite3バグ)
        /// </summary>
        Internal = 2,
        /// <summary>
        /// パーミッションの拒否のため、アクセスに失敗したエラー
        /// </summary>
        Permission = 3,
        /// <summary>
        /// ファイルアクセスの中止要求
        /// </summary>
        Abort = 4,
        /// <summary>
        /// ファイルロック/リソースエラー
        /// </summary>
        Busy = 5,
        /// <summary>
        /// テーブルロック
        /// </summary>
        Locked = 6,
        /// <summary>
        /// メモリー割り当ての失敗
        /// </summary>
        NoMemory = 7,
        /// <summary>
        /// 読み込み専用のファイルに、書き込みを試みた
        /// </summary>
        ReadOnly = 8,
        /// <summary>
        /// 実行中の処理を中断
        /// </summary>
        Interrupt = 9,
        /// <summary>
        /// ディスクI/O エラー
        /// </summary>
        IoErr = 10,
        /// <summary>
        /// ディスクイメージが異常終了
        /// </summary>
        Corrupt = 11,
        /// <summary>
        /// テーブルが見つからない（テーブルが無い状態で削除を試みたなど）
        /// </summary>
        NotFound = 12,
        /// <summary>
        /// 挿入不可（DBフルなど）
        /// </summary>
        Full = 13,
        /// <summary>
        /// ファイルが開けない
        /// </summary>
        CantOpen = 14,
        /// <summary>
        /// データベースロックプロトコルのエラー
        /// </summary>
        Protocol = 15,
        /// <summary>
        /// 内部使用のみ
        /// </summary>
        Empty = 16,
        /// <summary>
        /// ディスクイメージの書式が変化
        /// </summary>
        Schema = 17,
        /// <summary>
        /// 制約違反（登録ユーザー数上限など）
        /// </summary>
        Constraint = 19,
        /// <summary>
        /// データの型不一致
        /// </summary>
        Mismatch = 20,
        /// <summary>
        /// ライブラリの誤用（内部バグ）
        /// </summary>
        Misuse = 21,
        /// <summary>
        /// OS機能が使用できない
        /// </summary>
        NoLfs = 22,
        /// <summary>
        /// 認証できない（ユーザー情報が無いなど）
        /// </summary>
        Auth = 23,
        /// <summary>
        /// ランタイムエラー
        /// </summary>
        Format = 24,
        /// <summary>
        /// バインドエラー
        /// </summary>
        Range = 25,
        /// <summary>
        /// SQLite3他のDBファイルを使用
        /// </summary>
        NotADb = 26,
        /// <summary>
        /// アプリケーションに定義エラー
        /// </summary>
        Warning = 27,
        /// <summary>
        /// SQLite3内部の状態(取得データ無しなど)
        /// </summary>
        Row = 100,
        /// <summary>
        /// SQLite3内部の状態(データの取得が終了)
        /// </summary>
        Done = 101,
        /// <summary>
        /// 上記のどのコードにも当てはまらないエラーコード
        /// </summary>
        Unknown = 999
    }
}
