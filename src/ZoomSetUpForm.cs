/*
 * A dialog whose editable combo offers preset zoom percentages but also accepts any typed text.
 * Unlike Cancel, OK carries no DialogResult, so buttonOK_Click decides. It hands the text to
 * MainForm.SetUpRichTextBoxZoomFactor and closes the dialog only when that returns true.
 */
using System;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// メモ編集画面の倍率を設定する画面
	/// </summary>
	public class ZoomSetUpForm : Form
	{
		private MainForm mainForm;
		private System.Windows.Forms.Label labelZoom;
		private System.Windows.Forms.ComboBox comboBoxZoom;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 倍率を反映させるメインフォームを指定して初期化する
		/// </summary>
		/// <param name="mainForm">メインフォーム</param>
		public ZoomSetUpForm(MainForm mainForm)
		{
			InitializeComponent();
			this.mainForm = mainForm;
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
			this.labelZoom = new System.Windows.Forms.Label();
			this.comboBoxZoom = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelZoom
			// 
			this.labelZoom.AutoSize = true;
			this.labelZoom.Location = new System.Drawing.Point(12, 15);
			this.labelZoom.Name = "labelZoom";
			this.labelZoom.Size = new System.Drawing.Size(41, 12);
			this.labelZoom.TabIndex = 0;
			this.labelZoom.Text = "倍率：";
			// 
			// comboBoxZoom
			// 
			this.comboBoxZoom.FormattingEnabled = true;
			this.comboBoxZoom.Items.AddRange(new object[] {
			"500%",
			"200%",
			"150%",
			"100%",
			"75%",
			"50%",
			"25%",
			"10%"});
			this.comboBoxZoom.Location = new System.Drawing.Point(59, 12);
			this.comboBoxZoom.Name = "comboBoxZoom";
			this.comboBoxZoom.Size = new System.Drawing.Size(121, 20);
			this.comboBoxZoom.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(24, 46);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(105, 46);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// ZoomSetUpForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(192, 81);
			this.Controls.Add(this.labelZoom);
			this.Controls.Add(this.comboBoxZoom);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZoomSetUpForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "倍率設定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// 表示する倍率を設定する
		/// </summary>
		/// <param name="zoom">倍率（例："100%"）</param>
		public void SetZoom(string zoom)
		{
			comboBoxZoom.Text = zoom;
		}

		/// <summary>
		/// 倍率をメモ編集画面に反映させる。
		/// 不正な値の時はメインフォームがエラーを表示するので、この画面は閉じずに再入力を待つ。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (mainForm.SetUpRichTextBoxZoomFactor(comboBoxZoom.Text))
			{
				// Setting DialogResult on a form shown as a dialog closes it.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// Focus returns to the combo so the value can be corrected.
				comboBoxZoom.Focus();
			}
		}
	}
}
