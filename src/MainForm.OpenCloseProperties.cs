/*
 * Loads, shows and closes a memo file: an XML document that holds groups and memos, with each
 * memo's text kept in its own file in the "memo box" folder next to it. Open first closes any
 * current file through CloseMemoFile, then validates the XML against an embedded schema and checks
 * its version. If the root has a password attribute, it asks for the password and decrypts, then
 * builds the tree and restores the saved group, memo and sticky windows. OpenMemo and the sticky
 * loader read memo bodies through LoadMemoFileInBox, which depends on memoBoxPath and
 * Security.openPassword set during Open. The rest edits icons, importance, tags and names on the
 * loaded XmlDocument, marking it changed through isUpdatedXmlNode.
 */
using Memon.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Memon
{
    /// <summary>
    /// メインフォーム クラス。
    /// </summary>
	public partial class MainForm : Form
    {
        /// <summary>
        /// メモファイルテキストノードを変換する
        /// </summary>
        /// <remarks>
        /// .xmlの開閉で呼ばれる
        /// </remarks>
        /// <param name="parentXmlNode">メモファイルのXml親ノード</param>
        /// <param name="memoBoxFolderPath">メモ箱のパス</param>
        private void ConvertMemoFile(XmlNode parentXmlNode, string memoBoxFolderPath)
        {
            // Only the root Memon element with an existing version attribute is restamped with the
            // application's file version; a root without the attribute keeps having none.
            if (parentXmlNode.Name.Equals(Constant.MEMON) &&
                parentXmlNode.Attributes.GetNamedItem(Constant.VERSION) != null)
            {
                parentXmlNode.Attributes.GetNamedItem(Constant.VERSION).Value = Constant.MEMOFILE_VERSION;
            }

            // Walks the children in document order; children that are neither groups nor memos are
            // left untouched.
            foreach (XmlNode childXmlNode in parentXmlNode)
            {
                if (childXmlNode.Name.Equals(Constant.GROUP))
                {
                    // Groups can nest to any depth, so each group is handled by recursion with the
                    // same memo box folder.
                    ConvertMemoFile(childXmlNode, memoBoxFolderPath);
                }
                else if (childXmlNode.Name.Equals(Constant.MEMO))
                {
                    // Every memo must carry a title attribute; a memo without one makes
                    // GetNamedItem return null and this line throws.
                    string memoName = childXmlNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                    // The GUID is appended before hashing so two memos with the same title still
                    // get different file names; the result is 32 lowercase hex characters plus
                    // ".memo".
                    string md5HashFileName = ComputeMD5Hash(memoName + Guid.NewGuid().ToString()) + ".memo";

                    // The append flag is false, so an existing file with the same name would be
                    // overwritten rather than extended.
                    StreamWriter sw = new StreamWriter(memoBoxFolderPath + Constant.FILE_PATH_SEPARATOR + md5HashFileName,
                                                       false,
                                                       Encoding.UTF8);
                    // The memo's whole text, which the older .xml layout keeps inline in the node,
                    // becomes the body of the new file.
                    sw.Write(childXmlNode.InnerText);
                    sw.Flush();
                    sw.Close();

                    // After conversion the node's text is only the file name, which is what
                    // LoadMemoFileInBox later resolves against memoBoxPath.
                    childXmlNode.InnerText = md5HashFileName;
                }
            }
        }

        /// <summary>
        /// 最近使ったファイルから、メモファイルを開く。
        /// </summary>
        /// <param name="fileName">メモファイル名と先頭に接頭文字を含む文字列</param>
        private void OpenRecentlyMemoFile(string fileName)
        {
            // Drops the first three characters, the prefix the menu item puts before the path,
            // keeping everything after them.
            string recentlyMemoFileName = fileName.Substring(3, fileName.Length - 3);

            if (".xml" == Path.GetExtension(recentlyMemoFileName))
            {
                // A .xml file is first passed to the ConvertMemoFile overload that takes a path; a
                // null result means no file to open, and the check below then skips Open.
                recentlyMemoFileName = ConvertMemoFile(recentlyMemoFileName);
            }

            if (recentlyMemoFileName != null)
            {
                // Any other extension is opened directly with the path as given.
                Open(recentlyMemoFileName);
            }
        }

        /// <summary>
        /// メモファイルを開く
        /// </summary>
        /// <param name="fileName">読み込むファイル名</param>
        private void Open(string fileName)
        {
            // A false result means the user's save of the current file failed, so the current file
            // stays open and nothing new is loaded.
            if (!CloseMemoFile())
            {
                return;
            }

            // The path is stored before any loading, so error messages and a later CloseMemoFile
            // refer to this file.
            this.fileName = fileName;

            // 参照するXMLスキーマを格納した XmlTextReader を作成する。
            XmlTextReader reader = new XmlTextReader(
                        new StringReader(global::Memon.Properties.Resources.memon));

            // XmlReaderSettings インスタンスを作成する。
            XmlReaderSettings xrs = new XmlReaderSettings();

            // 参照スキーマを XmlReaderSettings インスタンスの Schemas プロパティに追加する。
            xrs.Schemas.Add(null, reader);
            // With Schema validation, a document that breaks the embedded schema makes doc.Load
            // throw, which the catch below reports as a broken or foreign file.
            xrs.ValidationType = ValidationType.Schema;
            // Character checking is off, so characters not allowed by XML do not stop the load by
            // themselves.
            xrs.CheckCharacters = false;
            // Kept outside the try so the reader can be closed both after a failed load and after
            // a successful one.
            XmlReader xr = null;
            try
            {
                // memonファイルとスキーマファイルを関連付ける。
                xr = XmlReader.Create(fileName, xrs);
            }
            catch (IOException ex)
            {
                // Create fails here only for IO errors such as a missing or locked file; the path
                // is then also dropped from the recent-files list.
                MessageBoxEx.Show(this, "メモファイル「" + fileName + "」を開くことができませんでした。\n\n詳細 :\n" + ex.Message,
                                Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // 復元出来ないテキストは、最近使ったメモの履歴から削除
                RemoveRecentlyMemoFile(fileName);
                // Rebuilds the recent-files menu so the removed entry disappears at once.
                UpdateMemuItemRecentlyMemoFile(toolStripMenuItemRecentlyMemoFile);
                // doc is untouched at this point, so the previous state after CloseMemoFile stays
                // in place.
                return;
            }

            // doc is assigned before Load; on failure it is reset to null so later code treats no
            // file as open.
            doc = new XmlDocument();
            try
            {
                // xmlファイルを読み込む
                doc.Load(xr);
            }
            catch (Exception ex)
            {
                // Schema errors and XML syntax errors both land here, since both surface while the
                // reader is consumed.
                MessageBoxEx.Show(this, "このファイルは、Memonファイルではないか、壊れています。\n\n詳細 :\n" + ex.Message,
                                Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The reader must be closed on this path too, otherwise the file handle stays
                // open.
                xr.Close();
                doc = null;
                return;
            }
            // Closing after Load releases the file; the document now lives only in memory.
            xr.Close();

            // The memo box is the folder of the memo file itself; every memo body is read from and
            // written to this folder.
            memoBoxPath = Path.GetDirectoryName(fileName);

            // memonファイル書式のバージョンチェック
            XmlNode memonNode = doc.DocumentElement;
            // CheckVersion may ask the user; Cancel closes the half-opened file, which goes
            // through CloseMemoFile's normal save check because doc is already set.
            if (!CheckVersion(memonNode))
            {
                // doc is non-null here, so CloseMemoFile clears the tree, stickies and fields as
                // for any open file.
                CloseMemoFile();
                // Stops before the tree is built, leaving the form in its closed state.
                return;
            }

            // 暗号化パスワードの処理
            XmlNode passwordNode = doc.DocumentElement.Attributes.GetNamedItem(Constant.PASSWORD);
            // Files without the password attribute skip this block and their memo bodies are read
            // as stored.
            if (passwordNode != null)
            {
                // パスワード入力フォーム
                passwordForm = new PasswordForm();

                // Only the bare file name, not the full path, is shown in the password dialog.
                FileInfo f = new FileInfo(fileName);
                passwordForm.SetFileName(f.Name);

                // Allows three attempts; each wrong one shows an error and clears the field, and
                // the third wrong one closes the file.
                for (int i = 1; i <= 3; i++)
                {
                    // Any result other than OK, such as closing the dialog, ends the whole open.
                    if (passwordForm.ShowDialog() == DialogResult.OK)
                    {
                        // The file stores a hash of the password, so the entered text is hashed by
                        // the form and the two hashes are compared as strings.
                        if (passwordForm.GetHashedPassword().Equals(passwordNode.Value))
                        {
                            // パスワードが一致した場合、ファイルのパスワードを暗号化してメモを復号する
                            string cryptFilePassword = Security.EncryptData(
                                Constant.SECRET_PASSWORD, passwordNode.Value);

                            // Decrypts the document's contents in place using the encrypted form
                            // of the stored hash and the memo box folder.
                            Security.DecryptXmlData(cryptFilePassword, doc.DocumentElement, memoBoxPath, false);
                            // This value is what LoadMemoFileInBox later uses to decrypt
                            // individual memo files; CloseMemoFile resets it to an empty string.
                            Security.openPassword = cryptFilePassword;
                            // Leaves the retry loop on the first match so the dialog is not shown
                            // again.
                            break;
                        }
                        else
                        {
                            // パスワードが一致しなかった場合
                            MessageBoxEx.Show(this, Constant.MESSAGE_PASSWORD_WRONG, Constant.CAPTION_ERROR_INPUT_DATA,
                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Clears the field so the next attempt starts empty.
                            passwordForm.ClearPassword();

                            // Only after the third wrong attempt does the open give up; earlier
                            // failures loop back to the dialog.
                            if (i == 3)
                            {
                                // Closing discards the already-loaded document and restores the
                                // closed-file UI state.
                                CloseMemoFile();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Cancelling the dialog on any attempt abandons the open the same way as
                        // three wrong passwords.
                        CloseMemoFile();
                        return;
                    }
                }
            }

            // TreeViewにルートノードとなるファイル名を追加する
            TreeNode topTreeNode = new TreeNode("[ " + GetMemoFileName(fileName) + " ]", 0, 0);
            // The root tree node shows the file name in brackets, e.g. "[ work ]" for a file named
            // work.memon, with image index 0.
            treeView.Nodes.Add(topTreeNode);

            // TreeViewにグループ、メモを設定
            RepaintTreeView(memonNode, topTreeNode);

            // ファイル内の展開フラグを参照して、ツリーを展開表示する
            XmlNode openNode = memonNode.Attributes.GetNamedItem(Constant.OPEN);
            // The root is expanded only when the open attribute equals Constant.TRUE; a missing
            // attribute leaves it collapsed.
            if (openNode != null && openNode.Value == Constant.TRUE)
            {
                topTreeNode.Expand();
            }

            // カレントグループ参照
            XmlNode currentGroupNode = memonNode.Attributes.GetNamedItem(Constant.CURRENT_GROUP);
            if (currentGroupNode != null)
            {
                // The saved current group is a path of group names split on the first character of
                // FILE_PATH_SEPARATOR; element 0 is the root, so the lookup starts at level 1.
                string[] splitPath = currentGroupNode.Value.Split(new char[] { Constant.FILE_PATH_SEPARATOR[0] });
                // GetTreeNodeFromPath returns null when a name on the path no longer exists, and
                // the tree then has no selected group.
                treeView.SelectedNode = GetTreeNodeFromPath(splitPath, topTreeNode, 1);
            }
            else
            {
                // ルートのみ
                treeView.SelectedNode = topTreeNode;
            }

            // カレントメモ参照
            XmlNode currentMemoNode = memonNode.Attributes.GetNamedItem(Constant.CURRENT_MEMO);
            // The saved current memo is matched by list item text, so with duplicate titles the
            // first one wins.
            if (currentMemoNode != null)
            {
                // The list is expected to have been filled for the group selected above, so the
                // name is searched there.
                int index = GetListViewItemIndexFromName(currentMemoNode.Value);
                if (index != -1)
                {
                    // Relies on the list already having a selected item after the group selection;
                    // that item is deselected so only the saved memo stays selected.
                    listView.SelectedItems[0].Selected = false;
                    listView.Items[index].Selected = true;
                }
                // Focus moves to the editor only when a current memo was saved, even if its name
                // was not found.
                richTextBox.Focus();
            }

            // memonファイル読み込みで、つまみメモを全て表示
            ShowAllStickyInMemoFile(doc.DocumentElement.ChildNodes);
            // Sticky windows may have been activated while being shown, so focus is taken back to
            // the main form.
            this.Focus();

            // Only a file that opened fully is added to the recent-files list and the menu is
            // rebuilt to match.
            AppendRecentlyMemoFile(fileName);
            UpdateMemuItemRecentlyMemoFile(toolStripMenuItemRecentlyMemoFile);

            // ウィンドウタイトルにメモファイル名を記述
            this.Text = Application.ProductName + " - " + fileName;

            // Editing commands become available, while Save stays disabled because nothing has
            // changed since loading.
            ChangeCreateNewMemoEnabled(true);
            ChangeCreateNewStickyEnabled(true);
            ChangeCreateNewGroupEnabled(true);
            ChangeCloseEnabled(true);
            // Save is off because the document was just loaded and nothing has been edited yet.
            ChangeSaveEnabled(false);
            ChangeSaveAsEnabled(true);
            ChangeSearchGroupEnabled(true);
        }

        /// <summary>
        /// メモファイル読み込みで、表示するつまみメモを全て表示する。
        /// </summary>
        /// <param name="nodeList">メモファイルのXml親ノード</param>
        private void ShowAllStickyInMemoFile(XmlNodeList nodeList)
        {
            // Searches depth first through groups; every memo whose type attribute is "sticky"
            // gets a window, in document order.
            foreach (XmlNode childNode in nodeList)
            {
                // Only group and memo elements are examined; other child nodes are skipped.
                if (childNode.Name == Constant.GROUP)
                {
                    // Nested groups are searched with their own child list, so stickies at any
                    // depth are found.
                    ShowAllStickyInMemoFile(childNode.ChildNodes);
                }
                else if (childNode.Name == Constant.MEMO)
                {
                    // つまみメモかどうか
                    XmlNode sticky = childNode.Attributes.GetNamedItem("type");
                    // Memos with no type attribute or any other value get no window.
                    if (sticky != null && sticky.Value == "sticky")
                    {
                        // Each window is registered with stickyManager, which CloseMemoFile later
                        // uses to remove all of them.
                        StickyForm stickyForm = new StickyForm(this.stickyManager, childNode, this);
                        stickyManager.AddSticky(stickyForm);

                        // タイトル
                        string title = childNode.Attributes.GetNamedItem(Constant.TITLE).Value;

                        // 座標、サイズ
                        int x = Convert.ToInt32(childNode.Attributes.GetNamedItem("x").Value);
                        // Position and size must be present and parse as integers; a missing
                        // attribute or non-numeric value throws here.
                        int y = Convert.ToInt32(childNode.Attributes.GetNamedItem("y").Value);
                        int width = Convert.ToInt32(childNode.Attributes.GetNamedItem("width").Value);
                        int height = Convert.ToInt32(childNode.Attributes.GetNamedItem("height").Value);

                        // 背景色
                        Color backColor;
                        // Colour precedence: the memo's own backColor, then the configured editor
                        // background, then white; both stored forms are ARGB integers read by
                        // Color.FromArgb.
                        XmlNode colorNode = childNode.Attributes.GetNamedItem("backColor");
                        if (colorNode != null)
                        {
                            // The attribute is a signed 32-bit ARGB value, so opaque colours are
                            // stored as negative numbers.
                            backColor = Color.FromArgb(Convert.ToInt32(colorNode.Value));
                        }
                        else
                        {
                            string config_backColor = config.GetValue(Constant.SETUP_EDITVIEW_BACKCOLOR);
                            if (config_backColor != null)
                            {
                                backColor = Color.FromArgb(Convert.ToInt32(config_backColor));
                            }
                            else
                            {
                                // 背景色変更の設定が無い場合はデフォルト色の白
                                backColor = Color.White;
                            }
                        }

                        stickyForm.Text = title;
                        // The memo node's text is the body file name in the memo box, so the
                        // window shows the file's contents, decrypted if a password is active.
                        stickyForm.SetValue(LoadMemoFileInBox(childNode.InnerText));
                        // Manual start position makes the form use the saved Location instead of a
                        // Windows default.
                        stickyForm.StartPosition = FormStartPosition.Manual;
                        stickyForm.Location = new Point(x, y);
                        stickyForm.Width = width;
                        stickyForm.Height = height;
                        stickyForm.SetBackColor(backColor);

                        // With the show-stickies toggle off, the windows are still created and
                        // registered but stay hidden.
                        if (toolStripButtonShowSticky.Checked)
                        {
                            stickyForm.Show();
                            // Activate brings each newly shown window to the front; Open refocuses
                            // the main form afterwards.
                            stickyForm.Activate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ファイルが作成された時間からXmlNodeを取得する。
        /// </summary>
        /// <param name="nodeList">メモファイルのXml親ノード</param>
        /// <param name="created">ファイルが作成された時間</param>
        public XmlNode GetXmlNodeFromCreated(XmlNodeList nodeList, string created)
        {
            // Depth-first search returning the first memo whose created attribute equals the given
            // text, or null when none matches.
            foreach (XmlNode childNode in nodeList)
            {
                // A group is searched fully before its later siblings are looked at.
                if (childNode.Name == Constant.GROUP)
                {
                    XmlNode foundNode = GetXmlNodeFromCreated(childNode.ChildNodes, created);
                    // A null result from a group means not found there, so the search goes on with
                    // the next sibling rather than returning.
                    if (foundNode != null)
                    {
                        return foundNode;
                    }
                }
                else if (childNode.Name == Constant.MEMO)
                {
                    // Every memo reached must have a created attribute, otherwise GetNamedItem
                    // returns null and this line throws.
                    if (created == childNode.Attributes.GetNamedItem(Constant.CREATED).Value)
                    {
                        return childNode;
                    }
                }
            }
            // Reached only when no memo at this level or below matches.
            return null;
        }
		
		/// <summary>
		/// メモファイルのバージョンチェック。
		/// </summary>
		/// <remarks>
		/// Openの中で、OpenしたメモファイルのXmlDocumentを元に使われる。
		/// </remarks>
		/// <param name="memonNode">メモファイルの親ノードXmlMemoNode</param>
		private bool CheckVersion(XmlNode memonNode)
		{
			// null means no warning is needed; any message set below is shown and the user decides
			// whether to continue.
			string message = null;
			try
			{
				// Besides answering, this check stores the file's version string in fileVersion
				// for other code to read.
				if (memonNode.Attributes.GetNamedItem(Constant.VERSION) != null)
				{
					fileVersion = memonNode.Attributes.GetNamedItem(Constant.VERSION).Value;
					// Versions are compared part by part as integers, e.g. file "1.10" against
					// "1.9": first parts equal, then 10 > 9, so the file is newer.
					string[] fileVersions     = fileVersion.Split('.');
					string[] applcationVersions = Constant.MEMOFILE_VERSION.Split('.');

					// 配列のサイズを少ないほうに合わせる為に、短いほうのサイズを計算
					int min = applcationVersions.Length > fileVersions.Length ? fileVersions.Length : applcationVersions.Length;

					// The first differing part decides: a larger file part sets the warning, a
					// smaller one stops with no warning.
					for (int i = 0; i < min; i++)
					{
						// A part that is not a number makes Convert.ToInt32 throw, which the
						// general catch reports as an invalid version.
						if (Convert.ToInt32(fileVersions[i]) > Convert.ToInt32(applcationVersions[i]))
						{
							// An older file version never warns; only a newer one does.
							message = "このメモファイルは、このMemonよりも新しいバージョンで作成されています。\n"
								+ "データによっては正しく開けない可能性があります。\n無視して開きますか？";
							// Stops at the first larger part; later parts cannot change the
							// outcome.
							break;
						}
						else if (Convert.ToInt32(fileVersions[i]) < Convert.ToInt32(applcationVersions[i]))
						{
							// A smaller file part means the file is older, which is accepted
							// silently.
							break;
						}
					}
				}
				else
				{
					// A file with no version attribute at all is warned about but can still be
					// opened.
					message = "このメモファイルには、バージョン情報が存在しません。\n"
							+ "データによっては正しく開けない可能性があります。\n無視して開きますか？";
				}
			}
			catch (NullReferenceException)
			{
				// Reached when the node has no attribute collection, treated the same as a missing
				// version.
				message = "このメモファイルには、バージョン情報が存在しません。\n"
						+ "データによっては正しく開けない可能性があります。\n無視して開きますか？";
			}
			catch (Exception)
			{
				// Any other failure, mainly a version part that does not parse as an integer, is
				// reported as an invalid version.
				message = "このメモファイルのバージョン情報は不正です。\n"
						+ "データによっては正しく開けない可能性があります。\n無視して開きますか？";
			}

			// With a message the user chooses: OK continues opening, Cancel makes Open close the
			// file.
			if (message != null)
			{
				if (MessageBoxEx.Show(this, message, Constant.CAPTION_WARNING,
								MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				// No message means versions are equal or the file is older, so opening goes on
				// without asking.
				return true;
			}
		}

        /// <summary>
        /// メモファイルのフルパスからメモファイル名を取得する。
        /// </summary>
        /// <param name="fileName">メモファイルのフルパス</param>
        /// <returns>メモファイル名</returns>
        private string GetMemoFileName(string fileName)
        {
            // LastIndexOf returns -1 when there is no separator, so startIndex becomes 0 and the
            // whole string is kept.
            int startIndex = fileName.LastIndexOf(Constant.FILE_PATH_SEPARATOR) + 1;
            // E.g. with a backslash separator, "C:\box\work.memon" gives "work"; every ".memon" in
            // the name is removed, not only a trailing one.
            return fileName.Substring(startIndex, fileName.Length - startIndex).Replace(".memon","");
        }

        /// <summary>
        /// ListViewのアイテム名からListViewのアイテムIndexを取得する。
        /// </summary>
        /// <param name="name">ListViewのアイテム名</param>
        public int GetListViewItemIndexFromName(string name)
        {
            // A null list simply yields -1, like a name that is not present.
            if (listView != null)
            {
                // Linear search by display text; the first item whose text matches exactly is
                // returned.
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    if (listView.Items[i].Text == name)
                    {
                        return i;
                    }
                }
            }
            // -1 is the not-found value callers check before indexing into the list.
            return -1;
        }

        /// <summary>
        /// メモファイルにあるノード名（パス）からツリーコントロールのノードを取得する。
        /// </summary>
        /// <param name="currentGroup">メモファイルのノード名（パス）の配列</param>
        /// <param name="parentTreeNode">検索対象のTreeNode</param>
        /// <param name="level">配列の要素数</param>
        public TreeNode GetTreeNodeFromPath(string[] currentGroup, TreeNode parentTreeNode, int level)
        {
            // ルートしか存在しない時
            if (currentGroup.Length == 1)
            {
                // A path with only the root name maps to the first tree node, whatever
                // parentTreeNode is.
                return treeView.Nodes[0];
            }

            // Only direct children are compared at each level; e.g. for {"root","A","B"} it finds
            // A at level 1, then B under A at level 2 and returns B.
            foreach (TreeNode childTreeNode in parentTreeNode.Nodes)
            {
                // Names are compared with the node text exactly, so renaming a group in the tree
                // without updating the stored path makes the lookup fail.
                if (childTreeNode.Text == currentGroup[level])
                {
                    // The last array element has been matched, so this node is the target.
                    if (currentGroup.Length - 1 == level)
                    {
                        return childTreeNode;
                    }
                    else
                    {
                        // level is advanced before the recursive call so the next search compares
                        // the next path element under the matched child.
                        level++;
                        // Returns whatever the deeper search gives, including null; later siblings
                        // with the same name are not tried.
                        return GetTreeNodeFromPath(currentGroup, childTreeNode, level);
                    }
                }
            }
            // No child matched this level's name, so the saved path no longer exists in the tree.
            return null;
        }

        /// <summary>
        /// メモファイルが置かれたメモ箱からメモファイルを読み込む
        /// </summary>
        /// <param name="filePath">読み込むファイル名</param>
        public string LoadMemoFileInBox(string filePath)
        {
            // The empty string is returned when the file is missing or cannot be read.
            string loadTextBuffer = string.Empty;

            // memoBoxPath is set by Open, so this only works after a file has been opened.
            string memoPath = memoBoxPath + Constant.FILE_PATH_SEPARATOR;
            // A .tmp copy with the same base name takes precedence over the .memo file, e.g.
            // "abc.memo" is read from "abc.tmp" when that exists.
            if (File.Exists(memoPath + Path.ChangeExtension(filePath, ".tmp")))
            {
                // .tmpが存在すればそちらを開く
                memoPath += Path.ChangeExtension(filePath, ".tmp");
            }
            else if (File.Exists(memoPath + filePath))
            {
                // Without a .tmp copy the name stored in the memo node is used as is.
                memoPath += filePath;
            }
            else
            {
                // A missing body is reported and an empty string returned, so the memo opens blank
                // instead of failing.
                MessageBoxEx.Show("メモが見つかりませんでした。", Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return loadTextBuffer;
            }

            // メモ箱にメモを読み込む
            StreamReader sr = new StreamReader(memoPath, Encoding.UTF8);
            try
            {
                // A file too large to read raises OutOfMemoryException, reported below; the buffer
                // then stays empty.
                loadTextBuffer = sr.ReadToEnd();
            }
            catch (OutOfMemoryException)
            {
                MessageBoxEx.Show("メモリが不足しているため、メモを開くことが出来ませんでした。", Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The reader is closed after both the successful and the out-of-memory path.
            sr.Close();

            // パスワードがかかった状態のメモ箱を参照する時
            if (Security.openPassword != string.Empty &&
                Security.IsEncrypted(Security.openPassword, loadTextBuffer) &&
                Path.GetExtension(memoPath) != ".tmp")
            {
                // If decryption fails, the message is shown and the still-encrypted text is
                // returned.
                try
                {
                    // 暗号文は指定したパスワードでしか複合出来ないとする
                    loadTextBuffer = Security.DecryptData(Security.openPassword, loadTextBuffer);
                }
                catch
                {
                    // 暗号文が復号できなかった場合、これ以上どうしようも無い
                    MessageBoxEx.Show("メモの復号化に失敗したため、メモを開くことができませんでした。メモが壊れている可能性があります。",
                                    Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The caller gets plain text or RTF; OpenMemo tells them apart by trying to assign it
            // as RTF.
            return loadTextBuffer;
        }

        /// <summary>
        /// テキストのRTF形式解析
        /// </summary>
        /// <remarks>
        /// 文書構造を持つRTF形式のデータが開かれていたのであれば
        /// 非文書構造であるプレーンテキストデータは拒否
        /// </remarks>
        public static bool IsRTF(string result)
        {
            // Uses a throwaway RichTextBox: assigning text that is not valid RTF to the Rtf
            // property throws, so the result depends only on whether parsing succeeds.
            try
            {
                // The control is local and never shown; only its parsing is used.
                RichTextBox r = new RichTextBox();
                r.Rtf = result;
                return true;
            }
            catch
            {
                // Every exception counts as "not RTF", so plain text and broken RTF give the same
                // answer.
                return false;
            }

        }

        /// <summary>
        /// メモを開く
        /// </summary>
        public void OpenMemo()
        {
            // currentMemoNodeを現在のListViewのメモに合わせる処理
            ChangeCurrentMemoNode();

            // ChangeCurrentMemoNode can leave currentMemoNode null, e.g. with no memo selected,
            // and then nothing is shown.
            if (currentMemoNode != null)
            {
                // When the memo is opened from the back or forward list, the history is not pushed
                // again, so navigation does not add duplicate entries.
                if (!isBackForwardItemSelected)
                {
                    // Must run before the body is loaded because it reads the current memo's title
                    // and tree path.
                    AddBackItemList();
                }

                // メモ箱にメモを読み込む
                string loadTextBuffer = LoadMemoFileInBox(currentMemoNode.InnerText);

                // RTFかプレーンテキストで表示を分ける
                try
                {
                    // Valid RTF keeps its formatting; anything else makes the setter throw and
                    // falls back to plain text.
                    richTextBox.Rtf = loadTextBuffer;
                }
                catch
                {
                    // Before plain text is shown, the editor is cleared and given the configured
                    // colours and font, since plain text carries no formatting of its own.
                    InitRichTextBoxSetting();
                    richTextBox.Text = loadTextBuffer;
                }

                // メモを開く時にメモの更新チェックに使うMD5ハッシュ値を取得。
                currentMemoMD5Hash = ComputeMD5Hash(richTextBox.Rtf);

                // メモのリッチテキストボックスの表示、非表示
                panelRichText.Visible = true;

                // 日本語入力の調整
                richTextBox.FixFont();

                // 行折り返し
                if (Convert.ToBoolean(config.GetValue(Constant.SETUP_RICHTEXTBOXWORDWRAP)))
                {
                    toolStripEditButtonWordWrap.Checked = true;
                    richTextBox.WordWrap = true;
                }
                else
                {
                    toolStripEditButtonWordWrap.Checked = false;
                    richTextBox.WordWrap = false;
                }

                 // メモ背景色
                XmlNode backColorNode = currentMemoNode.Attributes.GetNamedItem("backColor");
                // Same colour precedence as sticky windows: the memo's own ARGB value, then the
                // configured editor colour, then white.
                if (backColorNode != null)
                {
                    richTextBox.BackColor = Color.FromArgb(Convert.ToInt32(backColorNode.Value));
                }
                else
                {
                    string config_backColor = config.GetValue(Constant.SETUP_EDITVIEW_BACKCOLOR);
                    if (config_backColor != null)
                    {
                        richTextBox.BackColor = Color.FromArgb(Convert.ToInt32(config_backColor));
                    }
                    else
                    {
                        // 背景色変更の設定が無い場合はデフォルト色の白
                        richTextBox.BackColor = Color.White;
                    }
                }

                // メモ背景色
                panelRichTextLeft.BackColor = richTextBox.BackColor;

                // つまみメモチェックボックス
                XmlNode stickyMemoNode = currentMemoNode.Attributes.GetNamedItem("type");
                // The sticky button is checked only when the type attribute exists and equals
                // "sticky"; any other value or no attribute unchecks it.
                if (stickyMemoNode != null)
                {
                    if (stickyMemoNode.Value == "sticky")
                    {
                        toolStripEditButtonSticky.Checked = true;
                    }
                    else
                    {
                        toolStripEditButtonSticky.Checked = false;
                    }
                }
                else
                {
                    toolStripEditButtonSticky.Checked = false;
                }

                // Only when stickies are being shown is the memo's sticky window brought forward.
                if (toolStripButtonShowSticky.Checked)
                {
                    if (stickyMemoNode != null && stickyMemoNode.Value == "sticky")
                    {
                        string created = currentMemoNode.Attributes.GetNamedItem(Constant.CREATED).Value;
                        string title = currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;
                        // The sticky window is found by the memo's created value and title, so
                        // both attributes must be present on a sticky memo.
                        StickyForm stickyForm = stickyManager.GetStickyFromCreated(created, title);
                        if (stickyForm != null)
                        {
                            // TopMost is switched on and off around Show to raise the window above
                            // others without leaving it always on top.
                            stickyForm.TopMost = true;
                            stickyForm.Show();
                            stickyForm.TopMost = false;
                            // Focus returns to the main form so typing continues in the editor
                            // rather than the sticky window.
                            this.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MD5ハッシュ値を取得する。
        /// </summary>
        /// <param name="value">MD5ハッシュ化する値</param>
        /// <returns>MD5ハッシュ化された値</returns>
        private string ComputeMD5Hash(string value)
        {
            // MD5ハッシュ値を計算
            byte[] value_byte = Encoding.UTF8.GetBytes(value);
            // MD5 always yields 16 bytes, turned below into a 32-character string.
            byte[] result = MD5.Create().ComputeHash(value_byte);

            // Hash値を文字列に変換（16進数の文字列とする）
            StringBuilder ad1Result = new StringBuilder();
            foreach (byte bytVal in result)
            {
                // "x2" writes each byte as two lowercase hex digits with a leading zero, e.g. 10
                // becomes "0a".
                ad1Result.Append(bytVal.ToString("x2"));
            }

            // The same input text always gives the same string, which is what the change check on
            // memo content relies on.
            return ad1Result.ToString();
        }

        /// <summary>
        /// リッチテキストボックスの属性を初期化
        /// </summary>
        private void InitRichTextBoxSetting()
        {
            // Clears the content first so stale formatting from the previous memo does not carry
            // over.
            richTextBox.Clear();

            // Each setting may be missing from config; a null value leaves the control's current
            // value for that setting.
            string backColor = config.GetValue(Constant.SETUP_EDITVIEW_BACKCOLOR);
            string fontColor = config.GetValue(Constant.SETUP_EDITVIEW_FONTCOLOR);
            string fontName = config.GetValue(Constant.SETUP_EDITVIEW_FONTNAME);
            string fontSize = config.GetValue(Constant.SETUP_EDITVIEW_FONTSIZE);
            string fontStyle = config.GetValue(Constant.SETUP_EDITVIEW_FONTSTYLE);

            if (backColor != null)
            {
                // Colours are stored as ARGB integers, the same form Color.FromArgb reads.
                richTextBox.BackColor = Color.FromArgb(Convert.ToInt32(backColor));
            }
            if (fontColor != null)
            {
                richTextBox.ForeColor = Color.FromArgb(Convert.ToInt32(fontColor));
            }
            // The font is replaced only when name, size and style are all configured; any one
            // missing keeps the current font.
            if (fontName != null && fontSize != null && fontStyle != null)
            {
                richTextBox.Font = new Font(fontName,
                                            Convert.ToSingle(fontSize),
                                            SetUpForm.ConvertFontStyle(fontStyle));
            }
        }

        /// <summary>
        /// 戻るボタンのリストアイテムを追加
        /// </summary>
        private void AddBackItemList()
        {
            // The history entry is the selected group's full tree path plus the memo title, so the
            // same title in different groups gives different entries.
            string memoPath = treeView.SelectedNode.FullPath + Constant.PATH_SEPARATOR +
                              currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;

            // 戻る、進むの更新が完了していればリターン
            if (selectedMemoPath == memoPath) return;

            // 最初に開いたメモ。この時点ではnull。
            if (selectedMemoPath != null)
            {
                // 後ろに追加してから先頭に追加することで順番を並び変える。
                toolStripSplitButtonBack.DropDownItems.Add(selectedMemoPath);
                // count is taken after the add, and moving the item to the top does not change it.
                int count = toolStripSplitButtonBack.DropDownItems.Count;
                ToolStripItem dropItem = toolStripSplitButtonBack.DropDownItems[count - 1];
                toolStripSplitButtonBack.DropDownItems.Insert(0, dropItem);
                // With 11 entries the oldest, now last, is dropped, so the back list holds at most
                // 10 paths.
                if (count == 11)
                {
                    toolStripSplitButtonBack.DropDownItems.RemoveAt(10);
                }

                // Menu entries are refreshed after the list changes, and Back is enabled now that
                // it has at least one entry.
                UpdateBackMenuItems();
                ChangeBackEnabled(true);
            }

            // Backアイテムがクリックされた後にメモを開くときは更新しない
            selectedMemoPath = memoPath;
        }

        /// <summary>
        /// メモファイルを閉じる
        /// </summary>
        private bool CloseMemoFile()
        {
            // With no document loaded there is nothing to save or clear, but the closing UI reset
            // below still runs.
            if (doc != null)
            {
                // Changed documents are either asked about (manual save) or saved silently
                // (automatic save); unchanged ones close at once.
                if (IsUpdated())
                {
                    if (IsManualSave())
                    {
                        // Answering No discards changes and closes; Yes saves first.
                        if (MessageBoxEx.Show(this, "メモファイル「" + fileName + "」が変更されています。\n保存しますか？",
                                            "メモファイル保存の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // A failed save returns false, so the file stays open and Open, which
                            // calls this first, stops too.
                            if (!SaveMemoFile(fileName))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // In automatic mode the save happens without asking, and a failure also
                        // keeps the file open.
                        if (!SaveMemoFile(fileName))
                        {
                            return false;
                        }
                    }
                }
                // Fields are reset only after a successful save or discard, since the save needs
                // doc and fileName.
                ClearProperty();
                // History lists are emptied because their paths belong to the file being closed.
                ClearDropDownItems();

                // メモ表示を隠す
                panelRichText.Visible = false;

                // つまみメモを全て削除する
                stickyManager.RemoveAllSticky();
            }
            // The group search window, if one exists, is closed whether or not a document was
            // loaded.
            if (searchGroupForm != null)
            {
                searchGroupForm.Close();
            }

            // フォームのタイトルバーからメモファイル名を削除する
            this.Text = Application.ProductName;

            // Every document command is disabled; Open turns the needed ones back on after a
            // successful load.
            ChangeCreateNewMemoEnabled(false);
            ChangeCreateNewStickyEnabled(false);
            ChangeCreateNewGroupEnabled(false);
            ChangeCloseEnabled(false);
            ChangePrintEnabled(false);
            ChangeIconEnabled(false);
            ChangeImportanceEnable(false);
            ChangeTagEnable(false);
            ChangeRenameEnabled(false);
            ChangeImportEnabled(false);
            ChangeExportEnabled(false);
            ChangeSaveEnabled(false);
            ChangeSaveAsEnabled(false);
            ChangeUndoEnabled(false);
            ChangeRedoEnabled(false);
            ChangeCutEnabled(false);
            ChangeCopyEnabled(false);
            ChangePasteEnabled(false);
            ChangeDeleteEnabled(false);
            ChangeSelectAllEnabled(false);
            ChangeSearchEnabled(false);
            ChangeSearchGroupEnabled(false);
            ChangeGoogleSearchEnabled(false);
            ChangeBackEnabled(false);
            ChangeForwardEnabled(false);
            ChangeZoomInEnabled(false);
            ChangeZoomOutEnabled(false);
            ChangeZoomSetupEnabled(false);

            // メモファイルを閉じた時にパスワード保管庫も空にする
            Security.openPassword = string.Empty;

            // true tells callers such as Open that closing went through, including when nothing
            // was open.
            return true;
        }

        /// <summary>
        /// プロパティを初期化
        /// </summary>
        private void ClearProperty()
        {
            // Clearing doc is what the rest of the form checks to know no file is open.
            doc = null;
            currentMemoNode = null;
            currentGroupNode = null;
            isUpdatedXmlNode = false;
            // Tree, list and editor are emptied here, while the history lists are cleared
            // separately by ClearDropDownItems.
            treeView.Nodes.Clear();
            listView.Items.Clear();
            richTextBox.Clear();
            copiedXmlMemoNodes = null;
            focusedListViewTitle = null;
            copiedXmlGroupNode = null;
            copiedTreeNode = null;
            isTreeViewDraggingOver = false;
            currentTreeNode = null;
            // Resets the edit mode so no edit in progress survives into the next file.
            editMode = EditMode.EDIT_MODE_NONE;
            selectedMemoPath = null;
            isBackForwardItemSelected = false;
            // fileName is cleared last; CloseMemoFile has already used it for the save prompt and
            // save.
            fileName = null;
        }

        /// <summary>
        /// 戻るボタンと進むボタンからドロップダウンリストをクリアする。
        /// </summary>
        private void ClearDropDownItems()
        {
            // The count is read once before the loop, because removing item 0 shrinks the
            // collection each time.
            int backCount = toolStripSplitButtonBack.DropDownItems.Count;
            if (backCount != 0)
            {
                for (int i = 0; i < backCount; i++)
                {
                    // Removing index 0 count times empties the list, e.g. 3 items take 3 removals.
                    toolStripSplitButtonBack.DropDownItems.RemoveAt(0);
                }
            }

            // The forward list is emptied the same way as the back list.
            int forwardCount = toolStripSplitButtonForward.DropDownItems.Count;
            if (forwardCount != 0)
            {
                for (int i = 0; i < forwardCount; i++)
                {
                    toolStripSplitButtonForward.DropDownItems.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// アイコン一覧からアイコンを変更する
        /// </summary>
        private void ChangeStandardIcon()
        {
            // Does nothing with no file loaded; with one loaded, the control that has focus
            // decides whether memo or group icons are changed.
            if (doc != null)
            {
                IconListForm iconListForm = null;

                // Focus on the list means the selected memos get the icon, using the memo image
                // list.
                if (listView.Focused)
                {
                    // The second argument is false for memo icons here and true for group icons
                    // below.
                    iconListForm = IconListForm.GetInstance(imageListMemo,
                                                            false,
                                                            config);
    
                    // Only an OK result applies the choice; cancelling changes nothing.
                    if (DialogResult.OK == iconListForm.ShowDialog())
                    {
                        ChangeToStanderdMemoIcon(iconListForm);
                    }
                }
                else if (treeView.Focused)
                {
                    // Focus on the tree means the selected group gets the icon, using the group
                    // image list.
                    iconListForm = IconListForm.GetInstance(imageListGroup,
                                                            true,
                                                            config);

                    if (DialogResult.OK == iconListForm.ShowDialog())
                    {
                        ChangeToStanderdGroupIcon(iconListForm);
                    }
                }
            }
        }

        /// <summary>
        /// カスタムアイコンを変更する
        /// </summary>
        private void ChangeCustomIcon()
        {
            // As with standard icons, the focused control chooses between memo and group; with
            // neither focused nothing happens.
            if (doc != null)
            {
                if (listView.Focused)
                {
                    ChangeToCustomMemoIcon();
                }
                else if (treeView.Focused)
                {
                    ChangeToCustomGroupIcon();
                }
            }
        }

        /// <summary>
        /// カスタムアイコンからアイコン変更
        /// </summary>
        private void ChangeToCustomMemoIcon()
        {
            // Cancelling the file dialog changes nothing.
            if (DialogResult.OK == openIconFileDialog.ShowDialog())
            {
                // The name without extension is used only in the error message.
                string iconName = Path.GetFileNameWithoutExtension(openIconFileDialog.FileName);
                Image icon = null;
                try
                {
                    // cf. IconListFormのGetStanderdMemoIcon
                    icon = Image.FromFile(openIconFileDialog.FileName);

                    ImageConverter converter = new ImageConverter();
                    // The image is copied into a new Bitmap and the original disposed, so the
                    // chosen file is no longer held open.
                    Bitmap bitmap = new Bitmap((Image)icon);
                    icon.Dispose();
                    // The bitmap's bytes become both the stored icon data (Base64 in the XML) and
                    // the source of its image-list key.
                    byte[] bytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                    string iconTag = Convert.ToBase64String(bytes);

                    // The key is the Base64 MD5 of the bytes, so the same picture gives the same
                    // key.
                    string iconId = CreateIconID(bytes);

                    // アイコンをImageListに追加して、変更
                    imageListMemo.Images.Add(iconId, bitmap);
                    // The index is looked up by key after adding, so the list items point at this
                    // image.
                    int iconIndex = imageListMemo.Images.IndexOfKey(iconId);
                    // Every selected memo gets the icon, not only the current one.
                    foreach (ListViewItem item in listView.SelectedItems)
                    {
                        item.ImageIndex = iconIndex;
                    }

                    // メモ情報の設定
                    foreach (ListViewItem item in listView.SelectedItems)
                    {
                        // Each selected item is mapped back to its memo element so the icon is
                        // saved in the file.
                        XmlNode node = GetXmlMemoNodeFromListViewItem(item);

                        XmlAttribute iconAttribute = doc.CreateAttribute(Constant.ICON);
                        iconAttribute.Value = iconTag;
                        // Appending an attribute with an existing name replaces the old one, so a
                        // memo keeps one icon and one icon type.
                        node.Attributes.Append(iconAttribute);

                        XmlAttribute iconTypeAttribute = doc.CreateAttribute(Constant.ICONTYPE);
                        // The custom type tells a reader that the icon attribute holds Base64
                        // image data rather than an index.
                        iconTypeAttribute.Value = Constant.ICONTYPE_CUSTOM;
                        node.Attributes.Append(iconTypeAttribute);
                    }

                    // Marks the document changed and enables Save; the file itself is written only
                    // when saved.
                    isUpdatedXmlNode = true;
                    ChangeSaveEnabled(true);
                }
                catch (OutOfMemoryException)
                {
                    // Shown for any load failure that surfaces as OutOfMemoryException, such as a
                    // broken or unsupported file.
                    MessageBoxEx.Show("ファイル「" + iconName + "」は、\n画像ファイルがこわれているか、\n"
                                    + "画像ファイルにアクセスできるパーミッションがないか、\n対応していないファイル形式の可能性があります。",
                                    Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// カスタムアイコンからグループアイコン変更
        /// </summary>
        private void ChangeToCustomGroupIcon()
        {
            // Same steps as the memo version, applied to the selected tree node and
            // currentGroupNode.
            if (DialogResult.OK == openIconFileDialog.ShowDialog())
            {
                string iconName = Path.GetFileNameWithoutExtension(openIconFileDialog.FileName);
                Image icon = null;
                try
                {
                    // cf. IconListFormのGetStanderdGroupIcon
                    icon = Image.FromFile(openIconFileDialog.FileName);

                    ImageConverter converter = new ImageConverter();
                    // As for memos, the image is copied so the source file can be released at
                    // once.
                    Bitmap bitmap = new Bitmap((Image)icon);
                    icon.Dispose();
                    byte[] bytes = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
                    string iconTag = Convert.ToBase64String(bytes);

                    // The image-list key comes from the same MD5 scheme used for memo icons.
                    string iconId = CreateIconID(bytes);

                    // アイコンをImageListに追加して、変更
                    imageListGroup.Images.Add(iconId, bitmap);
                    int iconIndex = imageListGroup.Images.IndexOfKey(iconId);

                    // The same image is used for the node whether or not it is selected.
                    treeView.SelectedNode.ImageIndex = iconIndex;
                    treeView.SelectedNode.SelectedImageIndex = iconIndex;

                    XmlAttribute iconAttribute = doc.CreateAttribute(Constant.ICON);
                    iconAttribute.Value = iconTag;
                    // The attribute goes on currentGroupNode, which is expected to be the XML
                    // element of the selected tree node.
                    currentGroupNode.Attributes.Append(iconAttribute);

                    XmlAttribute iconTypeAttribute = doc.CreateAttribute(Constant.ICONTYPE);
                    iconTypeAttribute.Value = Constant.ICONTYPE_CUSTOM;
                    currentGroupNode.Attributes.Append(iconTypeAttribute);

                    // As with memos, the change is kept in memory until the file is saved.
                    isUpdatedXmlNode = true;
                    ChangeSaveEnabled(true);
                }
                catch (OutOfMemoryException)
                {
                    MessageBoxEx.Show("ファイル「" + iconName + "」は、\n画像ファイルがこわれているか、\n"
                                    + "画像ファイルにアクセスできるパーミッションがないか、\n対応していないファイル形式の可能性があります。",
                                    Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Returns the Base64 text of the 16-byte MD5 of the image bytes, used as an image-list
        /// key; e.g. identical bytes always give the same 24-character key.
        /// </summary>
        private string CreateIconID(byte[] imageValue)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return Convert.ToBase64String(md5.ComputeHash(imageValue));
        }

        /// <summary>
        /// 標準アイコンからアイコン変更
        /// </summary>
        /// <param name="iconListForm">アイコン一覧を選択したIndexを参照したいのでパラメータに使用</param>
        private void ChangeToStanderdMemoIcon(IconListForm iconListForm)
        {
            // The form turns its selection into an index in imageListMemo; that index is shown and
            // also stored in the file.
            int iconIndex = iconListForm.GetSelectedMemoIconIndex(imageListMemo);

            // cf. ChangeToStanderdGroupIcon
            foreach (ListViewItem item in listView.SelectedItems)
            {
                // All selected memos get the same icon, as with custom icons.
                item.ImageIndex = iconIndex;
            }

            // メモ情報の設定
            foreach (ListViewItem item in listView.SelectedItems)
            {
                XmlNode node = GetXmlMemoNodeFromListViewItem(item);

                XmlAttribute iconAttribute = doc.CreateAttribute(Constant.ICON);
                // For standard icons the icon attribute holds the image index as decimal text,
                // e.g. "3".
                iconAttribute.Value = Convert.ToString(iconIndex);
                node.Attributes.Append(iconAttribute);

                XmlAttribute iconTypeAttribute = doc.CreateAttribute(Constant.ICONTYPE);
                // The standard type tells a reader the icon attribute is an index, not image data.
                iconTypeAttribute.Value = Constant.ICONTYPE_STANDARD;
                node.Attributes.Append(iconTypeAttribute);
            }

            // The document is marked changed and Save enabled; nothing is written to disk here.
            isUpdatedXmlNode = true;
            ChangeSaveEnabled(true);
        }

        /// <summary>
        /// 標準アイコンからグループアイコン変更
        /// </summary>
        /// <param name="iconListForm">アイコン一覧を選択したIndexを参照したいのでパラメータに使用</param>
        private void ChangeToStanderdGroupIcon(IconListForm iconListForm)
        {
            // The returned index refers to imageListGroup.
            int selectedIconIndex = iconListForm.GetSelectedGroupIconIndex(imageListGroup);

            // Unselected the node shows the image one past the chosen index, selected it shows the
            // chosen index itself; only the chosen index is stored.
            treeView.SelectedNode.ImageIndex = selectedIconIndex + 1;
            treeView.SelectedNode.SelectedImageIndex = selectedIconIndex;

            XmlAttribute iconAttribute = doc.CreateAttribute(Constant.ICON);
            iconAttribute.Value = Convert.ToString(selectedIconIndex);
            // Appending replaces any earlier icon attribute on the group element.
            currentGroupNode.Attributes.Append(iconAttribute);

            XmlAttribute iconTypeAttribute = doc.CreateAttribute(Constant.ICONTYPE);
            iconTypeAttribute.Value = Constant.ICONTYPE_STANDARD;
            currentGroupNode.Attributes.Append(iconTypeAttribute);

            // As with memos, the change stays in memory until saved.
            isUpdatedXmlNode = true;
            ChangeSaveEnabled(true);
        }

        /// <summary>
        /// アイコンの重要度の変更
        /// </summary>
        private void ChangeImportance(ToolStripMenuItem toolStripMenuItem)
        {
            // Requires both a loaded file and a current memo; otherwise nothing changes.
            if (doc != null && currentMemoNode != null)
            {
                // 複数選択をしていても編集を出来るようにするため、全てのListViewItemでループ
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    // Each selected memo gets the importance, set to the clicked menu item's text.
                    XmlNode node = GetXmlMemoNodeFromListViewItem(item);

                    XmlAttribute attribute = doc.CreateAttribute(Constant.IMPORTANCE);
                    attribute.Value = toolStripMenuItem.Text;
                    node.Attributes.Append(attribute);
                    // SaveMemo is called once per selected memo, inside the loop.
                    SaveMemo();
                }

                // アイコンを最新の状態にする
                ArrayList itemManager = new ArrayList();
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    itemManager.Add(item.Text);
                }
                // Rebuilding the list shows the new importance icons but loses the selection.
                RepaintListView(treeView.SelectedNode);
                foreach (string name in itemManager)
                {
                    // Items are reselected by title; with duplicate titles only the first of each
                    // is found.
                    int index = GetListViewItemIndexFromName(name);
                    if (index != -1)
                    {
                        listView.Items[index].Selected = true;
                    }
                }

                // The importance lives in the document, so it is marked changed for the next save.
                isUpdatedXmlNode = true;
                ChangeSaveEnabled(true);
            }
        }

        /// <summary>
        /// メモのタグの変更
        /// </summary>
        private void ChangeTag()
        {
            // Only the current memo is tagged, even when several items are selected.
            if (doc != null)
            {
                TagForm tagForm = new TagForm();

                string memoTag = string.Empty;
                // The dialog is pre-filled only when the memo already has tags; otherwise it
                // starts empty.
                XmlNode memoNode = currentMemoNode.Attributes.GetNamedItem(Constant.TAG);
                if (memoNode != null)
                {
                    memoTag = memoNode.Value;
                    tagForm.SetTags(memoTag);
                }

                if (DialogResult.OK == tagForm.ShowDialog())
                {
                    // Whatever the dialog returns replaces the memo's whole tag attribute.
                    memoTag = tagForm.GetTags();

                    XmlAttribute attribute = doc.CreateAttribute(Constant.TAG);
                    attribute.Value = memoTag;
                    currentMemoNode.Attributes.Append(attribute);

                    // Only an OK result marks the document changed; the list below is rebuilt
                    // either way.
                    isUpdatedXmlNode = true;
                    ChangeSaveEnabled(true);
                }

                // アイコンを最新の状態にする
                ArrayList itemManager = new ArrayList();
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    itemManager.Add(item.Text);
                }
                RepaintListView(treeView.SelectedNode);
                foreach (string name in itemManager)
                {
                    int index = GetListViewItemIndexFromName(name);
                    if (index != -1)
                    {
                        listView.Items[index].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// 名前の変更をインプレースエディットする
        /// </summary>
        private void Rename()
        {
            // Starts in-place editing for whichever control has focus; the label-edit handlers
            // finish the rename.
            if (doc != null)
            {
                // With the list focused, only the first selected memo is edited.
                if (listView.Focused)
                {
                    listView.LabelEdit = true;
                    listView.SelectedItems[0].BeginEdit();
                }
                else if (treeView.Focused &&
                        treeView.SelectedNode.FullPath.IndexOf(treeView.PathSeparator) != -1)
                {
                    // LabelEdit is enabled just before editing so renames happen only through this
                    // command.
                    treeView.LabelEdit = true;
                    treeView.SelectedNode.BeginEdit();
                }
            }
        }

        /// <summary>
        /// インポート
        /// </summary>
        private void Import()
        {
            // Imports only with a file loaded; the import form is created once and reused, so it
            // keeps earlier choices.
            if (doc != null)
            {
                if (importFileForm == null)
                {
                    importFileForm = new ImportFileForm();
                }

                if (DialogResult.OK == importFileForm.ShowDialog())
                {
                    // The form's folder option picks between importing a whole folder and
                    // importing a file.
                    if (importFileForm.IsCheckedImportFolder())
                    {
                        ImportFromFolder();
                    }
                    else
                    {
                        ImportFromFile();
                    }
                }
            }
        }

        /// <summary>
        /// フォルダからインポートする
        /// </summary>
        private void ImportFromFolder()
        {
            // The folder dialog is shared, so its description and new-folder button are set each
            // time.
            folderBrowserDialog.Description = "インポート元のフォルダを指定してください。";
            folderBrowserDialog.ShowNewFolderButton = false;

            if (DialogResult.OK == folderBrowserDialog.ShowDialog())
            {
                // The import happens only when the tree has focus, because it goes into the
                // selected group.
                if (ActiveControl == treeView)
                {
                    // The chosen folder is passed as both arguments.
                    ImportMemo(folderBrowserDialog.SelectedPath, folderBrowserDialog.SelectedPath);

                    // ツリーが更新されていない場合があるので結局スクラッチビルド
                    while (treeView.SelectedNode.Nodes.Count > 0)
                    {
                        treeView.SelectedNode.Nodes[0].Remove();
                    }

                    // Rebuilds under the same selected node from the group element that received
                    // the import.
                    RepaintTreeView(currentGroupNode, treeView.SelectedNode);

                    // The success message follows the rebuild; it is not shown when the dialog was
                    // cancelled or the tree did not have focus.
                    MessageBoxEx.Show(this, "インポートが正常に完了しました。", "インポート完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
	}
}
