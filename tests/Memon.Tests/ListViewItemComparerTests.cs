/*
 * Sorts three fixed list items with ListViewItemComparer by each column, order and mode, and joins
 * their texts to show the resulting order.
 */
using System;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class ListViewItemComparerTests
	{
		private static string Sorted(int column, SortOrder order, ListViewItemComparer.ComparerMode mode)
		{
			// Dates are formatted with the current culture, so the comparer parses them the same
			// way.
			string older = new DateTime(2008, 12, 31, 23, 0, 0).ToString(), newer = new DateTime(2009, 1, 2, 8, 0, 0).ToString();
			ListViewItem[] items =
			{
				new ListViewItem(new[] { "b", newer, older, "★★★" }),
				new ListViewItem(new[] { "c", older, newer, "---", "tag" }),
				new ListViewItem(new[] { "a", older, older, "★" }),
			};
			Array.Sort(items, new ListViewItemComparer(column, order, mode));
			return string.Join("", Array.ConvertAll(items, i => i.Text));
		}

		[Fact]
		public void SortsByTextDateAndImportanceBothWays()
		{
			Assert.Equal("abc", Sorted(0, SortOrder.Ascending, ListViewItemComparer.ComparerMode.String));
			Assert.Equal("cba", Sorted(0, SortOrder.Descending, ListViewItemComparer.ComparerMode.String));
			// Items a and c share the older date in column 1, and Array.Sort is unstable, so only
			// b's last place is checked.
			Assert.Equal("b", Sorted(1, SortOrder.Ascending, ListViewItemComparer.ComparerMode.DateTime).Substring(2));
			// In column 2 only c has the newer date, so only the first place is fixed.
			Assert.Equal("c", Sorted(2, SortOrder.Descending, ListViewItemComparer.ComparerMode.DateTime).Substring(0, 1));
			// The importance strings "---", "★" and "★★★" sort c, a, b ascending.
			Assert.Equal("cab", Sorted(3, SortOrder.Ascending, ListViewItemComparer.ComparerMode.String));
			Assert.Equal("bac", Sorted(3, SortOrder.Descending, ListViewItemComparer.ComparerMode.String));
			// Items a and b lack column 4, so the comparer must handle a missing subitem and still
			// put c first when descending.
			Assert.Equal("c", Sorted(4, SortOrder.Descending, ListViewItemComparer.ComparerMode.String).Substring(0, 1));
		}
	}
}
