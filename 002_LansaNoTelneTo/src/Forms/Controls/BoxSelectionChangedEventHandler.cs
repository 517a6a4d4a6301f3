namespace LansaNo.TelneTo.Forms.Controls
{
    using LansaNo.TelneTo.Data;
    using LansaNo.TelneTo.Forms;

    /// <summary>
    /// 指定ボックスコンボボックス SelectionChangedイベントをハンドルするメソッドを表します。  
    /// </summary>
    /// <param name="sender">イベントの送信側</param>
    /// <param name="selectedBox">選択されたボックス</param>
    public delegate void BoxSelectionChangedEventHandler(object sender, BoxData selectedBox);
}
