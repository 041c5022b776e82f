/*
 * A non-modal window that searches memos through the owning MainForm and keeps one shared
 * instance. CreateInstance reuses that instance unless it has been disposed or belongs to a
 * different MainForm. The constructor builds the controls, borrows the main form's small image
 * list, and restores the search history and option states from Config through LoadConfig. Pressing
 * Search moves the text to the top of the history and passes the search to MainForm.SearchGroup,
 * which fills listViewResult. Activating a result passes its group path and name back to
 * MainForm.SelectMemo. A close by the user only hides the form, so options and history survive
 * until the next CreateInstance call returns the same object.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// グループ検索フォームクラス（非モーダル）
	/// </summary>
	public class SearchGroupForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 検索文字列の履歴の最大数
		/// </summary>
		private const int MAX_SEARCHSTRING = 10;
		/// <summary>
		/// 検索結果の「グループ」列の位置（SearchGroupFromXmlGroupNodeがグループのパスを入れるサブアイテム）
		/// </summary>
		private const int SUBITEM_INDEX_GROUPPATH = 5;

		/// <summary>
		/// Shared instance; it is replaced when disposed or when another MainForm asks for the
		/// form.
		/// </summary>
		private static SearchGroupForm instance = null;
		/// <summary>
		/// Used for searching, for selecting a found memo and as the source of the result image
		/// list.
		/// </summary>
		private MainForm mainForm;

		public System.Windows.Forms.ComboBox comboBoxSearchString;
		public System.Windows.Forms.RadioButton radioButtonMainTextAndNameAndTag;
		public System.Windows.Forms.RadioButton radioButtonOnlyName;
		public System.Windows.Forms.RadioButton radioButtonOnlyMainText;
		public System.Windows.Forms.RadioButton radioButtonOnlyTag;
		public System.Windows.Forms.RadioButton radioButtonIncludeAll;
		public System.Windows.Forms.RadioButton radioButtonIncludeOR;
		public System.Windows.Forms.RadioButton radioButtonCompleteMatch;
		public System.Windows.Forms.CheckBox checkBoxSearchSubGroup;
		public System.Windows.Forms.CheckBox checkBoxDistinguishBigAndSmallString;
		public System.Windows.Forms.CheckBox checkBoxSearchPerWord;
		public System.Windows.Forms.CheckBox checkBoxUseRegularExpression;
		public System.Windows.Forms.CheckBox checkBoxDate;
		public System.Windows.Forms.ComboBox comboBoxDateType;
		public System.Windows.Forms.DateTimePicker dateTimePickerFromDate;
		public System.Windows.Forms.ComboBox comboBoxDateCondition;
		public System.Windows.Forms.DateTimePicker dateTimePickerToDate;
		public System.Windows.Forms.CheckBox checkBoxImportance;
		public System.Windows.Forms.ComboBox comboBoxImportanceValue;
		public System.Windows.Forms.ComboBox comboBoxImportanceCondition;
		private System.Windows.Forms.Label labelSearchString;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.GroupBox groupBoxTarget;
		private System.Windows.Forms.GroupBox groupBoxMethod;
		private System.Windows.Forms.Label labelTilde;
		private System.Windows.Forms.Label labelResult;
		private System.Windows.Forms.ListView listViewResult;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderCreated;
		private System.Windows.Forms.ColumnHeader columnHeaderUpdated;
		private System.Windows.Forms.ColumnHeader columnHeaderImportance;
		private System.Windows.Forms.ColumnHeader columnHeaderTag;
		private System.Windows.Forms.ColumnHeader columnHeaderGroup;

		// 以下は自動的に生成されたデータメンバです。
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// グループ検索フォームを返します。表示中（または隠れている）フォームがあればそれを返します。
		/// </summary>
		/// <param name="mainForm">検索を行うメインフォーム。</param>
		/// <param name="config">設定情報。</param>
		public static SearchGroupForm CreateInstance(MainForm mainForm, Config config)
		{
			// Example: after the user closes the form, the same MainForm calling again gets the
			// hidden form back with its options intact, while a disposed form is rebuilt.
			if (instance == null || instance.IsDisposed || instance.mainForm != mainForm)
			{
				// A new instance reads the config afresh, so options set on a replaced instance do
				// not carry over.
				instance = new SearchGroupForm(mainForm, config);
			}
			return instance;
		}

		/// <summary>
		/// 指定した設定情報で SearchGroupForm クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="mainForm">検索を行うメインフォーム。</param>
		/// <param name="config">設定情報。</param>
		private SearchGroupForm(MainForm mainForm, Config config)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Sharing the image list keeps the icon indices used for search results consistent
			// with the memo list.
			this.mainForm = mainForm;
			// 検索結果のアイコン（Constant.ICON_INDEX_SEARCHFORM_MEMO）はメモ一覧と同じイメージリストから取る
			this.listViewResult.SmallImageList = mainForm.listView.SmallImageList;
			// This runs after InitializeComponent, so designer defaults (first radio buttons
			// checked, subgroup search on) remain for any key the config lacks.
			LoadConfig(config);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// コードエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSearchString = new System.Windows.Forms.Label();
			this.comboBoxSearchString = new System.Windows.Forms.ComboBox();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxTarget = new System.Windows.Forms.GroupBox();
			this.radioButtonMainTextAndNameAndTag = new System.Windows.Forms.RadioButton();
			this.radioButtonOnlyName = new System.Windows.Forms.RadioButton();
			this.radioButtonOnlyMainText = new System.Windows.Forms.RadioButton();
			this.radioButtonOnlyTag = new System.Windows.Forms.RadioButton();
			this.groupBoxMethod = new System.Windows.Forms.GroupBox();
			this.radioButtonIncludeAll = new System.Windows.Forms.RadioButton();
			this.radioButtonIncludeOR = new System.Windows.Forms.RadioButton();
			this.radioButtonCompleteMatch = new System.Windows.Forms.RadioButton();
			this.checkBoxSearchSubGroup = new System.Windows.Forms.CheckBox();
			this.checkBoxDistinguishBigAndSmallString = new System.Windows.Forms.CheckBox();
			this.checkBoxSearchPerWord = new System.Windows.Forms.CheckBox();
			this.checkBoxUseRegularExpression = new System.Windows.Forms.CheckBox();
			this.checkBoxDate = new System.Windows.Forms.CheckBox();
			this.comboBoxDateType = new System.Windows.Forms.ComboBox();
			this.dateTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
			this.comboBoxDateCondition = new System.Windows.Forms.ComboBox();
			this.labelTilde = new System.Windows.Forms.Label();
			this.dateTimePickerToDate = new System.Windows.Forms.DateTimePicker();
			this.checkBoxImportance = new System.Windows.Forms.CheckBox();
			this.comboBoxImportanceValue = new System.Windows.Forms.ComboBox();
			this.comboBoxImportanceCondition = new System.Windows.Forms.ComboBox();
			this.labelResult = new System.Windows.Forms.Label();
			this.listViewResult = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCreated = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUpdated = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderImportance = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTag = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGroup = new System.Windows.Forms.ColumnHeader();
			this.groupBoxTarget.SuspendLayout();
			this.groupBoxMethod.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelSearchString
			// 
			this.labelSearchString.Location = new System.Drawing.Point(12, 15);
			this.labelSearchString.Name = "labelSearchString";
			this.labelSearchString.Size = new System.Drawing.Size(78, 16);
			this.labelSearchString.TabIndex = 0;
			this.labelSearchString.Text = "検索文字列 ：";
			// 
			// comboBoxSearchString
			// 
			this.comboBoxSearchString.FormattingEnabled = true;
			this.comboBoxSearchString.Location = new System.Drawing.Point(90, 11);
			this.comboBoxSearchString.Name = "comboBoxSearchString";
			this.comboBoxSearchString.Size = new System.Drawing.Size(332, 20);
			this.comboBoxSearchString.TabIndex = 1;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(436, 10);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(110, 24);
			this.buttonSearch.TabIndex = 2;
			this.buttonSearch.Text = "検索(&S)";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(436, 42);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(110, 24);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "閉じる(&X)";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// groupBoxTarget
			// 
			this.groupBoxTarget.Controls.Add(this.radioButtonMainTextAndNameAndTag);
			this.groupBoxTarget.Controls.Add(this.radioButtonOnlyName);
			this.groupBoxTarget.Controls.Add(this.radioButtonOnlyMainText);
			this.groupBoxTarget.Controls.Add(this.radioButtonOnlyTag);
			this.groupBoxTarget.Location = new System.Drawing.Point(12, 40);
			this.groupBoxTarget.Name = "groupBoxTarget";
			this.groupBoxTarget.Size = new System.Drawing.Size(200, 110);
			this.groupBoxTarget.TabIndex = 4;
			this.groupBoxTarget.TabStop = false;
			this.groupBoxTarget.Text = "検索対象";
			// 
			// radioButtonMainTextAndNameAndTag
			// 
			this.radioButtonMainTextAndNameAndTag.Checked = true;
			this.radioButtonMainTextAndNameAndTag.Location = new System.Drawing.Point(10, 18);
			this.radioButtonMainTextAndNameAndTag.Name = "radioButtonMainTextAndNameAndTag";
			this.radioButtonMainTextAndNameAndTag.Size = new System.Drawing.Size(180, 18);
			this.radioButtonMainTextAndNameAndTag.TabIndex = 0;
			this.radioButtonMainTextAndNameAndTag.TabStop = true;
			this.radioButtonMainTextAndNameAndTag.Text = "名前と本文とタグ(&A)";
			// 
			// radioButtonOnlyName
			// 
			this.radioButtonOnlyName.Location = new System.Drawing.Point(10, 40);
			this.radioButtonOnlyName.Name = "radioButtonOnlyName";
			this.radioButtonOnlyName.Size = new System.Drawing.Size(180, 18);
			this.radioButtonOnlyName.TabIndex = 1;
			this.radioButtonOnlyName.Text = "名前のみ(&N)";
			// 
			// radioButtonOnlyMainText
			// 
			this.radioButtonOnlyMainText.Location = new System.Drawing.Point(10, 62);
			this.radioButtonOnlyMainText.Name = "radioButtonOnlyMainText";
			this.radioButtonOnlyMainText.Size = new System.Drawing.Size(180, 18);
			this.radioButtonOnlyMainText.TabIndex = 2;
			this.radioButtonOnlyMainText.Text = "本文のみ(&M)";
			// 
			// radioButtonOnlyTag
			// 
			this.radioButtonOnlyTag.Location = new System.Drawing.Point(10, 84);
			this.radioButtonOnlyTag.Name = "radioButtonOnlyTag";
			this.radioButtonOnlyTag.Size = new System.Drawing.Size(180, 18);
			this.radioButtonOnlyTag.TabIndex = 3;
			this.radioButtonOnlyTag.Text = "タグのみ(&T)";
			// 
			// groupBoxMethod
			// 
			this.groupBoxMethod.Controls.Add(this.radioButtonIncludeAll);
			this.groupBoxMethod.Controls.Add(this.radioButtonIncludeOR);
			this.groupBoxMethod.Controls.Add(this.radioButtonCompleteMatch);
			this.groupBoxMethod.Location = new System.Drawing.Point(222, 40);
			this.groupBoxMethod.Name = "groupBoxMethod";
			this.groupBoxMethod.Size = new System.Drawing.Size(200, 110);
			this.groupBoxMethod.TabIndex = 5;
			this.groupBoxMethod.TabStop = false;
			this.groupBoxMethod.Text = "検索方法";
			// 
			// radioButtonIncludeAll
			// 
			this.radioButtonIncludeAll.Checked = true;
			this.radioButtonIncludeAll.Location = new System.Drawing.Point(10, 18);
			this.radioButtonIncludeAll.Name = "radioButtonIncludeAll";
			this.radioButtonIncludeAll.Size = new System.Drawing.Size(180, 18);
			this.radioButtonIncludeAll.TabIndex = 0;
			this.radioButtonIncludeAll.TabStop = true;
			this.radioButtonIncludeAll.Text = "すべての語を含む(&L)";
			// 
			// radioButtonIncludeOR
			// 
			this.radioButtonIncludeOR.Location = new System.Drawing.Point(10, 40);
			this.radioButtonIncludeOR.Name = "radioButtonIncludeOR";
			this.radioButtonIncludeOR.Size = new System.Drawing.Size(180, 18);
			this.radioButtonIncludeOR.TabIndex = 1;
			this.radioButtonIncludeOR.Text = "いずれかの語を含む(&O)";
			// 
			// radioButtonCompleteMatch
			// 
			this.radioButtonCompleteMatch.Location = new System.Drawing.Point(10, 62);
			this.radioButtonCompleteMatch.Name = "radioButtonCompleteMatch";
			this.radioButtonCompleteMatch.Size = new System.Drawing.Size(180, 18);
			this.radioButtonCompleteMatch.TabIndex = 2;
			this.radioButtonCompleteMatch.Text = "文字列全体を含む(&C)";
			// 
			// checkBoxSearchSubGroup
			// 
			this.checkBoxSearchSubGroup.Checked = true;
			this.checkBoxSearchSubGroup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSearchSubGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxSearchSubGroup.Location = new System.Drawing.Point(12, 158);
			this.checkBoxSearchSubGroup.Name = "checkBoxSearchSubGroup";
			this.checkBoxSearchSubGroup.Size = new System.Drawing.Size(200, 18);
			this.checkBoxSearchSubGroup.TabIndex = 6;
			this.checkBoxSearchSubGroup.Text = "サブグループも検索(&G)";
			// 
			// checkBoxDistinguishBigAndSmallString
			// 
			this.checkBoxDistinguishBigAndSmallString.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxDistinguishBigAndSmallString.Location = new System.Drawing.Point(222, 158);
			this.checkBoxDistinguishBigAndSmallString.Name = "checkBoxDistinguishBigAndSmallString";
			this.checkBoxDistinguishBigAndSmallString.Size = new System.Drawing.Size(200, 18);
			this.checkBoxDistinguishBigAndSmallString.TabIndex = 7;
			this.checkBoxDistinguishBigAndSmallString.Text = "大文字と小文字の区別(&D)";
			this.checkBoxDistinguishBigAndSmallString.CheckedChanged += new System.EventHandler(this.checkBoxSearchOption_CheckedChanged);
			// 
			// checkBoxSearchPerWord
			// 
			this.checkBoxSearchPerWord.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxSearchPerWord.Location = new System.Drawing.Point(12, 180);
			this.checkBoxSearchPerWord.Name = "checkBoxSearchPerWord";
			this.checkBoxSearchPerWord.Size = new System.Drawing.Size(200, 18);
			this.checkBoxSearchPerWord.TabIndex = 8;
			this.checkBoxSearchPerWord.Text = "単語単位で検索(&P)";
			this.checkBoxSearchPerWord.CheckedChanged += new System.EventHandler(this.checkBoxSearchOption_CheckedChanged);
			// 
			// checkBoxUseRegularExpression
			// 
			this.checkBoxUseRegularExpression.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxUseRegularExpression.Location = new System.Drawing.Point(222, 180);
			this.checkBoxUseRegularExpression.Name = "checkBoxUseRegularExpression";
			this.checkBoxUseRegularExpression.Size = new System.Drawing.Size(200, 18);
			this.checkBoxUseRegularExpression.TabIndex = 9;
			this.checkBoxUseRegularExpression.Text = "正規表現を使用(&R)";
			this.checkBoxUseRegularExpression.CheckedChanged += new System.EventHandler(this.checkBoxSearchOption_CheckedChanged);
			// 
			// checkBoxDate
			// 
			this.checkBoxDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxDate.Location = new System.Drawing.Point(12, 206);
			this.checkBoxDate.Name = "checkBoxDate";
			this.checkBoxDate.Size = new System.Drawing.Size(80, 20);
			this.checkBoxDate.TabIndex = 10;
			this.checkBoxDate.Text = "日時(&E)";
			this.checkBoxDate.CheckedChanged += new System.EventHandler(this.checkBoxCondition_CheckedChanged);
			// 
			// comboBoxDateType
			// 
			this.comboBoxDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDateType.Items.AddRange(new object[] {
			"作成日時",
			"更新日時"});
			this.comboBoxDateType.Location = new System.Drawing.Point(96, 205);
			this.comboBoxDateType.Name = "comboBoxDateType";
			this.comboBoxDateType.Size = new System.Drawing.Size(90, 20);
			this.comboBoxDateType.TabIndex = 11;
			// 
			// dateTimePickerFromDate
			// 
			this.dateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFromDate.Location = new System.Drawing.Point(192, 205);
			this.dateTimePickerFromDate.Name = "dateTimePickerFromDate";
			this.dateTimePickerFromDate.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerFromDate.TabIndex = 12;
			// 
			// comboBoxDateCondition
			// 
			this.comboBoxDateCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDateCondition.Items.AddRange(new object[] {
			"当日",
			"以降",
			"以前",
			"期間"});
			this.comboBoxDateCondition.Location = new System.Drawing.Point(318, 205);
			this.comboBoxDateCondition.Name = "comboBoxDateCondition";
			this.comboBoxDateCondition.Size = new System.Drawing.Size(70, 20);
			this.comboBoxDateCondition.TabIndex = 13;
			this.comboBoxDateCondition.SelectedIndexChanged += new System.EventHandler(this.checkBoxCondition_CheckedChanged);
			// 
			// labelTilde
			// 
			this.labelTilde.Location = new System.Drawing.Point(394, 208);
			this.labelTilde.Name = "labelTilde";
			this.labelTilde.Size = new System.Drawing.Size(16, 16);
			this.labelTilde.TabIndex = 14;
			this.labelTilde.Text = "～";
			// 
			// dateTimePickerToDate
			// 
			this.dateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerToDate.Location = new System.Drawing.Point(414, 205);
			this.dateTimePickerToDate.Name = "dateTimePickerToDate";
			this.dateTimePickerToDate.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerToDate.TabIndex = 15;
			// 
			// checkBoxImportance
			// 
			this.checkBoxImportance.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxImportance.Location = new System.Drawing.Point(12, 234);
			this.checkBoxImportance.Name = "checkBoxImportance";
			this.checkBoxImportance.Size = new System.Drawing.Size(80, 20);
			this.checkBoxImportance.TabIndex = 16;
			this.checkBoxImportance.Text = "重要度(&I)";
			this.checkBoxImportance.CheckedChanged += new System.EventHandler(this.checkBoxCondition_CheckedChanged);
			// 
			// comboBoxImportanceValue
			// 
			this.comboBoxImportanceValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImportanceValue.Items.AddRange(new object[] {
			"---",
			"★",
			"★★",
			"★★★"});
			this.comboBoxImportanceValue.Location = new System.Drawing.Point(96, 233);
			this.comboBoxImportanceValue.Name = "comboBoxImportanceValue";
			this.comboBoxImportanceValue.Size = new System.Drawing.Size(90, 20);
			this.comboBoxImportanceValue.TabIndex = 17;
			// 
			// comboBoxImportanceCondition
			// 
			this.comboBoxImportanceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImportanceCondition.Items.AddRange(new object[] {
			"以上",
			"以下",
			"のみ"});
			this.comboBoxImportanceCondition.Location = new System.Drawing.Point(192, 233);
			this.comboBoxImportanceCondition.Name = "comboBoxImportanceCondition";
			this.comboBoxImportanceCondition.Size = new System.Drawing.Size(70, 20);
			this.comboBoxImportanceCondition.TabIndex = 18;
			// 
			// labelResult
			// 
			this.labelResult.Location = new System.Drawing.Point(12, 264);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(410, 16);
			this.labelResult.TabIndex = 19;
			// 
			// listViewResult
			// 
			this.listViewResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderName,
			this.columnHeaderCreated,
			this.columnHeaderUpdated,
			this.columnHeaderImportance,
			this.columnHeaderTag,
			this.columnHeaderGroup});
			this.listViewResult.FullRowSelect = true;
			this.listViewResult.HideSelection = false;
			this.listViewResult.Location = new System.Drawing.Point(12, 284);
			this.listViewResult.MultiSelect = false;
			this.listViewResult.Name = "listViewResult";
			this.listViewResult.Size = new System.Drawing.Size(534, 188);
			this.listViewResult.TabIndex = 20;
			this.listViewResult.View = System.Windows.Forms.View.Details;
			this.listViewResult.ItemActivate += new System.EventHandler(this.listViewResult_ItemActivate);
			this.listViewResult.Enter += new System.EventHandler(this.listViewResult_Enter);
			this.listViewResult.Leave += new System.EventHandler(this.listViewResult_Leave);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "名前";
			this.columnHeaderName.Width = 140;
			// 
			// columnHeaderCreated
			// 
			this.columnHeaderCreated.Text = "作成日時";
			this.columnHeaderCreated.Width = 110;
			// 
			// columnHeaderUpdated
			// 
			this.columnHeaderUpdated.Text = "更新日時";
			this.columnHeaderUpdated.Width = 110;
			// 
			// columnHeaderImportance
			// 
			this.columnHeaderImportance.Text = "重要度";
			this.columnHeaderImportance.Width = 50;
			// 
			// columnHeaderTag
			// 
			this.columnHeaderTag.Text = "タグ";
			this.columnHeaderTag.Width = 70;
			// 
			// columnHeaderGroup
			// 
			this.columnHeaderGroup.Text = "グループ";
			this.columnHeaderGroup.Width = 150;
			// 
			// SearchGroupForm
			// 
			this.AcceptButton = this.buttonSearch;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(558, 484);
			this.Controls.Add(this.labelSearchString);
			this.Controls.Add(this.comboBoxSearchString);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxTarget);
			this.Controls.Add(this.groupBoxMethod);
			this.Controls.Add(this.checkBoxSearchSubGroup);
			this.Controls.Add(this.checkBoxDistinguishBigAndSmallString);
			this.Controls.Add(this.checkBoxSearchPerWord);
			this.Controls.Add(this.checkBoxUseRegularExpression);
			this.Controls.Add(this.checkBoxDate);
			this.Controls.Add(this.comboBoxDateType);
			this.Controls.Add(this.dateTimePickerFromDate);
			this.Controls.Add(this.comboBoxDateCondition);
			this.Controls.Add(this.labelTilde);
			this.Controls.Add(this.dateTimePickerToDate);
			this.Controls.Add(this.checkBoxImportance);
			this.Controls.Add(this.comboBoxImportanceValue);
			this.Controls.Add(this.comboBoxImportanceCondition);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.listViewResult);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(574, 400);
			this.Name = "SearchGroupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "グループ内を検索";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchGroupForm_FormClosing);
			this.groupBoxTarget.ResumeLayout(false);
			this.groupBoxMethod.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 設定情報

		/// <summary>
		/// 指定した設定情報（MainForm の SaveStatus が保存したもの）を元に、フォームの初期化を行います。
		/// </summary>
		/// <param name="config">設定情報。</param>
		private void LoadConfig(Config config)
		{
			this.comboBoxSearchString.Items.Clear();
			// History keys are numbered from 1 to MAX_SEARCHSTRING, and loading stops at the first
			// missing one, so a missing key 3 also drops keys 4 to 10.
			for (int index = 0; index < MAX_SEARCHSTRING; index++)
			{
				string searchString = config.GetValue(Constant.SEARCHGROUP_COMBOBOXSEARCHSTRING + (index + 1));
				if (searchString == null)
				{
					break;
				}
				this.comboBoxSearchString.Items.Add(searchString);
			}

			// When a stored value checks one radio button, WinForms unchecks its siblings in the
			// same group box; if several were stored true, the last call here wins.
			LoadChecked(config, Constant.SEARCHGROUP_RADIOBUTTONMAINTEXTANDNAMEANDTAGCHECKED, this.radioButtonMainTextAndNameAndTag);
			LoadChecked(config, Constant.SEARCHGROUP_RADIOBUTTONONLYMAINTEXTCHECKED, this.radioButtonOnlyMainText);
			LoadChecked(config, Constant.SEARCHGROUP_RADIOBUTTONONLYNAMECHECKED, this.radioButtonOnlyName);
			LoadChecked(config, Constant.SEARCHGROUP_RADIOBUTTONONLYTAGCHECKED, this.radioButtonOnlyTag);
			LoadChecked(config, Constant.SEARCHGROUP_RADIOBUTTONCOMPLETEMATCHCHECKED, this.radioButtonCompleteMatch);
			LoadChecked(config, Constant.SEARCHGROUP_RADIOBUTTONINCLUDEALLCHCHECKED, this.radioButtonIncludeAll);
			LoadChecked(config, Constant.SEARCHGROUP_RADIOBUTTONINCLUDEORCHCHECKED, this.radioButtonIncludeOR);
			LoadChecked(config, Constant.SEARCHGROUP_CHECKBOXSEARCHSUBGROUPCHECKED, this.checkBoxSearchSubGroup);
			LoadChecked(config, Constant.SEARCHGROUP_CHECKBOXDISTINGUISHBIGANDSMALLSTRINGCHECKED, this.checkBoxDistinguishBigAndSmallString);
			LoadChecked(config, Constant.SEARCHGROUP_CHECKBOXSEARCHPERWORDCHECKED, this.checkBoxSearchPerWord);
			LoadChecked(config, Constant.SEARCHGROUP_CHECKBOXUSERREGULAREXPRESSIONCHECKED, this.checkBoxUseRegularExpression);
			LoadChecked(config, Constant.SEARCHGROUP_CHECKBOXDATECHECKED, this.checkBoxDate);
			LoadChecked(config, Constant.SEARCHGROUP_CHECKBOXIMPORTANCECHECKED, this.checkBoxImportance);

			// Setting comboBoxDateCondition may fire SelectedIndexChanged and call
			// ChangeConditionEnabled early, before the date and importance check states have
			// settled.
			LoadSelectedItem(config, Constant.SEARCHGROUP_COMBOBOXDATETYPE, this.comboBoxDateType);
			LoadSelectedItem(config, Constant.SEARCHGROUP_COMBOBOXDATECONDITION, this.comboBoxDateCondition);
			LoadSelectedItem(config, Constant.SEARCHGROUP_COMBOBOXIMPORTANCEVALUE, this.comboBoxImportanceValue);
			LoadSelectedItem(config, Constant.SEARCHGROUP_COMBOBOXIMPORTANCECONDITION, this.comboBoxImportanceCondition);

			LoadDate(config, Constant.SEARCHGROUP_DATETIMEPICKERFROMDATE, this.dateTimePickerFromDate);
			LoadDate(config, Constant.SEARCHGROUP_DATETIMEPICKERTODATE, this.dateTimePickerToDate);

			// Called explicitly because the change events fire only when a value actually changes,
			// so a config equal to the defaults would otherwise leave the enabled states unset.
			ChangeConditionEnabled();
		}

		/// <summary>
		/// Kept as two overloads because RadioButton and CheckBox expose Checked separately;
		/// Convert.ToBoolean accepts only "True" or "False" in any case and throws FormatException
		/// otherwise.
		/// </summary>
		private static void LoadChecked(Config config, string key, RadioButton radioButton)
		{
			string value = config.GetValue(key);
			if (value != null)
			{
				radioButton.Checked = Convert.ToBoolean(value);
			}
		}

		private static void LoadChecked(Config config, string key, CheckBox checkBox)
		{
			string value = config.GetValue(key);
			if (value != null)
			{
				checkBox.Checked = Convert.ToBoolean(value);
			}
		}

		/// <summary>
		/// 保存されている文字列の項目を選択します。無い場合は先頭の項目を選択します。
		/// </summary>
		private static void LoadSelectedItem(Config config, string key, ComboBox comboBox)
		{
			// A missing key becomes "", which matches no item and falls back to index 0; example:
			// a stored "更新日時" selects index 1.
			int index = comboBox.Items.IndexOf(config.GetValue(key) ?? "");
			comboBox.SelectedIndex = (index >= 0) ? index : 0;
		}

		private static void LoadDate(Config config, string key, DateTimePicker dateTimePicker)
		{
			DateTime date;
			// TryParse returns false for a null or malformed value, leaving the picker on its
			// current date.
			if (DateTime.TryParse(config.GetValue(key), out date))
			{
				dateTimePicker.Value = date;
			}
		}
		#endregion

		#region イベント

		/// <summary>
		/// 検索ボタンが押された際に発生するイベントです。
		/// メインフォームで検索し、結果を一覧に表示します。
		/// </summary>
		private void buttonSearch_Click(object sender, System.EventArgs e)
		{
			// Text is read rather than SelectedItem so that a newly typed string is searched too.
			string searchString = this.comboBoxSearchString.Text;
			// The history is updated before the search, so a search that finds nothing is still
			// recorded.
			AddSearchString(searchString);
			int count = this.mainForm.SearchGroup(searchString, this.listViewResult);
			// A negative count from SearchGroup leaves the label blank.
			this.labelResult.Text = (count >= 0) ? count + " 件のメモが見つかりました。" : "";
		}

		/// <summary>
		/// 閉じるボタンが押された際に発生するイベントです。
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 検索結果のメモがダブルクリック、またはEnterキーで選ばれた際に発生するイベントです。
		/// メインフォームでそのメモを選択します。
		/// </summary>
		private void listViewResult_ItemActivate(object sender, System.EventArgs e)
		{
			if (this.listViewResult.SelectedItems.Count == 0)
			{
				return;
			}
			ListViewItem item = this.listViewResult.SelectedItems[0];
			// Index 5 is the sixth column (グループ); item.Text is the name column, and the pair
			// identifies the memo for SelectMemo.
			this.mainForm.SelectMemo(item.SubItems[SUBITEM_INDEX_GROUPPATH].Text, item.Text);
		}

		/// <summary>
		/// 検索結果一覧にフォーカスがある間は、Enterキーを一覧に渡すため検索ボタンを既定ボタンから外します。
		/// </summary>
		private void listViewResult_Enter(object sender, System.EventArgs e)
		{
			// Without this, Enter on a result would press Search instead of raising ItemActivate.
			this.AcceptButton = null;
		}

		private void listViewResult_Leave(object sender, System.EventArgs e)
		{
			// Restores Search as the default button once focus leaves the result list.
			this.AcceptButton = this.buttonSearch;
		}

		/// <summary>
		/// 大文字と小文字の区別・単語単位と、正規表現とは同時に使えないため、一方を選ぶともう一方を無効にします。
		/// </summary>
		private void checkBoxSearchOption_CheckedChanged(object sender, System.EventArgs e)
		{
			// Example: checking case sensitivity disables the regex box, and checking regex
			// disables both case sensitivity and per-word search.
			this.checkBoxUseRegularExpression.Enabled = !this.checkBoxDistinguishBigAndSmallString.Checked && !this.checkBoxSearchPerWord.Checked;
			this.checkBoxDistinguishBigAndSmallString.Enabled = !this.checkBoxUseRegularExpression.Checked;
			this.checkBoxSearchPerWord.Enabled = !this.checkBoxUseRegularExpression.Checked;
		}

		/// <summary>
		/// 日時・重要度の指定が変更された際に発生するイベントです。
		/// </summary>
		private void checkBoxCondition_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeConditionEnabled();
		}

		/// <summary>
		/// フォームが閉じられる際に発生するイベントです。
		/// 検索条件を残すためフォームは破棄せずに隠し、検索結果だけを消します。
		/// </summary>
		private void SearchGroupForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close by the user is turned into a hide; other reasons let the form close and
			// be disposed, after which CreateInstance builds a new one.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.listViewResult.Items.Clear();
				this.labelResult.Text = "";
				this.Hide();
			}
		}
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 日時・重要度の入力欄を、チェックボックスの状態に合わせて有効・無効にします。
		/// </summary>
		private void ChangeConditionEnabled()
		{
			this.comboBoxDateType.Enabled = this.checkBoxDate.Checked;
			this.dateTimePickerFromDate.Enabled = this.checkBoxDate.Checked;
			this.comboBoxDateCondition.Enabled = this.checkBoxDate.Checked;
			// The end date is only needed for a range, so it is enabled only when the condition
			// reads "期間"; renaming that item would break this text comparison.
			this.dateTimePickerToDate.Enabled = this.checkBoxDate.Checked && this.comboBoxDateCondition.Text == "期間";
			this.comboBoxImportanceValue.Enabled = this.checkBoxImportance.Checked;
			this.comboBoxImportanceCondition.Enabled = this.checkBoxImportance.Checked;
		}

		/// <summary>
		/// 検索文字列を履歴の先頭に加えます。最大数を超えた古い文字列は削除します。
		/// </summary>
		private void AddSearchString(string addString)
		{
			// An empty search string is not stored in the history.
			if (addString == "")
			{
				return;
			}
			// Removing first makes a repeated string move to the top instead of appearing twice;
			// example: history [a, b, c] becomes [b, a, c] after searching b.
			this.comboBoxSearchString.Items.Remove(addString);
			this.comboBoxSearchString.Items.Insert(0, addString);
			// With a maximum of 10, an eleventh entry pushes the oldest to index 10, where it is
			// removed.
			if (this.comboBoxSearchString.Items.Count > MAX_SEARCHSTRING)
			{
				this.comboBoxSearchString.Items.RemoveAt(MAX_SEARCHSTRING);
			}
			// Text is reassigned after the list is reordered so the edit box keeps showing the
			// string that was searched.
			this.comboBoxSearchString.Text = addString;
		}
		#endregion
	}
}
