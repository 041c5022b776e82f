/*
 * Checks the fourteen-day trial: it writes a first-start time into the form's config, runs the
 * Shown handler through reflection, and reads whether the create-new menu item is left enabled.
 */
using System;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class TrialTests
	{
		private static bool CanCreateAfterStart(DateTime firstStart)
		{
			MainForm form = new MainForm();
			form.config.Append(Constant.CREATED, Convert.ToString(firstStart));
			using (DialogAnswerer answerer = new DialogAnswerer(form))
			{
				DialogAnswerer.Call(form, "MainForm_Shown", form, EventArgs.Empty);
				Assert.Single(answerer.Seen);
			}
			bool enabled = ((ToolStripMenuItem)DialogAnswerer.Field(form, "toolStripMenuItemCreateNew")).Enabled;
			form.Dispose();
			return enabled;
		}

		[Fact]
		public void TrialEndsAfterFourteenDaysWithoutALicence()
		{
			Assert.True(CanCreateAfterStart(DateTime.Now.AddDays(-13)));
			Assert.False(CanCreateAfterStart(DateTime.Now.AddDays(-15)));
			// A start date one day in the future also disables creation, just as a date more than
			// fourteen days old does.
			Assert.False(CanCreateAfterStart(DateTime.Now.AddDays(1)));
		}
	}
}
