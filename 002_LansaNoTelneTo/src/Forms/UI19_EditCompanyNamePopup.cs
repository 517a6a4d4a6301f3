/*
 * Popup that asks for a company name and its reading and hands them back as a CompanyData. The OK
 * button starts disabled. Each text change re-checks both boxes and enables OK only when both hold
 * something besides full-width spaces. Clicking OK builds the CompanyData from the raw box text
 * and stores it in InputCompanyData. That property stays null after a cancel, so callers should
 * read it only after an OK result.
 */
using LansaNo.TelneTo.Common.Log;
using LansaNo.TelneTo.Data;
using LansaNo.TelneTo.Forms.Controls;
using LansaNo.TelneTo.Properties;
using System;
using System.Windows.Forms;

namespace LansaNo.TelneTo.Forms
{
    public class UI19_EditCompanyNamePopup : UI00_PopupBase2
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label topMessageLabel1;
        private System.Windows.Forms.Label passwordLabel2;
        private System.Windows.Forms.Label passwordLabel1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private ShiftJisTextBox companyNameKanaTextBox;
        private ShiftJisTextBox companyNameTextBox;

        private CompanyData inputCompanyData;
        public CompanyData InputCompanyData
        {
            get { return inputCompanyData; }
        }

        public UI19_EditCompanyNamePopup()
            : base()
        {
            InitializeComponent();
            inputCompanyData = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.topMessageLabel1 = new System.Windows.Forms.Label();
            this.passwordLabel2 = new System.Windows.Forms.Label();
            this.passwordLabel1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.companyNameTextBox = new ShiftJisTextBox();
            this.companyNameKanaTextBox = new ShiftJisTextBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topMessageLabel1);
            this.topPanel.Size = new System.Drawing.Size(394, 30);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new System.Drawing.Point(0, 95);
            this.bottomPanel.Size = new System.Drawing.Size(394, 40);
            this.bottomPanel.TabIndex = 2;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.companyNameKanaTextBox);
            this.centerPanel.Controls.Add(this.companyNameTextBox);
            this.centerPanel.Controls.Add(this.passwordLabel2);
            this.centerPanel.Controls.Add(this.passwordLabel1);
            this.centerPanel.Location = new System.Drawing.Point(0, 30);
            this.centerPanel.Size = new System.Drawing.Size(394, 65);
            this.centerPanel.TabIndex = 1;
            // 
            // topMessageLabel1
            // 
            this.topMessageLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topMessageLabel1.Location = new System.Drawing.Point(20, 5);
            this.topMessageLabel1.Name = "topMessageLabel1";
            this.topMessageLabel1.Size = new System.Drawing.Size(354, 20);
            this.topMessageLabel1.TabIndex = 0;
            this.topMessageLabel1.Text = "会社名を入力してください。";
            this.topMessageLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordLabel2
            // 
            this.passwordLabel2.AutoSize = true;
            this.passwordLabel2.Location = new System.Drawing.Point(44, 38);
            this.passwordLabel2.Name = "passwordLabel2";
            this.passwordLabel2.Size = new System.Drawing.Size(80, 18);
            this.passwordLabel2.TabIndex = 2;
            this.passwordLabel2.Text = "会社名読み：";
            // 
            // passwordLabel1
            // 
            this.passwordLabel1.AutoSize = true;
            this.passwordLabel1.Location = new System.Drawing.Point(44, 8);
            this.passwordLabel1.Name = "passwordLabel1";
            this.passwordLabel1.Size = new System.Drawing.Size(56, 18);
            this.passwordLabel1.TabIndex = 0;
            this.passwordLabel1.Text = "会社名：";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(207, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(87, 9);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // companyNameTextBox
            // 
            this.companyNameTextBox.AcceptKeys = AcceptKeys.Pitrec;
            this.companyNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.companyNameTextBox.Location = new System.Drawing.Point(131, 5);
            this.companyNameTextBox.MaxLength = 97;
            this.companyNameTextBox.Name = "companyNameTextBox";
            this.companyNameTextBox.ShiftJisMaxLength = 48;
            this.companyNameTextBox.Size = new System.Drawing.Size(220, 25);
            this.companyNameTextBox.TabIndex = 3;
            this.companyNameTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // companyNameKanaTextBox
            // 
            this.companyNameKanaTextBox.AcceptKeys = AcceptKeys.PitrecKana;
            this.companyNameKanaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.companyNameKanaTextBox.Location = new System.Drawing.Point(131, 35);
            this.companyNameKanaTextBox.MaxLength = 97;
            this.companyNameKanaTextBox.Name = "companyNameKanaTextBox";
            this.companyNameKanaTextBox.ShiftJisMaxLength = 48;
            this.companyNameKanaTextBox.Size = new System.Drawing.Size(220, 25);
            this.companyNameKanaTextBox.TabIndex = 4;
            this.companyNameKanaTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // UI19_EditCompanyNamePopup
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(394, 135);
            this.Name = "UI19_EditCompanyNamePopup";
            this.Text = "会社名の一括編集";
            this.topPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.centerPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string editedName = companyNameTextBox.Text.Replace("　", "");
                string editedNameKana = companyNameKanaTextBox.Text.Replace("　", "");
                if (editedName.Length > 0 && editedNameKana.Length > 0)
                {
                    okButton.Enabled = true;
                }
                else
                {
                    okButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                CompanyData data = new CompanyData();
                // The untrimmed text is stored, so leading or trailing full-width spaces reach the
                // caller as typed.
                data.CompanyName = companyNameTextBox.Text;
                data.CompanyNameKana = companyNameKanaTextBox.Text;
                this.inputCompanyData = data;
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                UI02_MessagePopup.ShowMEXX_UnknownError(this);
                // Forces a cancel result so the caller does not act on an OK click that failed.
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
