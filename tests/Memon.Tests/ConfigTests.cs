/*
 * Checks that Save persists Config values into a freshly built Config: the later Append for a key
 * wins, and removed or never set keys read back as null.
 */
using System;
using System.IO;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class ConfigTests
	{
		[Fact]
		public void ValuesSurviveSaveAndReload()
		{
			Config config = new Config();
			config.Append("configTestKey", "1");
			config.Append("configTestKey", "2");
			config.Append("configTestRemoved", "x");
			config.RemoveKey("configTestRemoved");
			config.Save();

			Config reloaded = new Config();
			Assert.Equal("2", reloaded.GetValue("configTestKey"));
			Assert.Null(reloaded.GetValue("configTestRemoved"));
			Assert.Null(reloaded.GetValue("configTestAbsent"));
		}
	}
}
