namespace Memon {
 public class License {
  public static bool CheckLicenseInfo(Config config) { return false; }
 }
}
