using System.Windows.Forms;
namespace Memon {
 public class RichTextEx : RichTextBox {
  public void SetBold(bool b) {} public void SetItalic(bool b) {} public void SetUnderline(bool b) {} public void SetStrikeOut(bool b) {}
  public bool IsBold() { return false; } public bool IsItalic() { return false; } public bool IsUnderline() { return false; } public bool IsStrikeout() { return false; }
  public void SetFontName(string name) {} public void SetFontSize(int twips) {}
  public void InsertLink(string link) {} public void InsertLink(string text, string hyperlink) {}
  public int GetSelectionLink() { return 0; } public void SetSelectionLink(bool link) {}
  public void FixFont() {}
 }
}
