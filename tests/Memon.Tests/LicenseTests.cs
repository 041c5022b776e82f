using Memon;
using Xunit;

namespace Memon.Tests
{
	public class LicenseTests
	{
		[Fact]
		public void CheckLicenseInfoRefuses()
		{
			Assert.False(License.CheckLicenseInfo(new Config()));
		}
	}
}
