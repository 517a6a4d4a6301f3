/*
 * Lets the user choose which subset of name cards to back up. All radio buttons start disabled; on
 * load, the handler scans the cards in the current box and enables each option only if matching
 * cards exist. Any radio change enables OK only while some option is checked. On OK, the handler
 * maps the checked option to a fixed label string, exposed through BackupType.
 */
using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
  /// <summary>
  /// バックアップ種別選択ポップアップ(UI63)
  /// </summary>
  public partial class UI63_SelectBackupTypePopup2 : UI00_PopupBase2
  {
    #region プロパティ

    /// <summary>
    /// プロパティ
    /// </summary>
    private string backupType;
    /// <summary>
    /// プロパティのゲッター・セッター
    /// </summary>
    public string BackupType
    {
      get { return this.backupType; }
      set { this.backupType = value; }
    }

    #endregion //プロパティ

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public UI63_SelectBackupTypePopup2()
    {
      InitializeComponent();
    }
    #endregion

    #region イベントハンドラ

    #region SelectBackupDataTypePopup_Load
    /// <summary>
    /// フォームロードイベント
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">eventargs</param>
    private void SelectBackupDataTypePopup_Load(object sender, EventArgs e)
    {
      try
      {
        Data.DataManager dm = Data.DataManager.Instance;
        //現在のボックス内の名刺を取得
        System.Collections.Generic.List<Data.NameCardData> boxList = dm.NameCardTable.UsingList;
        // Narrows the table's using list to the cards in the current box, so every count below is
        // per box.
        boxList = Data.DataManager.FindByBoxData(boxList, dm.BoxTable.Current);
        //名刺の件数判定
        if (dm.NameCardTable.UsingCount == 0)
        {
          return;
        }

        int warehouseCount = 0;
        int usingCount = 0;
        int checkedCount = 0;
        bool haveMyList = false;

        foreach (Data.NameCardData cardData in boxList)
        {
          // Example: a box holding three cards, two with WarehouseMark 1, gives warehouseCount 2
          // and usingCount 1, so both of those options are enabled.
          if (cardData.WarehouseMark == 1)
          {
            warehouseCount++;
          }
          else
          {
            //倉庫以外は全て活用と判定
            usingCount++;
          }

          if (cardData.Checked == true)
          {
            checkedCount++;
          }

          // Once a card with a my-list is found, the flag short-circuits the test, so later cards
          // are not inspected for my-lists.
          if (!haveMyList && cardData.UsingMyList.Count > 0)
          {
            haveMyList = true;
          }
        }
        //ボタンの有効化
        allRadioButton.Enabled = true;
        usingRadioButton.Enabled = usingCount > 0;
        warehouseRadioButton.Enabled = warehouseCount > 0;
        // The company option depends only on the box having at least one card.
        companyRadioButton.Enabled = boxList.Count > 0;
        myListRadioButton.Enabled = haveMyList;
        boxRadioButton.Enabled = true;
        checkedRadioButton.Enabled = checkedCount > 0;
      }
      catch (Exception ex)
      {
        Common.Log.Logger.Error("想定外のエラー", ex);
        // 不明なエラーが発生しました。（M.E.X.X.-004--001）
        UI02_MessagePopup.ShowMEXX_UnknownError(this);
        // Setting DialogResult on the modal form closes it as cancelled, so the caller gets no
        // usable selection after a load failure.
        this.DialogResult = DialogResult.Cancel;
      }
    }
    #endregion

    #region 各RadioButton_CheckedChanged
    /// <summary>
    /// ラジオボタンチェックイベント
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">eventargs</param>
    private void RadioButton_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        //ボタンの有効化
        this.okButton.Enabled = allRadioButton.Checked || usingRadioButton.Checked || warehouseRadioButton.Checked || companyRadioButton.Checked || myListRadioButton.Checked || boxRadioButton.Checked || checkedRadioButton.Checked;
      }
      catch (Exception ex)
      {
        Common.Log.Logger.Error("想定外のエラー", ex);
        // 不明なエラーが発生しました。（M.E.X.X.-004--001）
        UI02_MessagePopup.ShowMEXX_UnknownError(this);
      }
    }
    #endregion

    #region okButton_Click
    /// <summary>
    /// OKボタンクリックイベント
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">eventargs</param>
    private void okButton_Click(object sender, EventArgs e)
    {
      try
      {
        // プロパティに値をセット
        if (this.allRadioButton.Checked)
        {
          this.backupType = "すべてのデータ";    //メール送信時のメッセージで影響する為書き換えない
        }
        else if (this.usingRadioButton.Checked)
        {
          this.backupType = "活用名刺";    //メール送信時のメッセージで影響する為書き換えない
        }
        else if (this.warehouseRadioButton.Checked)
        {
          this.backupType = "倉庫名刺";    //メール送信時のメッセージで影響する為書き換えない
        }
        else if (this.companyRadioButton.Checked)
        {
          this.backupType = "会社名選択";    //メール送信時のメッセージで影響する為書き換えない
        }
        else if (this.myListRadioButton.Checked)
        {
          this.backupType = "マイリスト選択";
        }
        else if (this.boxRadioButton.Checked)
        {
          this.backupType = "ボックス選択";
        }
        else
        {
          // The final else is reached when checkedRadioButton is the selected one, because OK is
          // enabled only while some option is checked.
          this.backupType = "選択名刺";
        }
      }
      catch (Exception ex)
      {
        Common.Log.Logger.Error("想定外のエラー", ex);
        // 不明なエラーが発生しました。（M.E.X.X.-004--001）
        UI02_MessagePopup.ShowMEXX_UnknownError(this);
        // okButton's DialogResult is OK, so this assignment overrides it and the dialog reports
        // Cancel when a failure leaves BackupType unset.
        this.DialogResult = DialogResult.Cancel;
      }
    }
    #endregion

    #endregion
  }
}
