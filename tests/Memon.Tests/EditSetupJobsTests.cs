using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	/// <summary>
	/// 書式の編集、設定、アイコン、ヘルプ、タスクトレイの仕事を MainForm のハンドラから動かすテスト
	/// </summary>
	public class EditSetupJobsTests
	{
		private static T F<T>(object form, string name)
		{
			return (T)DialogAnswerer.Field(form, name);
		}

		private static void Handle(MainForm form, string handler, string item)
		{
			DialogAnswerer.Call(form, handler, DialogAnswerer.Field(form, item), EventArgs.Empty);
			Application.DoEvents();
		}

		/// <summary>
		/// 一時フォルダに新しいメモファイルを作り、メモを一つ作って開いた MainForm を返します (メモ箱のパスは box)。
		/// </summary>
		private static MainForm OpenFreshMemo(out string box)
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			MainForm form = new MainForm();
			using (new DialogAnswerer(form, f =>
			{
				if (f is MemoBoxForm)
				{
					((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxName")).Text = "box";
					((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxPath")).Text = folder;
					f.DialogResult = DialogResult.OK;
				}
				else f.Close();
			}))
			{
				form.Show();
				Application.DoEvents();
				Handle(form, "ToolStripHandler", "toolStripMenuItemCreateNewMemoFile");
			}
			Handle(form, "ToolStripHandler", "toolStripMenuItemCreateNewMemo");
			form.listView.LabelEdit = false;
			box = Path.Combine(folder, "box");
			return form;
		}

		[Fact]
		public void ToolBarFormattingIsSavedAndSurvivesSelectionAndReopening()
		{
			string box;
			MainForm form = OpenFreshMemo(out box);
			RichTextEx editor = F<RichTextEx>(form, "richTextBox");
			ToolStripComboBox fontName = F<ToolStripComboBox>(form, "toolStripEditComboBoxFontName");
			string serif = FontFamily.GenericSerif.Name;
			editor.Text = "alpha beta gamma";

			editor.Select(0, 5);
			F<ToolStripButton>(form, "toolStripEditButtonBold").Checked = true;
			Handle(form, "ToolStripEditHandler", "toolStripEditButtonBold");
			using (new DialogAnswerer(form, f => { F<ColorDialog>(form, "colorDialog").Color = Color.Red; f.DialogResult = DialogResult.OK; }))
			{
				Handle(form, "ToolStripEditHandler", "toolStripEditButtonFontColor");
			}
			editor.Select(6, 4);
			fontName.Text = serif;
			F<ToolStripComboBox>(form, "toolStripEditComboBoxFontSize").Text = "20";
			Application.DoEvents();

			// 書式の混ざった範囲を選ぶとフォント名の欄は空になり、カーソルを動かすと欄が戻る。どちらも書式を変えない
			editor.Select(0, 10);
			DialogAnswerer.Call(form, "richTextBox_SelectionChanged", editor, EventArgs.Empty);
			Assert.Equal("", fontName.Text);
			string rtf = editor.Rtf;
			editor.Select(8, 0);
			DialogAnswerer.Call(form, "richTextBox_SelectionChanged", editor, EventArgs.Empty);
			Assert.Equal(serif, fontName.Text);
			Assert.Equal(rtf, editor.Rtf);

			Handle(form, "ToolStripHandler", "toolStripMenuItemSave");
			string memoFile = Path.Combine(box, "box.memon");
			form.Close();

			// 別の起動で開き直しても書式が残る
			MainForm again = new MainForm();
			using (new DialogAnswerer(again))
			{
				again.Show();
				Application.DoEvents();
			}
			DialogAnswerer.Call(again, "Open", memoFile);
			Application.DoEvents();
			editor = F<RichTextEx>(again, "richTextBox");
			Assert.Equal("alpha beta gamma", editor.Text.TrimEnd());
			editor.Select(0, 5);
			Assert.True(editor.SelectionFont.Bold);
			Assert.Equal(Color.Red.ToArgb(), editor.SelectionColor.ToArgb());
			editor.Select(6, 4);
			Assert.Equal(new Font(serif, 20), new Font(editor.SelectionFont.Name, editor.SelectionFont.Size));
			again.Close();
		}

		[Fact]
		public void SetupColourReachesViewsSettingsFileAndNextStart()
		{
			string box;
			MainForm form = OpenFreshMemo(out box);
			Color back = Color.FromArgb(255, 250, 240, 200);
			string memoCount = null;
			using (new DialogAnswerer(form, f =>
			{
				SetUpForm setUp = (SetUpForm)f;
				memoCount = ((Label)DialogAnswerer.Field(setUp, "labelMemoCount")).Text;
				((ComboBox)DialogAnswerer.Field(setUp, "comboBoxView")).SelectedItem = "ツリービュー";
				using (new DialogAnswerer(setUp, c => { ((ColorDialog)DialogAnswerer.Field(setUp, "colorDialog")).Color = back; c.DialogResult = DialogResult.OK; }))
				{
					DialogAnswerer.Call(setUp, "buttonBackColor_Click", setUp, EventArgs.Empty);
				}
				((Button)DialogAnswerer.Field(setUp, "buttonOK")).PerformClick();
			}))
			{
				Handle(form, "ToolStripHandler", "toolStripMenuItemSetup");
			}
			Assert.Equal("1", memoCount);
			Assert.Equal(back.ToArgb(), form.treeView.BackColor.ToArgb());
			// 文字色の既定値は不透明の黒 (透明の黒では Mono で文字が見えなくなる)
			Assert.Equal(Color.Black.ToArgb(), form.treeView.ForeColor.ToArgb());
			Assert.Equal(Convert.ToString(back.ToArgb()), new Config().GetValue(Constant.SETUP_TREEVIEW_BACKCOLOR));
			form.Close();

			// 次の起動でも設定が使われる
			MainForm again = new MainForm();
			using (new DialogAnswerer(again))
			{
				again.Show();
				Application.DoEvents();
			}
			Assert.Equal(back.ToArgb(), again.treeView.BackColor.ToArgb());
			Assert.Equal(Color.Black.ToArgb(), again.listView.ForeColor.ToArgb());
			again.Close();
		}
	}
}
