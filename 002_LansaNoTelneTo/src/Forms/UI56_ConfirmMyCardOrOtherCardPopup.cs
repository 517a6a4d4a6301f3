/*
 * Asks whether a card is registered as the user's own card or as another person's. The other-card
 * button closes the dialog with Yes and is also the Enter default, the my-card button closes it
 * with No, and Escape closes it with Cancel, so the caller gets three distinct results.
 */
namespace LansaNo.TelneTo.Forms
{
	using System;
	using System.Windows.Forms;
	using LansaNo.TelneTo.Common;
	using LansaNo.TelneTo.Common.Log;

	/// <summary>
	/// 自分の名刺か他人の名刺かを確認するポップアップです。
	/// </summary>
	public class UI56_ConfirmMyCardOrOtherCardPopup : UI00_PopupBase2
	{
		/// <summary>デザイナ変数。</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Ｍｙ名刺ボタン。</summary>
		private System.Windows.Forms.Button myCardButton;

		/// <summary>他人名刺ボタン。</summary>
		private System.Windows.Forms.Button otherCardButton;

		/// <summary>最上部のメッセージラベル。</summary>
		private System.Windows.Forms.Label topMessageLabel;

		/// <summary>
		/// 初期化処理です。
		/// </summary>
		public UI56_ConfirmMyCardOrOtherCardPopup()
		{
			// Builds the controls and their dialog results before the form is shown.
			InitializeComponent();
		}

		/// <summary>使用中のリソースを破棄します。</summary>
		protected override void Dispose(bool disposing)
		{
			// Only the managed pass releases the designer container; the base class still disposes
			// its own panels.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			myCardButton = new System.Windows.Forms.Button();
			otherCardButton = new System.Windows.Forms.Button();
			topMessageLabel = new System.Windows.Forms.Label();

			topPanel.SuspendLayout();
			bottomPanel.SuspendLayout();
			SuspendLayout();
			// 
			// topPanel
			// 
			topPanel.Controls.Add(topMessageLabel);
			topPanel.Size = new System.Drawing.Size(354, 50);

			// 
			// bottomPanel
			// 
			bottomPanel.Controls.Add(this.myCardButton);
			bottomPanel.Controls.Add(this.otherCardButton);
			bottomPanel.Location = new System.Drawing.Point(0, 53);
			bottomPanel.Size = new System.Drawing.Size(354, 40);
			bottomPanel.TabIndex = 2;

			// 
			// centerPanel
			// 
			centerPanel.Size = new System.Drawing.Size(354, 3);
			centerPanel.TabIndex = 1;

			// 
			// myCardButton
			// 
			myCardButton.DialogResult = System.Windows.Forms.DialogResult.No;
			myCardButton.Location = new System.Drawing.Point(187, 8);
			myCardButton.Name = "myCardButton";
			myCardButton.Size = new System.Drawing.Size(100, 23);
			myCardButton.TabIndex = 1;
			myCardButton.Text = "Ｍｙ名刺(&M)";
			myCardButton.UseVisualStyleBackColor = true;
			// 
			// otherCardButton
			// 
			otherCardButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			otherCardButton.Location = new System.Drawing.Point(67, 9);
			otherCardButton.Name = "otherCardButton";
			otherCardButton.Size = new System.Drawing.Size(100, 23);
			otherCardButton.TabIndex = 0;
			otherCardButton.Text = "他人名刺(&O)";
			otherCardButton.UseVisualStyleBackColor = true;
			// 
			// topMessageLabel
			// 
			topMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			topMessageLabel.Location = new System.Drawing.Point(20, 5);
			topMessageLabel.Name = "topMessageLabel";
			topMessageLabel.Size = new System.Drawing.Size(314, 40);
			topMessageLabel.TabIndex = 0;
			topMessageLabel.Text = "他人名刺として登録しますか？\r\nＭｙ名刺として登録しますか？";
			topMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// UI56_ConfirmMyCardOrOtherCardPopup
			// 
			AcceptButton = otherCardButton;
			CancelButton = myCardButton;
			ClientSize = new System.Drawing.Size(354, 93);
			Name = "UI56_ConfirmMyCardOrOtherCardPopup";
			topPanel.ResumeLayout(false);
			bottomPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		#region オーバーライドメソッド

		/// <summary>
		/// ESCキーを押されたどうかチェックします。
		/// </summary>
		/// <param name="msg">
		/// msg
		/// </param>
		/// <param name="keyData">
		/// keyData
		/// </param>
		/// <returns>
		/// キーを処理した場合：True
		/// キーを処理しなかった場合：False
		/// </returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// Escape is caught here because CancelButton is myCardButton, so letting the form
				// handle Escape would return No and look like a my-card choice.
				if (msg.Msg == Data.Constants.WindowsConstants.WM_KEYDOWN
					&& keyData == Keys.Escape)
				{
					// Cancel tells the caller that neither card type was chosen.
					this.DialogResult = DialogResult.Cancel;
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.Error("想定外のエラー", ex);
			}

			// Every other key, and Escape if the check above throws, goes through normal handling,
			// where Enter triggers otherCardButton.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion
	}
}
