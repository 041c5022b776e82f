using System.Windows.Forms;

namespace Memon
{
	class ToolStripButtonEx : ToolStripButton
	{
		public ToolStripButtonEx()
		{
		}
	}
}
