/*
 * Implements the paste, delete, select-all, print and search commands of the main window, working
 * on the XML memo document doc, the group tree and the memo list view. Pasting copies memo content
 * files under new hashed names in memoBoxPath and builds fresh memo elements, or clones or moves
 * group elements, driven by the shared editMode and the copied node fields. After a change the
 * views are rebuilt from the XML, and isUpdatedXmlNode with ChangeSaveEnabled marks the file as
 * modified. Search within one memo works on richTextBox text, while SearchGroup walks group
 * elements recursively, converts each memo file to plain text and filters it through DoSearch and
 * CheckSearchCondition using the controls of searchGroupForm.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;

namespace Memon
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// メモを貼り付けるメソッド
        /// </summary>
        private void PasteMemo()
        {
            // The copied memo list and editMode are set by an earlier copy or cut; both the paste
            // block and the cut cleanup below depend on them.
            if (copiedXmlMemoNodes != null && copiedXmlMemoNodes.Count != 0)
            {
                // 切り取りモードの場合はリストビューで同じアイテムがないかチェックします。
                if (editMode == EditMode.EDIT_MODE_MEMO_CUT)
                {
                    // Pasting cut memos into the group that already shows them would duplicate and
                    // then delete them, so the method returns as soon as a listed item is one of
                    // the copied nodes. Equals is reference identity here, not a title match, and
                    // this early return leaves the cut pending.
                    for (int j = 0; j < listView.Items.Count; j++)
                    {
                        XmlNode xmlItemNode = GetXmlMemoNodeFromListViewItem(listView.Items[j]);
                        foreach (XmlNode xmlMemoNode in copiedXmlMemoNodes)
                        {
                            if (xmlItemNode.Equals(xmlMemoNode))
                            {
                                return;
                            }
                        }
                    }
                }
                // メモ貼り付け
                ArrayList arrayItemName = new ArrayList();
                // Title of the pasted copy of the memo that had focus in the source list, found
                // under its possibly changed title after the loop.
                string focusedItemName = null;
                foreach (XmlNode xmlMemoNode in copiedXmlMemoNodes)
                {
                    string titleOri = xmlMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                    string title = titleOri;
                    int countCopy = 1;
                    // Titles must be unique among the listed memos: with A and A - コピー both taken,
                    // TITLE_COPY(1) clashes and the loop settles on TITLE_COPY(2), A - コピー (2).
                    while (CheckDuplicateMemoTitle(title))
                    {
                        title = Constant.TITLE_COPY(countCopy, titleOri);
                        countCopy++;
                    }
                    string icon = xmlMemoNode.Attributes.GetNamedItem(Constant.ICON).Value;
                    // Memos without an iconType attribute are treated as standard icons.
                    string iconType = Constant.ICONTYPE_STANDARD;
                    XmlNode xmlAttrIconType = xmlMemoNode.Attributes.GetNamedItem(Constant.ICONTYPE);
                    if (xmlAttrIconType != null)
                    {
                        iconType = xmlAttrIconType.Value;
                    }
                    string created = xmlMemoNode.Attributes.GetNamedItem(Constant.CREATED).Value;
                    string updated = xmlMemoNode.Attributes.GetNamedItem(Constant.UPDATED).Value;
                    string backColor = null;
                    XmlNode xmlAttrBackColor = xmlMemoNode.Attributes.GetNamedItem("backColor");
                    if (xmlAttrBackColor != null)
                    {
                        backColor = xmlAttrBackColor.Value;
                    }
                    string type = null;
                    XmlNode xmlAttrType = xmlMemoNode.Attributes.GetNamedItem("type");
                    if (xmlAttrType != null)
                    {
                        // A pasted memo is never a sticky: type sticky becomes normal, any other
                        // value is kept, and a missing type stays absent.
                        type = "sticky" == xmlAttrType.Value ? "normal" : xmlAttrType.Value;
                    }
                    // The content file gets a new name from ComputeMD5Hash of the title plus the
                    // current tick count, so the copy never shares a file with its source; the
                    // memo's inner text stores only this name, relative to memoBoxPath.
                    string memoFileName = ComputeMD5Hash(title + DateTime.Now.Ticks.ToString()) + ".memo";
                    string srcPath = memoBoxPath + Constant.FILE_PATH_SEPARATOR + xmlMemoNode.InnerText;
                    string destPath = memoBoxPath + Constant.FILE_PATH_SEPARATOR + memoFileName;
                    // The companion file with the same name but a .tmp extension is copied along
                    // only when the source has one.
                    File.Copy(srcPath, destPath, true);
                    string srcTempPath = Path.ChangeExtension(srcPath, "tmp");
                    string destTempPath = Path.ChangeExtension(destPath, "tmp");
                    if (File.Exists(srcTempPath))
                    {
                        File.Copy(srcTempPath, destTempPath);
                    }
                    // Each memo is inserted before the group's first child, so the pasted memos
                    // appear at the top of the group in reverse order, and currentMemoNode ends as
                    // the last one pasted.
                    currentMemoNode = CreateXmlMemoNode(title, icon, iconType, memoFileName, created, updated, backColor, type);
                    currentGroupNode.InsertBefore(currentMemoNode, currentGroupNode.FirstChild);
                    arrayItemName.Add(title);
                    if (titleOri == focusedListViewTitle)
                    {
                        focusedItemName = title;
                    }
                }
                // The list is rebuilt from the XML first, so the new titles exist as items and can
                // be found and selected by name.
                RepaintListView(treeView.SelectedNode);
                listView.Focus();
                foreach (string itemName in arrayItemName)
                {
                    int Index = GetListViewItemIndexFromName(itemName);
                    if (Index != -1)
                    {
                        listView.Items[Index].Selected = true;
                        if (itemName == focusedItemName)
                        {
                            listView.Items[Index].Focused = true;
                        }
                    }
                }
                panelRichText.Visible = true;
                richTextBox.FixFont();
                // Marks the document as changed and enables saving.
                isUpdatedXmlNode = true;
                ChangeSaveEnabled(true);
            }
            // 切り取りモードの場合はメモを削除します。
            if (editMode == EditMode.EDIT_MODE_MEMO_CUT)
            {
                // In cut mode the originals are removed from their old group after the copies
                // exist. For a memo of type sticky its sticky window is looked up by created time
                // and title and removed through stickyManager.
                foreach (XmlNode xmlMemoNode in copiedXmlMemoNodes)
                {
                    xmlMemoNode.ParentNode.RemoveChild(xmlMemoNode);

                    // 付箋を削除する
                    string created = xmlMemoNode.Attributes.GetNamedItem(Constant.CREATED).Value;
                    string title = xmlMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                    StickyForm stickyForm = "sticky" == xmlMemoNode.Attributes.GetNamedItem(Constant.TYPE)?.Value ? stickyManager.GetStickyFromCreated(created, title) : null;
                    stickyManager.RemoveSticky(stickyForm);
                }
                // Clearing the copied list and editMode ends the cut, so a second paste adds
                // nothing.
                copiedXmlMemoNodes = null;
                editMode = EditMode.EDIT_MODE_NONE;
            }
        }
        /// <summary>
        /// グループを貼り付けるメソッド
        /// </summary>
        private void PasteGroup()
        {
            // Pastes the single copied group under the selected group, in three cases: no name
            // clash, a clash with the copied group itself, and a clash with another group the user
            // may overwrite.
            if (copiedXmlGroupNode != null)
            {
                string title = copiedXmlGroupNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                // Refuses to paste a group into itself or its descendants; both paths get a
                // trailing separator so that a sibling such as Work2 is not mistaken for a child
                // of Work.
                if ((treeView.SelectedNode.FullPath + treeView.PathSeparator).StartsWith(copiedTreeNodeFullPath + treeView.PathSeparator))
                {
                    MessageBoxEx.Show(this, Constant.MESSAGE_NOT_COPY_GROUP(title), Constant.CAPTION_ERROR_COPY_GROUP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A clash with the copied group itself happens when it is pasted into its own
                // parent; since Equals is reference identity, only that case takes the rename
                // branch.
                if (IsGroupTitleDuplicate(title, currentGroupNode))
                {
                    // 上書きするか
                    XmlNode duplicatedXmlGroupNode = GetDuplicatedGroupNode(title, currentGroupNode);
                    // 上書き対象が同じ場合は、名前がコピーの名前になり貼りつける
                    if (duplicatedXmlGroupNode.Equals(copiedXmlGroupNode))
                    {
                        // タイトル変更
                        string newTitle = title;
                        // Same rename scheme as for memos, but checked against the XML children
                        // with IsGroupTitleDuplicate.
                        int countCopy = 1;
                        while (IsGroupTitleDuplicate(newTitle, currentGroupNode))
                        {
                            newTitle = newTitle = Constant.TITLE_COPY(countCopy, title);
                            countCopy++;
                        }
                        // Only copy mode adds a renamed clone; in cut mode the group already sits
                        // in this parent, so nothing is added and the rebuild below shows it
                        // again.
                        if (editMode == EditMode.EDIT_MODE_GROUP_COPY)
                        {
                            // A deep clone would share memo content files with the source, so
                            // ChangePasteMemoFileReference gives every memo in the clone its own
                            // file before the clone is attached.
                            XmlNode cloneXmlNode = copiedXmlGroupNode.CloneNode(true);
                            ChangePasteMemoFileReference(cloneXmlNode);
                            cloneXmlNode.Attributes.GetNamedItem(Constant.TITLE).Value = newTitle;
                            currentGroupNode.AppendChild(cloneXmlNode);
                        }
                    }
                    else if (DialogResult.Yes == MessageBoxEx.Show(this, Constant.MESSAGE_GROUP_OVERWRITE(title), Constant.CAPTION_OVERWRITE_GROUP_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    {
                        // グループを上書き貼り付け
                        OverwiteMemo(copiedXmlGroupNode, duplicatedXmlGroupNode);
                        // Overwriting merges the copied group's contents into the existing group;
                        // on cut the source element is then removed from its old parent.
                        if (editMode == EditMode.EDIT_MODE_GROUP_CUT)
                        {
                            copiedXmlGroupNode.ParentNode.RemoveChild(copiedXmlGroupNode);
                        }
                    }
                    else
                    {
                        // Answering No leaves the document and the cut or copy state unchanged.
                        return;
                    }
                }
                else
                {
                    // Without a clash a copy is cloned with its own memo files.
                    if (editMode == EditMode.EDIT_MODE_GROUP_COPY)
                    {
                        XmlNode cloneXmlNode = copiedXmlGroupNode.CloneNode(true);
                        ChangePasteMemoFileReference(cloneXmlNode);
                        currentGroupNode.AppendChild(cloneXmlNode);
                    }
                    else if (editMode == EditMode.EDIT_MODE_GROUP_CUT)
                    {
                        // A cut group is moved, not cloned: AppendChild detaches it from its old
                        // parent, and its memo files are reused without copying.
                        currentGroupNode.AppendChild(copiedXmlGroupNode);
                    }
                }
                // 切り取りモードならば、元を削除
                if (editMode == EditMode.EDIT_MODE_GROUP_CUT)
                {
                    // The source tree node is removed here, since only the target branch is
                    // rebuilt below.
                    copiedTreeNode.Remove();
                    copiedTreeNode = null;
                    copiedXmlGroupNode = null;
                    editMode = EditMode.EDIT_MODE_NONE;
                }
                TreeNode pasteTreeNode = treeView.SelectedNode;
                // The selected node's children are cleared so RepaintTreeView can rebuild that
                // branch from currentGroupNode without duplicates.
                while (pasteTreeNode.Nodes.Count > 0)
                {
                    pasteTreeNode.Nodes[0].Remove();
                }
                RepaintTreeView(currentGroupNode, pasteTreeNode);
                pasteTreeNode.Expand();
                isUpdatedXmlNode = true;
                ChangeSaveEnabled(true);
            }
        }
        /// <summary>
        /// Walks a cloned group tree recursively. Each memo's content file, with its .tmp companion
        /// when present, is copied to a new name derived from the title and a fresh GUID; the memo
        /// then points at that copy and sticky memos become normal. Child elements that are neither
        /// group nor memo are left unchanged.
        /// </summary>
        private void ChangePasteMemoFileReference(XmlNode parentXmlNode)
        {
            foreach (XmlNode childXmlNode in parentXmlNode)
            {
                if (childXmlNode.Name.Equals(Constant.GROUP))
                {
                    ChangePasteMemoFileReference(childXmlNode);
                }
                else if (childXmlNode.Name.Equals(Constant.MEMO))
                {
                    string titleOri = childXmlNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                    string memoFileName = ComputeMD5Hash(titleOri + Guid.NewGuid().ToString()) + ".memo";
                    string srcPath = memoBoxPath + Constant.FILE_PATH_SEPARATOR + childXmlNode.InnerText;
                    string destPath = memoBoxPath + Constant.FILE_PATH_SEPARATOR + memoFileName;
                    File.Copy(srcPath, destPath, true);
                    string srcTempPath = Path.ChangeExtension(srcPath, "tmp");
                    string destTempPath = Path.ChangeExtension(destPath, "tmp");
                    if (File.Exists(srcTempPath))
                    {
                        File.Copy(srcTempPath, destTempPath);
                    }
                    childXmlNode.InnerText = memoFileName;
                    XmlNode xmlAttrType = childXmlNode.Attributes.GetNamedItem("type");
                    if (xmlAttrType != null && "sticky" == xmlAttrType.Value)
                    {
                        xmlAttrType.Value = "normal";
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first direct child group with the given title, or null; deeper levels are
        /// not searched.
        /// </summary>
        private XmlNode GetDuplicatedGroupNode(string title, XmlNode groupNode)
        {
            foreach (XmlNode childXmlNode in groupNode)
            {
                if (childXmlNode.Name == Constant.GROUP && title == childXmlNode.Attributes.GetNamedItem(Constant.TITLE).Value)
                {
                    return childXmlNode;
                }
            }
            return null;
        }
        /// <summary>
        /// Same lookup as GetDuplicatedGroupNode, for direct child memos.
        /// </summary>
        private XmlNode GetDuplicatedMemoNode(string title, XmlNode groupNode)
        {
            foreach (XmlNode childXmlNode in groupNode)
            {
                if (childXmlNode.Name == Constant.MEMO && title == childXmlNode.Attributes.GetNamedItem(Constant.TITLE).Value)
                {
                    return childXmlNode;
                }
            }
            return null;
        }
        /// <summary>
        /// Merges srcGroupNode into targetGroupNode recursively. Each memo replaces a same-titled
        /// memo in the target and is re-created with its own content file copy; clashing subgroups
        /// are merged the same way, and other subgroups are cloned with their own file copies. The
        /// source is left intact, and target memos without a counterpart stay.
        /// </summary>
        private void OverwiteMemo(XmlNode srcGroupNode, XmlNode targetGroupNode)
        {
            foreach (XmlNode childXmlNode in srcGroupNode)
            {
                if (Constant.MEMO == childXmlNode.Name)
                {
                    string title = childXmlNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                    // メモ
                    if (IsMemoTitleDuplicate(title, targetGroupNode))
                    {
                        XmlNode xmlDuplicatedMemoNode = GetDuplicatedMemoNode(title, targetGroupNode);
                        // Only the first same-titled memo in the target is removed.
                        targetGroupNode.RemoveChild(xmlDuplicatedMemoNode);
                    }
                    string icon = childXmlNode.Attributes.GetNamedItem(Constant.ICON).Value;
                    string iconType = Constant.ICONTYPE_STANDARD;
                    XmlNode xmlAttrIconType = childXmlNode.Attributes.GetNamedItem(Constant.ICONTYPE);
                    if (xmlAttrIconType != null)
                    {
                        iconType = xmlAttrIconType.Value;
                    }
                    string created = childXmlNode.Attributes.GetNamedItem(Constant.CREATED).Value;
                    string updated = childXmlNode.Attributes.GetNamedItem(Constant.UPDATED).Value;
                    string type = null;
                    XmlNode xmlAttrType = childXmlNode.Attributes.GetNamedItem("type");
                    if (xmlAttrType != null)
                    {
                        type = "sticky" == xmlAttrType.Value ? "normal" : xmlAttrType.Value;
                    }
                    string backColor = null;
                    XmlNode xmlAttrBackColor = childXmlNode.Attributes.GetNamedItem("backColor");
                    if (xmlAttrBackColor != null)
                    {
                        backColor = xmlAttrBackColor.Value;
                    }
                    string memoFileName = ComputeMD5Hash(title + Guid.NewGuid().ToString()) + ".memo";
                    string srcPath = memoBoxPath + Constant.FILE_PATH_SEPARATOR + childXmlNode.InnerText;
                    string destPath = memoBoxPath + Constant.FILE_PATH_SEPARATOR + memoFileName;
                    File.Copy(srcPath, destPath, true);
                    string srcTempPath = Path.ChangeExtension(srcPath, "tmp");
                    string destTempPath = Path.ChangeExtension(destPath, "tmp");
                    if (File.Exists(srcTempPath))
                    {
                        File.Copy(srcTempPath, destTempPath);
                    }
                    XmlNode xmlMemoNode = this.CreateXmlMemoNode(title, icon, iconType, memoFileName, created, updated, backColor, type);
                    // Replacement memos are appended at the end of the target group rather than in
                    // the removed memo's place.
                    targetGroupNode.AppendChild(xmlMemoNode);
                }
                else if (Constant.GROUP == childXmlNode.Name)
                {
                    // グループ
                    string title = childXmlNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                    if (IsGroupTitleDuplicate(title, targetGroupNode))
                    {
                        XmlNode xmlTargetGroupNode = GetDuplicatedGroupNode(title, targetGroupNode);
                        OverwiteMemo(childXmlNode, xmlTargetGroupNode);
                    }
                    else
                    {
                        XmlNode cloneXmlNode = childXmlNode.CloneNode(true);
                        ChangePasteMemoFileReference(cloneXmlNode);
                        targetGroupNode.AppendChild(cloneXmlNode);
                    }
                }
            }
        }
        /// <summary>
        /// Builds a memo element owned by doc but not yet attached to it; text becomes the inner
        /// text, the content file name. Null created or updated is replaced by the current time in
        /// the current culture's DateTime.ToString form, and backColor and type are written only
        /// when not null.
        /// </summary>
        private XmlNode CreateXmlMemoNode(string title, string icon, string iconType, string text, string created, string updated, string backColor, string type)
        {
            XmlNode xmlMemoNode = doc.CreateElement(Constant.MEMO);
            XmlAttribute xmlAttrTitle = doc.CreateAttribute(Constant.TITLE);
            xmlAttrTitle.Value = title;
            xmlMemoNode.Attributes.Append(xmlAttrTitle);
            XmlAttribute xmlAttrIcon = doc.CreateAttribute(Constant.ICON);
            xmlAttrIcon.Value = icon;
            xmlMemoNode.Attributes.Append(xmlAttrIcon);
            XmlAttribute xmlAttrIconType = doc.CreateAttribute(Constant.ICONTYPE);
            xmlAttrIconType.Value = iconType;
            xmlMemoNode.Attributes.Append(xmlAttrIconType);
            xmlMemoNode.InnerText = text;
            XmlAttribute xmlAttrCreated = doc.CreateAttribute(Constant.CREATED);
            if (created == null)
            {
                xmlAttrCreated.Value = DateTime.Now.ToString();
            }
            else
            {
                xmlAttrCreated.Value = created;
            }
            xmlMemoNode.Attributes.Append(xmlAttrCreated);
            XmlAttribute xmlAttrUpdated = doc.CreateAttribute(Constant.UPDATED);
            if (updated == null)
            {
                xmlAttrUpdated.Value = DateTime.Now.ToString();
            }
            else
            {
                xmlAttrUpdated.Value = updated;
            }
            xmlMemoNode.Attributes.Append(xmlAttrUpdated);
            if (backColor != null)
            {
                XmlAttribute xmlAttrBackColor = doc.CreateAttribute("backColor");
                xmlAttrBackColor.Value = backColor;
                xmlMemoNode.Attributes.Append(xmlAttrBackColor);
            }
            if (type != null)
            {
                XmlAttribute typeAttribute = doc.CreateAttribute("type");
                typeAttribute.Value = type;
                xmlMemoNode.Attributes.Append(typeAttribute);
            }
            return xmlMemoNode;
        }
        /// <summary>
        /// Compares against the texts in the list view, so only the memos currently displayed
        /// count, and titles differing only in case are distinct.
        /// </summary>
        private bool CheckDuplicateMemoTitle(string title)
        {
            for (int i = 0; i < listView.Items.Count; i++)
            {
                if (listView.Items[i].Text == title)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 削除メソッド
        /// </summary>
        private void Delete()
        {
            // Dispatches by focus: in the text box a Delete key press is simulated so the control
            // handles it, the list deletes memos and the tree deletes the group; with focus
            // elsewhere nothing happens.
            if (this.richTextBox.Focused)
            {
                SendKeys.Send("{DELETE}");
            }
            else if (listView.Focused)
            {
                DeleteMemo();
            }
            else if (treeView.Focused)
            {
                DeleteGroup();
            }
        }
        /// <summary>
        /// すべて選択するメソッド
        /// </summary>
        private void SelectAll()
        {
            // Selects every list item or all memo text, depending on which control has focus.
            if (listView.Focused)
            {
                foreach (ListViewItem listViewItem in listView.Items)
                {
                    listViewItem.Selected = true;
                }
            }
            else if (richTextBox.Focused)
            {
                richTextBox.SelectAll();
            }
        }
        /// <summary>
        /// 印刷ダイアログを表示するメソッド
        /// </summary>
        public void ShowPrintForm()
        {
            // With no installed printer only a warning is shown and the print dialog is not
            // created.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBoxEx.Show(this, "プリンタがインストールされていません。", Constant.CAPTION_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                PrintForm pf = new PrintForm(this.config, this.richTextBox.Font);
                // Centers the dialog on the main window: for a window at X 100 and 800 wide and a
                // dialog 400 wide, X becomes 100 + 400 - 200 = 300.
                pf.SetDesktopLocation(this.Location.X + this.Size.Width / 2 - pf.Size.Width / 2, this.Location.Y + this.Size.Height / 2 - pf.Size.Height / 2);
                // 印刷ダイアログのタイトルに選択しているメモの情報を渡す
                pf.SetMemoInfo(this.currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value, this.richTextBox.Text);
                // ShowDialog blocks until the dialog closes; a form shown modally is not disposed
                // on close, hence the explicit Dispose.
                pf.ShowDialog();
                pf.Dispose();
            }
        }
        /// <summary>
        /// 検索ダイアログを表示するメソッド
        /// </summary>
        public void ShowSearchForm()
        {
            // A new SearchForm is created each time and kept in the field, because Search reads
            // its text and check boxes.
            this.searchForm = new SearchForm(this.config);
            this.searchForm.SetDesktopLocation(
                this.Location.X + this.Size.Width / 2 - this.searchForm.Size.Width / 2,
                this.Location.Y + this.Size.Height / 2 - this.searchForm.Size.Height / 2);
            // 検索ボタンが押された場合はSearch()メソッドを呼ぶ
            if (DialogResult.OK == this.searchForm.ShowDialog())
            {
                // The search starts at the caret, and the dialog's settings are saved to config
                // only after a confirmed search.
                this.Search(this.richTextBox.SelectionStart, this.searchForm.IsClickedSearchLowerButton());
                searchForm.UpdateConfig(this.config);
            }
        }
        /// <summary>
        /// 検索ダイアログを表示するメソッド
        /// </summary>
        public void ShowSearchGroupForm()
        {
            // The search form reads and shows results while the main window stays usable; the
            // field lets SearchGroup and the condition checks read its controls.
            this.searchGroupForm = SearchGroupForm.CreateInstance(this, this.config);
            this.searchGroupForm.SetDesktopLocation(
                this.Location.X + this.Size.Width / 2 - this.searchGroupForm.Size.Width / 2,
                this.Location.Y + this.Size.Height / 2 - this.searchGroupForm.Size.Height / 2);
            // 検索結果をSearchForm画面に表示するために非モーダルとする
            this.searchGroupForm.Activate();
            this.searchGroupForm.Show();
        }
        /// <summary>
        /// メモを検索するメソッド
        /// </summary>
        /// <param name="startIndex">検索を開始するインデックス</param>
        /// <param name="isClickedSearchLowerButton">下を検索が押された場合はtrue</param>
        private void Search(int startIndex, bool isClickedSearchLowerButton)
        {
            // Finds the next or previous occurrence of the search string in the memo text and
            // selects it, optionally ignoring case, restricted to whole words, or by regular
            // expression.
            if (this.searchForm != null)
            {
                int indexMatched = -1;
                string srcText = this.richTextBox.Text;
                string searchString = this.searchForm.GetSearchString();
                string searchValue = searchString;
                // 検索する文字列が空文字ではない場合のみ検索
                if ((searchValue != null) && (searchValue.Length != 0))
                {
                    int lengthMatched = searchString.Length;
                    // Both texts are upper-cased for a case-insensitive search; lengthMatched
                    // keeps the original search string length.
                    if (!this.searchForm.checkBoxDistinguishBigAndSmallString.Checked)
                    {
                        // 大文字と小文字を区別しない場合
                        srcText = srcText.ToUpper();
                        searchValue = searchValue.ToUpper();
                    }
                    // A downward search starts after the current selection, so pressing again
                    // moves past the match just found: with a match selected at 10 of length 3,
                    // the next search starts at 13.
                    if ((isClickedSearchLowerButton))
                    {
                        // 「↓下を検索」が押された場合
                        indexMatched = srcText.IndexOf(searchValue, startIndex + this.richTextBox.SelectionLength);
                    }
                    else
                    {
                        // 「↑上を検索」が押された場合
                        if (startIndex != 0)
                        {
                            // An upward search moves the start back one character so the match at
                            // the caret itself is not found again.
                            startIndex--;
                        }
                        indexMatched = srcText.LastIndexOf(searchValue, startIndex);
                    }
                    // 単語単位で検索にチェックが入っている場合
                    if (this.searchForm.checkBoxSearchPerWord.Checked && (indexMatched != -1))
                    {
                        // Word mode searches again from the same start and skips matches with an
                        // ASCII letter or digit directly before or after them.
                        indexMatched = CheckSearchConditionPerWord(searchValue, srcText, isClickedSearchLowerButton ? startIndex + this.richTextBox.SelectionLength : startIndex, isClickedSearchLowerButton);
                    }
                    // 正規表現を使用する場合
                    if (this.searchForm.checkBoxUseRegularExpression.Checked)
                    {
                        // Regex mode replaces the plain result: the pattern from the original
                        // search string runs on the original text, so the case option does not
                        // apply, and RightToLeft makes an upward search find the nearest match
                        // before the caret.
                        Regex regex;
                        try
                        {
                            regex = new Regex(searchForm.GetSearchString(), isClickedSearchLowerButton ? RegexOptions.None : RegexOptions.RightToLeft);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.Show(this, Constant.MESSAGE_INVALID_REGEX(ex.Message), Constant.CAPTION_ERROR_INPUT_DATA, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        Match match = regex.Match(richTextBox.Text, isClickedSearchLowerButton ? richTextBox.SelectionStart + richTextBox.SelectionLength : richTextBox.SelectionStart);
                        indexMatched = match.Success ? match.Index : -1;
                        lengthMatched = match.Length;
                    }
                    // 検索文字列が見つかった場合は文字列を選択状態にする
                    if (indexMatched != -1)
                    {
                        // Selecting the match also sets the start for the next search.
                        this.richTextBox.Select(indexMatched, lengthMatched);
                    }
                    else
                    {
                        // 見つからなかった旨のメッセージを表示
                        string message = "方に、検索文字列 \"" + searchString + "\" が見つかりません。";
                        // When nothing is found the message gets a direction prefix and the
                        // selection collapses: downward to the end of the old selection, upward at
                        // its current start.
                        if (isClickedSearchLowerButton)
                        {
                            this.richTextBox.SelectionStart = startIndex + this.richTextBox.SelectionLength;
                            message = "後" + message;
                        }
                        else
                        {
                            message = "前" + message;
                        }
                        this.richTextBox.SelectionLength = 0;
                        MessageBoxEx.Show(this, message, Constant.CAPTION_FINISH_SEARCH, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        /// <summary>
        /// 全体を検索するメソッド
        /// </summary>
        /// <param name="searchString">検索文字列</param>
        /// <param name="listViewSearch">SearchFormのリストビューインスタンス</param>
        public int SearchGroup(string searchString, System.Windows.Forms.ListView listViewSearch)
        {
            // Lists every matching memo under the selected group in listViewSearch and returns the
            // number listed, or -1 when there is no document, the input is empty or the pattern is
            // invalid.
            if (this.doc != null)
            {
                if (searchString.Length == 0)
                {
                    listViewSearch.Items.Clear();
                    return -1;
                }
                // Terms are split on ASCII and full-width spaces; consecutive spaces produce empty
                // terms, and an empty term is found by IndexOf at position 0 in any text.
                var wkArraySearchString = searchString.Split(new char[] { '\u3000', ' ' });
                listViewSearch.Items.Clear();
                XmlNodeList xmlGroupNodeList = this.doc.DocumentElement.ChildNodes;
                string fullPathForSearchValue = treeView.SelectedNode.FullPath;
                // The tree path is split on its separator and resolved against the XML from index
                // 1, skipping the root node's own name.
                var pathForSearchValue = fullPathForSearchValue.Split(new char[] { treeView.PathSeparator[0] });
                XmlNode xmlSearchBaseNode = this.GetXmlGroupNodeFromTreeNode(xmlGroupNodeList, pathForSearchValue, 1);
                // The pattern is compiled here only to reject invalid input before the walk;
                // CheckSearchCondition compiles it again for every comparison.
                if (searchGroupForm.checkBoxUseRegularExpression.Checked)
                {
                    try
                    {
                        Regex regex = new Regex(searchString);
                    }
                    catch(Exception ex)
                    {
                        MessageBoxEx.Show(this, Constant.MESSAGE_INVALID_REGEX(ex.Message), Constant.CAPTION_ERROR_INPUT_DATA, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
                // Counting starts at 0, and level starts at the number of path segments, for
                // example 2 for a group directly under the root.
                return this.SearchGroupFromXmlGroupNode(listViewSearch, xmlSearchBaseNode, fullPathForSearchValue, wkArraySearchString, searchString, 0, pathForSearchValue.Length);
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Checks the memos directly under xmlGroupNode first, then recurses into subgroups when
        /// subgroup search is on, passing count through each call. pathForTree is the group path
        /// shown in result rows, and level is its segment count.
        /// </summary>
        private int SearchGroupFromXmlGroupNode(System.Windows.Forms.ListView listViewSearch, XmlNode xmlGroupNode, string pathForTree, string[] searchValue, string searchString, int count, int level)
        {
            bool flgDeleteLevel = false;
            if (xmlGroupNode != null)
            {
                foreach (XmlNode item in xmlGroupNode.ChildNodes)
                {
                    // メモノードの場合
                    if (item.Name.Equals(Constant.MEMO))
                    {
                        string title = item.Attributes.GetNamedItem(Constant.TITLE).Value;
                        string created = item.Attributes.GetNamedItem(Constant.CREATED).Value;
                        string updated = item.Attributes.GetNamedItem(Constant.UPDATED).Value;
                        string importance;
                        // A missing importance is shown and compared as ---, and a missing tag as
                        // an empty string.
                        if (item.Attributes.GetNamedItem(Constant.IMPORTANCE) == null)
                        {
                            importance = "---";
                        }
                        else
                        {
                            importance = item.Attributes.GetNamedItem(Constant.IMPORTANCE).Value;
                        }
                        string tag = "";
                        if (item.Attributes.GetNamedItem(Constant.TAG) != null) {
                            tag = item.Attributes.GetNamedItem(Constant.TAG).Value;
                        }
                        // The memo file named by the inner text is loaded and converted to plain
                        // text for every memo examined, so search cost grows with the number and
                        // size of memos.
                        string text = ConvertRtfToTextString(LoadMemoFileInBox(item.InnerText));
                        bool isMatched = false;
                        // Complete match tests the whole input as one term; include-all needs
                        // every term to hit, include-OR any one; with none of these selected
                        // nothing matches.
                        if (searchGroupForm.radioButtonCompleteMatch.Checked)
                        {
                            if (DoSearch(searchString, title, text, created, updated, importance, tag))
                            {
                                isMatched = true;
                            }
                            else
                            {
                                isMatched = false;
                            }
                        }
                        else if (searchGroupForm.radioButtonIncludeAll.Checked)
                        {
                            for (int i = 0; i < searchValue.Length; i++)
                            {
                                if (DoSearch(searchValue[i], title, text, created, updated, importance, tag))
                                {
                                    isMatched = true;
                                }
                                else
                                {
                                    isMatched = false;
                                    break;
                                }
                            }
                        }
                        else if (searchGroupForm.radioButtonIncludeOR.Checked)
                        {
                            for (int i = 0; i < searchValue.Length; i++)
                            {
                                if (DoSearch(searchValue[i], title, text, created, updated, importance, tag))
                                {
                                    isMatched = true;
                                    break;
                                }
                                else
                                {
                                    isMatched = false;
                                }
                            }
                        }
                        if (isMatched)
                        {
                            // Result rows hold title, created, updated, importance, tag and group
                            // path, in that column order.
                            ListViewItem listViewItem = new ListViewItem(title, Constant.ICON_INDEX_SEARCHFORM_MEMO);
                            listViewItem.SubItems.Add(created);
                            listViewItem.SubItems.Add(updated);
							listViewItem.SubItems.Add(importance);
                            listViewItem.SubItems.Add(tag);
                            listViewItem.SubItems.Add(pathForTree);
                            listViewSearch.Items.Add(listViewItem);
                            count++;
                        }
                    }
                }
                foreach (XmlNode item in xmlGroupNode.ChildNodes)
                {
                    // グループノードの場合
                    if ((searchGroupForm.checkBoxSearchSubGroup.Checked) && (item.Name.Equals(Constant.GROUP)))
                    {
                        // pathForTree is shared by sibling subgroups, so the previous sibling's
                        // title is cut off before the next is appended. With Root\A holding B and
                        // C, B is searched as Root\A\B with level 3; for C, level 3 equals the
                        // segment count, the last part is removed and C becomes Root\A\C.
                        if (flgDeleteLevel && level == pathForTree.Split(new char[] { treeView.PathSeparator[0] }).Length)
                        {
                            int indexLastSeparator = pathForTree.LastIndexOf(treeView.PathSeparator);
                            // パスの後ろを削除
                            pathForTree = pathForTree.Remove(indexLastSeparator, pathForTree.Length - indexLastSeparator);
                            level--;
                        }
                        pathForTree = pathForTree + treeView.PathSeparator + item.Attributes.GetNamedItem(Constant.TITLE).Value;
                        level++;
                        count = this.SearchGroupFromXmlGroupNode(listViewSearch, item, pathForTree, searchValue, searchString, count, level);
                        flgDeleteLevel = true;
                    }
                }
            }
            else
            {
                // A null group, as when the tree path did not resolve, yields -1, which becomes
                // SearchGroup's result.
                return -1;
            }
            return count;
        }
        private string ConvertRtfToTextString(string value)
        {
            // RTFファイルをテキストに変換する
            RichTextEx rtb = new RichTextEx();
            // Content that RichTextEx rejects as RTF is assigned as plain text instead, so either
            // form gives searchable text; the temporary control is disposed before returning.
            try
            {
                rtb.Rtf = value;
            }
            catch
            {
                rtb.Text = value;
            }
            string text = rtb.Text;
            rtb.Dispose();
            return text;
        }
        private bool DoSearch(string searchString, string title, string text, string created, string updated, string importance, string tag)
        {
            // Applies one term to the fields chosen by the scope radio buttons; the combined scope
            // succeeds if title, body or tag matches, and the date and importance filters are
            // applied inside each CheckSearchCondition call.
            if (searchGroupForm.radioButtonMainTextAndNameAndTag.Checked)
            {
                return (CheckSearchCondition(searchString, title, created, updated, importance) || CheckSearchCondition(searchString, text, created, updated, importance) || CheckSearchCondition(searchString, tag, created, updated, importance));
            }
            else if (searchGroupForm.radioButtonOnlyMainText.Checked)
            {
                return CheckSearchCondition(searchString, text, created, updated, importance);
            }
            else if (searchGroupForm.radioButtonOnlyName.Checked)
            {
                return CheckSearchCondition(searchString, title, created, updated, importance);
            }
            else if (searchGroupForm.radioButtonOnlyTag.Checked)
            {
                return CheckSearchCondition(searchString, tag, created, updated, importance);
            }
            return false;
        }
        private bool CheckSearchCondition(string searchString, string value, string created, string updated, string importance)
        {
            string wkValue = value;
            string wkSearchString = searchString;
            bool isMatched = false;
            // The plain test is a substring search, case-folded by upper-casing both strings
            // unless case matters.
            if (!searchGroupForm.checkBoxDistinguishBigAndSmallString.Checked)
            {
                // 大文字と小文字を区別しない場合
                wkValue = wkValue.ToUpper();
                wkSearchString = wkSearchString.ToUpper();
            }
            if (wkValue.IndexOf(wkSearchString) >= 0)
            {
                isMatched = true;
            }
            // Word mode keeps a hit only if some occurrence in the folded value has no ASCII
            // letter or digit next to it on either side, searching from the start.
            if (searchGroupForm.checkBoxSearchPerWord.Checked)
            {
                // 単語単位で検索にチェックが入っている場合
                if (isMatched && (CheckSearchConditionPerWord(wkSearchString, wkValue, 0, true) != -1))
                {
                    isMatched = true;
                }
                else
                {
                    isMatched = false;
                }
            }
            // A regex match sets a hit even after the plain or word test failed but never clears
            // one; it runs on the original value, so the case option does not apply.
            if (searchGroupForm.checkBoxUseRegularExpression.Checked)
            {
                // 正規表現を使用する場合
                Regex regex = new Regex(searchString);
                if (regex.IsMatch(value))
                {
                    isMatched = true;
                }
            }
            // The date and importance checks only clear a hit, so a memo must pass the text test
            // and every enabled filter.
            if (searchGroupForm.checkBoxDate.Checked)
            {
                // 日時指定している場合
                if (isMatched && CheckSearchConditionDate(created, updated))
                {
                    isMatched = true;
                }
                else
                {
                    isMatched = false;
                }
            }
            if (searchGroupForm.checkBoxImportance.Checked)
            {
                // 重要度指定している場合
                if (isMatched && CheckSearchConditionImportance(importance))
                {
                    isMatched = true;
                }
                else
                {
                    isMatched = false;
                }
            }
            return isMatched;
        }
        /// <summary>
        /// Returns the index of the first occurrence in the search direction that has no ASCII
        /// letter or digit directly before or after it, or -1.
        /// </summary>
        private int CheckSearchConditionPerWord(string searchString, string value, int startIndex, bool isClickedSearchLowerButton)
        {
            int indexMatched = -1;
            if (isClickedSearchLowerButton)
            {
                // 「↓下を検索」が押された場合
                indexMatched = value.IndexOf(searchString, startIndex);
            }
            else
            {
                // 「↑上を検索」が押された場合
                indexMatched = value.LastIndexOf(searchString, startIndex);
            }
            // 検索文字の前後に単語記号がついているかチェックし、ついていれば検索方向の次の一致へ進む
            while (indexMatched != -1 && (CheckForwardString(value, indexMatched) == -1 || CheckBackString(value, indexMatched, searchString.Length) == -1))
            {
                // Downward continues one character after the rejected match. Upward resumes at
                // indexMatched + length - 2, where a match starting one character earlier would
                // end, and stops once a match at 0 is rejected; for length 3 and a rejected match
                // at 10 it resumes at 11.
                indexMatched = isClickedSearchLowerButton ? value.IndexOf(searchString, indexMatched + 1) : (indexMatched == 0 ? -1 : value.LastIndexOf(searchString, indexMatched + searchString.Length - 2));
            }
            return indexMatched;
        }
        private int CheckForwardString(string value, int matchIndex)
        {
            // A match at the start of the text passes with 0.
            if (matchIndex == 0)
            {
                // 検索文字列が先頭にあった場合は「OK」とする
                return 0;
            }
            string forwardString = value.Substring(matchIndex - 1, 1);
            // Since only ASCII letters and digits block a match, Japanese text or punctuation next
            // to the search string counts as a word boundary.
            if (!this.IsAlphanumeric(forwardString[0]) || forwardString.Contains(" ") || forwardString.Contains("\u3000"))
            {
                return matchIndex;
            }
            else
            {
                return -1;
            }
        }
        private int CheckBackString(string value, int matchIndex, int searchStringLength)
        {
            // A match that reaches the end of the text passes; otherwise the character after it is
            // tested like the one before.
            if (value.Length > (matchIndex + searchStringLength))
            {
                string backString = value.Substring(matchIndex + searchStringLength, 1);
                if (!this.IsAlphanumeric(backString[0]) || backString.Contains(" ") || backString.Contains("\u3000"))
                {
                    return matchIndex;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return matchIndex;
            }
        }
        private bool IsAlphanumeric(char value)
        {
            // Only ASCII 0-9, A-Z and a-z count; accented and full-width letters and digits do
            // not.
            if (('0' <= value && '9' >= value) || ('A' <= value && 'Z' >= value) || ('a' <= value && 'z' >= value))
            {
                return true;
            }
            return false;
        }
        private bool CheckSearchConditionDate(string created, string updated)
        {
            // Compares the memo's created or updated date, chosen by the type combo's text, with
            // the picker dates at day precision. The condition combo's text selects same day, on
            // or after, on or before, or the inclusive range from From to To; unrecognised combo
            // texts give false.
            bool flg = false;
            // 検索値の日付（FROM）
            DateTime searchDateFrom = this.searchGroupForm.dateTimePickerFromDate.Value;
            // 検索値の日付（TO）
            DateTime searchDateTo = this.searchGroupForm.dateTimePickerToDate.Value;
            // メモ情報の作成日時・更新日時
            DateTime dateCreatedMemo = Convert.ToDateTime(created);
            // Both stored strings are parsed with the current culture, the form CreateXmlMemoNode
            // writes through DateTime.Now.ToString(); a value that does not parse throws
            // FormatException.
            DateTime dateUpdatedMemo = Convert.ToDateTime(updated);

            // 今日 and 当日 are handled alike, and both compare against the From date only.
            if (this.searchGroupForm.comboBoxDateCondition.Text == "今日" || this.searchGroupForm.comboBoxDateCondition.Text == "当日")
            {
                if (this.searchGroupForm.comboBoxDateType.Text == "作成日時")
                {
                    if (dateCreatedMemo.Date.Equals(searchDateFrom.Date))
                    {
                        flg = true;
                    }
                }
                else if (this.searchGroupForm.comboBoxDateType.Text == "更新日時")
                {
                    if (dateUpdatedMemo.Date.Equals(searchDateFrom.Date))
                    {
                        flg = true;
                    }
                }
            }
            else if (this.searchGroupForm.comboBoxDateCondition.Text == "以降")
            {
                if (this.searchGroupForm.comboBoxDateType.Text == "作成日時")
                {
                    if (dateCreatedMemo.Date.CompareTo(searchDateFrom.Date) >= 0)
                    {
                        flg = true;
                    }
                }
                else if (this.searchGroupForm.comboBoxDateType.Text == "更新日時")
                {
                    if (dateUpdatedMemo.Date.CompareTo(searchDateFrom.Date) >= 0)
                    {
                        flg = true;
                    }
                }
            }
            else if (this.searchGroupForm.comboBoxDateCondition.Text == "以前")
            {
                if (this.searchGroupForm.comboBoxDateType.Text == "作成日時")
                {
                    if (dateCreatedMemo.Date.CompareTo(searchDateFrom.Date) <= 0)
                    {
                        flg = true;
                    }
                }
                else if (this.searchGroupForm.comboBoxDateType.Text == "更新日時")
                {
                    if (dateUpdatedMemo.Date.CompareTo(searchDateFrom.Date) <= 0)
                    {
                        flg = true;
                    }
                }
            }
            else if (this.searchGroupForm.comboBoxDateCondition.Text == "期間")
            {
                // The range is inclusive at both ends: From day D and To day D + 2 accept memos
                // dated D, D + 1 and D + 2.
                if (this.searchGroupForm.comboBoxDateType.Text == "作成日時")
                {
                    if (dateCreatedMemo.Date.CompareTo(searchDateFrom.Date) >= 0)
                    {
                        if (dateCreatedMemo.Date.CompareTo(searchDateTo.Date) <= 0)
                        {
                            flg = true;
                        }
                    }
                }
                else if (this.searchGroupForm.comboBoxDateType.Text == "更新日時")
                {
                    if (dateUpdatedMemo.Date.CompareTo(searchDateFrom.Date) >= 0)
                    {
                        if (dateUpdatedMemo.Date.CompareTo(searchDateTo.Date) <= 0)
                        {
                            flg = true;
                        }
                    }
                }
            }
            return flg;
        }
        

        /// <summary>
        /// Importance values are runs of ★, or --- for none, and levels are compared by containment
        /// rather than by number.
        /// </summary>
        private bool CheckSearchConditionImportance(string importance)
        {
            bool flg = false;
            //検索値の重要度
            if (searchGroupForm.comboBoxImportanceCondition.Text == "以上")
            {
                // At least: --- accepts every value, and ★★ accepts any value containing two
                // stars, which includes ★★★.
                if (searchGroupForm.comboBoxImportanceValue.Text == "---")
                {
                    flg = true;
                }
                else if (searchGroupForm.comboBoxImportanceValue.Text == "★")
                {
                    if (importance.Contains("★"))
                    {
                        flg = true;
                    }
                }
                else if (searchGroupForm.comboBoxImportanceValue.Text == "★★")
                {
                    if (importance.Contains("★★"))
                    {
                        flg = true;
                    }
                }
                else if (searchGroupForm.comboBoxImportanceValue.Text == "★★★")
                {
                    if (importance.Contains("★★★"))
                    {
                        flg = true;
                    }
                }
            }
            else if (searchGroupForm.comboBoxImportanceCondition.Text == "以下")
            {
                // At most: ★ rejects values containing two or three stars, and ★★★ accepts every
                // value.
                if (searchGroupForm.comboBoxImportanceValue.Text == "---")
                {
                    if (importance.Contains("---"))
                    {
                        flg = true;
                    }
                }
                else if (searchGroupForm.comboBoxImportanceValue.Text == "★")
                {
                    if (!importance.Contains("★★★") && !importance.Contains("★★"))
                    {
                        flg = true;
                    }
                }
                else if (searchGroupForm.comboBoxImportanceValue.Text == "★★")
                {
                    if (!importance.Contains("★★★"))
                    {
                        flg = true;
                    }
                }
                else if (searchGroupForm.comboBoxImportanceValue.Text == "★★★")
                {
                    flg = true;
                }
            }
            else if (searchGroupForm.comboBoxImportanceCondition.Text == "のみ")
            {
                // Only requires exact string equality with the chosen value.
                if (searchGroupForm.comboBoxImportanceValue.Text == importance)
                {
                    flg = true;
                }
            }
            return flg;
        }
        /// <summary>
        /// メモを選択するメソッド
        /// </summary>
        /// <param name="groupPath">グループのパス</param>
        /// <param name="memoTitle">メモのタイトル</param>
        public bool SelectMemo(string groupPath, string memoTitle)
        {
            // Windows形式のパスかツリー形式のパスかで区切り文字を決める
            char pathCheck = Constant.FILE_PATH_SEPARATOR[0];
            // Paths can use the platform separator or the tree separator: when the platform
            // separator does not occur, the tree's separator splits the path.
            if (groupPath.IndexOf(Constant.FILE_PATH_SEPARATOR) == -1)
            {
                pathCheck = treeView.PathSeparator[0];
            }
            // Segment 0 is the root node's name, so the lookup starts below treeView.Nodes[0] at
            // index 1.
            var wkArrayPath = groupPath.Split(new char[] { pathCheck });
            var wkTreeNode = this.GetTreeNodeFromPath(wkArrayPath, treeView.Nodes[0], 1);            
            if (wkTreeNode != null)
            {
                treeView.SelectedNode = wkTreeNode;
            }
            else
            {
                return false;
            }
            // The old selection is cleared so only the found memo stays selected, focused and
            // scrolled into view. A false result means the group or the title was not found, and
            // in the second case the selected group has already changed.
            foreach (ListViewItem listViewItem in listView.SelectedItems)
            {
                listViewItem.Selected = false;
            }
            int listViewItemIndex = GetListViewItemIndexFromName(memoTitle);
            if (listViewItemIndex != -1)
            {
                listView.Items[listViewItemIndex].Selected = true;
                listView.Items[listViewItemIndex].Focused = true;
                listView.EnsureVisible(listViewItemIndex);
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// メモを選択するメソッド
        /// </summary>
        /// <param name="memoPath">グループパス＋メモタイトル</param>
        private bool SelectMemo(string memoPath)
        {
            if (memoPath == null || memoPath == "") return false;
            int indexTgPath = memoPath.LastIndexOf(Constant.PATH_SEPARATOR);
            string groupPath = memoPath.Substring(0, indexTgPath);
            string memoTitle = memoPath.Substring(indexTgPath + 1, memoPath.Length - groupPath.Length - 1);
            // isBackForwardItemSelected is true only while this selection runs, so code triggered
            // by the selection can read it.
            this.isBackForwardItemSelected = true;
            bool result = this.SelectMemo(groupPath, memoTitle);
            this.isBackForwardItemSelected = false;
            return result;
        }
        /// <summary>
        /// グループを削除するメソッド
        /// </summary>
        private void DeleteGroup()
        {
            var wkArrayPath = treeView.SelectedNode.FullPath.Split(new char[] { treeView.PathSeparator[0] });
            // A path with a single segment is the root group, which cannot be deleted.
            if (wkArrayPath.Length == 1)
            {
                MessageBoxEx.Show(this, Constant.MESSAGE_NOT_DELETE_ROOT(wkArrayPath[0]), Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                TreeNode tNode = treeView.SelectedNode;
                if (MessageBoxEx.Show(this, Constant.MESSAGE_DELETE_GROUP_CONFIRM(tNode.Text), Constant.CAPTION_DELETE_GROUP_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The XML element is removed and currentGroupNode moves to its parent, keeping
                    // it in step with the tree node selected next.
                    TreeNode parentTreeNode = treeView.SelectedNode.Parent;
                    XmlNode parentXmlNode = currentGroupNode.ParentNode;
                    parentXmlNode.RemoveChild(currentGroupNode);
                    currentGroupNode = parentXmlNode;
                    // The parent's tree children are cleared and rebuilt from the XML between
                    // BeginUpdate and EndUpdate; the list then shows the parent's memos and the
                    // editor is hidden because no memo is selected.
                    treeView.BeginUpdate();
                    parentTreeNode.Nodes.Clear();
                    this.RepaintTreeView(parentXmlNode, parentTreeNode);
                    treeView.EndUpdate();
                    isUpdatedXmlNode = true;
                    ChangeSaveEnabled(true);
                    RepaintListView(parentTreeNode);
                    panelRichText.Visible = false;
                }
            }
        }
    }
}
