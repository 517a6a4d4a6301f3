/*
 * Runs one SQL text against a caller-supplied IDbConnection and fills result objects by
 * reflection. Callers register column-to-property pairs with AddReadColumn and parameters with
 * AddParameter, then run a method. ExecuteReadOne and ExecuteReadAll go through ExecuteReader,
 * which builds a command, binds every parameter and fills a new T per row. OpenQuery, Next and
 * CloseQuery keep a reader in the fetch field between calls so rows are pulled one at a time;
 * OpenQuery must run before Next. CreateCommand, CreateParameter and ConvertTo are virtual so
 * subclasses can change them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace LansaNo.TelneTo.Common.SQL
{
	/// <summary>
	/// SQL実行クラス
	/// </summary>
	public class SqlExecutor
	{
		/// <summary>
		/// 実行するSQL
		/// </summary>
		private string sql;

		/// <summary>
		/// データベースコネクション
		/// </summary>
		private IDbConnection connection;

		/// <summary>
		/// 列名とプロパティ名のリスト
		/// </summary>
		private List<string[]> columnPropList;

		/// <summary>
		/// パラメータのマップ
		/// </summary>
		private Dictionary<string, object> paramMap;

		/// <summary>
		/// 読み取り中リーダ
		/// </summary>
		private IDataReader fetch;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="sql">実行するSQL</param>
		/// <param name="connection">データベースコネクション</param>
		public SqlExecutor(string sql, IDbConnection connection)
		{
			// The connection is only stored and used; no method here opens, closes or disposes it.
			this.sql = sql;
			this.connection = connection;
			this.columnPropList = new List<string[]>();
			this.paramMap = new Dictionary<string, object>();
		}

		/// <summary>
		/// 読み込み列指定
		/// </summary>
		/// <param name="columnName">列名</param>
		/// <param name="propName">プロパティ名</param>
		public void AddReadColumn(string columnName, string propName)
		{
			string[] cols = new string[] { columnName, propName };
			this.columnPropList.Add(cols);
		}

		/// <summary>
		/// パラメータ指定
		/// </summary>
		/// <param name="name">パラメータ名</param>
		/// <param name="value">パラメータ値</param>
		public void AddParameter(string name, object value)
		{
			// A repeated name overwrites: adding @id with 1 and then with 2 binds 2.
			if (this.paramMap.ContainsKey(name))
			{
				this.paramMap[name] = value;
			}
			else
			{
				this.paramMap.Add(name, value);
			}
		}

		#region public メソッド

		/// <summary>
		/// 主キー指定などで1件取得のときに使う。取れなかったらnullを入れて返す。
		/// </summary>
		/// <typeparam name="T">取得データの型</typeparam>
		/// <returns>取得データ</returns>
		public T ExecuteReadOne<T>()
		{
			// A limit of 1 stops after the first row; no check is made that only one row matched.
			List<T> list = ExecuteReader<T>(1);

			if (list.Count > 0)
			{
				return list[0];
			}

			// With no row this is null for reference types and zero-like for value types.
			return default(T);
		}

		/// <summary>
		/// 全件取得のときに使う
		/// </summary>
		/// <typeparam name="T">取得データの型</typeparam>
		/// <returns>取得データ</returns>
		public List<T> ExecuteReadAll<T>()
		{
			// -1 disables the limit check in ExecuteReader.
			return ExecuteReader<T>(-1);
		}

		#endregion

		/// <summary>
		/// 検索の実行
		/// </summary>
		/// <typeparam name="T">取得するエンティティ</typeparam>
		/// <param name="limit">検索上限。上限を設定しない場合は、-1を指定</param>
		/// <returns>取得したエンティティのリスト</returns>
		protected List<T> ExecuteReader<T>(int limit)
		{
			Type entityType = typeof(T);

			List<T> retList = new List<T>();
			// Command and reader are both disposed when reading ends, even on an exception.
			using (IDbCommand cm = this.CreateCommand(this.sql, this.connection))
			{
				foreach (KeyValuePair<string, object> pd in this.paramMap)
				{
					cm.Parameters.Add(this.CreateParameter(cm, pd.Key, pd.Value));
				}

				// 読み取り開始
				using (IDataReader dr = cm.ExecuteReader())
				{
					T entity;
					int colIndex;
					while (dr.Read())
					{
						// 読み取り上限確認
						if (limit >= 0 && retList.Count >= limit)
						{
							// The limit is checked after Read, so with limit 1 the reader has
							// already moved to a second row when the loop stops; limit 0 returns
							// an empty list.
							break;
						}

						// 取得分までとりあえずエンティティに入れる
						entity = (T)Activator.CreateInstance(entityType);
						// Only mapped columns are read; other result columns are ignored.
						foreach (string[] colName in this.columnPropList)
						{
							// GetOrdinal fails if the result set has no column of that name.
							colIndex = dr.GetOrdinal(colName[0]);
							// A database NULL leaves the property at the value T's constructor
							// set.
							if (!dr.IsDBNull(colIndex))
							{
								object drValue = dr[colName[0]];
								PropertyInfo pinfo = entityType.GetProperty(colName[1]);
								if (pinfo == null)
								{
									throw new ArgumentException(
										entityType.Name + " に " + colName[1] + " のプロパティが存在しません。");
								}

								// ★ InvalidCastException が発生する現象への対応 ★
								//   DBが持っているデータと、クラス変数の型が異なる場合、
								//   例外が発生してしまう。
								//   対応として、クラスの型へ変換を行う。
								Type clsType = pinfo.PropertyType;
								// E.g. a decimal 3 from the database becomes int 3 for an int
								// property instead of failing in SetValue.
								drValue = Convert.ChangeType(drValue, clsType);

								pinfo.SetValue(entity, drValue, null);
							}
						}
						// A row is added even when every mapped column was NULL.
						retList.Add(entity);
					}
				}
			}
			return retList;
		}

		/// <summary>
		/// 問い合わせのOpenを行う。Close系のコマンド実行や次データ取得の前に呼ぶこと。
		/// </summary>
		public void OpenQuery()
		{
			// The command is disposed when this block ends, while the reader stays in fetch for
			// Next.
			using (IDbCommand cm = this.CreateCommand(this.sql, this.connection))
			{
				foreach (KeyValuePair<string, object> pd in this.paramMap)
				{
					cm.Parameters.Add(this.CreateParameter(cm, pd.Key, pd.Value));
				}

				// 読み込みリソースが残っていれば開放
				if (this.fetch != null)
				{
					// Any previous reader is disposed first, so calling OpenQuery again restarts
					// the query.
					this.fetch.Dispose();
				}

				// 実行
				this.fetch = cm.ExecuteReader();
			}
		}

		/// <summary>
		/// 問い合わせのCloseを行う。思った以上に大量のロックを掛けられるので、
		/// 必ず開放をすること。
		/// </summary>
		public void CloseQuery()
		{
			if (this.fetch != null)
			{
				this.fetch.Dispose();
				// Clearing fetch makes a second CloseQuery do nothing.
				this.fetch = null;
			}
		}

		/// <summary>
		/// 問い合わせで取得したデータを１件取得する(NULLが返ってきたら終了)
		/// </summary>
		/// <typeparam name="T">取得するエンティティ</typeparam>
		/// <returns>取得したエンティティ(1件)</returns>
		public T Next<T>()
		{
			// Reads from the reader OpenQuery left in fetch; after the last row this returns
			// default(T), null for reference types, which ends a caller's loop.
			if (this.fetch.Read())
			{
				Type entityType = typeof(T);

				// 取得分までとりあえずエンティティに入れる
				T entity = (T)Activator.CreateInstance(entityType);
				int colIndex;
				foreach (string[] colName in this.columnPropList)
				{
					colIndex = this.fetch.GetOrdinal(colName[0]);
					if (!this.fetch.IsDBNull(colIndex))
					{
						object drValue = this.fetch[colName[0]];
						PropertyInfo pinfo = entityType.GetProperty(colName[1]);
						if (pinfo == null)
						{
							throw new ArgumentException(
								entityType.Name + " に " + colName[1] + " のプロパティが存在しません。");
						}

						// ★ InvalidCastException が発生する現象への対応 ★
						//   DBが持っているデータと、クラス変数の型が異なる場合、
						//   例外が発生してしまう。
						//   対応として、クラスの型へ変換を行う。
						Type clsType = pinfo.PropertyType;
						drValue = Convert.ChangeType(drValue, clsType);

						pinfo.SetValue(entity, drValue, null);
					}
				}

				return entity;
			}
			return default(T);
		}

		/// <summary>
		/// スカラを返す問い合わせを実行。Type不明
		/// </summary>
		/// <returns>問い合わせの戻り値</returns>
		public virtual object ExecuteScaler()
		{
			object o = null;

			using (IDbCommand cm = this.CreateCommand(this.sql, this.connection))
			{
				foreach (KeyValuePair<string, object> pd in this.paramMap)
				{
					cm.Parameters.Add(this.CreateParameter(cm, pd.Key, pd.Value));
				}
				// ExecuteScalar returns the first column of the first row, uncast.
				o = cm.ExecuteScalar();
			}

			return o;
		}

		/// <summary>
		/// スカラを返す問い合わせを実行。Type指定
		/// </summary>
		/// <typeparam name="T">型</typeparam>
		/// <returns>問い合わせの戻り値</returns>
		public virtual T ExecuteScaler<T>()
		{
			T o = default(T);

			using (IDbCommand cm = this.CreateCommand(this.sql, this.connection))
			{
				foreach (KeyValuePair<string, object> pd in this.paramMap)
				{
					cm.Parameters.Add(this.CreateParameter(cm, pd.Key, pd.Value));
				}
				// Conversion failures do not throw; ConvertTo returns default(T) instead.
				o = this.ConvertTo<T>(cm.ExecuteScalar());
			}

			return o;
		}

		/// <summary>
		/// 更新系問い合わせを実行する
		/// </summary>
		/// <returns>影響を受けた行数</returns>
		public virtual int ExecuteNonQuery()
		{
			int res = 0;

			using (IDbCommand cm = this.CreateCommand(this.sql, this.connection))
			{
				foreach (KeyValuePair<string, object> pd in this.paramMap)
				{
					cm.Parameters.Add(this.CreateParameter(cm, pd.Key, pd.Value));
				}
				// The affected-row count is what the provider reports.
				res = cm.ExecuteNonQuery();
			}

			return res;
		}


		#region ユーティリティメソッド

		/// <summary>
		/// IDbCommandのインスタンスを生成する
		/// </summary>
		/// <param name="sql">実行SQL</param>
		/// <param name="connection">コネクション</param>
		/// <returns>コマンド</returns>
		protected virtual IDbCommand CreateCommand(string sql, IDbConnection connection)
		{
			IDbCommand cmd = connection.CreateCommand();
			cmd.CommandText = sql;
			// CommandType.Text makes the provider run sql as literal statement text.
			cmd.CommandType = CommandType.Text;
			return cmd;
		}

		/// <summary>
		/// IDbDataParameterのインスタンスを生成する
		/// </summary>
		/// <param name="command">パラメータを追加するコマンド</param>
		/// <param name="parameterName">パラメータ名</param>
		/// <param name="parameterValue">パラメータ値</param>
		/// <returns>パラメータ</returns>
		protected virtual IDbDataParameter CreateParameter(IDbCommand command, string parameterName, object parameterValue)
		{
			IDbDataParameter param = command.CreateParameter();
			// The name is used unchanged, so it must match the placeholder syntax of the provider
			// in use.
			param.ParameterName = parameterName;
			param.Value = parameterValue;
			return param;
		}

		/// <summary>
		/// 変換
		/// </summary>
		/// <typeparam name="T">変換先型</typeparam>
		/// <param name="obj">変換前オブジェクト</param>
		/// <returns>変換後オブジェクト</returns>
		protected virtual T ConvertTo<T>(object obj)
		{
			try
			{
				// A null result, or text that is not numeric converted to int, makes ChangeType
				// throw; the catch turns that into default(T), e.g. 0.
				return (T)Convert.ChangeType(obj, typeof(T));
			}
			catch
			{
				return default(T);
			}
		}

		#endregion
	}
}
