/*
 * A modal dialog that asks for the password of an encrypted memo file. The caller may name the
 * file with SetFileName and then shows the form. On OK, the caller reads GetHashedPassword, which
 * hashes the typed text with Security.CreateHashData rather than returning it. ClearPassword
 * empties the box for another attempt. Enter and Esc trigger the OK and Cancel buttons, which
 * close the form with their DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// 暗号化されたメモファイルを開く時のパスワード入力画面
	/// </summary>
	public class PasswordForm : Form
	{
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public PasswordForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelMessage = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point(12, 12);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(330, 30);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.Text = "メモファイルは暗号化されています。\nパスワードを入力してください。";
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point(12, 55);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(65, 12);
			this.labelPassword.TabIndex = 1;
			this.labelPassword.Text = "パスワード：";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(83, 52);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(259, 19);
			this.textBoxPassword.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(186, 86);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(267, 86);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// PasswordForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(354, 121);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "パスワード入力";
			this.Shown += new System.EventHandler(this.PasswordForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// 表示されたらパスワード欄に入力できるようにする
		/// </summary>
		private void PasswordForm_Shown(object sender, EventArgs e)
		{
			// Focus is set on Shown rather than in the constructor because the text box cannot
			// take focus until the form is visible.
			textBoxPassword.Focus();
		}

		/// <summary>
		/// パスワードを求めるメモファイルの名前を設定する
		/// </summary>
		/// <param name="name">メモファイル名</param>
		public void SetFileName(string name)
		{
			// The \n splits the message over the label's two lines.
			labelMessage.Text = "メモファイル「" + name + "」は暗号化されています。\nパスワードを入力してください。";
		}

		/// <summary>
		/// 入力されたパスワードのハッシュ値を返す（設定画面がメモファイルに保存する値と同じ形式）
		/// </summary>
		/// <returns>パスワードのハッシュ値</returns>
		public string GetHashedPassword()
		{
			return Security.CreateHashData(textBoxPassword.Text);
		}

		/// <summary>
		/// 入力されたパスワードを消去する
		/// </summary>
		public void ClearPassword()
		{
			textBoxPassword.Text = "";
		}
	}
}
