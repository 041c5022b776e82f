using System.Collections;
using System.Windows.Forms;
namespace Memon {
 public class ListViewItemComparer : IComparer {
  public enum ComparerMode { String, DateTime }
  public ListViewItemComparer(int column, SortOrder order, ComparerMode mode) {}
  public int Compare(object x, object y) { return 0; }
 }
}
