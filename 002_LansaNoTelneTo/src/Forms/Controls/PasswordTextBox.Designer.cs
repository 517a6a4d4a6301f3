namespace LansaNo.TelneTo.Forms.Controls{
	public class PasswordTextBox : ShiftJisTextBox{
		private System.ComponentModel.IContainer components = null;

		public PasswordTextBox()
		{
			InitializeComponent();
			this.AcceptKeys=AcceptKeys.NumberOnly;
			PasswordChar='*';
			ShiftJisMaxLength=16;
		}

		[System.ComponentModel.DefaultValue(AcceptKeys.NumberOnly)]
		public override AcceptKeys AcceptKeys
		{
			get{return base.AcceptKeys;}
			set{base.AcceptKeys=value;}
		}
		[System.ComponentModel.DefaultValue('*')]
		[System.ComponentModel.Browsable(false)]
		public new char PasswordChar
		{
			get{return base.PasswordChar;}
			set{base.PasswordChar=value;}
		}
		[System.ComponentModel.DefaultValue(16)]
		[System.ComponentModel.Browsable(false)]
		public override int ShiftJisMaxLength
		{
			get{return base.ShiftJisMaxLength;}
			set{base.ShiftJisMaxLength=value;}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing&&(components!=null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
