/*
 * Tests the RichTextEx editing box shown inside a real Form: bolding across mixed fonts, line
 * breaks after RTF copy and paste, alignment on wrapped paragraphs, and inserted links. ShowBox
 * adds a fresh box to a form and shows it, so the box has a handle and a layout before a test
 * reads lines or character positions. Each test closes its form at the end. Several steps assign
 * Rtf to itself, which sends the text through an RTF write and read before it is checked.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	public class RichTextExTests
	{
		/// <summary>
		/// The box is added docked to fill the form and then shown. Tests that need a fixed width
		/// undock it afterwards.
		/// </summary>
		private static RichTextEx ShowBox(Form form)
		{
			RichTextEx box = new RichTextEx();
			box.Dock = DockStyle.Fill;
			form.Controls.Add(box);
			form.Show();
			return box;
		}

		[Fact]
		public void BoldOnMixedSelectionKeepsEachRunsFont()
		{
			Form form = new Form();
			RichTextEx box = ShowBox(form);
			// Undocked and narrowed to 60 pixels, so "aaaa bbbb" wraps before "bbbb" once WordWrap
			// is turned on.
			box.Dock = DockStyle.None;
			box.Width = 60;
			box.WordWrap = false; // Mono の SelectionFont は折り返しの位置で一文字ずれるので、書式の用意と確認は折り返さずに行う
			box.Text = "aaaa bbbb\nccc";
			box.Select(0, 5);
			// The runs before bolding are: 0–4 "aaaa " in serif 14, 5–8 "bbbb" in sans 9 italic, 9
			// the line break, and 10–12 "ccc" in the box font.
			box.SelectionFont = new Font(FontFamily.GenericSerif, 14);
			box.Select(5, 4);
			box.SelectionFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Italic);
			// New fonts with the same settings serve as expected values, because Font equality
			// compares family, size and style.
			Font serif = new Font(FontFamily.GenericSerif, 14), sans = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Italic);
			box.WordWrap = true;
			Assert.Equal(1, box.GetLineFromCharIndex(5)); // 「bbbb」は折り返した次の行

			// The range 2..10 covers "aa " in serif, "bbbb" in sans italic, the line break and
			// "c". It spans three fonts and a line end, and none of it is bold yet.
			box.Select(2, 9);
			Assert.False(box.IsBold());
			box.SetBold(true);
			Assert.True(box.IsBold());
			// SetBold leaves the selection where it was: it still starts at 2 and is nine
			// characters long.
			Assert.Equal(2, box.SelectionStart);
			Assert.Equal("aa bbbb\nc", box.SelectedText);
			box.WordWrap = false;

			// Characters 0–1 were outside the selection and keep plain serif.
			box.Select(0, 2);
			Assert.Equal(serif, box.SelectionFont);
			box.Select(2, 3);
			Assert.Equal(new Font(serif, FontStyle.Bold), box.SelectionFont);
			box.Select(5, 4);
			// Bold is added to the italic style rather than replacing it.
			Assert.Equal(new Font(sans, FontStyle.Bold | FontStyle.Italic), box.SelectionFont);
			box.Select(10, 1);
			// The "c" at index 10 had the box font and only gains Bold.
			Assert.Equal(new Font(box.Font, FontStyle.Bold), box.SelectionFont);
			box.Select(11, 2);
			// "cc" after the selection keeps its regular style.
			Assert.Equal(FontStyle.Regular, box.SelectionFont.Style);

			// 一行の中でフォントが変わっても文字は左から順に並ぶ
			for (int i = 1; i < 4; i++)
			{
				// Checks indices 1 to 4, inside the first run, where the bold part starts at index
				// 2.
				Assert.True(box.GetPositionFromCharIndex(i + 1).X > box.GetPositionFromCharIndex(i).X);
			}
			form.Close();
		}

		[Fact]
		public void CopiedAndSavedTextKeepsItsLineBreaksAndGainsNoLetters()
		{
			Form form = new Form();
			RichTextEx box = ShowBox(form);
			// 入力した最後の行の文字を BackSpace で消すと、Mono は最後の行の後に \par を書かない
			foreach (char c in "one\rtwo\rthree\b") EditSetupJobsTests.Key(box, 0x102, c);
			// After the RTF round trip the text must still be exactly three lines, with no extra
			// line and no extra letters.
			box.Rtf = box.Rtf;
			Assert.Equal("one\ntwo\nthre", box.Text);

			// 後に別の書式が続く、行の中の範囲 (\par なし) と、行末をまたぐ範囲をコピーして貼る
			box.Text = "ab cd ef\none";
			box.Select(3, 2);
			box.SetBold(true);
			// Bolding "cd" at 3–4 makes the copied "ab c" end inside a bold run. Pasted at the
			// end, the text becomes "ab cd ef\noneab c".
			box.Select(0, 4);
			box.Copy();
			box.Select(box.TextLength, 0);
			box.Paste(DataFormats.GetFormat(DataFormats.Rtf));
			// Indices 6–10 are "ef\non", which crosses the first line break. Appending it gives
			// the text asserted below.
			box.Select(6, 5);
			box.Copy();
			box.Select(box.TextLength, 0);
			box.Paste(DataFormats.GetFormat(DataFormats.Rtf));
			Assert.Equal("ab cd ef\noneab cef\non", box.Text);

			// 行末をまたぐ範囲を行の途中と、途中の行の終わりに貼ると、カーソルの位置で行が分かれる。選んだ行全体にも貼れる
			box.Select(1, 0);
			// The clipboard still holds "ef\non". Pasting it after "a" gives "aef\nonb cd
			// ef\noneab cef\non".
			box.Paste(DataFormats.GetFormat(DataFormats.Rtf));
			// Index 13 is now the end of the middle line "onb cd ef", so the paste splits that
			// line at the caret.
			box.Select(13, 0);
			box.Paste(DataFormats.GetFormat(DataFormats.Rtf));
			box.Focus();
			// Indices 19–27 are the whole line "oneab cef" without its line break. It is replaced
			// by the two pasted lines.
			box.Select(19, 9);
			box.Paste(DataFormats.GetFormat(DataFormats.Rtf));
			box.Rtf = box.Rtf;
			Assert.Equal("aef\nonb cd efef\non\nef\non\non", box.Text);

			// 改行ごとコピーした行を末尾に貼っても落ちず、元に戻す記録は残らない
			box.Select(0, 4);
			box.Copy();
			box.Select(box.TextLength, 0);
			box.Paste(DataFormats.GetFormat(DataFormats.Rtf));
			Assert.False(box.CanUndo);
			box.Rtf = box.Rtf;
			Assert.Equal("aef\nonb cd efef\non\nef\non\nonaef\n", box.Text);
			form.Close();
		}

		[Fact]
		public void AlignmentOfAWrappedFirstParagraphIsReadAndSet()
		{
			Form form = new Form();
			RichTextEx box = ShowBox(form);
			box.Dock = DockStyle.None;
			// A width of 80 pixels makes the 27-character first paragraph wrap onto more than one
			// visual line.
			box.Width = 80;
			box.WordWrap = true;
			box.Text = "one two three four five six\nseven";
			// 折り返した最初の段落の 2 行目以降 (Mono は段落の先頭を 1 行目より前まで探す)
			box.Select(20, 0);
			// Index 20 lies on a later visual line of the first paragraph, and the paragraph
			// starts out left-aligned.
			Assert.Equal(HorizontalAlignment.Left, box.SelectionAlignment);
			box.SelectionAlignment = HorizontalAlignment.Center;
			box.Select(0, 0);
			Assert.Equal(HorizontalAlignment.Center, box.SelectionAlignment);
			// Index 29 is inside "seven", which starts at 28 after the line break at 27. It stays
			// left-aligned, so centering stopped at the end of the first paragraph.
			box.Select(29, 0);
			Assert.Equal(HorizontalAlignment.Left, box.SelectionAlignment);
			form.Close();
		}

		[Fact]
		public void InsertedLinkIsReadBackClickedAndRemoved()
		{
			Form form = new Form();
			RichTextEx box = ShowBox(form);
			box.Text = "memo ";
			box.Select(5, 0);
			box.InsertLink("Memon", "http://example.com/memon");
			// The inserted link is stored in the text as the link text and its target joined by
			// "#".
			Assert.Equal("memo Memon#http://example.com/memon", box.Text);
			// The results checked here are 1 with the caret right after the link, 0 at index 2 in
			// plain text, and -1 for 2..6, which mixes plain text with the link.
			Assert.Equal(1, box.GetSelectionLink());
			box.Select(2, 0);
			Assert.Equal(0, box.GetSelectionLink());
			box.Select(2, 5);
			Assert.Equal(-1, box.GetSelectionLink());

			string clicked = null;
			box.LinkClicked += (s, e) => clicked = e.LinkText;
			// Refresh and DoEvents lay out the text before character positions are read.
			form.Refresh();
			Application.DoEvents();
			Point p = box.GetPositionFromCharIndex(box.Text.IndexOf("example"));
			MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, p.X + 2, p.Y + 3, 0);
			// Control's protected OnMouseMove and OnMouseDown are invoked by reflection, so the
			// box sees a hover and then a left press a few pixels inside "example".
			typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { at });
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { at });
			// LinkText also holds the text before "#", so only the part after the last "#" is
			// compared.
			Assert.Equal("http://example.com/memon", clicked.Substring(clicked.LastIndexOf("#") + 1));

			// Turning the link off on two characters inside "Memon" removes the "#" target part
			// and leaves plain "memo Memon".
			box.Select(6, 2);
			box.SetSelectionLink(false);
			Assert.Equal("memo Memon", box.Text);
			Assert.Equal(0, box.GetSelectionLink());
			form.Close();
		}
	}
}
