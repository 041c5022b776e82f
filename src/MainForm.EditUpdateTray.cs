/*
 * Event handlers and helpers for the main memo window's list view, rich-text editing toolbar, tray
 * icon, update check and auto-save. Entering the list view enables commands according to the
 * current selection, the item count and any pending memo cut/copy, while leaving it disables the
 * list-oriented commands. Every editing toolbar control funnels through one dispatcher keyed on
 * the sender, which applies formatting to the rich text box. For background colour it also records
 * the colour on the current memo's XML node and flags the document as changed. The update check
 * downloads a version string, compares it with the running version, can download the new archive,
 * and then restores the shared save dialog's settings.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Text;
using System.Net;

namespace Memon
{
    public partial class MainForm : Form
    {
        private enum MemoType
        {
            MEMO_TYPE_NORMAL,
            MEMO_TYPE_STICKY
        }

        /// <summary>
        /// Records the pending clipboard operation; in this file only the memo cut and memo copy
        /// values turn Paste on for the list view.
        /// </summary>
        private enum EditMode
        {
            EDIT_MODE_NONE,
            EDIT_MODE_GROUP_CUT,
            EDIT_MODE_GROUP_COPY,
            EDIT_MODE_MEMO_CUT,
            EDIT_MODE_MEMO_COPY
        }

        #region ListView Events

        /// <summary>
        /// Command availability is recomputed each time the list view gains focus, because the
        /// selection may have changed while focus was elsewhere.
        /// </summary>
        private void listView_Enter(object sender, EventArgs e)
        {
            ChangeEnableAfterListViewSelect();
        }

        /// <summary>
        /// Only list-oriented commands are disabled here; print, zoom and import keep whatever
        /// state they had, since they act on the text box.
        /// </summary>
        private void listView_Leave(object sender, EventArgs e)
        {
            ChangeCutEnabled(false);
            ChangeCopyEnabled(false);
            ChangePasteEnabled(false);
            ChangeDeleteEnabled(false);
            ChangeSelectAllEnabled(false);
            ChangeIconEnabled(false);
            ChangeImportanceEnable(false);
            ChangeTagEnable(false);
            ChangeRenameEnabled(false);
            ChangeExportEnabled(false);
            ChangeGoogleSearchEnabled(false);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Method for listView_Enter.
        /// </summary>
        private void ChangeEnableAfterListViewSelect()
        {
            // These commands are only switched on here and never off, so they keep the state set
            // elsewhere while the text box is hidden.
            if (richTextBox.Visible) {
                ChangePrintEnabled(true);
                ChangeZoomInEnabled(true);
                ChangeZoomOutEnabled(true);
                ChangeZoomSetupEnabled(true);
                ChangeImportEnabled(true);
            }

            // Item-level commands need at least one selected item; with an empty selection every
            // one of them is greyed out.
            if (listView.SelectedItems.Count != 0) {
                ChangeCutEnabled(true);
                ChangeCopyEnabled(true);
                ChangeDeleteEnabled(true);
                ChangeIconEnabled(true);
                ChangeImportanceEnable(true);
                ChangeTagEnable(true);
                ChangeRenameEnabled(true);
                ChangeExportEnabled(true);
                ChangeGoogleSearchEnabled(true);
            } else {
                ChangeCutEnabled(false);
                ChangeCopyEnabled(false);
                ChangeDeleteEnabled(false);
                ChangeIconEnabled(false);
                ChangeImportanceEnable(false);
                ChangeTagEnable(false);
                ChangeRenameEnabled(false);
                ChangeExportEnabled(false);
                ChangeGoogleSearchEnabled(false);
            }

            // Paste is offered only while a memo cut or copy is pending; the group cut/copy modes
            // leave it disabled in the list view.
            if (editMode == EditMode.EDIT_MODE_MEMO_CUT || editMode == EditMode.EDIT_MODE_MEMO_COPY) {
                ChangePasteEnabled(true);
            } else {
                ChangePasteEnabled(false);
            }

            // Select All depends only on the list holding at least one item, not on the current
            // selection.
            if (listView.Items.Count != 0) {
                ChangeSelectAllEnabled(true);
            } else {
                ChangeSelectAllEnabled(false);
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        private void UpdateMemon()
        {
            // This sets the protocol for the whole process, not just this client, and it happens
            // before any request is made.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            WebClient client = new WebClient();
            // The save dialog is shared with other features, so its file name and filter are kept
            // here and put back at the end of the method.
            string tmpSaveFileName = saveFileDialog.FileName;
            string tmpSaveFileType = saveFileDialog.Filter;
            string errorText = "";

            try {
                string softVersion = Application.ProductVersion;
                string lastVersion = null;

                client.Encoding = System.Text.Encoding.UTF8;

                // errorText is reassigned before each network step so that the catch block's
                // message names the stage that failed.
                errorText = "最新バージョン番号を取得時に";
                // The product name picks which version URL to query; if it matches none of the
                // three, lastVersion stays null and the Version constructor below throws, which
                // the catch reports.
                if (Application.ProductName == Constant.MEMON) {
                    lastVersion = client.DownloadString(Constant.LATEST_MEMON_VERSION_URL);
                }
                else if (Application.ProductName == Constant.MEMON_LITE) {
                    lastVersion = client.DownloadString(Constant.LATEST_MEMON_LITE_VERSION_URL);
                }
                else if (Application.ProductName == Constant.MEMON_PORTABLE) {
                    lastVersion = client.DownloadString(Constant.LATEST_MEMON_PORTABLE_VERSION_URL);
                }

                Version softVer = new Version(softVersion);
                Version lastVer = new Version(lastVersion);

                if (softVer == lastVer) {
                    MessageBoxEx.Show(this, "最新バージョンのV" + lastVersion + "をご利用中です。",
                                    Application.ProductName + " の更新を確認",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (softVer < lastVer) {
                    DialogResult downloadResult
                        = MessageBoxEx.Show(this, "最新バージョンのV" + lastVersion + "がご利用できます。\n"
                                            + "ダウンロードしますか？",
                                            Application.ProductName + " の更新を確認",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (downloadResult == DialogResult.Yes) {
                        // 保存ダイアログを表示
                        if (Application.ProductName == Constant.MEMON) {
                            saveFileDialog.FileName = "Memon_v" + lastVersion + ".zip";
                        }
                        else if (Application.ProductName == Constant.MEMON_LITE) {
                            saveFileDialog.FileName = "Memon_Lite_v" + lastVersion + ".zip";
                        }
                        else if (Application.ProductName == Constant.MEMON_PORTABLE) {
                            saveFileDialog.FileName = "Memon_Portable_v" + lastVersion + ".zip";
                        }
                        // The filter is replaced with a single all-files entry for this download
                        // only; the caller's filter is restored afterwards.
                        saveFileDialog.Filter = "すべて|*.*";

                        // Cancelling the save dialog ends the flow without downloading and without
                        // any further message.
                        if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                            errorText = "最新バージョンのダウンロード時に";
                            if (Application.ProductName == Constant.MEMON) {
                                // DownloadFile blocks the UI thread until the archive has been
                                // written, and only then does the completion message appear.
                                client.DownloadFile(Constant.MEMON_DOWNLOAD_URL(lastVersion), saveFileDialog.FileName);
                            }
                            else if (Application.ProductName == Constant.MEMON_LITE) {
                                client.DownloadFile(Constant.MEMON_LITE_DOWNLOAD_URL(lastVersion), saveFileDialog.FileName);
                            }
                            else if (Application.ProductName == Constant.MEMON_PORTABLE) {
                                client.DownloadFile(Constant.MEMON_PORTABLE_DOWNLOAD_URL(lastVersion), saveFileDialog.FileName);
                            }
                            MessageBoxEx.Show(this, "ダウンロードが完了しました。", "ダウンロード完了");
                        }
                    }
                }
            }
            catch (Exception e) {
                // Any exception, including a failed version parse, ends up here, so execution
                // still reaches the client disposal and the dialog restore below.
                MessageBoxEx.Show(this, errorText + "エラーが発生しました。\n詳細：" + e.Message, "エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            client.Dispose();
            saveFileDialog.FileName = tmpSaveFileName;
            saveFileDialog.Filter = tmpSaveFileType;
        }

        #endregion

        #region MouseEvents

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks react: a minimized window is restored through ShowMainForm,
            // otherwise the visible window is brought to the foreground.
            if (e.Button == MouseButtons.Left) {
                if (formWindowState == FormWindowState.Minimized) {
                    ShowMainForm();
                }
                else {
                    Activate();
                }
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// ToolStripEditComboBox表示場所キー押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripEditComboBoxFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            // The font size is applied only when Enter is pressed, so partial typing does not
            // reformat the text.
            if (e.KeyCode == Keys.Return) {
                try {
                    // The entered number is multiplied by 20 before being passed on, e.g. 12
                    // becomes 240; non-numeric text such as "abc" makes Convert.ToInt32 throw into
                    // the catch.
                    richTextBox.SetFontSize(Convert.ToInt32(toolStripEditComboBoxFontSize.Text) * 20);
                }
                catch (System.Exception) {
                    MessageBoxEx.Show(this, Constant.MESSAGE_INVALID_FONT_SIZE, Constant.CAPTION_ERROR_INPUT_DATA,
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Resets the box to the selection's current font size, or to blank when the
                    // selection mixes fonts and SelectionFont is null.
                    toolStripEditComboBoxFontSize.Text =
                        richTextBox.SelectionFont == null ? "" : richTextBox.SelectionFont.Size.ToString();
                }
            }
        }

        /// <summary>
        /// ToolStripEditHandler, つまり編集のボタンがクリックされた時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripEditHandler(object sender, EventArgs e)
        {
            // One handler serves every editing toolbar control; the branch is chosen by reference
            // comparison with sender, so a control not listed here does nothing.
            if (sender == toolStripEditComboBoxFontName) {
                // The font name is applied only when the box holds some text.
                if (richTextBox != null &&
                    richTextBox.Text != "") {
                    richTextBox.SetFontName(toolStripEditComboBoxFontName.Text);
                }
            }
            else if (sender == toolStripEditComboBoxFontSize) {
                // An empty size entry is ignored; non-empty text goes through the same ×20
                // conversion as the KeyDown handler.
                if (toolStripEditComboBoxFontSize.Text != "") {
                    richTextBox.SetFontSize(Convert.ToInt32(toolStripEditComboBoxFontSize.Text) * 20);
                }
            }
            else if (sender == toolStripEditButtonBold) {
                // Bold, italic, underline and strikeout each copy the button's Checked state onto
                // the selection.
                if (toolStripEditButtonBold.Checked) {
                    richTextBox.SetBold(true);
                }
                else {
                    richTextBox.SetBold(false);
                }
            }
            else if (sender == toolStripEditButtonItalic) {
                if (toolStripEditButtonItalic.Checked) {
                    richTextBox.SetItalic(true);
                }
                else {
                    richTextBox.SetItalic(false);
                }
            }
            else if (sender == toolStripEditButtonUnderline) {
                if (toolStripEditButtonUnderline.Checked) {
                    richTextBox.SetUnderline(true);
                }
                else {
                    richTextBox.SetUnderline(false);
                }
            }
            else if (sender == toolStripEditButtonStrikeout) {
                if (toolStripEditButtonStrikeout.Checked) {
                    richTextBox.SetStrikeOut(true);
                }
                else {
                    richTextBox.SetStrikeOut(false);
                }
            }
            else if (sender == toolStripEditButtonFontColor) {
                // A new ColorDialog is created on every click, so it opens with its default colour
                // rather than the last one picked; cancelling leaves both the text and the button
                // unchanged.
                colorDialog = new ColorDialog();

                if (DialogResult.OK == colorDialog.ShowDialog()) {
                    richTextBox.SelectionColor = colorDialog.Color;
                    // The same colour is handed to the button through SetColor, together with the
                    // button type, after it has been applied to the selection.
                    toolStripEditButtonFontColor.SetColor(ToolStripButtonEx.ButtonType.FontColor, colorDialog.Color);
                }
            }
            else if (sender == toolStripEditButtonMarker) {
                colorDialog = new ColorDialog();

                if (DialogResult.OK == colorDialog.ShowDialog()) {
                    richTextBox.SelectionBackColor = colorDialog.Color;
                    toolStripEditButtonMarker.SetColor(ToolStripButtonEx.ButtonType.Marker, colorDialog.Color);
                }
            }
            else if (sender == toolStripEditButtonAlignmentLeft) {
                // The other two alignment buttons are unchecked so that at most one alignment
                // button shows as active.
                richTextBox.SelectionAlignment = HorizontalAlignment.Left;
                toolStripEditButtonAlignmentCenter.Checked = false;
                toolStripEditButtonAlignmentRight.Checked = false;
            }
            else if (sender == toolStripEditButtonAlignmentCenter) {
                richTextBox.SelectionAlignment = HorizontalAlignment.Center;
                toolStripEditButtonAlignmentLeft.Checked = false;
                toolStripEditButtonAlignmentRight.Checked = false;
            }
            else if (sender == toolStripEditButtonAlignmentRight) {
                richTextBox.SelectionAlignment = HorizontalAlignment.Right;
                toolStripEditButtonAlignmentLeft.Checked = false;
                toolStripEditButtonAlignmentCenter.Checked = false;
            }
            else if (sender == toolStripEditButtonBullet) {
                richTextBox.SelectionBullet = toolStripEditButtonBullet.Checked;
            }
            else if (sender == toolStripEditButtonIndentDecrease) {
                // The indent of the selected paragraphs changes in steps of 30 pixels.
                richTextBox.SelectionIndent -= 30;
            }
            else if (sender == toolStripEditButtonIndentIncrease) {
                richTextBox.SelectionIndent += 30;
            }
            else if (sender == toolStripEditButtonLink) {
                // Unchecking the link button removes the link from the selection and skips the
                // dialog.
                if (!toolStripEditButtonLink.Checked) {
                    richTextBox.SetSelectionLink(false);
                    return;
                }

                // Open LinkForm
                LinkForm linkForm = new LinkForm();
                if (linkForm.ShowDialog() == DialogResult.OK) {
                    string linkStr = linkForm.GetLinkString();
                    // When the entered link equals the selected text it is passed once; otherwise
                    // the selected text and the link are passed separately.
                    if (linkStr == richTextBox.SelectedText) {
                        richTextBox.InsertLink(linkStr);
                    }
                    else {
                        richTextBox.InsertLink(richTextBox.SelectedText, linkStr);
                    }
                }
            }
            else if (sender == toolStripEditButtonInsertImage) {
                // Only a confirmed file choice is inserted.
                if (DialogResult.OK == openImageFileDialog.ShowDialog()) {
                    InsertImage(openImageFileDialog.FileName);
                }
            }
            else if (sender == toolStripEditButtonInsertDate) {
                InsertDate();
            }
            else if (sender == toolStripEditButtonWordWrap) {
                if (toolStripEditButtonWordWrap.Checked) {
                    richTextBox.WordWrap = true;
                }
                else {
                    richTextBox.WordWrap = false;
                }
            }
            else if (sender == toolStripEditButtonBackColor) {
                colorDialog = new ColorDialog();
                if (DialogResult.OK == colorDialog.ShowDialog()) {
                    richTextBox.BackColor = colorDialog.Color;
                    panelRichTextLeft.BackColor = colorDialog.Color;

                    // Xmlにメモの背景色情報を保存するため、Formの背景色をArgbで設定
                    XmlAttribute attr = doc.CreateAttribute("backColor");
                    attr.Value = colorDialog.Color.ToArgb().ToString();
                    // Appending an attribute whose name the node already has replaces the earlier
                    // backColor, so repeated changes leave a single value; the stored text is the
                    // signed ARGB integer, e.g. -1 for opaque white.
                    currentMemoNode.Attributes.Append(attr);
                    // Marks the XML as modified and enables Save so that the colour is written on
                    // the next save.
                    isUpdatedXmlNode = true;
                    ChangeSaveEnabled(true);
                }
            }
            else if (sender == toolStripEditButtonSticky) {
                // Keeps the menu item, the main toolbar button and the edit button in the same
                // checked state, whichever of them triggered the change.
                if (toolStripEditButtonSticky.Checked) {
                    ShowSticky();
                    toolStripMenuItemShowSticky.Checked = true;
                    toolStripButtonShowSticky.Checked = true;
                    toolStripEditButtonSticky.Checked = true;
                }
                else {
                    HideSticky();
                    toolStripMenuItemShowSticky.Checked = false;
                    toolStripButtonShowSticky.Checked = false;
                    toolStripEditButtonSticky.Checked = false;
                }
            }
        }

        /// <summary>
        /// 選択されている範囲に画像を貼り付けます。
        /// </summary>
        /// <param name="imagePath"></param>
        private void InsertImage(string imagePath)
        {
            // The clipboard serves as a transfer channel: its current contents are saved, the
            // bitmap is put on it and pasted, and then the saved object is put back.
            try {
                IDataObject tmpClipObj = Clipboard.GetDataObject();
                // The using block disposes the loaded image after the paste and the clipboard
                // restore, which releases the file.
                using (Image image = Image.FromFile(imagePath)) {
                    Clipboard.SetData(DataFormats.Bitmap, image);
                    richTextBox.Paste();
                    Clipboard.SetDataObject(tmpClipObj);
                }
            }
            catch (System.Exception) {
                MessageBoxEx.Show(this, "未対応のファイル形式です。", Constant.CAPTION_ERROR,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // 現在時刻を挿入する
        private void InsertDate()
        {
            DateTime dt = DateTime.Now;
            // Assigning SelectedText replaces the selection, or inserts at the caret when nothing
            // is selected; the pattern gives year/month/day, the abbreviated day name from the
            // current culture in full-width parentheses, and 24-hour time.
            richTextBox.SelectedText = dt.ToString("yyyy/MM/dd（ddd）HH:mm:ss");
        }


        /// <summary>
        /// オートセーブタイマー用イベント
        /// タイマーで間隔指定して呼ばれる関数で、ファイルが更新されていたらtimerで指定した間隔で
        /// 自動更新する部分です。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントの引数</param>
        private void autoSaveTimer_Tick(object sender, EventArgs e)
        {
            // A save happens only when something has changed; the previous status text is kept so
            // a failed save restores it, while a successful one leaves the completion message.
            if (IsUpdated()) {
                string tmp = statusBar.Text;
                statusBar.Text = "自動保存中...";
                if (SaveMemoFile(fileName)) {
                    statusBar.Text = "自動保存完了";
                }
                else {
                    statusBar.Text = tmp;
                }
            }
        }

        private void richTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a sticky memo's text brings its window forward only while stickies are
            // shown.
            if (toolStripButtonShowSticky.Checked == false) {
                return;
            }
            if (currentMemoNode != null) {
                XmlNode sticky = currentMemoNode.Attributes.GetNamedItem("type");
                if (sticky != null) {
                    // A memo is matched to its sticky window by its created value and its title.
                    if (sticky.Value == "sticky") {
                        string created = currentMemoNode.Attributes.GetNamedItem(Constant.CREATED).Value;
                        string title = currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                        StickyForm form = stickyManager.GetStickyFromCreated(created, title);
                        if (form != null) {
                            // Switching TopMost on and then off raises the sticky above other
                            // windows without leaving it always on top, and Focus then hands input
                            // back to the main form.
                            form.TopMost = true;
                            form.Show();
                            form.TopMost = false;
                            this.Focus();
                        }
                    }
                }
            }
        }
    }
}
