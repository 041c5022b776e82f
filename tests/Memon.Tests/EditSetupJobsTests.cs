/*
 * Drives MainForm's edit, setup, icon, help and tray handlers the way a user would, but without
 * real input. It reads private controls by field name through DialogAnswerer and answers each
 * modal dialog with a callback. Most tests start from OpenFreshMemo, which makes a memo box in a
 * new temp folder and opens one new memo. They then call handlers, save, and check the result in
 * the live form, in a reopened file or in a second MainForm. Application.DoEvents is called
 * wherever selection, show or combo events must run before the next check. Key and
 * OpenInFileDialog use reflection into Windows Forms to stand in for typing and for confirming a
 * file dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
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
		/// <summary>
		/// Shorthand that casts DialogAnswerer.Field's result to T, so a wrong T fails with an
		/// InvalidCastException at the call site.
		/// </summary>
		private static T F<T>(object form, string name)
		{
			return (T)DialogAnswerer.Field(form, name);
		}

		/// <summary>
		/// Mono のファイル選択ダイアログに path を入れて開くを押します (押すのはダイアログのメッセージループから)。
		/// </summary>
		private static void OpenInFileDialog(Form dialogForm, FileDialog dialog, string path)
		{
			// fileNameComboBox and openSaveButton are private members of Mono's FileDialog; if
			// they are absent, GetField returns null and the cast line throws.
			const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
			Button open = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog);
			// BeginInvoke queues the click so it runs after the answering callback returns, inside
			// the dialog's own message loop.
			dialogForm.BeginInvoke((Action)(() => open.PerformClick()));
		}

		/// <summary>
		/// リストで名前が name のメモだけを選びます (メモが開く)。
		/// </summary>
		private static void SelectMemo(MainForm form, string name)
		{
			// Every item is assigned, so earlier selections are cleared; a name that matches
			// nothing leaves the list empty-selected. DoEvents lets the selection handlers load
			// the memo into the editor.
			foreach (ListViewItem item in form.listView.Items) item.Selected = item.Text == name;
			Application.DoEvents();
		}

		/// <summary>
		/// キーを押した時のメッセージ (WM_KEYDOWN 0x100、WM_CHAR 0x102) をコントロールに送ります。
		/// </summary>
		internal static void Key(Control control, int message, int key)
		{
			// Invoking the protected WndProc delivers the message synchronously, with the key code
			// as wParam and a zero lParam; reading control.Handle creates the handle if it does
			// not exist yet.
			typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)key, IntPtr.Zero) });
		}

		/// <summary>
		/// 一時フォルダに新しいメモファイルを作り、メモを一つ作って開いた MainForm を返します (メモ箱のパスは box)。
		/// </summary>
		private static MainForm OpenFreshMemo(out string box)
		{
			// A GUID-named folder keeps runs and tests from sharing memo boxes.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			MainForm form = new MainForm();
			// The MemoBoxForm is answered with the name "box" in the new folder; any other dialog
			// that appears is simply closed.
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
				// Creating the memo file shows the MemoBoxForm, so this call must stay inside the
				// answerer's scope; creating the memo below needs no dialog.
				DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemoFile");
			}
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
			// Switched off after each create, as throughout these tests, so the list's name
			// editing does not stay active while the editor is driven.
			form.listView.LabelEdit = false;
			// The memo box lives in folder/box, and its memo file is box.memon inside it.
			box = Path.Combine(folder, "box");
			return form;
		}

		/// <summary>
		/// Checks that toolbar formatting marks the memo changed, leaves the formatting alone when
		/// only read back, and is restored from the saved file by a second MainForm.
		/// </summary>
		[Fact]
		public void ToolBarFormattingIsSavedAndSurvivesSelectionAndReopening()
		{
			string box;
			MainForm form = OpenFreshMemo(out box);
			RichTextEx editor = F<RichTextEx>(form, "richTextBox");
			ToolStripComboBox fontName = F<ToolStripComboBox>(form, "toolStripEditComboBoxFontName");
			string serif = FontFamily.GenericSerif.Name;
			ToolStripMenuItem save = F<ToolStripMenuItem>(form, "toolStripMenuItemSave");
			editor.Text = "alpha beta gamma";
			// Focus is called twice because in Mono the first call is handed back to the list that
			// has just finished name editing.
			editor.Focus();
			editor.Focus();
			// Saving here disables Save, so Save becoming enabled again below proves that a
			// formatting-only change counts as unsaved.
			DialogAnswerer.Handle(form, "toolStripMenuItemSave");
			Assert.False(save.Enabled);

			// 書式だけの変更も保存できる
			editor.Select(0, 5);
			// Checked is set before the handler call to give it the state that a real click on the
			// toggle button would leave.
			F<ToolStripButton>(form, "toolStripEditButtonBold").Checked = true;
			DialogAnswerer.Handle(form, "toolStripEditButtonBold", "ToolStripEditHandler");
			Assert.True(save.Enabled, "bold");
			DialogAnswerer.Handle(form, "toolStripMenuItemSave");
			// The callback sets the form's colorDialog to red and confirms it, so the handler
			// applies red to the current selection "alpha".
			using (new DialogAnswerer(form, f => { F<ColorDialog>(form, "colorDialog").Color = Color.Red; f.DialogResult = DialogResult.OK; }))
			{
				DialogAnswerer.Handle(form, "toolStripEditButtonFontColor", "ToolStripEditHandler");
			}
			Assert.True(save.Enabled, "colour");
			// Selects "beta" (offsets 6 to 9); the reopened file later shows it in serif at size
			// 20, so these combo edits reach the selection once events are pumped.
			editor.Select(6, 4);
			fontName.Text = serif;
			F<ToolStripComboBox>(form, "toolStripEditComboBoxFontSize").Text = "20";
			Application.DoEvents();

			// 書式の混ざった範囲を選ぶとフォント名の欄は空になり、カーソルを動かすと欄が戻る。どちらも書式を変えない
			editor.Select(0, 10);
			// Range 0 to 10 covers "alpha" in the default font and "beta" in serif, so the
			// font-name box must become empty. The RTF is captured to prove that the refresh
			// changes no formatting.
			DialogAnswerer.Call(form, "richTextBox_SelectionChanged", editor, EventArgs.Empty);
			Assert.Equal("", fontName.Text);
			string rtf = editor.Rtf;
			// Offset 8 is inside "beta", so the box shows serif again.
			editor.Select(8, 0);
			DialogAnswerer.Call(form, "richTextBox_SelectionChanged", editor, EventArgs.Empty);
			Assert.Equal(serif, fontName.Text);
			Assert.Equal(rtf, editor.Rtf);
			// 選択の後、キーでカーソルを行末に動かして改行しても、空の行の書式を読める (Mono の古い選択の長さで落ちない)
			editor.Select(0, 5);
			// End, then a WM_CHAR carriage return, appends a line break; RichTextBox reports it as
			// "\n".
			Key(editor, 0x100, (int)Keys.End);
			Key(editor, 0x102, '\r');
			Assert.Equal("alpha beta gamma\n", editor.Text);

			DialogAnswerer.Handle(form, "toolStripMenuItemSave");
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
			// TrimEnd removes the line break typed above.
			Assert.Equal("alpha beta gamma", editor.Text.TrimEnd());
			editor.Select(0, 5);
			Assert.True(editor.SelectionFont.Bold);
			Assert.Equal(Color.Red.ToArgb(), editor.SelectionColor.ToArgb());
			editor.Select(6, 4);
			// Both fonts are rebuilt from name and size only, so the bold or colour state is not
			// part of this comparison.
			Assert.Equal(new Font(serif, 20), new Font(editor.SelectionFont.Name, editor.SelectionFont.Size));
			again.Close();
		}

		/// <summary>
		/// Text with Japanese characters and an RTF brace, partly bold, with a date inserted and
		/// two pastes, must survive a memo switch and a save-and-reopen.
		/// </summary>
		[Fact]
		public void JapaneseTypedPastedAndDatedSurvivesSwitchingSavingAndReopening()
		{
			string box;
			MainForm form = OpenFreshMemo(out box);
			RichTextEx editor = F<RichTextEx>(form, "richTextBox");
			// '{' is an RTF group delimiter, so it checks that escaping works when the memo is
			// saved as RTF.
			editor.SelectedText = "日本語E9{";
			editor.Select(0, 3);
			editor.SetBold(true);
			editor.Select(editor.TextLength, 0);
			DialogAnswerer.Handle(form, "toolStripEditButtonInsertDate", "ToolStripEditHandler");
			// 他のプログラムからの文字列と、Memon でコピーした書式付きの文字列を貼り付ける
			editor.Focus(); // 一度目の Focus は、Mono では名前の編集を終えたリストに戻される
			editor.Focus();
			DataObject outside = new DataObject(DataFormats.UnicodeText, "外のメモ");
			// The RTF slot holds plain text, as Mono supplies it for text copied from other
			// programs.
			outside.SetData(DataFormats.Rtf, "外のメモ"); // Mono は他のプログラムの文字列を RTF としても渡す
			Clipboard.SetDataObject(outside);
			DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
			// Offsets 0 to 4 are "日本語E9" with bold on the first three characters; pasting them at
			// the start must keep that bold.
			editor.Select(0, 5);
			DialogAnswerer.Handle(form, "toolStripMenuItemCopy");
			editor.Select(0, 0);
			DialogAnswerer.Handle(form, "toolStripMenuItemPaste");
			string text = editor.Text;
			// Expected order is the pasted copy, then the original text, then the inserted date
			// and time, then the outside text that was pasted at the end.
			Assert.Matches("^日本語E9日本語E9{[0-9/]+（.+）[0-9:]+外のメモ$", text);
			editor.Select(0, 3);
			Assert.True(editor.SelectionFont.Bold);

			// 別のメモを開いて戻る、保存して開き直す
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
			form.listView.LabelEdit = false;
			Assert.Equal("", editor.Text);
			SelectMemo(form, Constant.NEW_MEMO + "1");
			Assert.Equal(text, editor.Text);
			DialogAnswerer.Handle(form, "toolStripMenuItemSave");
			DialogAnswerer.Handle(form, "toolStripMenuItemClose");
			DialogAnswerer.Call(form, "Open", Path.Combine(box, "box.memon"));
			SelectMemo(form, Constant.NEW_MEMO + "1");
			Assert.Equal(text, editor.Text);
			// After reopening, offsets 5 to 7 are the original bold characters and offsets 3 to 4
			// are the plain "E9" from the copy.
			editor.Select(5, 3);
			Assert.True(editor.SelectionFont.Bold);
			editor.Select(3, 2);
			Assert.False(editor.SelectionFont.Bold);
			form.Close();
		}

		/// <summary>
		/// Memo 1 holds over 300 characters and has a selection at 290 to 294; memo 2 holds 5.
		/// Switching must not paint or keep a selection beyond the shorter text.
		/// </summary>
		[Fact]
		public void SwitchingMemosWithTextSelectedShowsTheOtherMemo()
		{
			string box;
			MainForm form = OpenFreshMemo(out box);
			RichTextEx editor = F<RichTextEx>(form, "richTextBox");
			editor.Text = new string('x', 300);
			foreach (char c in "typed\r") Key(editor, 0x102, c);
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
			form.listView.LabelEdit = false;
			editor.Text = "short";
			SelectMemo(form, Constant.NEW_MEMO + "1");
			editor.Select(290, 5);
			editor.Refresh();

			string error = null;
			// Exceptions thrown in UI event handlers go to Application.ThreadException rather than
			// to the test, so they are recorded here and asserted null.
			System.Threading.ThreadExceptionEventHandler record = (sender, e) => error = e.Exception.ToString();
			Application.ThreadException += record;
			SelectMemo(form, Constant.NEW_MEMO + "2");
			editor.Refresh();
			Application.ThreadException -= record;
			Assert.Null(error);
			Assert.Equal("short", editor.Text);
			// 元に戻すのは開いたメモの入力だけ
			editor.Undo();
			Assert.Equal("short", editor.Text);
			form.Close();
		}

		/// <summary>
		/// The Setup dialog's tree-view colour must reach the live view, the settings file and the
		/// next start, while the memo file stays unsaved.
		/// </summary>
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
				// A nested answerer confirms the SetUpForm's own colour dialog with the chosen
				// colour before OK is clicked.
				using (new DialogAnswerer(setUp, c => { ((ColorDialog)DialogAnswerer.Field(setUp, "colorDialog")).Color = back; c.DialogResult = DialogResult.OK; }))
				{
					DialogAnswerer.Call(setUp, "buttonBackColor_Click", setUp, EventArgs.Empty);
				}
				((Button)DialogAnswerer.Field(setUp, "buttonOK")).PerformClick();
			}))
			{
				DialogAnswerer.Handle(form, "toolStripMenuItemSetup");
			}
			// The count is "1" because OpenFreshMemo created exactly one memo.
			Assert.Equal("1", memoCount);
			// メモファイルの設定は変えていない: 新しいメモは未保存のまま
			Assert.True(F<ToolStripMenuItem>(form, "toolStripMenuItemSave").Enabled);
			Assert.Equal(back.ToArgb(), form.treeView.BackColor.ToArgb());
			// 文字色の既定値は不透明の黒 (透明の黒では Mono で文字が見えなくなる)
			Assert.Equal(Color.Black.ToArgb(), form.treeView.ForeColor.ToArgb());
			// The colour is stored as the decimal string of its ARGB integer.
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

		/// <summary>
		/// Applies a standard icon to a memo and a custom PNG icon to a group, then checks both
		/// after saving and reopening.
		/// </summary>
		[Fact]
		public void StandardMemoIconAndCustomGroupIconAreKeptInTheMemoFile()
		{
			string box;
			MainForm form = OpenFreshMemo(out box);
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewGroup");
			form.treeView.LabelEdit = false;
			DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
			form.listView.LabelEdit = false;
			// box/.. is the test folder, so the icon file sits beside the memo box rather than
			// inside it.
			string png = Path.Combine(box, "..", "icon.png");
			using (Bitmap icon = new Bitmap(16, 16))
			{
				// One red pixel at (3,3) identifies the custom image after it has been stored in
				// the memo file and reloaded.
				icon.SetPixel(3, 3, Color.Red);
				icon.Save(png);
			}
			int picked = -1;
			using (new DialogAnswerer(form, f =>
			{
				if (f is IconListForm)
				{
					// The fourth icon is picked, and its ImageIndex is recorded to compare with
					// the reopened memo.
					ListViewItem item = ((ListView)f.Controls["listViewIcon"]).Items[3];
					item.Selected = true;
					picked = item.ImageIndex;
					((Button)f.Controls["buttonOK"]).PerformClick();
				}
				else OpenInFileDialog(f, F<OpenFileDialog>(form, "openIconFileDialog"), png);
			}))
			{
				// The list is focused for the standard icon and the tree for the custom icon, so
				// each handler acts on the item selected in the focused view.
				form.Activate();
				form.listView.Focus();
				form.listView.Items[0].Selected = true;
				DialogAnswerer.Handle(form, "toolStripMenuItemIconStandard");
				form.treeView.Focus();
				DialogAnswerer.Handle(form, "toolStripMenuItemIconCustom");
			}
			DialogAnswerer.Handle(form, "toolStripMenuItemSave");
			DialogAnswerer.Handle(form, "toolStripMenuItemClose");

			DialogAnswerer.Call(form, "Open", Path.Combine(box, "box.memon"));
			ImageList groupIcons = F<ImageList>(form, "imageListGroup");
			// Nodes[0] is the memo box root, and its first child is the group created above.
			TreeNode group = form.treeView.Nodes[0].Nodes[0];
			form.treeView.SelectedNode = group;
			Application.DoEvents();
			Assert.Equal(picked, form.listView.Items[0].ImageIndex);
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)groupIcons.Images[group.ImageIndex]).GetPixel(3, 3).ToArgb());
			form.Close();
		}

		/// <summary>
		/// About, from the menu and from the toolbar, must each show the splash form with product,
		/// version and a visible OK button; Help must warn that there is no help file.
		/// </summary>
		[Fact]
		public void AboutShowsProductAndVersionAndHelpWarnsThatThereIsNoHelpFile()
		{
			MainForm form = new MainForm();
			List<string> about = new List<string>();
			string warning = null;
			using (new DialogAnswerer(form, f =>
			{
				if (f is SplashForm)
				{
					Button ok = F<Button>(f, "buttonOK");
					about.Add(f.Text + "|" + F<Label>(f, "labelProductName").Text + "|" + F<Label>(f, "labelVersion").Text + "|" + ok.Visible);
					ok.PerformClick();
					return;
				}
				// msgbox_text is a private field of Mono's message box form that holds the message
				// body.
				if (f.Text == Constant.CAPTION_WARNING) warning = (string)DialogAnswerer.Field(f, "msgbox_text");
				f.Close();
			}))
			{
				form.Show();
				Application.DoEvents();
				DialogAnswerer.Handle(form, "toolStripMenuItemAbout");
				DialogAnswerer.Handle(form, "toolStripButtonAbout");
				DialogAnswerer.Handle(form, "toolStripMenuItemHelp");
			}
			// The expected version is read from the program assembly's file version information.
			string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(MainForm).Assembly.Location).ProductVersion;
			string expected = Constant.MEMON + " について|" + Constant.MEMON + "|バージョン " + version + "|True";
			Assert.Equal(new[] { expected, expected }, about);
			Assert.Equal("ヘルプファイルが存在しません。", warning);
			form.Close();
		}

		/// <summary>
		/// The tray menu must hide and show stickies and the window, and Exit must save the memo
		/// file and clear the tray icon.
		/// </summary>
		[Fact]
		public void TrayMenuShowsWindowAndStickiesAndExitSavesTheMemoFile()
		{
			string box;
			MainForm form = OpenFreshMemo(out box);
			F<ToolStripButton>(form, "toolStripEditButtonSticky").Checked = true;
			DialogAnswerer.Handle(form, "toolStripEditButtonSticky", "ToolStripEditHandler");
			Form sticky = (Form)StickyManager.GetStickyList()[0];
			// アイコンのない NotifyIcon はトレイに出ない
			Assert.NotNull(F<NotifyIcon>(form, "notifyIcon").Icon);

			DialogAnswerer.Handle(form, "toolStripContextMenuItemTaskbarHideSticky", "ToolStripContextHandler");
			Assert.False(sticky.Visible);
			DialogAnswerer.Handle(form, "toolStripContextMenuItemTaskbarShowSticky", "ToolStripContextHandler");
			Assert.True(sticky.Visible);
			Assert.True(F<ToolStripMenuItem>(form, "toolStripMenuItemShowSticky").Checked);

			// 最小化してタスクトレイにしまった窓 (MainForm_SizeChanged が隠す) は、アイコンのクリックとメニューで出てくる
			form.Hide();
			// The private formWindowState field is set to Minimized, as it would be after the
			// window is minimized to the tray, so the click handler takes the restore path.
			typeof(MainForm).GetField("formWindowState", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, FormWindowState.Minimized);
			DialogAnswerer.Call(form, "notifyIcon_MouseClick", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			Assert.True(form.Visible);
			form.Hide();
			DialogAnswerer.Handle(form, "toolStripContextMenuItemTaskbarShow", "ToolStripContextHandler");
			Assert.True(form.Visible);

			// 終了は変更を保存してから閉じる (手動保存の設定では保存するかを確かめる)
			((RichTextBox)sticky.Controls[0]).SelectedText = "sticky ";
			F<RichTextEx>(form, "richTextBox").Text = "saved on exit";
			// Every dialog during Exit is answered Yes, which covers a save confirmation.
			using (new DialogAnswerer(form, f => f.DialogResult = DialogResult.Yes))
			{
				DialogAnswerer.Handle(form, "toolStripContextMenuItemTaskbarExit", "ToolStripContextHandler");
			}
			Assert.True(form.IsDisposed);
			// 編集した付箋が離れる (Deactivate) のは閉じたメインフォームの後
			DialogAnswerer.Call(sticky, "StickyForm_Deactivate", sticky, EventArgs.Empty);
			// 閉じたフォームはトレイのアイコンも消す (残すと Mono は終了時のファイナライザで落ちる)
			Assert.Null(F<NotifyIcon>(form, "notifyIcon").Icon);
			RichTextBox saved = new RichTextBox();
			// Reads the first .memo file in the box as RTF to check that the main memo text was
			// written on exit.
			saved.Rtf = File.ReadAllText(Directory.GetFiles(box, "*.memo")[0]);
			Assert.Equal("saved on exit", saved.Text.Trim());
		}
	}
}
