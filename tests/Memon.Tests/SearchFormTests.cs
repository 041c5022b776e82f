/*
 * Checks that SearchForm fills its search-string history and check boxes from Config, and writes
 * changes back through UpdateConfig. Entries 1 and 2 get strings and entry 3 is removed, so the
 * combo box must end with exactly two items. The per-word box is then unchecked, saved, and read
 * again through a new Config.
 */
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class SearchFormTests
	{
		[Fact]
		public void SearchSettingsComeBackFromConfig()
		{
			Config config = new Config();
			config.Append(Constant.SEARCH_COMBOBOXSEARCHSTRING + 1, "メモ");
			config.Append(Constant.SEARCH_COMBOBOXSEARCHSTRING + 2, "memo");
			config.RemoveKey(Constant.SEARCH_COMBOBOXSEARCHSTRING + 3);
			config.Append(Constant.SEARCH_CHECKBOXSEARCHPERWORDCHECKED, "True");
			config.Append(Constant.SEARCH_CHECKBOXDISTINGUISHBIGANDSMALLSTRINGCHECKED, "False");

			SearchForm form = new SearchForm(config);
			ComboBox strings = (ComboBox)DialogAnswerer.Field(form, "comboBoxSearchString");
			Assert.Equal(2, strings.Items.Count);
			Assert.Equal("memo", strings.Items[1]);
			CheckBox perWord = (CheckBox)DialogAnswerer.Field(form, "checkBoxSearchPerWord");
			Assert.True(perWord.Checked);

			perWord.Checked = false;
			form.UpdateConfig(config);
			Assert.Equal("False", new Config().GetValue(Constant.SEARCH_CHECKBOXSEARCHPERWORDCHECKED));
			form.Dispose();
		}
	}
}
