// Stand-in for the version-check web server: answers the form POST of FN32_AutoUpdateFunction
// (partnum, version; application/x-www-form-urlencoded, UTF-8) with the XML it parses:
//   <response><result/><versioncode/><versionname/><url/><updatetime/><rescode/></response>
// result: "0" the product is in the data file (its latest version follows), "1" the product is not in the
// data file (no data), "2" the request has no partnum (invalid). rescode carries the same code.
// The data file (products.xml) is read at Start. Start/Stop let a test run it in-process.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace LansaNo.TelneTo.Stubs.VersionCheck
{
    /// <summary>
    /// バージョン確認サーバの代用品です。
    /// </summary>
    public class VersionCheckServer
    {
        #region 定数
        /// <summary>
        /// 結果：成功。
        /// </summary>
        private const string ResultSuccess = "0";

        /// <summary>
        /// 結果：データなし。
        /// </summary>
        private const string ResultNoData = "1";

        /// <summary>
        /// 結果：不正な要求。
        /// </summary>
        private const string ResultInvalid = "2";
        #endregion

        #region プロパティ
        /// <summary>
        /// 既定のデータファイル(このアセンブリと同じフォルダの products.xml)を取得します。
        /// </summary>
        public static string DefaultDataFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(VersionCheckServer).Assembly.Location), "products.xml"); }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// データファイルを読み込み、プレフィックスで待ち受けを始めます。
        /// </summary>
        /// <param name="prefix">待ち受けるプレフィックス(例 http://127.0.0.1:8765/versioncheck/)。</param>
        /// <param name="dataFile">製品と最新版のデータファイル。</param>
        public void Start(string prefix, string dataFile)
        {
            this.products = LoadProducts(dataFile);

            this.listener = new HttpListener();
            this.listener.Prefixes.Add(prefix);
            this.listener.Start();

            this.thread = new Thread(Listen);
            this.thread.IsBackground = true;
            this.thread.Start();
        }

        /// <summary>
        /// 待ち受けを終えます。
        /// </summary>
        public void Stop()
        {
            if (this.listener != null)
            {
                this.listener.Close();
                this.listener = null;
            }
            if (this.thread != null)
            {
                this.thread.Join();
                this.thread = null;
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 要求を受けて応答します。Stop されるまで続けます。
        /// </summary>
        private void Listen()
        {
            HttpListener current = this.listener;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = current.GetContext();
                }
                catch (Exception)
                {
                    // Stop で閉じられた
                    return;
                }

                try
                {
                    Respond(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("応答に失敗しました。" + ex.Message);
                }
            }
        }

        /// <summary>
        /// １つの要求に応答します。
        /// </summary>
        /// <param name="context">要求と応答。</param>
        private void Respond(HttpListenerContext context)
        {
            string body = string.Empty;
            if (context.Request.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
                {
                    body = reader.ReadToEnd();
                }
            }
            NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            string partnum = form["partnum"];
            string version = form["version"];

            Dictionary<string, string> fields = new Dictionary<string, string>();
            string result;
            if (string.IsNullOrEmpty(partnum))
            {
                result = ResultInvalid;
            }
            else if (this.products.TryGetValue(partnum, out fields))
            {
                result = ResultSuccess;
            }
            else
            {
                result = ResultNoData;
                fields = new Dictionary<string, string>();
            }
            Console.WriteLine("partnum=" + partnum + " version=" + version + " -> result=" + result);

            byte[] bytes = Encoding.UTF8.GetBytes(MakeResponse(result, fields));
            context.Response.StatusCode = 200;
            context.Response.ContentType = "text/xml; charset=UTF-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>
        /// 応答の XML を作ります。
        /// </summary>
        /// <param name="result">結果。</param>
        /// <param name="fields">製品の最新版の項目(versioncode, versionname, url, updatetime)。</param>
        /// <returns>XML。</returns>
        private static string MakeResponse(string result, Dictionary<string, string> fields)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("response");
            doc.AppendChild(root);
            AddElement(doc, root, "result", result);
            foreach (KeyValuePair<string, string> field in fields)
            {
                AddElement(doc, root, field.Key, field.Value);
            }
            AddElement(doc, root, "rescode", result);
            return doc.OuterXml;
        }

        /// <summary>
        /// 子要素を足します。
        /// </summary>
        /// <param name="doc">文書。</param>
        /// <param name="parent">親要素。</param>
        /// <param name="name">要素名。</param>
        /// <param name="value">値。</param>
        private static void AddElement(XmlDocument doc, XmlElement parent, string name, string value)
        {
            XmlElement element = doc.CreateElement(name);
            element.InnerText = value;
            parent.AppendChild(element);
        }

        /// <summary>
        /// データファイルから製品ごとの最新版の項目を読み込みます。
        /// </summary>
        /// <param name="dataFile">データファイル。</param>
        /// <returns>品番をキーとする項目。</returns>
        private static Dictionary<string, Dictionary<string, string>> LoadProducts(string dataFile)
        {
            Dictionary<string, Dictionary<string, string>> products = new Dictionary<string, Dictionary<string, string>>();
            XmlDocument doc = new XmlDocument();
            doc.Load(dataFile);
            foreach (XmlElement product in doc.DocumentElement.SelectNodes("product"))
            {
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (XmlNode node in product.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        fields[node.Name] = node.InnerText;
                    }
                }
                products[product.GetAttribute("partnum")] = fields;
            }
            return products;
        }
        #endregion

        #region メンバ
        /// <summary>
        /// 品番をキーとする製品の最新版の項目。
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> products;

        /// <summary>
        /// 待ち受け。
        /// </summary>
        private HttpListener listener;

        /// <summary>
        /// 待ち受けのスレッド。
        /// </summary>
        private Thread thread;
        #endregion
    }
}
