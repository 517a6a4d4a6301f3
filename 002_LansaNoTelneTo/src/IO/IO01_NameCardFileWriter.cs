using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Common.SQL;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Data.Constants;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.SQL.DB;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// 名刺データファイルへのデータ書き込みを行うクラス
    /// </summary>
    /// <remarks>
    /// ファイル名を指定した場合は名刺データファイル(DB1)を開き、DB2～DB5をアタッチします。
    /// ファイル名がnullの場合は一時DB(TempNameCardFile.db)に画像を書き込みます。
    /// 名刺の画像は、名刺データのFileNameが空であれば一時DBにInternalIdをキーとして、
    /// それ以外はFileNameの名刺データファイルにMemoNumberをキーとして格納されています。
    /// </remarks>
    public class IO01_NameCardFileWriter : IO00_DbWriterBase<NameCardData>
    {
        #region メンバ変数

        /// <summary>
        /// シリアル番号
        /// </summary>
        private string serialNumber;

        /// <summary>
        /// ボックスID
        /// </summary>
        private string boxId;

        /// <summary>
        /// 名刺データDB1
        /// </summary>
        protected NameCardsDB1 nameCardsDB1;

        /// <summary>
        /// 名刺データDB2
        /// </summary>
        protected INameCardsDB2 nameCardsDB2;

        /// <summary>
        /// 名刺データDB3
        /// </summary>
        protected INameCardsDB3 nameCardsDB3;

        /// <summary>
        /// 名刺データDB4
        /// </summary>
        protected INameCardsDB4 nameCardsDB4;

        /// <summary>
        /// 名刺データDB5
        /// </summary>
        protected INameCardsDB5 nameCardsDB5;

        /// <summary>
        /// 書き込んだマイリストの名称とID
        /// </summary>
        private Dictionary<string, int> writtenMyListIds = new Dictionary<string, int>();

        /// <summary>
        /// 書き込んだしおりの名称とID
        /// </summary>
        private Dictionary<string, int> writtenBookmarkIds = new Dictionary<string, int>();

        #endregion メンバ変数

        #region コンストラクタ

        /// <summary>
        /// IO01_NameCardFileWriterクラスのインスタンスを得る
        /// </summary>
        /// <param name="fileName">名刺データファイル(DB1)のファイル名。nullの場合は一時DB</param>
        public IO01_NameCardFileWriter(string fileName = null)
            : base(fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                this.nameCardsDB1 = new NameCardsDB1(this.connection, true);
                this.nameCardsDB2 = new NameCardsDB2(this.connection, false);
                this.nameCardsDB3 = new NameCardsDB3(this.connection, false);
                this.nameCardsDB4 = new NameCardsDB4(this.connection, false);
                this.nameCardsDB5 = new NameCardsDB5(this.connection, false);
                this.serialNumber = FileNameUtility.GetSerialNumberFromNameCardFileName(fileName);
                this.boxId = FileNameUtility.GetBoxIdFromNameCardFileName(fileName);
                if (this.serialNumber == null || this.boxId == null)
                {
                    throw new ArgumentException(
                        string.Format("名刺データファイル名の形式が不正です。filename={0}", fileName));
                }
            }
            else
            {
                TmpDB tmpDB = new TmpDB(this.connection, true);
                this.nameCardsDB1 = null;
                this.nameCardsDB2 = tmpDB;
                this.nameCardsDB3 = tmpDB;
                this.nameCardsDB4 = tmpDB;
                this.nameCardsDB5 = tmpDB;
                this.serialNumber = string.Empty;
                this.boxId = string.Empty;
            }
        }

        #endregion コンストラクタ

        #region 静的メソッド

        /// <summary>
        /// 名刺データファイル(DB1～DB5)を新規に作成します。
        /// </summary>
        /// <param name="folderName">作成するフォルダ</param>
        /// <param name="serialNumber">シリアル番号</param>
        /// <param name="boxId">ボックスID</param>
        public static void CreateNewFile(string folderName, string serialNumber, string boxId)
        {
            DBSetData dbSetData = new DBSetData();
            dbSetData.SerialNumber = serialNumber;
            dbSetData.HashId = Guid.NewGuid().ToString("N").ToUpper();

            string[] fileNames = FileNameUtility.GetNameCardFileNameList(serialNumber, boxId);
            for (int i = 0; i < fileNames.Length; i++)
            {
                string path = Path.Combine(folderName, fileNames[i]);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                using (IDbConnection conn = DbConnectionFactory.GetDbConnection(DBBase.GetConnectionString(path, false)))
                {
                    conn.Open();
                    using (IDbTransaction tran = conn.BeginTransaction())
                    {
                        DBBase db;
                        switch (i)
                        {
                            case 0: db = new NameCardsDB1(conn, true); break;
                            case 1: db = new NameCardsDB2(conn, true); break;
                            case 2: db = new NameCardsDB3(conn, true); break;
                            case 3: db = new NameCardsDB4(conn, true); break;
                            default: db = new NameCardsDB5(conn, true); break;
                        }
                        db.CreateDatabase();
                        new SQL.Table.DBSetDBTable(conn, db).Insert(dbSetData);
                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// 一時DB(TempNameCardFile.db)を新規に作成します。
        /// </summary>
        public static void CreateTemporaryFile()
        {
            string path = FileNameUtility.GetTemporaryFilePath();
            DeleteTemporaryFile();

            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(DBBase.GetConnectionString(path, false)))
            {
                conn.Open();
                new TmpDB(conn, true).CreateDatabase();
            }
        }

        /// <summary>
        /// 一時DB(TempNameCardFile.db)を削除します。
        /// </summary>
        public static void DeleteTemporaryFile()
        {
            string path = FileNameUtility.GetTemporaryFilePath();
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        #endregion 静的メソッド

        #region オーバーライド

        /// <summary>
        /// DBファイルを開く
        /// </summary>
        protected override void Open()
        {
            if (false == isOpen)
            {
                base.Open();

                if (this.serialNumber != "")
                {
                    string folderName = Path.GetDirectoryName(this.fileName);
                    nameCardsDB1.Attach(Path.Combine(folderName, FileNameUtility.GetNameCardFileName2(this.serialNumber, this.boxId)), this.nameCardsDB2 as DBBase);
                    nameCardsDB1.Attach(Path.Combine(folderName, FileNameUtility.GetNameCardFileName3(this.serialNumber, this.boxId)), this.nameCardsDB3 as DBBase);
                    nameCardsDB1.Attach(Path.Combine(folderName, FileNameUtility.GetNameCardFileName4(this.serialNumber, this.boxId)), this.nameCardsDB4 as DBBase);
                    nameCardsDB1.Attach(Path.Combine(folderName, FileNameUtility.GetNameCardFileName5(this.serialNumber, this.boxId)), this.nameCardsDB5 as DBBase);

                    // バックアップファイルの場合は、DBSetのシリアル番号で暗号化する
                    DBSetData dbSetData = nameCardsDB1.DbSetDBTable.GetData();
                    if (this.serialNumber.StartsWith("budb") && dbSetData != null)
                    {
                        this.serialNumber = dbSetData.SerialNumber;
                    }
                }

                PreEncrypt(this.serialNumber);
            }
        }

        /// <summary>
        /// テーブル初期化を行う
        /// </summary>
        public override void Truncate()
        {
            this.Open();
            this.BeginTransaction();

            if (this.nameCardsDB1 != null)
            {
                new SqlExecutor("DELETE FROM main.NameCards;", this.connection).ExecuteNonQuery();
                new SqlExecutor("DELETE FROM main.MyList;", this.connection).ExecuteNonQuery();
                new SqlExecutor("DELETE FROM main.Bookmark;", this.connection).ExecuteNonQuery();
                this.nameCardsDB1.MyListMasterDBTable.DeleteAll();
                this.nameCardsDB1.BookmarkMasterDBTable.DeleteAll();
            }
            new SqlExecutor("DELETE FROM Thumb1;", this.connection).ExecuteNonQuery();
            new SqlExecutor("DELETE FROM Thumb6;", this.connection).ExecuteNonQuery();
            new SqlExecutor("DELETE FROM Image;", this.connection).ExecuteNonQuery();
            new SqlExecutor("DELETE FROM BkImage;", this.connection).ExecuteNonQuery();
        }

        #endregion オーバーライド

        #region 名刺データ

        /// <summary>
        /// 名刺データを書き込みます。
        /// 新規(MemoNumberが負、または他のファイルの名刺)の場合は挿入し、画像もこのファイルに移します。
        /// それ以外は更新します。書き込んだMemoNumberとFileNameを引数のデータに設定します。
        /// </summary>
        /// <param name="data">名刺データ(複製)</param>
        /// <returns>書き込めた場合はtrue</returns>
        public bool WriteNameCardData(NameCardData data)
        {
            this.Open();
            this.BeginTransaction();

            if (data.MemoNumber >= 0 && this.IsThisFile(data.FileName))
            {
                this.nameCardsDB1.NameCardsDBTable.Update(this.EncryptNameCardData(data));
                this.WriteBookmarkAndMyList(data);
                return true;
            }

            byte[][] images;
            try
            {
                images = this.ReadImageBinaries(data);
            }
            catch (Exception ex)
            {
                Logger.Error("名刺画像の読み込みに失敗", ex);
                return false;
            }

            this.InsertNameCard(data, images);
            data.FileName = this.fileName;
            return true;
        }

        /// <summary>
        /// 名刺データを画像、マイリスト、しおりとともに追加します。(引数の名刺データは変更しません)
        /// </summary>
        /// <param name="data">名刺データ</param>
        public void AddNameCardData(NameCardData data)
        {
            this.Open();
            this.BeginTransaction();

            NameCardData clone = data.Clone() as NameCardData;
            this.InsertNameCard(clone, this.ReadImageBinaries(data));
        }

        /// <summary>
        /// 名刺データのマイリストとしおりの関連を書き直します。
        /// </summary>
        /// <param name="data">名刺データ</param>
        public void WriteBookmarkAndMyList(NameCardData data)
        {
            this.Open();
            this.BeginTransaction();

            this.nameCardsDB1.MyListDBTable.DeleteByNameCardId(data.MemoNumber);
            foreach (MyListData myListData in data.UsingMyList)
            {
                this.nameCardsDB1.MyListDBTable.Insert(data.MemoNumber, this.GetWrittenId(this.writtenMyListIds, myListData.Name, myListData.MyListId), myListData.DisplayOrder);
            }

            this.nameCardsDB1.BookmarkDBTable.DeleteByNameCardId(data.MemoNumber);
            foreach (BookmarkData bookmarkData in data.UsingBookmark)
            {
                this.nameCardsDB1.BookmarkDBTable.Insert(data.MemoNumber, this.GetWrittenId(this.writtenBookmarkIds, bookmarkData.Name, bookmarkData.BookmarkId));
            }
        }

        /// <summary>
        /// 名刺データを画像、マイリストとしおりの関連とともに削除します。
        /// </summary>
        /// <param name="data">名刺データ</param>
        public void DeleteNameCard(NameCardData data)
        {
            this.Open();
            this.BeginTransaction();

            int cardId = data.MemoNumber;
            this.nameCardsDB1.NameCardsDBTable.Delete(cardId);
            this.nameCardsDB1.MyListDBTable.DeleteByNameCardId(cardId);
            this.nameCardsDB1.BookmarkDBTable.DeleteByNameCardId(cardId);
            this.nameCardsDB2.Thumb1DBTable.Delete(cardId);
            this.nameCardsDB3.Thumb6DBTable.Delete(cardId);
            this.nameCardsDB4.ImageDBTable.Delete(cardId);
            this.nameCardsDB5.BkImageDBTable.Delete(cardId);
        }

        #endregion 名刺データ

        #region マイリスト・しおり

        /// <summary>
        /// マイリストを関連とともに削除します。
        /// </summary>
        /// <param name="data">マイリスト</param>
        public void DeleteMyList(MyListData data)
        {
            this.Open();
            this.BeginTransaction();

            this.nameCardsDB1.MyListMasterDBTable.Delete(data.MyListId);
            this.nameCardsDB1.MyListDBTable.DeleteByMyListId(data.MyListId);
        }

        /// <summary>
        /// しおりを関連とともに削除します。
        /// </summary>
        /// <param name="data">しおり</param>
        public void DeleteBookmark(BookmarkData data)
        {
            this.Open();
            this.BeginTransaction();

            this.nameCardsDB1.BookmarkMasterDBTable.Delete(data.BookmarkId);
            this.nameCardsDB1.BookmarkDBTable.DeleteByBookmarkId(data.BookmarkId);
        }

        /// <summary>
        /// マイリストのマスタをすべて削除します。
        /// </summary>
        public void ClearAllMyListData()
        {
            this.Open();
            this.BeginTransaction();

            this.nameCardsDB1.MyListMasterDBTable.DeleteAll();
        }

        /// <summary>
        /// しおりのマスタをすべて削除します。
        /// </summary>
        public void ClearAllBookmarkData()
        {
            this.Open();
            this.BeginTransaction();

            this.nameCardsDB1.BookmarkMasterDBTable.DeleteAll();
        }

        /// <summary>
        /// マイリストのマスタを追加し、振られたIDをMyListIdに設定します。
        /// </summary>
        /// <param name="data">マイリスト</param>
        public void WriteMyListData(MyListData data)
        {
            this.Open();
            this.BeginTransaction();

            this.nameCardsDB1.MyListMasterDBTable.Insert(data);
            data.MyListId = this.nameCardsDB1.LastInsertRowId();
            this.writtenMyListIds[data.Name] = data.MyListId;
        }

        /// <summary>
        /// しおりのマスタを追加し、振られたIDをBookmarkIdに設定します。
        /// </summary>
        /// <param name="data">しおり</param>
        public void WriteBookmarkData(BookmarkData data)
        {
            this.Open();
            this.BeginTransaction();

            this.nameCardsDB1.BookmarkMasterDBTable.Insert(data);
            data.BookmarkId = this.nameCardsDB1.LastInsertRowId();
            this.writtenBookmarkIds[data.Name] = data.BookmarkId;
        }

        #endregion マイリスト・しおり

        #region ボックス

        /// <summary>
        /// ボックスの表示順、名刺件数、カレントをパスワードファイルのボックス情報(FolSet)に書き込みます。
        /// 名刺件数はこのファイルの名刺の件数とします。
        /// </summary>
        /// <param name="data">ボックスデータ</param>
        public void WriteBoxData(BoxData data)
        {
            this.Open();
            this.BeginTransaction();

            data.CardCount = this.nameCardsDB1.NameCardsDBTable.GetCount();

            string passwordFileName = Path.Combine(Path.GetDirectoryName(this.fileName), FileNameUtility.GetPasswordFileName(this.serialNumber));
            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(DBBase.GetConnectionString(passwordFileName, false)))
            {
                conn.Open();
                new SettingsDB(conn, true).FolSetDBTable.Update(data);
            }
        }

        #endregion ボックス

        #region 画像

        /// <summary>
        /// 表面画像(大)とサムネイル(中・小)を書き込みます。
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <param name="image">表面画像</param>
        public void WriteFrontImage(NameCardData data, Image image)
        {
            this.WriteFrontImageBinary(data, ToJpeg(image, NameCardFileConstants.LargeImageWidth, NameCardFileConstants.LargeImageHeight));
            this.WriteThumb1Binary(data, ToJpeg(image, NameCardFileConstants.MiddleImageWidth, NameCardFileConstants.MiddleImageHeight));
            this.WriteThumb6Binary(data, ToJpeg(image, NameCardFileConstants.SmallImageWidth, NameCardFileConstants.SmallImageHeight));
        }

        /// <summary>
        /// 裏面画像を書き込みます。
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <param name="image">裏面画像</param>
        public void WriteBackImage(NameCardData data, Image image)
        {
            this.WriteBackImageBinary(data, ToJpeg(image, NameCardFileConstants.BackImageWidth, NameCardFileConstants.BackImageHeight));
        }

        /// <summary>
        /// 一括登録データの画像とサムネイルを書き込みます。
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <param name="image">画像(復号済み)</param>
        /// <param name="thumb1">サムネイル1(復号済み)</param>
        /// <param name="thumb6">サムネイル6(復号済み)</param>
        public void WriteContinueImage(NameCardData data, byte[] image, byte[] thumb1, byte[] thumb6)
        {
            this.WriteFrontImageBinary(data, image);
            this.WriteThumb1Binary(data, thumb1);
            this.WriteThumb6Binary(data, thumb6);
        }

        /// <summary>
        /// 表面画像(復号済みのバイナリ)を書き込みます。
        /// </summary>
        public void WriteFrontImageBinary(NameCardData data, byte[] image)
        {
            this.Open();
            this.BeginTransaction();

            int cardId = this.GetCardId(data);
            this.nameCardsDB4.ImageDBTable.Delete(cardId);
            if (image != null)
            {
                this.nameCardsDB4.ImageDBTable.Insert(cardId, this.EncryptImage(image));
            }
        }

        /// <summary>
        /// サムネイル1(復号済みのバイナリ)を書き込みます。
        /// </summary>
        public void WriteThumb1Binary(NameCardData data, byte[] image)
        {
            this.Open();
            this.BeginTransaction();

            int cardId = this.GetCardId(data);
            this.nameCardsDB2.Thumb1DBTable.Delete(cardId);
            if (image != null)
            {
                this.nameCardsDB2.Thumb1DBTable.Insert(cardId, this.EncryptImage(image));
            }
        }

        /// <summary>
        /// サムネイル6(復号済みのバイナリ)を書き込みます。
        /// </summary>
        public void WriteThumb6Binary(NameCardData data, byte[] image)
        {
            this.Open();
            this.BeginTransaction();

            int cardId = this.GetCardId(data);
            this.nameCardsDB3.Thumb6DBTable.Delete(cardId);
            if (image != null)
            {
                this.nameCardsDB3.Thumb6DBTable.Insert(cardId, this.EncryptImage(image));
            }
        }

        /// <summary>
        /// 裏面画像(復号済みのバイナリ)を書き込みます。
        /// </summary>
        public void WriteBackImageBinary(NameCardData data, byte[] image)
        {
            this.Open();
            this.BeginTransaction();

            int cardId = this.GetCardId(data);
            this.nameCardsDB5.BkImageDBTable.Delete(cardId);
            if (image != null)
            {
                this.nameCardsDB5.BkImageDBTable.Insert(cardId, this.EncryptImage(image));
            }
        }

        /// <summary>
        /// コピー元の名刺の画像をすべて、コピー先の名刺の画像として書き込みます。
        /// </summary>
        /// <param name="source">コピー元の名刺データ</param>
        /// <param name="copy">コピー先の名刺データ</param>
        public void CopyImage(NameCardData source, NameCardData copy)
        {
            byte[][] images = this.ReadImageBinaries(source);
            this.WriteFrontImageBinary(copy, images[0]);
            this.WriteThumb1Binary(copy, images[1]);
            this.WriteThumb6Binary(copy, images[2]);
            this.WriteBackImageBinary(copy, images[3]);
        }

        #endregion 画像

        #region プライベートメソッド

        /// <summary>
        /// 名刺データを挿入し、画像とマイリスト・しおりの関連を書き込みます。
        /// 挿入したROWIDをMemoNumberに設定します。
        /// </summary>
        private void InsertNameCard(NameCardData data, byte[][] images)
        {
            this.nameCardsDB1.NameCardsDBTable.Insert(this.EncryptNameCardData(data));
            data.MemoNumber = this.nameCardsDB1.LastInsertRowId();

            this.WriteFrontImageBinary(data, images[0]);
            this.WriteThumb1Binary(data, images[1]);
            this.WriteThumb6Binary(data, images[2]);
            this.WriteBackImageBinary(data, images[3]);
            this.WriteBookmarkAndMyList(data);
        }

        /// <summary>
        /// 名刺の画像(表面、サムネイル1、サムネイル6、裏面)を復号済みのバイナリで読み込みます。
        /// 無い画像はnullです。画像がこのファイルにあればこのファイルの接続で読み込みます。
        /// </summary>
        private byte[][] ReadImageBinaries(NameCardData data)
        {
            bool hasBackImage = data.BackImageMark == (int)BackImageMarkMask.IsExist;
            bool isThisFile = string.IsNullOrEmpty(data.FileName) ? string.IsNullOrEmpty(this.serialNumber) : this.IsThisFile(data.FileName);
            if (isThisFile)
            {
                this.Open();
                int cardId = this.GetCardId(data);
                return new byte[][]
                {
                    this.DecryptImage(this.nameCardsDB4.ImageDBTable.GetImageData(cardId)),
                    this.DecryptImage(this.nameCardsDB2.Thumb1DBTable.GetImageData(cardId)),
                    this.DecryptImage(this.nameCardsDB3.Thumb6DBTable.GetImageData(cardId)),
                    hasBackImage ? this.DecryptImage(this.nameCardsDB5.BkImageDBTable.GetImageData(cardId)) : null
                };
            }

            using (IO01_NameCardFileReader reader = new IO01_NameCardFileReader(string.IsNullOrEmpty(data.FileName) ? null : data.FileName))
            {
                return new byte[][]
                {
                    reader.ReadFrontImageBinary(data),
                    reader.ReadThumb1Binary(data),
                    reader.ReadThumb6Binary(data),
                    hasBackImage ? reader.ReadBackImageBinary(data) : null
                };
            }
        }

        /// <summary>
        /// 書き込み先での名刺のキーを取得します。(一時DBはInternalId、名刺データファイルはMemoNumber)
        /// </summary>
        private int GetCardId(NameCardData data)
        {
            return string.IsNullOrEmpty(this.serialNumber) ? (int)data.InternalId : data.MemoNumber;
        }

        /// <summary>
        /// 指定したファイルがこのファイルかどうかを判定します。
        /// </summary>
        private bool IsThisFile(string fileName)
        {
            return !string.IsNullOrEmpty(fileName)
                && string.Compare(Path.GetFullPath(fileName), Path.GetFullPath(this.fileName), StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// このファイルに書き込んだマイリスト・しおりのIDを名称から取得します。書き込んでいなければ既定のIDです。
        /// </summary>
        private int GetWrittenId(Dictionary<string, int> writtenIds, string name, int defaultId)
        {
            int id;
            return writtenIds.TryGetValue(name, out id) ? id : defaultId;
        }

        /// <summary>
        /// 画像を指定サイズに伸縮したJPEGのバイナリにします。
        /// </summary>
        private static byte[] ToJpeg(Image image, int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, 0, 0, width, height);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bitmap.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }

        #endregion プライベートメソッド
    }
}
