/*
 * Orders memo list rows by one column, either as text or as parsed dates, and reverses the result
 * for descending order. Instances are built with the column, direction and mode and passed to a
 * ListView as its IComparer. GetText supplies each cell's text and ToDateTime converts it in
 * DateTime mode.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// メモ一覧 (ListView) の項目を、指定の列の値で並べ替える比較クラス
	/// </summary>
	/// <remarks>
	/// 列はタイトル、作成日時、更新日時、重要度 (「---」「★」「★★」「★★★」)、タグ。
	/// 重要度は文字列のまま比べると「---」「★」「★★」「★★★」の順になる。
	/// </remarks>
	public class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// 比較の方法
		/// </summary>
		public enum ComparerMode
		{
			/// <summary>文字列として比較</summary>
			String,
			/// <summary>日時として比較</summary>
			DateTime
		}

		private int column;
		private SortOrder order;
		private ComparerMode mode;

		/// <param name="column">並べ替える列のインデックス</param>
		/// <param name="order">昇順、降順</param>
		/// <param name="mode">比較の方法</param>
		public ListViewItemComparer(int column, SortOrder order, ComparerMode mode)
		{
			this.column = column;
			this.order = order;
			this.mode = mode;
		}

		public int Compare(object x, object y)
		{
			string textX = GetText((ListViewItem)x);
			string textY = GetText((ListViewItem)y);

			int result;
			if (mode == ComparerMode.DateTime)
			{
				result = DateTime.Compare(ToDateTime(textX), ToDateTime(textY));
			}
			else
			{
				// string.Compare with two arguments compares by the current culture.
				result = string.Compare(textX, textY);
			}

			// Negating the result keeps ties at zero; every order other than Descending, including
			// None, sorts ascending.
			return order == SortOrder.Descending ? -result : result;
		}

		/// <summary>
		/// 列の文字列 (タグのないメモにはタグの列がないので空文字)
		/// </summary>
		private string GetText(ListViewItem item)
		{
			return column < item.SubItems.Count ? item.SubItems[column].Text : "";
		}

		private static DateTime ToDateTime(string text)
		{
			DateTime dateTime;
			// Text that fails to parse leaves DateTime.MinValue, so empty or malformed dates sort
			// before all real dates when ascending.
			DateTime.TryParse(text, out dateTime);
			return dateTime;
		}
	}
}
