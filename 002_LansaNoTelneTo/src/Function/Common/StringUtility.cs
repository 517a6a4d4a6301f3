/*
 * Validates and converts Japanese text for input fields. It checks characters against Shift_JIS
 * two-byte code ranges or against a fixed list for kana fields, then drops or replaces characters
 * that fail. It converts between hiragana and katakana and between half-width and full-width
 * forms, and it shortens long paths into recent-file menu titles. All public members are static
 * and read the four conversion dictionaries and the Shift_JIS encoding, which the private
 * constructor builds once for the single instance in a static field. Each conversion walks the
 * input one char at a time, looks the char up as a string key and appends the mapped value, or the
 * char itself when there is no entry, so unmapped characters pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LansaNo.TelneTo.Function.Common
{
    /// <summary>
    /// 文字列ユーティリティクラス
    /// </summary>
    public class StringUtility
    {
        #region フィールド

        // 受け入れ可能なカナ項目の文字列定義
        private const string KanaItemAcceptChars = "　１２３４５６７８９０ＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚⅠⅡⅢⅣⅤアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨーラリルレロワヲンァィゥェォッャュョヮガギグゲゴザジズゼゾダヂヅデドバビブベボパピプペポヴ、。．，＠！？”‘｀：；（）－＋＊／％＝＆＃＜＞～＼｛｝［］｜・＾＿￥＄〒○『』【】㏍℡㈱㈲㈹";

        // 全角に変換する文字列Dictionary
        private Dictionary<string, string> fullWidthConvertMap;

        // 半角へ変換する文字列Dictionary
        private Dictionary<string, string> halfWidthConvertMap;

        // カタカナに変換するひらがなDictionary
        private Dictionary<string, string> katakanaConvertMap;

        // ひらがなに変換するカタカナDictionary
        private Dictionary<string, string> hiraganaConvertMap;

        // エンコード
        private Encoding encoding;

        #endregion フィールド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private StringUtility()
        {
            // Runs once, when the static Instance field is initialised on first use of the class.
            // Every builder uses Dictionary.Add, so a duplicate key in any map throws
            // ArgumentException here. That exception surfaces as a TypeInitializationException
            // from whichever static member is called first.
            this.fullWidthConvertMap = this.MakeFullWidthConvertMap();
            this.halfWidthConvertMap = this.MakeHalfWidthConvertMap();

            // The katakana and hiragana maps are separate literal tables, neither derived from the
            // other. A change to one must be mirrored by hand in the other for the two conversions
            // to stay inverse.
            this.katakanaConvertMap = this.MakeKatakanaConvertMap();
            this.hiraganaConvertMap = this.MakeHiraganaConvertMap();

            // Both replacement fallbacks are empty strings, so a char that Shift_JIS cannot
            // represent encodes to no bytes instead of a substitute char. IsAcceptChar relies on
            // this, because zero bytes fail its two-byte length test.
            this.encoding = Encoding.GetEncoding("Shift_JIS", new EncoderReplacementFallback(string.Empty), new DecoderReplacementFallback(string.Empty));
        }

        #region 内容チェック

        /// <summary>
        /// 文字列の内容チェック(1文字)
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsAcceptChar(char c)
        {
            // Encodes the single char through the shared encoding. A char outside Shift_JIS yields
            // an empty array, and ASCII or half-width kana yield one byte, so both cases are
            // rejected by the length test below.
            byte[] sjis = Instance.encoding.GetBytes(new char[] { c });

            if (sjis.Length != 2)
            {
                return false;
            }

            // 受け入れ可能文字の範囲か
            int i = (sjis[0] * 256 + sjis[1]);

            // The two bytes are read lead byte first into i, and the char is accepted when i falls
            // in any of three inclusive ranges: 0x8140–0x879C, 0x889F–0x9872 or 0x989F–0xEAA4. For
            // example, bytes 0x88 and 0xA0 give 0x88*256+0xA0 = 0x88A0, which misses the first
            // range but lies in the second, so the result is true. A value of 0x9880 misses all
            // three and returns false.
            if ((i < 0x8140) || (0x879C < i))
            {
                if ((i < 0x889F) || (0x9872 < i))
                {
                    if ((i < 0x989F) || (0xEAA4 < i))
                    {
                        return false;
                    }
                }
            }

            // OK
            return true;
        }

        /// <summary>
        /// ASCIIコードの範囲か
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsAsciiChar(char c)
        {
            // Accepts only 0x20 (space) through 0x7E. Control chars, DEL 0x7F and every char above
            // 0x7E, including full-width letters and kana, return false.
            if (c < 0x20 || c > 0x7e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文字列の内容チェック
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsAcceptText(string text)
        {
            // Stops at the first rejected char. An empty string returns true, and a null string
            // throws NullReferenceException from the foreach.
            foreach (var c in text)
            {
                if (!IsAcceptChar(c))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ASCIIコードのみで構成されているか
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsAsciiText(string text)
        {
            // Same short-circuit walk as IsAcceptText: true for an empty string,
            // NullReferenceException for null, false at the first char outside 0x20–0x7E.
            foreach (var c in text)
            {
                if (!IsAsciiChar(c))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// カナ項目に受け入れ可能な文字列かどうか判定
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsAcceptCharKana(char c)
        {
            // A plain membership test against KanaItemAcceptChars, scanned linearly on every call.
            // The list holds only full-width characters, so an ASCII letter, a half-width kana or
            // a hiragana char returns false.
            return StringUtility.KanaItemAcceptChars.IndexOf(c) >= 0;
        }

        /// <summary>
        /// カナ項目に受け入れ可能な文字列かどうか判定
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsAcceptTextKana(string text)
        {
            // Returns true for an empty string, so an empty value passes this check and must be
            // tested for separately where it matters.
            foreach (var c in text)
            {
                if (!IsAcceptCharKana(c))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion 内容チェック


        /// <summary>
        /// カナ項目に受け入れ可能な文字列のみを残した文字列を返す
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string ConvertToKanaAcceptCharOnly(string src)
        {
            // Null passes through as null, and an empty string gives an empty result. Unlike
            // ReplaceAcceptTextKanaOnly, rejected chars are dropped rather than replaced, so the
            // output can be shorter; for example "ア1イ" with an ASCII digit becomes "アイ".
            if (src == null)
            {
                return null;
            }

            StringBuilder builder = new StringBuilder();

            foreach (var c in src)
            {
                if (StringUtility.KanaItemAcceptChars.IndexOf(c) >= 0)
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// カタカナ、全角数値のみに変換する
        /// （ひらがなを全角カタカナに変換する）
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string ConvertToKatakana(string src)
        {
            // Converts only chars that are keys of the hiragana-to-katakana map. Katakana, kanji,
            // ASCII and half-width kana have no entry and are appended unchanged, so "かな1" becomes
            // "カナ1".
            if (src == null)
            {
                return null;
            }

            var convertMap = Instance.katakanaConvertMap;

            StringBuilder builder = new StringBuilder();

            foreach (char c in src)
            {
                string key = c.ToString();

                string converted;

                // One lookup per char. On a miss, the char's own one-char string is appended, so
                // the output keeps the input order and never loses a char.
                if (convertMap.TryGetValue(key, out converted))
                {
                    builder.Append(converted);
                }
                else
                {
                    builder.Append(key);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// ひらがな、全角数値のみに変換する
        /// （カタカナを全角ひらがなに変換する）
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string ConvertToHiragana(string src)
        {
            // Same walk as ConvertToKatakana, using the reverse map. ヴ maps to two chars, so the
            // result can be longer than the input. Half-width kana are not keys, so "ｶ" stays as
            // it is.
            if (src == null)
            {
                return null;
            }

            var convertMap = Instance.hiraganaConvertMap;

            StringBuilder builder = new StringBuilder();

            foreach (char c in src)
            {
                string key = c.ToString();

                string converted;

                if (convertMap.TryGetValue(key, out converted))
                {
                    builder.Append(converted);
                }
                else
                {
                    builder.Append(key);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// 全角化する
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string ConvertToFullWidth(string src)
        {
            // Returns null for null, and an empty string for an empty one because the loop never
            // runs.
            if (src == null)
            {
                return null;
            }

            var convertMap = Instance.fullWidthConvertMap;

            StringBuilder builder = new StringBuilder();

            char[] chars = src.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                string key;

                char c = chars[i];

                // Looks one char ahead so that a half-width kana followed by the voiced mark ﾞ or
                // the semi-voiced mark ﾟ forms a two-char key, matching the combined entries in
                // the map. The i++ consumes the mark so it is not converted again on its own.
                if (i + 1 < chars.Length)
                {
                    char next = chars[i + 1];

                    // This base-char list mirrors the two-char ﾞ keys in MakeFullWidthConvertMap,
                    // including ｳ for ｳﾞ. For example, with "ｶﾞA" at i=0 the key is "ｶﾞ" and i
                    // moves past the mark, giving "ガ"; then "A" gives "Ａ", so the result is "ガＡ".
                    if (next == 'ﾞ' && "ｳｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾊﾋﾌﾍﾎ".IndexOf(c) >= 0)
                    {
                        key = new string(new char[] { c, next });
                        i++;

                    }
                    else if (next == 'ﾟ' && "ﾊﾋﾌﾍﾎ".IndexOf(c) >= 0)
                    {
                        // Only ﾊ through ﾎ take the semi-voiced mark, matching the five ﾟ keys in
                        // the map. For "ｶﾟ" the mark is not merged, so ｶ becomes カ and the next
                        // pass turns ﾟ into the standalone ゜.
                        key = new string(new char[] { c, next });
                        i++;
                    }
                    else
                    {
                        key = c.ToString();
                    }
                }
                else
                {
                    // The last char has no following char to pair with, so it is always looked up
                    // alone.
                    key = c.ToString();
                }

                string converted;

                // A key with no entry, such as a kanji, an already full-width char or hiragana, is
                // appended unchanged.
                if (convertMap.TryGetValue(key, out converted))
                {
                    builder.Append(converted);
                }
                else
                {
                    builder.Append(key);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// 半角化(カナと記号のみ)
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string ConvertToHalfWidth(string src)
        {
            if (src == null)
            {
                return null;
            }

            // Needs no lookahead because every key in the half-width map is one char. Voiced
            // katakana such as ガ map to the two chars ｶﾞ, so the output can be longer than the
            // input. Hiragana and kanji have no entry and pass through.
            var convertMap = Instance.halfWidthConvertMap;

            StringBuilder builder = new StringBuilder();

            foreach (char c in src.ToCharArray())
            {
                string key = c.ToString();

                string converted;

                if (convertMap.TryGetValue(key, out converted))
                {
                    builder.Append(converted);
                }
                else
                {
                    builder.Append(key);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// 受け入れ可能な文字のみに置換する
        /// </summary>
        /// <param name="src">入力文字列</param>
        /// <returns>置換後の文字列</returns>
        public static string ConvertToAcceptText(string src)
        {
            // Null and empty input are returned as given. Every char failing IsAcceptChar is
            // dropped; for example "ABC" becomes an empty string, since each ASCII char encodes to
            // a single byte.
            if (string.IsNullOrEmpty(src))
            {
                return src;
            }

            char[] srcArray = src.ToCharArray();

            StringBuilder convertedTextBuilder = new StringBuilder();

            foreach (var s in srcArray)
            {
                if (IsAcceptChar(s))
                {
                    convertedTextBuilder.Append(s);
                }

            }

            return convertedTextBuilder.ToString();
        }

        /// <summary>
        /// 受け入れ可能な文字以外を指定文字で置換する
        /// </summary>
        /// <param name="src">入力文字列</param>
        /// <param name="replaceChar">置換文字</param>
        /// <returns>置換後の文字列</returns>
        public static string ReplaceAcceptTextOnly(string src, char replaceChar)
        {
            // Keeps the input length: each rejected char is replaced rather than dropped. With
            // replaceChar '*', "AB" becomes "**" because each ASCII char fails the two-byte test.
            // replaceChar itself is not passed through IsAcceptChar.
            if (string.IsNullOrEmpty(src))
            {
                return src;
            }

            char[] srcArray = src.ToCharArray();

            StringBuilder convertedTextBuilder = new StringBuilder();

            foreach (var s in srcArray)
            {
                if (IsAcceptChar(s))
                {
                    convertedTextBuilder.Append(s);
                }
                else
                {
                    convertedTextBuilder.Append(replaceChar);
                }
            }

            return convertedTextBuilder.ToString();
        }

        /// <summary>
        /// Asciiで受け入れ可能な文字以外を指定文字で置換する
        /// </summary>
        /// <param name="src">入力文字列</param>
        /// <param name="replaceChar">置換文字</param>
        /// <returns>置換後の文字列</returns>
        public static string ReplaceAsciiTextOnly(string src, char replaceChar)
        {
            // Replaces every char outside 0x20–0x7E. With replaceChar '_', "a\tb" becomes "a_b"
            // because the tab (0x09) is below 0x20.
            if (string.IsNullOrEmpty(src))
            {
                return src;
            }

            char[] srcArray = src.ToCharArray();

            StringBuilder convertedTextBuilder = new StringBuilder();

            foreach (var s in srcArray)
            {
                if (IsAsciiChar(s))
                {
                    convertedTextBuilder.Append(s);
                }
                else
                {
                    convertedTextBuilder.Append(replaceChar);
                }
            }

            return convertedTextBuilder.ToString();
        }

        /// <summary>
        /// カナ入力項目に受け入れ可能な文字以外を指定文字で置換する
        /// </summary>
        /// <param name="src">入力文字列</param>
        /// <param name="replaceChar">置換文字</param>
        /// <returns>置換後の文字列</returns>
        public static string ReplaceAcceptTextKanaOnly(string src, char replaceChar)
        {
            // Same replace-in-place walk, using the kana-field list. With replaceChar '＊', "アa"
            // becomes "ア＊" because ASCII letters are not in KanaItemAcceptChars.
            if (string.IsNullOrEmpty(src))
            {
                return src;
            }

            char[] srcArray = src.ToCharArray();

            StringBuilder convertedTextBuilder = new StringBuilder();

            foreach (var s in srcArray)
            {
                if (IsAcceptCharKana(s))
                {
                    convertedTextBuilder.Append(s);
                }
                else
                {
                    convertedTextBuilder.Append(replaceChar);
                }
            }

            return convertedTextBuilder.ToString();
        }

        /// <summary>
        /// 最近使ったデータメニュー表示用に変換する
        /// 
        /// Shift_JISで50バイトを超える場合は、先頭のフォルダ名と
        /// 収まる範囲の後方のフォルダ名のみで表記する。
        /// </summary>
        /// <param name="src">入力文字列</param>
        /// <param name="seqNo">連番号</param>
        /// <returns>置換後の文字列</returns>
        public static string ConvertRecentMenuTitle(string src, int seqNo)
        {
            // 初期化
            string menuTitle = "";

            // 文字列の長さにより文字列の処理を変更する
            if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(src) > 50)
            {
                // フォルダパス
                string[] paths = src.Split('\\');

                // 連番号を先頭に付加する(アクセスキー用に"&"を付加する)
                menuTitle = "&" + System.Convert.ToString(seqNo) + " "
                          + paths[0];

                // Reached only when the whole src exceeds 50 Shift_JIS bytes. The title so far is
                // "&", seqNo, a space and the first segment, for example "&1 C:". With exactly two
                // segments the second is appended whole, with no further byte check.
                if (paths.Length == 2)
                {
                    menuTitle = menuTitle + @"\" + paths[1];
                }
                else
                {
                    // For three or more segments, "..." is added after the first segment. The byte
                    // count of the title so far then seeds the running count used below.
                    menuTitle += "...";

                    // バイト数を代入する
                    int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(menuTitle);

                    int startPathIndex;

                    // Walks segments from the last toward index 1, adding each segment's byte
                    // count plus 2. It stops at the first segment that pushes the running count
                    // past 50. Index 0 is not counted because it is already in the title.
                    for (startPathIndex = paths.Length - 1; startPathIndex > 0; startPathIndex--)
                    {
                        // 最大文字数を超えるまで後方からフォルダ名を数えて行く
                        byteCount += System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(paths[startPathIndex]) + 2;

                        if (byteCount > 50)
                        {
                            break;
                        }
                    }

                    // Appends each segment from startPathIndex through the last, each after a
                    // backslash. For example, with four or more segments of 20 bytes each, the
                    // prefix "&1 C:..." is 8 bytes. The last segment brings the count to 30, the
                    // one before it to 52, and the loop breaks there, so this loop appends both of
                    // those segments.
                    for (int i = startPathIndex; i <= paths.Length - 1; i++)
                    {
                        menuTitle = menuTitle + @"\" + paths[i].ToString();
                    }
                }
            }
            else
            {
                // 連番号を先頭に付加する(アクセスキー用に"&"を付加する)
                menuTitle = "&" + System.Convert.ToString(seqNo) + " " + src;
            }

            // Both branches start the title with "&", the number and a space, for example "&3 "
            // for seqNo 3. Paths of 50 bytes or fewer are appended whole by the else branch.
            return menuTitle.ToString();
        }

        /// <summary>
        /// 文字列切り取り
        /// </summary>
        /// <param name="str"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string Substring(string str, int offset, int length)
        {
            // Null and empty both yield string.Empty rather than null, unlike the Convert methods
            // above, which return null for null.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            // This guard compares only the length. If offset is negative, String.Substring
            // throws ArgumentOutOfRangeException.
            if (str.Length < length)
            {
                // A length larger than the string returns the whole string even when offset is
                // positive; for example ("abc", 1, 5) gives "abc".
                return str;
            }

            // When offset + length runs past the end, the available tail is returned.
            if (length > str.Length - offset)
            {
                // For example, with ("abcdef", 4, 3), 3 > 6 - 4, so the result is "ef".
                return str.Substring(offset);
            }

            // Reached only when offset + length fits within the string; for example ("abcdef", 1,
            // 3) gives "bcd".
            return str.Substring(offset, length);
        }

        #region 文字列変換Dictionary生成

        /// <summary>
        /// 全角半角変換文字列の辞書を生成
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> MakeFullWidthConvertMap()
        {
            // Keys are one-char strings, except the two-char half-width voiced pairs at the end,
            // which ConvertToFullWidth builds by lookahead. Every code from 0x00 to 0x7F and every
            // half-width katakana code from 0xFF61 to 0xFF9F has an entry.
            Dictionary<string, string> dict = new Dictionary<string, string>();

            // 制御文字
            dict.Add("\0", "　");
            // Every control code becomes the full-width space. MakeHalfWidthConvertMap maps that
            // space back to 0x20, never to the input control char, so this direction cannot be
            // undone exactly.
            dict.Add("\u0001", "　");
            dict.Add("\u0002", "　");
            dict.Add("\u0003", "　");
            dict.Add("\u0004", "　");
            dict.Add("\u0005", "　");
            dict.Add("\u0006", "　");
            dict.Add("\u0007", "　");
            dict.Add("\u0008", "　");
            dict.Add("\u0009", "　");
            dict.Add("\u000A", "　");
            dict.Add("\u000B", "　");
            dict.Add("\u000C", "　");
            dict.Add("\u000D", "　");
            dict.Add("\u000E", "　");
            dict.Add("\u000F", "　");
            dict.Add("\u0010", "　");
            dict.Add("\u0011", "　");
            dict.Add("\u0012", "　");
            dict.Add("\u0013", "　");
            dict.Add("\u0014", "　");
            dict.Add("\u0015", "　");
            dict.Add("\u0016", "　");
            dict.Add("\u0017", "　");
            dict.Add("\u0018", "　");
            dict.Add("\u0019", "　");
            dict.Add("\u001A", "　");
            dict.Add("\u001B", "　");
            dict.Add("\u001C", "　");
            dict.Add("\u001D", "　");
            dict.Add("\u001E", "　");
            dict.Add("\u001F", "　");

            // 制御文字以外
            dict.Add("\u0020", "　");
            dict.Add("\u0021", "！");
            dict.Add("\u0022", "”");
            dict.Add("\u0023", "＃");
            dict.Add("\u0024", "＄");
            dict.Add("\u0025", "％");
            dict.Add("\u0026", "＆");
            dict.Add("\u0027", "‘");
            dict.Add("\u0028", "（");
            dict.Add("\u0029", "）");
            dict.Add("\u002A", "＊");
            dict.Add("\u002B", "＋");
            dict.Add("\u002C", "，");
            dict.Add("\u002D", "－");
            dict.Add("\u002E", "．");
            dict.Add("\u002F", "／");
            dict.Add("\u0030", "０");
            dict.Add("\u0031", "１");
            dict.Add("\u0032", "２");
            dict.Add("\u0033", "３");
            dict.Add("\u0034", "４");
            dict.Add("\u0035", "５");
            dict.Add("\u0036", "６");
            dict.Add("\u0037", "７");
            dict.Add("\u0038", "８");
            dict.Add("\u0039", "９");
            dict.Add("\u003A", "：");
            dict.Add("\u003B", "；");
            dict.Add("\u003C", "＜");
            dict.Add("\u003D", "＝");
            dict.Add("\u003E", "＞");
            dict.Add("\u003F", "？");
            dict.Add("\u0040", "＠");
            dict.Add("\u0041", "Ａ");
            dict.Add("\u0042", "Ｂ");
            dict.Add("\u0043", "Ｃ");
            dict.Add("\u0044", "Ｄ");
            dict.Add("\u0045", "Ｅ");
            dict.Add("\u0046", "Ｆ");
            dict.Add("\u0047", "Ｇ");
            dict.Add("\u0048", "Ｈ");
            dict.Add("\u0049", "Ｉ");
            dict.Add("\u004A", "Ｊ");
            dict.Add("\u004B", "Ｋ");
            dict.Add("\u004C", "Ｌ");
            dict.Add("\u004D", "Ｍ");
            dict.Add("\u004E", "Ｎ");
            dict.Add("\u004F", "Ｏ");
            dict.Add("\u0050", "Ｐ");
            dict.Add("\u0051", "Ｑ");
            dict.Add("\u0052", "Ｒ");
            dict.Add("\u0053", "Ｓ");
            dict.Add("\u0054", "Ｔ");
            dict.Add("\u0055", "Ｕ");
            dict.Add("\u0056", "Ｖ");
            dict.Add("\u0057", "Ｗ");
            dict.Add("\u0058", "Ｘ");
            dict.Add("\u0059", "Ｙ");
            dict.Add("\u005A", "Ｚ");
            dict.Add("\u005B", "［");
            // Backslash 0x5C maps to the full-width yen sign, and the half-width map turns ￥ back
            // into 0x5C, so these two entries round-trip.
            dict.Add("\u005C", "￥");
            dict.Add("\u005D", "］");
            dict.Add("\u005E", "＾");
            dict.Add("\u005F", "＿");
            dict.Add("\u0060", "｀");
            dict.Add("\u0061", "ａ");
            dict.Add("\u0062", "ｂ");
            dict.Add("\u0063", "ｃ");
            dict.Add("\u0064", "ｄ");
            dict.Add("\u0065", "ｅ");
            dict.Add("\u0066", "ｆ");
            dict.Add("\u0067", "ｇ");
            dict.Add("\u0068", "ｈ");
            dict.Add("\u0069", "ｉ");
            dict.Add("\u006A", "ｊ");
            dict.Add("\u006B", "ｋ");
            dict.Add("\u006C", "ｌ");
            dict.Add("\u006D", "ｍ");
            dict.Add("\u006E", "ｎ");
            dict.Add("\u006F", "ｏ");
            dict.Add("\u0070", "ｐ");
            dict.Add("\u0071", "ｑ");
            dict.Add("\u0072", "ｒ");
            dict.Add("\u0073", "ｓ");
            dict.Add("\u0074", "ｔ");
            dict.Add("\u0075", "ｕ");
            dict.Add("\u0076", "ｖ");
            dict.Add("\u0077", "ｗ");
            dict.Add("\u0078", "ｘ");
            dict.Add("\u0079", "ｙ");
            dict.Add("\u007A", "ｚ");
            dict.Add("\u007B", "｛");
            dict.Add("\u007C", "｜");
            dict.Add("\u007D", "｝");
            dict.Add("\u007E", "～");
            // DEL 0x7F also becomes the full-width space, like the control codes above.
            dict.Add("\u007F", "　");
            // From here, the half-width katakana block maps to full-width punctuation and
            // katakana, so ConvertToFullWidth widens half-width kana as well as ASCII.
            dict.Add("\uFF61", "。");
            dict.Add("\uFF62", "「");
            dict.Add("\uFF63", "」");
            dict.Add("\uFF64", "、");
            dict.Add("\uFF65", "・");
            dict.Add("\uFF66", "ヲ");
            dict.Add("\uFF67", "ァ");
            dict.Add("\uFF68", "ィ");
            dict.Add("\uFF69", "ゥ");
            dict.Add("\uFF6A", "ェ");
            dict.Add("\uFF6B", "ォ");
            dict.Add("\uFF6C", "ャ");
            dict.Add("\uFF6D", "ュ");
            dict.Add("\uFF6E", "ョ");
            dict.Add("\uFF6F", "ッ");
            dict.Add("\uFF70", "ー");
            dict.Add("\uFF71", "ア");
            dict.Add("\uFF72", "イ");
            dict.Add("\uFF73", "ウ");
            dict.Add("\uFF74", "エ");
            dict.Add("\uFF75", "オ");
            dict.Add("\uFF76", "カ");
            dict.Add("\uFF77", "キ");
            dict.Add("\uFF78", "ク");
            dict.Add("\uFF79", "ケ");
            dict.Add("\uFF7A", "コ");
            dict.Add("\uFF7B", "サ");
            dict.Add("\uFF7C", "シ");
            dict.Add("\uFF7D", "ス");
            dict.Add("\uFF7E", "セ");
            dict.Add("\uFF7F", "ソ");
            dict.Add("\uFF80", "タ");
            dict.Add("\uFF81", "チ");
            dict.Add("\uFF82", "ツ");
            dict.Add("\uFF83", "テ");
            dict.Add("\uFF84", "ト");
            dict.Add("\uFF85", "ナ");
            dict.Add("\uFF86", "ニ");
            dict.Add("\uFF87", "ヌ");
            dict.Add("\uFF88", "ネ");
            dict.Add("\uFF89", "ノ");
            dict.Add("\uFF8A", "ハ");
            dict.Add("\uFF8B", "ヒ");
            dict.Add("\uFF8C", "フ");
            dict.Add("\uFF8D", "ヘ");
            dict.Add("\uFF8E", "ホ");
            dict.Add("\uFF8F", "マ");
            dict.Add("\uFF90", "ミ");
            dict.Add("\uFF91", "ム");
            dict.Add("\uFF92", "メ");
            dict.Add("\uFF93", "モ");
            dict.Add("\uFF94", "ヤ");
            dict.Add("\uFF95", "ユ");
            dict.Add("\uFF96", "ヨ");
            dict.Add("\uFF97", "ラ");
            dict.Add("\uFF98", "リ");
            dict.Add("\uFF99", "ル");
            dict.Add("\uFF9A", "レ");
            dict.Add("\uFF9B", "ロ");
            dict.Add("\uFF9C", "ワ");
            dict.Add("\uFF9D", "ン");
            // The standalone marks apply when ﾞ or ﾟ does not follow a base char that
            // ConvertToFullWidth pairs; for example, a leading ﾞ becomes ゛.
            dict.Add("\uFF9E", "゛");
            dict.Add("\uFF9F", "゜");

            // 濁点・半濁点
            dict.Add("ｶﾞ", "ガ");
            // These two-char keys are only ever matched because ConvertToFullWidth joins a base
            // char with a following mark. The base-char lists in that method must stay in step
            // with these keys, or a new pair here is never looked up.
            dict.Add("ｷﾞ", "ギ");
            dict.Add("ｸﾞ", "グ");
            dict.Add("ｹﾞ", "ゲ");
            dict.Add("ｺﾞ", "ゴ");
            dict.Add("ｻﾞ", "ザ");
            dict.Add("ｼﾞ", "ジ");
            dict.Add("ｽﾞ", "ズ");
            dict.Add("ｾﾞ", "ゼ");
            dict.Add("ｿﾞ", "ゾ");
            dict.Add("ﾀﾞ", "ダ");
            dict.Add("ﾁﾞ", "ヂ");
            dict.Add("ﾂﾞ", "ヅ");
            dict.Add("ﾃﾞ", "デ");
            dict.Add("ﾄﾞ", "ド");
            dict.Add("ﾊﾞ", "バ");
            dict.Add("ﾋﾞ", "ビ");
            dict.Add("ﾌﾞ", "ブ");
            dict.Add("ﾍﾞ", "ベ");
            dict.Add("ﾎﾞ", "ボ");
            dict.Add("ﾊﾟ", "パ");
            dict.Add("ﾋﾟ", "ピ");
            dict.Add("ﾌﾟ", "プ");
            dict.Add("ﾍﾟ", "ペ");
            dict.Add("ﾎﾟ", "ポ");
            dict.Add("ｳﾞ", "ヴ");

            return dict;
        }

        /// <summary>
        /// 半角全角変換文字列の辞書を生成
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> MakeHalfWidthConvertMap()
        {
            // Gives the reverse direction for the printable range: each full-width key maps to one
            // ASCII char from 0x20 to 0x7E or to one half-width kana. ConvertToHalfWidth looks up
            // one char at a time, so every key here is one char long.
            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add("　", "\u0020");  //  0x20 スペース
            dict.Add("！", "\u0021");  //  0x21 ！
            dict.Add("”", "\u0022");  //  0x22 ”
            dict.Add("＃", "\u0023");  //  0x23 ＃
            dict.Add("＄", "\u0024");  //  0x24 ＄
            dict.Add("％", "\u0025");  //  0x25 ％
            dict.Add("＆", "\u0026");  //  0x26 ＆
            dict.Add("‘", "\u0027");  //  0x27 ’
            dict.Add("（", "\u0028");  //  0x28 （
            dict.Add("）", "\u0029");  //  0x29 ）
            dict.Add("＊", "\u002A");  //  0x2A ＊
            dict.Add("＋", "\u002B");  //  0x2B ＋
            dict.Add("，", "\u002C");  //  0x2C ，
            dict.Add("－", "\u002D");  //  0x2D －
            dict.Add("．", "\u002E");  //  0x2E ．
            dict.Add("／", "\u002F");  //  0x2F ／
            dict.Add("０", "\u0030");  //  0x30 ０
            dict.Add("１", "\u0031");  //  0x31 １
            dict.Add("２", "\u0032");  //  0x32 ２
            dict.Add("３", "\u0033");  //  0x33 ３
            dict.Add("４", "\u0034");  //  0x34 ４
            dict.Add("５", "\u0035");  //  0x35 ５
            dict.Add("６", "\u0036");  //  0x36 ６
            dict.Add("７", "\u0037");  //  0x37 ７
            dict.Add("８", "\u0038");  //  0x38 ８
            dict.Add("９", "\u0039");  //  0x39 ９
            dict.Add("：", "\u003A");  //  0x3A ：
            dict.Add("；", "\u003B");  //  0x3B ；
            dict.Add("＜", "\u003C");  //  0x3C ＜
            dict.Add("＝", "\u003D");  //  0x3D ＝
            dict.Add("＞", "\u003E");  //  0x3E ＞
            dict.Add("？", "\u003F");  //  0x3F ？
            dict.Add("＠", "\u0040");  //  0x40 ＠
            dict.Add("Ａ", "\u0041");  //  0x41 Ａ
            dict.Add("Ｂ", "\u0042");  //  0x42 Ｂ
            dict.Add("Ｃ", "\u0043");  //  0x43 Ｃ
            dict.Add("Ｄ", "\u0044");  //  0x44 Ｄ
            dict.Add("Ｅ", "\u0045");  //  0x45 Ｅ
            dict.Add("Ｆ", "\u0046");  //  0x46 Ｆ
            dict.Add("Ｇ", "\u0047");  //  0x47 Ｇ
            dict.Add("Ｈ", "\u0048");  //  0x48 Ｈ
            dict.Add("Ｉ", "\u0049");  //  0x49 Ｉ
            dict.Add("Ｊ", "\u004A");  //  0x4A Ｊ
            dict.Add("Ｋ", "\u004B");  //  0x4B Ｋ
            dict.Add("Ｌ", "\u004C");  //  0x4C Ｌ
            dict.Add("Ｍ", "\u004D");  //  0x4D Ｍ
            dict.Add("Ｎ", "\u004E");  //  0x4E Ｎ
            dict.Add("Ｏ", "\u004F");  //  0x4F Ｏ
            dict.Add("Ｐ", "\u0050");  //  0x50 Ｐ
            dict.Add("Ｑ", "\u0051");  //  0x51 Ｑ
            dict.Add("Ｒ", "\u0052");  //  0x52 Ｒ
            dict.Add("Ｓ", "\u0053");  //  0x53 Ｓ
            dict.Add("Ｔ", "\u0054");  //  0x54 Ｔ
            dict.Add("Ｕ", "\u0055");  //  0x55 Ｕ
            dict.Add("Ｖ", "\u0056");  //  0x56 Ｖ
            dict.Add("Ｗ", "\u0057");  //  0x57 Ｗ
            dict.Add("Ｘ", "\u0058");  //  0x58 Ｘ
            dict.Add("Ｙ", "\u0059");  //  0x59 Ｙ
            dict.Add("Ｚ", "\u005A");  //  0x5A Ｚ
            dict.Add("［", "\u005B");  //  0x5B ［
            dict.Add("￥", "\u005C");  //  0x5C ￥
            dict.Add("］", "\u005D");  //  0x5D ］
            dict.Add("＾", "\u005E");  //  0x5E ＾
            dict.Add("＿", "\u005F");  //  0x5F ＿
            dict.Add("｀", "\u0060");  //  0x60 ｀
            dict.Add("ａ", "\u0061");  //  0x61 ａ
            dict.Add("ｂ", "\u0062");  //  0x62 ｂ
            dict.Add("ｃ", "\u0063");  //  0x63 ｃ
            dict.Add("ｄ", "\u0064");  //  0x64 ｄ
            dict.Add("ｅ", "\u0065");  //  0x65 ｅ
            dict.Add("ｆ", "\u0066");  //  0x66 ｆ
            dict.Add("ｇ", "\u0067");  //  0x67 ｇ
            dict.Add("ｈ", "\u0068");  //  0x68 ｈ
            dict.Add("ｉ", "\u0069");  //  0x69 ｉ
            dict.Add("ｊ", "\u006A");  //  0x6A ｊ
            dict.Add("ｋ", "\u006B");  //  0x6B ｋ
            dict.Add("ｌ", "\u006C");  //  0x6C ｌ
            dict.Add("ｍ", "\u006D");  //  0x6D ｍ
            dict.Add("ｎ", "\u006E");  //  0x6E ｎ
            dict.Add("ｏ", "\u006F");  //  0x6F ｏ
            dict.Add("ｐ", "\u0070");  //  0x70 ｐ
            dict.Add("ｑ", "\u0071");  //  0x71 ｑ
            dict.Add("ｒ", "\u0072");  //  0x72 ｒ
            dict.Add("ｓ", "\u0073");  //  0x73 ｓ
            dict.Add("ｔ", "\u0074");  //  0x74 ｔ
            dict.Add("ｕ", "\u0075");  //  0x75 ｕ
            dict.Add("ｖ", "\u0076");  //  0x76 ｖ
            dict.Add("ｗ", "\u0077");  //  0x77 ｗ
            dict.Add("ｘ", "\u0078");  //  0x78 ｘ
            dict.Add("ｙ", "\u0079");  //  0x79 ｙ
            dict.Add("ｚ", "\u007A");  //  0x7A ｚ
            dict.Add("｛", "\u007B");  //  0x7B ｛
            dict.Add("｜", "\u007C");  //  0x7C ｜
            dict.Add("｝", "\u007D");  //  0x7D ｝
            dict.Add("～", "\u007E");  //  0x7E ～
            // Full-width punctuation and katakana map back into the same half-width block,
            // 0xFF61–0xFF9F, that MakeFullWidthConvertMap converts from.
            dict.Add("。", "\uFF61");  //  0xFF61 。
            dict.Add("「", "\uFF62");  //  0xFF62 「
            dict.Add("」", "\uFF63");  //  0xFF63 」
            dict.Add("、", "\uFF64");  //  0xFF64 、
            dict.Add("・", "\uFF65");  //  0xFF65 ・
            dict.Add("ヲ", "\uFF66");  //  0xFF66 ヲ
            dict.Add("ァ", "\uFF67");  //  0xFF67 ァ
            dict.Add("ィ", "\uFF68");  //  0xFF68 ィ
            dict.Add("ゥ", "\uFF69");  //  0xFF69 ゥ
            dict.Add("ェ", "\uFF6A");  //  0xFF6A ェ
            dict.Add("ォ", "\uFF6B");  //  0xFF6B ォ
            dict.Add("ャ", "\uFF6C");  //  0xFF6C ャ
            dict.Add("ュ", "\uFF6D");  //  0xFF6D ュ
            dict.Add("ョ", "\uFF6E");  //  0xFF6E ョ
            dict.Add("ッ", "\uFF6F");  //  0xFF6F ッ
            dict.Add("ー", "\uFF70");  //  0xFF70 ー
            dict.Add("ア", "\uFF71");  //  0xFF71 ア
            dict.Add("イ", "\uFF72");  //  0xFF72 イ
            dict.Add("ウ", "\uFF73");  //  0xFF73 ウ
            dict.Add("エ", "\uFF74");  //  0xFF74 エ
            dict.Add("オ", "\uFF75");  //  0xFF75 オ
            dict.Add("カ", "\uFF76");  //  0xFF76 カ
            dict.Add("キ", "\uFF77");  //  0xFF77 キ
            dict.Add("ク", "\uFF78");  //  0xFF78 ク
            dict.Add("ケ", "\uFF79");  //  0xFF79 ケ
            dict.Add("コ", "\uFF7A");  //  0xFF7A コ
            dict.Add("サ", "\uFF7B");  //  0xFF7B サ
            dict.Add("シ", "\uFF7C");  //  0xFF7C シ
            dict.Add("ス", "\uFF7D");  //  0xFF7D ス
            dict.Add("セ", "\uFF7E");  //  0xFF7E セ
            dict.Add("ソ", "\uFF7F");  //  0xFF7F ソ
            dict.Add("タ", "\uFF80");  //  0xFF80 タ
            dict.Add("チ", "\uFF81");  //  0xFF81 チ
            dict.Add("ツ", "\uFF82");  //  0xFF82 ツ
            dict.Add("テ", "\uFF83");  //  0xFF83 テ
            dict.Add("ト", "\uFF84");  //  0xFF84 ト
            dict.Add("ナ", "\uFF85");  //  0xFF85 ナ
            dict.Add("ニ", "\uFF86");  //  0xFF86 ニ
            dict.Add("ヌ", "\uFF87");  //  0xFF87 ヌ
            dict.Add("ネ", "\uFF88");  //  0xFF88 ネ
            dict.Add("ノ", "\uFF89");  //  0xFF89 ノ
            dict.Add("ハ", "\uFF8A");  //  0xFF8A ハ
            dict.Add("ヒ", "\uFF8B");  //  0xFF8B ヒ
            dict.Add("フ", "\uFF8C");  //  0xFF8C フ
            dict.Add("ヘ", "\uFF8D");  //  0xFF8D ヘ
            dict.Add("ホ", "\uFF8E");  //  0xFF8E ホ
            dict.Add("マ", "\uFF8F");  //  0xFF8F マ
            dict.Add("ミ", "\uFF90");  //  0xFF90 ミ
            dict.Add("ム", "\uFF91");  //  0xFF91 ム
            dict.Add("メ", "\uFF92");  //  0xFF92 メ
            dict.Add("モ", "\uFF93");  //  0xFF93 モ
            dict.Add("ヤ", "\uFF94");  //  0xFF94 ヤ
            dict.Add("ユ", "\uFF95");  //  0xFF95 ユ
            dict.Add("ヨ", "\uFF96");  //  0xFF96 ヨ
            dict.Add("ラ", "\uFF97");  //  0xFF97 ラ
            dict.Add("リ", "\uFF98");  //  0xFF98 リ
            dict.Add("ル", "\uFF99");  //  0xFF99 ル
            dict.Add("レ", "\uFF9A");  //  0xFF9A レ
            dict.Add("ロ", "\uFF9B");  //  0xFF9B ロ
            dict.Add("ワ", "\uFF9C");  //  0xFF9C ワ
            dict.Add("ン", "\uFF9D");  //  0xFF9D ン
            dict.Add("゛", "\uFF9E");  //  0xFF9E ゛
            dict.Add("゜", "\uFF9F");  //  0xFF9F ゜

            // 濁点・半濁点
            dict.Add("ガ", "ｶﾞ");
            // Each voiced or semi-voiced katakana expands to a base char plus ﾞ or ﾟ. These are
            // the only entries here whose value is two chars, and ConvertToFullWidth joins such
            // pairs back into the single char.
            dict.Add("ギ", "ｷﾞ");
            dict.Add("グ", "ｸﾞ");
            dict.Add("ゲ", "ｹﾞ");
            dict.Add("ゴ", "ｺﾞ");
            dict.Add("ザ", "ｻﾞ");
            dict.Add("ジ", "ｼﾞ");
            dict.Add("ズ", "ｽﾞ");
            dict.Add("ゼ", "ｾﾞ");
            dict.Add("ゾ", "ｿﾞ");
            dict.Add("ダ", "ﾀﾞ");
            dict.Add("ヂ", "ﾁﾞ");
            dict.Add("ヅ", "ﾂﾞ");
            dict.Add("デ", "ﾃﾞ");
            dict.Add("ド", "ﾄﾞ");
            dict.Add("バ", "ﾊﾞ");
            dict.Add("ビ", "ﾋﾞ");
            dict.Add("ブ", "ﾌﾞ");
            dict.Add("ベ", "ﾍﾞ");
            dict.Add("ボ", "ﾎﾞ");
            dict.Add("パ", "ﾊﾟ");
            dict.Add("ピ", "ﾋﾟ");
            dict.Add("プ", "ﾌﾟ");
            dict.Add("ペ", "ﾍﾟ");
            dict.Add("ポ", "ﾎﾟ");
            dict.Add("ヴ", "ｳﾞ");

            return dict;
        }

        /// <summary>
        /// カタカナ変換文字列の辞書を生成
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> MakeKatakanaConvertMap()
        {
            // Maps hiragana to full-width katakana, one char each. ConvertToKatakana appends any
            // char without an entry unchanged, so wider coverage means adding keys here, and a
            // duplicate key throws during construction.
            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add("を", "ヲ");
            dict.Add("ぁ", "ァ");
            dict.Add("ぃ", "ィ");
            dict.Add("ぅ", "ゥ");
            dict.Add("ぇ", "ェ");
            dict.Add("ぉ", "ォ");
            dict.Add("っ", "ッ");
            dict.Add("ゃ", "ャ");
            dict.Add("ゅ", "ュ");
            dict.Add("ょ", "ョ");

            dict.Add("あ", "ア");
            dict.Add("い", "イ");
            dict.Add("う", "ウ");
            dict.Add("え", "エ");
            dict.Add("お", "オ");
            dict.Add("か", "カ");
            dict.Add("き", "キ");
            dict.Add("く", "ク");
            dict.Add("け", "ケ");
            dict.Add("こ", "コ");
            dict.Add("さ", "サ");
            dict.Add("し", "シ");
            dict.Add("す", "ス");
            dict.Add("せ", "セ");
            dict.Add("そ", "ソ");
            dict.Add("た", "タ");
            dict.Add("ち", "チ");
            dict.Add("つ", "ツ");
            dict.Add("て", "テ");
            dict.Add("と", "ト");
            dict.Add("な", "ナ");
            dict.Add("に", "ニ");
            dict.Add("ぬ", "ヌ");
            dict.Add("ね", "ネ");
            dict.Add("の", "ノ");
            dict.Add("は", "ハ");
            dict.Add("ひ", "ヒ");
            dict.Add("ふ", "フ");
            dict.Add("へ", "ヘ");
            dict.Add("ほ", "ホ");
            dict.Add("ま", "マ");
            dict.Add("み", "ミ");
            dict.Add("む", "ム");
            dict.Add("め", "メ");
            dict.Add("も", "モ");
            dict.Add("や", "ヤ");
            dict.Add("ゆ", "ユ");
            dict.Add("よ", "ヨ");
            dict.Add("ら", "ラ");
            dict.Add("り", "リ");
            dict.Add("る", "ル");
            dict.Add("れ", "レ");
            dict.Add("ろ", "ロ");
            dict.Add("わ", "ワ");

            dict.Add("ん", "ン");
            dict.Add("が", "ガ");
            dict.Add("ぎ", "ギ");
            dict.Add("ぐ", "グ");
            dict.Add("げ", "ゲ");
            dict.Add("ご", "ゴ");
            dict.Add("ざ", "ザ");
            dict.Add("じ", "ジ");
            dict.Add("ず", "ズ");
            dict.Add("ぜ", "ゼ");
            dict.Add("ぞ", "ゾ");
            dict.Add("だ", "ダ");
            dict.Add("ぢ", "ヂ");
            dict.Add("づ", "ヅ");
            dict.Add("で", "デ");
            dict.Add("ど", "ド");
            dict.Add("ば", "バ");
            dict.Add("び", "ビ");
            dict.Add("ぶ", "ブ");
            dict.Add("べ", "ベ");
            dict.Add("ぼ", "ボ");

            dict.Add("ぱ", "パ");
            dict.Add("ぴ", "ピ");
            dict.Add("ぷ", "プ");
            dict.Add("ぺ", "ペ");
            dict.Add("ぽ", "ポ");

            // ゎ maps to ヮ, which KanaItemAcceptChars also lists, so ゎ passes IsAcceptTextKana
            // after ConvertToKatakana.
            dict.Add("ゎ", "ヮ");

            return dict;
        }

        /// <summary>
        /// ひらがな変換文字列の辞書を生成
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> MakeHiraganaConvertMap()
        {
            // The reverse of the katakana map with one extra key, ヴ. Every value is a single
            // hiragana char except the one for ヴ.
            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add("ア", "あ");
            dict.Add("イ", "い");
            dict.Add("ウ", "う");
            dict.Add("エ", "え");
            dict.Add("オ", "お");
            dict.Add("カ", "か");
            dict.Add("キ", "き");
            dict.Add("ク", "く");
            dict.Add("ケ", "け");
            dict.Add("コ", "こ");
            dict.Add("サ", "さ");
            dict.Add("シ", "し");
            dict.Add("ス", "す");
            dict.Add("セ", "せ");
            dict.Add("ソ", "そ");
            dict.Add("タ", "た");
            dict.Add("チ", "ち");
            dict.Add("ツ", "つ");
            dict.Add("テ", "て");
            dict.Add("ト", "と");
            dict.Add("ナ", "な");
            dict.Add("ニ", "に");
            dict.Add("ヌ", "ぬ");
            dict.Add("ネ", "ね");
            dict.Add("ノ", "の");
            dict.Add("ハ", "は");
            dict.Add("ヒ", "ひ");
            dict.Add("フ", "ふ");
            dict.Add("ヘ", "へ");
            dict.Add("ホ", "ほ");
            dict.Add("マ", "ま");
            dict.Add("ミ", "み");
            dict.Add("ム", "む");
            dict.Add("メ", "め");
            dict.Add("モ", "も");
            dict.Add("ヤ", "や");
            dict.Add("ユ", "ゆ");
            dict.Add("ヨ", "よ");
            dict.Add("ラ", "ら");
            dict.Add("リ", "り");
            dict.Add("ル", "る");
            dict.Add("レ", "れ");
            dict.Add("ロ", "ろ");
            dict.Add("ワ", "わ");
            dict.Add("ヲ", "を");
            dict.Add("ン", "ん");
            dict.Add("ァ", "ぁ");
            dict.Add("ィ", "ぃ");
            dict.Add("ゥ", "ぅ");
            dict.Add("ェ", "ぇ");
            dict.Add("ォ", "ぉ");
            dict.Add("ッ", "っ");
            dict.Add("ャ", "ゃ");
            dict.Add("ュ", "ゅ");
            dict.Add("ョ", "ょ");
            dict.Add("ヮ", "ゎ");

            dict.Add("ガ", "が");
            dict.Add("ギ", "ぎ");
            dict.Add("グ", "ぐ");
            dict.Add("ゲ", "げ");
            dict.Add("ゴ", "ご");
            dict.Add("ザ", "ざ");
            dict.Add("ジ", "じ");
            dict.Add("ズ", "ず");
            dict.Add("ゼ", "ぜ");
            dict.Add("ゾ", "ぞ");
            dict.Add("ダ", "だ");
            dict.Add("ヂ", "ぢ");
            dict.Add("ヅ", "づ");
            dict.Add("デ", "で");
            dict.Add("ド", "ど");
            dict.Add("バ", "ば");
            dict.Add("ビ", "び");
            dict.Add("ブ", "ぶ");
            dict.Add("ベ", "べ");
            dict.Add("ボ", "ぼ");
            dict.Add("パ", "ぱ");
            dict.Add("ピ", "ぴ");
            dict.Add("プ", "ぷ");
            dict.Add("ペ", "ぺ");
            dict.Add("ポ", "ぽ");
            // ヴ becomes two chars, う followed by the full-width mark ゛. ConvertToHiragana output
            // therefore grows by one char for each ヴ in the input.
            dict.Add("ヴ", "う゛");

            return dict;
        }

        #endregion 文字列変換Dictionary生成

        #region Instance

        // シングルトンinstance
        private static StringUtility Instance = new StringUtility();

        #endregion Instance

    }
}
