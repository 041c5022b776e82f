using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class RichTextExTests
	{
		[Fact]
		public void BoldOnMixedSelectionKeepsEachRunsFont()
		{
			RichTextEx box = new RichTextEx();
			box.Text = "aaaa bbbb";
			box.Select(0, 4);
			box.SelectionFont = new Font(FontFamily.GenericSerif, 14);
			box.Select(4, 5);
			box.SelectionFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Italic);
			string serif = FontFamily.GenericSerif.Name, sans = FontFamily.GenericSansSerif.Name;

			box.Select(2, 5);
			Assert.False(box.IsBold());
			box.SetBold(true);
			Assert.True(box.IsBold());
			Assert.Equal(2, box.SelectionStart);
			Assert.Equal(5, box.SelectionLength);

			box.Select(0, 2);
			Assert.Equal(FontStyle.Regular, box.SelectionFont.Style);
			box.Select(2, 2);
			Assert.Equal(new Font(serif, 14, FontStyle.Bold), box.SelectionFont);
			box.Select(4, 3);
			Assert.Equal(new Font(sans, 9, FontStyle.Bold | FontStyle.Italic), box.SelectionFont);
			box.Select(7, 2);
			Assert.Equal(new Font(sans, 9, FontStyle.Italic), box.SelectionFont);
		}

		[Fact]
		public void InsertedLinkIsReadBackClickedAndRemoved()
		{
			Form form = new Form();
			RichTextEx box = new RichTextEx();
			box.Dock = DockStyle.Fill;
			form.Controls.Add(box);
			form.Show();
			box.Text = "memo ";
			box.Select(5, 0);
			box.InsertLink("Memon", "http://example.com/memon");
			Assert.Equal("memo Memon#http://example.com/memon", box.Text);
			Assert.Equal(1, box.GetSelectionLink());
			box.Select(2, 0);
			Assert.Equal(0, box.GetSelectionLink());
			box.Select(2, 5);
			Assert.Equal(-1, box.GetSelectionLink());

			string clicked = null;
			box.LinkClicked += (s, e) => clicked = e.LinkText;
			form.Refresh();
			Application.DoEvents();
			Point p = box.GetPositionFromCharIndex(box.Text.IndexOf("example"));
			MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, p.X + 2, p.Y + 3, 0);
			typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { at });
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { at });
			Assert.Equal("http://example.com/memon", clicked.Substring(clicked.LastIndexOf("#") + 1));

			box.Select(6, 2);
			box.SetSelectionLink(false);
			Assert.Equal("memo Memon", box.Text);
			Assert.Equal(0, box.GetSelectionLink());
			form.Close();
		}
	}
}
