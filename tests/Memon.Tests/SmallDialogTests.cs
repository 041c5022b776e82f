using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class SmallDialogTests
	{
		[Fact]
		public void PasswordFormHashesLikeSetUpFormStoresIt()
		{
			using (PasswordForm form = new PasswordForm())
			{
				form.Controls["textBoxPassword"].Text = "password1";
				// SetUpForm_FormClosing が password 属性に保存する値
				Assert.Equal(Security.CreateHashData("password1"), form.GetHashedPassword());
			}
		}

		[Fact]
		public void ZoomFormAppliesGoodValueAndStaysOpenOnBadOne()
		{
			using (MainForm main = new MainForm())
			using (ZoomSetUpForm form = new ZoomSetUpForm(main))
			{
				form.Show();
				Button ok = (Button)form.Controls["buttonOK"];

				form.SetZoom("150%");
				ok.PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal("150%", main.GetCurrentZoom());

				// 拒否された時は MainForm がエラーを表示する（タイマーで閉じる）
				form.DialogResult = DialogResult.None;
				form.SetZoom("abc");
				bool errorShown = false;
				Timer timer = new Timer();
				timer.Interval = 200;
				timer.Tick += delegate {
					foreach (Form open in Application.OpenForms)
					{
						if (open != form && open != main && open.Modal)
						{
							errorShown = true;
							timer.Stop();
							open.Close();
							return;
						}
					}
				};
				timer.Start();
				ok.PerformClick();
				timer.Stop();
				Assert.True(errorShown);
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.Equal("150%", main.GetCurrentZoom());
			}
		}
	}
}
