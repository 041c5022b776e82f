/*
 * Exercises sticky notes: a MainForm opened on a hand-built memo box, StickyForm windows shown for
 * its memos, and the StickyManager instance that tracks them. OpenMemoBox recreates a fixed temp
 * folder with two RTF memo files whose XML entries share one created time. It sets the form's
 * document and its private box path through reflection, and clears leftover stickies with
 * RemoveAllSticky. Call invokes a parameterless MainForm method by name. ShowSticky makes a memo
 * current, shows its sticky and finds it by created time and title. The tests follow edits between
 * sticky, memo file and main editor, and the memo's type as stickies close, hide or are removed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class StickyTests
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		// メモ箱（一時フォルダ）に a.memo / b.memo を作り、メモ A を開いた状態の MainForm を返す
		static MainForm OpenMemoBox()
		{
			// The folder name is fixed, so it is deleted and recreated to drop files from an
			// earlier run.
			string box = Path.Combine(Path.GetTempPath(), "memon-sticky-tests");
			if (Directory.Exists(box)) Directory.Delete(box, true);
			Directory.CreateDirectory(box);
			// "Hello " is plain and "bold" is bold, at \fs22, which is 11 points because RTF font
			// sizes are in half-points. These are the values checked at 526–528.
			File.WriteAllText(Path.Combine(box, "a.memo"), @"{\rtf1\ansi{\fonttbl{\f0\fnil DejaVu Serif;}}\f0\fs22 Hello \b bold\b0}");
			File.WriteAllText(Path.Combine(box, "b.memo"), @"{\rtf1\ansi Other}");

			MainForm form = new MainForm();
			form.doc = new XmlDocument();
			form.doc.LoadXml("<Memon version=\"4.0\">" +
				"<memo title=\"A\" icon=\"1\" created=\"2020/01/01 0:00:00\" updated=\"2020/01/01 0:00:00\">a.memo</memo>" +
				"<memo title=\"B\" icon=\"1\" created=\"2020/01/01 0:00:00\" updated=\"2020/01/01 0:00:00\">b.memo</memo>" +
				"</Memon>");
			typeof(MainForm).GetField("memoBoxPath", Any).SetValue(form, box);
			form.treeView.Nodes.Add(new TreeNode("[ test ]"));
			form.treeView.SelectedNode = form.treeView.Nodes[0];
			form.currentMemoNode = form.doc.DocumentElement.ChildNodes[0];
			StickyManager.GetStickyManagerInstance().RemoveAllSticky();
			return form;
		}

		static void Call(MainForm form, string method)
		{
			// Type.EmptyTypes picks the overload with no parameters.
			typeof(MainForm).GetMethod(method, Any, null, Type.EmptyTypes, null).Invoke(form, null);
		}

		static StickyForm ShowSticky(MainForm form, XmlNode memo)
		{
			form.currentMemoNode = memo;
			Call(form, "ShowSticky");
			// DoEvents lets the newly shown sticky handle its pending messages before the manager
			// is asked for it.
			Application.DoEvents();
			return StickyManager.GetStickyManagerInstance().GetStickyFromCreated(
				memo.Attributes["created"].Value, memo.Attributes["title"].Value);
		}

		[Fact]
		public void StickyShowsMemoAndEditReachesMemoBox()
		{
			MainForm form = OpenMemoBox();
			XmlNode memo = form.currentMemoNode;
			StickyForm sticky = ShowSticky(form, memo);
			// The sticky's first control is used as its text editor.
			RichTextBox box = (RichTextBox)sticky.Controls[0];

			Assert.Equal("sticky", memo.Attributes["type"].Value);
			Assert.Equal("A", sticky.Text);
			Assert.Equal("Hello bold", box.Text.Trim());
			// Showing the sticky writes its screen position into the memo's x attribute.
			Assert.Equal(sticky.Location.X.ToString(), memo.Attributes["x"].Value);

			// Cleared first, so the check at 520 proves the edit and paste set the flag.
			form.isUpdatedXmlNode = false;
			box.SelectionStart = box.TextLength;
			box.SelectedText = " world";
			// Ctrl+V で他のプログラムの文字列を貼る (Mono は文字列も RTF として渡す)
			DataObject outside = new DataObject(DataFormats.UnicodeText, " 東京");
			outside.SetData(DataFormats.Rtf, " 東京");
			Clipboard.SetDataObject(outside);
			// OnKeyDown with Ctrl+V is invoked directly, as if the keys had been pressed in the
			// sticky's box.
			typeof(Control).GetMethod("OnKeyDown", Any).Invoke(box, new object[] { new KeyEventArgs(Keys.Control | Keys.V) });

			Assert.True(form.isUpdatedXmlNode);
			RichTextBox saved = new RichTextBox();
			// Reading the file back shows that both the typed text and the pasted clipboard text
			// reached a.memo.
			saved.Rtf = form.LoadMemoFileInBox("a.memo");
			Assert.Equal("Hello bold world 東京", saved.Text.Trim());
			// 付箋はメモの書式のまま表示し、書き戻す
			saved.Select(6, 4);
			Assert.True(saved.SelectionFont.Bold);
			Assert.Equal("DejaVu Serif", saved.SelectionFont.Name);
			Assert.Equal(11, saved.SelectionFont.Size);

			// 付箋から離れると、メインフォームで開いている同じメモも開き直す
			typeof(StickyForm).GetMethod("StickyForm_Deactivate", Any).Invoke(sticky, new object[] { sticky, EventArgs.Empty });
			RichTextBox main = (RichTextBox)typeof(MainForm).GetField("richTextBox", Any).GetValue(form);
			Assert.Equal("Hello bold world 東京", main.Text.Trim());

			// メインフォームで保存した内容は、付箋の更新で付箋に反映される
			form.SaveMemoFileInBox("a.memo", @"{\rtf1\ansi Changed}");
			// UpdateStickyForm reloads the sticky from the file that SaveMemoFileInBox just wrote.
			sticky.UpdateStickyForm();
			Assert.Equal("Changed", box.Text.Trim());
			StickyManager.GetStickyManagerInstance().RemoveAllSticky();
		}

		[Fact]
		public void ClosingOrHidingStickyTurnsMemoBackToNormal()
		{
			MainForm form = OpenMemoBox();
			XmlNode a = form.doc.DocumentElement.ChildNodes[0];
			XmlNode b = form.doc.DocumentElement.ChildNodes[1];

			StickyForm stickyA = ShowSticky(form, a);
			form.isUpdatedXmlNode = false;
			// Closing the sticky sets the memo back to "normal" and marks the XML as changed.
			stickyA.Close();
			Assert.Equal("normal", a.Attributes["type"].Value);
			Assert.True(form.isUpdatedXmlNode);

			StickyForm stickyB = ShowSticky(form, b);
			// HideSticky acts on the current memo, which ShowSticky set to b.
			Call(form, "HideSticky");
			Assert.Equal("normal", b.Attributes["type"].Value);
			Assert.True(stickyB.IsDisposed);
			Assert.Empty(StickyManager.GetStickyList());
		}

		[Fact]
		public void RemoveByCreatedDateFindsTheRightSticky()
		{
			MainForm form = OpenMemoBox();
			XmlNode a = form.doc.DocumentElement.ChildNodes[0];
			XmlNode b = form.doc.DocumentElement.ChildNodes[1];
			StickyForm stickyA = ShowSticky(form, a);
			StickyForm stickyB = ShowSticky(form, b);
			StickyManager manager = StickyManager.GetStickyManagerInstance();

			// 貼り付けたメモは作成日時が同じなので、タイトルでも区別する
			Assert.Same(stickyB, manager.GetStickyFromCreated("2020/01/01 0:00:00", "B"));
			Assert.Null(manager.GetStickyFromCreated("2021/01/01 0:00:00", "B"));
			manager.RemoveSticky(manager.GetStickyFromCreated("2020/01/01 0:00:00", "B"));

			Assert.True(stickyB.IsDisposed);
			// RemoveSticky disposes the form but leaves the memo's type as "sticky", unlike Close
			// and HideSticky in the previous test.
			Assert.Equal("sticky", b.Attributes["type"].Value);
			// Only stickyA is left in the list.
			Assert.Equal(new object[] { stickyA }, StickyManager.GetStickyList().ToArray());
			manager.RemoveAllSticky();
			Assert.True(stickyA.IsDisposed);
		}
	}
}
