/*
 * Keeps the memo window's tree and list views in step with the loaded XML memo document.
 * RepaintListView follows the selected tree node's path to a group element, stores it in
 * currentGroupNode, and lists that group's memo children, then sorts and colours them. Deletion,
 * renaming, memo lookup and the count helpers all rely on currentGroupNode, so the list must be
 * repainted for the selected group before any of them run. Edits set isUpdatedXmlNode, which
 * IsUpdated combines with an MD5 comparison of the editor's RTF to detect unsaved changes. The
 * recently used file list is stored in the config under the keys recentlyMemoFile1 to
 * recentlyMemoFile5.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Resources;
using System.Windows.Forms;

namespace Memon
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region event
		#region button
		/// <summary>
		/// メモ削除ボタンをクリックした時の処理
		/// </summary>
		private void DeleteMemo()
		{
			// At least one item must be selected, because the single-item branch reads
			// SelectedItems[0] for the title shown in the prompt.
			string message = null;
			if (listView.SelectedItems.Count > 1)
			{
				message = Constant.MESSAGE_DELETE_MEMOS_CONFIRM(listView.SelectedItems.Count);
			}
			else
			{
				message = Constant.MESSAGE_DELETE_MEMO_CONFIRM(listView.SelectedItems[0].Text);
			}

			if(MessageBoxEx.Show(this, message, Constant.CAPTION_DELETE_MEMO_CONFIRM, 
				MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				// Holds the list position of the first selected item, which is used after the
				// repaint to pick a neighbour: deleting the item at position 3 selects position 2,
				// and deleting position 0 selects the new item at position 0.
				int index = -1;
				for (int i = 0; i < listView.SelectedItems.Count; i++)
				{
					if (index == -1)
					{
						index = listView.SelectedItems[i].Index;
					}
					// The memo is found by title within currentGroupNode, so this depends on memo
					// titles being unique within a group, which the rename check enforces.
					XmlNode selectedNode = this.GetXmlMemoNodeFromListViewItem(listView.SelectedItems[i]);
					currentGroupNode.RemoveChild(selectedNode);

					// 付箋として存在していたらそいつを削除
					string created = selectedNode.Attributes.GetNamedItem(Constant.CREATED).Value;
					string title = selectedNode.Attributes.GetNamedItem(Constant.TITLE).Value;
					// A sticky is looked up only when the memo's type attribute is "sticky"; a
					// missing type attribute gives null through ?. and skips the lookup.
					StickyForm sticky = "sticky" == selectedNode.Attributes.GetNamedItem(Constant.TYPE)?.Value ? stickyManager.GetStickyFromCreated(created, title) : null;
					if (sticky != null)
					{
						stickyManager.RemoveSticky(sticky);
					}
				}
				// The repaint rebuilds the list from the XML, so removed memos disappear, and it
				// clears currentMemoNode, which is why the editor panel is hidden.
				this.RepaintListView(this.treeView.SelectedNode);
				panelRichText.Visible = false;
				isUpdatedXmlNode = true;
				ChangeSaveEnabled(true);

				if (listView.Items.Count != 0)
				{
					if (index - 1 >= 0)
					{
						listView.Items[index - 1].Selected = true;
						listView.Items[index - 1].Focused = true;
					}
					else
					{
						listView.Items[index].Selected = true;
						listView.Items[index].Focused = true;
					}
				}
			}
		}

		/// <summary>
		/// ListViewを再描写する
		/// </summary>
		/// <param name="node">OpenされているTreeNode</param>
		public void RepaintListView(TreeNode node)
		{
			// When no document is loaded, the list is left untouched.
			if (doc != null)
			{
				int memoCount = 0;
				string path = node.FullPath;
				listView.Items.Clear();
				// The sorter is cleared so that items are added in document order; sorting happens
				// once near the end.
				listView.ListViewItemSorter = null;

				// Groupで選択されたTreeNodeをListViewに表示
				XmlNodeList groupNodes = doc.DocumentElement.ChildNodes;
				// Level starts at 1 because element 0 of the split path is the root tree node,
				// which stands for the document element; for example, "Root\A\B" looks up group A
				// under the root, then B inside A.
				this.currentGroupNode = this.GetXmlGroupNodeFromTreeNode(groupNodes, path.Split(this.treeView.PathSeparator[0]), 1);
			    
				if (this.currentGroupNode != null)
				{
					foreach (XmlNode memo in currentGroupNode.ChildNodes)
					{
						// Only memo children are listed; group children appear in the tree
						// instead.
						if (memo.Name.Equals(Constant.MEMO))
						{
							string title = memo.Attributes.GetNamedItem(Constant.TITLE).Value;
							string iconValue =  memo.Attributes.GetNamedItem(Constant.ICON).Value;
							XmlNode iconType = memo.Attributes.GetNamedItem(Constant.ICONTYPE);

							ListViewItem item = null;
							// カスタムアイコンの場合
							if (iconType != null && iconType.Value == Constant.ICONTYPE_CUSTOM)
							{
								// A custom icon is stored as Base64 image bytes, which are
								// decoded, added to imageListMemo under a key computed from the
								// bytes, and then referenced by index.
								ImageConverter ic = new ImageConverter();
								byte[] bytes = Convert.FromBase64String(iconValue);
								Image img = (Image)ic.ConvertFrom(bytes);

								string imgKey = this.CreateIconID(bytes);
								this.imageListMemo.Images.Add(imgKey, img);
								int imageIndex = this.imageListMemo.Images.IndexOfKey(imgKey);

								item = new ListViewItem(title, imageIndex);
							}
							else
							{
								// Iconの読み込み時に、1か値が0以下の場合2にしていたが、
								// アップデートアイコンを追加する関係で、2以下の場合2にするする修正
								int icon = Convert.ToInt32(iconValue);
								// Built-in icon indexes below 2 or beyond the last image fall back
								// to 2; with 10 images, both "0" and "99" become 2.
								if(icon < 2 || icon > this.imageListMemo.Images.Count-1)
								{
									icon = 2;
								}
								item = new ListViewItem(title, icon);
							}

							listView.Items.Add(item);

							// Sub-items must follow the column order: created (or updated when
							// created is missing), updated, importance ("---" when missing), and
							// tag only when present.
							XmlNode created = memo.Attributes.GetNamedItem(Constant.CREATED);
							XmlNode updated = memo.Attributes.GetNamedItem(Constant.UPDATED);

							if (created != null)
							{
								item.SubItems.Add(created.Value);
							}
							else
							{
								item.SubItems.Add(updated.Value);
							}

							item.SubItems.Add(updated.Value);

							
							XmlNode importance = memo.Attributes.GetNamedItem(Constant.IMPORTANCE);
							if (importance != null)
							{
								item.SubItems.Add(importance.Value);
							}
							else
							{
								item.SubItems.Add("---");
							}

							XmlNode tag = memo.Attributes.GetNamedItem(Constant.TAG);
							if (tag != null)
							{
								item.SubItems.Add(tag.Value);
							}

							memoCount++;
						}
					}
				}

				// ソートの矢印を付ける
				this.currentMemoNode = null;
				// All header arrows are cleared first so that only the sorted column shows one.
				for (int i = 0; i < listView.Columns.Count; i++)
				{
					listView.Columns[i].ImageIndex = -1;
				}
				
				SortOrder order = SortOrder.Ascending;
				// ?. covers a path that matched no group; the list then defaults to column 0
				// ascending.
				XmlNode sort = currentGroupNode?.Attributes.GetNamedItem(Constant.SORT);
				XmlNode sortedColumn = currentGroupNode?.Attributes.GetNamedItem(Constant.SORTED_COLUMN);

				int sortedColumnIndex = 0;
				if (sort != null && sortedColumn != null)
				{
					sortedColumnIndex = GetSortedColumnIndex(sortedColumn.Value);

					if (sort.Value.Equals(Constant.SORT_DESCENDING))
					{
						order = SortOrder.Descending;
						listView.Columns[sortedColumnIndex].ImageIndex = Constant.ICON_INDEX_DECENDING;
					}
					else
					{
						listView.Columns[sortedColumnIndex].ImageIndex = Constant.ICON_INDEX_ASCENDING;
					}
				}
				else
				{
					listView.Columns[sortedColumnIndex].ImageIndex = Constant.ICON_INDEX_ASCENDING;
				}

				ListViewItemComparer.ComparerMode sortType = ListViewItemComparer.ComparerMode.String;
				// Columns 1 and 2 hold the created and updated values, so they are compared as
				// dates.
				if (sortedColumnIndex == 1 || sortedColumnIndex == 2)
				{
					sortType = ListViewItemComparer.ComparerMode.DateTime;
				}

                listView.ListViewItemSorter = new ListViewItemComparer(sortedColumnIndex, order, sortType);
				listView.Sort();
				// The sort order is applied after sorting with the custom comparer, so the list
				// keeps the order set here.
				listView.Sorting = order;
				
				UpdateListViewEvenRowColor();

				// Counts only the memo elements added above.
				statusBar.Text = memoCount + Constant.MESSAGE_MEMO_COUNT;
			}
		}


		/// <summary>
		/// ソートしたい列のインデックスを返す
		/// </summary>
		/// <param name="sortedColumn">ソートしたい列の名前</param>
		/// <returns></returns>
		private int GetSortedColumnIndex(string sortedColumn)
		{
			// A numeric value is used directly as the column index. Otherwise Convert throws, and
			// the value is treated as a column Tag name: "2" gives 2, while "importance" gives the
			// display index of the column tagged importance.
			int index = 0;
			try
			{
				index = Convert.ToInt32(sortedColumn);
			}
			catch(Exception e)
			{
				string message = e.Message;
				index = GetListViewDisplayIndex(sortedColumn);
			}

			return index;
		}

		/// <summary>
		/// 列位置のインデックスを取得
		/// </summary>
		/// <param name="columnName">Tagに格納されている列の名前</param>
		/// <returns>ディスプレイ位置</returns>
		private int GetListViewDisplayIndex(string columnName)
		{
			// Returns the on-screen DisplayIndex of the first column whose Tag matches, not its
			// position in Columns; an unknown name gives 0.
			for (int i = 0; i < this.listView.Columns.Count; i++)
			{
				if (this.listView.Columns[i].Tag.ToString() == columnName)
				{
					return this.listView.Columns[i].DisplayIndex;
				}
			}

			return 0;
		}

		/// <summary>
		/// ListViewの偶数行目の背景のカラーを灰色にする
		/// </summary>
		private void UpdateListViewEvenRowColor()
		{
			// リストビューの背景と文字色
			string backColor = this.config.GetValue(Constant.SETUP_LISTVIEW_BACKCOLOR);
			// Colours are stored in the config as ARGB integers; white and black are the defaults
			// when no value is set.
			Color backgroundColor = Color.White;
			if (backColor != null)
			{
				backgroundColor = Color.FromArgb(Convert.ToInt32(backColor));
			}

			string fontColor = this.config.GetValue(Constant.SETUP_LISTVIEW_FONTCOLOR);
			Color foreColor = Color.Black;
			if (fontColor != null)
			{
				foreColor = Color.FromArgb(Convert.ToInt32(fontColor));
			}

			for (int i = 0; i < listView.Items.Count; i++)
			{
				// Odd-indexed rows are darkened by 10 per channel, clamped at 0, so a white
				// background of 255,255,255 becomes 245,245,245.
				if (i % 2 == 1)
				{
					listView.Items[i].BackColor = Color.FromArgb(backgroundColor.A, backgroundColor.R - 10 >= 0 ? backgroundColor.R - 10 : 0, backgroundColor.G - 10 >= 0 ? backgroundColor.G - 10 : 0, backgroundColor.B - 10 >= 0 ? backgroundColor.B - 10 : 0);
				}
				else
				{
					listView.Items[i].BackColor = backgroundColor;
				}

				// メモの重要度に応じて、ListView上のFontColorを変える
				int importanceIndex = GetListViewDisplayIndex("importance");
				string importance = listView.Items[i].SubItems[importanceIndex].Text;
				// Three, two and one stars map to red, green and blue, and "---" maps to the
				// configured font colour; any other value leaves the colour unchanged.
				if(importance == "★★★")
				{
					listView.Items[i].ForeColor = Color.Red;
				}
				else if(importance == "★★")
				{
					listView.Items[i].ForeColor = Color.Green;
				}
				else if(importance == "★")
				{
					listView.Items[i].ForeColor = Color.Blue;
				}
				else if(importance == "---")
				{
					listView.Items[i].ForeColor = foreColor;
				}
			}
		}
		#endregion

		#region label
		/// <summary>
		/// Groupのラベルを変更する
		/// </summary>
		/// <param name="e"></param>
		private void ChangeGroupLabel(NodeLabelEditEventArgs e)
		{
			// A null label means the user cancelled the edit, so nothing changes.
			if (e.Label != null)
			{
				// Renaming to the same text is cancelled, so the document is not marked as
				// changed.
				if (this.treeView.SelectedNode.Equals(e.Node) && this.treeView.SelectedNode.Text == e.Label)
				{
					e.CancelEdit = true;
					return;
				}

				if (e.Label.Equals(""))
				{
					e.CancelEdit = true;
					return;
				}

				// Sibling groups are those under the parent of currentGroupNode, so the group
				// being edited must be the current group.
				if (IsGroupTitleDuplicate(e.Label, this.currentGroupNode.ParentNode))
				{
					MessageBoxEx.Show(this, Constant.MESSAGE_GROUP_TITLE_DUPLICATE(this.currentGroupNode.Attributes.GetNamedItem(Constant.TITLE).Value),
						Constant.CAPTION_ERROR_CHANGE_GROUP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

					e.CancelEdit = true;
					return;
				}
				// The rejected characters are the ones Windows does not allow in file names.
				if (IsIncludedNotSupportCharctor(e.Label))
				{
					MessageBoxEx.Show(this, Constant.MESSAGE_NOT_USE_CHARCTOR_AS_GROUP_LABEL,
						Constant.CAPTION_ERROR_CHANGE_GROUP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

					e.CancelEdit = true;
					return;
				}

				// Only the XML title is written here; the tree node's text comes from the
				// completed label edit.
				this.currentGroupNode.Attributes.GetNamedItem(Constant.TITLE).Value = e.Label;
				isUpdatedXmlNode = true;
				ChangeSaveEnabled(true);
			}
		}

		/// <summary>
		/// Memoのラベルを変更する
		/// </summary>
		/// <param name="e"></param>
		private void ChangeListLabel(LabelEditEventArgs e)
		{
			if (e.Label != null)
			{
				// 同じ名前だったら何もしない
				if (this.listView.SelectedItems[0].Equals(this.listView.Items[e.Item]) && this.listView.SelectedItems[0].Text == e.Label)
				{
					e.CancelEdit = true;
					return;
				}

				// 空文字か
				if (e.Label.Equals(""))
				{
					e.CancelEdit = true;
					return;
				}

				// 同じメモ名があったら変更できないように
				if (IsMemoTitleDuplicate(e.Label, this.currentGroupNode))
				{
					MessageBoxEx.Show(this, Constant.MESSAGE_MEMO_TITLE_DUPLICATE(this.currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value),
						Constant.CAPTION_ERROR_CHANGE_MEMO_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

					e.CancelEdit = true;
					return;
				}
				if (IsIncludedNotSupportCharctor(e.Label))
				{
					MessageBoxEx.Show(this, Constant.MESSAGE_NOT_USE_CHARCTOR_AS_MEMO_LABEL,
						Constant.CAPTION_ERROR_CHANGE_MEMO_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

					e.CancelEdit = true;
					return;
				}

				// The memo node is looked up by the item's title, which still holds the old label
				// during this event, so the lookup must come before the rename.
				this.ChangeCurrentMemoNode();
				this.currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value = e.Label;
				isUpdatedXmlNode = true;

				ChangeSaveEnabled(true);

				// RichTextBoxの上にあるタイトルとかも変える
				panelRichTextHeader.Refresh();
			}
		}

		/// <summary>
		/// 変更したラベルに使用を控えるべきの文字などが含まれてないかチェックする
		/// </summary>
		/// <param name="label">ラベル名</param>
		/// <returns>含まれていたらTrue 含まれていなかったらFalseを返す</returns>
		private bool IsIncludedNotSupportCharctor(string label)
		{
			// Returns true when the label contains any of these nine characters.
			char[] notSupportChar = new char[]{'\\','/',':','*','?','"','<','>','|'};
			if (label.IndexOfAny(notSupportChar) == -1)
			{
				return false;
			}

			return true;
		}
		#endregion

		#region private method
		/// <summary>
		/// ListViewで選択しているlistViewItemからmemoNodeを取得し、currentMemoNodeに格納する
		/// </summary>
		private void ChangeCurrentMemoNode()
		{
			// With nothing selected, currentMemoNode keeps its previous value.
			if (listView.SelectedItems.Count != 0)
			{
				ListViewItem listViewItem = this.listView.SelectedItems[0];
				currentMemoNode = this.GetXmlMemoNodeFromListViewItem(listViewItem);
			}
		}

		/// <summary>
		/// メニューに表示する最近使ったメモファイルを更新する
		/// </summary>
		/// <param name="recentlyMemoFile"></param>
		private void AppendRecentlyMemoFile(string recentlyMemoFile)
		{
			// The new path goes first, followed by existing entries 1 to 5 without the same path;
			// the list is then cut to five. From A,B,C,D,E, opening F gives F,A,B,C,D, and opening
			// C gives C,A,B,D,E.
			ArrayList recentlyMemoFileArray = new ArrayList();
			recentlyMemoFileArray.Add(recentlyMemoFile);
			for (int i = 1; i <= 5; i++)
			{
				string configRecentlyMemoFile = config.GetValue("recentlyMemoFile" + Convert.ToString(i));
				if (configRecentlyMemoFile != null)
				{
					if(recentlyMemoFile != configRecentlyMemoFile)
					{
						recentlyMemoFileArray.Add(config.GetValue("recentlyMemoFile" + Convert.ToString(i)));
					}
				}
			}

			// リストの個数を確認し、5ファイルを以上だった場合は、一番古いリストを削除
			if (recentlyMemoFileArray.Count >= 6)
			{
				recentlyMemoFileArray.RemoveAt(5);
			}

			for (int i = 0; i < recentlyMemoFileArray.Count; i++)
			{
				string key = "recentlyMemoFile" + Convert.ToString(i + 1);
				string value = (string) recentlyMemoFileArray[i];

				config.Append(key, value);
			}

			config.Save();
		}

		/// <summary>
		/// 開いていたメモファイルを閉じた時、メニューに表示するために必要なファイル一覧を更新する
		/// </summary>
		/// <param name="recentlyMemoFile"></param>
		private void RemoveRecentlyMemoFile(string recentlyMemoFile)
		{
			// Collects every entry except the closed file, deletes all five keys, then rewrites
			// the survivors from key 1 so no gaps remain; closing B from A,B,C leaves 1=A and 2=C.
			ArrayList recentlyMemoFileArray = new ArrayList();
			for (int i = 1; i <= 5; i++)
			{
				string key = "recentlyMemoFile" + Convert.ToString(i);
				string configRecentlyMemoFile = config.GetValue(key);
				if (configRecentlyMemoFile != null)
				{
					if(configRecentlyMemoFile != recentlyMemoFile)
					{
						recentlyMemoFileArray.Add(config.GetValue(key));
					}
				}
			}

			// 古いコンフィグを削除
			for (int i = 1; i <= 5; i++)
			{
				string key = "recentlyMemoFile" + Convert.ToString(i);
				if (config.GetValue(key) != null)
				{
					config.RemoveKey(key);
				}
			}

			for (int i = 1; i <= recentlyMemoFileArray.Count; i++)
			{
				config.Append("recentlyMemoFile" + Convert.ToString(i), (string) recentlyMemoFileArray[i-1]);
			}
			config.Save();
		}

		/// <summary>
		/// 最近使ったメモファイルのメニューを更新する
		/// </summary>
		/// <param name="toolStripMenuItemRecentlyMemoFile">更新したいメニュー</param>
		private void UpdateMemuItemRecentlyMemoFile(ToolStripMenuItem toolStripMenuItemRecentlyMemoFile)
		{
			// The menu needs at least five drop-down items; item i-1 shows key i, prefixed with
			// "&i" so the number works as an access key.
			for (int i = 1; i <= 5; i++)
			{
				string recentlyMemoFile = config.GetValue("recentlyMemoFile" + Convert.ToString(i));
				if (recentlyMemoFile != null)
				{
					toolStripMenuItemRecentlyMemoFile.DropDownItems[i-1].Text = "&" + i + " " + recentlyMemoFile;
					toolStripMenuItemRecentlyMemoFile.DropDownItems[i-1].Visible = true;
				}
				else
				{
					toolStripMenuItemRecentlyMemoFile.DropDownItems[i-1].Visible = false;
				}
			}
		}

		/// <summary>
		/// 更新がかかっているかどうか
		/// </summary>
		/// <returns>更新がかかっていればtrueを返す</returns>
		private bool IsUpdated()
		{
			// Reports a change when the XML was edited, or when a memo is open and the MD5 of the
			// editor's current RTF differs from the hash stored in currentMemoMD5Hash.
			if (isUpdatedXmlNode || (!isUpdatedXmlNode && panelRichText.Visible && currentMemoNode != null && this.ComputeMD5Hash(this.richTextBox.Rtf) != currentMemoMD5Hash))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// 保存を促すダイアログを表示する
		/// </summary>
		/// <returns></returns>
		private DialogResult ShowUpdateDialog()
		{
			// Shows only the file name without its folder; the caller acts on Yes, No or Cancel.
			FileInfo fi = new System.IO.FileInfo(this.fileName);

			return MessageBoxEx.Show(this, Constant.MESSAGE_SAVE(fi.Name),
				Constant.CAPTION_SAVE_MEMOFILE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// グループ名が重複していないかチェックする
		/// </summary>
		/// <param name="title"></param>
		/// <param name="groupNode"></param>
		/// <returns></returns>
		private bool IsGroupTitleDuplicate(string title, XmlNode groupNode)
		{
			// Every group child is compared, including the one being renamed; the unchanged-label
			// case is filtered out earlier in ChangeGroupLabel.
			foreach (XmlNode node in groupNode.ChildNodes)
			{
				if(node.Name == Constant.GROUP && title == node.Attributes.GetNamedItem(Constant.TITLE).Value)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// メモ名が重複していないかチェックする
		/// </summary>
		/// <param name="title"></param>
		/// <param name="groupNode"></param>
		/// <returns></returns>
		private bool IsMemoTitleDuplicate(string title, XmlNode groupNode)
		{
			foreach (XmlNode node in groupNode.ChildNodes)
			{
				if(node.Name == Constant.MEMO && node.Attributes.GetNamedItem(Constant.TITLE).Value == title)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 現在のメモ数を取得
		/// 現在のグループの子ノードのMemoの数を取得する
		/// </summary>
		/// <returns></returns>
		private int GetMemoCount()
		{
			// Counts direct memo children only, not memos in nested groups.
			int memoCount = 0;
			foreach (XmlNode node in currentGroupNode.ChildNodes)
			{
				if (node.Name == Constant.MEMO)
				{
					memoCount++;
				}
			}

			return memoCount;
		}

		/// <summary>
		/// 現在のグループ数を取得
		/// 現在のグループの子ノードのグループの数を取得する
		/// </summary>
		/// <returns></returns>
		private int GetGroupCount()
		{
			// Counts direct child groups only.
			int childGroupCount = 0;
			foreach (XmlNode node in this.currentGroupNode.ChildNodes)
			{
				if (node.Name == Constant.GROUP)
				{
					childGroupCount++;
				}
			}

			return childGroupCount;
		}

		/// <summary>
		/// treeviewを描写しなおすのに使う再帰構造
		/// </summary>
		/// <param name="parentNode"></param>
		/// <param name="parentTreeNode"></param>
		private void RepaintTreeView(XmlNode parentNode, TreeNode parentTreeNode)
		{
			// Builds the tree depth-first: each group node is attached, then filled with its child
			// groups, then expanded when its open attribute equals Constant.TRUE, so it has
			// children to show by that point.
			foreach (XmlNode node in parentNode.ChildNodes)
			{                
				if (node.Name.Equals(Constant.GROUP))
				{
					string groupTitle = node.Attributes.GetNamedItem(Constant.TITLE).Value;
					XmlNode icon = node.Attributes.GetNamedItem(Constant.ICON);
					XmlNode iconType = node.Attributes.GetNamedItem(Constant.ICONTYPE);

					// iconがNullだった場合は2(OpenFolder)を代入する
					string iconValue = null;
					if (icon != null)
					{
						iconValue = icon.Value;
					}
					else
					{
						// A group without an icon attribute uses built-in index 2.
						iconValue = "2";
					}

					TreeNode treeNode = null;
					// カスタムアイコンの場合
					if (iconType != null && iconType.Value == Constant.ICONTYPE_CUSTOM)
					{
						ImageConverter ic = new ImageConverter();
						byte[] bytes = Convert.FromBase64String(iconValue);
						Image img = (Image)ic.ConvertFrom(bytes);
					            
						string imgKey = this.CreateIconID(bytes);
						this.imageListGroup.Images.Add(imgKey, img);
						int imageIndex = this.imageListGroup.Images.IndexOfKey(imgKey);

						treeNode = new TreeNode(groupTitle, imageIndex, imageIndex);
					}
					else
					{
						// Iconの読み込み時に、1か値が0以下の場合2にしていたが、
						// アップデートアイコンを追加する関係で、2以下の場合2にするする修正
						int iconIndex = Convert.ToInt32(iconValue);
						if(iconIndex < 2 || iconIndex > this.imageListGroup.Images.Count-1)
						{
							iconIndex = 2;
						}
						// The normal image is one past the selected image, so index 2 shows image
						// 3 normally and image 2 when selected.
						treeNode = new TreeNode(groupTitle, iconIndex+1, iconIndex);
					}
					parentTreeNode.Nodes.Add(treeNode);
					this.RepaintTreeView(node, treeNode);

					XmlNode open = node.Attributes.GetNamedItem(Constant.OPEN);
					if (open != null)
					{
						string openValue = open.Value;
						if (openValue != null && openValue == Constant.TRUE)
						{
							treeNode.Expand();
						}
					}
				}
			}
		}

		/// <summary>
		/// listView上で選択しているItemからmemoノードを検索してくる
		/// </summary>
		/// <param name="item">選択しているItem</param>
		/// <returns>memoのItem</returns>
		private XmlNode GetXmlMemoNodeFromListViewItem(ListViewItem item)
		{
			// Returns the first memo in the current group whose title equals the item text, or
			// null when none matches.
			foreach (XmlNode node in this.currentGroupNode.ChildNodes)
			{
				if (node.Name == Constant.MEMO && node.Attributes.GetNamedItem(Constant.TITLE).Value == item.Text)
				{
					return node;
				}
			}

			return null;
		}

		/// <summary>
		/// TreeNodeのパスから取得したtitleのArrayと1つずつチェックして
		/// 該当するGroupを探してくる
		/// </summary>
		/// <param name="childNodes"></param>
		/// <param name="titleArray"></param>
		/// <param name="level"></param>
		/// <returns></returns>
		private XmlNode GetXmlGroupNodeFromTreeNode(XmlNodeList childNodes, string[] titleArray, int level)
		{
			// A one-segment path is the root tree node itself, which maps to the document element.
			if (titleArray.Length == 1)
			{
				return this.doc.DocumentElement;
			}

			foreach (XmlNode childNode in childNodes)
			{
				// Only the first group whose title matches the segment at this level is followed;
				// if no group matches, null is returned.
				if (childNode.Name.Equals(Constant.GROUP) && childNode.Attributes.GetNamedItem(Constant.TITLE).Value.Equals(titleArray[level]))
				{
					level++;
					if (titleArray.Length > level)
					{
						return GetXmlGroupNodeFromTreeNode(childNode.ChildNodes, titleArray, level);
					}
					else
					{
						return childNode;
					}
				}
			}

			return null;
		}
		#endregion
		#endregion
	}
}
