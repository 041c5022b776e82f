/*
 * Draws a 3-pixel colour strip under the button image. SetColor and SetFillRectMode store the
 * colour and mode, then call Invalidate so OnPaint redraws with the new state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// 最後に選んだ色を画像の下の帯で表示するツールバーのボタン (フォントカラー、マーカー)
	/// </summary>
	class ToolStripButtonEx : ToolStripButton
	{
		/// <summary>
		/// ボタンの種類
		/// </summary>
		public enum ButtonType
		{
			/// <summary>フォントカラー</summary>
			FontColor,
			/// <summary>マーカー (文字の背景色)</summary>
			Marker
		}

		private ButtonType buttonType = ButtonType.FontColor;
		private Color color = Color.Black;
		private bool isFillRect = true;

		public ToolStripButtonEx()
		{
		}

		/// <summary>
		/// 表示する色を設定します。
		/// </summary>
		public void SetColor(ButtonType type, Color color)
		{
			this.buttonType = type;
			this.color = color;
			Invalidate();
		}

		/// <summary>
		/// マーカーの色の帯を塗りつぶすか (true)、枠だけにするか (false、マーカーなし) を設定します。
		/// </summary>
		public void SetFillRectMode(bool fill)
		{
			this.isFillRect = fill;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The base paints the button and image first, so the strip is drawn on top.
			base.OnPaint(e);

			// For a 23x20 button the strip is x=3, y=14, width 16, height 3.
			Rectangle bar = new Rectangle(3, Height - 6, Width - 7, 3);
			// FontColor buttons always fill the strip; a Marker button gets only an outline once
			// fill mode is turned off.
			if (buttonType == ButtonType.FontColor || isFillRect)
			{
				using (SolidBrush brush = new SolidBrush(color))
				{
					e.Graphics.FillRectangle(brush, bar);
				}
			}
			else
			{
				using (Pen pen = new Pen(color))
				{
					e.Graphics.DrawRectangle(pen, bar);
				}
			}
		}
	}
}
