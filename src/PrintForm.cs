/*
 * Builds a print dialog for one memo: the user picks printer, paper, orientation, margins in
 * millimetres, header and footer format strings and a font, pages through a scaled preview, then
 * prints through printDocument. Control values are read from Config in the constructor and written
 * back when a print job ends. The Update* methods copy each edited control into
 * printDocument.DefaultPageSettings, and GetDrawArea, getTotalPageNumber and DrawText read those
 * settings back. Preview and printing both measure text on measureGraphics at full point size, so
 * their page breaks match. SetMemoInfo must supply the title and text before the preview paints or
 * a print starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Memon
{
    /// <summary>
    /// PrintForm の概要の説明です。
    /// </summary>
    public class PrintForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 印刷するメモのタイトルです。
        /// </summary>
        private string title;
        /// <summary>
        /// 印刷するメモのテキストです。
        /// </summary>
        private string text;
        /// <summary>
        /// 印刷時の現在のテキストを現在日時です。
        /// </summary>
        private string now;
        /// <summary>
        /// プレビュー時での現在のページ番号です。
        /// </summary>
        private int previewCurrentPageNumber = 1;
        /// <summary>
        /// 印刷時での現在のページ番号です。
        /// </summary>
        private int printCurrentPageNumber = 1;
        /// <summary>
        /// 総ページ数です。
        /// </summary>
        private int totalPageNumber = 1;
        /// <summary>
        /// 印刷時の印刷済み部数です。
        /// </summary>
        private int printCopiedCount = 1;
        /// <summary>
        /// ページの区切りを数える描画面です（プレビューと印刷で同じ区切りにするため）。
        /// </summary>
        private Graphics measureGraphics = Graphics.FromImage(new Bitmap(1, 1));
        /// <summary>
        /// テキストボックスのフォントです。
        /// </summary>
        private Font richTextBoxFont;
        /// <summary>
        /// Kept from the constructor so printDocument_EndPrint can pass it to UpdateConfig; it is
        /// assigned only after LoadConfig has run.
        /// </summary>
        private Config config;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the page settings that every Update* method writes and every measurement reads;
        /// its BeginPrint, PrintPage and EndPrint events drive the print job, and printDialog is
        /// bound to it in InitializeComponent, so choices made in that dialog change these same
        /// settings.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxPrinterName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxPaperSource;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxPaperSize;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown numericUpDownMarginBottom;
        private System.Windows.Forms.NumericUpDown numericUpDownMarginTop;
        private System.Windows.Forms.NumericUpDown numericUpDownMarginRight;
        private System.Windows.Forms.NumericUpDown numericUpDownMarginLeft;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxFontName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.Button buttonFirstPagePreview;
        private System.Windows.Forms.Button buttonLastPagePreview;
        private System.Windows.Forms.Button buttonNextPagePreview;
        private System.Windows.Forms.Button buttonBackPagePreview;
        private System.Windows.Forms.Button buttonPreviewUpdate;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TextBox textBoxHeaderLeft;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioButtonPrintLandscape;
        private System.Windows.Forms.RadioButton radioButtonPrintNotLandscape;
        private System.Windows.Forms.TextBox textBoxHeaderRight;
        private System.Windows.Forms.TextBox textBoxHeaderCenter;
        private System.Windows.Forms.Label labelTotalPageNumber;
        private System.Windows.Forms.TextBox textBoxCurrentPageNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxFooterRight;
        private System.Windows.Forms.TextBox textBoxFooterCenter;
        private System.Windows.Forms.TextBox textBoxFooterLeft;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// 配置揃えです。
        /// </summary>
        private enum Alignment
        {
            /// <summary>
            /// Left needs no branch in DrawHeader or DrawFooter, because a new StringFormat is
            /// already near-aligned.
            /// </summary>
            Left,
            Center,
            Right
        }
        /// <summary>
        /// Order matters: InitializeComponent creates printDocument and the controls, the printer
        /// and font lists must be filled before LoadConfig selects from them, and LoadConfig then
        /// pushes the saved values into printDocument through the Update* methods.
        /// </summary>
        public PrintForm(Config config, Font richTextBoxFont)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // ---プリンタ名をコンボボックスに追加する---
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                // Filled before LoadConfig so a saved printer name can be checked against the
                // installed printers with Items.Contains.
                comboBoxPrinterName.Items.Add(printerName);
            }
            // ---フォント名をコンボボックスに追加する---
            foreach (FontFamily fontFamily in FontFamily.Families)
            {
                // The list must be filled before LoadConfig assigns comboBoxFontName.Text, since
                // that assignment picks among these items.
                comboBoxFontName.Items.Add(fontFamily.Name);
            }
            // Kept as the fallback for font name and size, used in LoadConfig when nothing is
            // saved and in getTotalPageNumber when the chosen size leaves no room for a line.
            this.richTextBoxFont = richTextBoxFont;

            // ---設定ファイルよりデータを読み込む---
            LoadConfig(config, richTextBoxFont);

            // ---変数を初期化する---
            printCurrentPageNumber = 1;
            printCopiedCount = 1;
            this.config = config;
            // Point units make every MeasureString on this 1×1 bitmap return sizes in the unit
            // used by GetDrawArea and the point-sized fonts, whatever the resolution of the screen
            // or printer.
            measureGraphics.PageUnit = GraphicsUnit.Point;
        }
        
        /// <summary>
        /// メモのタイトルとテキストを設定します。
        /// </summary>
        /// <param name="paramTitle">メモのタイトル。</param>
        /// <param name="paramText">メモのテキスト。</param>
        public void SetMemoInfo(string paramTitle, string paramText)
        {
            // Must be called before the preview panel paints or a print starts: DrawText and
            // getTotalPageNumber call Substring on text, which throws NullReferenceException while
            // it is still null.
            title = paramTitle;
            text = paramText;
        }

        /// <summary>
        /// 設定ファイルよりデータを読み込む。
        /// </summary>
        /// <param name="config">設定ファイルの読み込み。</param>
        /// <param name="richTextBoxFont">変更前のテキストボックスのフォント。</param>
        private void LoadConfig(Config config, Font richTextBoxFont)
        {
            // ---プリンタ名を読み込む---
            String comboboxPrinterName;
            // If no printer is saved, or the saved one is not in the installed list, the combo box
            // shows printDocument's current printer name, which right after InitializeComponent is
            // the system default printer.
            comboboxPrinterName = config.GetValue(Constant.PRINT_COMBOBOXPRINTERNAME);
            if (comboboxPrinterName != null)
            {
                // ---設定ファイルのプリンタ名がインストール済みであること---
                if (comboBoxPrinterName.Items.Contains(comboboxPrinterName))
                {
                    comboBoxPrinterName.Text = comboboxPrinterName;
                }
                // ---設定ファイルのプリンタ名がインストール済みではないこと---
                else
                {
                    // ---デフォルトのプリンタ名を設定する---
                    comboBoxPrinterName.Text = printDocument.PrinterSettings.PrinterName;
                }
            }
            else
            {
                // ---デフォルトのプリンタ名を設定する---
                comboBoxPrinterName.Text = printDocument.PrinterSettings.PrinterName;
            }
            // ---プリンタの名前の値に合わせて変更する---
            UpdatePrinterName();

            // ---用紙サイズを読み込む---
            String comboBoxPaperSizeValue; 
            // Paper size and source are read only after UpdatePrinterName, because that call
            // refills both combo boxes from the chosen printer and sets them to its defaults; a
            // saved value can then replace the default.
            comboBoxPaperSizeValue = config.GetValue(Constant.PRINT_COMBOBOXPAPERSIZE);
            if (comboBoxPaperSizeValue != null)
            {
                // comboBoxPaperSize holds PaperSize objects displayed by PaperName, so the saved
                // text is matched against paper names, and UpdatePaperSize copies the selected
                // object into the page settings.
                comboBoxPaperSize.Text = comboBoxPaperSizeValue;
                UpdatePaperSize();
            }

            // ---給紙方法を読み込む---
            String comboBoxPaperSourceValue; 
            comboBoxPaperSourceValue = config.GetValue(Constant.PRINT_COMBOBOXPAPERSOURCE);
            if (comboBoxPaperSourceValue != null)
            {
                // Paper sources are stored in the combo box by SourceName, so UpdatePaperSource
                // has to look the name up again among the printer's PaperSources to get the
                // object.
                comboBoxPaperSource.Text = comboBoxPaperSourceValue;
                UpdatePaperSource();
            }

            // ---印刷の向き（縦）を読み込む---
            String radioButtonPrintNotLandscapeValue; 
            radioButtonPrintNotLandscapeValue =
                config.GetValue(Constant.PRINT_RADIOBUTTONPRINTNOTLANDSCAPECHECKED);
            if (radioButtonPrintNotLandscapeValue != null)
            {
                // Setting Checked raises CheckedChanged when the value changes, which already
                // calls UpdatePrintNotLandscape; the explicit call below also sets Landscape when
                // the value is unchanged and no event fires.
                radioButtonPrintNotLandscape.Checked =
                    Convert.ToBoolean(radioButtonPrintNotLandscapeValue);
                UpdatePrintNotLandscape();
            }

            // ---印刷の向き（横）を読み込む---
            String radioButtonPrintLandscapeValue;
            radioButtonPrintLandscapeValue =
                config.GetValue(Constant.PRINT_RADIOBUTTONPRINTLANDSCAPECHECKED);
            if (radioButtonPrintLandscapeValue != null)
            {
                // The landscape value is applied last, so when both saved values are present, it
                // decides Landscape through UpdatePrintLandscape.
                radioButtonPrintLandscape.Checked =
                    Convert.ToBoolean(radioButtonPrintLandscapeValue);
                UpdatePrintLandscape();   
            }

            // ---余白（左）を読み込む---
            String numericUpDownMarginLeftValue;
            numericUpDownMarginLeftValue =
                config.GetValue(Constant.PRINT_NUMERICUPDOWNMARGINLEFT);
            if (numericUpDownMarginLeftValue != null)
            {
                // Saved margins are whole millimetres measured from the paper edge; the Value
                // setter throws ArgumentOutOfRangeException outside 0 to 1000, the range set in
                // InitializeComponent, and Convert.ToInt32 throws FormatException on non-numeric
                // text.
                numericUpDownMarginLeft.Value =
                    Convert.ToInt32(numericUpDownMarginLeftValue);
                // Runs after the printer has been chosen, since UpdateMarginLeft subtracts that
                // printer's hard margin and may raise the box back to it.
                UpdateMarginLeft();
            }
            
            // ---余白（上）を読み込む---
            String numericUpDownMarginTopValue;
            numericUpDownMarginTopValue =
                config.GetValue(Constant.PRINT_NUMERICUPDOWNMARGINTOP);
            if (numericUpDownMarginTopValue != null)
            {
                numericUpDownMarginTop.Value =
                    Convert.ToInt32(numericUpDownMarginTopValue);
                UpdateMarginTop();
            }

            // ---余白（右）を読み込む---
            String numericUpDownMarginRightValue;
            numericUpDownMarginRightValue =
                config.GetValue(Constant.PRINT_NUMERICUPDOWNMARGINRIGHT);
            if (numericUpDownMarginRightValue != null)
            {
                numericUpDownMarginRight.Value =
                    Convert.ToInt32(numericUpDownMarginRightValue);
                UpdateMarginRight();
            }
            
            // ---余白（下）を読み込む---
            String numericUpDownMarginBottomValue;
            numericUpDownMarginBottomValue =
                config.GetValue(Constant.PRINT_NUMERICUPDOWNMARGINBOTTOM);
            if (numericUpDownMarginBottomValue != null)
            {
                numericUpDownMarginBottom.Value =
                    Convert.ToInt32(numericUpDownMarginBottomValue);
                UpdateMarginBottom();
            }

            // ---テキストのヘッダー（左）を読み込む---
            String textBoxHeaderLeftText;
            textBoxHeaderLeftText = config.GetValue(Constant.PRINT_TEXTBOXHEADERLEFT);
            if (textBoxHeaderLeftText != null)
            {
                // Header and footer strings are stored with their & codes intact and are expanded
                // only by GetFormattedText at drawing time; a saved empty string replaces the
                // designer default, which turns that header or footer off.
                textBoxHeaderLeft.Text = textBoxHeaderLeftText;
            }

            // ---テキストのヘッダー（中央）を読み込む---
            String textBoxHeaderCenterText;
            textBoxHeaderCenterText = config.GetValue(Constant.PRINT_TEXTBOXHEADERCENTER);
            if (textBoxHeaderCenterText != null)
            {
                textBoxHeaderCenter.Text = textBoxHeaderCenterText;
            }

            // ---テキストのヘッダー（右）を読み込む---
            String textBoxHeaderRightText;
            textBoxHeaderRightText = config.GetValue(Constant.PRINT_TEXTBOXHEADERRIGHT);
            if (textBoxHeaderRightText != null)
            {
                textBoxHeaderRight.Text = textBoxHeaderRightText;
            }

            // ---テキストのフッター（左）を読み込む---
            String textBoxFooterLeftText;
            textBoxFooterLeftText = config.GetValue(Constant.PRINT_TEXTBOXFOOTERLEFT);
            if (textBoxFooterLeftText != null)
            {
                textBoxFooterLeft.Text = textBoxFooterLeftText;
            }

            // ---テキストのフッター（中央）を読み込む---
            String textBoxFooterCenterText;
            textBoxFooterCenterText = config.GetValue(Constant.PRINT_TEXTBOXFOOTERCENTER);
            if (textBoxFooterCenterText != null)
            {
                textBoxFooterCenter.Text = textBoxFooterCenterText;
            }

            // ---テキストのフッター（右）を読み込む---
            String textBoxFooterRightText;
            textBoxFooterRightText = config.GetValue(Constant.PRINT_TEXTBOXFOOTERRIGHT);
            if (textBoxFooterRightText != null)
            {
                textBoxFooterRight.Text = textBoxFooterRightText;
            }

            // ---フォント名を読み込む---
            String comboBoxFontNameValue;
            comboBoxFontNameValue = config.GetValue(Constant.PRINT_COMBOBOXFONTNAME);
            if (comboBoxFontNameValue != null)
            {
                // With no saved font, the memo editor's font name is used; DrawText and
                // getTotalPageNumber build their Font from this Text.
                comboBoxFontName.Text = comboBoxFontNameValue;
            }
            else
            {
                comboBoxFontName.Text = richTextBoxFont.Name;
            }

            // ---フォントサイズを読み込む---
            String numericUpDownFontSizeValue;
            numericUpDownFontSizeValue =
                config.GetValue(Constant.PRINT_NUMERICUPDOWNFONTSIZE);
            if (numericUpDownFontSizeValue != null)
            {
                numericUpDownFontSize.Value =
                    Convert.ToInt32(numericUpDownFontSizeValue);
            }
            else
            {
                // Convert.ToInt32 rounds the float size to the nearest whole number, halves to
                // even, so a 10.5-point editor font starts the box at 10; getTotalPageNumber
                // compares against the same rounded value.
                numericUpDownFontSize.Value = Convert.ToInt32(richTextBoxFont.Size);
            }
        }

        /// <summary>
        /// 設定ファイルを更新する。
        /// </summary>
        /// <param name="config">更新する設定ファイル。</param>
        private void UpdateConfig(Config config)
        {
            // Each value is written in the text form LoadConfig parses back: names as shown, flags
            // through Convert.ToString and margins as whole numbers.
            config.Append(Constant.PRINT_COMBOBOXPRINTERNAME, comboBoxPrinterName.Text);
            config.Append(Constant.PRINT_COMBOBOXPAPERSIZE, comboBoxPaperSize.Text);
            config.Append(Constant.PRINT_COMBOBOXPAPERSOURCE,
                          comboBoxPaperSource.Text);
            config.Append(Constant.PRINT_RADIOBUTTONPRINTNOTLANDSCAPECHECKED,
                          Convert.ToString(radioButtonPrintNotLandscape.Checked));
            config.Append(Constant.PRINT_RADIOBUTTONPRINTLANDSCAPECHECKED,
                          Convert.ToString(radioButtonPrintLandscape.Checked));
            // Margins are rounded because LoadConfig reads them with Convert.ToInt32, which would
            // throw on text such as 6.35; Math.Round on a decimal rounds halves to even, so 6.35
            // is saved as 6 and 2.5 as 2.
            config.Append(Constant.PRINT_NUMERICUPDOWNMARGINLEFT,
                          Convert.ToString(Math.Round(numericUpDownMarginLeft.Value)));
            config.Append(Constant.PRINT_NUMERICUPDOWNMARGINTOP,
                          Convert.ToString(Math.Round(numericUpDownMarginTop.Value)));
            config.Append(Constant.PRINT_NUMERICUPDOWNMARGINRIGHT,
                          Convert.ToString(Math.Round(numericUpDownMarginRight.Value)));
            config.Append(Constant.PRINT_NUMERICUPDOWNMARGINBOTTOM,
                          Convert.ToString(Math.Round(numericUpDownMarginBottom.Value)));
            config.Append(Constant.PRINT_TEXTBOXHEADERLEFT, textBoxHeaderLeft.Text);
            config.Append(Constant.PRINT_TEXTBOXHEADERCENTER, textBoxHeaderCenter.Text);
            config.Append(Constant.PRINT_TEXTBOXHEADERRIGHT, textBoxHeaderRight.Text);
            config.Append(Constant.PRINT_TEXTBOXFOOTERLEFT, textBoxFooterLeft.Text);
            config.Append(Constant.PRINT_TEXTBOXFOOTERCENTER, textBoxFooterCenter.Text);
            config.Append(Constant.PRINT_TEXTBOXFOOTERRIGHT, textBoxFooterRight.Text);
            config.Append(Constant.PRINT_COMBOBOXFONTNAME, comboBoxFontName.Text);
            config.Append(Constant.PRINT_NUMERICUPDOWNFONTSIZE,
                          Convert.ToString(numericUpDownFontSize.Value));

            // Save runs only here, and UpdateConfig is called only from printDocument_EndPrint, so
            // closing the form without printing leaves the stored settings unchanged.
            config.Save();
        }

        /// <summary>
        /// 選択されたプリンタにPrintDocumentクラスの値を合わせる。
        /// </summary>
        private void UpdatePrinterProperty()
        {
            // Called after PrinterName changes: it rebuilds both paper lists from the new printer
            // and copies that printer's default page settings into the controls, replacing what
            // the user had set.
            PageSettings pageSettings = printDocument.DefaultPageSettings;
            PrinterSettings printerSettings = printDocument.PrinterSettings;

            comboBoxPaperSize.Items.Clear();
            foreach (PaperSize paperSize in printerSettings.PaperSizes)
            {
                // The PaperSize objects themselves are stored so UpdatePaperSize can cast
                // SelectedItem back; DisplayMember set to PaperName decides the text shown and
                // matched.
                comboBoxPaperSize.Items.Add(paperSize);
            }
            comboBoxPaperSize.Text = pageSettings.PaperSize.PaperName;

            comboBoxPaperSource.Items.Clear();
            foreach (PaperSource paperSource in printerSettings.PaperSources)
            {
                // Only the names are stored here, unlike paper sizes, so UpdatePaperSource
                // searches PaperSources for the object with the selected name.
                comboBoxPaperSource.Items.Add(paperSource.SourceName);
            }
            comboBoxPaperSource.Text = pageSettings.PaperSource.SourceName;

            if (pageSettings.Landscape)
            {
                // If this changes the selection, CheckedChanged fires on both buttons and the
                // orientation handlers write the same Landscape value back.
                radioButtonPrintLandscape.Checked = true;
            }
            else
            {
                radioButtonPrintNotLandscape.Checked = true;
            }

            // The code treats the page Margins as extra space beyond the printer's hard margin, so
            // each box shows their sum in millimetres; with Margins.Left 100 and HardMarginX 25
            // (hundredths of an inch) the box shows 125 × 25.4 / 100 = 31.75 mm.
            int marginLeft = pageSettings.Margins.Left +
                Convert.ToInt32(Math.Round(pageSettings.HardMarginX));
            int marginTop = pageSettings.Margins.Top +
                Convert.ToInt32(Math.Round(pageSettings.HardMarginY));
            int marginRight = pageSettings.Margins.Right +
                Convert.ToInt32(Math.Round(pageSettings.HardMarginX));
            int marginBottom = pageSettings.Margins.Bottom +
                Convert.ToInt32(Math.Round(pageSettings.HardMarginY));

            numericUpDownMarginLeft.Value = ConvertInchToMillimeter(marginLeft);
            numericUpDownMarginTop.Value = ConvertInchToMillimeter(marginTop);
            numericUpDownMarginRight.Value = ConvertInchToMillimeter(marginRight);
            numericUpDownMarginBottom.Value = ConvertInchToMillimeter(marginBottom);
        }

        /// <summary>
        /// インチをmm変換する
        /// </summary>
        /// <param name="value">変換元の値。</param>
        /// <returns>変換元の値をmm変換したもの。</returns>
        private decimal ConvertInchToMillimeter(int value)
        {
            // value is in hundredths of an inch, the unit of Margins and HardMargin: 100 gives
            // 25.4 mm and 39 gives 9.906 mm; the fraction is kept in the decimal.
            decimal millimeterValue = Convert.ToDecimal(
                (value * 25.4) / 100);
            return millimeterValue;
        }
        
        /// <summary>
        /// mmをインチ変換する
        /// </summary>
        /// <param name="value">変換元の値</param>
        /// <returns>変換元の値をインチ変換したもの。</returns>
        private int ConvertMillimeterToInch(decimal value)
        {
            // The inverse of ConvertInchToMillimeter, rounded to whole hundredths of an inch: 10
            // mm gives 1000 / 25.4 = 39.37, which becomes 39, and converting 39 back gives 9.906
            // mm, so a round trip need not return the entered value.
            int inchValue = (int)Math.Round(Convert.ToDouble(value) * 100 / 25.4);
            return inchValue;
        }    

        // ---以下において、PrintDocumentクラスの値を合わせる---
        private void UpdatePrinterName()
        {
            // Setting PrinterName switches printDocument to that printer, and
            // UpdatePrinterProperty then reloads paper lists, orientation and margins from it.
            printDocument.PrinterSettings.PrinterName = comboBoxPrinterName.Text;
            UpdatePrinterProperty();
        }
        private void UpdatePrintNotLandscape()
        {
            // Each orientation handler writes the whole Landscape flag from its own button; since
            // the two buttons are exclusive, both write the same value whichever event fires
            // first.
            if (radioButtonPrintNotLandscape.Checked)
            {
                printDocument.DefaultPageSettings.Landscape = false;
            }
            else
            {
                printDocument.DefaultPageSettings.Landscape = true;
            }
        }
        private void UpdatePrintLandscape()
        {
            if (radioButtonPrintLandscape.Checked)
            {
                printDocument.DefaultPageSettings.Landscape = true;
            }
            else
            {
                printDocument.DefaultPageSettings.Landscape = false;
            }
        }
        private void UpdatePaperSize()
        {
            // SelectedItem is one of the PaperSize objects added in UpdatePrinterProperty, so the
            // cast works for any item the user can select.
            printDocument.DefaultPageSettings.PaperSize =
                (PaperSize)comboBoxPaperSize.SelectedItem;
        }
        private void UpdatePaperSource()
        {
            // Matches the selected name against the printer's sources; with duplicate names the
            // last match wins, and with no match the current PaperSource is kept.
            foreach (PaperSource paperSource in printDocument.PrinterSettings.PaperSources)
            {
                if (paperSource.SourceName == (string)comboBoxPaperSource.SelectedItem)
                {
                    printDocument.DefaultPageSettings.PaperSource = paperSource;
                }
            }
        }
        /// <summary>
        /// 余白（左）の値をPrintDocumentクラスに合わせます。
        /// </summary>
        private void UpdateMarginLeft()
        {
            // HardMarginX is a float in hundredths of an inch; it is rounded to an int so it can
            // be subtracted from the converted box value.
            int hardMarginX = Convert.ToInt32(Math.Round(
                printDocument.DefaultPageSettings.HardMarginX));

            // Example: with a hard margin of 25 and a box value of 10 mm, Margins.Left becomes 39
            // − 25 = 14 hundredths of an inch.
            int appendedLeftMargin = ConvertMillimeterToInch(numericUpDownMarginLeft.Value) -
                hardMarginX;
            // A box value inside the hard margin would give a negative margin, so 0 is stored and
            // the box is raised to the hard margin: 5 mm gives 20 − 25 = −5, which becomes 0, and
            // the box is reset to 6.35 mm.
            if (appendedLeftMargin < 0)
            {
                appendedLeftMargin = 0;
                numericUpDownMarginLeft.Value = ConvertInchToMillimeter(hardMarginX);
            }
            printDocument.DefaultPageSettings.Margins.Left = appendedLeftMargin;
        }
        private void UpdateMarginTop()
        {
            // Same rule as UpdateMarginLeft, but against HardMarginY, which the top and bottom
            // margins share.
            int hardMarginY = Convert.ToInt32(Math.Round(
                printDocument.DefaultPageSettings.HardMarginY));

            int appendedTopMargin = ConvertMillimeterToInch(numericUpDownMarginTop.Value) -
                hardMarginY;
            if (appendedTopMargin < 0)
            {
                appendedTopMargin = 0;
                numericUpDownMarginTop.Value = ConvertInchToMillimeter(hardMarginY);
            }
            printDocument.DefaultPageSettings.Margins.Top = appendedTopMargin;
        }
        private void UpdateMarginRight()
        {
            int hardMarginX = Convert.ToInt32(Math.Round(
                printDocument.DefaultPageSettings.HardMarginX));

            int appendedRightMargin = ConvertMillimeterToInch(numericUpDownMarginRight.Value) -
                hardMarginX;
            if (appendedRightMargin < 0)
            {
                appendedRightMargin = 0;
                numericUpDownMarginRight.Value = ConvertInchToMillimeter(hardMarginX);
            }
            printDocument.DefaultPageSettings.Margins.Right = appendedRightMargin;
        }
        private void UpdateMarginBottom()
        {
            int hardMarginY = Convert.ToInt32(Math.Round(
                printDocument.DefaultPageSettings.HardMarginY));

            int appendedBottomMargin = ConvertMillimeterToInch(numericUpDownMarginBottom.Value) -
                hardMarginY;
            if (appendedBottomMargin < 0)
            {
                appendedBottomMargin = 0;
                numericUpDownMarginBottom.Value = ConvertInchToMillimeter(hardMarginY);
            }
            printDocument.DefaultPageSettings.Margins.Bottom = appendedBottomMargin;
        }
        // ---ここまで---

        /// <summary>
        /// [プリンタ名]のコンボボックスのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPrinterName_SelectionChangeCommitted(object sender,
                                                                 System.EventArgs e)
        {
            // SelectionChangeCommitted fires only for a choice the user makes, not when code sets
            // Text, so the Text assignments in LoadConfig and UpdatePrinterProperty do not lead
            // back into this handler.
            UpdatePrinterName();
        }

        /// <summary>
        /// [用紙サイズ]のコンボボックスのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPaperSize_SelectionChangeCommitted(object sender,
                                                               System.EventArgs e)
        {
            UpdatePaperSize();
        }

        /// <summary>
        /// [給紙方法]のコンボボックスのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPaperSource_SelectionChangeCommitted(object sender,
                                                                  System.EventArgs e)
        {
            UpdatePaperSource();
        }

        /// <summary>
        /// [印刷の向き]の縦ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonPrintNotLandscape_CheckedChanged(object sender,
                                                                 System.EventArgs e)
        {
            // CheckedChanged also fires when code sets Checked in LoadConfig and
            // UpdatePrinterProperty, so this handler runs during those calls as well.
            UpdatePrintNotLandscape();
        }
        
        /// <summary>
        /// [印刷の向き]の横ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonPrintLandscape_CheckedChanged(object sender,
                                                              System.EventArgs e)
        {
            UpdatePrintLandscape();
        }

        /// <summary>
        /// [余白（左）]の数値指定ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownMarginLeft_Leave(object sender, EventArgs e)
        {
            // Margins are applied when focus leaves the box rather than on each value change, so a
            // clamped value is written back once, after editing ends.
            UpdateMarginLeft();
        }

        /// <summary>
        /// [余白（上）]の数値指定ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownMarginTop_Leave(object sender, EventArgs e)
        {
            UpdateMarginTop();
        }

        /// <summary>
        /// [余白（右）]の数値指定ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownMarginRight_Leave(object sender, EventArgs e)
        {
            UpdateMarginRight();
        }

        /// <summary>
        /// [余白（下）]の数値指定ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownMarginBottom_Leave(object sender, EventArgs e)
        {
            UpdateMarginBottom();
        }

        /// <summary>
        /// [プレビュー更新]ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPreviewUpdate_Click(object sender, System.EventArgs e)
        {
            // Invalidate only queues a repaint; panelPreview_Paint then recounts pages and redraws
            // from the current settings and controls, which is how setting changes reach the
            // preview.
            panelPreview.Invalidate();
        }

        /// <summary>
        /// プレビューパネルのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelPreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // プレビューパネルを描画する。
            PageSettings pageSettings = printDocument.DefaultPageSettings;

            // ---ポイント単位で描画する（Mono は PageUnit を文字の位置に反映しないため変換行列で）---
            e.Graphics.ScaleTransform(e.Graphics.DpiX / 72f, e.Graphics.DpiY / 72f);
            // After the scale transform above, one drawing unit is one point, so panel pixels are
            // converted to points with the horizontal DPI; at 96 DPI the 250-pixel panel is 187.5
            // points.
            float previewDpi = e.Graphics.DpiX;

            // ---用紙サイズをポイントに単位変換---
            float paperWidth = ConvertInchToPoint(pageSettings.PaperSize.Width);
            // Paper sizes are hundredths of an inch; ConvertInchToPoint turns a height of 1169
            // into 841.68 points and a width of 827 into 595.44 points.
            float paperHeight = ConvertInchToPoint(pageSettings.PaperSize.Height);
            // ---ピクセルをポイントに単位変換---
            float panelPreviewWidth =
                ConvertPixcelToPoint(panelPreview.Width, previewDpi);
            float panelPreviewHeight =
                ConvertPixcelToPoint(panelPreview.Height, previewDpi);

            // ---プレビューパネルの倍率設定---
            float previewshrinkPercent = 0f;
            // A page taller than the panel is shrunk to the panel height: 187.5 / 841.68 gives a
            // factor of about 0.2228, and the 595.44-point width becomes about 132.6 points. The
            // same factor later scales margins and text.
            if (panelPreviewHeight < paperHeight)
            {
                previewshrinkPercent = panelPreviewHeight / paperHeight;

                paperWidth = previewshrinkPercent * paperWidth;
                paperHeight = panelPreviewHeight;
            }

            // ---ページ用紙のオフセットの算出---
            float paperOffsetX = (panelPreviewWidth - paperWidth) / 2f;
            // The page is centred in the panel; in the example the X offset is (187.5 − 132.6) / 2
            // ≈ 27.4 and the Y offset is 0, since the shrunk height equals the panel height.
            float paperOffsetY = (panelPreviewHeight - paperHeight) / 2f;

            // ---[印刷の向き（横）]にチェック
            paperHeight--;
            // For landscape, the page is turned on its side by swapping width with height and the
            // X offset with the Y offset, giving about 186.5 by 132.6 points at offset (0, 27.4)
            // after the one-point height reduction above.
            if (pageSettings.Landscape)
            {
                float temp = paperOffsetY;
                float tempHeight = paperHeight;
                paperOffsetY = paperOffsetX;
                paperOffsetX = temp;
                paperHeight = paperWidth;
                paperWidth = tempHeight;
            }

            e.Graphics.FillRectangle(Brushes.White,
                paperOffsetX, paperOffsetY, paperWidth, paperHeight);
            e.Graphics.DrawRectangle(Pens.Black,
                paperOffsetX, paperOffsetY, paperWidth, paperHeight);
            
            // Preview margins add the scaled hard margin to the scaled page margin, the same sum
            // UpdatePrinterProperty shows in the boxes; a margin of 100 hundredths of an inch is
            // 72 points, about 16 points at a factor of 0.2228.
            float hardMarginX = previewshrinkPercent *
                ConvertInchToPoint(pageSettings.HardMarginX);
            float hardMarginY = previewshrinkPercent *
                ConvertInchToPoint(pageSettings.HardMarginY);
            float marginLeft = previewshrinkPercent *
                ConvertInchToPoint(pageSettings.Margins.Left) + hardMarginX;
            float marginTop = previewshrinkPercent *
                ConvertInchToPoint(pageSettings.Margins.Top) + hardMarginY;
            float marginRight = previewshrinkPercent *
                ConvertInchToPoint(pageSettings.Margins.Right) + hardMarginX;
            float marginBottom = previewshrinkPercent *
                ConvertInchToPoint(pageSettings.Margins.Bottom) + hardMarginY;

            // ---プレビューパネルの印刷可能領域の設定---
            RectangleF previewDrawArea = new RectangleF();
            previewDrawArea.X = paperOffsetX + marginLeft;
            // In landscape the page has a nonzero Y offset, so it is added; in portrait the top
            // margin alone is used, and the page's Y offset is zero whenever the shrink branch has
            // run.
            previewDrawArea.Y = (pageSettings.Landscape ?
                               paperOffsetY + marginTop : marginTop);
            // The gray rectangle marks the text area on the scaled page; the body text is not laid
            // out in this rectangle but drawn at full size from its corner and then scaled, below.
            previewDrawArea.Width = paperWidth - (marginLeft + marginRight);
            previewDrawArea.Height = paperHeight - (marginTop + marginBottom);

            e.Graphics.DrawRectangle(Pens.Gray, previewDrawArea.X, 
                previewDrawArea.Y, previewDrawArea.Width, previewDrawArea.Height);

            // ---印刷する総ページ数の取得（印刷と同じ大きさで数える）---
            RectangleF pageDrawArea = GetDrawArea();
            // Counting uses GetDrawArea at full print size and measureGraphics, not the panel
            // graphics or the shrunk rectangle, so the preview shows the same page breaks printing
            // produces; the count is kept for the navigation buttons and the &N code.
            totalPageNumber = getTotalPageNumber(measureGraphics, pageDrawArea, 1);
            // ---総ページ数をラベルに表示する---
            labelTotalPageNumber.Text = "/ " + totalPageNumber;
            // ---現在のページ番号が総ページ数を越えていないこと---
            if (previewCurrentPageNumber > totalPageNumber)
            {
                // A setting change can lower the page count below the page being shown, so the
                // preview falls back to page 1 instead of showing a page past the end.
                previewCurrentPageNumber = 1;
                textBoxCurrentPageNumber.Text = "1";
            }

            // ---メモの本文を表示する---
            now = System.DateTime.Now.ToString();
            // The origin moves to the gray rectangle's corner and the scale shrinks everything, so
            // DrawText can lay out text in full-size points at the origin and the result lands
            // inside that rectangle; now is refreshed first so &d shows the current time.
            e.Graphics.TranslateTransform(previewDrawArea.X, previewDrawArea.Y);
            e.Graphics.ScaleTransform(previewshrinkPercent, previewshrinkPercent);
            DrawText(e.Graphics, new RectangleF(PointF.Empty, pageDrawArea.Size), 1,
                     previewCurrentPageNumber);
        }

        /// <summary>
        /// ポイントに単位変換を行う。
        /// </summary>
        /// <param name="value">変換元の単位で表した値。</param>
        /// <returns>ポイントで表した値。</returns>
        private float ConvertInchToPoint(float value)
        {
            // value is hundredths of an inch and an inch is 72 points, so 850 becomes 612 points
            // and 100 becomes 72.
            return (value * 72 / 100);
        }

        /// <summary>
        /// ポイントに単位変換を行う。
        /// </summary>
        /// <param name="value">変換元の単位（ピクセル）で表した値。。</param>
        /// /// <param name="dpi">変換元の解像度（ドット/インチ）。</param>
        /// <returns>ポイントで表した値。</returns>
        private float ConvertPixcelToPoint(float value, float dpi)
        {
            // Points per inch over dots per inch: 250 pixels at 96 DPI give 250 × 72 / 96 = 187.5
            // points.
            return (value * 72 / dpi);
        }

        /// <summary>
        /// Draws one page: headers and footers in the full area, then the slice of text belonging
        /// to page currentPageNumber. That slice is found by measuring from the start of text on
        /// measureGraphics, so the area reductions here must match getTotalPageNumber;
        /// shrinkPercent scales the font size, and both callers pass 1.
        /// </summary>
        private void DrawText(Graphics g, RectangleF drawArea, float shrinkPercent,
                              int currentPageNumber)
        {
            // ---フォントを設定する---
            float fontSize = (float)numericUpDownFontSize.Value * shrinkPercent;
            // Sizes are points because both drawing surfaces use point units; the Font, brush and
            // format are created per call and disposed on both exit paths.
            Font printFont = new Font(comboBoxFontName.Text, fontSize);
            SolidBrush printBrush = new SolidBrush(Color.Black);

            // ---ヘッダー（左）にTextが入力されていること---
            if (textBoxHeaderLeft.Text != "")
            {
                // Headers and footers are drawn in the whole area before it is reduced, so they
                // occupy the bands the body gives up below.
                DrawHeader(g, textBoxHeaderLeft.Text, printFont, printBrush, drawArea,
                           Alignment.Left, currentPageNumber);
            }
            // ---ヘッダー（中央）にTextが入力されていること---
            if (textBoxHeaderCenter.Text != "")
            {
                DrawHeader(g, textBoxHeaderCenter.Text, printFont, printBrush, drawArea,
                           Alignment.Center, currentPageNumber);
            }
            // ---ヘッダー（右）にTextが入力されていること---
            if (textBoxHeaderRight.Text != "")
            {
                DrawHeader(g, textBoxHeaderRight.Text, printFont, printBrush, drawArea,
                           Alignment.Right, currentPageNumber);
            }
            // ---フッター（左）にTextが入力されていること---
            if (textBoxFooterLeft.Text != "")
            {
                DrawFooter(g, textBoxFooterLeft.Text, printFont, printBrush, drawArea,
                           Alignment.Left, currentPageNumber);
            }
            // ---フッター（中央）にTextが入力されていること---
            if (textBoxFooterCenter.Text != "")
            {
                DrawFooter(g, textBoxFooterCenter.Text, printFont, printBrush, drawArea,
                           Alignment.Center, currentPageNumber);
            }
            // ---フッター（右）にTextが入力されていること---
            if (textBoxFooterRight.Text != "")
            {
                DrawFooter(g, textBoxFooterRight.Text, printFont, printBrush, drawArea,
                           Alignment.Right, currentPageNumber);
            }

            // Each header or footer band takes two font sizes: with a 10-point font and both
            // present, the body starts 20 points lower and is 40 points shorter;
            // getTotalPageNumber subtracts the same amounts, or counted and drawn pages would
            // differ.
            float headerFooterOffset = 0f;
            // ---ヘッダー（左）、ヘッダー（中央）、ヘッダー（右）のいずれかにTextが入力
            // されていること---
            if (textBoxHeaderLeft.Text != "" || textBoxHeaderCenter.Text != "" ||
                textBoxHeaderRight.Text != "")
            {
                // ---描画エリアを文字の大きさ２行分下げる---
                headerFooterOffset = fontSize * 2;
                drawArea.Y = drawArea.Y + headerFooterOffset;
                // ---描画エリアを文字の大きさ２行分短くする---
                drawArea.Height = drawArea.Height - headerFooterOffset;
            }
            // ---フッター（左）、フッター（中央）、フッター（右）のいずれかにTextが入力
            // されていること---
            if (textBoxFooterLeft.Text != "" || textBoxFooterCenter.Text != "" ||
                textBoxFooterRight.Text != "")
            {
                // ---描画エリアを文字の大きさ２行分短くする---
                drawArea.Height = drawArea.Height - fontSize * 2;
            }

            // ---印刷する描画エリアを作成する---
            SizeF drawSize = new SizeF(drawArea.Width, drawArea.Height);

            // ---テキストをフォーマットする---
            StringFormat stringFormat = new StringFormat();
            // LineLimit keeps only whole lines in MeasureString and DrawString, so the characters
            // counted for a page end on a line boundary and the next page starts on the following
            // line.
            stringFormat.FormatFlags |= StringFormatFlags.LineLimit;
            
            //---ページ数毎に印刷するテキストを描画エリアに描画する---
            int lineFilled;
            // checkLength is the index in text where the page being measured starts; the
            // MeasureString call below puts the characters fitted into linesFilled and the lines
            // into lineFilled.
            int checkLength = 0;
            int linesFilled = 0;
            string notPrintText = null;
            // ---繰り越された文字列数を保持しているソース上はwhile文に見えるfor文---
            for(int printPageNumber=0; printPageNumber<currentPageNumber; printPageNumber++)
            {
                // Each pass skips the characters the previous page held and measures the rest:
                // with 2500 characters fitting 1000 per page, page 3 measures from 0, 1000 and
                // 2000, and the last measurement fits 500.
                checkLength = checkLength + linesFilled;

                notPrintText = text.Substring(checkLength);
                // ---文字数を数えている間に全ての文字を数え終わった場合は処理を抜ける---
                if (notPrintText.Length == 0)
                {
                    // A page number past the last page of text ends here with only the headers and
                    // footers drawn, releasing the font, brush and format first.
                    printFont.Dispose();
                    printBrush.Dispose();
                    stringFormat.Dispose();
                    return;
                }

                // Measuring on measureGraphics rather than g keeps the breaks the same for preview
                // and printer; g is used only to draw.
                measureGraphics.MeasureString(notPrintText, printFont, drawSize, stringFormat,
                                out linesFilled, out lineFilled);
            }

            // Only the measured characters are drawn, into the reduced area with the same format,
            // so none of the next page's text appears on this one.
            g.DrawString(notPrintText.Substring(0, linesFilled), printFont, printBrush, drawArea, stringFormat);
            printFont.Dispose();
            printBrush.Dispose();
            stringFormat.Dispose();
        }

        /// <summary>
        /// 配置に合わせてヘッダを描画する。
        /// </summary>
        /// <param name="g">printDocumentのGraphicsクラス。</param>
        /// <param name="headerFormat">ヘッダーに表示する書式文字列。</param>
        /// <param name="font">フォント。</param>
        /// <param name="brush">ブラシ。</param>
        /// <param name="drawArea">印刷に使われる描画エリア。</param>
        /// <param name="alignment">ヘッダーの配置</param>
        /// <param name="currentPageNumber">印刷する現在のページ番号。</param>
        private void DrawHeader(Graphics g, string headerFormat, Font font,
                                SolidBrush brush, RectangleF drawArea,
                                Alignment alignment, int currentPageNumber)
        {
            StringFormat stringFormat = new StringFormat();
            // The band is font.Size points high at the top of the area, inside the two-font-size
            // space DrawText later leaves clear above the body.
            RectangleF areaRectangle = new RectangleF(drawArea.X, drawArea.Y,
                                                      drawArea.Width, font.Size);
            // --- 配置を中央にする場合は中央揃えにする。
            if (alignment == Alignment.Center)
            {
                stringFormat.Alignment = StringAlignment.Center;
            }
            // --- 配置を右にする場合は右揃えにする。
            else if (alignment == Alignment.Right)
            {
                stringFormat.Alignment = StringAlignment.Far;
            }
            
            // Codes are expanded for each page, so &n changes from page to page while &N and &d
            // come from fields set before drawing starts.
            string headerText = GetFormattedText(headerFormat, currentPageNumber);
            g.DrawString(headerText, font, brush, areaRectangle, stringFormat);
            stringFormat.Dispose();
        }
        
        /// <summary>
        /// 配置に合わせてフッターを描画する。
        /// </summary>
        /// <param name="g">printDocumentのGraphicsクラス。</param>
        /// <param name="footerFormat">フッターに表示される書式文字列。</param>
        /// <param name="font">フォント。</param>
        /// <param name="brush">ブラシ。</param>
        /// <param name="drawArea">印刷に使われる描画エリア。</param>
        /// <param name="alignment">フッターの配置。</param>
        /// <param name="currentPageNumber">印刷する現在のページ番号。</param>
        private void DrawFooter(Graphics g, string footerFormat, Font font,
                                SolidBrush brush, RectangleF drawArea,
                                Alignment alignment, int currentPageNumber)
        {
            StringFormat stringFormat = new StringFormat();
            // The footer band is the last font.Size points of the full area; DrawText shortens the
            // body by twice that, which leaves a gap above the footer.
            RectangleF areaRectangle = new RectangleF(drawArea.X,
                                                      drawArea.Y + drawArea.Height - font.Size,
                                                      drawArea.Width,
                                                      font.Size);
            // --- 配置を中央にする場合は中央揃えにする。
            if (alignment == Alignment.Center)
            {
                stringFormat.Alignment = StringAlignment.Center;
            }
            // --- 配置を右にする場合は右揃えにする。
            else if (alignment == Alignment.Right)
            {
                stringFormat.Alignment = StringAlignment.Far;
            }

            string footerText = GetFormattedText(footerFormat, currentPageNumber);
            g.DrawString(footerText, font, brush, areaRectangle, stringFormat);
            stringFormat.Dispose();
        }

        /// <summary>
        /// 書式文字列を置き換えた文字列を返す。
        /// </summary>
        /// <param name="format">設定した書式文字列。</param>
        /// <param name="currentPageNumber">印刷する現在のページ番号。</param>
        /// <returns>書式文字列を置き換えた文字列。</returns>
        private string GetFormattedText(string format, int currentPageNumber)
        {
            // Four codes are expanded: &t to title, &d to now, &n to the page passed in and &N to
            // totalPageNumber. A code is expanded only if its form with a doubled & appears
            // nowhere in the string, so one &&t keeps every &t in that string from being replaced.
            string replacedText = format;
            // --- タイトル（'&&t'ではない）を置き換える。
            if (replacedText.IndexOf("&&t") == -1)
            {
                replacedText = replacedText.Replace("&t", title);
            }
            // --- 印刷日時（'&d'ではない）を置き換える。
            if (replacedText.IndexOf("&&d") == -1)
            {
                replacedText = replacedText.Replace("&d", now);
            }
            // --- 現在ページ番号（'&n'ではない）を置き換える。
            if (replacedText.IndexOf("&&n") == -1)
            {
                // Example: the default footer '&n/&N' on page 2 of 5 becomes '2/5'.
                replacedText = replacedText.Replace("&n", Convert.ToString(currentPageNumber));
            }
            // --- 総ページ数（'&N'ではない）を置き換える。
            if (replacedText.IndexOf("&&N") == -1)
            {
                replacedText = replacedText.Replace("&N", Convert.ToString(totalPageNumber));
            }

            // The scan deletes each & not followed by another &, including one at the end. For a
            // pair it steps to the second &, whose next character is then checked in turn: 'A&&tB'
            // loses its second & and becomes 'A&tB'.
            int charIndex = 0;
            while (charIndex != -1)
            {
                charIndex = replacedText.IndexOf('&', charIndex);
                if (charIndex == -1)
                {
                    break;
                }  

                if (charIndex != replacedText.Length-1)
                {
                    // --- '&&'を残し、その他の'&'を削除する。
                    if (replacedText[charIndex + 1] != '&')
                    {
                        // Removing shifts the rest left, so charIndex is not advanced and the
                        // character now at that index is searched again.
                        replacedText = replacedText.Remove(charIndex, 1);                  
                    }
                    else
                    {
                        charIndex++;
                    }
                }
                // --- '&'が最後に見つかった場合は削除する。
                else
                {
                    // A trailing & has nothing after it to pair with, so it is removed and the
                    // scan ends: 'abc&' gives 'abc'.
                    replacedText = replacedText.Remove(charIndex, 1);
                    break;
                }
            }
            // Any doubled & still left after the scan is reduced to a single one.
            replacedText = replacedText.Replace("&&", "&");
            return replacedText;
        }

        /// <summary>
        /// 印刷する総ページ数を取得する。
        /// </summary>
        /// <param name="drawArea">印刷に使われる描画エリア。</param>
        /// <param name="shrinkPercent">プレビューパネルのサイズ設定によって縮小された倍率。</param>
        /// <returns>印刷する総ページ数。</returns>
        private int getTotalPageNumber(Graphics g, RectangleF drawArea,
                                       float shrinkPercent)
        {
            // ---フォント設定をする---
            float fontSize = (float)numericUpDownFontSize.Value * shrinkPercent;

            // ---ヘッダーやフッターの印刷をする箇所を空けるように描画エリアを狭める---
            float headerFooterOffset = 0f;
            // These header and footer reductions repeat DrawText's; only the height matters, since
            // MeasureString takes a size and drawArea_Y is not used for measuring.
            float footerMargin = 0f;
            float drawArea_Y = drawArea.Y, drawArea_Height = drawArea.Height;
            if (textBoxHeaderLeft.Text != "" || textBoxHeaderCenter.Text != "" ||
                textBoxHeaderRight.Text != "")
            {
                headerFooterOffset = fontSize * 2;
                drawArea_Y = drawArea_Y + headerFooterOffset;
                drawArea_Height = drawArea_Height - headerFooterOffset;
            }
            if (textBoxFooterLeft.Text != "" || textBoxFooterCenter.Text != "" ||
                textBoxFooterRight.Text != "")
            {
                footerMargin = fontSize * 2;
                drawArea_Height = drawArea_Height - footerMargin;
            }

            // ---描画エリアが文字サイズより小さいこと---
            if (drawArea_Height < fontSize &&
                numericUpDownFontSize.Value != Convert.ToInt32(richTextBoxFont.Size))
            {
                // ---フォントサイズを変更したテキストボックスのフォントを再取得---
                numericUpDownFontSize.Value = Convert.ToInt32(richTextBoxFont.Size);
                // If the reduced height cannot hold one line, the font size box is reset to the
                // editor font's rounded size and counting starts over; after the reset the sizes
                // are equal, so the condition fails and the recursion goes at most one level deep.
                return getTotalPageNumber(g, drawArea, shrinkPercent);
            }

            // ---フォント設定をする---
            Font printFont = new Font(comboBoxFontName.Text, fontSize);

            // ---印刷する描画エリアを作成---
            SizeF drawSize = new SizeF(drawArea.Width, drawArea_Height);

            // ---テキストのフォーマット---
            StringFormat stringFormat = new StringFormat();
            stringFormat.FormatFlags |= StringFormatFlags.LineLimit;

            // MeasureString's first out argument is characters fitted, here lineFilled, and its
            // second is lines, here linesFilled; charactersFilled sums the characters of all pages
            // counted so far.
            int charactersFilled = 0;
            int lineFilled = 0;
            int linesFilled = 0;
            string notPrintText = null;
            // This local hides the field of the same name; callers store the returned count in the
            // field.
            int totalPageNumber = 0;
            // --- メモのテキストが一文字もないときは印刷を１ページ目で終了する。
            while (true)
            {
                // Trace with 2500 characters fitting 1000 per page: passes start at 0, 1000, 2000
                // and 2500; the fourth finds nothing left, so 4 − 1 = 3 is returned.
                totalPageNumber++;

                charactersFilled = charactersFilled + lineFilled;

                notPrintText = text.Substring(charactersFilled);
                if (notPrintText.Length == 0)
                {
                    printFont.Dispose();
                    stringFormat.Dispose();
                    // --- メモのテキストが一文字もないときは 1 を返す。
                    if (text.Length == 0)
                    {
                        // An empty memo counts as one page, so its headers and footers still
                        // print; the general return below would give 1 − 1 = 0.
                        return 1;
                    }
                    // --- 文字数を数えている間に全ての文字を数え終わった場合はページ数を返す。
                    return totalPageNumber - 1;
                }
            
                g.MeasureString(notPrintText, printFont, drawSize, stringFormat,
                                out lineFilled, out linesFilled);
                // --- 描画エリアに一文字も入らないときは、そこまでのページ数を返す。
                if (lineFilled == 0)
                {
                    printFont.Dispose();
                    stringFormat.Dispose();
                    // If no character fits, charactersFilled would never advance and the loop
                    // would not end, so the count so far, including this empty page, is returned.
                    return totalPageNumber;
                }
            }
        }

        /// <summary>
        /// [印刷]ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrint_Click(object sender, System.EventArgs e)
        {
            // The dialog edits printDocument's PrinterSettings, including Copies and Collate,
            // which printDocument_PrintPage reads; Print then raises BeginPrint, one PrintPage per
            // sheet and EndPrint. As this button's DialogResult is OK, a modally shown form closes
            // after this handler returns, whether or not printing ran.
            if (DialogResult.OK == printDialog.ShowDialog())
            {
                printDocument.Print();
            }
        }

        /// <summary>
        /// [⑥次のページ]ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNextPagePreview_Click(object sender, System.EventArgs e)
        {
            // Next stops at the last page counted by the latest paint; the box is refreshed even
            // when the page does not change.
            if (previewCurrentPageNumber < totalPageNumber)
            {
                previewCurrentPageNumber++;
            }
            panelPreview.Invalidate();
            textBoxCurrentPageNumber.Text = Convert.ToString(previewCurrentPageNumber);
        }

        /// <summary>
        /// [⑤前のページ]ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBackPagePreview_Click(object sender, System.EventArgs e)
        {
            if (previewCurrentPageNumber != 1)
            {
                previewCurrentPageNumber--;
            }
            panelPreview.Invalidate();
            textBoxCurrentPageNumber.Text = Convert.ToString(previewCurrentPageNumber);
        }

        /// <summary>
        /// [最初のページ]ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFirstPagePreview_Click(object sender, System.EventArgs e)
        {
            previewCurrentPageNumber = 1;
            panelPreview.Invalidate();
            textBoxCurrentPageNumber.Text = Convert.ToString(previewCurrentPageNumber);
        }

        /// <summary>
        /// [最後のページ]ボタンのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLastPagePreview_Click(object sender, System.EventArgs e)
        {
            // totalPageNumber holds the count from the latest paint or BeginPrint; if the repaint
            // counts fewer pages, the check in panelPreview_Paint returns to page 1.
            previewCurrentPageNumber = totalPageNumber;
            panelPreview.Invalidate();
            textBoxCurrentPageNumber.Text = Convert.ToString(previewCurrentPageNumber);
        }

        /// <summary>
        /// [⑦テキストボックス]のイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxCurrentPageNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // ---エンターキーが押されたこと---
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Non-numeric text throws FormatException and a value too large for an int
                    // throws OverflowException; an out-of-range page is turned into an exception
                    // too, so every bad entry reaches the same message below. Other keys are
                    // ignored.
                    int number = Convert.ToInt32(textBoxCurrentPageNumber.Text);
                    if (number < 1 || number > totalPageNumber)
                    {
                        throw(new Exception());
                    }
                    previewCurrentPageNumber = number;
                    panelPreview.Invalidate();
                }
                catch (Exception)
                {
                    // previewCurrentPageNumber is assigned only after validation succeeds, so
                    // restoring the box from it shows the page still displayed.
                    MessageBoxEx.Show(this, "正しいページ番号を入力してください。",
                                     Constant.CAPTION_ERROR_INPUT_DATA,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                    // ---現在のページ番号をラベルに表示する---
                    textBoxCurrentPageNumber.Text =
                        Convert.ToString(previewCurrentPageNumber);
                }
            }
        }

        /// <summary>
        /// PrintFormのロードのイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintForm_Load(object sender, System.EventArgs e)
        {
            // ---現在のページ番号を初期化---
            textBoxCurrentPageNumber.Text = "1";
            // Load runs before the first paint, so the preview starts on page 1.
            previewCurrentPageNumber = 1;
        }

        /// <summary>
        /// 印刷の印刷のイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // ---印刷文を印刷する。---
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // Point units match GetDrawArea and measureGraphics, so the printed page breaks where
            // getTotalPageNumber counted; the page is drawn at shrink factor 1.
            RectangleF drawArea = GetDrawArea();

            // printCurrentPageNumber and printCopiedCount, reset in BeginPrint, say which page of
            // which copy this sheet is.
            DrawText(e.Graphics, drawArea, 1, printCurrentPageNumber);

            // ---印刷部数が指示されたページ数に達していないこと（先にチェックしない場合、指定されたページを印刷せずに終わる）。---
            if (printCurrentPageNumber * printCopiedCount != totalPageNumber * printDocument.PrinterSettings.Copies)
            {
                // Page stays within 1 to totalPageNumber and copy within 1 to Copies, so their
                // product equals totalPageNumber × Copies only on the last page of the last copy;
                // every earlier sheet asks for another page.
                e.HasMorePages = true;
            }

            // ---[部単位印刷]にチェック---
            if (printDocument.PrinterSettings.Collate)
            {
                // Collated: with 2 pages and 2 copies, the sheets run 1, 2, 1, 2; after the last
                // page, the page goes back to 1 and the copy count goes up.
                if (printCurrentPageNumber == totalPageNumber)
                {
                    printCurrentPageNumber = 1;
                    // ---印刷済みの部数をカウント---
                    printCopiedCount++;
                }
                else
                {
                    printCurrentPageNumber++;
                }
            }
            else
            {
                // Not collated: each page is repeated Copies times before moving on, so 2 pages
                // and 2 copies print 1, 1, 2, 2; here printCopiedCount counts the repeats of the
                // current page.
                if (printDocument.PrinterSettings.Copies == printCopiedCount)
                {
                    printCurrentPageNumber++;
                    printCopiedCount = 1;
                }
                else
                {
                    // ---印刷済みの部数をカウント---
                    printCopiedCount++;
                }
            }
        }

        /// <summary>
        /// 印刷に使われる描画エリアをポイント単位で取得する。
        /// </summary>
        /// <returns>印刷に使われる描画エリア。</returns>
        private RectangleF GetDrawArea()
        {
            // All values are hundredths of an inch turned into points; landscape swaps the paper's
            // width and height, so an 850 by 1100 page becomes 792 by 612 points.
            PageSettings pageSettings = printDocument.DefaultPageSettings;

            // ---用紙サイズをポイントに単位変換---
            float paperWidth = ConvertInchToPoint(pageSettings.PaperSize.Width);
            float paperHeight = ConvertInchToPoint(pageSettings.PaperSize.Height);

            // ---用紙の向き（横）にチェック
            if (pageSettings.Landscape)
            {
                paperWidth = ConvertInchToPoint(pageSettings.PaperSize.Height);
                paperHeight = ConvertInchToPoint(pageSettings.PaperSize.Width);
            }

            // ---マージンをポイントに変換---
            float marginLeft = ConvertInchToPoint(pageSettings.Margins.Left);
            float marginTop = ConvertInchToPoint(pageSettings.Margins.Top);
            float marginRight = ConvertInchToPoint(pageSettings.Margins.Right);
            float marginBottom = ConvertInchToPoint(pageSettings.Margins.Bottom);

            RectangleF drawArea = new RectangleF();
            // X and Y are the page margins alone; the hard margin enters only the width and height
            // below.
            drawArea.X = marginLeft;
            drawArea.Y = marginTop;

            // ---プリンタでハードマージンを設定できない場合は使用用紙内に印刷を収める---
            float hardMarginX = ConvertInchToPoint(pageSettings.HardMarginX);
            float hardMarginY = ConvertInchToPoint(pageSettings.HardMarginY);
            // The hard margin is taken from both sides: for an 850 by 1100 portrait page with
            // margins of 100 and hard margins of 25, width = 612 − (36 + 144) = 432 and height =
            // 792 − (36 + 144) = 612 points.
            drawArea.Width = paperWidth - (hardMarginX * 2 + marginLeft + marginRight);
            drawArea.Height = paperHeight - (hardMarginY * 2 + marginTop + marginBottom);

            return drawArea;
        }

        /// <summary>
        /// 印刷の開始のイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // BeginPrint runs after the print dialog, so the page count below uses the printer and
            // page settings actually printed with; now is stamped once, so &d is the same on every
            // page.
            now = System.DateTime.Now.ToString();
            previewCurrentPageNumber = 1;
            printCurrentPageNumber = 1;
            printCopiedCount = 1;
            // ---総ページ数はプリンタの設定で印刷の前に一度数える---
            totalPageNumber = getTotalPageNumber(measureGraphics, GetDrawArea(), 1);

            // DocumentName is the name the print queue shows for this job.
            printDocument.DocumentName = Constant.MEMON + ":" + title;
        }

        /// <summary>
        /// 印刷の終了のイベントメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Saving here means the dialog's settings are stored only when a print job ends.
            UpdateConfig(config);
        }
        
        /// <summary>
        ///  使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components owns the image list created with it in InitializeComponent.
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxPrinterName = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxPaperSource = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxPaperSize = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxFooterRight = new System.Windows.Forms.TextBox();
            this.textBoxFooterCenter = new System.Windows.Forms.TextBox();
            this.textBoxFooterLeft = new System.Windows.Forms.TextBox();
            this.textBoxHeaderRight = new System.Windows.Forms.TextBox();
            this.textBoxHeaderCenter = new System.Windows.Forms.TextBox();
            this.textBoxHeaderLeft = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonPrintLandscape = new System.Windows.Forms.RadioButton();
            this.radioButtonPrintNotLandscape = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDownMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMarginTop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMarginRight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxFontName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.labelTotalPageNumber = new System.Windows.Forms.Label();
            this.textBoxCurrentPageNumber = new System.Windows.Forms.TextBox();
            this.buttonLastPagePreview = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonNextPagePreview = new System.Windows.Forms.Button();
            this.buttonBackPagePreview = new System.Windows.Forms.Button();
            this.buttonFirstPagePreview = new System.Windows.Forms.Button();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.buttonPreviewUpdate = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginLeft)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.comboBoxPrinterName);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 44);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "プリンタ名";
            // 
            // comboBoxPrinterName
            // 
            this.comboBoxPrinterName.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinterName.FormattingEnabled = true;
            this.comboBoxPrinterName.Location = new System.Drawing.Point(11, 15);
            this.comboBoxPrinterName.MaxDropDownItems = 20;
            this.comboBoxPrinterName.Name = "comboBoxPrinterName";
            this.comboBoxPrinterName.Size = new System.Drawing.Size(263, 20);
            this.comboBoxPrinterName.Sorted = true;
            this.comboBoxPrinterName.TabIndex = 0;
            this.comboBoxPrinterName.SelectionChangeCommitted +=
                new System.EventHandler(this.comboBoxPrinterName_SelectionChangeCommitted);
            // 
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.comboBoxPaperSource);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.comboBoxPaperSize);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(12, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(282, 78);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "用紙";
            // 
            // comboBoxPaperSource
            // 
            this.comboBoxPaperSource.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperSource.FormattingEnabled = true;
            this.comboBoxPaperSource.Location = new System.Drawing.Point(71, 48);
            this.comboBoxPaperSource.Name = "comboBoxPaperSource";
            this.comboBoxPaperSource.Size = new System.Drawing.Size(203, 20);
            this.comboBoxPaperSource.TabIndex = 1;
            this.comboBoxPaperSource.SelectionChangeCommitted +=
                new System.EventHandler(this.comboBoxPaperSource_SelectionChangeCommitted);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "給紙方法：";
            // 
            // comboBoxPaperSize
            //
            this.comboBoxPaperSize.DisplayMember = "PaperName";
            this.comboBoxPaperSize.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperSize.FormattingEnabled = true;
            this.comboBoxPaperSize.Location = new System.Drawing.Point(71, 16);
            this.comboBoxPaperSize.Name = "comboBoxPaperSize";
            this.comboBoxPaperSize.Size = new System.Drawing.Size(203, 20);
            this.comboBoxPaperSize.TabIndex = 0;
            this.comboBoxPaperSize.SelectionChangeCommitted +=
                new System.EventHandler(this.comboBoxPaperSize_SelectionChangeCommitted);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "サイズ：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBoxFooterRight);
            this.groupBox3.Controls.Add(this.textBoxFooterCenter);
            this.groupBox3.Controls.Add(this.textBoxFooterLeft);
            this.groupBox3.Controls.Add(this.textBoxHeaderRight);
            this.groupBox3.Controls.Add(this.textBoxHeaderCenter);
            this.groupBox3.Controls.Add(this.textBoxHeaderLeft);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(12, 216);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(282, 88);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ヘッダーとフッター";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "右";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(151, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "中央";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(83, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "左";
            // 
            // textBoxFooterRight
            // 
            this.textBoxFooterRight.Location = new System.Drawing.Point(207, 59);
            this.textBoxFooterRight.Name = "textBoxFooterRight";
            this.textBoxFooterRight.Size = new System.Drawing.Size(64, 19);
            this.textBoxFooterRight.TabIndex = 11;
            // 
            // textBoxFooterCenter
            // 
            this.textBoxFooterCenter.Location = new System.Drawing.Point(133, 59);
            this.textBoxFooterCenter.Name = "textBoxFooterCenter";
            this.textBoxFooterCenter.Size = new System.Drawing.Size(64, 19);
            this.textBoxFooterCenter.TabIndex = 10;
            this.textBoxFooterCenter.Text = "&n/&N";
            // 
            // textBoxFooterLeft
            // 
            this.textBoxFooterLeft.Location = new System.Drawing.Point(59, 59);
            this.textBoxFooterLeft.Name = "textBoxFooterLeft";
            this.textBoxFooterLeft.Size = new System.Drawing.Size(64, 19);
            this.textBoxFooterLeft.TabIndex = 9;
            // 
            // textBoxHeaderRight
            // 
            this.textBoxHeaderRight.Location = new System.Drawing.Point(207, 32);
            this.textBoxHeaderRight.Name = "textBoxHeaderRight";
            this.textBoxHeaderRight.Size = new System.Drawing.Size(64, 19);
            this.textBoxHeaderRight.TabIndex = 8;
            this.textBoxHeaderRight.Text = "&d";
            // 
            // textBoxHeaderCenter
            // 
            this.textBoxHeaderCenter.Location = new System.Drawing.Point(133, 32);
            this.textBoxHeaderCenter.Name = "textBoxHeaderCenter";
            this.textBoxHeaderCenter.Size = new System.Drawing.Size(64, 19);
            this.textBoxHeaderCenter.TabIndex = 7;
            // 
            // textBoxHeaderLeft
            // 
            this.textBoxHeaderLeft.Location = new System.Drawing.Point(59, 32);
            this.textBoxHeaderLeft.Name = "textBoxHeaderLeft";
            this.textBoxHeaderLeft.Size = new System.Drawing.Size(64, 19);
            this.textBoxHeaderLeft.TabIndex = 0;
            this.textBoxHeaderLeft.Text = "&t";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "フッター：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "ヘッダー：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonPrintLandscape);
            this.groupBox4.Controls.Add(this.radioButtonPrintNotLandscape);
            this.groupBox4.Location = new System.Drawing.Point(12, 146);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(75, 64);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "印刷の向き";
            // 
            // radioButtonPrintLandscape
            // 
            this.radioButtonPrintLandscape.AutoSize = true;
            this.radioButtonPrintLandscape.Location = new System.Drawing.Point(22, 39);
            this.radioButtonPrintLandscape.Name = "radioButtonPrintLandscape";
            this.radioButtonPrintLandscape.Size = new System.Drawing.Size(35, 16);
            this.radioButtonPrintLandscape.TabIndex = 1;
            this.radioButtonPrintLandscape.Text = "横";
            this.radioButtonPrintLandscape.UseVisualStyleBackColor = true;
            this.radioButtonPrintLandscape.CheckedChanged +=
                new System.EventHandler(this.radioButtonPrintLandscape_CheckedChanged);
            // 
            // radioButtonPrintNotLandscape
            // 
            this.radioButtonPrintNotLandscape.AutoSize = true;
            this.radioButtonPrintNotLandscape.Checked = true;
            this.radioButtonPrintNotLandscape.Location = new System.Drawing.Point(22, 18);
            this.radioButtonPrintNotLandscape.Name = "radioButtonPrintNotLandscape";
            this.radioButtonPrintNotLandscape.Size = new System.Drawing.Size(35, 16);
            this.radioButtonPrintNotLandscape.TabIndex = 0;
            this.radioButtonPrintNotLandscape.TabStop = true;
            this.radioButtonPrintNotLandscape.Text = "縦";
            this.radioButtonPrintNotLandscape.UseVisualStyleBackColor = true;
            this.radioButtonPrintNotLandscape.CheckedChanged +=
                new System.EventHandler(this.radioButtonPrintNotLandscape_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDownMarginBottom);
            this.groupBox5.Controls.Add(this.numericUpDownMarginTop);
            this.groupBox5.Controls.Add(this.numericUpDownMarginRight);
            this.groupBox5.Controls.Add(this.numericUpDownMarginLeft);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Location = new System.Drawing.Point(93, 146);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(201, 64);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "余白（ミリ）";
            // 
            // numericUpDownMarginBottom
            // 
            this.numericUpDownMarginBottom.Location = new System.Drawing.Point(123, 39);
            this.numericUpDownMarginBottom.Maximum =
                new decimal(new int[] {
        1000,
        0,
        0,
        0});
            this.numericUpDownMarginBottom.Name = "numericUpDownMarginBottom";
            this.numericUpDownMarginBottom.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownMarginBottom.TabIndex = 3;
            this.numericUpDownMarginBottom.Leave +=
                new System.EventHandler(this.numericUpDownMarginBottom_Leave);
            // 
            // numericUpDownMarginTop
            // 
            this.numericUpDownMarginTop.Location = new System.Drawing.Point(26, 39);
            this.numericUpDownMarginTop.Maximum =
                new decimal(new int[] {
        1000,
        0,
        0,
        0});
            this.numericUpDownMarginTop.Name = "numericUpDownMarginTop";
            this.numericUpDownMarginTop.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownMarginTop.TabIndex = 1;
            this.numericUpDownMarginTop.Leave +=
                new System.EventHandler(this.numericUpDownMarginTop_Leave);
            // 
            // numericUpDownMarginRight
            // 
            this.numericUpDownMarginRight.Location = new System.Drawing.Point(123, 14);
            this.numericUpDownMarginRight.Maximum =
                new decimal(new int[] {
        1000,
        0,
        0,
        0});
            this.numericUpDownMarginRight.Name = "numericUpDownMarginRight";
            this.numericUpDownMarginRight.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownMarginRight.TabIndex = 2;
            this.numericUpDownMarginRight.Leave +=
                new System.EventHandler(this.numericUpDownMarginRight_Leave);
            // 
            // numericUpDownMarginLeft
            // 
            this.numericUpDownMarginLeft.Location = new System.Drawing.Point(26, 14);
            this.numericUpDownMarginLeft.Maximum =
                new decimal(new int[] {
        1000,
        0,
        0,
        0});
            this.numericUpDownMarginLeft.Name = "numericUpDownMarginLeft";
            this.numericUpDownMarginLeft.Size = new System.Drawing.Size(70, 19);
            this.numericUpDownMarginLeft.TabIndex = 0;
            this.numericUpDownMarginLeft.Leave +=
                new System.EventHandler(this.numericUpDownMarginLeft_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(102, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "下：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(102, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "右：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 12);
            this.label11.TabIndex = 7;
            this.label11.Text = "上：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "左：";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.numericUpDownFontSize);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.comboBoxFontName);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Location = new System.Drawing.Point(9, 310);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(285, 46);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "フォント";
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(238, 18);
            this.numericUpDownFontSize.Maximum =
                new decimal(new int[] {
        1000,
        0,
        0,
        0});
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.Size = new System.Drawing.Size(39, 19);
            this.numericUpDownFontSize.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "サイズ：";
            // 
            // comboBoxFontName
            // 
            this.comboBoxFontName.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontName.FormattingEnabled = true;
            this.comboBoxFontName.Location = new System.Drawing.Point(62, 17);
            this.comboBoxFontName.MaxDropDownItems = 20;
            this.comboBoxFontName.Name = "comboBoxFontName";
            this.comboBoxFontName.Size = new System.Drawing.Size(131, 20);
            this.comboBoxFontName.Sorted = true;
            this.comboBoxFontName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "フォント名：";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.labelTotalPageNumber);
            this.groupBox7.Controls.Add(this.textBoxCurrentPageNumber);
            this.groupBox7.Controls.Add(this.buttonLastPagePreview);
            this.groupBox7.Controls.Add(this.buttonNextPagePreview);
            this.groupBox7.Controls.Add(this.buttonBackPagePreview);
            this.groupBox7.Controls.Add(this.buttonFirstPagePreview);
            this.groupBox7.Controls.Add(this.panelPreview);
            this.groupBox7.Location = new System.Drawing.Point(300, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(285, 309);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "プレビュー";
            // 
            // labelTotalPageNumber
            // 
            this.labelTotalPageNumber.AutoSize = true;
            this.labelTotalPageNumber.Location = new System.Drawing.Point(143, 287);
            this.labelTotalPageNumber.Name = "labelTotalPageNumber";
            this.labelTotalPageNumber.Size = new System.Drawing.Size(15, 12);
            this.labelTotalPageNumber.TabIndex = 8;
            this.labelTotalPageNumber.Text = "/ ";
            // 
            // textBoxCurrentPageNumber
            // 
            this.textBoxCurrentPageNumber.Location = new System.Drawing.Point(112, 283);
            this.textBoxCurrentPageNumber.Name = "textBoxCurrentPageNumber";
            this.textBoxCurrentPageNumber.Size = new System.Drawing.Size(29, 19);
            this.textBoxCurrentPageNumber.TabIndex = 2;
            this.textBoxCurrentPageNumber.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.textBoxCurrentPageNumber_KeyDown);
            // 
            // buttonLastPagePreview
            // 
            this.buttonLastPagePreview.ImageIndex = 3;
            this.buttonLastPagePreview.ImageList = this.imageList;
            this.buttonLastPagePreview.Location = new System.Drawing.Point(211, 280);
            this.buttonLastPagePreview.Name = "buttonLastPagePreview";
            this.buttonLastPagePreview.Size = new System.Drawing.Size(25, 25);
            this.buttonLastPagePreview.TabIndex = 4;
            this.buttonLastPagePreview.UseVisualStyleBackColor = true;
            this.buttonLastPagePreview.Click +=
                new System.EventHandler(this.buttonLastPagePreview_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "pagestart.ico");
            this.imageList.Images.SetKeyName(1, "pageback.ico");
            this.imageList.Images.SetKeyName(2, "pagenext.ico");
            this.imageList.Images.SetKeyName(3, "pageend.ico");
            // 
            // buttonNextPagePreview
            // 
            this.buttonNextPagePreview.ImageIndex = 2;
            this.buttonNextPagePreview.ImageList = this.imageList;
            this.buttonNextPagePreview.Location = new System.Drawing.Point(182, 280);
            this.buttonNextPagePreview.Name = "buttonNextPagePreview";
            this.buttonNextPagePreview.Size = new System.Drawing.Size(25, 25);
            this.buttonNextPagePreview.TabIndex = 3;
            this.buttonNextPagePreview.UseVisualStyleBackColor = true;
            this.buttonNextPagePreview.Click +=
                new System.EventHandler(this.buttonNextPagePreview_Click);
            // 
            // buttonBackPagePreview
            // 
            this.buttonBackPagePreview.ImageIndex = 1;
            this.buttonBackPagePreview.ImageList = this.imageList;
            this.buttonBackPagePreview.Location = new System.Drawing.Point(81, 280);
            this.buttonBackPagePreview.Name = "buttonBackPagePreview";
            this.buttonBackPagePreview.Size = new System.Drawing.Size(25, 25);
            this.buttonBackPagePreview.TabIndex = 1;
            this.buttonBackPagePreview.UseVisualStyleBackColor = true;
            this.buttonBackPagePreview.Click +=
                new System.EventHandler(this.buttonBackPagePreview_Click);
            // 
            // buttonFirstPagePreview
            // 
            this.buttonFirstPagePreview.ImageIndex = 0;
            this.buttonFirstPagePreview.ImageList = this.imageList;
            this.buttonFirstPagePreview.Location = new System.Drawing.Point(50, 280);
            this.buttonFirstPagePreview.Name = "buttonFirstPagePreview";
            this.buttonFirstPagePreview.Size = new System.Drawing.Size(25, 25);
            this.buttonFirstPagePreview.TabIndex = 0;
            this.buttonFirstPagePreview.UseVisualStyleBackColor = true;
            this.buttonFirstPagePreview.Click +=
                new System.EventHandler(this.buttonFirstPagePreview_Click);
            // 
            // panelPreview
            //             
            this.panelPreview.Location = new System.Drawing.Point(17, 24);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(250, 250);
            this.panelPreview.TabIndex = 0;
            this.panelPreview.Paint +=
                new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
            // 
            // buttonPreviewUpdate
            //             
            this.buttonPreviewUpdate.Location = new System.Drawing.Point(300, 333);
            this.buttonPreviewUpdate.Name = "buttonPreviewUpdate";
            this.buttonPreviewUpdate.Size = new System.Drawing.Size(87, 23);
            this.buttonPreviewUpdate.TabIndex = 9;
            this.buttonPreviewUpdate.Text = "プレビュー更新";
            this.buttonPreviewUpdate.UseVisualStyleBackColor = true;
            this.buttonPreviewUpdate.Click +=
                new System.EventHandler(this.buttonPreviewUpdate_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonPrint.Location = new System.Drawing.Point(399, 333);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(87, 23);
            this.buttonPrint.TabIndex = 0;
            this.buttonPrint.Text = "印刷";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(498, 333);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage +=
                new System.Drawing.Printing.PrintPageEventHandler(
                    this.printDocument_PrintPage);
            this.printDocument.EndPrint +=
                new System.Drawing.Printing.PrintEventHandler(this.printDocument_EndPrint);
            this.printDocument.BeginPrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.printDocument_BeginPrint);
            // 
            // printDialog
            // 
            this.printDialog.AllowPrintToFile = false;
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // PrintForm
            //             
            this.AcceptButton = this.buttonPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(597, 372);
            this.Controls.Add(this.buttonPreviewUpdate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "印刷";
            this.Load += new System.EventHandler(this.PrintForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMarginLeft)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
