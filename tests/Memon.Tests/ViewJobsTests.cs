/*
 * Each test gets a new MainForm with a memo file in its own temporary folder and one new memo
 * open, then drives menu handlers through DialogAnswerer. The answer field decides how each dialog
 * that opens is handled; while it is null, every dialog is closed. Helpers read back the editor
 * selection, the listed memo names, panel visibility and the current memo title. Each handler that
 * opens dialogs is preceded by setting answer and followed by resetting it, so a later dialog is
 * not answered with stale input.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	/// <summary>
	/// 検索、Web 検索とリンク、インポート／エクスポート、ズーム、表示と前後移動を、MainForm のハンドラから動かす
	/// </summary>
	public class ViewJobsTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		private readonly MainForm form = new MainForm();
		private readonly DialogAnswerer answerer;
		private Action<Form> answer;

		// 一時フォルダに新しいメモファイルを作り、メモを 1 つ開く
		public ViewJobsTests()
		{
			Directory.CreateDirectory(folder);
			// The lambda reads answer at call time, so reassigning the field changes how later
			// dialogs are answered.
			answerer = new DialogAnswerer(form, f => (answer ?? (g => g.Close()))(f));
			form.Show();
			Application.DoEvents();
			// The create-new-memo-file dialog gets the name box and the temporary folder, then
			// closes with OK.
			answer = f =>
			{
				((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxName")).Text = "box";
				((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxPath")).Text = folder;
				f.DialogResult = DialogResult.OK;
			};
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemoFile");
			answer = null;
			NewMemo();
		}

		public void Dispose()
		{
			form.Close();
			answerer.Dispose();
		}

		private RichTextBox Editor
		{
			get { return (RichTextBox)DialogAnswerer.Field(form, "richTextBox"); }
		}

		// 新しいメモを作り、名前の編集を終える（Mono では、名前の編集中のリストから最初の Focus が戻される）
		private void NewMemo()
		{
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
			form.listView.LabelEdit = false;
			form.treeView.Focus();
		}

		private string[] ListedMemos()
		{
			// Sorted by name so that assertions do not depend on list order.
			return form.listView.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();
		}

		private bool Shown(string control)
		{
			return ((Control)DialogAnswerer.Field(form, control)).Visible;
		}

		private string Current()
		{
			return form.currentMemoNode.Attributes[Constant.TITLE].Value;
		}

		private static void Click(Form f, string button)
		{
			((Button)DialogAnswerer.Field(f, button)).PerformClick();
		}

		// 検索フォームに文字列と条件を入れて上検索／下検索を押し、選ばれた範囲を返す
		private Tuple<int, int> Find(string text, bool lower, bool matchCase = false, bool word = false, bool regex = false)
		{
			// Only the search form is filled in; any other form, such as a message box, is closed.
			answer = f =>
			{
				if (f is SearchForm s)
				{
					s.checkBoxUseRegularExpression.Checked = regex;
					s.checkBoxDistinguishBigAndSmallString.Checked = matchCase;
					s.checkBoxSearchPerWord.Checked = word;
					// Mono の TextUpdate が起きない変え方 (BackSpace、Delete、貼り付け) で入れる
					s.comboBoxSearchString.Text = text;
					Click(s, lower ? "buttonSearchLower" : "buttonSearchUpper");
				}
				else f.Close();
			};
			DialogAnswerer.Handle(form, "toolStripMenuItemSearch");
			answer = null;
			return Tuple.Create(Editor.SelectionStart, Editor.SelectionLength);
		}

		[Fact]
		public void FindMovesSelectionToEachHit()
		{
			// The hits are apple at 0, Apple at 6, the apple inside pineapple at 16 and apple at
			// 22; case is ignored unless matchCase is set.
			Editor.Text = "apple Apple pineapple apple.";
			Editor.Select(0, 0);
			Assert.Equal(Tuple.Create(0, 5), Find("apple", true));
			Assert.Equal(Tuple.Create(6, 5), Find("apple", true));
			Assert.Equal(Tuple.Create(16, 5), Find("apple", true));
			Assert.Equal(Tuple.Create(22, 5), Find("apple", true));
			// Searching up from the selection at 22 returns the previous hit at 16.
			Assert.Equal(Tuple.Create(16, 5), Find("apple", false));
			Editor.Select(0, 0);
			Assert.Equal(Tuple.Create(6, 4), Find("Appl", true, matchCase: true));
			Editor.Select(0, 0);
			Assert.Equal(Tuple.Create(0, 5), Find("apple", true, word: true));
			Assert.Equal(Tuple.Create(6, 5), Find("apple", true, word: true));
			// The greedy \w+le matches all of pineapple (12, length 9); searching up from there
			// finds Apple at 6.
			Assert.Equal(Tuple.Create(12, 9), Find(@"\w+le", true, regex: true));
			Assert.Equal(Tuple.Create(6, 5), Find(@"\w+le", false, regex: true));
			// From the last hit, a downward search finds nothing, and a dialog containing 検索終了 is
			// seen.
			Editor.Select(22, 5);
			answerer.Seen.Clear();
			Find("apple", true);
			Assert.Contains("検索終了", string.Join("|", answerer.Seen));
			// 空の検索文字列では検索しない (前の検索文字列を使わない)
			Editor.Select(3, 0);
			Assert.Equal(Tuple.Create(3, 0), Find("", true));
			// 単語単位: 語の中の一致を飛ばして、検索方向の次の一致へ進む
			Editor.Text = "The concatenate cat sat; CAT and Cat.";
			Editor.Select(0, 0);
			// concatenate spans 4 to 14 with cat at 7, so the first whole-word cat is at 16 and
			// the next, CAT, is at 25.
			Assert.Equal(Tuple.Create(16, 3), Find("cat", true, word: true));
			Assert.Equal(Tuple.Create(25, 3), Find("cat", true, word: true));
			Editor.Text = "cat concatenate";
			Editor.Select(15, 0);
			// Searching up from the end at 15 skips the cat at 7 inside concatenate and lands on
			// 0.
			Assert.Equal(Tuple.Create(0, 3), Find("cat", false, word: true));
			// 正しくない正規表現は入力エラーを示し、選択を変えない
			answerer.Seen.Clear();
			// The unbalanced (cat leaves the selection (0, 3) from the previous search.
			Assert.Equal(Tuple.Create(0, 3), Find("(cat", true, regex: true));
			Assert.Contains(Constant.CAPTION_ERROR_INPUT_DATA, string.Join("|", answerer.Seen));
		}

		[Fact]
		public void ImportFolderAndFileThenExportGroup()
		{
			string src = Path.Combine(folder, "folder");
			Directory.CreateDirectory(src);
			File.WriteAllText(Path.Combine(src, "a.txt"), "アルファ");
			// a.txt is written in UTF-8 and b.txt in Shift_JIS, so both encodings go through
			// import and export.
			File.WriteAllBytes(Path.Combine(src, "b.txt"), Encoding.GetEncoding("shift_jis").GetBytes("ベータ"));
			FolderBrowserDialog browser = (FolderBrowserDialog)DialogAnswerer.Field(form, "folderBrowserDialog");
			((OpenFileDialog)DialogAnswerer.Field(form, "importFileDialog")).InitialDirectory = src;
			bool importFolder = true;
			// Answers the import-choice form with folder or single-file mode. It types a.txt into
			// the file dialog's empty name box and presses Open, and it confirms the folder
			// browser.
			answer = f =>
			{
				if (f is ImportFileForm)
				{
					((RadioButton)DialogAnswerer.Field(f, "radioButtonImportFolder")).Checked = importFolder;
					Click(f, "buttonOK");
				}
				else if (f.Text == "テキストファイルを選択")
				{
					f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = "a.txt";
					f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
				}
				else if (f.Text == "Browse For Folder") f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
				else f.Close();
			};
			Editor.Text = "open memo";
			browser.SelectedPath = src;
			form.treeView.Focus();
			// The first run imports the folder src; the second imports the single file a.txt.
			DialogAnswerer.Handle(form, "toolStripMenuItemImportText");
			importFolder = false;
			DialogAnswerer.Handle(form, "toolStripMenuItemImportText");
			// The single file is added next to the open memo as a, while the folder becomes a
			// separate group.
			Assert.Equal(new[] { "a", Constant.NEW_MEMO + "1" }, ListedMemos());
			form.listView.Items.Cast<ListViewItem>().First(i => i.Text == Constant.NEW_MEMO + "1").Selected = true;
			Application.DoEvents();
			// The text typed before the imports is still in the open memo; trailing whitespace is
			// ignored.
			Assert.Equal("open memo", Editor.Text.TrimEnd());
			form.listView.Items.Cast<ListViewItem>().First(i => i.Text == "a").Selected = true;
			Application.DoEvents();
			Assert.Equal("アルファ", Editor.Text);

			// The imported folder is the first child of the first root node and holds a and b.
			TreeNode group = form.treeView.Nodes[0].Nodes[0];
			Assert.Equal("folder", group.Text);
			form.treeView.SelectedNode = group;
			Application.DoEvents();
			Assert.Equal(new[] { "a", "b" }, ListedMemos());
			string dest = Path.Combine(folder, "out");
			Directory.CreateDirectory(dest);
			browser.SelectedPath = dest;
			form.treeView.Focus();
			DialogAnswerer.Handle(form, "toolStripMenuItemExportText");
			// Export writes the group as a folder under dest, and b.txt reads back correctly as
			// Shift_JIS.
			Assert.Equal("ベータ", File.ReadAllText(Path.Combine(dest, "folder", "b.txt"), Encoding.GetEncoding("shift_jis")));
		}

		[Fact]
		public void ZoomInOutBoxAndSetupForm()
		{
			ToolStripComboBox box = (ToolStripComboBox)DialogAnswerer.Field(form, "toolStripComboBoxZoomSetup");
			// 他のテストが設定ファイルに残した倍率から始めない
			box.SelectedItem = "100%";
			// Zoom steps by ten percentage points: 100% goes to 110%, then two steps out give 90%.
			// Factors are compared to three decimals.
			DialogAnswerer.Handle(form, "toolStripMenuItemZoomIn");
			Assert.Equal(1.1f, Editor.ZoomFactor, 3);
			Assert.Equal("110%", box.Text);
			DialogAnswerer.Handle(form, "toolStripMenuItemZoomOut");
			DialogAnswerer.Handle(form, "toolStripMenuItemZoomOut");
			Assert.Equal(0.9f, Editor.ZoomFactor, 3);
			Assert.Equal("90%", box.Text);

			box.SelectedItem = "200%";
			Assert.Equal(2f, Editor.ZoomFactor, 3);

			answer = f =>
			{
				if (f is ZoomSetUpForm)
				{
					((ComboBox)DialogAnswerer.Field(f, "comboBoxZoom")).Text = "75%";
					Click(f, "buttonOK");
				}
				else f.Close();
			};
			DialogAnswerer.Handle(form, "toolStripMenuItemZoomSetup");
			Assert.Equal(0.75f, Editor.ZoomFactor, 3);
			Assert.Equal("75%", box.Text);

			// 600% is outside the 10 to 500 range, so Enter shows one message and leaves both the
			// factor and the box at 75%.
			box.Text = "600%";
			answerer.Seen.Clear();
			string said = null;
			answer = f => { said = (string)DialogAnswerer.Field(f, "msgbox_text"); f.Close(); };
			DialogAnswerer.Call(form, "toolStripComboBoxZoomSetup_KeyDown", box, new KeyEventArgs(Keys.Enter));
			Assert.Single(answerer.Seen);
			Assert.Equal("倍率には 10 から 500 までの数値を入力してください。", said);
			Assert.Equal(0.75f, Editor.ZoomFactor, 3);
			Assert.Equal("75%", box.Text);
		}

		[Fact]
		public void WebSearchAndLinkReachTheBrowser()
		{
			string stub = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(stub, "stubs", "browser"))) stub = Path.GetDirectoryName(stub.TrimEnd('/'));
			string log = Path.Combine(folder, "browser.log");
			// The stub browser folder goes first on PATH so that launching a URL reaches it. The
			// assertions expect it to write each URL to the file named by MEMON_BROWSER_LOG.
			Environment.SetEnvironmentVariable("PATH", Path.Combine(stub, "stubs", "browser") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
			Environment.SetEnvironmentVariable("MEMON_BROWSER_LOG", log);

			Editor.Text = "apple pie";
			Editor.SelectAll();
			DialogAnswerer.Handle(form, "toolStripMenuItemGoogleSearch");
			// Only the part of the link text after # is expected to reach the browser.
			DialogAnswerer.Call(Editor, "OnLinkClicked", new LinkClickedEventArgs("例#http://example.com/a?b=1"));
			// Polls up to 50 times, 100 ms apart, for two logged lines; sorting makes the check
			// independent of which launch logs first.
			for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) Thread.Sleep(100);
			// The space in the selected text is sent as %20 in both q and oq.
			Assert.Equal(new[] { "http://example.com/a?b=1", "https://www.google.com/search?q=apple%20pie&oq=apple%20pie" }, File.ReadAllLines(log).OrderBy(l => l));
		}

		[Fact]
		public void ViewTogglesAndBackForwardHistory()
		{
			DialogAnswerer.Handle(form, "toolStripMenuItemShowTree");
			Assert.False(Shown("panelTreeView"));
			Assert.False(((ToolStripMenuItem)DialogAnswerer.Field(form, "toolStripMenuItemShowTree")).Checked);
			DialogAnswerer.Handle(form, "toolStripMenuItemShowMaxEditor");
			Assert.False(Shown("panelListView"));
			Assert.True(Shown("panelRichText"));
			// Leaving the maximised editor brings back both the tree and the list panels, even
			// though the tree was hidden first.
			DialogAnswerer.Handle(form, "toolStripMenuItemShowMaxEditor");
			Assert.True(Shown("panelTreeView") && Shown("panelListView"));
			DialogAnswerer.Handle(form, "toolStripMenuItemShowToolBar");
			Assert.False(Shown("toolStrip"));
			DialogAnswerer.Handle(form, "toolStripMenuItemShowToolBar");
			Assert.True(Shown("toolStrip"));

			// The constructor's memo and these two make three memos, so history holds NEW_MEMO 1
			// to 3.
			NewMemo();
			NewMemo();
			DialogAnswerer.Handle(form, "toolStripMenuItemBack");
			Assert.Equal(Constant.NEW_MEMO + "2", Current());
			DialogAnswerer.Handle(form, "toolStripMenuItemBack");
			Assert.Equal(Constant.NEW_MEMO + "1", Current());
			Assert.False(((ToolStripItem)DialogAnswerer.Field(form, "toolStripSplitButtonBack")).Enabled);
			// toolStripMenuItemForwardDummy2 jumps from the first memo straight to the third.
			DialogAnswerer.Handle(form, "toolStripMenuItemForwardDummy2");
			Assert.Equal(Constant.NEW_MEMO + "3", Current());
		}
	}
}
