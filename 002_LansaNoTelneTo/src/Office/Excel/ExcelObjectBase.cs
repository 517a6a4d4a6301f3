/*
 * Wraps a late-bound COM object and reaches its properties and methods by name through
 * reflection's InvokeMember. Each get or call returns a new wrapper around the result, named after
 * the member, so results can be chained. Any failure is rethrown as TargetException, with the
 * object name, member and arguments in the message. Dispose releases the wrapped object only when
 * it is a COM object, so each wrapper should be disposed by whoever receives it.
 */
namespace LansaNo.TelneTo.Office.Excel
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Excel のオブジェクトベースクラスです。
    /// </summary>
    public class ExcelObjectBase : IDisposable
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="name">オブジェクト名。</param>
        /// <param name="obj">オブジェクト。</param>
        protected ExcelObjectBase(string name, object obj)
        {
            this.name = name;
            // obj may be a COM object or a plain value, such as a string or number returned from a
            // property.
            this.excelObject = obj;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// プロパティを設定します。
        /// </summary>
        /// <param name="propName">プロパティ名。</param>
        /// <param name="value">プロパティに設定する値。</param>
        /// <param name="index">値が配列(Range)の場合の添字配列。</param>
        /// <exception cref="System.Reflection.TargetException">オブジェクトの取得に失敗した場合にスローされる。</exception>
        public void SetProperty(string propName, object value, params object[] index)
        {
            Type t = null;
            object[] param = null;

            int i = 0;

            try
            {
                t = this.excelObject.GetType();

                // A null or empty index passes the value as the only argument.
                if (index == null || (index.Length == 0))
                {
                    param = new object[] { value };
                }
                else
                {
                    // Only the first index element is used. For example, {"3"} gives {3, value}
                    // and {"A1"} gives {"A1", value}; any further elements are ignored.
                    if (int.TryParse(index[0].ToString(), out i) == true)
                    {
                        // パラメータ１をintに変換できたので、数値として設定
                        param = new object[] { i, value };
                    }
                    else
                    {
                        // パラメータ１をそのまま文字列として設定
                        param = new object[] { index[0], value };
                    }
                }

                // The arguments are passed as built above: index first, then the value.
                t.InvokeMember(propName,
                    BindingFlags.SetProperty,
                    null,
                    this.excelObject,
                    param);
            }
            catch (Exception e)
            {
                string msg = string.Format("COMオブジェクト({0})へのプロパティ設定に失敗しました。[ property={1}, value={2}, index={3} ]",
                    this.name, propName, value, ArrayToStr(index));
                // The caught exception is kept as the inner exception, so the COM error stays
                // available to callers.
                throw new TargetException(msg, e);
            }
        }
        /// <summary>
        /// プロパティを取得します。
        /// </summary>
        /// <param name="propName">プロパティ名。</param>
        /// <param name="index">値が配列(Range)の場合の添字配列。</param>
        /// <returns>ExcelObjectBase。</returns>
        /// <exception cref="System.Reflection.TargetException">オブジェクトの取得に失敗した場合にスローされる。</exception>
        public ExcelObjectBase GetProperty(string propName, params object[] index)
        {
            object obj;
            try
            {
                Type t = this.excelObject.GetType();
                // The index array is passed through unchanged; null means the property takes no
                // arguments.
                obj = t.InvokeMember(propName,
                    BindingFlags.GetProperty,
                    null,
                    this.excelObject,
                    index);
            }
            catch (Exception e)
            {
                string msg = string.Format("COMオブジェクト({0})からのプロパティ取得に失敗しました。[ property={1}, index={2} ]",
                    this.name, propName, ArrayToStr(index));
                throw new TargetException(msg, e);
            }
            // The result is wrapped even when it is null; calling GetValue on such a wrapper
            // throws NullReferenceException.
            return new ExcelObjectBase(propName, obj);
        }
        /// <summary>
        /// メソッドを呼び出します。
        /// </summary>
        /// <param name="methodName">メソッド名。</param>
        /// <param name="methodParam">メソッドの引数の配列。</param>
        /// <returns>ExcelObjectBase。</returns>
        /// <exception cref="System.Reflection.TargetException">オブジェクトの取得に失敗した場合にスローされる。</exception>
        public ExcelObjectBase InvokeMethod(string methodName, params object[] methodParam)
        {
            object obj;

            try
            {
                Type t = this.excelObject.GetType();
                obj = t.InvokeMember(methodName,
                    BindingFlags.InvokeMethod,
                    null,
                    this.excelObject,
                    methodParam);
            }
            catch (Exception e)
            {
                string msg = string.Format("COMオブジェクト({0})のメソッド呼出に失敗しました。[ methodName={1}, methodParam={2} ]",
                    this.name, methodName, ArrayToStr(methodParam));
                throw new TargetException(msg, e);
            }
            // For a method with no return value the wrapper holds null, and disposing it does
            // nothing.
            return new ExcelObjectBase(methodName, obj);
        }

        /// <summary>
        /// オブジェクトの値を取得します。
        /// </summary>
        /// <returns>値。</returns>
        public object GetData()
        {
            // The raw object is returned; disposing this wrapper afterwards releases the COM
            // object the caller still holds.
            return this.excelObject;
        }
        /// <summary>
        /// オブジェクトの値を文字列として取得します。
        /// </summary>
        /// <returns>値。</returns>
        public string GetValue()
        {
            // Gives the object's ToString text, which is how the version number is read.
            return this.excelObject.ToString();
        }

        /// <summary>
        /// オブジェクトを破棄します。
        /// </summary>
        public void Dispose()
        {
            // COMオブジェクトだったら破棄
            if (this.excelObject != null && this.excelObject.GetType().IsCOMObject)
            {
                // Non-COM values are left alone. Setting the field to null makes a second Dispose
                // do nothing.
                Marshal.ReleaseComObject(this.excelObject);
                this.excelObject = null;
            }
        }

        #endregion

        #region ヘルパメソッド

        /// <summary>
        /// 配列を文字列化します。
        /// </summary>
        /// <param name="array">配列。</param>
        /// <returns>文字列。</returns>
        private string ArrayToStr(object[] array)
        {
            string ret = string.Empty;

            // Examples: null gives "null", an empty array gives "[]", and {1, "A"} gives "[1,A]".
            if (array == null)
            {
                ret = "null";
            }
            else
            {
                StringBuilder str = new StringBuilder();
                str.Append("[");

                if (array.Length > 0)
                {
                    str.Append(array[0].ToString());
                    for (int i = 1; i < array.Length; i++)
                    {
                        str.Append(",");
                        str.Append(array[i].ToString());
                    }
                }

                str.Append("]");
                ret = str.ToString();
            }

            return ret;
        }
        #endregion

        #region メンバ
        /// <summary>
        /// オブジェクト。
        /// </summary>
        private object excelObject;

        /// <summary>
        /// 名前。
        /// </summary>
        private string name;
        #endregion
    }

}
