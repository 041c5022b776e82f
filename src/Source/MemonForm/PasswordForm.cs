using System.Windows.Forms;
namespace Memon {
 public class PasswordForm : Form {
  public void SetFileName(string name) {}
  public string GetHashedPassword() { return ""; }
  public void ClearPassword() {}
 }
}
