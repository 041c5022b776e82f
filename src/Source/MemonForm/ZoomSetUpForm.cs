using System.Windows.Forms;
namespace Memon {
 public class ZoomSetUpForm : Form {
  public ZoomSetUpForm(MainForm mainForm) {}
  public void SetZoom(string zoom) {}
 }
}
