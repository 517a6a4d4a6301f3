using System;

namespace LansaNo.TelneTo.Data {
  /// <summary>
  /// 操作履歴テーブルクラス
  /// </summary>
  public class OperationsHistoryTable : TableBase<OperationsHistoryData> {
    /// <summary>
    /// 現在値
    /// </summary>
    private int currentLocation = -1;

    /// <summary>
    /// 現在値プロパティ
    /// </summary>
    public OperationsHistoryData Current {
      get {
        // A position of -1 means the cursor is before the oldest entry. A position equal to Count
        // means it is past the newest. Both cases return null.
        if ((currentLocation < 0) || (Count <= currentLocation)) {
          return null;
        }
        return this.list[currentLocation];
      }
    }

    /// <summary>
    /// 指定データを追加
    /// </summary>
    /// <param name="data">データ</param>
    public override void Add(OperationsHistoryData data) {

      // currentLocation までのデータだけ残して削除
      while ((0 < this.Count) && currentLocation < this.Count - 1) {
        // Adding a new entry throws away every redo entry after the cursor. With 5 entries and the
        // cursor at 2, entries 3 and 4 are removed.
        this.list.RemoveAt(currentLocation + 1);
      }

      // 追加
      this.list.Add(data);

      // 最大90件までにする
      while (90 < this.Count) {
        // Only the newest 90 entries are kept. Adding a 91st removes the oldest one, at index 0.
        this.list.RemoveAt(0);
      }

      // 現在値を更新
      currentLocation = this.Count - 1;

      // データに変更があったイベントを呼び出し
      OnDataChanged();
    }

    /// <summary>
    /// ローカルデータを削除
    /// </summary>
    public override void Clear() {
      base.Clear();

      // 現在値を初期化
      currentLocation = -1;
    }

    /// <summary>
    /// 指定データが含まれるか(常にfalse)
    /// </summary>
    /// <param name="data">データ</param>
    /// <returns>false</returns>
    public override Boolean Contains(OperationsHistoryData data) {
      // Always returns false, so a check for duplicates never blocks an entry from being added.
      return false;
    }

    /// <summary>
    /// 最新データの方へ移動する
    /// </summary>
    /// <returns>移動した位置のデータ</returns>
    public OperationsHistoryData Next() {
      // The cursor can move up to Count, one step past the newest entry, and there Current becomes
      // null. Calling HasNext first avoids this.
      if (currentLocation < this.Count) {
        currentLocation++;
        OnDataChanged();
      }
      return Current;
    }

    /// <summary>
    /// 古いデータの方へ移動する
    /// </summary>
    /// <returns>移動した位置のデータ</returns>
    public OperationsHistoryData Previous() {
      // The cursor can drop to -1, one step before the oldest entry, and there Current is null.
      // The event still fires in that case.
      if (currentLocation >= 0) {
        currentLocation--;
        OnDataChanged();
      }
      return Current;
    }

    /// <summary>
    /// 古いデータが存在するか
    /// </summary>
    /// <returns>以下の値
    /// true:古いデータが存在する false:古いデータが存在しない</returns>
    public Boolean HasPrevious() {
      // This returns true even when the cursor is at 0. Previous from there moves to -1 and
      // returns null.
      if (this.Count == 0 || currentLocation < 0) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// 最新データが存在するか
    /// </summary>
    /// <returns>true:最新データが存在する false:最新データが存在しない</returns>
    public Boolean HasNext() {
      if (this.Count == 0 || currentLocation >= this.Count - 1) {
        return false;
      }
      return true;
    }
  }
}
