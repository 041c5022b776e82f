/*
 * Dialog that collects a memo file name and a destination folder; the Create button closes it with
 * OK, and FormClosing validates the input, cancelling the close with an error message if the name
 * or path is empty, the folder does not exist, or a folder with that name already exists inside
 * it. The caller reads the values afterwards through GetFolderPath and GetMemoBoxName, since
 * nothing is created here.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Memon
{
    public partial class MemoBoxForm : Form
    {
        public MemoBoxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームが閉じる時の処理です。
        /// ここではメモファイルの作成を行わず、入力のチェックだけ行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoBoxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with Cancel skips every check, so the dialog can always be dismissed.
            if (DialogResult == DialogResult.Cancel)
                return;

            // メモファイル名のチェック
            if (textBoxMemoBoxName.Text == String.Empty) {
                MessageBoxEx.Show(this, "メモファイル名を入力してください。", Constant.CAPTION_ERROR,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
                return;
            }

            // メモファイルの保存先パスのチェック
            if (textBoxMemoBoxPath.Text == String.Empty) {
                MessageBoxEx.Show(this, "メモファイルの保存先を指定してください。", Constant.CAPTION_ERROR,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
                return;
            }
            if (!Directory.Exists(textBoxMemoBoxPath.Text)) {
                MessageBoxEx.Show(this, "メモファイルの保存先が不正です。\n正しいパスを指定してください。",
                                Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
                return;
            }

            // The destination is joined as path + separator + name, e.g. D:\notes and memo give
            // D:\notes\memo; only an existing folder at that spot is rejected.
            if (Directory.Exists(textBoxMemoBoxPath.Text + Constant.FILE_PATH_SEPARATOR
                                 + textBoxMemoBoxName.Text)) {
                MessageBoxEx.Show(this, "既にフォルダ「" + textBoxMemoBoxName.Text + "」 が存在します。\n" +
                                "メモファイル名を変更するか、メモファイルの保存先を変更してください。", Constant.CAPTION_ERROR,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                textBoxMemoBoxPath.Text = folderBrowserDialog.SelectedPath;
        }

        public string GetFolderPath()
        {
            return textBoxMemoBoxPath.Text;
        }

        public string GetMemoBoxName()
        {
            return textBoxMemoBoxName.Text;
        }
    }
}
