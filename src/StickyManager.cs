/*
 * Keeps every open sticky form in one static ArrayList. A single eagerly created instance adds,
 * removes, finds, shows and hides them, and StickyForm reads the list directly through the static
 * GetStickyList. StickyForm's closing handler uses membership in this list to tell a user close
 * from a close made here.
 */
using System.Collections;
using System.Xml;

namespace Memon
{
	/// <summary>
	/// 付箋（つまみメモ）を管理するクラス。プログラムに一つだけ存在します。
	/// </summary>
	public class StickyManager
	{
		private static StickyManager stickyManager = new StickyManager();
		private static ArrayList stickyList = new ArrayList();

		private StickyManager()
		{
		}

		/// <summary>
		/// 付箋管理クラスのインスタンスを取得します。
		/// </summary>
		public static StickyManager GetStickyManagerInstance()
		{
			return stickyManager;
		}

		/// <summary>
		/// 管理している付箋のリストを取得します。
		/// </summary>
		public static ArrayList GetStickyList()
		{
			return stickyList;
		}

		/// <summary>
		/// 付箋をリストに追加します。
		/// </summary>
		/// <param name="sticky">追加する付箋</param>
		public void AddSticky(StickyForm sticky)
		{
			stickyList.Add(sticky);
		}

		/// <summary>
		/// 付箋をリストから消して、付箋表示を閉じます。
		/// </summary>
		/// <param name="sticky">消す付箋（付箋でないメモならnull）</param>
		public void RemoveSticky(StickyForm sticky)
		{
			if (sticky != null)
			{
				// リストから先に消すので、閉じる時にメモの種類は変わらない
				stickyList.Remove(sticky);
				sticky.Close();
			}
		}

		/// <summary>
		/// 全ての付箋をリストから消して、閉じます。
		/// </summary>
		public void RemoveAllSticky()
		{
			// Iterates a copy because RemoveSticky removes from stickyList, and changing an
			// ArrayList during its own foreach throws InvalidOperationException.
			foreach (StickyForm sticky in new ArrayList(stickyList))
			{
				RemoveSticky(sticky);
			}
		}

		/// <summary>
		/// メモの作成日時とタイトルから付箋を取得します。
		/// </summary>
		/// <param name="created">メモの作成日時</param>
		/// <param name="title">メモのタイトル</param>
		/// <returns>付箋。見つからなければnull</returns>
		public StickyForm GetStickyFromCreated(string created, string title)
		{
			// Returns the first match in order of addition, so two memos with equal created and
			// title strings resolve to the one added earlier.
			foreach (StickyForm sticky in stickyList)
			{
				XmlNode memoNode = sticky.GetMemoNode();
				if (memoNode.Attributes.GetNamedItem(Constant.CREATED).Value == created &&
					memoNode.Attributes.GetNamedItem(Constant.TITLE).Value == title)
				{
					return sticky;
				}
			}
			return null;
		}

		/// <summary>
		/// 全ての付箋を表示します。
		/// </summary>
		public void ShowAllSticky()
		{
			foreach (StickyForm sticky in stickyList)
			{
				sticky.Show();
			}
		}

		/// <summary>
		/// 全ての付箋を隠します。
		/// </summary>
		public void HideAllSticky()
		{
			foreach (StickyForm sticky in stickyList)
			{
				sticky.Hide();
			}
		}
	}
}
