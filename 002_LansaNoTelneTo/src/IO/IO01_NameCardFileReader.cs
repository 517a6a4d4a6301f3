/*
 * Reads name cards, their my-list and bookmark links, the master lists and image blobs from five
 * databases sharing one connection, or from a single temporary database when no file name is
 * given. Opening is lazy: most reads call Open, which on first use opens the connection, checks
 * that the four sibling files exist beside the main one, attaches them, checks that their DBSet
 * records agree and runs PreDecrypt. Read and Next load a card's links, decrypt it and set its
 * box, file name and serial. Next depends on OpenQuery having opened the reader. Image reads
 * choose a card key and decrypt the blob held in the matching database.
 */
using System;
using System.IO;
using System.Drawing;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.IO.Common;
using LansaNo.TelneTo.IO.Converter;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.SQL.Table;
using System.Collections.Generic;

namespace LansaNo.TelneTo.IO
{
    /// <summary>
    /// 名刺データファイルからのデータ読み込みを行うクラス
    /// </summary>
    /// <remarks>
    /// 名刺データファイルから名刺データを読み込むクラス
    /// </remarks>
    public class IO01_NameCardFileReader : IO00_DbReaderBase<NameCardData>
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

        #endregion メンバ変数

        #region パブリック プロパティ

        /// <summary>
        /// シリアル番号を取得または設定する
        /// </summary>
        public string SerialNumber
        {
            get
            {
                // Reading the serial forces Open, because Open may replace a serial starting with
                // "budb" with the one stored in the main database's DBSet record.
                Open();
                return serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }

        #endregion パブリック プロパティ

        /// <summary>
        /// IO01_NameCardFileReaderクラスのインスタンスを得る
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public IO01_NameCardFileReader(string fileName = null)
            : base(fileName)
        {
            // With a file name, DB1 is the main database on the connection and DB2 to DB5 are
            // attached ones. The serial and box ID are parsed from the name, and a name that
            // yields null for either is rejected.
            if (!string.IsNullOrEmpty(fileName)) {
                this.nameCardsDB1 = new NameCardsDB1(this.connection, true);
                this.nameCardsDB2 = new NameCardsDB2(this.connection, false);
                this.nameCardsDB3 = new NameCardsDB3(this.connection, false);
                this.nameCardsDB4 = new NameCardsDB4(this.connection, false);
                this.nameCardsDB5 = new NameCardsDB5(this.connection, false);
                this.serialNumber = FileNameUtility.GetSerialNumberFromNameCardFileName(fileName);
                this.boxId = FileNameUtility.GetBoxIdFromNameCardFileName(fileName);
                if (this.serialNumber == null || this.boxId == null)
                {
                    throw new System.ArgumentException(
                        string.Format("名刺データファイル名の形式が不正です。filename={0}", fileName));
                }
            }
            else {
                // Without a file name, one TmpDB serves as the main database and as DB2 to DB5,
                // and DB1 stays null. Members that reach nameCardsDB1 therefore need the file-name
                // form.
                TmpDB tmpDB = new TmpDB(connection, true);
                this.nameCardsDB1 = null;
                this.nameCardsDB2 = tmpDB;
                this.nameCardsDB3 = tmpDB;
                this.nameCardsDB4 = tmpDB;
                this.nameCardsDB5 = tmpDB;
                // The empty serial later makes Open skip attaching and the DBSet check, and makes
                // image reads key by InternalId.
                this.serialNumber = string.Empty;
                this.boxId = string.Empty;
            }
        }

        /// <summary>
        /// DBファイルを開く
        /// </summary>
        /// <exception cref="System.IO.IOException"/>
        /// <remarks>
        /// ファイル名チェック
        /// 同名4ファイル存在チェック
        /// 1番目以外のDBにアタッチ
        /// DBSetチェック(整合性チェックも)
        /// 暗号化設定チェック、必要なら復号化
        /// </remarks>
        protected override void Open()
        {
            // isOpen makes the open sequence run once per reader. It is set only at the very end,
            // so any exception along the way leaves the reader marked unopened.
            if (false == isOpen) {
                this.connection.Open();

                // ファイル名に合わせて、アタッチするDBの決定
                if (this.serialNumber != "")
                {
                    // Sibling files are looked for in the same folder as the main file, under
                    // names derived from the serial and the box ID.
                    string folderName = Path.GetDirectoryName(this.fileName);

                    // 接続文字列の作成(DB2 DB3 DB4 DB5)
                    string db2 = Path.Combine(folderName, FileNameUtility.GetNameCardFileName2(this.serialNumber, this.boxId));
                    string db3 = Path.Combine(folderName, FileNameUtility.GetNameCardFileName3(this.serialNumber, this.boxId));
                    string db4 = Path.Combine(folderName, FileNameUtility.GetNameCardFileName4(this.serialNumber, this.boxId));
                    string db5 = Path.Combine(folderName, FileNameUtility.GetNameCardFileName5(this.serialNumber, this.boxId));

                    // 他のファイルが存在しなければエクセプションを発生させる
                    if (false == File.Exists(db2))
                    {
                        // All four siblings must exist before anything is attached. The first
                        // missing one is reported by its full path.
                        throw new IOException("ファイルが存在しない。filename=" + db2);
                    }
                    if (false == File.Exists(db3))
                    {
                        throw new IOException("ファイルが存在しない。filename=" + db3);
                    }
                    if (false == File.Exists(db4))
                    {
                        throw new IOException("ファイルが存在しない。filename=" + db4);
                    }
                    if (false == File.Exists(db5))
                    {
                        throw new IOException("ファイルが存在しない。filename=" + db5);
                    }

                    // 他のDBをアタッチする。
                    nameCardsDB1.Attach(db2, this.nameCardsDB2 as DBBase);
                    // Attach is called on DB1 with each sibling path and its DB object, so DB2 to
                    // DB5 are reached through the shared connection.
                    nameCardsDB1.Attach(db3, this.nameCardsDB3 as DBBase);
                    nameCardsDB1.Attach(db4, this.nameCardsDB4 as DBBase);
                    nameCardsDB1.Attach(db5, this.nameCardsDB5 as DBBase);

                    // DBSETの情報を取得して整合性の確認をする
                    List<DBSetData> dbSetDatas = new List<DBSetData>();
                    // DBSet records are collected in the order DB1 to DB5, so index 0 is the main
                    // database's record. CheckDBSetData decides whether the five agree.
                    dbSetDatas.Add(nameCardsDB1.DbSetDBTable.GetData());
                    dbSetDatas.Add(nameCardsDB2.DbSetDBTable.GetData());
                    dbSetDatas.Add(nameCardsDB3.DbSetDBTable.GetData());
                    dbSetDatas.Add(nameCardsDB4.DbSetDBTable.GetData());
                    dbSetDatas.Add(nameCardsDB5.DbSetDBTable.GetData());
                    if (false == CheckDBSetData(dbSetDatas))
                    {
                        throw new Exception("ファイル形式不正");
                    }
                    // パス項目に上書きせずに、読み込んだシリアルを使用する
                    // シリアルがある場合はリカバリデータ ない場合はエアドロップデータ
                    if(this.serialNumber.StartsWith("budb"))
                    {
                        // The serial parsed from the file name is replaced here. The stored value
                        // is then passed to PreDecrypt and set on every card this reader returns.
                        this.serialNumber = dbSetDatas[0].SerialNumber;
                    }
                }

                // 暗号化設定がオンの場合まとめて復号化 -  フロントクラスのOpenをコール
                PreDecrypt(this.serialNumber);

                this.isOpen = true;
            }
        }

        /// <summary>
        /// クエリオープン
        /// </summary>
        public void OpenQuery()
        {
            this.Open();
            // OpenQuery must come before Next, which reads through this query and does not call
            // Open itself.
            nameCardsDB1.NameCardsDBTable.OpenQuery();
        }

        /// <summary>
        /// クエリクローズ
        /// </summary>
        public void CloseQuery()
        {
            this.Open();
            this.nameCardsDB1.NameCardsDBTable.CloseQuery();
        }

        /// <summary>
        /// 次のデータを返す
        /// </summary>
        /// <param name="boxData">ボックスデータ(存在するならばSerialNumberが一致していること)</param>
        /// <returns>NameCardData</returns>
        public NameCardData Next(BoxData boxData)
        {
            // A null from the query means there are no more cards.
            NameCardData data = nameCardsDB1.NameCardsDBTable.Next();
            if (null == data) {
                return null;
            }

            // MemoNumber is the card ID used to fetch the linked rows from the my-list and
            // bookmark tables.
            data.MyList = nameCardsDB1.MyListDBTable.GetListByCardId(data.MemoNumber);
            data.Bookmark = nameCardsDB1.BookmarkDBTable.GetListByCardId(data.MemoNumber);

            // まとめて復号化設定があれば復号化
            data = this.DecryptNameCardData(data);

            // These are set on the object returned by decryption. Every linked my-list and
            // bookmark entry is given the same box.
            data.BoxData = boxData;
            data.FileName = fileName;
            data.SerialNumber = serialNumber;

            foreach (var item in data.MyList)
            {
                item.BoxData = boxData;
            }
            foreach (var item in data.Bookmark)
            {
                item.BoxData = boxData;
            }

            return data;
        }

        /// <summary>
        /// 指定位置のデータを返す
        /// </summary>
        /// <param name="boxData">ボックスデータ(存在するならばSerialNumberが一致していること)</param>
        /// <param name="offset">名刺No</param>
        /// <returns>NameCardData</returns>
        public NameCardData Read(BoxData boxData, int offset)
        {
            this.Open();

            // offset is passed directly to GetData as the card number, and a null result means
            // there is no such card.
            NameCardData data = nameCardsDB1.NameCardsDBTable.GetData(offset);
            if (null == data)
            {
                return null;
            }

            data.MyList = nameCardsDB1.MyListDBTable.GetListByCardId(data.MemoNumber);
            data.Bookmark = nameCardsDB1.BookmarkDBTable.GetListByCardId(data.MemoNumber);

            // まとめて復号化設定があれば復号化
            data = this.DecryptNameCardData(data);

            data.BoxData = boxData;
            data.FileName = fileName;
            data.SerialNumber = serialNumber;

            foreach (MyListData item in data.MyList)
            {
                item.BoxData = boxData;
            }

            foreach (BookmarkData item in data.Bookmark)
            {
                item.BoxData = boxData;
            }

            return data;
        }

        /// <summary>
        /// MyListDataのリストを取得する
        /// </summary>
        /// <param name="boxData">ボックスデータ</param>
        /// <returns>MyListDataのリスト</returns>
        /// <remarks>
        /// recエンジンとの整合性の関係でこのメソッドは
        /// ソートをしていません、利用する側で都度ソートさせてください
        /// ソートの指定：MemoNumber昇順→InternalId昇順
        /// </remarks>
        public List<MyListData> ReadMyListData(BoxData boxData)
        {
            this.Open();
            // Every entry in the list from the master table is given the caller's box before it is
            // returned.
            List<MyListData> myListDatas = this.nameCardsDB1.MyListMasterDBTable.GetList();
            foreach (MyListData item in myListDatas)
            {
                item.BoxData = boxData;
            }
            return myListDatas;
        }

        /// <summary>
        /// BookmarkDataのリストを取得する
        /// </summary>
        /// <param name="boxData">ボックスデータ</param>
        /// <returns>BookmarkDataのリスト</returns>
        /// <remarks>
        /// recエンジンとの整合性の関係でこのメソッドは
        /// ソートをしていません、利用する側で都度ソートさせてください
        /// ソートの指定：MemoNumber昇順→InternalId昇順
        /// </remarks>
        public List<BookmarkData> ReadBookmarkData(BoxData boxData)
        {
            this.Open();
            // Same steps as ReadMyListData, but using the bookmark master table.
            List<BookmarkData> myListDatas = this.nameCardsDB1.BookmarkMasterDBTable.GetList();
            foreach (BookmarkData item in myListDatas)
            {
                item.BoxData = boxData;
            }
            return myListDatas;
        }

        /// <summary>
        /// 自分が使用中(MyCardMark=1)のデータ数を返す
        /// </summary>
        /// <returns>自分が使用中のデータ数</returns>
        /// <remarks>
        /// ここではDBに格納されているMyCardMakrの数を返すのみで
        /// 自分だけがMyCardMark=1にする制御は行っていませんので
        /// 名刺データファイルを編集して自分が使用中になっている
        /// ファイルのカードIDの最大値取得できない場合があります。
        /// </remarks>
        public int GetMyCardCount()
        {
            this.Open();
            return nameCardsDB1.NameCardsDBTable.GetMyCardCount();
        }

        /// <summary>
        /// 表イメージの取得
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>Bitmapイメージ</returns>
        /// <remarks>null許可</remarks>
        public Image ReadFrontImage(NameCardData data)
        {
            // Decodes the bytes from ReadFrontImageBinary with ImageConverterEx, so it shares that
            // method's open, key and decryption steps.
            byte[] binData = this.ReadFrontImageBinary(data);
            return ImageConverterEx.ToImage(binData);
        }

        /// <summary>
        /// 表イメージの取得
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>Frontバイナリデータ</returns>
        /// <remarks>null許可</remarks>
        public byte[] ReadFrontImageBinary(NameCardData data)
        {
            this.Open();

            // 名刺管理情報から画像情報を取り出しイメージに変換して返す
            int cardId = string.IsNullOrEmpty(this.serialNumber) ? (int)data.InternalId : data.MemoNumber;
            // The key above is InternalId when the serial is empty (temporary mode) and MemoNumber
            // otherwise. For example, a temporary card with InternalId 7 is looked up as 7
            // whatever its MemoNumber is. Front images are held in DB4.
            byte[] imgBin = nameCardsDB4.ImageDBTable.GetImageData(cardId);

            // まとめて復号化設定があれば復号化
            return this.DecryptImage(imgBin);
        }

        /// <summary>
        /// 部分カット6イメージの取得
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>Bitmapイメージ</returns>
        /// <remarks>null許可</remarks>
        public Image ReadBackImage(NameCardData data)
        {
            byte[] binData = this.ReadBackImageBinary(data);
            return ImageConverterEx.ToImage(binData);
        }

        /// <summary>
        /// 部分カット6イメージの取得
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <returns>Backバイナリデータ</returns>
        /// <remarks>null許可</remarks>
        public byte[] ReadBackImageBinary(NameCardData data)
        {
            this.Open();

            // 名刺IDを使用して、バックイメージを取り出し返す
            int cardId = string.IsNullOrEmpty(this.serialNumber) ? (int)data.InternalId : data.MemoNumber;
            // Back images come from DB5, using the same choice of key.
            byte[] imgBin = nameCardsDB5.BkImageDBTable.GetImageData(cardId);

            // まとめて復号化設定があれば復号化
            return this.DecryptImage(imgBin);
        }

        /// <summary>
        /// サムネイル1の取得
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <remarks>データ修復を行っているためnullは返らないがnull許可とする</remarks>
        /// <returns>サムネイル1バイナリデータ</returns>
        public byte[] ReadThumb1Binary(NameCardData data)
        {
            // Thumb1データを返す
            this.Open();
            int cardId = string.IsNullOrEmpty(this.serialNumber) ? (int)data.InternalId : data.MemoNumber;
            // Thumbnail 1 is held in DB2 and thumbnail 6 in DB3. Both use the
            // InternalId-or-MemoNumber key and the same decryption.
            byte[] imgBin = nameCardsDB2.Thumb1DBTable.GetImageData(cardId);

            // まとめて復号化設定があれば復号化
            return this.DecryptImage(imgBin);
        }

        /// <summary>
        /// サムネイル6の取得
        /// </summary>
        /// <param name="data">名刺データ</param>
        /// <remarks>データ修復を行っているためnullは返らないがnull許可とする</remarks>
        /// <returns>サムネイル6バイナリデータ</returns>
        public byte[] ReadThumb6Binary(NameCardData data)
        {
            this.Open();
            int cardId = string.IsNullOrEmpty(this.serialNumber) ? (int)data.InternalId : data.MemoNumber;
            // In temporary mode DB2 to DB5 are the same TmpDB, so all four image reads go to one
            // database.
            byte[] imgBin = nameCardsDB3.Thumb6DBTable.GetImageData(cardId);

            // まとめて復号化設定があれば復号化
            return this.DecryptImage(imgBin);
        }
    }
}
