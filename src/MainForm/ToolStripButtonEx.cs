using System.Drawing;
using System.Windows.Forms;

namespace Memon
{
	class ToolStripButtonEx : ToolStripButton
	{
		public enum ButtonType { FontColor, Marker }
		public ToolStripButtonEx()
		{
		}
		public void SetColor(ButtonType type, Color color) {}
		public void SetFillRectMode(bool fill) {}
	}
}
