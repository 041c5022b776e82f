/*
 * Creates a memo box with one group and memo, saves and closes it, then reopens the file and finds
 * both by their default names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void MemoFileWithGroupAndMemoIsSavedAndReopened()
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
				DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemoFile");
				string memoFile = Path.Combine(folder, "box", "box.memon");
				Assert.True(File.Exists(memoFile));

				DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewGroup");
				form.treeView.LabelEdit = false;
				DialogAnswerer.Handle(form, "toolStripMenuItemCreateNewMemo");
				form.listView.LabelEdit = false;
				DialogAnswerer.Handle(form, "toolStripMenuItemSave");
				DialogAnswerer.Handle(form, "toolStripMenuItemClose");
				// Close empties the tree, so the nodes checked below come from the reopened file.
				Assert.Empty(form.treeView.Nodes);

				// Open is called by name with the file path, bypassing the file dialog.
				DialogAnswerer.Call(form, "Open", memoFile);
				TreeNode root = form.treeView.Nodes[0];
				Assert.Equal(Constant.NEW_GROUP + "1", root.Nodes[0].Text);
				form.treeView.SelectedNode = root.Nodes[0];
				Application.DoEvents();
				Assert.Equal(Constant.NEW_MEMO + "1", form.listView.Items[0].Text);
				form.Close();
			}
		}
	}
}
