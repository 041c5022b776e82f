/*
 * Holds the constants shared across the program: element and attribute names of the memo XML file,
 * a template for a new empty memo file, keys for the Config settings store, image indices, dialog
 * captions and messages, and builders for update URLs. Most entries are compile-time constants.
 * FILE_PATH_SEPARATOR and the update URLs are computed at run time, the URLs by prefixing the
 * UpdateSiteUrl value from the application's configuration file. Message helpers concatenate their
 * argument into a fixed sentence.
 */
using System;
using System.Configuration;
using System.IO;

namespace Memon
{
	/// <summary>
	/// Memon で使用する定数
	/// </summary>
	public static class Constant
	{
		#region 製品名
		/// <summary>
		/// Product names; MEMON also names the settings subfolder used by Config and the root
		/// element of the memo file template below.
		/// </summary>
		public const string MEMON = "Memon";
		public const string MEMON_LITE = "MemonLite";
		public const string MEMON_PORTABLE = "MemonPortable";
		public const string PELROLOR = "Pelrolor";
		#endregion

		#region メモファイルの要素名、属性名、値
		/// <summary>
		/// Format version written into the root element of every new memo file through
		/// NEW_MEMO_FILE_DATA.
		/// </summary>
		public const string MEMOFILE_VERSION = "4.0";
		/// <summary>
		/// Element names of the memo file: group elements nest other groups and memos, and each
		/// memo element holds the file name of its content as inner text, resolved against
		/// memoBoxPath by the paste code.
		/// </summary>
		public const string GROUP = "group";
		public const string MEMO = "memo";
		/// <summary>
		/// Attribute names read and written through GetNamedItem and CreateAttribute; renaming a
		/// value breaks reading of existing memo files that use the old name.
		/// </summary>
		public const string TITLE = "title";
		public const string VERSION = "version";
		public const string CREATOR = "creator";
		public const string PASSWORD = "password";
		public const string CREATED = "created";
		public const string UPDATED = "updated";
		/// <summary>
		/// Names of the attributes that record the group and memo selected in the file.
		/// </summary>
		public const string CURRENT_GROUP = "currentGroup";
		public const string CURRENT_MEMO = "currentMemo";
		public const string ICON = "icon";
		/// <summary>
		/// iconType says whether the icon attribute refers to a built-in or a custom icon; the
		/// paste code treats a missing iconType as ICONTYPE_STANDARD.
		/// </summary>
		public const string ICONTYPE = "iconType";
		public const string ICONTYPE_STANDARD = "standard";
		public const string ICONTYPE_CUSTOM = "custom";
		/// <summary>
		/// Attribute names for tree state and for the importance and tag shown in the memo list; a
		/// missing importance is shown as --- by the group search.
		/// </summary>
		public const string OPEN = "open";
		public const string IMPORTANCE = "importance";
		public const string TAG = "tag";
		/// <summary>
		/// The type attribute marks sticky memos; paste code compares it with the literal sticky
		/// and turns it into normal on copies.
		/// </summary>
		public const string TYPE = "type";
		/// <summary>
		/// Attribute names for position and size.
		/// </summary>
		public const string X = "x";
		public const string Y = "y";
		public const string WIDTH = "width";
		public const string HEIGHT = "height";
		public const string BACKCOLOR = "backColor";
		/// <summary>
		/// Sort attribute names and their two direction values.
		/// </summary>
		public const string SORT = "sort";
		public const string SORTED_COLUMN = "sortedColumn";
		public const string SORT_ASCENDING = "ascending";
		public const string SORT_DESCENDING = "descending";
		/// <summary>
		/// Boolean values are stored as the lowercase strings true and false.
		/// </summary>
		public const string TRUE = "true";
		public const string FALSE = "false";
		/// <summary>
		/// Template for a new memo file: an XML declaration and an empty root element named after
		/// MEMON carrying version MEMOFILE_VERSION, with CRLF line ends. With the current values
		/// the root element is Memon with version 4.0.
		/// </summary>
		public const string NEW_MEMO_FILE_DATA = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<" + MEMON + " version=\"" + MEMOFILE_VERSION + "\">\r\n</" + MEMON + ">\r\n";
		public const string SECRET_PASSWORD = "MemonSecretPassword";
		#endregion

