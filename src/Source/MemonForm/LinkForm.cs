using System.Windows.Forms;
namespace Memon {
 public class LinkForm : Form {
  public string GetLinkString() { return ""; }
 }
}
