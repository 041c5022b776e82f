/*
 * Shows one memo of the memo box in a resizable tool window and writes each change straight back.
 * Text goes through MainForm into the memo's file, while the updated time, position and size go
 * into the memo's XmlNode; each write marks MainForm's XML as changed and enables save. SetValue
 * raises isSettingValue around loading, so the resulting TextChanged is not taken as an edit. A
 * user close drops the form from StickyManager's list and turns the memo back to type "normal". A
 * close begun by StickyManager, which removes the form from the list first, leaves the type alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Memon
{
	/// <summary>
	/// 付箋（つまみメモ）フォームクラス。メモを小さなウィンドウに表示し、編集できます。
	/// </summary>
	public class StickyForm : System.Windows.Forms.Form
	{
		private XmlNode memoNode;
		private MainForm mainForm;
		private bool isSettingValue = false;
		/// <summary>
		/// Set by each user edit and cleared on the next Deactivate, so the main form reopens the
		/// memo at most once per spell of editing.
		/// </summary>
		private bool isEdited = false;
		private RichTextEx richTextBox;

		/// <summary>
		/// 付箋として表示するメモを指定して StickyForm クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="stickyManager">付箋管理クラス</param>
		/// <param name="memoNode">付箋として表示するメモのXmlNode</param>
		/// <param name="mainForm">メインフォーム</param>
		public StickyForm(StickyManager stickyManager, XmlNode memoNode, MainForm mainForm)
		{
			InitializeComponent();

			this.memoNode = memoNode;
			this.mainForm = mainForm;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.richTextBox = new RichTextEx();
			this.SuspendLayout();
			// 
			// richTextBox
			// 
			this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox.Location = new System.Drawing.Point(0, 0);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.Size = new System.Drawing.Size(200, 150);
			this.richTextBox.TabIndex = 0;
			this.richTextBox.Text = "";
			this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
			// 
			// StickyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(200, 150);
			this.Controls.Add(this.richTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "StickyForm";
			this.ShowInTaskbar = false;
			this.Text = "StickyForm";
			this.Deactivate += new System.EventHandler(this.StickyForm_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StickyForm_FormClosing);
			this.Shown += new System.EventHandler(this.StickyForm_LocationSizeChanged);
			this.LocationChanged += new System.EventHandler(this.StickyForm_LocationSizeChanged);
			this.SizeChanged += new System.EventHandler(this.StickyForm_LocationSizeChanged);
			this.ResumeLayout(false);
		}
		#endregion

		#region パブリックメソッド
		/// <summary>
		/// 付箋に表示するメモの内容を設定します。
		/// </summary>
		/// <param name="rtf">メモの内容（RTFかプレーンテキスト）</param>
		public void SetValue(string rtf)
		{
			isSettingValue = true;
			try
			{
				// The Rtf setter throws on text that is not RTF, so a memo file holding plain text
				// such as "りんごの話" lands in the catch and is shown as it is.
				richTextBox.Rtf = rtf;
			}
			catch
			{
				// RTF以外の形式の場合はそのまま表示する
				richTextBox.Text = rtf;
			}
			isSettingValue = false;
		}

		/// <summary>
		/// 付箋の背景色を設定します。
		/// </summary>
		/// <param name="color">背景色</param>
		public void SetBackColor(Color color)
		{
			this.BackColor = color;
			richTextBox.BackColor = color;
		}

		/// <summary>
		/// メモ箱に保存されているメモの内容で付箋を更新します。
		/// </summary>
		public void UpdateStickyForm()
		{
			this.Text = memoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
			SetValue(mainForm.LoadMemoFileInBox(memoNode.InnerText));
		}

		/// <summary>
		/// 付箋として表示しているメモのXmlNodeを取得します。
		/// </summary>
		public XmlNode GetMemoNode()
		{
			return memoNode;
		}
		#endregion

		#region イベント
		/// <summary>
		/// 付箋で編集された内容をメモ箱に保存し、メモファイルを更新ありにします。
		/// </summary>
		private void richTextBox_TextChanged(object sender, EventArgs e)
		{
			if (isSettingValue)
			{
				return;
			}

			mainForm.SaveMemoFileInBox(memoNode.InnerText, richTextBox.Rtf);
			memoNode.Attributes.GetNamedItem(Constant.UPDATED).Value = DateTime.Now.ToString();
			isEdited = true;

			mainForm.isUpdatedXmlNode = true;
			mainForm.ChangeSaveEnabled(true);
		}

		/// <summary>
		/// 付箋から離れる時、編集したメモがメインフォームで開かれていれば開き直します。
		/// (終了で閉じる時は、先に閉じたメインフォームでは開き直さない)
		/// </summary>
		private void StickyForm_Deactivate(object sender, EventArgs e)
		{
			// Cleared before the check, so a later deactivation with no new edits does not reopen
			// the memo again.
			bool wasEdited = isEdited;
			isEdited = false;
			if (wasEdited && memoNode == mainForm.currentMemoNode && !mainForm.IsDisposed)
			{
				mainForm.OpenMemo();
			}
		}

		/// <summary>
		/// 付箋の位置、大きさをメモに保存します。
		/// </summary>
		private void StickyForm_LocationSizeChanged(object sender, EventArgs e)
		{
			if (!this.Visible)
			{
				return;
			}

			// Each call sits before || so all four attributes are written; with isChanged first,
			// short-circuiting would skip the remaining writes once one of them had changed.
			bool isChanged = SetMemoAttribute(Constant.X, this.Location.X);
			isChanged = SetMemoAttribute(Constant.Y, this.Location.Y) || isChanged;
			isChanged = SetMemoAttribute(Constant.WIDTH, this.Width) || isChanged;
			isChanged = SetMemoAttribute(Constant.HEIGHT, this.Height) || isChanged;

			if (isChanged)
			{
				mainForm.isUpdatedXmlNode = true;
				mainForm.ChangeSaveEnabled(true);
			}
		}

		/// <summary>
		/// 利用者が付箋を閉じた時、メモを通常のメモに戻します。
		/// </summary>
		private void StickyForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 付箋管理クラスが閉じる場合はリストから消えている
			if (e.CloseReason != CloseReason.UserClosing || !StickyManager.GetStickyList().Contains(this))
			{
				// Closes for other reasons, such as Windows shutting down, keep the memo a sticky.
				return;
			}

			StickyManager.GetStickyList().Remove(this);
			memoNode.Attributes.GetNamedItem(Constant.TYPE).Value = "normal";
			if (memoNode == mainForm.currentMemoNode)
			{
				mainForm.toolStripEditButtonSticky.Checked = false;
			}

			mainForm.isUpdatedXmlNode = true;
			mainForm.ChangeSaveEnabled(true);
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// メモの属性に値を設定します。
		/// </summary>
		/// <returns>true:値が変わった</returns>
		private bool SetMemoAttribute(string name, int value)
		{
			// Compares the text form, so x="120" with Location.X 120 gives false and nothing is
			// written; a missing attribute is created by SetAttribute.
			XmlNode attribute = memoNode.Attributes.GetNamedItem(name);
			if (attribute != null && attribute.Value == value.ToString())
			{
				return false;
			}
			((XmlElement)memoNode).SetAttribute(name, value.ToString());
			return true;
		}
		#endregion
	}
}
