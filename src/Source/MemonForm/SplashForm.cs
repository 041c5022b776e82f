using System.Windows.Forms;
namespace Memon {
 public class SplashForm : Form {
  public SplashForm(Config config, MainForm mainForm) {}
  public static void ShowSplash(Config config, MainForm mainForm) {}
 }
}
