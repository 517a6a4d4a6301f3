using System;

namespace LansaNo.TelneTo.IO
{
	/// <summary>
	/// ディスクフル例外のラッパ。
	/// IOExceptionそのままでは区別がつかないため用意しました。
	/// </summary>
	public class DiskFullException : System.IO.IOException
	{
		// コンストラクタをそのまま外に公開する

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public DiskFullException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
