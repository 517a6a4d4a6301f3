/*
 * Encrypts and decrypts card text and images with keys derived from a serial number, and re-keys
 * the rows of a card database when that serial changes. The constructor sums the serial's UTF-8
 * bytes into a one-byte image key and into two 256-entry text maps that are inverses of each
 * other, and the text and image methods only read these. The card-level methods apply the text
 * methods field by field. Each static ConvertCipherDB method builds a decryptor from the serial
 * stored in the database and an encryptor from the new serial, then rewrites one table inside a
 * single transaction before storing the new serial and hash.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LansaNo.TelneTo.SQL.DB;
using LansaNo.TelneTo.Common.SQL;
using System.Data;
using LansaNo.TelneTo.Data;
using System.ComponentModel;
 
namespace LansaNo.TelneTo.IO.Common
{
    /// <summary>
    /// 名刺データベース暗号化クラス(2014/03/27 リファクタリング)
    /// </summary>
    internal class DBCipher
    {
        /// <summary>Pattern4-64</summary>
        private static readonly byte[] PITREC_64 = new byte[] { 0x2b, 0x2f, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4a, 0x4b, 0x4c, 0x4d, 0x4e, 0x4f, 0x50, 0x51, 0x52, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5a, 0x61, 0x62, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69, 0x6a, 0x6b, 0x6c, 0x6d, 0x6e, 0x6f, 0x70, 0x71, 0x72, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7a };

        /// <summary>画像暗号化対象の先頭バイト数</summary>
        private const int IMAGE_ENCRYPT_LENGTH = 567;

        private string serialNumber;
        /// <summary>
        /// Inverse of textEncryptMap: maps each pair string back to the byte it was built from, and
        /// is read only by DecryptText.
        /// </summary>
        private Dictionary<string, byte> textDecryptMap;
        /// <summary>
        /// Low 8 bits of the sum of the serial's UTF-8 bytes. It is XORed over the image head, so
        /// applying it twice restores the input.
        /// </summary>
        private byte imageEncryptKey;
        /// <summary>
        /// Holds all 256 byte values, each mapped to its pair string. EncryptText concatenates
        /// these, one pair per UTF-8 byte of the plain text.
        /// </summary>
        private Dictionary<byte, string> textEncryptMap;        
        
        /// <summary>
        /// シリアル番号による暗号化アルゴリズム定義を作成する
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        internal DBCipher(string serialNumber)
        {
            this.serialNumber = serialNumber;
            // All three derivations run once here from the same serial, so an instance is tied to
            // one serial. Re-keying needs two instances, as the ConvertCipherDB methods create.
            this.imageEncryptKey = MakeImageEncryptKey(serialNumber);
            this.textDecryptMap = MakeTextDecryptMap(serialNumber);
            this.textEncryptMap = MakeTextEncryptMap(serialNumber);
        }

        /// <summary>
        /// 名刺画像暗号化キー生成
        /// </summary>
        /// <param name="serialNumber">シリアル番号（UNICODE）</param>
        /// <returns>名刺画像暗号化キー</returns>
        private byte MakeImageEncryptKey(string serialNumber)
        {
            // A null serial makes GetBytes throw ArgumentNullException, so no instance can be
            // built without one.
            byte[] bytes = Encoding.UTF8.GetBytes(serialNumber);
            int encryptKey = 0;
            
            for (int i = 0; i < bytes.Length; i++)
            {
                encryptKey += bytes[i];
            }

            // Only the low 8 bits of the running sum survive. For example, bytes summing to 700
            // give 700 & 0xff = 188 (0xbc), and serials whose byte sums match mod 256 share an
            // image key.
            return (byte)(encryptKey & 0xff);
        }

        /// <summary>
        /// テキスト暗号化マップ作成
        /// </summary>
        /// <param name="serialNumber">シリアル番号（UNICODE）</param>
        /// <returns>テキスト暗号化マップ</returns>
        private Dictionary<byte, string> MakeTextEncryptMap(string serialNumber)
        {
            Dictionary<byte, string> encryptMap = new Dictionary<byte, string>();
            // The key is split into two 5-bit offsets. With a byte sum of 700, preChar = (700 >>
            // 5) & 0x1f = 21 and postChar = 700 & 0x1f = 28.
            int encryptKey = MakeTextEncryptKey(serialNumber);
            byte preChar = (byte)((encryptKey >> 5) & 0x1f);
            byte postChar = (byte)(encryptKey & 0x1f);
            // An identity table of all 256 byte values, so the map covers every byte EncryptText
            // can meet and Add sees each key once.
            byte[] tmp = new byte[256];
            for (int i = 0; i < tmp.Length; i++)
            {
                tmp[i] = (byte)i;
            }
            //5bitとにばらして暗号化キーで置換し、2byte化して暗号化マップ作成
            byte[] encryptArray = new byte[2];
            for (int i = 0; i < tmp.Length; i++)
            {
                // The high part takes bits 3–7 and the low part bits 0–4. They overlap in bits
                // 3–4, but together they still single out the byte. Each part is 0–31 and each
                // offset 0–31, so the index stays within 0–62 and the byte cast cannot wrap. With
                // offsets 21 and 28, byte 65 gives (65 >> 3) + 21 = 29 and (65 & 0x1f) + 28 = 29.
                byte preIndex = (byte)(((tmp[i] >> 3) & 0x1f) + preChar);
                byte postIndex = (byte)((tmp[i] & 0x1f) + postChar);
                encryptArray[0] = PITREC_64[preIndex];
                encryptArray[1] = PITREC_64[postIndex];
                encryptMap.Add(tmp[i], Encoding.UTF8.GetString(encryptArray));
            }
            return encryptMap;
        }

        /// <summary>
        /// テキスト暗号化キー生成
        /// </summary>
        /// <param name="serialNumber">シリアル番号（UNICODE）</param>
        /// <returns>テキスト暗号化キー</returns>
        private int MakeTextEncryptKey(string serialNumber)
        {
            byte[] tmp = Encoding.UTF8.GetBytes(serialNumber);
            int encryptKey = 0;
            for (int i = 0; i < tmp.Length; i++)
            {
                encryptKey += tmp[i];
            }

            // Keeping the low 10 bits limits the key to 0–1023, exactly the two 5-bit offsets the
            // map builders extract. For example, a sum of 1100 becomes 1100 & 0x3ff = 76.
            return encryptKey & 0x3ff;
        }

        /// <summary>
        /// テキスト復号化マップ作成
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <returns>テキスト復号化マップ</returns>
        private Dictionary<string, byte> MakeTextDecryptMap(string serialNumber)
        {
            Dictionary<string, byte> decryptMap = new Dictionary<string, byte>();
            // This must build pairs exactly as MakeTextEncryptMap does, with key and value
            // swapped. If either loop changes alone, DecryptText no longer reverses EncryptText.
            int encryptKey = MakeTextEncryptKey(serialNumber);
            byte preChar = (byte)((encryptKey >> 5) & 0x1f);
            byte postChar = (byte)(encryptKey & 0x1f);

            byte[] tmp = new byte[256];
            for (int i = 0; i < tmp.Length; i++)
            {
                tmp[i] = (byte)i;
            }

            //5bitとにばらして暗号化キーで置換し、2byte化して暗号化マップ作成
            byte[] encryptArray = new byte[2];
            for (int i = 0; i < tmp.Length; i++)
            {
                byte preIndex = (byte)(((tmp[i] >> 3) & 0x1f) + preChar);
                byte postIndex = (byte)((tmp[i] & 0x1f) + postChar);
                encryptArray[0] = PITREC_64[preIndex];
                encryptArray[1] = PITREC_64[postIndex];
                // Distinct bytes give distinct index pairs (see the bit split above), and the
                // table entries are distinct, so Add never meets a duplicate key.
                decryptMap.Add(Encoding.UTF8.GetString(encryptArray), tmp[i]);
            }
            return decryptMap;
        }

        /// <summary>
        /// 指定された文字列を復号する
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>復号後の文字列</returns>
        internal string DecryptText(string target)
        {
            // Null and empty input both come back as an empty string, so a missing field decrypts
            // to empty rather than null.
            if (string.IsNullOrEmpty(target))
            {
                return string.Empty;
            }
            else
            {
                // Every plain byte was encoded as a pair, so an odd length cannot be valid. It
                // yields an empty string instead of an exception.
                if (target.Length % 2 != 0)
                    return "";

                char[] temp = new char[2];
                string str = null;
                byte[] bts = new byte[target.Length / 2];
                // Walks the input two chars at a time. For example, a 6-char input fills bytes 0,
                // 1 and 2 through t / 2.
                for (int t = 0; t < target.Length; t += 2)
                {
                    temp[0] = target[t];
                    temp[1] = target[t + 1];
                    str = new string(temp);
                    // The dictionary indexer throws KeyNotFoundException for a pair this serial's
                    // offsets never produce, for example text written under another key.
                    bts[t / 2] = this.textDecryptMap[str];
                }
                // The bytes are decoded as UTF-8 because EncryptText encoded UTF-8. Invalid
                // sequences become replacement characters rather than throwing.
                return Encoding.UTF8.GetString(bts);
            }
        }

        /// <summary>
        /// 指定された画像を復号する
        /// </summary>
        /// <param name="data">対象画像バイナリ</param>
        /// <returns>復号後の画像バイナリ</returns>
        internal byte[] DecryptImage(byte[] data)
        {
            //iOSとの互換性が保たれるよう排他的論理和を使用
            return EncryptImage(data);
        }

        /// <summary>
        /// 指定された文字列を暗号化する
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>暗号化後の文字列</returns>
        internal string EncryptText(string target)
        {
            // target must not be null, because GetBytes throws ArgumentNullException for it,
            // unlike DecryptText, which accepts null. An empty target gives an empty result.
            byte[] original = Encoding.UTF8.GetBytes(target);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < original.Length; i++)
            {
                // All 256 byte values are in the map, so the lookup cannot miss. Output grows by
                // one pair per UTF-8 byte, so a character that encodes to 3 bytes becomes three
                // pairs.
                sb.Append(this.textEncryptMap[original[i]]);
            }
            return sb.ToString();
        }
      
        /// <summary>
        /// 指定された画像を暗号化する
        /// </summary>
        /// <param name="data">対象画像バイナリ</param>
        /// <returns>暗号化後の画像バイナリ</returns>
        internal byte[] EncryptImage(byte[] data)
        {
            // 画像が無い(null)場合はそのまま返す
            if (data == null)
            {
                return null;
            }

            //iOSとの互換性が保たれるよう排他的論理和を使用
            byte[] convertedData = new byte[data.Length];
            // A new array is filled, so the caller's buffer is left unchanged.
            for (int i = 0; i < data.Length; i++)
            {
                // XOR with the same key is its own inverse, which is why DecryptImage just calls
                // this method. For example, 0x12 ^ 0xbc = 0xae and 0xae ^ 0xbc = 0x12.
                if (i < IMAGE_ENCRYPT_LENGTH)
                {
                    convertedData[i] = (byte)(data[i] ^ this.imageEncryptKey);
                }
                else
                {
                    convertedData[i] = data[i];
                }
            }
            return convertedData;
        }
        
        /// <summary>
        /// 指定された名刺データを復号する
        /// </summary>
        /// <param name="data">対象の名刺データ</param>
        /// <returns>復号後の名刺データ</returns>
        internal NameCardData DecryptNameCardData(NameCardData data)
        {
            // Decrypts in place: the passed object's fields are overwritten and the same instance
            // is returned, so the caller's object no longer holds ciphertext. A null or empty
            // field becomes an empty string. CompanyKanaTab and NameKanaTab are not touched.
            data.CompanyName = DecryptText(data.CompanyName);
            data.CompanyNameKana = DecryptText(data.CompanyNameKana);
            data.Name = DecryptText(data.Name);
            data.NameKana = DecryptText(data.NameKana);
            data.Department = DecryptText(data.Department);
            data.Title = DecryptText(data.Title);
            data.PostalCode1 = DecryptText(data.PostalCode1);
            data.PostalCode2 = DecryptText(data.PostalCode2);
            data.Address1 = DecryptText(data.Address1);
            data.Address2 = DecryptText(data.Address2);
            data.Phone1 = DecryptText(data.Phone1);
            data.Phone2 = DecryptText(data.Phone2);
            data.Phone3 = DecryptText(data.Phone3);
            data.Fax1 = DecryptText(data.Fax1);
            data.Fax2 = DecryptText(data.Fax2);
            data.Fax3 = DecryptText(data.Fax3);
            data.Url1 = DecryptText(data.Url1);
            data.Url2 = DecryptText(data.Url2);
            data.Mail1 = DecryptText(data.Mail1);
            data.Mail2 = DecryptText(data.Mail2);
            data.Memo = DecryptText(data.Memo);
            return data;
        }

        /// <summary>
        /// 指定された名刺データを暗号化する
        /// </summary>
        /// <remarks><seealso cref="NameCardData.CompanyKanaTab"/>、
        /// <seealso cref="NameCardData.NameKanaTab"/>をまず算出する</remarks>
        /// <param name="data">対象の名刺データ</param>
        /// <returns>暗号化後の名刺データ</returns>
        internal NameCardData EncryptNameCardData(NameCardData data)
        {
            // The tab values are computed from the plain kana before anything is encrypted, and
            // they are set on the caller's object before Clone is called.
            data.CompanyKanaTab = GetTabValue(data.CompanyNameKana);
            data.NameKanaTab = GetTabValue(data.NameKana);

            //呼び出し側が保持しているdataまで暗号化しないよう複製する
            NameCardData encryptedData = data.Clone() as NameCardData;
            // Plain values are read from data and ciphertext is written only to the clone. A null
            // value in any listed field makes EncryptText throw, so those fields need at least an
            // empty string.
            encryptedData.CompanyName = EncryptText(data.CompanyName);
            encryptedData.CompanyNameKana = EncryptText(data.CompanyNameKana);
            encryptedData.Name = EncryptText(data.Name);
            encryptedData.NameKana = EncryptText(data.NameKana);
            encryptedData.Department = EncryptText(data.Department);
            encryptedData.Title = EncryptText(data.Title);
            encryptedData.PostalCode1 = EncryptText(data.PostalCode1);
            encryptedData.PostalCode2 = EncryptText(data.PostalCode2);
            encryptedData.Address1 = EncryptText(data.Address1);
            encryptedData.Address2 = EncryptText(data.Address2);
            encryptedData.Phone1 = EncryptText(data.Phone1);
            encryptedData.Phone2 = EncryptText(data.Phone2);
            encryptedData.Phone3 = EncryptText(data.Phone3);
            encryptedData.Fax1 = EncryptText(data.Fax1);
            encryptedData.Fax2 = EncryptText(data.Fax2);
            encryptedData.Fax3 = EncryptText(data.Fax3);
            encryptedData.Url1 = EncryptText(data.Url1);
            encryptedData.Url2 = EncryptText(data.Url2);
            encryptedData.Mail1 = EncryptText(data.Mail1);
            encryptedData.Mail2 = EncryptText(data.Mail2);
            encryptedData.Memo = EncryptText(data.Memo);
            return encryptedData;
        }

        #region 暗号化変換処理

        /// <summary>CipherDB1用メソッド：名刺文字列再変換</summary>
        /// <param name="fileName">DBファイル名(カレントDiretoryからの相対path)</param>
        /// <param name="afterSerialNumber">変換後のシリアル番号</param>
        /// <param name="afterHash">変換後のハッシュID</param>
        /// <param name="backgroundWorker">進捗報告用のbackgroundWorker</param>
        /// <remarks>HMとiOSの文字列内容が異なる場合のため(そしてDB開いた時に走る整合性チェックが重くてつらいのを回避するため)に変換処理をこのメソッドで実施</remarks>
        public static void ConvertCipherDB1(string fileName, string afterSerialNumber, string afterHash, BackgroundWorker backgroundWorker)
        {
            // The DB1 pass rewrites card text. The image passes below follow the same open,
            // transaction, re-key and record-serial sequence over other tables.
            string connection = DBBase.GetConnectionString(fileName, false);

            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connection))
            {
                NameCardsDB1 db = new NameCardsDB1(conn, true);
                
                conn.Open();
                
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    // The stored serial must be read before the update at the end overwrites it,
                    // because the decryptor needs the old serial to undo the current encryption.
                    DBSetData oldDBSetData = db.DbSetDBTable.GetData();

                    // The same serial means the same keys, so rows are left alone; only the hash
                    // may still change below.
                    if (afterSerialNumber != oldDBSetData.SerialNumber)
                    {
                        DBCipher decryptor = new DBCipher(oldDBSetData.SerialNumber);
                        DBCipher encryptor = new DBCipher(afterSerialNumber);

                        // All cards are loaded into memory first, then each one is decrypted,
                        // re-encrypted and written back.
                        List<NameCardData> nameCardsData = db.NameCardsDBTable.GetList();
                        decimal gyouSum = nameCardsData.Count;
                        decimal gyouNo = 0;

                        foreach (var nameCardData in nameCardsData)
                        {
                            // DecryptNameCardData changes nameCardData itself. EncryptNameCardData
                            // then recomputes the kana tabs from the decrypted kana and returns a
                            // separate encrypted copy, which is what gets stored.
                            NameCardData encryptedData = decryptor.DecryptNameCardData(nameCardData);
                            encryptedData = encryptor.EncryptNameCardData(encryptedData);

                            db.NameCardsDBTable.Update(encryptedData);

                            ++gyouNo;
                            // decimal keeps the division from truncating to 0. With 3 cards,
                            // 1/3*100 = 33.33… rounds up to 34, then 67, then 100. An empty list
                            // never enters the loop, so a zero gyouSum is never divided by.
                            int progress = (int)Math.Ceiling(gyouNo / gyouSum * 100);
                            // Called once per card. The worker must have WorkerReportsProgress
                            // set, or ReportProgress throws InvalidOperationException.
                            backgroundWorker.ReportProgress(progress);
                        }
                    }
                    
                    // The row is written when either value differs, so a hash-only change updates
                    // the settings row without touching card data.
                    if (afterSerialNumber != oldDBSetData.SerialNumber || afterHash != oldDBSetData.HashId)
                    {
                        oldDBSetData.SerialNumber = afterSerialNumber;
                        oldDBSetData.HashId = afterHash;
                        db.DbSetDBTable.Update(oldDBSetData);
                    }

                    // Commit is the last step. If anything throws earlier, the using block
                    // disposes the transaction without committing it, and the exception reaches
                    // the caller.
                    tran.Commit();
                }
            }
        }


        /// <summary>CipherDB2用メソッド：サムネイル画像再変換</summary>
        /// <param name="fileName">DBファイル名(カレントDiretoryからの相対path)</param>
        /// <param name="afterSerialNumber">変換後のシリアル番号</param>
        /// <param name="afterHash">変換後のハッシュID</param>
        /// <param name="backgroundWorker">進捗報告用のbackgroundWorker</param>
        /// <remarks>HMとiOSの画像の暗号化方法が異なる場合のため(そしてDB開いた時に走る整合性チェックが重くてつらいのを回避するため)に変換処理をこのメソッドで実施</remarks>
        public static void ConvertCipherDB2(string fileName, string afterSerialNumber, string afterHash, BackgroundWorker backgroundWorker)
        {
            string connection = DBBase.GetConnectionString(fileName, false);

            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connection))
            {
                NameCardsDB2 db = new NameCardsDB2(conn, true);
                
                conn.Open();
                
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    DBSetData oldDBSetData = db.DbSetDBTable.GetData();

                    if (afterSerialNumber != oldDBSetData.SerialNumber)
                    {
                        DBCipher decryptor = new DBCipher(oldDBSetData.SerialNumber);
                        DBCipher encryptor = new DBCipher(afterSerialNumber);

                        // The total counts every row, but only rows with an image advance gyouNo.
                        // When some rows have no image, the last report stays below 100.
                        decimal gyouSum = db.Thumb1DBTable.GetCount();
                        decimal gyouNo = 0;

                        NameCardImageData imageData = null;
                        int dataIndex = 0;

                        // Rows are fetched one at a time by position until GetData returns null.
                        // dataIndex advances for every row, including rows skipped for having no
                        // image.
                        while ((imageData = db.Thumb1DBTable.GetData(dataIndex)) != null)
                        {
                            byte[] data = imageData.ImageData;

                            //画像はnullの可能性があるので場合分け
                            if (data != null)
                            {
                                // Both steps XOR with a serial's image key, so the net effect is
                                // XORing the first 567 bytes with the old key and then the new
                                // one. The rest of the image is unchanged.
                                data = decryptor.DecryptImage(data);
                                data = encryptor.EncryptImage(data);

                                // The rewritten bytes are matched back to their row by CardId.
                                db.Thumb1DBTable.Update(imageData.CardId, data);

                                ++gyouNo;
                                // Uses the same ceiling-of-percent rule as the card pass. With 4
                                // images, the reports are 25, 50, 75 and 100.
                                int progress = (int)Math.Ceiling((decimal)(gyouNo) / gyouSum * 100);
                                backgroundWorker.ReportProgress(progress);
                            }

                            ++dataIndex;
                        }
                    }
                    
                    // The new serial and hash are recorded only after every image is rewritten, in
                    // the same transaction.
                    if (afterSerialNumber != oldDBSetData.SerialNumber || afterHash != oldDBSetData.HashId)
                    {
                        oldDBSetData.SerialNumber = afterSerialNumber;
                        oldDBSetData.HashId = afterHash;
                        db.DbSetDBTable.Update(oldDBSetData);
                    }

                    // Nothing is committed before this point, so an exception partway through does
                    // not reach Commit.
                    tran.Commit();
                }
            }
        }

        /// <summary>CipherDB3用メソッド：サムネイル画像再変換</summary>
        /// <param name="fileName">DBファイル名(カレントDiretoryからの相対path)</param>
        /// <param name="afterSerialNumber">変換後のシリアル番号</param>
        /// <param name="afterHash">変換後のハッシュID</param>
        /// <param name="backgroundWorker">進捗報告用のbackgroundWorker</param>
        /// <remarks>HMとiOSの画像の暗号化方法が異なる場合のため(そしてDB開いた時に走る整合性チェックが重くてつらいのを回避するため)に変換処理をこのメソッドで実施</remarks>
        public static void ConvertCipherDB3(string fileName, string afterSerialNumber, string afterHash, BackgroundWorker backgroundWorker)
        {
            string connection = DBBase.GetConnectionString(fileName, false);

            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connection))
            {
                // Same flow as ConvertCipherDB2, run over Thumb6DBTable instead of Thumb1DBTable.
                NameCardsDB3 db = new NameCardsDB3(conn, true);

                conn.Open();

                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    DBSetData oldDBSetData = db.DbSetDBTable.GetData();

                    if (afterSerialNumber != oldDBSetData.SerialNumber)
                    {
                        DBCipher decryptor = new DBCipher(oldDBSetData.SerialNumber);
                        DBCipher encryptor = new DBCipher(afterSerialNumber);

                        // Like the other image passes, this counts rows with and without an image,
                        // while progress counts only rewritten images.
                        decimal gyouSum = db.Thumb6DBTable.GetCount();
                        decimal gyouNo = 0;

                        NameCardImageData imageData = null;
                        int dataIndex = 0;

                        // A null from GetData ends the scan. A row with a null image is not the
                        // end and is stepped over.
                        while ((imageData = db.Thumb6DBTable.GetData(dataIndex)) != null)
                        {
                            byte[] data = imageData.ImageData;

                            //画像はnullの可能性があるので場合分け
                            if (data != null)
                            {
                                // Decrypting with the old key must come before encrypting with the
                                // new one. Both are XORs, so the result is the same either way,
                                // but this keeps the meaning clear.
                                data = decryptor.DecryptImage(data);
                                data = encryptor.EncryptImage(data);

                                db.Thumb6DBTable.Update(imageData.CardId, data);

                                ++gyouNo;
                                // For example, with 8 rows where one has no image, the reports end
                                // at 88, since 7/8*100 = 87.5 rounds up.
                                int progress = (int)Math.Ceiling((decimal)(gyouNo) / gyouSum * 100);
                                backgroundWorker.ReportProgress(progress);
                            }

                            ++dataIndex;
                        }
                    }

                    // This is still the old settings object, now given the new serial and hash so
                    // later opens derive the new keys.
                    if (afterSerialNumber != oldDBSetData.SerialNumber || afterHash != oldDBSetData.HashId)
                    {
                        oldDBSetData.SerialNumber = afterSerialNumber;
                        oldDBSetData.HashId = afterHash;
                        db.DbSetDBTable.Update(oldDBSetData);
                    }

                    // The row rewrite and the settings update are committed together, so the
                    // stored serial matches the key the rows use after this returns.
                    tran.Commit();
                }
            }
        }

        /// <summary>CipherDB4用メソッド：画像再変換</summary>
        /// <param name="fileName">DBファイル名(カレントDiretoryからの相対path)</param>
        /// <param name="afterSerialNumber">変換後のシリアル番号</param>
        /// <param name="afterHash">変換後のハッシュID</param>
        /// <param name="backgroundWorker">進捗報告用のbackgroundWorker</param>
        /// <remarks>HMとiOSの画像の暗号化方法が異なる場合のため(そしてDB開いた時に走る整合性チェックが重くてつらいのを回避するため)に変換処理をこのメソッドで実施</remarks>
        public static void ConvertCipherDB4(string fileName, string afterSerialNumber, string afterHash, BackgroundWorker backgroundWorker)
        {
            string connection = DBBase.GetConnectionString(fileName, false);

            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connection))
            {
                NameCardsDB4 db = new NameCardsDB4(conn, true);

                conn.Open();

                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    DBSetData oldDBSetData = db.DbSetDBTable.GetData();

                    if (afterSerialNumber != oldDBSetData.SerialNumber)
                    {
                        DBCipher decryptor = new DBCipher(oldDBSetData.SerialNumber);
                        DBCipher encryptor = new DBCipher(afterSerialNumber);

                        // Same flow as the thumbnail passes, over ImageDBTable.
                        decimal gyouSum = db.ImageDBTable.GetCount();
                        decimal gyouNo = 0;

                        NameCardImageData imageData = null;
                        int dataIndex = 0;

                        // Scans by position until GetData returns null, advancing past rows that
                        // have no image.
                        while ((imageData = db.ImageDBTable.GetData(dataIndex)) != null)
                        {
                            byte[] data = imageData.ImageData;

                            //画像はnullの可能性があるので場合分け
                            if (data != null)
                            {
                                data = decryptor.DecryptImage(data);
                                data = encryptor.EncryptImage(data);

                                // Each non-null image is written back under its CardId right after
                                // conversion.
                                db.ImageDBTable.Update(imageData.CardId, data);

                                ++gyouNo;
                                // Ceiling keeps a partial step from reporting 0. With 200 images,
                                // the first report is 1, since 0.5 rounds up.
                                int progress = (int)Math.Ceiling((decimal)(gyouNo) / gyouSum * 100);
                                backgroundWorker.ReportProgress(progress);
                            }

                            ++dataIndex;
                        }
                    }

                    // Skipped when both values already match, so an unchanged file gets no
                    // settings write.
                    if (afterSerialNumber != oldDBSetData.SerialNumber || afterHash != oldDBSetData.HashId)
                    {
                        oldDBSetData.SerialNumber = afterSerialNumber;
                        oldDBSetData.HashId = afterHash;
                        db.DbSetDBTable.Update(oldDBSetData);
                    }

                    // Commits the image rewrite and the settings update together.
                    tran.Commit();
                }
            }
        }

        /// <summary>CipherDB5用メソッド：画像再変換</summary>
        /// <param name="fileName">DBファイル名(カレントDiretoryからの相対path)</param>
        /// <param name="afterSerialNumber">変換後のシリアル番号</param>
        /// <param name="afterHash">変換後のハッシュID</param>
        /// <param name="backgroundWorker">進捗報告用のbackgroundWorker</param>
        /// <remarks>HMとiOSの画像の暗号化方法が異なる場合のため(そしてDB開いた時に走る整合性チェックが重くてつらいのを回避するため)に変換処理をこのメソッドで実施</remarks>
        public static void ConvertCipherDB5(string fileName, string afterSerialNumber, string afterHash, BackgroundWorker backgroundWorker)
        {
            string connection = DBBase.GetConnectionString(fileName, false);

            using (IDbConnection conn = DbConnectionFactory.GetDbConnection(connection))
            {
                NameCardsDB5 db = new NameCardsDB5(conn, true);

                conn.Open();

                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    DBSetData oldDBSetData = db.DbSetDBTable.GetData();

                    if (afterSerialNumber != oldDBSetData.SerialNumber)
                    {
                        DBCipher decryptor = new DBCipher(oldDBSetData.SerialNumber);
                        DBCipher encryptor = new DBCipher(afterSerialNumber);

                        // Same flow as the other image passes, over BkImageDBTable.
                        decimal gyouSum = db.BkImageDBTable.GetCount();
                        decimal gyouNo = 0;

                        NameCardImageData imageData = null;
                        int dataIndex = 0;

                        // Rows are visited by position until GetData returns null. Null images are
                        // skipped but still advance dataIndex.
                        while ((imageData = db.BkImageDBTable.GetData(dataIndex)) != null)
                        {
                            byte[] data = imageData.ImageData;

                            //画像はnullの可能性があるので場合分け
                            if (data != null)
                            {
                                // With old key 0xbc and new key 0x21, a head byte 0x12 becomes
                                // 0x12 ^ 0xbc ^ 0x21 = 0x8f.
                                data = decryptor.DecryptImage(data);
                                data = encryptor.EncryptImage(data);

                                db.BkImageDBTable.Update(imageData.CardId, data);

                                ++gyouNo;
                                int progress = (int)Math.Ceiling((decimal)(gyouNo) / gyouSum * 100);
                                // Reported only for rewritten images, so rows without one do not
                                // move the progress.
                                backgroundWorker.ReportProgress(progress);
                            }

                            ++dataIndex;
                        }
                    }

                    // The new serial and hash are stored only after every image row has been
                    // converted.
                    if (afterSerialNumber != oldDBSetData.SerialNumber || afterHash != oldDBSetData.HashId)
                    {
                        oldDBSetData.SerialNumber = afterSerialNumber;
                        oldDBSetData.HashId = afterHash;
                        db.DbSetDBTable.Update(oldDBSetData);
                    }

                    // A single commit covers the image rewrite and the new serial, keeping them in
                    // step.
                    tran.Commit();
                }
            }
        }
        #endregion

        #region 暗号化変換関数

        /// <summary>
        /// 先頭文字から索引タブの値を求める
        /// </summary>
        /// <param name="str">カナ文字列</param>
        /// <returns>索引タブの値</returns>
        private int GetTabValue(string str)
        {
            #region ハイフネーション用タブ

            // A null or empty string gets 0x24, the same value as the default branch, so it is
            // grouped with unmatched first characters.
            if (string.IsNullOrEmpty(str))
            {
                return 0x24;
            }
            // Only the first character decides the tab.
            char c = str[0];

            switch (c)
            {
                #region ア行
                // Katakana rows map to 0–9 in row order, with small kana and voiced or semi-voiced
                // forms placed under their base row. For example, 'ヴ' gives 0, 'ガ' gives 1 and 'ッ'
                // gives 3.
                case 'ァ':
                case 'ア':
                case 'ィ':
                case 'イ':
                case 'ゥ':
                case 'ウ':
                case 'ェ':
                case 'エ':
                case 'ォ':
                case 'オ':
                case 'ヴ':
                    return 0;
                #endregion

                #region カ行
                case 'カ':
                case 'ガ':
                case 'キ':
                case 'ギ':
                case 'ク':
                case 'グ':
                case 'ケ':
                case 'ゲ':
                case 'コ':
                case 'ゴ':
                    return 1;
                #endregion

                #region サ行
                case 'サ':
                case 'ザ':
                case 'シ':
                case 'ジ':
                case 'ス':
                case 'ズ':
                case 'セ':
                case 'ゼ':
                case 'ソ':
                case 'ゾ':
                    return 2;
                #endregion

                #region タ行
                case 'タ':
                case 'ダ':
                case 'チ':
                case 'ヂ':
                case 'ッ':
                case 'ツ':
                case 'ヅ':
                case 'テ':
                case 'デ':
                case 'ト':
                case 'ド':
                    return 3;
                #endregion

                #region ナ行
                case 'ナ':
                case 'ニ':
                case 'ヌ':
                case 'ネ':
                case 'ノ':
                    return 4;
                #endregion

                #region ハ行
                case 'ハ':
                case 'バ':
                case 'パ':
                case 'ヒ':
                case 'ビ':
                case 'ピ':
                case 'フ':
                case 'ブ':
                case 'プ':
                case 'ヘ':
                case 'ベ':
                case 'ペ':
                case 'ホ':
                case 'ボ':
                case 'ポ':
                    return 5;
                #endregion

                #region マ行
                case 'マ':
                case 'ミ':
                case 'ム':
                case 'メ':
                case 'モ':
                    return 6;
                #endregion

                #region ヤ行
                case 'ャ':
                case 'ヤ':
                case 'ュ':
                case 'ユ':
                case 'ョ':
                case 'ヨ':
                    return 7;
                #endregion

                #region ラ行
                case 'ラ':
                case 'リ':
                case 'ル':
                case 'レ':
                case 'ロ':
                    return 8;
                #endregion

                #region ワ行
                // 'ン' is grouped with this row and also gets 9.
                case 'ヮ':
                case 'ワ':
                case 'ヲ':
                case 'ン':
                    return 9;
                #endregion

                #region 英大文字
                // Full-width uppercase letters map to 0x0a–0x23 (10–35) in alphabetical order,
                // directly after the last kana row's 9. For example, 'Ｍ' gives 0x16 = 22.
                case 'Ａ':
                    return 0x0a;
                case 'Ｂ':
                    return 0x0b;
                case 'Ｃ':
                    return 0x0c;
                case 'Ｄ':
                    return 0x0d;
                case 'Ｅ':
                    return 0x0e;
                case 'Ｆ':
                    return 0x0f;
                case 'Ｇ':
                    return 0x10;
                case 'Ｈ':
                    return 0x11;
                case 'Ｉ':
                    return 0x12;
                case 'Ｊ':
                    return 0x13;
                case 'Ｋ':
                    return 0x14;
                case 'Ｌ':
                    return 0x15;
                case 'Ｍ':
                    return 0x16;
                case 'Ｎ':
                    return 0x17;
                case 'Ｏ':
                    return 0x18;
                case 'Ｐ':
                    return 0x19;
                case 'Ｑ':
                    return 0x1a;
                case 'Ｒ':
                    return 0x1b;
                case 'Ｓ':
                    return 0x1c;
                case 'Ｔ':
                    return 0x1d;
                case 'Ｕ':
                    return 0x1e;
                case 'Ｖ':
                    return 0x1f;
                case 'Ｗ':
                    return 0x20;
                case 'Ｘ':
                    return 0x21;
                case 'Ｙ':
                    return 0x22;
                case 'Ｚ':
                    return 0x23;
                #endregion

                #region 英小文字
                // Full-width lowercase letters share the uppercase values, so 'ｍ' and 'Ｍ' land on
                // the same tab.
                case 'ａ':
                    return 0x0a;
                case 'ｂ':
                    return 0x0b;
                case 'ｃ':
                    return 0x0c;
                case 'ｄ':
                    return 0x0d;
                case 'ｅ':
                    return 0x0e;
                case 'ｆ':
                    return 0x0f;
                case 'ｇ':
                    return 0x10;
                case 'ｈ':
                    return 0x11;
                case 'ｉ':
                    return 0x12;
                case 'ｊ':
                    return 0x13;
                case 'ｋ':
                    return 0x14;
                case 'ｌ':
                    return 0x15;
                case 'ｍ':
                    return 0x16;
                case 'ｎ':
                    return 0x17;
                case 'ｏ':
                    return 0x18;
                case 'ｐ':
                    return 0x19;
                case 'ｑ':
                    return 0x1a;
                case 'ｒ':
                    return 0x1b;
                case 'ｓ':
                    return 0x1c;
                case 'ｔ':
                    return 0x1d;
                case 'ｕ':
                    return 0x1e;
                case 'ｖ':
                    return 0x1f;
                case 'ｗ':
                    return 0x20;
                case 'ｘ':
                    return 0x21;
                case 'ｙ':
                    return 0x22;
                case 'ｚ':
                    return 0x23;
                #endregion

                // Everything else falls here with 0x24 (36), one past the last letter tab. This
                // includes hiragana, half-width katakana, ASCII letters and digits.
                default:
                    return 0x24;
            }
            #endregion
        }

        #endregion

    }
}
