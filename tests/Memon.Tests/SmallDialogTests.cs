/*
 * Covers two small dialogs. The first test runs SetUpForm's closing handler with a confirmed
 * encryption password, so UpdateMemonNode stores the hashed password on the root element.
 * PasswordForm must then turn the same text into the identical value. The second test shows a
 * ZoomSetUpForm for a MainForm. A valid zoom closes the dialog with OK and is applied. An invalid
 * one brings up an input-error message, seen through DialogAnswerer, and leaves both the dialog
 * result and the current zoom unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class SmallDialogTests
	{
		[Fact]
		public void PasswordFormHashesLikeSetUpFormStoresIt()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Memon version='4.0'/>");
			using (SetUpForm setUp = new SetUpForm())
			using (PasswordForm form = new PasswordForm())
			{
				// 設定画面で暗号化パスワードを入れて OK した時の保存値
				setUp.LoadMemonNode(doc, folder);
				((CheckBox)DialogAnswerer.Field(setUp, "checkBoxEncrypt")).Checked = true;
				((TextBox)DialogAnswerer.Field(setUp, "textBoxPasswd")).Text = "password1";
				((TextBox)DialogAnswerer.Field(setUp, "textBoxConfirmPasswd")).Text = "password1";
				// DialogResult is set to OK before the closing handler runs, the value an OK click
				// would leave.
				setUp.DialogResult = DialogResult.OK;
				DialogAnswerer.Call(setUp, "SetUpForm_FormClosing", setUp, new FormClosingEventArgs(CloseReason.UserClosing, false));
				Assert.True(setUp.UpdateMemonNode(doc));

				form.Controls["textBoxPassword"].Text = "password1";
				Assert.Equal(doc.DocumentElement.GetAttribute(Constant.PASSWORD), form.GetHashedPassword());
			}
			Directory.Delete(folder, true);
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

				// Resets the result, so the check after the bad input shows that the click did not
				// set OK again.
				form.DialogResult = DialogResult.None;
				form.SetZoom("abc");
				using (DialogAnswerer answerer = new DialogAnswerer(main))
				{
					ok.PerformClick();
					Assert.Contains(answerer.Seen, s => s.EndsWith(Constant.CAPTION_ERROR_INPUT_DATA));
				}
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.Equal("150%", main.GetCurrentZoom());
			}
		}
	}
}
