/*
 * Drives PrintForm's private print handlers through reflection to check page breaks, header and
 * footer codes, and the saving of margin and orientation settings. Field reads a private field and
 * Call invokes a private method by name. PrintedPages loads a memo of numbered lines, fires
 * BeginPrint once, then fires PrintPage on throwaway bitmap graphics until HasMorePages is false,
 * and counts the pages. The first test finds how many lines fit on one page and checks page counts
 * at multiples of that number, against a real Print and the preview. The second test saves
 * settings through EndPrint and reads them back in a new form built on a fresh Config.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Memon;
using Xunit;

namespace Memon.Tests
{
	/// <summary>
	/// 印刷フォーム。PrintForm はプリンタが無いと作れない（MainForm も開かない）ので、
	/// stubs/printer/start-printer.sh の PDF プリンタが要る。ShowDialog は呼ばない。
	/// </summary>
	public class PrintTests
	{
		/// <summary>
		/// Reads a non-public instance field of PrintForm by its name. A misspelled name makes
		/// GetField return null, so the test fails with a NullReferenceException.
		/// </summary>
		private static object Field(object form, string name)
		{
			return typeof(PrintForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Invokes a non-public instance method of PrintForm with the arguments in order. The event
		/// handlers here take (sender, args), and the tests pass null as the sender.
		/// </summary>
		private static object Call(object form, string name, params object[] args)
		{
			return typeof(PrintForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		/// <summary>
		/// lines 行のメモを印刷のイベント（BeginPrint, PrintPage）で印刷し、印刷したページ数を返す。
		/// </summary>
		private static int PrintedPages(PrintForm form, int lines)
		{
			// Joining with "\n" makes one memo line per number. For example, lines = 3 gives "行
			// 1\n行 2\n行 3". The title is set at the same time, and the &t header code prints it.
			form.SetMemoInfo("題名", string.Join("\n", Enumerable.Range(1, lines).Select(i => "行 " + i)));
			// BeginPrint runs once for the simulated job, before any page, the same order a
			// PrintDocument uses.
			Call(form, "printDocument_BeginPrint", null, new PrintEventArgs());
			int pages = 0;
			PrintPageEventArgs e;
			do
			{
				// Each page is drawn on a fresh 100x100 bitmap that is disposed right after. Only
				// HasMorePages is read back from the handler.
				using (Bitmap bitmap = new Bitmap(100, 100))
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					e = new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null);
					Call(form, "printDocument_PrintPage", null, e);
				}
				pages++;
			} while (e.HasMorePages && pages < 100);
			return pages;
		}

		[Fact]
		public void LongMemoPrintsAsManyPagesAsItFillsWithHeaderAndFooterFilledIn()
		{
			using (PrintForm form = new PrintForm(new Config(), new Font(FontFamily.GenericSansSerif, 10)))
			{
				((TextBox)Field(form, "textBoxHeaderLeft")).Text = "&t";
				((TextBox)Field(form, "textBoxFooterCenter")).Text = "&n / &N";

				// 1ページに収まる行数
				int perPage = 1;
				// Grows perPage while perPage + 1 lines still print on one page, so the loop ends
				// at the largest line count that fits on a page. For example, if 41 lines fit and
				// 42 don't, it stops with perPage = 41. The 300 limit bounds the search.
				while (perPage < 300 && PrintedPages(form, perPage + 1) == 1)
				{
					perPage++;
				}
				// Needs at least ten lines per page, and the search must have stopped before its
				// limit.
				Assert.InRange(perPage, 10, 299);
				// 3 × perPage lines fill exactly three pages, and one more line starts a fourth.
				// The header and footer are filled in on every page.
				Assert.Equal(3, PrintedPages(form, 3 * perPage));
				Assert.Equal(4, PrintedPages(form, 3 * perPage + 1));
				// プリンタ（PDF）への印刷もプレビューも同じページ数になる
				int printed = 0;
				// The last PrintedPages call left the memo at 3 × perPage + 1 lines, so a real
				// Print must raise four PrintPage events. The added handler only counts them.
				PrintDocument printDocument = (PrintDocument)Field(form, "printDocument");
				printDocument.PrintPage += (sender, e) => printed++;
				printDocument.Print();
				Assert.Equal(4, printed);
				using (Bitmap bitmap = new Bitmap(100, 100))
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					// Painting the preview panel fills in the total-page label. "/ 4" shows the
					// preview split the same memo into four pages.
					Call(form, "panelPreview_Paint", null, new PaintEventArgs(g, Rectangle.Empty));
				}
				Assert.Equal("/ 4", ((Label)Field(form, "labelTotalPageNumber")).Text);

				// 総ページ数 4 のときのヘッダー・フッターの書式（&& は & を残し、他の & は消える）
				Assert.Equal("題名 2 / 4 &x q", Call(form, "GetFormattedText", "&t &n / &N &&x &q", 2));
				// "&d" gives exactly the value held in the form's private now field, so the date
				// does not depend on when the call is made.
				Assert.Equal(Field(form, "now"), Call(form, "GetFormattedText", "&d", 1));
			}
		}

		[Fact]
		public void MarginsAndOrientationSetInTheFormComeBackNextTime()
		{
			// The same font object goes to both forms, so the only state carried over is what
			// Config stored.
			Font font = new Font(FontFamily.GenericSansSerif, 10);
			using (PrintForm form = new PrintForm(new Config(), font))
			{
				((RadioButton)Field(form, "radioButtonPrintLandscape")).Checked = true;
				((NumericUpDown)Field(form, "numericUpDownMarginLeft")).Value = 12;
				// Each margin change is followed by its Leave handler, the same call the control
				// makes when focus leaves it.
				Call(form, "numericUpDownMarginLeft_Leave", null, EventArgs.Empty);
				((NumericUpDown)Field(form, "numericUpDownMarginTop")).Value = 34;
				Call(form, "numericUpDownMarginTop_Leave", null, EventArgs.Empty);
				// 印刷の終了で設定ファイルに保存する
				Call(form, "printDocument_EndPrint", null, new PrintEventArgs());
			}

			// A new form on a fresh Config must show what the first form's EndPrint wrote.
			using (PrintForm form = new PrintForm(new Config(), font))
			{
				PageSettings pageSettings = ((PrintDocument)Field(form, "printDocument")).DefaultPageSettings;
				Assert.True(((RadioButton)Field(form, "radioButtonPrintLandscape")).Checked);
				Assert.True(pageSettings.Landscape);
				Assert.Equal(12m, ((NumericUpDown)Field(form, "numericUpDownMarginLeft")).Value);
				Assert.Equal(34m, ((NumericUpDown)Field(form, "numericUpDownMarginTop")).Value);
				// 余白（1/100 インチ）はハードマージンを除いた分
				Assert.Equal(47 - (int)Math.Round(pageSettings.HardMarginX), pageSettings.Margins.Left);
				Assert.Equal(134 - (int)Math.Round(pageSettings.HardMarginY), pageSettings.Margins.Top);

				((RadioButton)Field(form, "radioButtonPrintNotLandscape")).Checked = true;
				// Switching back to portrait and ending the print saves again.
				Call(form, "printDocument_EndPrint", null, new PrintEventArgs());
			}
			// Config holds values as strings, so the checked portrait radio button reads back as
			// "True".
			Assert.Equal("True", new Config().GetValue(Constant.PRINT_RADIOBUTTONPRINTNOTLANDSCAPECHECKED));

			// 余白が広く、印刷のフォントもテキストボックスのフォントも 1 行入らないときは空の 1 ページ
			using (PrintForm form = new PrintForm(new Config(), new Font(FontFamily.GenericSansSerif, 72)))
			{
				((NumericUpDown)Field(form, "numericUpDownFontSize")).Value = 72;
				((NumericUpDown)Field(form, "numericUpDownMarginTop")).Value = 130;
				Call(form, "numericUpDownMarginTop_Leave", null, EventArgs.Empty);
				((NumericUpDown)Field(form, "numericUpDownMarginBottom")).Value = 130;
				Call(form, "numericUpDownMarginBottom_Leave", null, EventArgs.Empty);
				// With 130 top and bottom margins and a 72-point font, three memo lines must still
				// give exactly one page, neither zero pages nor a page loop.
				Assert.Equal(1, PrintedPages(form, 3));
			}
		}
	}
}
