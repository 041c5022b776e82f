using System.Reflection;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void MainFormImageListsHoldTheImagesTheDesignerNames()
		{
			using (MainForm form = new MainForm())
			{
				Assert.Equal(18, ImageListOf(form, "imageListGroup").Images.Count);
				Assert.Equal(10, ImageListOf(form, "imageListMemo").Images.Count);
			}
		}

		private static ImageList ImageListOf(MainForm form, string name)
		{
			return (ImageList)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}
	}
}
