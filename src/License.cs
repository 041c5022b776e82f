// 作者のライセンス確認の代わり (スタンドイン): ここではライセンスを確かめられないので、常に false (未登録) を返す。
namespace Memon
{
	/// <summary>
	/// ライセンス情報
	/// </summary>
	public class License
	{
		/// <summary>
		/// ライセンス情報を確認する
		/// </summary>
		/// <param name="config">設定情報</param>
		/// <returns>登録済みなら true</returns>
		public static bool CheckLicenseInfo(Config config)
		{
			// Always false, so every caller sees an unregistered license.
			return false;
		}
	}
}
