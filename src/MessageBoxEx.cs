/*
 * Sends every message box the program shows through one static class. Each overload passes its
 * arguments unchanged to the matching MessageBox.Show and returns the button the user chose.
 */
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// Memon のメッセージボックス
	/// </summary>
	public static class MessageBoxEx
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}

		/// <summary>
		/// Without buttons or icon arguments, the box shows only an OK button and no icon.
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption)
		{
			return MessageBox.Show(owner, text, caption);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show(owner, text, caption, buttons);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
