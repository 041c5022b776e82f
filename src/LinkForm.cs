/*
 * Modal dialog that collects a link address in one text box; OK and Cancel close it through their
 * DialogResult values, and the caller reads the text with GetLinkString afterwards.
 */
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// メモに挿入するリンク先を入力する画面
	/// </summary>
	public class LinkForm : Form
	{
		private System.Windows.Forms.Label labelLink;
		private System.Windows.Forms.TextBox textBoxLink;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public LinkForm()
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
			this.labelLink = new System.Windows.Forms.Label();
			this.textBoxLink = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelLink
			// 
			this.labelLink.AutoSize = true;
			this.labelLink.Location = new System.Drawing.Point(12, 15);
			this.labelLink.Name = "labelLink";
			this.labelLink.Size = new System.Drawing.Size(77, 12);
			this.labelLink.TabIndex = 0;
			this.labelLink.Text = "リンク先(URL)：";
			// 
			// textBoxLink
			// 
			this.textBoxLink.Location = new System.Drawing.Point(95, 12);
			this.textBoxLink.Name = "textBoxLink";
			this.textBoxLink.Size = new System.Drawing.Size(297, 19);
			this.textBoxLink.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(236, 44);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(317, 44);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// LinkForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(404, 79);
			this.Controls.Add(this.labelLink);
			this.Controls.Add(this.textBoxLink);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "リンクの挿入";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// 入力されたリンク先（URL）を返す
		/// </summary>
		/// <returns>リンク先</returns>
		public string GetLinkString()
		{
			// Returned exactly as typed, without trimming or checking; empty when nothing was
			// entered.
			return textBoxLink.Text;
		}
	}
}