		#region パス、インデックス
		/// <summary>
		/// Separator of the running platform, used when joining memoBoxPath and a memo file name;
		/// it is only known at run time, so it is static readonly rather than const.
		/// </summary>
		public static readonly string FILE_PATH_SEPARATOR = Path.DirectorySeparatorChar.ToString();
		/// <summary>
		/// Separator inside group paths, fixed to a backslash on every platform; SelectMemo(string)
		/// splits a memo path at its last occurrence.
		/// </summary>
		public const string PATH_SEPARATOR = "\\";
		/// <summary>
		/// Indices in the memo image lists: 0 and 1 are the sort arrows shown in column headers and
		/// 2 is the memo icon used for search result rows.
		/// </summary>
		public const int ICON_INDEX_ASCENDING = 0;
		public const int ICON_INDEX_DECENDING = 1;
		public const int ICON_INDEX_SEARCHFORM_MEMO = 2;
		/// <summary>
		/// Index 2 in the memo list's column order (title, created, updated, importance, tag) is
		/// the updated column; it is kept as a string.
		/// </summary>
		public const string UPDATED_COLUMN_INDEX = "2";
		/// <summary>
		/// Default titles for newly created groups and memos.
		/// </summary>
		public const string NEW_GROUP = "新しいグループ";
		public const string NEW_MEMO = "新しいメモ";
		#endregion

		#region 更新サイト (Memon.exe.config の UpdateSiteUrl)
		/// <summary>
		/// Read on every access from the appSettings key UpdateSiteUrl. If that key is missing,
		/// AppSettings yields null and concatenation treats it as empty, so the URLs below become
		/// bare relative paths.
		/// </summary>
		private static string UpdateSiteUrl
		{
			get { return ConfigurationManager.AppSettings["UpdateSiteUrl"]; }
		}
		/// <summary>
		/// Each path is appended directly, so the configured base URL has to end with a slash.
		/// </summary>
		public static string LATEST_MEMON_VERSION_URL { get { return UpdateSiteUrl + "memon/version.txt"; } }
		public static string LATEST_MEMON_LITE_VERSION_URL { get { return UpdateSiteUrl + "memonlite/version.txt"; } }
		public static string LATEST_MEMON_PORTABLE_VERSION_URL { get { return UpdateSiteUrl + "memonportable/version.txt"; } }
		/// <summary>
		/// The version is embedded as given: for version 1.2 the full archive path is
		/// memon/Memon_v1.2.zip under the base URL.
		/// </summary>
		public static string MEMON_DOWNLOAD_URL(string version) { return UpdateSiteUrl + "memon/Memon_v" + version + ".zip"; }
		public static string MEMON_LITE_DOWNLOAD_URL(string version) { return UpdateSiteUrl + "memonlite/Memon_Lite_v" + version + ".zip"; }
		public static string MEMON_PORTABLE_DOWNLOAD_URL(string version) { return UpdateSiteUrl + "memonportable/Memon_Portable_v" + version + ".zip"; }
		#endregion

