// Stand-in for the OCR engine: reads a business-card image with Debian's tesseract and returns the
// recognised lines as "KEY:VALUE" lines (NAME, NAMEKANA, COMPANY, COMPANYKANA, DEPARTMENT, TITLE, ADDRESS,
// ZIPCODE, TEL, FAX, E-MAIL, URL), the text that NameCardDataConverter.FromOcrResult parses.
//
// Input: image bytes, language bits (1 = Japanese "jpn", 2 = English "eng", 3 = "jpn+eng"), mode
// (0 = a complete 24-bit BMP file, 1 = the bytes of a device "ocr.dt" file, which the scanner stand-in
// writes as a BMP image too). Both are written to a temporary .bmp file and given to
// "tesseract <file> stdout -l <langs>". Errors (no tesseract, non-zero exit) come back as text that
// contains "Error:"; nothing is thrown and null is never returned.
//
// Labelling rules, applied to each non-empty recognised line in this order (the first rule that fits
// wins; spaces that tesseract puts between two Japanese characters are removed first):
//  1. a line with '@'                                   -> E-MAIL (the address in it)
//  2. a line with "www." or "http"                      -> URL (the address in it)
//     (in these two, spaces that tesseract puts next to '.' or '@' are removed first)
//  3. a line starting with TEL/Tel/電話/T, or FAX/Fax/F, followed by digits
//                                                       -> TEL / FAX with the label stripped; a second
//     label on the same line ("TEL 03-... FAX 03-...") gives a second entry.
//     A line made only of digits, hyphens, brackets and spaces with 9 or more digits -> TEL.
//  4. a line with 〒 or a postal code NNN-NNNN          -> ZIPCODE, and the rest of the line, if any,
//                                                          -> ADDRESS
//  5. a line with a prefecture (北海道, 東京都, 京都府, 大阪府, ..県), or with 市/区/町/村 and a digit
//                                                       -> ADDRESS
//  6. a line with a company-form word (株式会社, 有限会社, 合同会社, 合資会社, 合名会社, (株), (有),
//     ㈱, ㈲, Co., Ltd, Inc, Corporation, Corp., LLC)   -> COMPANY
//  7. a line with a title word (代表取締役, 取締役, 社長, 会長, 専務, 常務, 部長, 次長, 課長, 係長,
//     主任, 室長, 所長, 支店長, 店長, マネージャー, Manager, Director, President, CEO)
//                                                       -> TITLE; when the text before the title word
//                                                          has a department word (rule 8), that text is
//                                                          DEPARTMENT and the rest TITLE
//  8. a line with 部, 課 or 室 not followed by another kanji (so 阿部 in a name does not count), 部門,
//     Department, Division or Section                    -> DEPARTMENT
//  9. a line of kana only (katakana, hiragana, 'ー', spaces) -> COMPANYKANA when it comes right after
//                                                          the COMPANY line, otherwise NAMEKANA
// 10. the first remaining line of at most 20 characters without digits -> NAME
// Any other line is left out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace LansaNo.TelneTo.Stubs.Ocr
{
    /// <summary>
    /// 文字認識エンジンの代用品です。
    /// </summary>
    public static class OcrEngine
    {
        #region 定数
        /// <summary>
        /// 日本語を読むことを表す言語ビット。
        /// </summary>
        private const int LanguageJapanese = 1;

        /// <summary>
        /// 英語を読むことを表す言語ビット。
        /// </summary>
        private const int LanguageEnglish = 2;

        /// <summary>
        /// 実行する tesseract のコマンド名。
        /// </summary>
        private const string TesseractCommand = "tesseract";
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 名刺画像を読み、項目名付きの行("KEY:VALUE")を返します。
        /// エラーの場合は "Error:" を含む文字列を返します。
        /// </summary>
        /// <param name="image">画像(BMP ファイルの内容)。</param>
        /// <param name="language">言語ビット(1:日本語、2:英語)。</param>
        /// <param name="mode">0:通常の取り込み(BMP)、1:本体の ocr.dt ファイルの内容。</param>
        /// <returns>認識結果。</returns>
        public static string Recognize(byte[] image, int language, int mode)
        {
            string text;
            string error = RunTesseract(image, language, mode, out text);
            if (error != null)
            {
                return error;
            }
            return Label(text);
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 認識した文字列の各行に項目名を付けます。(ファイル先頭のコメントの規則)
        /// </summary>
        /// <param name="text">認識した文字列。</param>
        /// <returns>"KEY:VALUE" の行。</returns>
        private static string Label(string text)
        {
            StringBuilder result = new StringBuilder();
            bool nameFound = false;
            string lastKey = null;

            foreach (string rawLine in text.Split(new char[] { '\r', '\n' }))
            {
                string line = JoinJapanese.Replace(rawLine, "").Trim();
                if (line.Length == 0)
                {
                    continue;
                }

                string key = null;
                Match m;
                if (line.IndexOf('@') >= 0 || line.IndexOf('＠') >= 0)
                {
                    m = MailPattern.Match(DotSpace.Replace(line, ""));
                    key = Add(result, "E-MAIL", m.Success ? m.Value : line);
                }
                else if (line.IndexOf("www.", StringComparison.OrdinalIgnoreCase) >= 0 || line.IndexOf("http", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    m = UrlPattern.Match(DotSpace.Replace(line, ""));
                    key = Add(result, "URL", m.Success ? m.Value : line);
                }
                else if (PhoneStartPattern.IsMatch(line))
                {
                    foreach (Match p in PhonePattern.Matches(line))
                    {
                        string label = p.Groups[1].Value;
                        bool isFax = label.StartsWith("F", StringComparison.OrdinalIgnoreCase);
                        key = Add(result, isFax ? "FAX" : "TEL", p.Groups[2].Value.Trim());
                    }
                }
                else if (NumberOnlyPattern.IsMatch(line) && CountDigits(line) >= 9)
                {
                    key = Add(result, "TEL", line);
                }
                else if ((m = ZipPattern.Match(line)).Success || line.IndexOf('〒') >= 0)
                {
                    string rest = line;
                    if (m.Success)
                    {
                        key = Add(result, "ZIPCODE", m.Value);
                        rest = line.Remove(m.Index, m.Length);
                    }
                    rest = rest.Replace("〒", "").Trim();
                    if (rest.Length > 0)
                    {
                        key = Add(result, m.Success ? "ADDRESS" : "ZIPCODE", rest);
                    }
                }
                else if (PrefecturePattern.IsMatch(line) || (CityPattern.IsMatch(line) && CountDigits(line) > 0))
                {
                    key = Add(result, "ADDRESS", line);
                }
                else if (CompanyPattern.IsMatch(line))
                {
                    key = Add(result, "COMPANY", line);
                }
                else if ((m = TitlePattern.Match(line)).Success)
                {
                    string before = line.Substring(0, m.Index).Trim();
                    if (before.Length > 0 && DepartmentPattern.IsMatch(before))
                    {
                        Add(result, "DEPARTMENT", before);
                        key = Add(result, "TITLE", line.Substring(m.Index).Trim());
                    }
                    else
                    {
                        key = Add(result, "TITLE", line);
                    }
                }
                else if (DepartmentPattern.IsMatch(line))
                {
                    key = Add(result, "DEPARTMENT", line);
                }
                else if (KanaPattern.IsMatch(line))
                {
                    key = Add(result, (lastKey == "COMPANY") ? "COMPANYKANA" : "NAMEKANA", line);
                }
                else if (!nameFound && line.Length <= 20 && CountDigits(line) == 0)
                {
                    nameFound = true;
                    key = Add(result, "NAME", line);
                }
                lastKey = key;
            }

            return result.ToString();
        }

        /// <summary>
        /// 画像を一時ファイルに書き、tesseract で読みます。
        /// </summary>
        /// <param name="image">画像。</param>
        /// <param name="language">言語ビット。</param>
        /// <param name="mode">取り込みの種類。</param>
        /// <param name="text">認識した文字列。</param>
        /// <returns>エラーのときはエラーの文字列、正常なら null。</returns>
        private static string RunTesseract(byte[] image, int language, int mode, out string text)
        {
            text = string.Empty;

            List<string> langs = new List<string>();
            if ((language & LanguageJapanese) != 0)
            {
                langs.Add("jpn");
            }
            if ((language & LanguageEnglish) != 0)
            {
                langs.Add("eng");
            }
            if (langs.Count == 0)
            {
                return "Error: 言語が指定されていません。language=" + language;
            }
            if (image == null || image.Length == 0)
            {
                return "Error: 画像がありません。mode=" + mode;
            }

            // mode 0 は BMP ファイル、mode 1 の ocr.dt も BMP 画像なので、どちらも .bmp として渡す
            string file = Path.Combine(Path.GetTempPath(), "ocr_" + Guid.NewGuid().ToString("N") + ".bmp");
            try
            {
                File.WriteAllBytes(file, image);

                ProcessStartInfo info = new ProcessStartInfo(TesseractCommand, "\"" + file + "\" stdout -l " + string.Join("+", langs.ToArray()));
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                info.StandardOutputEncoding = Encoding.UTF8;
                info.StandardErrorEncoding = Encoding.UTF8;

                using (Process process = Process.Start(info))
                {
                    // 標準エラーは別スレッドで読み、パイプが詰まらないようにする
                    StringBuilder stderr = new StringBuilder();
                    process.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e)
                    {
                        if (e.Data != null)
                        {
                            stderr.AppendLine(e.Data);
                        }
                    };
                    process.BeginErrorReadLine();
                    string stdout = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();

                    if (process.ExitCode != 0)
                    {
                        return "Error: tesseract が終了コード " + process.ExitCode + " で終了しました。" + stderr.ToString().Trim();
                    }
                    text = stdout;
                }
                return null;
            }
            catch (Exception ex)
            {
                // tesseract が無い場合など
                return "Error: tesseract を実行できません。" + ex.Message;
            }
            finally
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 結果に "KEY:VALUE" の行を足します。
        /// </summary>
        /// <param name="result">結果。</param>
        /// <param name="key">項目名。</param>
        /// <param name="value">値。</param>
        /// <returns>項目名。</returns>
        private static string Add(StringBuilder result, string key, string value)
        {
            result.Append(key).Append(':').Append(value).Append("\r\n");
            return key;
        }

        /// <summary>
        /// 数字の数を数えます。(全角数字も数える)
        /// </summary>
        /// <param name="line">行。</param>
        /// <returns>数字の数。</returns>
        private static int CountDigits(string line)
        {
            int count = 0;
            foreach (char c in line)
            {
                if (char.IsDigit(c))
                {
                    count++;
                }
            }
            return count;
        }
        #endregion

        #region 規則
        /// <summary>
        /// 日本語の文字(漢字・かな・全角文字)にはさまれた空白。
        /// </summary>
        private static readonly Regex JoinJapanese = new Regex(@"(?<=[\u3000-\u30FF\u3400-\u9FFF\uFF00-\uFFEF])[ \t\u3000]+(?=[\u3000-\u30FF\u3400-\u9FFF\uFF00-\uFFEF])");

        /// <summary>
        /// '.' や '@' の前後の空白。
        /// </summary>
        private static readonly Regex DotSpace = new Regex(@"(?<=[.@＠])\s+|\s+(?=[.@＠])");

        /// <summary>
        /// メールアドレス。
        /// </summary>
        private static readonly Regex MailPattern = new Regex(@"[A-Za-z0-9._%+\-]+[@＠][A-Za-z0-9.\-]+");

        /// <summary>
        /// URL。
        /// </summary>
        private static readonly Regex UrlPattern = new Regex(@"(https?://|www\.)\S+", RegexOptions.IgnoreCase);

        /// <summary>
        /// 電話・FAX のラベルで始まる行。
        /// </summary>
        private static readonly Regex PhoneStartPattern = new Regex(@"^(TEL|Tel|tel|電話|T|FAX|Fax|fax|F)\s*[.:：)）]?\s*[(（]?\d");

        /// <summary>
        /// ラベルと番号の組。
        /// </summary>
        private static readonly Regex PhonePattern = new Regex(@"(TEL|Tel|tel|電話|T|FAX|Fax|fax|F)\s*[.:：)）]?\s*([(（]?\d[\d\-－ー()（）\s]*\d)");

        /// <summary>
        /// 数字・ハイフン・括弧・空白だけの行。
        /// </summary>
        private static readonly Regex NumberOnlyPattern = new Regex(@"^[\d\-－()（）+ ]+$");

        /// <summary>
        /// 郵便番号(NNN-NNNN)。
        /// </summary>
        private static readonly Regex ZipPattern = new Regex(@"(?<![\d\-－])\d{3}[\-－]\d{4}(?![\d\-－])");

        /// <summary>
        /// 都道府県名。
        /// </summary>
        private static readonly Regex PrefecturePattern = new Regex(@"北海道|東京都|京都府|大阪府|[\u4E00-\u9FFF]{2,3}県");

        /// <summary>
        /// 市区町村。
        /// </summary>
        private static readonly Regex CityPattern = new Regex(@"[市区町村]");

        /// <summary>
        /// 会社の形態を表す語。
        /// </summary>
        private static readonly Regex CompanyPattern = new Regex(@"株式会社|有限会社|合同会社|合資会社|合名会社|[(（][株有][)）]|㈱|㈲|Co\.|Ltd|Inc\b|Inc\.|Corporation|Corp\.|LLC", RegexOptions.IgnoreCase);

        /// <summary>
        /// 役職を表す語。
        /// </summary>
        private static readonly Regex TitlePattern = new Regex(@"代表取締役|取締役|社長|会長|専務|常務|部長|次長|課長|係長|主任|室長|所長|支店長|店長|マネージャー|Manager|Director|President|CEO");

        /// <summary>
        /// 部署を表す語。
        /// </summary>
        private static readonly Regex DepartmentPattern = new Regex(@"[部課室](?![\u4E00-\u9FFF])|部門|Department|Division|Section", RegexOptions.IgnoreCase);

        /// <summary>
        /// かなだけの行。
        /// </summary>
        private static readonly Regex KanaPattern = new Regex(@"^[\u3041-\u309F\u30A0-\u30FF\uFF66-\uFF9F ー\u3000]+$");
        #endregion
    }
}
