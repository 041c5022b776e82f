using System.Collections;
namespace Memon {
 public class StickyManager {
  public static StickyManager GetStickyManagerInstance() { return null; }
  public static ArrayList GetStickyList() { return new ArrayList(); }
  public void AddSticky(StickyForm s) {}
  public void RemoveSticky(StickyForm s) {}
  public void RemoveAllSticky() {}
  public StickyForm GetStickyFromCreated(string created, string title) { return null; }
  public void ShowAllSticky() {}
  public void HideAllSticky() {}
 }
}
