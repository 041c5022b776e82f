// 作者のライセンス確認の代わり: ここではライセンスを確かめられないので、常に false (未登録) を返す。
namespace Memon {
 public class License {
  public static bool CheckLicenseInfo(Config config) { return false; }
 }
}
