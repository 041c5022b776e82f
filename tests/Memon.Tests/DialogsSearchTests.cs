/*
 * Drives MainForm's search, icon and splash code without showing MainForm, reaching private fields
 * and methods through reflection. The search tests attach a SearchGroupForm to MainForm's
 * searchGroupForm field, because the condition checks get only memo values and their results
 * depend on what is selected on that form. One MainForm saves the search state into a Config, and
 * a form created for another MainForm reads it back. The search itself runs over a temporary memo
 * box, and the splash test pumps messages until the form has disposed itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Memon;
using Xunit;

namespace Memon.Tests
{
	/// <summary>
	/// SearchGroupForm・IconListForm・SplashForm と、それらを使う MainForm の部分のテスト
	/// </summary>
	public class DialogsSearchTests
	{
		/// <summary>
		/// Writes a public or non-public instance field by name; used to plant config, memoBoxPath
		/// and searchGroupForm.
		/// </summary>
		private static void SetField(object target, string name, object value)
		{
			target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
		}

		/// <summary>
		/// MainForm.ShowSearchGroupForm と同じく、MainForm に検索フォームを持たせる
		/// </summary>
		private static SearchGroupForm AttachSearchGroupForm(MainForm mainForm, Config config)
		{
			SearchGroupForm form = SearchGroupForm.CreateInstance(mainForm, config);
			SetField(mainForm, "searchGroupForm", form);
			return form;
		}

		[Fact]
		public void DateComboItemsAreTheConditionsTheSearchChecks()
		{
			using (MainForm mainForm = new MainForm())
			{
				SearchGroupForm form = AttachSearchGroupForm(mainForm, new Config());
				form.dateTimePickerFromDate.Value = new DateTime(2024, 5, 10);
				form.dateTimePickerToDate.Value = new DateTime(2024, 5, 12);
				// ToString uses the current culture, the same format StickyForm uses when it
				// stamps updated with DateTime.Now.ToString().
				string created = new DateTime(2024, 5, 10, 9, 0, 0).ToString();
				string updated = new DateTime(2024, 5, 15, 9, 0, 0).ToString();
				// 行：作成日時・更新日時、列：当日・以降・以前・期間
				bool[,] expected = { { true, true, true, true }, { false, true, false, false } };
				// The counts pin the items so the indexes line up with expected. Single-date
				// conditions compare with the from date: created on 5/10 is on, after and before
				// 5/10 and inside 5/10–5/12, while updated on 5/15 is only after it.
				Assert.Equal(2, form.comboBoxDateType.Items.Count);
				Assert.Equal(4, form.comboBoxDateCondition.Items.Count);
				for (int type = 0; type < 2; type++)
				{
					for (int condition = 0; condition < 4; condition++)
					{
						form.comboBoxDateType.SelectedIndex = type;
						form.comboBoxDateCondition.SelectedIndex = condition;
						Assert.True(expected[type, condition] == (bool)DialogAnswerer.Call(mainForm, "CheckSearchConditionDate", created, updated),
							form.comboBoxDateType.Text + " " + form.comboBoxDateCondition.Text);
					}
				}
			}
		}

		[Fact]
		public void ImportanceComboItemsAreTheConditionsTheSearchChecks()
		{
			using (MainForm mainForm = new MainForm())
			{
				SearchGroupForm form = AttachSearchGroupForm(mainForm, new Config());
				// メモの重要度が★★のとき。行：以上・以下・のみ、列：---・★・★★・★★★
				bool[,] expected = { { true, true, true, false }, { false, false, true, true }, { false, false, true, false } };
				Assert.Equal(3, form.comboBoxImportanceCondition.Items.Count);
				Assert.Equal(4, form.comboBoxImportanceValue.Items.Count);
				// With the memo at ★★, 以上 holds for ---, ★ and ★★, 以下 holds for ★★ and ★★★, and のみ
				// holds for ★★ alone.
				for (int condition = 0; condition < 3; condition++)
				{
					for (int value = 0; value < 4; value++)
					{
						form.comboBoxImportanceCondition.SelectedIndex = condition;
						form.comboBoxImportanceValue.SelectedIndex = value;
						Assert.True(expected[condition, value] == (bool)DialogAnswerer.Call(mainForm, "CheckSearchConditionImportance", "★★"),
							form.comboBoxImportanceCondition.Text + " " + form.comboBoxImportanceValue.Text);
					}
				}
			}
		}

		[Fact]
		public void StateSavedByMainFormIsLoadedByTheNextForm()
		{
			Config config = new Config();
			// Clears the ten history keys that may remain in the shared settings, so only the two
			// entries added below come back.
			for (int i = 1; i <= 10; i++)
			{
				config.RemoveKey(Constant.SEARCHGROUP_COMBOBOXSEARCHSTRING + i);
			}
			using (MainForm mainForm = new MainForm())
			{
				// MainForm's own config is swapped for this instance, so SaveStatus writes into
				// the same object the second form reads.
				SetField(mainForm, "config", config);
				SearchGroupForm form = AttachSearchGroupForm(mainForm, config);
				form.Show();
				form.comboBoxSearchString.Items.AddRange(new object[] { "いちご", "りんご" });
				form.radioButtonOnlyTag.Checked = true;
				form.radioButtonIncludeOR.Checked = true;
				form.checkBoxSearchSubGroup.Checked = false;
				form.checkBoxSearchPerWord.Checked = true;
				form.checkBoxDate.Checked = true;
				form.comboBoxDateType.SelectedIndex = 1;
				form.comboBoxDateCondition.SelectedIndex = 3;
				form.dateTimePickerFromDate.Value = new DateTime(2023, 1, 2);
				form.dateTimePickerToDate.Value = new DateTime(2023, 3, 4);
				form.checkBoxImportance.Checked = true;
				form.comboBoxImportanceCondition.SelectedIndex = 2;
				form.comboBoxImportanceValue.SelectedIndex = 3;
				DialogAnswerer.Call(mainForm, "SaveStatus");
			}

			using (MainForm mainForm = new MainForm())
			{
				// A new MainForm gets the same Config object, so the values come only through
				// config; Save is never called, so they never reach the settings file.
				SearchGroupForm form = SearchGroupForm.CreateInstance(mainForm, config);
				Assert.Equal(new object[] { "いちご", "りんご" }, form.comboBoxSearchString.Items.Cast<object>());
				Assert.True(form.radioButtonOnlyTag.Checked);
				Assert.False(form.radioButtonMainTextAndNameAndTag.Checked);
				Assert.True(form.radioButtonIncludeOR.Checked);
				Assert.False(form.radioButtonIncludeAll.Checked);
				Assert.False(form.checkBoxSearchSubGroup.Checked);
				Assert.True(form.checkBoxSearchPerWord.Checked);
				// Per-word search was saved on, and the loaded form disables the regular
				// expression box along with it.
				Assert.False(form.checkBoxUseRegularExpression.Enabled);
				Assert.True(form.checkBoxDate.Checked);
				Assert.Equal("更新日時", form.comboBoxDateType.Text);
				Assert.Equal("期間", form.comboBoxDateCondition.Text);
				// .Date drops any time of day the picker carries.
				Assert.Equal(new DateTime(2023, 1, 2), form.dateTimePickerFromDate.Value.Date);
				Assert.Equal(new DateTime(2023, 3, 4), form.dateTimePickerToDate.Value.Date);
				Assert.True(form.checkBoxImportance.Checked);
				Assert.Equal("のみ", form.comboBoxImportanceCondition.Text);
				Assert.Equal("★★★", form.comboBoxImportanceValue.Text);
			}
		}

		[Fact]
		public void SearchListsHitsAndActivatingOneSelectsThatMemo()
		{
			// A fresh directory per run, named with a 32-digit GUID and deleted with its files in
			// finally.
			string box = Path.Combine(Path.GetTempPath(), "memon-searchgroup-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(box);
			try
			{
				// Plain text in .rtf files; only a.rtf contains りんご.
				File.WriteAllText(Path.Combine(box, "a.rtf"), "りんごの話");
				File.WriteAllText(Path.Combine(box, "b.rtf"), "みかんの話");
				string date = new DateTime(2024, 5, 10).ToString();
				XmlDocument doc = new XmlDocument();
				// One memo sits at the top and two in group 果物. Both 上のメモ and あ point at b.rtf, so
				// りんごメモ is the only memo whose title or text holds りんご.
				doc.LoadXml("<Memon><memo title='上のメモ' created='" + date + "' updated='" + date + "' icon='2'>b.rtf</memo>"
					+ "<group title='果物' icon='2'><memo title='あ' created='" + date + "' updated='" + date + "' icon='2'>b.rtf</memo><memo title='りんごメモ' created='" + date + "' updated='" + date + "' icon='2'>a.rtf</memo></group></Memon>");
				using (MainForm mainForm = new MainForm())
				{
					mainForm.doc = doc;
					SetField(mainForm, "memoBoxPath", box);
					TreeNode top = new TreeNode("[ 箱 ]", 0, 0);
					mainForm.treeView.Nodes.Add(top);
					// Builds the tree for doc under top, which is then selected.
					DialogAnswerer.Call(mainForm, "RepaintTreeView", doc.DocumentElement, top);
					mainForm.treeView.SelectedNode = top;

					// Mono の TreeView・ListView はハンドルが無いと選択を扱わない（MainForm は表示しない：起動時の処理を避ける）
					IntPtr handle = mainForm.treeView.Handle;
					handle = mainForm.listView.Handle;
					SearchGroupForm form = AttachSearchGroupForm(mainForm, new Config());
					form.Show();
					form.radioButtonMainTextAndNameAndTag.Checked = true;
					form.radioButtonIncludeAll.Checked = true;
					// Needed because the hit lives in 果物, below the selected top node.
					form.checkBoxSearchSubGroup.Checked = true;
					form.checkBoxDistinguishBigAndSmallString.Checked = false;
					form.checkBoxSearchPerWord.Checked = false;
					form.checkBoxUseRegularExpression.Checked = false;
					form.checkBoxDate.Checked = false;
					form.checkBoxImportance.Checked = false;
					form.comboBoxSearchString.Text = "りんご";
					// Calls the button's handler directly instead of clicking it.
					DialogAnswerer.Call(form, "buttonSearch_Click", form, EventArgs.Empty);

					ListView result = form.Controls.OfType<ListView>().Single();
					ListViewItem hit = Assert.Single(result.Items.Cast<ListViewItem>());
					Assert.Equal("りんごメモ", hit.Text);
					// The searched string is put first in the history.
					Assert.Equal("りんご", form.comboBoxSearchString.Items[0]);

					hit.Selected = true;
					// Activating the hit selects its group in the tree and the memo in MainForm's
					// list.
					DialogAnswerer.Call(form, "listViewResult_ItemActivate", result, EventArgs.Empty);
					Assert.Equal("果物", mainForm.treeView.SelectedNode.Text);
					Assert.Equal("りんごメモ", Assert.Single(mainForm.listView.SelectedItems.Cast<ListViewItem>()).Text);
				}
			}
			finally
			{
				Directory.Delete(box, true);
			}
		}

		[Fact]
		public void IconListOffersStandardIconsAndReturnsTheirIndexes()
		{
			using (MainForm mainForm = new MainForm())
			{
				ImageList imageListMemo = (ImageList)DialogAnswerer.Field(mainForm, "imageListMemo");
				ImageList imageListGroup = (ImageList)DialogAnswerer.Field(mainForm, "imageListGroup");
				// 後からカスタムアイコンが追加されていても、一覧は標準アイコンだけ
				imageListMemo.Images.Add("customKey==", new System.Drawing.Bitmap(16, 16));
				imageListGroup.Images.Add("customKey==", new System.Drawing.Bitmap(16, 16));

				// The custom images sit after the standard ones, and the lists offered below stop
				// short of them.
				IconListForm memoForm = IconListForm.GetInstance(imageListMemo, false, new Config());
				memoForm.Show();
				ListView memoIcons = memoForm.Controls.OfType<ListView>().Single();
				// Memo icons are the eight images at indexes 2 to 9, so item 3 gives index 5.
				Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8, 9 }, memoIcons.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
				memoIcons.Items[3].Selected = true;
				Assert.Equal(5, memoForm.GetSelectedMemoIconIndex(imageListMemo));

				// グループは開いた／閉じたの組の、開いた方（選択時の画像）を返し、呼び出し側が +1 で閉じた方を使う
				IconListForm groupForm = IconListForm.GetInstance(imageListGroup, true, new Config());
				groupForm.Show();
				ListView groupIcons = groupForm.Controls.OfType<ListView>().Single();
				// Group images come in open and closed pairs, so the open ones sit at even indexes
				// 2 to 16. Item 7 gives 16, whose key is newgroup_07.ico, and index 17 is
				// newgroupclose_07.ico.
				Assert.Equal(new[] { 2, 4, 6, 8, 10, 12, 14, 16 }, groupIcons.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
				groupIcons.Items[7].Selected = true;
				int index = groupForm.GetSelectedGroupIconIndex(imageListGroup);
				Assert.Equal("newgroup_07.ico", imageListGroup.Images.Keys[index]);
				Assert.Equal("newgroupclose_07.ico", imageListGroup.Images.Keys[index + 1]);
				memoForm.Dispose();
				groupForm.Dispose();
			}
		}
			[Fact]
		public void SplashHonoursTheSettingAndClosesItselfWithoutBlocking()
		{
			// 他のテストで MainForm を表示した時のスプラッシュが残っていても数えない
			SplashForm[] before = Application.OpenForms.OfType<SplashForm>().ToArray();
			Config config = new Config();
			config.Append(Constant.SETUP_NOTSHOWSPLASH, "True");
			SplashForm.ShowSplash(config, null);
			// Except(before) counts only forms opened by this test.
			Assert.Empty(Application.OpenForms.OfType<SplashForm>().Except(before));

			// Appending again for the key replaces the value, as ConfigTests shows.
			config.Append(Constant.SETUP_NOTSHOWSPLASH, "False");
			SplashForm.ShowSplash(config, null);
			SplashForm splash = Application.OpenForms.OfType<SplashForm>().Except(before).Single();
			// 製品名とバージョンは Memon の実行ファイルのもの
			Assembly memon = typeof(SplashForm).Assembly;
			Assert.Contains(memon.GetCustomAttribute<AssemblyProductAttribute>().Product, splash.Controls.OfType<Label>().Select(l => l.Text));
			Assert.Contains("バージョン " + memon.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion,
				splash.Controls.OfType<Label>().Select(l => l.Text));
			// 起動直後の試用期間のメッセージ（モーダル）が出ている間、スプラッシュは無効にされている
			splash.Enabled = false;
			// Pumps messages for up to ten seconds, ample time for the 2000 ms tick; the 20 ms
			// sleep keeps the loop from spinning.
			DateTime limit = DateTime.Now.AddSeconds(10);
			while (!splash.IsDisposed && DateTime.Now < limit)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			// The form disposed itself long after ShowSplash had returned, so showing the splash
			// did not block.
			Assert.True(splash.IsDisposed);
		}
	}
}
