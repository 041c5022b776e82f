/*
 * A modal dialog with one text box for a memo's tag attribute: the caller fills it with SetTags
 * and reads GetTags, which returns the text exactly as typed. OK and Cancel end the dialog through
 * their DialogResult, also on Enter and Escape.
 */
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// メモのタグを入力する画面
	/// </summary>
	public class TagForm : Form
	{
		private System.Windows.Forms.Label labelTags;
		private System.Windows.Forms.TextBox textBoxTags;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public TagForm()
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
			this.labelTags = new System.Windows.Forms.Label();
			this.textBoxTags = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTags
			// 
			this.labelTags.AutoSize = true;
			this.labelTags.Location = new System.Drawing.Point(12, 15);
			this.labelTags.Name = "labelTags";
			this.labelTags.Size = new System.Drawing.Size(35, 12);
			this.labelTags.TabIndex = 0;
			this.labelTags.Text = "タグ：";
			// 
			// textBoxTags
			// 
			this.textBoxTags.Location = new System.Drawing.Point(53, 12);
			this.textBoxTags.Name = "textBoxTags";
			this.textBoxTags.Size = new System.Drawing.Size(289, 19);
			this.textBoxTags.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(186, 44);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(267, 44);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// TagForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(354, 79);
			this.Controls.Add(this.labelTags);
			this.Controls.Add(this.textBoxTags);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TagForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "タグの設定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// メモのタグを設定する
		/// </summary>
		/// <param name="tags">メモの tag 属性の値</param>
		public void SetTags(string tags)
		{
			textBoxTags.Text = tags;
		}

		/// <summary>
		/// 入力されたタグを返す
		/// </summary>
		/// <returns>メモの tag 属性に保存する値</returns>
		public string GetTags()
		{
			return textBoxTags.Text;
		}
	}
}
