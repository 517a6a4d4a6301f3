namespace LansaNo.TelneTo.Common.Management
{
	/// <summary>
	/// Win32_LogicalDisk データクラス
	/// </summary>
	public class Win32LogicalDiskData : WmiDataBase
	{

		#region プロパティ

		/// <summary>
		/// 値取得用
		/// </summary>
		private string driveType;
		private string mediaType;
		private string deviceId;

		/// <summary>
		/// DeviceId プロパティ
		/// </summary>
		public string DeviceId
		{
			get
			{
				// Win32LogicalDiskTable matches drives on the first character of this value. It is
				// expected to start with the drive letter, as in "E:".
				return this.deviceId;
			}
			set
			{
				this.deviceId = value;
			}
		}

		/// <summary>
		/// MediaType プロパティ
		/// </summary>
		public string MediaType
		{
			get
			{
				return this.mediaType;
			}
			set
			{
				this.mediaType = value;
			}
		}

		/// <summary>
		/// DriveType プロパティ
		/// </summary>
		public string DriveType
		{
			get
			{
				// Kept as a string so it compares directly with the text constants in
				// WmiConstants, such as "2".
				return this.driveType;
			}
			set
			{
				this.driveType = value;
			}
		}

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Win32LogicalDiskData()
		{
			//初期化
			this.driveType = null;
			this.mediaType = null;
			this.deviceId = null;
		}
		#endregion
	}
}
