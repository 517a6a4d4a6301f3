using System.Collections.Generic;

namespace LansaNo.TelneTo.Data.Comparer {
  /// <summary>
  /// 編集用クラスを比較するクラス
  /// </summary>
  public class EditDataComparer<T> : IComparer<T> where T : EditDataBase {
    /// <summary>
    /// 編集用クラスの比較処理
    /// </summary>
    /// <param name="x">比較元</param>
    /// <param name="y">比較先</param>
    /// <returns>以下の値
    /// 0:一致 0以外:不一致</returns>
    public int Compare(T x, T y) {
      // Only InternalId is compared. Records with the same id count as equal even if their other
      // fields differ.
      int value = x.InternalId.CompareTo(y.InternalId);
      if (value != 0) {
        return value;
      }

      return 0;
    }
  }
}
