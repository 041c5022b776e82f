using System.Windows.Forms;
namespace Memon {
 public class TagForm : Form {
  public void SetTags(string tags) {}
  public string GetTags() { return ""; }
 }
}
