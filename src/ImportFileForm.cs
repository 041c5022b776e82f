/*
 * Modal dialog asking whether to import a text file or a folder. OK and Cancel close it through
 * their DialogResult values, and the caller then reads the choice with IsCheckedImportFolder. The
 * file option starts checked, so OK without changes means a file import.
 */
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// インポートの種類（テキストファイルかフォルダか）を選ぶ画面
	/// </summary>
	public class ImportFileForm : Form
	{
		private System.Windows.Forms.GroupBox groupBoxImport;
		private System.Windows.Forms.RadioButton radioButtonImportFile;
		private System.Windows.Forms.RadioButton radioButtonImportFolder;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public ImportFileForm()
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
			this.groupBoxImport = new System.Windows.Forms.GroupBox();
			this.radioButtonImportFile = new System.Windows.Forms.RadioButton();
			this.radioButtonImportFolder = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxImport
			// 
			this.groupBoxImport.Controls.Add(this.radioButtonImportFile);
			this.groupBoxImport.Controls.Add(this.radioButtonImportFolder);
			this.groupBoxImport.Location = new System.Drawing.Point(12, 12);
			this.groupBoxImport.Name = "groupBoxImport";
			this.groupBoxImport.Size = new System.Drawing.Size(282, 72);
			this.groupBoxImport.TabIndex = 0;
			this.groupBoxImport.TabStop = false;
			this.groupBoxImport.Text = "インポートするもの";
			// 
			// radioButtonImportFile
			// 
			this.radioButtonImportFile.AutoSize = true;
			this.radioButtonImportFile.Checked = true;
			this.radioButtonImportFile.Location = new System.Drawing.Point(15, 20);
			this.radioButtonImportFile.Name = "radioButtonImportFile";
			this.radioButtonImportFile.Size = new System.Drawing.Size(200, 16);
			this.radioButtonImportFile.TabIndex = 0;
			this.radioButtonImportFile.TabStop = true;
			this.radioButtonImportFile.Text = "テキストファイルをインポートする(&F)";
			this.radioButtonImportFile.UseVisualStyleBackColor = true;
			// 
			// radioButtonImportFolder
			// 
			this.radioButtonImportFolder.AutoSize = true;
			this.radioButtonImportFolder.Location = new System.Drawing.Point(15, 44);
			this.radioButtonImportFolder.Name = "radioButtonImportFolder";
			this.radioButtonImportFolder.Size = new System.Drawing.Size(200, 16);
			this.radioButtonImportFolder.TabIndex = 1;
			this.radioButtonImportFolder.Text = "フォルダをインポートする(&D)";
			this.radioButtonImportFolder.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(138, 96);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(219, 96);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// ImportFileForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(306, 131);
			this.Controls.Add(this.groupBoxImport);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportFileForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "インポート";
			this.groupBoxImport.ResumeLayout(false);
			this.groupBoxImport.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// フォルダのインポートが選ばれているかどうかを返す
		/// </summary>
		/// <returns>フォルダをインポートするならtrue、テキストファイルをインポートするならfalse</returns>
		public bool IsCheckedImportFolder()
		{
			// Both radio buttons sit in groupBoxImport, so exactly one is checked and false here
			// means a text file import.
			return radioButtonImportFolder.Checked;
		}
	}
}