		#region 設定キー
		/// <summary>
		/// Keys under which settings are stored through Config; renaming a value orphans settings
		/// already saved under the old key.
		/// </summary>
		public const string SETUP_OPENMEMOFILEUSEDMOSTRECENTLY = "setupOpenMemoFileUsedMostRecently";
		public const string SETUP_NOTSHOWSPLASH = "setupNotShowSplash";
		public const string SETUP_SHOWINTASKBAR = "setupShowInTaskbar";
		public const string SETUP_RICHTEXTBOXWORDWRAP = "setupRichTextBoxWordWrap";
		public const string SETUP_TABSIZE = "setupTabSize";
		public const string SETUP_MANUALSAVE = "setupManualSave";
		public const string SETUP_AUTOSAVETIME = "setupAutoSaveTime";
		public const string SETUP_CREATEBACKUPFILE = "setupCreateBackUpFile";
		public const string SETUP_BACKUPFILEDIR = "setupBackUpFileDir";
		public const string SETUP_APPENDDATETOBACKUPFILENAME = "setupAppendDateToBackUpFileName";
		public const string SETUP_MAXBACKUPFILECHECKED = "setupMaxBackUpFileChecked";
		public const string SETUP_MAXBACKUPFILECOUNT = "setupMaxBackUpFileCount";
		/// <summary>
		/// Each of the four areas (tree view, list view, edit view, menu bar) uses the same five
		/// keys for font name, size, style, color and back color.
		/// </summary>
		public const string SETUP_TREEVIEW_FONTNAME = "setupTreeViewFontName";
		public const string SETUP_TREEVIEW_FONTSIZE = "setupTreeViewFontSize";
		public const string SETUP_TREEVIEW_FONTSTYLE = "setupTreeViewFontStyle";
		public const string SETUP_TREEVIEW_FONTCOLOR = "setupTreeViewFontColor";
		public const string SETUP_TREEVIEW_BACKCOLOR = "setupTreeViewBackColor";
		public const string SETUP_LISTVIEW_FONTNAME = "setupListViewFontName";
		public const string SETUP_LISTVIEW_FONTSIZE = "setupListViewFontSize";
		public const string SETUP_LISTVIEW_FONTSTYLE = "setupListViewFontStyle";
		public const string SETUP_LISTVIEW_FONTCOLOR = "setupListViewFontColor";
		public const string SETUP_LISTVIEW_BACKCOLOR = "setupListViewBackColor";
		public const string SETUP_EDITVIEW_FONTNAME = "setupEditViewFontName";
		public const string SETUP_EDITVIEW_FONTSIZE = "setupEditViewFontSize";
		public const string SETUP_EDITVIEW_FONTSTYLE = "setupEditViewFontStyle";
		public const string SETUP_EDITVIEW_FONTCOLOR = "setupEditViewFontColor";
		public const string SETUP_EDITVIEW_BACKCOLOR = "setupEditViewBackColor";
		public const string SETUP_MENUBAR_FONTNAME = "setupMenuBarFontName";
		public const string SETUP_MENUBAR_FONTSIZE = "setupMenuBarFontSize";
		public const string SETUP_MENUBAR_FONTSTYLE = "setupMenuBarFontStyle";
		public const string SETUP_MENUBAR_FONTCOLOR = "setupMenuBarFontColor";
		public const string SETUP_MENUBAR_BACKCOLOR = "setupMenuBarBackColor";

		/// <summary>
		/// Keys for the state of the single-memo search dialog, one per control.
		/// </summary>
		public const string SEARCH_COMBOBOXSEARCHSTRING = "searchComboBoxSearchString";
		public const string SEARCH_CHECKBOXUSERREGULAREXPRESSIONCHECKED = "searchCheckBoxUseRegularExpressionChecked";
		public const string SEARCH_CHECKBOXSEARCHPERWORDCHECKED = "searchCheckBoxSearchPerWordChecked";
		public const string SEARCH_CHECKBOXDISTINGUISHBIGANDSMALLSTRINGCHECKED = "searchCheckBoxDistinguishBigAndSmallStringChecked";

		/// <summary>
		/// Keys for the state of the group search dialog, whose controls also drive the checks in
		/// MainForm's SearchGroup and CheckSearchCondition.
		/// </summary>
		public const string SEARCHGROUP_COMBOBOXSEARCHSTRING = "searchGroupComboBoxSearchString";
		public const string SEARCHGROUP_RADIOBUTTONONLYNAMECHECKED = "searchGroupRadioButtonOnlyNameChecked";
		public const string SEARCHGROUP_RADIOBUTTONONLYMAINTEXTCHECKED = "searchGroupRadioButtonOnlyMainTextChecked";
		public const string SEARCHGROUP_RADIOBUTTONONLYTAGCHECKED = "searchGroupRadioButtonOnlyTagChecked";
		public const string SEARCHGROUP_RADIOBUTTONMAINTEXTANDNAMEANDTAGCHECKED = "searchGroupRadioButtonMainTextAndNameAndTagChecked";
		public const string SEARCHGROUP_RADIOBUTTONINCLUDEALLCHCHECKED = "searchGroupRadioButtonIncludeAllChecked";
		public const string SEARCHGROUP_RADIOBUTTONINCLUDEORCHCHECKED = "searchGroupRadioButtonIncludeORChecked";
		public const string SEARCHGROUP_RADIOBUTTONCOMPLETEMATCHCHECKED = "searchGroupRadioButtonCompleteMatchChecked";
		public const string SEARCHGROUP_CHECKBOXSEARCHSUBGROUPCHECKED = "searchGroupCheckBoxSearchSubGroupChecked";
		public const string SEARCHGROUP_CHECKBOXUSERREGULAREXPRESSIONCHECKED = "searchGroupCheckBoxUseRegularExpressionChecked";
		public const string SEARCHGROUP_CHECKBOXSEARCHPERWORDCHECKED = "searchGroupCheckBoxSearchPerWordChecked";
		public const string SEARCHGROUP_CHECKBOXDISTINGUISHBIGANDSMALLSTRINGCHECKED = "searchGroupCheckBoxDistinguishBigAndSmallStringChecked";
		public const string SEARCHGROUP_CHECKBOXDATECHECKED = "searchGroupCheckBoxDateChecked";
		public const string SEARCHGROUP_COMBOBOXDATETYPE = "searchGroupComboBoxDateType";
		public const string SEARCHGROUP_COMBOBOXDATECONDITION = "searchGroupComboBoxDateCondition";
		public const string SEARCHGROUP_DATETIMEPICKERFROMDATE = "searchGroupDateTimePickerFromDate";
		public const string SEARCHGROUP_DATETIMEPICKERTODATE = "searchGroupDateTimePickerToDate";
		public const string SEARCHGROUP_CHECKBOXIMPORTANCECHECKED = "searchGroupCheckBoxImportanceChecked";
		public const string SEARCHGROUP_COMBOBOXIMPORTANCECONDITION = "searchGroupComboBoxImportanceCondition";
		public const string SEARCHGROUP_COMBOBOXIMPORTANCEVALUE = "searchGroupComboBoxImportanceValue";

