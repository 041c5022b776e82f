using System;
using System.IO;
using System.Linq;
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
			answerer = new DialogAnswerer(form, f => (answer ?? (g => g.Close()))(f));
			form.Show();
			Application.DoEvents();
			answer = f =>
			{
				((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxName")).Text = "box";
				((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxPath")).Text = folder;
				f.DialogResult = DialogResult.OK;
			};
			Handle("toolStripMenuItemCreateNewMemoFile");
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

		private void Handle(string item)
		{
			DialogAnswerer.Call(form, "ToolStripHandler", DialogAnswerer.Field(form, item), EventArgs.Empty);
			Application.DoEvents();
		}

		private void NewMemo()
		{
			Handle("toolStripMenuItemCreateNewMemo");
			form.listView.LabelEdit = false;
		}

		private static void Click(Form f, string button)
		{
			((Button)DialogAnswerer.Field(f, button)).PerformClick();
		}

		// 検索フォームに文字列と条件を入れて上検索／下検索を押し、選ばれた範囲を返す
		private Tuple<int, int> Find(string text, bool lower, bool matchCase = false, bool word = false, bool regex = false)
		{
			answer = f =>
			{
				if (f is SearchForm s)
				{
					s.checkBoxUseRegularExpression.Checked = regex;
					s.checkBoxDistinguishBigAndSmallString.Checked = matchCase;
					s.checkBoxSearchPerWord.Checked = word;
					s.comboBoxSearchString.Text = text;
					DialogAnswerer.Call(s.comboBoxSearchString, "OnTextUpdate", EventArgs.Empty);
					Click(s, lower ? "buttonSearchLower" : "buttonSearchUpper");
				}
				else f.Close();
			};
			Handle("toolStripMenuItemSearch");
			answer = null;
			return Tuple.Create(Editor.SelectionStart, Editor.SelectionLength);
		}

		[Fact]
		public void FindMovesSelectionToEachHit()
		{
			Editor.Text = "apple Apple pineapple apple.";
			Editor.Select(0, 0);
			Assert.Equal(Tuple.Create(0, 5), Find("apple", true));
			Assert.Equal(Tuple.Create(6, 5), Find("apple", true));
			Assert.Equal(Tuple.Create(16, 5), Find("apple", true));
			Assert.Equal(Tuple.Create(22, 5), Find("apple", true));
			Assert.Equal(Tuple.Create(16, 5), Find("apple", false));
			Editor.Select(0, 0);
			Assert.Equal(Tuple.Create(6, 4), Find("Appl", true, matchCase: true));
			Editor.Select(0, 0);
			Assert.Equal(Tuple.Create(0, 5), Find("apple", true, word: true));
			Assert.Equal(Tuple.Create(6, 5), Find("apple", true, word: true));
			Assert.Equal(Tuple.Create(12, 9), Find(@"\w+le", true, regex: true));
			Assert.Equal(Tuple.Create(6, 5), Find(@"\w+le", false, regex: true));
			Editor.Select(22, 5);
			answerer.Seen.Clear();
			Find("apple", true);
			Assert.Contains("検索終了", string.Join("|", answerer.Seen));
		}
	}
}
