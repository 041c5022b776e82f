using System.Resources;

namespace Memon.Properties
{
	/// <summary>
	/// Properties/Resources.resx のリソース
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceManager =
			new ResourceManager("Memon.Properties.Resources", typeof(Resources).Assembly);

		/// <summary>
		/// メモファイルの XML スキーマ (Properties/memon.xsd)
		/// </summary>
		internal static string memon
		{
			get { return resourceManager.GetString("memon"); }
		}
	}
}
