/*
 * Runs MainForm's group tree and memo list end to end: creating, renaming, deleting, copying,
 * cutting, pasting, dragging, sorting, importance and tags. Results are checked against the XML
 * document, the tree and list, and the saved files. Each test opens a fresh .memon file in a new
 * temp folder and answers dialogs through a DialogAnswerer. Private handlers are invoked by name
 * through Call, which then pumps messages so queued UI updates land before the asserts. The
 * helpers also do the control's own part of each event: RenameGroup and NewMemo finish label edits
 * by hand, and Drop runs DragEnter, DragOver and DragDrop at the target node's centre.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class TreeListJobsTests
	{
		private static object Call(MainForm form, string name, params object[] args)
		{
			// DoEvents after each handler lets follow-up UI work run before the caller asserts.
			object result = DialogAnswerer.Call(form, name, args);
			Application.DoEvents();
			return result;
		}

		/// <summary>A fresh memo file in a temp folder, opened in a shown MainForm.</summary>
		private static string OpenFresh(MainForm form)
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			string memoFile = Path.Combine(folder, "box.memon");
			// The file is seeded with Constant.NEW_MEMO_FILE_DATA, and the form is shown before
			// Open so the tree and list have handles.
			File.WriteAllText(memoFile, Constant.NEW_MEMO_FILE_DATA);
			form.Show();
			Application.DoEvents();
			Call(form, "Open", memoFile);
			return memoFile;
		}

		private static XmlDocument Doc(MainForm form)
		{
			// Reads the form's private XML document, which every XPath check in these tests
			// queries.
			return (XmlDocument)DialogAnswerer.Field(form, "doc");
		}

		/// <summary>Ends a label edit in the tree with the given text, as the tree view does after AfterLabelEdit.</summary>
		private static bool RenameGroup(MainForm form, TreeNode node, string label)
		{
			NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
			// The handler may set CancelEdit. A refused label leaves the node's old text, and the
			// method returns false.
			Call(form, "treeView_AfterLabelEdit", form.treeView, e);
			if (!e.CancelEdit) node.Text = label;
			return !e.CancelEdit;
		}

		private static void NewGroup(MainForm form, TreeNode parent, string title)
		{
			form.treeView.SelectedNode = parent;
			// The node selected after the create command is taken as the new group. EndEdit(true)
			// cancels its label edit before RenameGroup applies the title.
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewGroup");
			TreeNode node = form.treeView.SelectedNode;
			node.EndEdit(true);
			Assert.True(RenameGroup(form, node, title));
		}

		private static void NewMemo(MainForm form, string title)
		{
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
			// The memo created by the command is the first selected list item.
			ListViewItem item = form.listView.SelectedItems[0];
			form.listView.LabelEdit = false;
			LabelEditEventArgs e = new LabelEditEventArgs(item.Index, title);
			// The list's rename handler is called by hand with the new title, and it must not
			// cancel.
			Call(form, "listView_AfterLabelEdit", form.listView, e);
			Assert.False(e.CancelEdit);
			item.Text = title;
		}

		private static XmlNode Xml(MainForm form, string xpath)
		{
			return Doc(form).SelectSingleNode(xpath);
		}

		private static int GetIndex(MainForm form, string title)
		{
			// Linear search by item text. Returns -1 when no item has that title.
			foreach (ListViewItem i in form.listView.Items) if (i.Text == title) return i.Index;
			return -1;
		}

		/// <summary>Drags the data (as ItemDrag makes it) over the tree onto the target node and drops it there.</summary>
		private static void Drop(MainForm form, DataObject data, TreeNode target)
		{
			Rectangle r = target.Bounds;
			// DragEventArgs carries screen coordinates, so the centre of the target's bounds is
			// converted with PointToScreen.
			Point p = form.treeView.PointToScreen(new Point(r.Left + r.Width / 2, r.Top + r.Height / 2));
			// The effect starts as None. The assert after DragOver requires the handler to accept
			// the drop as Move.
			DragEventArgs e = new DragEventArgs(data, 1, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
			Call(form, "treeView_DragEnter", form.treeView, e);
			Call(form, "treeView_DragOver", form.treeView, e);
			Assert.Equal(DragDropEffects.Move, e.Effect);
			Call(form, "treeView_DragDrop", form.treeView, e);
		}

		[Fact]
		public void GroupsAreCreatedRenamedDeletedAndKeepTheirExpandState()
		{
			MainForm form = new MainForm();
			string said = null;
			// Every dialog is answered Yes, and the text of the last message box is kept in said.
			using (DialogAnswerer answerer = new DialogAnswerer(form, f => { said = (string)DialogAnswerer.Field(f, "msgbox_text"); f.DialogResult = DialogResult.Yes; }))
			{
				string memoFile = OpenFresh(form);
				TreeNode root = form.treeView.Nodes[0];
				NewGroup(form, root, "A");
				NewGroup(form, root.Nodes[0], "C");
				NewGroup(form, root, "B");
				// The XPath shows that C was created inside A and not at the root.
				Assert.NotNull(Xml(form, "/*/group[@title='A']/group[@title='C']"));

				// 空、使えない文字、同じ名前は拒否される
				TreeNode b = root.Nodes[1];
				// Records how many dialogs have appeared so far.
				int seen = answerer.Seen.Count;
				Assert.False(RenameGroup(form, b, ""));
				Assert.False(RenameGroup(form, b, "x/y"));
				Assert.False(RenameGroup(form, b, "A"));
				Assert.Equal("グループ「B」の名前を変更できません。同じ名前のグループが既に存在します。", said);
				// Only two of the three refused names showed a message, and said holds the one for
				// the duplicate name.
				Assert.Equal(seen + 2, answerer.Seen.Count);
				// After all three refusals B still has its title in the XML.
				Assert.NotNull(Xml(form, "/*/group[@title='B']"));

				// 展開状態はファイルに残る
				root.Nodes[0].Collapse();
				DialogAnswerer.Handle(form, "toolStripMenuItemSave");
				DialogAnswerer.Handle(form, "toolStripMenuItemClose");
				Call(form, "Open", memoFile);
				// The root node is fetched again after each Open rather than reused.
				root = form.treeView.Nodes[0];
				Assert.False(root.Nodes[0].IsExpanded);
				root.Nodes[0].Expand();
				DialogAnswerer.Handle(form, "toolStripMenuItemSave");
				DialogAnswerer.Handle(form, "toolStripMenuItemClose");
				Call(form, "Open", memoFile);
				root = form.treeView.Nodes[0];
				Assert.True(root.Nodes[0].IsExpanded);

				// 削除は確認の後 (Yes)
				form.treeView.SelectedNode = root.Nodes[0];
				// With focus on the tree, Delete removes the group A together with its child C.
				form.treeView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemDelete");
				Assert.Null(Xml(form, "/*/group[@title='A']"));
				Assert.Single(root.Nodes);
				Assert.Equal("B", root.Nodes[0].Text);
				form.Close();
			}
		}

		[Fact]
		public void MemosAreCreatedRenamedEditedAndDeleted()
		{
			MainForm form = new MainForm();
			string said = null;
			using (new DialogAnswerer(form, f => { said = (string)DialogAnswerer.Field(f, "msgbox_text"); f.DialogResult = DialogResult.Yes; }))
			{
				string memoFile = OpenFresh(form);
				NewMemo(form, "M");
				XmlNode memo = Xml(form, "/*/memo[@title='M']");
				Assert.NotNull(memo);
				RichTextBox editor = (RichTextBox)DialogAnswerer.Field(form, "richTextBox");
				// Creating a memo opens it in the editor.
				Assert.True(editor.Visible);

				editor.Focus();
				editor.SelectedText = "hello memo";
				Application.DoEvents();
				// Typing into the editor enables Save.
				Assert.True(((ToolStripMenuItem)DialogAnswerer.Field(form, "toolStripMenuItemSave")).Enabled);
				DialogAnswerer.Handle(form, "toolStripMenuItemSave");
				// The memo node's text is its file name, relative to the folder of the .memon
				// file.
				string memoPath = Path.Combine(Path.GetDirectoryName(memoFile), memo.InnerText);
				Assert.Contains("hello memo", File.ReadAllText(memoPath));

				// 削除は確認の後 (Yes)
				form.listView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemDelete");
				Assert.Empty(form.listView.Items);
				Assert.Null(Xml(form, "/*/memo"));

				// 同じ名前への変更は拒否される
				NewMemo(form, "M");
				NewMemo(form, "N");
				// Renaming N to the existing title M must be cancelled, with the message checked
				// below.
				LabelEditEventArgs e = new LabelEditEventArgs(form.listView.SelectedItems[0].Index, "M");
				Call(form, "listView_AfterLabelEdit", form.listView, e);
				Assert.True(e.CancelEdit);
				Assert.Equal("メモ「N」の名前を変更できません。同じ名前のメモが既に存在します。", said);
				form.Close();
			}
		}

		[Fact]
		public void MemosAndGroupsAreCopiedCutPastedAndDragged()
		{
			MainForm form = new MainForm();
			using (new DialogAnswerer(form, f => f.DialogResult = DialogResult.Yes))
			{
				string memoFile = OpenFresh(form);
				TreeNode root = form.treeView.Nodes[0];
				NewGroup(form, root, "A");
				NewGroup(form, root, "B");
				form.treeView.SelectedNode = root.Nodes[0];
				NewMemo(form, "M");

				// 同じグループへのコピーは「 - コピー」の名前
				form.listView.Focus();
				// Copy and paste in the same group adds the " - コピー" suffix because M already
				// exists there.
				DialogAnswerer.Handle(form, "toolStripMenuItemCopy");
				DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
				Assert.NotNull(Xml(form, "/*/group[@title='A']/memo[@title='M - コピー']"));

				// すべて選択、切り取り、別のグループに貼り付けで移動
				DialogAnswerer.Handle(form, "toolStripMenuItemSelectAll");
				DialogAnswerer.Handle(form, "toolStripMenuItemCut");
				form.treeView.SelectedNode = root.Nodes[1];
				form.listView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
				Assert.Equal(2, Doc(form).SelectNodes("/*/group[@title='B']/memo").Count);
				Assert.Null(Xml(form, "/*/group[@title='A']/memo"));

				// リストのメモ M をグループ A へドラッグ
				foreach (ListViewItem i in form.listView.Items) i.Selected = i.Text == "M";
				// The DataObject wraps the ListViewItem itself, the same data ItemDrag produces.
				Drop(form, new DataObject(form.listView.SelectedItems[0]), root.Nodes[0]);
				Assert.NotNull(Xml(form, "/*/group[@title='A']/memo[@title='M']"));
				Assert.Null(Xml(form, "/*/group[@title='B']/memo[@title='M']"));

				// グループ A を同じ親へコピー
				form.treeView.SelectedNode = root.Nodes[0];
				form.treeView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemCopy");
				form.treeView.SelectedNode = root;
				// Pasting the group with the root selected adds a suffixed copy of A that holds
				// its own M.
				DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
				Assert.NotNull(Xml(form, "/*/group[@title='A - コピー']/memo[@title='M']"));

				// グループ B をグループ A へドラッグ
				TreeNode b = root.LastNode;
				// After that paste, B is the root's last child.
				Assert.Equal("B", b.Text);
				form.treeView.SelectedNode = b;
				Drop(form, new DataObject(b), root.FirstNode);
				Assert.NotNull(Xml(form, "/*/group[@title='A']/group[@title='B']"));
				// Moving B into A leaves two root groups, and B's old TreeNode is detached, so its
				// TreeView is null.
				Assert.Equal(2, root.Nodes.Count);
				Assert.Null(b.TreeView);

				// グループ A を、別の A を持つグループ C へ上書き貼り付け: 中のグループ B のメモは別のファイルになる
				NewGroup(form, root, "C");
				TreeNode c = form.treeView.SelectedNode;
				NewGroup(form, c, "A");
				form.treeView.SelectedNode = root.FirstNode;
				form.treeView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemCopy");
				form.treeView.SelectedNode = c;
				form.treeView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
				XmlNode pasted = Xml(form, "/*/group[@title='C']/group[@title='A']/group[@title='B']/memo");
				Assert.NotNull(pasted);
				// The memo inside the pasted B must get a different file name from the original's.
				Assert.NotEqual(Xml(form, "/*/group[@title='A']/group[@title='B']/memo").InnerText, pasted.InnerText);

				// 付箋のメモ M をグループ C へコピー: 貼り付けたメモは付箋でなく、保存したファイルはまた開ける
				form.treeView.SelectedNode = root.FirstNode;
				foreach (ListViewItem i in form.listView.Items) i.Selected = i.Text == "M";
				Application.DoEvents();
				((ToolStripButton)DialogAnswerer.Field(form, "toolStripButtonShowSticky")).Checked = false;
				((ToolStripButton)DialogAnswerer.Field(form, "toolStripEditButtonSticky")).Checked = true;
				// The button's Checked state is set first and the named edit handler is then
				// invoked, which turns M in A into a sticky.
				DialogAnswerer.Handle(form, "toolStripEditButtonSticky", "ToolStripEditHandler");
				form.listView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemCopy");
				form.treeView.SelectedNode = c;
				form.listView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
				DialogAnswerer.Handle(form, "toolStripMenuItemSave");
				// Saving and reopening checks the stored types: the pasted copy is "normal" and
				// the original is still "sticky".
				Call(form, "Open", memoFile);
				Assert.Equal("normal", Xml(form, "/*/group[@title='C']/memo[@title='M']/@type").Value);
				Assert.Equal("sticky", Xml(form, "/*/group[@title='A']/memo[@title='M']/@type").Value);
				// エディタで付箋にしたメモは開き直しても表示される。コピーを切り取り・削除しても元の付箋は残り、元の付箋を消せる
				StickyForm sticky = StickyManager.GetStickyManagerInstance().GetStickyFromCreated(Xml(form, "/*/group[@title='A']/memo[@title='M']/@created").Value, "M");
				Assert.True(sticky.Visible);
				root = form.treeView.Nodes[0];
				// Cuts the copied M from the root's last group and pastes it at the root. The
				// sticky survives both steps, and deleting that root-level copy still leaves it.
				form.treeView.SelectedNode = root.LastNode;
				foreach (ListViewItem i in form.listView.Items) i.Selected = i.Text == "M";
				form.listView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemCut");
				form.treeView.SelectedNode = root;
				form.listView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
				Assert.Contains(sticky, StickyManager.GetStickyList().ToArray());
				DialogAnswerer.Handle(form, "toolStripMenuItemDelete");
				Assert.Null(Xml(form, "/*/memo[@title='M']"));
				Assert.Contains(sticky, StickyManager.GetStickyList().ToArray());
				// 付箋のメモを持つグループ A のコピーでは、メモは付箋でなく、それを削除しても元の付箋は残る
				form.treeView.SelectedNode = root.FirstNode;
				form.treeView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemCopy");
				form.treeView.SelectedNode = root.Nodes[1];
				DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
				// Inside a pasted copy of A, the memo M is "normal" even though the original is a
				// sticky.
				Assert.Equal("normal", Xml(form, "/*/group[@title='A - コピー']/group[@title='A']/memo[@title='M']/@type").Value);
				form.treeView.SelectedNode = root.Nodes[1].LastNode;
				foreach (ListViewItem i in form.listView.Items) i.Selected = i.Text == "M";
				form.listView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemDelete");
				Assert.Null(Xml(form, "/*/group[@title='A - コピー']/group[@title='A']/memo"));
				Assert.Contains(sticky, StickyManager.GetStickyList().ToArray());
				// Back on the original M, unchecking the sticky button through the same handler
				// sets its type to "normal" and disposes the sticky.
				form.treeView.SelectedNode = root.FirstNode;
				foreach (ListViewItem i in form.listView.Items) i.Selected = i.Text == "M";
				Application.DoEvents();
				((ToolStripButton)DialogAnswerer.Field(form, "toolStripEditButtonSticky")).Checked = false;
				DialogAnswerer.Handle(form, "toolStripEditButtonSticky", "ToolStripEditHandler");
				Assert.Equal("normal", Xml(form, "/*/group[@title='A']/memo[@title='M']/@type").Value);
				Assert.True(sticky.IsDisposed);
				form.Close();
			}
		}

		[Fact]
		public void ListIsSortedAndMemosGetImportanceAndTags()
		{
			MainForm form = new MainForm();
			using (new DialogAnswerer(form, f =>
			{
				// The answerer types "work" into TagForm before pressing OK. Other dialogs only
				// get OK.
				if (f is TagForm) ((TextBox)DialogAnswerer.Field(f, "textBoxTags")).Text = "work";
				f.DialogResult = DialogResult.OK;
			}))
			{
				OpenFresh(form);
				NewMemo(form, "a");
				NewMemo(form, "b");
				XmlNode rootGroup = Doc(form).DocumentElement;

				// 名前の列は初め昇順: クリックで降順、もう一度で昇順
				Call(form, "listView_ColumnClick", form.listView, new ColumnClickEventArgs(0));
				Assert.Equal("b", form.listView.Items[0].Text);
				Assert.Equal(Constant.ICON_INDEX_DECENDING, form.listView.Columns[0].ImageIndex);
				Assert.Equal("descending", rootGroup.Attributes["sort"].Value);
				Assert.Equal("0", rootGroup.Attributes["sortedColumn"].Value);
				Call(form, "listView_ColumnClick", form.listView, new ColumnClickEventArgs(0));
				Assert.Equal("a", form.listView.Items[0].Text);
				Assert.Equal("ascending", rootGroup.Attributes["sort"].Value);

				foreach (ListViewItem i in form.listView.Items) i.Selected = i.Text == "a";
				Application.DoEvents();
				// Importance 3 is stored and shown as "★★★", and the list item turns red.
				DialogAnswerer.Handle(form, "toolStripMenuItemImportance3");
				Assert.Equal("★★★", Xml(form, "/*/memo[@title='a']").Attributes["importance"].Value);
				Assert.Equal("★★★", form.listView.Items[GetIndex(form, "a")].SubItems[3].Text);
				Assert.Equal(Color.Red, form.listView.Items[GetIndex(form, "a")].ForeColor);

				DialogAnswerer.Handle(form, "toolStripMenuItemTag");
				// The tag is stored on the memo's tag attribute and shown in list column 4.
				Assert.Equal("work", Xml(form, "/*/memo[@title='a']").Attributes["tag"].Value);
				Assert.Equal("work", form.listView.Items[GetIndex(form, "a")].SubItems[4].Text);
				form.Close();
			}
		}
	}
}
