using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// メモ編集用のリッチテキストボックス
	/// </summary>
	/// <remarks>
	/// 書式は選択範囲に SelectionFont で設定する (Mono の RichTextBox には EM_SETCHARFORMAT がない)。
	/// 選択範囲が複数のフォントにまたがるときは、同じフォントの文字の並びごとに設定し、
	/// それぞれのフォント名とサイズを残す。
	/// リンクは URL の文字列 (DetectUrls) で、表示名の付いたリンクは「表示名#URL」と書く
	/// (LinkClicked の LinkText の最後の「#」より後ろが URL)。
	/// </remarks>
	public class RichTextEx : RichTextBox
	{
		#region フィールド

		/// <summary>
		/// リンクとみなす文字列 (「表示名#」と、Mono の DetectUrls が URL とみなす文字列)
		/// </summary>
		private static readonly Regex linkRegex = new Regex(@"(\S+#)?(www\.|https?:/|ftp:/)[\w@\-/:~.?=&]*");

		/// <summary>
		/// 書式の設定、確認のために選択範囲を動かしている間は true (SelectionChanged を起こさない)
		/// </summary>
		private bool isMovingSelection = false;

		#endregion

		#region Mono の文字幅

		/// <summary>
		/// Mono の RichTextBox は、カーニングのあるフォント (DejaVu など) の行では文字の位置を
		/// 行の先頭からの文字列をその文字のフォントで測って決めるので、一行に複数のフォントがあると
		/// 文字が重なったり欠けたりする。Mono の内部の表 (Line.kerning_fonts) を、どのフォントも
		/// 登録しない表に替えて、文字ごとの幅で並べさせる (.NET Framework にはこの型がなく、何もしない)。
		/// </summary>
		static RichTextEx()
		{
			Type line = typeof(TextBoxBase).Assembly.GetType("System.Windows.Forms.Line");
			FieldInfo kerningFonts = line == null ? null : line.GetField("kerning_fonts", BindingFlags.NonPublic | BindingFlags.Static);
			// Each step checks for null or the expected field type, so a runtime without this
			// internal field leaves the constructor with no effect.
			if (kerningFonts != null && kerningFonts.FieldType == typeof(Hashtable))
			{
				// Runs Line's own static constructor first; if it ran after the swap, it would set
				// its own table again over the replacement.
				RuntimeHelpers.RunClassConstructor(line.TypeHandle);
				kerningFonts.SetValue(null, new NoKerningFonts());
			}
		}

		/// <summary>
		/// Add drops every entry and ContainsKey always answers false, so Mono never finds a font
		/// in the kerning table.
		/// </summary>
		private class NoKerningFonts : Hashtable
		{
			public override void Add(object key, object value)
			{
			}

			public override bool ContainsKey(object key)
			{
				return false;
			}
		}

		#endregion

		#region 文字の書式

		/// <summary>
		/// 選択範囲の太字を設定 (true)、解除 (false) します。
		/// </summary>
		public void SetBold(bool bold)
		{
			SetFontStyle(FontStyle.Bold, bold);
		}

		/// <summary>
		/// 選択範囲の斜体を設定 (true)、解除 (false) します。
		/// </summary>
		public void SetItalic(bool italic)
		{
			SetFontStyle(FontStyle.Italic, italic);
		}

		/// <summary>
		/// 選択範囲の下線を設定 (true)、解除 (false) します。
		/// </summary>
		public void SetUnderline(bool underline)
		{
			SetFontStyle(FontStyle.Underline, underline);
		}

		/// <summary>
		/// 選択範囲の打ち消し線を設定 (true)、解除 (false) します。
		/// </summary>
		public void SetStrikeOut(bool strikeout)
		{
			SetFontStyle(FontStyle.Strikeout, strikeout);
		}

		/// <summary>
		/// 選択範囲のすべての文字が太字かどうか
		/// </summary>
		public bool IsBold()
		{
			return HasFontStyle(FontStyle.Bold);
		}

		/// <summary>
		/// 選択範囲のすべての文字が斜体かどうか
		/// </summary>
		public bool IsItalic()
		{
			return HasFontStyle(FontStyle.Italic);
		}

		/// <summary>
		/// 選択範囲のすべての文字が下線かどうか
		/// </summary>
		public bool IsUnderline()
		{
			return HasFontStyle(FontStyle.Underline);
		}

		/// <summary>
		/// 選択範囲のすべての文字が打ち消し線かどうか
		/// </summary>
		public bool IsStrikeout()
		{
			return HasFontStyle(FontStyle.Strikeout);
		}

		/// <summary>
		/// 選択範囲のフォント名を変更します (サイズとスタイルは文字ごとに残す)。
		/// フォント名が空のとき (選択範囲のフォントが混ざっていてツールバーのフォント名が空になった時) は何もしません。
		/// </summary>
		public void SetFontName(string fontName)
		{
			if (fontName == "")
			{
				return;
			}
			ChangeFont(font => new Font(fontName, font.Size, font.Style, font.Unit));
		}

		/// <summary>
		/// 選択範囲のフォントサイズを変更します (フォント名とスタイルは文字ごとに残す)。
		/// </summary>
		/// <param name="twips">サイズ (1/20 ポイント)</param>
		public void SetFontSize(int twips)
		{
			// Twips to points, for example 240 / 20 = 12 pt. The unit is always set to Point,
			// whatever unit the old font used.
			ChangeFont(font => new Font(font.FontFamily, twips / 20f, font.Style, GraphicsUnit.Point, font.GdiCharSet));
		}

		/// <summary>
		/// IME で日本語を入力したときに、英数字が別のフォントに切り替わらないようにします。
		/// </summary>
		public void FixFont()
		{
			LanguageOption &= ~RichTextBoxLanguageOptions.DualFont;
		}

		private void SetFontStyle(FontStyle style, bool on)
		{
			// Keeps family, size and unit; only the given style bit is added or cleared.
			ChangeFont(font => new Font(font, on ? font.Style | style : font.Style & ~style));
		}

		/// <summary>
		/// 選択範囲のすべての文字が指定のスタイルを持つかどうか
		/// </summary>
		private bool HasFontStyle(FontStyle style)
		{
			bool has = true;
			// has starts true and is combined with each run, so an empty selection reports the one
			// font at the caret.
			ForEachFontRun(font => has &= (font.Style & style) == style);
			return has;
		}

		/// <summary>
		/// 選択範囲のフォントを、同じフォントの文字の並びごとに変更します。
		/// Windows の RichTextBox は書式を変えると TextChanged を起こし (メモの変更になる)、Mono は起こさないので、起こします。
		/// </summary>
		private void ChangeFont(Converter<Font, Font> change)
		{
			// Mono は空の選択範囲に SelectionFont を設定しても入力する文字の書式にならず、空の書式の並びが残るだけなので何もしない
			if (SelectedText.Replace("\n", "") == "")
			{
				return;
			}
			ForEachFontRun(font => SelectionFont = change(font));
			// Raised once after all runs, even when no run's font actually changed.
			OnTextChanged(EventArgs.Empty);
		}

		/// <summary>
		/// 選択範囲を行ごと、同じフォントの文字の並びごとに分け、並びごとにそこを選択して action を呼びます。
		/// 終わると元の選択範囲に戻します。
		/// </summary>
		/// <remarks>
		/// Mono の RichTextBox は、SelectionFont で複数の行にまたがる範囲を正しく調べず、折り返した行の
		/// 先頭や末尾では選択範囲を一文字ずらして扱い、SelectionLength は改行を 2 文字と数える。
		/// そのため折り返しを止めて行ごとに調べ、長さは SelectedText から取る。
		/// </remarks>
		private void ForEachFontRun(Action<Font> action)
		{
			int start = SelectionStart;
			string selected = SelectedText;
			// A selection of only line breaks counts as empty; the action gets the caret font, or
			// the control's Font when SelectionFont is null.
			if (selected.Replace("\n", "") == "")
			{
				action(SelectionFont ?? Font);
				return;
			}

			bool wordWrap = WordWrap;
			// Set before WordWrap and Select move the selection, so OnSelectionChanged keeps these
			// moves from listeners.
			isMovingSelection = true;
			try
			{
				WordWrap = false;
				int lineStart = start;
				// lineStart moves by each line's length plus one for the '\n'. Selecting "ab\ncd"
				// at 5 checks 5 to 6, then 8 to 9. Empty lines are skipped.
				foreach (string line in selected.Split('\n'))
				{
					if (line.Length > 0)
					{
						ForEachFontRun(lineStart, line.Length, action);
					}
					lineStart += line.Length + 1;
				}
			}
			finally
			{
				WordWrap = wordWrap;
				// Restores with SelectedText's length, not SelectionLength, because Mono counts a
				// line break as two characters.
				Select(start, selected.Length);
				isMovingSelection = false;
			}
		}

		/// <summary>
		/// 一行の中の start から length 文字を、フォントが一つに決まるまで半分に分けてたどります。
		/// (SelectionFont はフォント名、サイズ、スタイルのどれかが混ざると null)
		/// </summary>
		private void ForEachFontRun(int start, int length, Action<Font> action)
		{
			// Halving narrows mixed ranges. A 5-character range with two fonts splits into 2 and
			// 3, and so on, until each part has one font.
			Select(start, length);
			Font font = SelectionFont;
			if (font != null)
			{
				action(font);
			}
			else if (length > 1)
			{
				// A single character with no single font gets no action call and is skipped.
				ForEachFontRun(start, length / 2, action);
				ForEachFontRun(start + length / 2, length - length / 2, action);
			}
		}

		/// <summary>
		/// 選択範囲の段落の配置。
		/// Mono の SelectionAlignment は、折り返した最初の段落の 2 行目以降に選択の始まりがあると、段落の先頭を
		/// 1 行目より前まで探して NullReferenceException になるので、そのときは選択の始まりを同じ段落の先頭 (文書の先頭) に移して使います。
		/// </summary>
		public new HorizontalAlignment SelectionAlignment
		{
			get
			{
				HorizontalAlignment alignment = HorizontalAlignment.Left;
				// Left is only the initial value; the action always runs and replaces it.
				FromParagraphStart(() => alignment = base.SelectionAlignment);
				return alignment;
			}
			set { FromParagraphStart(() => base.SelectionAlignment = value); }
		}

		/// <summary>
		/// 選択の始まりが最初の段落にあれば、選択を文書の先頭からに広げて action を呼び、元の選択に戻します。
		/// </summary>
		private void FromParagraphStart(Action action)
		{
			int start = SelectionStart;
			int length = SelectedText.Length;
			int firstBreak = Text.IndexOf('\n');
			// No widening is needed when the selection starts at 0 or after the first '\n'. A text
			// with no '\n' is one paragraph, so any start above 0 is widened.
			if (start == 0 || (firstBreak != -1 && firstBreak < start))
			{
				action();
				return;
			}
			isMovingSelection = true;
			try
			{
				// Keeps the selection's end and moves its start to 0; start 7 with length 3
				// selects 0 to 10.
				Select(0, start + length);
				action();
			}
			finally
			{
				Select(start, length);
				isMovingSelection = false;
			}
		}

		/// <summary>
		/// 選択範囲の文字色 (変えると、ChangeFont と同じく TextChanged を起こす)
		/// </summary>
		public new Color SelectionColor
		{
			get { return base.SelectionColor; }
			set
			{
				base.SelectionColor = value;
				// Raised after every set, even when the colour is the same.
				OnTextChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Mono はハンドルを作る前に変わったフォント・文字色を、ハンドルを作る時に全文へ適用し、
		/// 読み込んだメモの書式を消してしまう (Windows では書式が残る)。文字があるときはそれを止めます。
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			FieldInfo delayed = typeof(TextBoxBase).GetField("delayed_font_or_color_change", BindingFlags.Instance | BindingFlags.NonPublic);
			// Only done when there is text to lose; an empty control still takes the pending font
			// or colour.
			if (delayed != null && TextLength != 0)
			{
				delayed.SetValue(this, false);
			}
			base.OnHandleCreated(e);
		}

		/// <summary>
		/// Mono の SelectionFont は、Select と SelectionLength の設定でしか変わらない選択の長さ (selection_length) を使う。
		/// マウスやキーで選択が変わった後に古い長さのまま空の行で呼ぶと NullReferenceException になるので、今の長さに合わせます。
		/// </summary>
		protected override void OnSelectionChanged(EventArgs e)
		{
			FieldInfo selectionLength = typeof(TextBoxBase).GetField("selection_length", BindingFlags.Instance | BindingFlags.NonPublic);
			if (selectionLength != null)
			{
				// Synced on every change, including the moves this class makes while
				// isMovingSelection is true.
				selectionLength.SetValue(this, SelectionLength);
			}
			if (!isMovingSelection)
			{
				base.OnSelectionChanged(e);
			}
		}

		#endregion

		#region Mono の RTF

		/// <summary>
		/// 「\uN?」(前の「\」は区切った「\」だけ)
		/// </summary>
		private static readonly Regex unicodeRegex = new Regex(@"(?<!\\)((?:\\\\)*)\\u([0-9]+)\?");

		/// <summary>
		/// 「\par」(前の「\」は区切った「\」だけ、\pard は含まない)
		/// </summary>
		private static readonly Regex parRegex = new Regex(@"(?<!\\)((?:\\\\)*)\\par(?![a-z])");

		/// <summary>
		/// RTF 形式の内容 (Mono の書き出しを直したもの)。
		/// 設定する時は、先に選択を外します (Mono は選択範囲を残したまま内容を替えると、描画で古い選択範囲を使って落ちる)。
		/// また Mono の読み込みは「\uN?」の文字を一文字ずつ入れ、書式の変わり目に一文字だけ入れた文字には前の文字の書式を付けるので、
		/// 「\uN?」を書式の付く文字 (\'01) として読ませてから、本文のその文字を置き換えます。
		/// Windows と同じく、RTF でない文字列は ArgumentException にし (呼び出し側が文字列として表示する)、元に戻す履歴を消します
		/// (Mono は RTF でない文字列も読み、前の内容の履歴を残すので、元に戻すと本文が壊れる)。
		/// </summary>
		public new string Rtf
		{
			get { return FixMonoRtf(base.Rtf, Text); }
			set
			{
				// An empty string passes this check and is handed to the base as is.
				if (value.Length > 0 && !value.StartsWith("{\\rtf"))
				{
					throw new ArgumentException("File format is not valid.");
				}
				ClearUndo();
				Select(0, 0);
				const BindingFlags Internal = BindingFlags.Instance | BindingFlags.NonPublic;
				FieldInfo documentField = typeof(TextBoxBase).GetField("document", Internal);
				object document = documentField == null ? null : documentField.GetValue(this);
				MethodInfo getLine = document == null ? null : document.GetType().GetMethod("GetLine", Internal);
				// Without Mono's internal document and GetLine, the value goes to the base
				// unchanged.
				if (getLine == null)
				{
					base.Rtf = value;
					return;
				}
				Queue<char> chars = new Queue<char>();
				base.Rtf = unicodeRegex.Replace(value, m => { chars.Enqueue((char)int.Parse(m.Groups[2].Value)); return m.Groups[1].Value + "\\'01"; });
				FieldInfo text = getLine.ReturnType.GetField("text", Internal), recalc = getLine.ReturnType.GetField("recalc", Internal);
				int lines = (int)document.GetType().GetProperty("Lines", Internal).GetValue(document, null);
				// Mono numbers lines from 1, and the scan stops as soon as the queue is empty.
				for (int n = 1; n <= lines && chars.Count > 0; n++)
				{
					object line = getLine.Invoke(document, new object[] { n });
					StringBuilder lineText = (StringBuilder)text.GetValue(line);
					for (int i = 0; i < lineText.Length && chars.Count > 0; i++)
					{
						lineText[i] = lineText[i] == '\x01' ? chars.Dequeue() : lineText[i];
					}
					// Widths were measured for \x01, so each changed line is marked for
					// recalculation before CalculateDocument lays the document out again.
					recalc.SetValue(line, true);
				}
				typeof(TextBoxBase).GetMethod("CalculateDocument", Internal).Invoke(this, null);
			}
		}

		/// <summary>
		/// 選択範囲を、文字列と (Mono の書き出しを直した) RTF でクリップボードにコピーします。
		/// </summary>
		public new void Copy()
		{
			DataObject data = new DataObject(DataFormats.Text, SelectedText);
			data.SetData(DataFormats.Rtf, FixMonoRtf(SelectedRtf, SelectedText));
			Clipboard.SetDataObject(data);
		}

		/// <summary>
		/// 選択範囲をクリップボードにコピーして消します。
		/// </summary>
		public new void Cut()
		{
			Copy();
			SelectedText = "";
		}

		/// <summary>
		/// クリップボードの内容を指定の形式で貼り付けます。Mono は他のプログラムの文字列も RTF として渡し、それを RTF として読むと
		/// 日本語が「?」になるので、RTF の形式でも中身が RTF でなければ文字列として貼り付けます。
		/// また Mono は改行 (\par) のある RTF の最初の段落だけをカーソルの位置に入れ、残りを次の行の先頭に入れる (行を分けない) ので、
		/// 先にカーソルの後に文字があればその位置で行を分けておきます (行全体の選択を改行に置き換えると Mono は落ちるので、選択範囲を消してから。
		/// 末尾で分けると、\par で終わる RTF を空の最後の行の前に入れる時に Mono は落ちます)。Mono は分けた改行の元に戻す記録を古い位置で戻すので、Mono の RTF の貼り付けと同じく記録を残しません。
		/// </summary>
		public new void Paste(DataFormats.Format clipFormat)
		{
			if (clipFormat.Name == DataFormats.Rtf)
			{
				// Convert.ToString turns a missing clipboard entry into an empty string, which
				// fails the prefix test and is pasted as Unicode text.
				string rtf = Convert.ToString(Clipboard.GetData(DataFormats.Rtf));
				if (!rtf.StartsWith("{\\rtf"))
				{
					clipFormat = DataFormats.GetFormat(DataFormats.UnicodeText);
				}
				else if (parRegex.IsMatch(rtf) && typeof(RichTextBox).GetField("rtf_cursor_x", BindingFlags.Instance | BindingFlags.NonPublic) != null)
				{
					// Only reached on Mono (rtf_cursor_x exists) and only when the RTF holds a
					// \par.
					SelectedText = "";
					if (SelectionStart < TextLength)
					{
						SelectedText = "\n";
						// Inserting "\n" leaves the caret after it; stepping back one places the
						// paste before the break, so the rest of the line stays on the next line.
						Select(SelectionStart - 1, 0);
					}
					base.Paste(clipFormat);
					// Clears all undo history, including the history from before the paste.
					ClearUndo();
					return;
				}
			}
			base.Paste(clipFormat);
		}

		/// <summary>
		/// Mono はメニューが受けなかった Ctrl+C、Ctrl+X、Ctrl+V、Shift+Insert を自分でコピー、貼り付けするので
		/// (RTF を直さず、他のプログラムの文字列を化けさせる)、このクラスの Copy、Cut、Paste で行います。
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Base handlers run first; a key that they or the menu marked handled is left alone.
			base.OnKeyDown(e);
			if (e.Handled)
			{
				return;
			}
			// Set before the switch and reset in default, so only the four listed key combinations
			// are consumed.
			e.Handled = true;
			switch (e.KeyData)
			{
				case Keys.Control | Keys.C:
					Copy();
					break;
				case Keys.Control | Keys.X:
					Cut();
					break;
				case Keys.Control | Keys.V:
				case Keys.Shift | Keys.Insert:
					// Both paste keys ask for RTF; Paste falls back to Unicode text when the
					// clipboard content is not RTF.
					Paste(DataFormats.GetFormat(DataFormats.Rtf));
					break;
				default:
					e.Handled = false;
					break;
			}
		}

		/// <summary>
		/// Mono の RTF の書き出しは、ASCII 以外の文字を「\'」と文字コードの 16 進 (2 から 4 桁、区切りなし) で書き
		/// (RTF の「\'」は 2 桁)、最後の行の後にも (選択範囲では、その終わりが行の最後の書式の並びにあれば) \par を書くので、
		/// 読み戻すと日本語が化け、空の行が一つ増える。書き出した文字列 text の文字から各「\'」の桁数を知って「\uN?」に書き換え、
		/// \par が text の改行より多ければ最後の \par を除いて返します。
		/// (Windows の RTF はそのまま返す)
		/// </summary>
		private static string FixMonoRtf(string rtf, string text)
		{
			// Only RTF with Mono's generator tag is rewritten, and escapes are searched only after
			// that tag, so the header is never changed.
			int at = rtf.IndexOf("{\\*\\generator Mono RichTextBox;}");
			if (at == -1)
			{
				return rtf;
			}
			StringBuilder fixedRtf = new StringBuilder(rtf.Length);
			int copied = 0;
			foreach (char c in text)
			{
				// Each non-ASCII character is searched for as its code in uppercase hex; for
				// example, code 300 gives \'12C. Each search starts after the previous match.
				string escape = "\\'" + ((int)c).ToString("X");
				int found = c < 128 ? -1 : rtf.IndexOf(escape, at, StringComparison.Ordinal);
				if (found == -1)
				{
					continue;
				}
				// 本文に「\」「{」「}」があると、Mono は「\'」の「\」も二重にすることがある
				fixedRtf.Append(rtf, copied, (rtf[found - 1] == '\\' ? found - 1 : found) - copied).Append("\\u").Append((int)c).Append('?');
				// at moves past the replaced escape, so the next character's search cannot find
				// the same one again.
				copied = at = found + escape.Length;
			}
			fixedRtf.Append(rtf, copied, rtf.Length - copied);
			MatchCollection pars = parRegex.Matches(fixedRtf.ToString());
			// The number of line breaks is the split count minus one. For "a\nb" there is one
			// break, so a second \par is the extra one.
			if (pars.Count > text.Split('\n').Length - 1)
			{
				Match last = pars[pars.Count - 1];
				// Removes the 4 characters of \par after the paired backslashes that the match
				// began with.
				fixedRtf.Remove(last.Index + last.Groups[1].Length, 4);
			}
			return fixedRtf.ToString();
		}

		#endregion

		#region リンク

		/// <summary>
		/// 選択範囲を URL のリンクに置き換えます。
		/// </summary>
		public void InsertLink(string link)
		{
			SelectedText = link;
		}

		/// <summary>
		/// 選択範囲を、text を表示名とする hyperlink へのリンク「text#hyperlink」に置き換えます。
		/// </summary>
		public void InsertLink(string text, string hyperlink)
		{
			// An empty display name gives a bare URL rather than "#" followed by the URL.
			if (text == "")
			{
				InsertLink(hyperlink);
				return;
			}
			SelectedText = text + "#" + hyperlink;
		}

		/// <summary>
		/// 選択範囲 (カーソル位置) のリンクの有無を返します。
		/// </summary>
		/// <returns>1: すべてリンク、0: リンクなし、-1: リンクとそれ以外が混在</returns>
		public int GetSelectionLink()
		{
			int start = SelectionStart;
			int length = SelectedText.Length;
			Match link = GetLinkAt(start, length);
			if (link == null)
			{
				return 0;
			}
			// Returns 1 only when the first overlapping link covers the whole selection; a partial
			// overlap gives -1.
			if (link.Index <= start && start + length <= link.Index + link.Length)
			{
				return 1;
			}
			return -1;
		}

		/// <summary>
		/// link が false のとき、選択範囲 (カーソル位置) のリンクを外します。表示名の付いたリンクは
		/// 表示名だけを残します。URL の文字列は常にリンクなので、そのまま残ります。
		/// (リンクは InsertLink で作るので、true のときは何もしない)
		/// </summary>
		public void SetSelectionLink(bool link)
		{
			Match match = GetLinkAt(SelectionStart, SelectedText.Length);
			// Only display-name links (group 1 matched) are changed; a bare URL or no link returns
			// with nothing changed.
			if (link || match == null || !match.Groups[1].Success)
			{
				return;
			}
			// hash is the index of the '#' that ends group 1; the '#' and the URL after it are
			// deleted, so only the display name is left.
			int hash = match.Groups[1].Index + match.Groups[1].Length - 1;
			Select(hash, match.Index + match.Length - hash);
			SelectedText = "";
		}

		/// <summary>
		/// 選択範囲に重なる (長さ 0 のときはカーソルの直前の文字を含む) 最初のリンクを返します。
		/// </summary>
		private Match GetLinkAt(int start, int length)
		{
			for (Match match = linkRegex.Match(Text); match.Success; match = match.NextMatch())
			{
				int end = match.Index + match.Length;
				// With no selection, a link counts when the caret is after its first character and
				// no further than its end. For a link at 4 to 9, carets 5 to 9 match and caret 4
				// does not.
				if (length == 0 ? match.Index < start && start <= end : match.Index < start + length && start < end)
				{
					return match;
				}
			}
			return null;
		}

		#endregion
	}
}
