using System.Windows.Forms;
namespace Memon {
 public class ImportFileForm : Form {
  public bool IsCheckedImportFolder() { return false; }
 }
}