		/// <summary>
		/// Keys for the print dialog's printer, paper, font, orientation, margins and header and
		/// footer texts.
		/// </summary>
		public const string PRINT_COMBOBOXPRINTERNAME = "printComboBoxPrinterName";
		public const string PRINT_COMBOBOXPAPERSIZE = "printComboBoxPaperSize";
		public const string PRINT_COMBOBOXPAPERSOURCE = "printComboBoxPaperSource";
		public const string PRINT_COMBOBOXFONTNAME = "printComboBoxFontName";
		public const string PRINT_NUMERICUPDOWNFONTSIZE = "printNumericUpDownFontSize";
		public const string PRINT_RADIOBUTTONPRINTNOTLANDSCAPECHECKED = "printRadioButtonPrintNotLandscapeChecked";
		public const string PRINT_RADIOBUTTONPRINTLANDSCAPECHECKED = "printRadioButtonPrintLandscapeChecked";
		public const string PRINT_NUMERICUPDOWNMARGINTOP = "printNumericUpDownMarginTop";
		public const string PRINT_NUMERICUPDOWNMARGINBOTTOM = "printNumericUpDownMarginBottom";
		public const string PRINT_NUMERICUPDOWNMARGINLEFT = "printNumericUpDownMarginLeft";
		public const string PRINT_NUMERICUPDOWNMARGINRIGHT = "printNumericUpDownMarginRight";
		public const string PRINT_TEXTBOXHEADERLEFT = "printTextBoxHeaderLeft";
		public const string PRINT_TEXTBOXHEADERCENTER = "printTextBoxHeaderCenter";
		public const string PRINT_TEXTBOXHEADERRIGHT = "printTextBoxHeaderRight";
		public const string PRINT_TEXTBOXFOOTERLEFT = "printTextBoxFooterLeft";
		public const string PRINT_TEXTBOXFOOTERCENTER = "printTextBoxFooterCenter";
		public const string PRINT_TEXTBOXFOOTERRIGHT = "printTextBoxFooterRight";
		#endregion

		#region キャプション
		/// <summary>
		/// Captions of message boxes; the MESSAGE values below give the matching texts.
		/// </summary>
		public const string CAPTION_ERROR = "エラー";
		public const string CAPTION_WARNING = "警告";
		public const string CAPTION_ERROR_INPUT_DATA = "入力エラー";
		public const string CAPTION_ERROR_CHANGE_GROUP_TITLE = "グループ名の変更エラー";
		public const string CAPTION_ERROR_CHANGE_MEMO_TITLE = "メモ名の変更エラー";
		public const string CAPTION_ERROR_COPY_GROUP = "グループのコピーエラー";
		public const string CAPTION_ERROR_MOVE_MEMO = "メモの移動エラー";
		public const string CAPTION_DELETE_GROUP_CONFIRM = "グループの削除確認";
		public const string CAPTION_DELETE_MEMO_CONFIRM = "メモの削除確認";
		public const string CAPTION_OVERWRITE_GROUP_CONFIRM = "グループの上書き確認";
		public const string CAPTION_OVERWRITE_MEMO_CONFIRM = "メモの上書き確認";
		public const string CAPTION_SAVE_MEMOFILE = "メモファイルの保存";
		public const string CAPTION_FINISH_SEARCH = "検索終了";
		public const string CAPTION_CONVERT_MEMO_FILE = "メモファイルの変換";
		public const string CAPTION_MULTIPLEX_START_ERROR = "多重起動エラー";
		#endregion

