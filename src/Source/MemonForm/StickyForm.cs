using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace Memon {
 public class StickyForm : Form {
  public StickyForm(StickyManager stickyManager, XmlNode memoNode, MainForm mainForm) {}
  public void SetValue(string rtf) {}
  public void SetBackColor(Color color) {}
  public void UpdateStickyForm() {}
 }
}
