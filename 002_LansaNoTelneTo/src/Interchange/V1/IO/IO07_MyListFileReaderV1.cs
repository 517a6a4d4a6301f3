/*
 * Reads my-list names from a Shift_JIS file through the base reader, one fixed-size record per
 * call. Read opens the file on demand, takes a name with ReadString(48) and then skips two bytes.
 * ReadAll rewinds to the start and collects Read results until Read returns null.
 */
using System.Collections.Generic;
using System.IO;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Interchange.V1;

namespace LansaNo.TelneTo.Interchange.V1.IO {
  /// <summary>
  /// Myリストファイルリーダー
  /// V1
  /// </summary>
  public class IO07_MyListFileReaderV1 : FileReaderBaseV1<MyListData> {

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="fileName">読込ファイルパス</param>
    public IO07_MyListFileReaderV1(string fileName) 
        : base(fileName, "Shift_JIS") {
    }

    /// <summary>
    /// すべて読込む
    /// </summary>
    /// <returns>Myリストリスト</returns>
    public List<MyListData> ReadAll() {
      List<MyListData> list = new List<MyListData>();

      // 読込用Stream
      if (!isOpen) {
        this.Open();
      }

      // 読込位置を先頭へ移動
      reader.BaseStream.Seek(0, SeekOrigin.Begin);

      // 1件ずつ読込む
      MyListData data;
      while ((data = Read()) != null) {
        list.Add(data);
      }

      return list;
    }

    /// <summary>
    /// 1件読込む
    /// </summary>
    /// <returns>Myリスト</returns>
    public override MyListData Read() {

      // Open処理が行われていない場合、Openする
      if (!isOpen) {
        this.Open();
      }

      // A negative PeekChar result means the stream has no more characters.
      if (reader.PeekChar() < 0) {
        return null; // これ以上読み込むデータがない
      }

      MyListData data = new MyListData();

      // データを読み込む 
      data.Name = ReadString(48);

      // An empty name also ends reading, so ReadAll stops at the first blank record even when
      // records follow it.
      if (string.IsNullOrEmpty(data.Name)) {
        return null;
      }

      // 空行飛ばし
      reader.BaseStream.Seek(2, SeekOrigin.Current);

      // 読み込んだデータを返してメソッド処理終了
      return data;
    }
  }
}
