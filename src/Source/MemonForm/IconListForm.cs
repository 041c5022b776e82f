using System.Windows.Forms;
namespace Memon {
 public class IconListForm : Form {
  public static IconListForm GetInstance(ImageList imageList, bool isGroup, Config config) { return new IconListForm(); }
  public int GetSelectedMemoIconIndex(ImageList imageList) { return 0; }
  public int GetSelectedGroupIconIndex(ImageList imageList) { return 0; }
 }
}