		#region メッセージ
		/// <summary>
		/// Fixed message texts; line breaks are written as \n.
		/// </summary>
		public const string MESSAGE_MULTIPLEX_START_ERROR = "Memon は既に起動しています。";
		public const string MESSAGE_EXPIRED_TRIAL = "試用期間が終了しました。\nメモファイルの作成、オープンはできません。\n引き続きご利用になる場合は、ライセンスをご購入ください。";
		public const string MESSAGE_SEND_MONEY = "Memon は試用版です。試用期間は14日間です。\n引き続きご利用になる場合は、ライセンスをご購入ください。";
		public const string MESSAGE_MEMO_COUNT = " 件のメモ";
		public const string MESSAGE_INVALID_FONT_SIZE = "フォントサイズには数値を入力してください。";
		public const string MESSAGE_INVALID_ZOOM_DATA = "倍率には 10 から 500 までの数値を入力してください。";
		public const string MESSAGE_PASSWORD_WRONG = "パスワードが違います。";
		public const string MESSAGE_CONFIRM_PASSWORD_WRONG = "確認用のパスワードが一致しません。";
		public const string MESSAGE_PASSWORD_MORE_THAN_8_CHARACTERS = "パスワードは8文字以上で入力してください。";
		public const string MESSAGE_NOT_USE_CHARCTOR_AS_GROUP_LABEL = "グループ名に次の文字は使えません。\n\\ / : * ? \" < > |";
		public const string MESSAGE_NOT_USE_CHARCTOR_AS_MEMO_LABEL = "メモ名に次の文字は使えません。\n\\ / : * ? \" < > |";

		/// <summary>
		/// Each helper places its argument between fixed text without escaping, so a title is shown
		/// exactly as stored.
		/// </summary>
		public static string MESSAGE_SAVE(string fileName) { return "メモファイル「" + fileName + "」は変更されています。\n保存しますか？"; }
		public static string MESSAGE_DELETE_GROUP_CONFIRM(string title) { return "グループ「" + title + "」を削除しますか？\nグループ内のメモもすべて削除されます。"; }
		public static string MESSAGE_DELETE_MEMO_CONFIRM(string title) { return "メモ「" + title + "」を削除しますか？"; }
		/// <summary>
		/// count is turned into text by concatenation, so 3 gives a message beginning with 3
		/// followed by the fixed text.
		/// </summary>
		public static string MESSAGE_DELETE_MEMOS_CONFIRM(int count) { return count + " 件のメモを削除しますか？"; }
		public static string MESSAGE_GROUP_OVERWRITE(string title) { return "グループ「" + title + "」は既に存在します。\n上書きしますか？"; }
		public static string MESSAGE_MEMO_OVERWRITE(string title) { return "メモ「" + title + "」は既に存在します。\n上書きしますか？"; }
		public static string MESSAGE_GROUP_TITLE_DUPLICATE(string title) { return "グループ「" + title + "」の名前を変更できません。同じ名前のグループが既に存在します。"; }
		public static string MESSAGE_MEMO_TITLE_DUPLICATE(string title) { return "メモ「" + title + "」の名前を変更できません。同じ名前のメモが既に存在します。"; }
		public static string MESSAGE_NOT_COPY_GROUP(string title) { return "グループ「" + title + "」を、そのグループ自身やサブグループにはコピーできません。"; }
		public static string MESSAGE_NOT_MOVE_MEMO(string title) { return "メモ「" + title + "」は、同じグループには移動できません。"; }
		public static string MESSAGE_NOT_DELETE_ROOT(string title) { return "「" + title + "」は、削除できません。"; }
		public static string MESSAGE_INVALID_REGEX(string message) { return "正規表現が正しくありません。\n詳細：" + message; }
		/// <summary>
		/// Builds titles for pasted items that clash: count 1 gives the title plus the copy suffix,
		/// higher counts add the number in parentheses, so memo A becomes A - コピー, then A - コピー
		/// (2), then A - コピー (3).
		/// </summary>
		public static string TITLE_COPY(int count, string title) { return count == 1 ? title + " - コピー" : title + " - コピー (" + count + ")"; }
		#endregion
	}
}
