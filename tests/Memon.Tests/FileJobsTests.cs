/*
 * Checks start, opening, saving, backups, auto-save and layout persistence through MainForm's
 * handlers. Each test runs inside KeepSettings, which snapshots the per-user settings file and
 * restores it afterwards. Start stamps CREATED with now before showing the form. Answer is the
 * default responder for memo-box, Mono file-dialog and message-box forms. Tests change settings
 * through form.config before or during a run and then check files on disk, the window title and
 * the tree.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Memon;
using Xunit;

namespace Memon.Tests
{
	/// <summary>
	/// 起動 (ジョブ1)、メモファイルを開く (ジョブ3)、保存 (ジョブ7) を MainForm のハンドラ経由で確かめる
	/// </summary>
	public class FileJobsTests
	{
		/// <summary>
		/// KeepSettings snapshots this file, so the tests rely on this being where the program
		/// writes its settings.
		/// </summary>
		private static readonly string ConfigFile = Path.Combine(Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Constant.MEMON), "Memon.config");

		private static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			return folder;
		}

		// 試用期間内として起動する (他のテストが残した起動日に左右されない)
		private static void Start(MainForm form)
		{
			form.config.Append(Constant.CREATED, Convert.ToString(DateTime.Now));
			form.Show();
			Application.DoEvents();
		}

		// 設定ファイルを元に戻す (テスト同士で設定を持ち越さない)
		private static void KeepSettings(Action test)
		{
			// null records that no settings file existed, so the file a test creates is deleted
			// afterwards; File.Delete does nothing if it is already gone.
			byte[] saved = File.Exists(ConfigFile) ? File.ReadAllBytes(ConfigFile) : null;
			try { test(); }
			finally
			{
				if (saved != null) File.WriteAllBytes(ConfigFile, saved);
				else File.Delete(ConfigFile);
			}
		}

		// 既定の答え: メモ箱作成は folder/box、ファイル選択ダイアログは先に入れた名前で開く/保存、メッセージは OK (はい)
		private static void Answer(Form f, string folder)
		{
			if (f is MemoBoxForm)
			{
				((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxName")).Text = "box";
				((TextBox)DialogAnswerer.Field(f, "textBoxMemoBoxPath")).Text = folder;
				f.DialogResult = DialogResult.OK;
			}
			else if (f.GetType().Name == "DialogForm")
			{
				// DialogForm is Mono's file dialog form; pressing the button captioned Open or
				// Save uses the file name the test has already set on the dialog object.
				foreach (Control c in f.Controls)
				{
					if (c is Button && (c.Text == "Open" || c.Text == "Save")) ((Button)c).PerformClick();
				}
			}
			else if (f.GetType().Name == "MessageBoxForm")
			{
				// Only the save confirmation gets Yes, which makes the program save; every other
				// message box gets OK.
				f.DialogResult = f.Text == "メモファイル保存の確認" ? DialogResult.Yes : DialogResult.OK;
			}
			else f.Close();
		}

		// 最初のグループの最初のメモを選んで、エディタの本文を返す
		private static string FirstMemoText(MainForm form)
		{
			// Nodes[0] is the root, and its first child is the first group. DoEvents after each
			// selection lets the list, then the editor, load.
			form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[0];
			Application.DoEvents();
			form.listView.Items[0].Selected = true;
			Application.DoEvents();
			return ((RichTextBox)DialogAnswerer.Field(form, "richTextBox")).Text;
		}

		/// <summary>
		/// An old version 3.0 XML file is opened while another file has unsaved changes. It is
		/// converted, encrypted through Setup, saved, and then reopened from the recent list after
		/// one wrong password.
		/// </summary>
		[Fact]
		public void OldXmlFileIsConvertedAndPasswordIsAskedOnOpen()
		{
			string folder = NewFolder();
			string xml = Path.Combine(folder, "old.xml");
			// 旧形式のメモはプレーンテキスト (RTF ではない) のまま開く
			string plain = "プレーンテキストのメモ\n二行目";
			// Version 3.0 carries the memo text inline, as plain text.
			File.WriteAllText(xml, "<Memon version=\"3.0\"><group title=\"g\" icon=\"2\">" +
				"<memo title=\"m\" icon=\"1\" updated=\"2008/05/01 10:00:00\">" + plain + "</memo></group></Memon>");
			KeepSettings(() =>
			{
				MainForm form = new MainForm();
				int passwordTries = 0;
				using (DialogAnswerer answerer = new DialogAnswerer(form, f =>
				{
					if (f is SetUpForm)
					{
						// ツール > 設定 のメモファイル タブで暗号化パスワードを設定
						((CheckBox)DialogAnswerer.Field(f, "checkBoxEncrypt")).Checked = true;
						((TextBox)DialogAnswerer.Field(f, "textBoxPasswd")).Text = "password1";
						((TextBox)DialogAnswerer.Field(f, "textBoxConfirmPasswd")).Text = "password1";
						((Button)DialogAnswerer.Field(f, "buttonOK")).PerformClick();
					}
					else if (f is PasswordForm)
					{
						// 1 回目は間違い、2 回目は正しいパスワード
						f.Controls["textBoxPassword"].Text = ++passwordTries == 1 ? "wrong pass" : "password1";
						((Button)f.Controls["buttonOK"]).PerformClick();
					}
					else Answer(f, folder);
				}))
				{
					Start(form);
					// 変更したまま別のファイル (旧形式) を開く
					DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemoFile");
					DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewGroup");
					form.treeView.LabelEdit = false;
					((OpenFileDialog)DialogAnswerer.Field(form, "openFileDialog")).FileName = xml;
					DialogAnswerer.Handle(form, "toolStripMenuItemOpen");
					Assert.Contains(Constant.NEW_GROUP + "1", File.ReadAllText(Path.Combine(folder, "box", "box.memon")));
					// The converted file is written to a folder named after the XML file, for
					// example folder/old/old.memon.
					string memon = Path.Combine(folder, "old", "old.memon");
					Assert.EndsWith(" - " + memon, form.Text);
					Assert.Equal(plain, FirstMemoText(form));

					DialogAnswerer.Handle(form, "toolStripMenuItemSetup");
					DialogAnswerer.Handle(form, "toolStripMenuItemSave");
					DialogAnswerer.Handle(form, "toolStripMenuItemClose");
					string memoFile = Directory.GetFiles(Path.Combine(folder, "old"), "*.memo")[0];
					// After encryption is set and the file is saved, the second line of the memo
					// must not appear in clear text in the .memo file.
					Assert.DoesNotContain("二行目", File.ReadAllText(memoFile));

					// 最近使ったファイルから開き直す: パスワードを 1 回間違えた後、正しいパスワードで開ける
					DialogAnswerer.Handle(form, "toolStripMenuItemDummy1");
					Assert.Equal(2, passwordTries);
					Assert.Contains(answerer.Seen, s => s.EndsWith(Constant.CAPTION_ERROR_INPUT_DATA));
					Assert.Equal(plain, FirstMemoText(form));
					form.Close();
				}
			});
		}
	
		/// <summary>
		/// Save As, dated backups with at most one kept, timed auto-save, and the save prompt on
		/// close under manual save.
		/// </summary>
		[Fact]
		public void SaveAsWritesFileAndBackupAndAutoSaveAndClosePromptSave()
		{
			string folder = NewFolder();
			string backups = Path.Combine(folder, "bk");
			KeepSettings(() =>
			{
				MainForm form = new MainForm();
				form.config.Append(Constant.SETUP_MANUALSAVE, "False");
				form.config.Append(Constant.SETUP_AUTOSAVETIME, "1");
				form.config.Append(Constant.SETUP_CREATEBACKUPFILE, "True");
				form.config.Append(Constant.SETUP_BACKUPFILEDIR, backups);
				form.config.Append(Constant.SETUP_APPENDDATETOBACKUPFILENAME, "True");
				form.config.Append(Constant.SETUP_MAXBACKUPFILECHECKED, "True");
				form.config.Append(Constant.SETUP_MAXBACKUPFILECOUNT, "1");
				RichTextBox editor = (RichTextBox)DialogAnswerer.Field(form, "richTextBox");
				using (DialogAnswerer answerer = new DialogAnswerer(form, f => Answer(f, folder)))
				{
					Start(form);
					DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemoFile");
					TreeNode root = form.treeView.Nodes[0];
					// Four groups are added under the root so a short window can scroll the root
					// out of view.
					for (int i = 0; i < 4; i++)
					{
						form.treeView.SelectedNode = root;
						DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewGroup");
						form.treeView.LabelEdit = false;
					}
					form.treeView.SelectedNode = root;
					DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
					form.listView.LabelEdit = false;
					editor.Text = "first text";
					// 木を下へスクロールしてあっても、名前を付けて保存で名前が変わるのはルート
					form.ClientSize = new Size(500, 120);
					Application.DoEvents();
					form.treeView.TopNode = root.LastNode;
					Application.DoEvents();
					Assert.NotSame(root, form.treeView.TopNode);

					// 名前を付けて保存: 新しい名前のファイルと、日時付きのバックアップ フォルダ (まだ無いフォルダに作る)
					string copy = Path.Combine(folder, "box", "copy.memon");
					((SaveFileDialog)DialogAnswerer.Field(form, "saveFileDialog")).FileName = copy;
					DialogAnswerer.Handle(form, "toolStripMenuItemSaveAs");
					Assert.True(File.Exists(copy));
					Assert.EndsWith(" - " + copy, form.Text);
					Assert.Equal("[ copy ]", root.Text);
					Assert.Equal(Constant.NEW_GROUP + "4", root.LastNode.Text);
					// A single backup folder, whose name starts with "~copy", is created inside
					// "bk", which did not exist before.
					string backup = Assert.Single(Directory.GetDirectories(backups));
					Assert.StartsWith("~copy", Path.GetFileName(backup));
					Assert.True(File.Exists(Path.Combine(backup, "copy.memon")));

					// 自動保存: タイマーが動いていて、刻みで変更を保存する (バックアップは最大 1 個のまま)
					Thread.Sleep(1100);
					editor.Text = "second text";
					Assert.True(((Timer)DialogAnswerer.Field(form, "autoSaveTimer")).Enabled, "timer");
					// The tick handler is called directly instead of waiting for the timer. The
					// one-backup limit then leaves a single folder that is different from the
					// first.
					DialogAnswerer.Call(form, "autoSaveTimer_Tick", form, EventArgs.Empty);
					Assert.NotEqual(backup, Assert.Single(Directory.GetDirectories(backups)));
					string memo = Directory.GetFiles(Path.Combine(folder, "box"), "*.memo")[0];
					Assert.Contains("second text", File.ReadAllText(memo));

					// 手動保存の設定では、閉じる時に保存を確かめる (はい → 保存)
					form.config.Append(Constant.SETUP_MANUALSAVE, "True");
					editor.Text = "third text";
					DialogAnswerer.Handle(form, "toolStripMenuItemClose");
					Assert.Contains("MessageBoxForm:メモファイル保存の確認", answerer.Seen);
					Assert.Contains("third text", File.ReadAllText(memo));
					form.Close();
				}
			});
		}
	
		/// <summary>
		/// Window bounds, tree panel width, column width and list visibility are saved on close and
		/// restored by a second MainForm, which also reopens the most recent memo file.
		/// </summary>
		[Fact]
		public void LayoutIsKeptForTheNextStartAndRecentFileReopens()
		{
			string folder = NewFolder();
			KeepSettings(() =>
			{
				MainForm first = new MainForm();
				using (new DialogAnswerer(first, f => Answer(f, folder)))
				{
					Start(first);
					DialogAnswerer.Handle(first, "toolStripMenuItemCreateNewMemoFile");
					first.config.Append(Constant.SETUP_OPENMEMOFILEUSEDMOSTRECENTLY, "True");
					first.Bounds = new Rectangle(30, 40, 700, 500);
					((Panel)DialogAnswerer.Field(first, "panelTreeView")).Width = 123;
					first.listView.Columns[0].Width = 77;
					// The ShowList handler toggles the list off, as the second start checks.
					DialogAnswerer.Handle(first, "toolStripMenuItemShowList");
					first.Close();
				}

				// 2 回目の起動: 同じ設定ファイルから配置を戻し、最近使ったメモファイルを開く
				MainForm second = new MainForm();
				using (new DialogAnswerer(second, f => Answer(f, folder)))
				{
					Start(second);
					Assert.Equal(new Rectangle(30, 40, 700, 500), second.Bounds);
					Assert.Equal(123, ((Panel)DialogAnswerer.Field(second, "panelTreeView")).Width);
					Assert.Equal(77, second.listView.Columns[0].Width);
					Assert.False(((ToolStripMenuItem)DialogAnswerer.Field(second, "toolStripMenuItemShowList")).Checked);
					Assert.False(second.listView.Visible);
					Assert.EndsWith(" - " + Path.Combine(folder, "box", "box.memon"), second.Text);
					second.Close();
				}
			});
		}
	}
}
