using System.Windows.Forms;

namespace LansaNo.TelneTo.Data {
  /// <summary>
  /// Columnデータクラス
  /// </summary>
  public class ColumnData {

    /// <summary>
    /// チェック済みフラグ
    /// </summary>
    private bool isChecked;

    /// <summary>
    /// チェック済みフラグプロパティ
    /// </summary>
    public bool IsChecked {
      get { return isChecked; }
      set { isChecked = value; }
    }

    /// <summary>
    /// 使用可能フラグ
    /// </summary>
    private bool enabled;

    /// <summary>
    /// 使用可能フラグプロパティ
    /// </summary>
    public bool Enabled {
      get { return enabled; }
      set { enabled = value; }
    }

    /// <summary>
    /// カラム名
    /// </summary>
    private string columnName;

    /// <summary>
    /// カラム名プロパティ
    /// </summary>
    public string ColumnName {
      get { return columnName; }
      set { columnName = value; }
    }

    /// <summary>
    /// カラムデータ
    /// </summary>
    private DataGridViewColumn column;

    /// <summary>
    /// カラムデータプロパティ
    /// </summary>
    public DataGridViewColumn Column {
      // The grid column instance itself is held here, not a copy, so changes made through it show
      // in the grid.
      get { return column; }
      set { column = value; }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ColumnData() {
      // プロパティ初期化
      isChecked = false;
      // Starts as an empty string rather than null, so callers reading ColumnName get a non-null
      // value until it is assigned.
      columnName = string.Empty;
      // Stays null until a grid column is attached; code reading Column must handle the unattached
      // case.
      column = null;
    }
  }
}
