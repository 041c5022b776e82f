/*
 * Shows and edits the application's settings dialog, covering three areas: startup and save
 * options, backup options, and per-view fonts and colors, plus the header attributes of the open
 * memo document. LoadConfig copies stored string values into the controls and into the private
 * font and color fields, and UpdateConfig writes all of them back before calling Save.
 * LoadMemonNode fills the memo-file tab from the XML root's attributes and from the size of the
 * memo box directory. UpdateMemonNode writes the edited creator, title and password back into the
 * same XmlDocument. SetUpForm_FormClosing validates the password and replaces new passwords with
 * their hash, so UpdateMemonNode sees the hash only when it runs after the dialog closes with OK.
 * The public Get*Font and Get*Color methods let other code read the chosen appearance without
 * touching the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Memon
{
	/// <summary>
	/// Modal settings form that keeps the view appearance in plain strings rather than in Font and
	/// Color objects, so the same values can be written to and read from the configuration store
	/// unchanged.
	/// </summary>
	public class SetUpForm : Form
	{
		/// <summary>
		/// The password attribute value as read by LoadMemonNode, or empty when the document has
		/// none. At close, a password equal to this is treated as already hashed and left alone.
		/// </summary>
		private string hashedPassword = "";

		/// <summary>
		/// Font names, sizes and styles are held as text until a Font is built from them. A size is
		/// parsed with Convert.ToSingle and a style is parsed by ConvertFontStyle, so a stored
		/// value that does not parse only fails when a getter or the sample is used.
		/// </summary>
		private string treeViewFontName = "MS UI Gothic";
		private string treeViewFontStyle = "Regular";
		private string treeViewFontSize = "9";
		/// <summary>
		/// Colors are stored as the decimal text of a signed ARGB integer.
		/// Color.FromArgb(Convert.ToInt32(...)) reads them back, and
		/// Convert.ToString(Color.ToArgb()) writes them.
		/// </summary>
		private string treeViewFontColor = "-16777216";
		private string treeViewBackColor = "-1";

		private string listViewFontName = "MS UI Gothic";
		private string listViewFontStyle = "Regular";
		private string listViewFontSize = "9";
		private string listViewFontColor = "-16777216";
		private string listViewBackColor = "-1";

		private string editViewFontName = "ＭＳ ゴシック";
		private string editViewFontStyle = "Regular";
		private string editViewFontSize = "10";
		private string editViewFontColor = "-16777216";
		private string editViewBackColor = "-1";

		private string menuBarFontName = "MS UI Gothic";
		private string menuBarFontStyle = "Regular";
		private string menuBarFontSize = "9";
		private string menuBarFontColor = "-16777216";
		private string menuBarBackColor = "-1";

		/// <summary>
		/// Set by the OK and Cancel click handlers; nothing in this form reads it back.
		/// </summary>
		private bool isButtonOKClicked;

		/// <summary>
		/// Running totals filled by the recursive GetMemoCount and GetGroupCount. They must be
		/// zeroed before each count, which LoadMemonNode does, or numbers from an earlier document
		/// would be added in.
		/// </summary>
		private int memoCount;
		private int groupCount;


		// Windows フォーム デザイナで必要です

		private Button buttonOK;
		private Button buttonCancel;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabDesign;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox checkBoxOpenMemoFileUsedMostRecently;
		private System.Windows.Forms.CheckBox checkBoxCreateBackUpFile;
		private System.Windows.Forms.CheckBox checkBoxAppendDateToBackUpFileName;
		private System.Windows.Forms.TabPage tabMemoFile;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelMemoCount;
		private System.Windows.Forms.Label labelGroupCount;
		private System.Windows.Forms.Label labelFileSize;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.TextBox textBoxCreator;
		private System.Windows.Forms.Label labelUpdated;
		private System.Windows.Forms.TextBox textBoxConfirmPasswd;
		private System.Windows.Forms.TextBox textBoxPasswd;
		private System.Windows.Forms.CheckBox checkBoxEncrypt;
		private System.Windows.Forms.Label labelCapGroupCount;
		private System.Windows.Forms.Label labelCapMemoCount;
		private System.Windows.Forms.Label labelCapFileSize;
		private System.Windows.Forms.Label labelCapVersion;
		private System.Windows.Forms.Label labelCapUpdated;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelCreator;
		private System.Windows.Forms.Button buttonBackUpFileDir;
		private System.Windows.Forms.TextBox textBoxBackUpFileDir;
		private System.Windows.Forms.Label labelBackUpFileDir;
		private System.Windows.Forms.CheckBox checkBoxRichTextBoxWordWrap;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboBoxView;
		private System.Windows.Forms.Button buttonFont;
		private System.Windows.Forms.Button buttonBackColor;
		private System.Windows.Forms.Button buttonFontColor;
		private System.Windows.Forms.Label labelSample;
		private System.Windows.Forms.Label label1;
		private CheckBox checkBoxNotShowSplash;
		private Label labelCreated;
		private Label labelCapCreated;
		private CheckBox checkBoxShowInTaskbar;
		private GroupBox groupBoxSave;
		private NumericUpDown numericUpDownAutoSaveTime;
		private Label labelAutoSave;
		private NumericUpDown numericUpDownMAXBackUpCount;
		private CheckBox checkBoxMAXBackUpFileChecked;
		private Label labelMAXBackUpFileCount;
		private RadioButton radioButtonAutoSave;
		private RadioButton radioButtonManualSave;
		private Label label2;
		private NumericUpDown numericUpDownTabSize;
		private System.Windows.Forms.ImageList imageListIcon;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Only builds the controls. The caller is expected to fill the form through LoadConfig and
		/// LoadMemonNode before showing it.
		/// </summary>
		public SetUpForm()
		{
			InitializeComponent();
		}


		#region Windows
		/// <summary>
		/// Disposes the designer's component container, which owns the image list, then lets the
		/// base form dispose its child controls.
		/// </summary>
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


		//メモ  : 以下のプロシージャは、Windows フォーム デザイナで必要です。
		//       Windows フォーム デザイナを使って変更することができます。
		//       コード エディタを使って変更しないでください。
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetUpForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabMemoFile = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.textBoxConfirmPasswd = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBoxPasswd = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBoxEncrypt = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.labelCreated = new System.Windows.Forms.Label();
			this.labelCapCreated = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelMemoCount = new System.Windows.Forms.Label();
			this.labelGroupCount = new System.Windows.Forms.Label();
			this.labelFileSize = new System.Windows.Forms.Label();
			this.labelCapGroupCount = new System.Windows.Forms.Label();
			this.labelCapMemoCount = new System.Windows.Forms.Label();
			this.labelCapFileSize = new System.Windows.Forms.Label();
			this.labelCapVersion = new System.Windows.Forms.Label();
			this.labelUpdated = new System.Windows.Forms.Label();
			this.labelCapUpdated = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.textBoxCreator = new System.Windows.Forms.TextBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelCreator = new System.Windows.Forms.Label();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxSave = new System.Windows.Forms.GroupBox();
			this.radioButtonManualSave = new System.Windows.Forms.RadioButton();
			this.radioButtonAutoSave = new System.Windows.Forms.RadioButton();
			this.numericUpDownAutoSaveTime = new System.Windows.Forms.NumericUpDown();
			this.labelAutoSave = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownTabSize = new System.Windows.Forms.NumericUpDown();
			this.checkBoxRichTextBoxWordWrap = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.checkBoxShowInTaskbar = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.labelMAXBackUpFileCount = new System.Windows.Forms.Label();
			this.numericUpDownMAXBackUpCount = new System.Windows.Forms.NumericUpDown();
			this.checkBoxMAXBackUpFileChecked = new System.Windows.Forms.CheckBox();
			this.buttonBackUpFileDir = new System.Windows.Forms.Button();
			this.textBoxBackUpFileDir = new System.Windows.Forms.TextBox();
			this.labelBackUpFileDir = new System.Windows.Forms.Label();
			this.checkBoxAppendDateToBackUpFileName = new System.Windows.Forms.CheckBox();
			this.checkBoxCreateBackUpFile = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxNotShowSplash = new System.Windows.Forms.CheckBox();
			this.checkBoxOpenMemoFileUsedMostRecently = new System.Windows.Forms.CheckBox();
			this.tabDesign = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxView = new System.Windows.Forms.ComboBox();
			this.buttonFont = new System.Windows.Forms.Button();
			this.buttonBackColor = new System.Windows.Forms.Button();
			this.buttonFontColor = new System.Windows.Forms.Button();
			this.labelSample = new System.Windows.Forms.Label();
			this.imageListIcon = new System.Windows.Forms.ImageList(this.components);
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.tabControl1.SuspendLayout();
			this.tabMemoFile.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.groupBoxSave.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTabSize)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMAXBackUpCount)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tabDesign.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(272, 375);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(353, 375);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// fontDialog
			// 
			this.fontDialog.AllowVerticalFonts = false;
			this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
			this.fontDialog.FontMustExist = true;
			this.fontDialog.ScriptsOnly = true;
			this.fontDialog.ShowEffects = false;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "すべてのイメージファイル|*.ico;*.bmp;*.jpg;*.gif;*.png;*.tif|アイコン|*.ico|ビッ" +
				"トマップ|*.bmp|JPEG|*.jpg|GIF|*.gif|PNG|*.png|TIFF|*.tif|すべてのファイル|*.*";
			this.openFileDialog.Multiselect = true;
			this.openFileDialog.ShowReadOnly = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabMemoFile);
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabDesign);
			this.tabControl1.Location = new System.Drawing.Point(8, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(424, 366);
			this.tabControl1.TabIndex = 19;
			// 
			// tabMemoFile
			// 
			this.tabMemoFile.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabMemoFile.Controls.Add(this.groupBox9);
			this.tabMemoFile.Controls.Add(this.groupBox7);
			this.tabMemoFile.Location = new System.Drawing.Point(4, 22);
			this.tabMemoFile.Name = "tabMemoFile";
			this.tabMemoFile.Size = new System.Drawing.Size(416, 340);
			this.tabMemoFile.TabIndex = 2;
			this.tabMemoFile.Text = "メモファイル";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.textBoxConfirmPasswd);
			this.groupBox9.Controls.Add(this.label11);
			this.groupBox9.Controls.Add(this.textBoxPasswd);
			this.groupBox9.Controls.Add(this.label10);
			this.groupBox9.Controls.Add(this.checkBoxEncrypt);
			this.groupBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox9.Location = new System.Drawing.Point(16, 233);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(380, 96);
			this.groupBox9.TabIndex = 11;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "セキュリティ";
			// 
			// textBoxConfirmPasswd
			// 
			this.textBoxConfirmPasswd.Enabled = false;
			this.textBoxConfirmPasswd.Location = new System.Drawing.Point(104, 65);
			this.textBoxConfirmPasswd.Name = "textBoxConfirmPasswd";
			this.textBoxConfirmPasswd.PasswordChar = '*';
			this.textBoxConfirmPasswd.Size = new System.Drawing.Size(259, 19);
			this.textBoxConfirmPasswd.TabIndex = 7;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 67);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(88, 16);
			this.label11.TabIndex = 6;
			this.label11.Text = "確認パスワード ：";
			// 
			// textBoxPasswd
			// 
			this.textBoxPasswd.Enabled = false;
			this.textBoxPasswd.Location = new System.Drawing.Point(104, 41);
			this.textBoxPasswd.Name = "textBoxPasswd";
			this.textBoxPasswd.PasswordChar = '*';
			this.textBoxPasswd.Size = new System.Drawing.Size(259, 19);
			this.textBoxPasswd.TabIndex = 5;
			this.textBoxPasswd.TextChanged += new System.EventHandler(this.textBoxPasswd_TextChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(40, 43);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 16);
			this.label10.TabIndex = 4;
			this.label10.Text = "パスワード ：";
			// 
			// checkBoxEncrypt
			// 
			this.checkBoxEncrypt.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxEncrypt.Location = new System.Drawing.Point(16, 16);
			this.checkBoxEncrypt.Name = "checkBoxEncrypt";
			this.checkBoxEncrypt.Size = new System.Drawing.Size(136, 24);
			this.checkBoxEncrypt.TabIndex = 3;
			this.checkBoxEncrypt.Text = "メモファイルを暗号化する";
			this.checkBoxEncrypt.CheckedChanged += new System.EventHandler(this.checkBoxEncrypt_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.labelCreated);
			this.groupBox7.Controls.Add(this.labelCapCreated);
			this.groupBox7.Controls.Add(this.labelVersion);
			this.groupBox7.Controls.Add(this.labelMemoCount);
			this.groupBox7.Controls.Add(this.labelGroupCount);
			this.groupBox7.Controls.Add(this.labelFileSize);
			this.groupBox7.Controls.Add(this.labelCapGroupCount);
			this.groupBox7.Controls.Add(this.labelCapMemoCount);
			this.groupBox7.Controls.Add(this.labelCapFileSize);
			this.groupBox7.Controls.Add(this.labelCapVersion);
			this.groupBox7.Controls.Add(this.labelUpdated);
			this.groupBox7.Controls.Add(this.labelCapUpdated);
			this.groupBox7.Controls.Add(this.textBoxTitle);
			this.groupBox7.Controls.Add(this.textBoxCreator);
			this.groupBox7.Controls.Add(this.labelTitle);
			this.groupBox7.Controls.Add(this.labelCreator);
			this.groupBox7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox7.Location = new System.Drawing.Point(16, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(380, 219);
			this.groupBox7.TabIndex = 9;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "一般情報";
			// 
			// labelCreated
			// 
			this.labelCreated.Location = new System.Drawing.Point(96, 74);
			this.labelCreated.Name = "labelCreated";
			this.labelCreated.Size = new System.Drawing.Size(267, 16);
			this.labelCreated.TabIndex = 33;
			// 
			// labelCapCreated
			// 
			this.labelCapCreated.Location = new System.Drawing.Point(24, 72);
			this.labelCapCreated.Name = "labelCapCreated";
			this.labelCapCreated.Size = new System.Drawing.Size(64, 16);
			this.labelCapCreated.TabIndex = 32;
			this.labelCapCreated.Text = "作成日時 ：";
			this.labelCapCreated.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(96, 146);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(267, 16);
			this.labelVersion.TabIndex = 31;
			// 
			// labelMemoCount
			// 
			this.labelMemoCount.Location = new System.Drawing.Point(96, 170);
			this.labelMemoCount.Name = "labelMemoCount";
			this.labelMemoCount.Size = new System.Drawing.Size(267, 16);
			this.labelMemoCount.TabIndex = 30;
			// 
			// labelGroupCount
			// 
			this.labelGroupCount.Location = new System.Drawing.Point(96, 194);
			this.labelGroupCount.Name = "labelGroupCount";
			this.labelGroupCount.Size = new System.Drawing.Size(267, 16);
			this.labelGroupCount.TabIndex = 29;
			// 
			// labelFileSize
			// 
			this.labelFileSize.Location = new System.Drawing.Point(96, 122);
			this.labelFileSize.Name = "labelFileSize";
			this.labelFileSize.Size = new System.Drawing.Size(267, 16);
			this.labelFileSize.TabIndex = 28;
			// 
			// labelCapGroupCount
			// 
			this.labelCapGroupCount.Location = new System.Drawing.Point(8, 192);
			this.labelCapGroupCount.Name = "labelCapGroupCount";
			this.labelCapGroupCount.Size = new System.Drawing.Size(80, 16);
			this.labelCapGroupCount.TabIndex = 26;
			this.labelCapGroupCount.Text = "グループの数 ：";
			this.labelCapGroupCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelCapMemoCount
			// 
			this.labelCapMemoCount.Location = new System.Drawing.Point(24, 168);
			this.labelCapMemoCount.Name = "labelCapMemoCount";
			this.labelCapMemoCount.Size = new System.Drawing.Size(64, 16);
			this.labelCapMemoCount.TabIndex = 25;
			this.labelCapMemoCount.Text = "メモの数 ：";
			this.labelCapMemoCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelCapFileSize
			// 
			this.labelCapFileSize.Location = new System.Drawing.Point(8, 120);
			this.labelCapFileSize.Name = "labelCapFileSize";
			this.labelCapFileSize.Size = new System.Drawing.Size(80, 16);
			this.labelCapFileSize.TabIndex = 24;
			this.labelCapFileSize.Text = "サイズ ：";
			this.labelCapFileSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelCapVersion
			// 
			this.labelCapVersion.Location = new System.Drawing.Point(16, 144);
			this.labelCapVersion.Name = "labelCapVersion";
			this.labelCapVersion.Size = new System.Drawing.Size(72, 16);
			this.labelCapVersion.TabIndex = 27;
			this.labelCapVersion.Text = "バージョン ：";
			this.labelCapVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelUpdated
			// 
			this.labelUpdated.Location = new System.Drawing.Point(96, 98);
			this.labelUpdated.Name = "labelUpdated";
			this.labelUpdated.Size = new System.Drawing.Size(267, 16);
			this.labelUpdated.TabIndex = 19;
			// 
			// labelCapUpdated
			// 
			this.labelCapUpdated.Location = new System.Drawing.Point(24, 96);
			this.labelCapUpdated.Name = "labelCapUpdated";
			this.labelCapUpdated.Size = new System.Drawing.Size(64, 16);
			this.labelCapUpdated.TabIndex = 18;
			this.labelCapUpdated.Text = "更新日時 ：";
			this.labelCapUpdated.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Location = new System.Drawing.Point(96, 47);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(267, 19);
			this.textBoxTitle.TabIndex = 14;
			// 
			// textBoxCreator
			// 
			this.textBoxCreator.Location = new System.Drawing.Point(96, 20);
			this.textBoxCreator.Name = "textBoxCreator";
			this.textBoxCreator.Size = new System.Drawing.Size(267, 19);
			this.textBoxCreator.TabIndex = 13;
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new System.Drawing.Point(24, 48);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(64, 16);
			this.labelTitle.TabIndex = 10;
			this.labelTitle.Text = "タイトル ：";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelCreator
			// 
			this.labelCreator.Location = new System.Drawing.Point(24, 24);
			this.labelCreator.Name = "labelCreator";
			this.labelCreator.Size = new System.Drawing.Size(64, 16);
			this.labelCreator.TabIndex = 9;
			this.labelCreator.Text = "作成者 ：";
			this.labelCreator.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tabGeneral
			// 
			this.tabGeneral.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabGeneral.Controls.Add(this.groupBoxSave);
			this.tabGeneral.Controls.Add(this.groupBox6);
			this.tabGeneral.Controls.Add(this.groupBox5);
			this.tabGeneral.Controls.Add(this.groupBox4);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(416, 340);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "全般";
			// 
			// groupBoxSave
			// 
			this.groupBoxSave.Controls.Add(this.radioButtonManualSave);
			this.groupBoxSave.Controls.Add(this.radioButtonAutoSave);
			this.groupBoxSave.Controls.Add(this.numericUpDownAutoSaveTime);
			this.groupBoxSave.Controls.Add(this.labelAutoSave);
			this.groupBoxSave.Location = new System.Drawing.Point(15, 62);
			this.groupBoxSave.Name = "groupBoxSave";
			this.groupBoxSave.Size = new System.Drawing.Size(380, 62);
			this.groupBoxSave.TabIndex = 3;
			this.groupBoxSave.TabStop = false;
			this.groupBoxSave.Text = "保存";
			// 
			// radioButtonManualSave
			// 
			this.radioButtonManualSave.AutoSize = true;
			this.radioButtonManualSave.Location = new System.Drawing.Point(16, 40);
			this.radioButtonManualSave.Name = "radioButtonManualSave";
			this.radioButtonManualSave.Size = new System.Drawing.Size(132, 16);
			this.radioButtonManualSave.TabIndex = 8;
			this.radioButtonManualSave.Text = "手動保存を有効にする";
			this.radioButtonManualSave.UseVisualStyleBackColor = true;
			this.radioButtonManualSave.CheckedChanged += new System.EventHandler(this.radioButtonManualSave_CheckedChanged);
			// 
			// radioButtonAutoSave
			// 
			this.radioButtonAutoSave.AutoSize = true;
			this.radioButtonAutoSave.Checked = true;
			this.radioButtonAutoSave.Location = new System.Drawing.Point(16, 18);
			this.radioButtonAutoSave.Name = "radioButtonAutoSave";
			this.radioButtonAutoSave.Size = new System.Drawing.Size(132, 16);
			this.radioButtonAutoSave.TabIndex = 7;
			this.radioButtonAutoSave.TabStop = true;
			this.radioButtonAutoSave.Text = "自動保存を有効にする";
			this.radioButtonAutoSave.UseVisualStyleBackColor = true;
			this.radioButtonAutoSave.CheckedChanged += new System.EventHandler(this.radioButtonAutoSave_CheckedChanged);
			// 
			// numericUpDownAutoSaveTime
			// 
			this.numericUpDownAutoSaveTime.Location = new System.Drawing.Point(154, 18);
			this.numericUpDownAutoSaveTime.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.numericUpDownAutoSaveTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownAutoSaveTime.Name = "numericUpDownAutoSaveTime";
			this.numericUpDownAutoSaveTime.Size = new System.Drawing.Size(41, 19);
			this.numericUpDownAutoSaveTime.TabIndex = 4;
			this.numericUpDownAutoSaveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownAutoSaveTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// labelAutoSave
			// 
			this.labelAutoSave.AutoSize = true;
			this.labelAutoSave.Location = new System.Drawing.Point(197, 20);
			this.labelAutoSave.Name = "labelAutoSave";
			this.labelAutoSave.Size = new System.Drawing.Size(29, 12);
			this.labelAutoSave.TabIndex = 0;
			this.labelAutoSave.Text = "分毎";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label2);
			this.groupBox6.Controls.Add(this.numericUpDownTabSize);
			this.groupBox6.Controls.Add(this.checkBoxRichTextBoxWordWrap);
			this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox6.Location = new System.Drawing.Point(15, 230);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(380, 47);
			this.groupBox6.TabIndex = 10;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "エディタ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(207, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 12);
			this.label2.TabIndex = 12;
			this.label2.Text = "タブサイズ：";
			this.label2.Visible = false;
			// 
			// numericUpDownTabSize
			// 
			this.numericUpDownTabSize.Location = new System.Drawing.Point(270, 19);
			this.numericUpDownTabSize.Name = "numericUpDownTabSize";
			this.numericUpDownTabSize.Size = new System.Drawing.Size(43, 19);
			this.numericUpDownTabSize.TabIndex = 11;
			this.numericUpDownTabSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownTabSize.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.numericUpDownTabSize.Visible = false;
			// 
			// checkBoxRichTextBoxWordWrap
			// 
			this.checkBoxRichTextBoxWordWrap.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRichTextBoxWordWrap.Location = new System.Drawing.Point(16, 16);
			this.checkBoxRichTextBoxWordWrap.Name = "checkBoxRichTextBoxWordWrap";
			this.checkBoxRichTextBoxWordWrap.Size = new System.Drawing.Size(160, 24);
			this.checkBoxRichTextBoxWordWrap.TabIndex = 10;
			this.checkBoxRichTextBoxWordWrap.Text = "文字列を折り返して表示する";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.checkBoxShowInTaskbar);
			this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox5.Location = new System.Drawing.Point(15, 283);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(381, 44);
			this.groupBox5.TabIndex = 9;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "その他";
			// 
			// checkBoxShowInTaskbar
			// 
			this.checkBoxShowInTaskbar.AutoSize = true;
			this.checkBoxShowInTaskbar.Location = new System.Drawing.Point(16, 22);
			this.checkBoxShowInTaskbar.Name = "checkBoxShowInTaskbar";
			this.checkBoxShowInTaskbar.Size = new System.Drawing.Size(206, 16);
			this.checkBoxShowInTaskbar.TabIndex = 11;
			this.checkBoxShowInTaskbar.Text = "最小化時はタスクトレイにのみ表示する";
			this.checkBoxShowInTaskbar.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.labelMAXBackUpFileCount);
			this.groupBox4.Controls.Add(this.numericUpDownMAXBackUpCount);
			this.groupBox4.Controls.Add(this.checkBoxMAXBackUpFileChecked);
			this.groupBox4.Controls.Add(this.buttonBackUpFileDir);
			this.groupBox4.Controls.Add(this.textBoxBackUpFileDir);
			this.groupBox4.Controls.Add(this.labelBackUpFileDir);
			this.groupBox4.Controls.Add(this.checkBoxAppendDateToBackUpFileName);
			this.groupBox4.Controls.Add(this.checkBoxCreateBackUpFile);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Location = new System.Drawing.Point(15, 130);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(380, 94);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "バックアップ";
			// 
			// labelMAXBackUpFileCount
			// 
			this.labelMAXBackUpFileCount.AutoSize = true;
			this.labelMAXBackUpFileCount.Enabled = false;
			this.labelMAXBackUpFileCount.Location = new System.Drawing.Point(257, 67);
			this.labelMAXBackUpFileCount.Name = "labelMAXBackUpFileCount";
			this.labelMAXBackUpFileCount.Size = new System.Drawing.Size(39, 12);
			this.labelMAXBackUpFileCount.TabIndex = 18;
			this.labelMAXBackUpFileCount.Text = "ファイル";
			// 
			// numericUpDownMAXBackUpCount
			// 
			this.numericUpDownMAXBackUpCount.Enabled = false;
			this.numericUpDownMAXBackUpCount.Location = new System.Drawing.Point(214, 65);
			this.numericUpDownMAXBackUpCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownMAXBackUpCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMAXBackUpCount.Name = "numericUpDownMAXBackUpCount";
			this.numericUpDownMAXBackUpCount.Size = new System.Drawing.Size(41, 19);
			this.numericUpDownMAXBackUpCount.TabIndex = 17;
			this.numericUpDownMAXBackUpCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownMAXBackUpCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// checkBoxMAXBackUpFileChecked
			// 
			this.checkBoxMAXBackUpFileChecked.Enabled = false;
			this.checkBoxMAXBackUpFileChecked.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxMAXBackUpFileChecked.Location = new System.Drawing.Point(15, 62);
			this.checkBoxMAXBackUpFileChecked.Name = "checkBoxMAXBackUpFileChecked";
			this.checkBoxMAXBackUpFileChecked.Size = new System.Drawing.Size(204, 24);
			this.checkBoxMAXBackUpFileChecked.TabIndex = 16;
			this.checkBoxMAXBackUpFileChecked.Text = "最大バックアップファイル数を指定する";
			this.checkBoxMAXBackUpFileChecked.CheckedChanged += new System.EventHandler(this.checkBoxMAXBackUpFileCount_CheckedChanged);
			// 
			// buttonBackUpFileDir
			// 
			this.buttonBackUpFileDir.Enabled = false;
			this.buttonBackUpFileDir.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBackUpFileDir.Location = new System.Drawing.Point(345, 37);
			this.buttonBackUpFileDir.Name = "buttonBackUpFileDir";
			this.buttonBackUpFileDir.Size = new System.Drawing.Size(24, 24);
			this.buttonBackUpFileDir.TabIndex = 9;
			this.buttonBackUpFileDir.Text = "…";
			this.buttonBackUpFileDir.Click += new System.EventHandler(this.buttonBackUpFileDir_Click);
			// 
			// textBoxBackUpFileDir
			// 
			this.textBoxBackUpFileDir.Enabled = false;
			this.textBoxBackUpFileDir.Location = new System.Drawing.Point(64, 40);
			this.textBoxBackUpFileDir.Name = "textBoxBackUpFileDir";
			this.textBoxBackUpFileDir.Size = new System.Drawing.Size(285, 19);
			this.textBoxBackUpFileDir.TabIndex = 8;
			// 
			// labelBackUpFileDir
			// 
			this.labelBackUpFileDir.Enabled = false;
			this.labelBackUpFileDir.Location = new System.Drawing.Point(13, 43);
			this.labelBackUpFileDir.Name = "labelBackUpFileDir";
			this.labelBackUpFileDir.Size = new System.Drawing.Size(56, 16);
			this.labelBackUpFileDir.TabIndex = 15;
			this.labelBackUpFileDir.Text = "出力先 ：";
			// 
			// checkBoxAppendDateToBackUpFileName
			// 
			this.checkBoxAppendDateToBackUpFileName.Enabled = false;
			this.checkBoxAppendDateToBackUpFileName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxAppendDateToBackUpFileName.Location = new System.Drawing.Point(181, 16);
			this.checkBoxAppendDateToBackUpFileName.Name = "checkBoxAppendDateToBackUpFileName";
			this.checkBoxAppendDateToBackUpFileName.Size = new System.Drawing.Size(193, 24);
			this.checkBoxAppendDateToBackUpFileName.TabIndex = 7;
			this.checkBoxAppendDateToBackUpFileName.Text = "バックアップファイル名に日時を付ける";
			// 
			// checkBoxCreateBackUpFile
			// 
			this.checkBoxCreateBackUpFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCreateBackUpFile.Location = new System.Drawing.Point(15, 16);
			this.checkBoxCreateBackUpFile.Name = "checkBoxCreateBackUpFile";
			this.checkBoxCreateBackUpFile.Size = new System.Drawing.Size(160, 24);
			this.checkBoxCreateBackUpFile.TabIndex = 6;
			this.checkBoxCreateBackUpFile.Text = "バックアップファイルを作成する";
			this.checkBoxCreateBackUpFile.CheckedChanged += new System.EventHandler(this.checkBoxCreateBackUpFile_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxNotShowSplash);
			this.groupBox1.Controls.Add(this.checkBoxOpenMemoFileUsedMostRecently);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(15, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(380, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "起動時";
			// 
			// checkBoxNotShowSplash
			// 
			this.checkBoxNotShowSplash.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxNotShowSplash.Location = new System.Drawing.Point(206, 16);
			this.checkBoxNotShowSplash.Name = "checkBoxNotShowSplash";
			this.checkBoxNotShowSplash.Size = new System.Drawing.Size(143, 24);
			this.checkBoxNotShowSplash.TabIndex = 2;
			this.checkBoxNotShowSplash.Text = "スプラッシュを表示しない";
			// 
			// checkBoxOpenMemoFileUsedMostRecently
			// 
			this.checkBoxOpenMemoFileUsedMostRecently.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxOpenMemoFileUsedMostRecently.Location = new System.Drawing.Point(16, 16);
			this.checkBoxOpenMemoFileUsedMostRecently.Name = "checkBoxOpenMemoFileUsedMostRecently";
			this.checkBoxOpenMemoFileUsedMostRecently.Size = new System.Drawing.Size(184, 24);
			this.checkBoxOpenMemoFileUsedMostRecently.TabIndex = 1;
			this.checkBoxOpenMemoFileUsedMostRecently.Text = "最も最近使ったメモファイルを開く";
			// 
			// tabDesign
			// 
			this.tabDesign.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabDesign.Controls.Add(this.groupBox2);
			this.tabDesign.Location = new System.Drawing.Point(4, 22);
			this.tabDesign.Name = "tabDesign";
			this.tabDesign.Size = new System.Drawing.Size(416, 340);
			this.tabDesign.TabIndex = 1;
			this.tabDesign.Text = "デザイン";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.comboBoxView);
			this.groupBox2.Controls.Add(this.buttonFont);
			this.groupBox2.Controls.Add(this.buttonBackColor);
			this.groupBox2.Controls.Add(this.buttonFontColor);
			this.groupBox2.Controls.Add(this.labelSample);
			this.groupBox2.Location = new System.Drawing.Point(17, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(379, 174);
			this.groupBox2.TabIndex = 24;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "フォント＆カラー";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 12);
			this.label1.TabIndex = 27;
			this.label1.Text = "サンプル：";
			// 
			// comboBoxView
			// 
			this.comboBoxView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxView.FormattingEnabled = true;
			this.comboBoxView.Items.AddRange(new object[] {
			"エディットビュー",
			"ツリービュー",
			"リストビュー"});
			this.comboBoxView.Location = new System.Drawing.Point(22, 24);
			this.comboBoxView.Name = "comboBoxView";
			this.comboBoxView.Size = new System.Drawing.Size(99, 20);
			this.comboBoxView.TabIndex = 26;
			this.comboBoxView.SelectionChangeCommitted += new System.EventHandler(this.comboBoxView_SelectionChangeCommitted);
			// 
			// buttonFont
			// 
			this.buttonFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFont.Location = new System.Drawing.Point(299, 22);
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Size = new System.Drawing.Size(55, 23);
			this.buttonFont.TabIndex = 25;
			this.buttonFont.Text = "フォント";
			this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
			// 
			// buttonBackColor
			// 
			this.buttonBackColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBackColor.Location = new System.Drawing.Point(127, 22);
			this.buttonBackColor.Name = "buttonBackColor";
			this.buttonBackColor.Size = new System.Drawing.Size(80, 23);
			this.buttonBackColor.TabIndex = 24;
			this.buttonBackColor.Text = "バックカラー";
			this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click);
			// 
			// buttonFontColor
			// 
			this.buttonFontColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonFontColor.Location = new System.Drawing.Point(213, 22);
			this.buttonFontColor.Name = "buttonFontColor";
			this.buttonFontColor.Size = new System.Drawing.Size(80, 23);
			this.buttonFontColor.TabIndex = 23;
			this.buttonFontColor.Text = "フォントカラー";
			this.buttonFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
			// 
			// labelSample
			// 
			this.labelSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSample.Location = new System.Drawing.Point(22, 69);
			this.labelSample.Name = "labelSample";
			this.labelSample.Size = new System.Drawing.Size(332, 92);
			this.labelSample.TabIndex = 22;
			this.labelSample.Text = "Memonめもんメモン";
			this.labelSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// imageListIcon
			// 
			this.imageListIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListIcon.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.Description = "バックアップファイルの出力先ディレクトリを選択してください。";
			// 
			// SetUpForm
			// 
			this.ClientSize = new System.Drawing.Size(444, 410);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetUpForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetUpForm_FormClosing);
			this.Load += new System.EventHandler(this.SetUpForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabMemoFile.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.tabGeneral.ResumeLayout(false);
			this.groupBoxSave.ResumeLayout(false);
			this.groupBoxSave.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTabSize)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMAXBackUpCount)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tabDesign.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// 設定ファイルから情報を読み込み、画面に表示する。
		/// </summary>
		/// <param name="config">設定オブジェクト</param>
		public void LoadConfig(Config config)
		{
			// A key whose lookup returns null keeps the control's designer default. A non-null
			// value that is not "True" or "False" makes Convert.ToBoolean throw.
			string value = config.GetValue(Constant.SETUP_OPENMEMOFILEUSEDMOSTRECENTLY);
			if (value != null)
			{
				checkBoxOpenMemoFileUsedMostRecently.Checked = Convert.ToBoolean(value);
			}

			value = config.GetValue(Constant.SETUP_NOTSHOWSPLASH);
			if (value != null)
			{
				checkBoxNotShowSplash.Checked = Convert.ToBoolean(value);
			}

			// Checking the manual radio makes WinForms uncheck the auto radio in the same group
			// box, and both CheckedChanged handlers fire. Each handler sets the enabled state
			// without looking at Checked, so the lines below pin the auto-save controls to
			// disabled for the manual case whatever order the handlers ran in.
			value = config.GetValue(Constant.SETUP_MANUALSAVE);
			if (value != null)
			{
				radioButtonManualSave.Checked = Convert.ToBoolean(value);
				if (radioButtonManualSave.Checked)
				{
					numericUpDownAutoSaveTime.Enabled = false;
					labelAutoSave.Enabled = false;
				}
			}

			value = config.GetValue(Constant.SETUP_AUTOSAVETIME);
			if (value != null)
			{
				// NumericUpDown.Value throws ArgumentOutOfRangeException outside 1 to 360, so a
				// stored interval beyond that range stops the load here.
				numericUpDownAutoSaveTime.Value = Convert.ToDecimal(value);
			}

			value = config.GetValue(Constant.SETUP_CREATEBACKUPFILE);
			if (value != null)
			{
				// Setting this fires checkBoxCreateBackUpFile_CheckedChanged, which enables the
				// backup directory and max-count controls. That handler must run before the
				// max-count checkbox is loaded below, because the max-count handler only acts
				// while backup creation is checked.
				checkBoxCreateBackUpFile.Checked = Convert.ToBoolean(value);
			}
			
			value = config.GetValue(Constant.SETUP_APPENDDATETOBACKUPFILENAME);
			if (value != null)
			{
				checkBoxAppendDateToBackUpFileName.Checked = Convert.ToBoolean(value);
			}
			
			value = config.GetValue(Constant.SETUP_BACKUPFILEDIR);
			if (value != null)
			{
				textBoxBackUpFileDir.Text = value;
			}

			value = config.GetValue(Constant.SETUP_MAXBACKUPFILECHECKED);
			if (value != null)
			{
				// Loaded after the create-backup flag so its handler can enable the count field.
				// For example, with both flags "True" the count box ends enabled; with create
				// "False" it stays disabled.
				checkBoxMAXBackUpFileChecked.Checked = Convert.ToBoolean(value);
			}

			value = config.GetValue(Constant.SETUP_MAXBACKUPFILECOUNT);
			if (value != null)
			{
				// Limited to 1 to 1000 by the control; a value outside that range throws here.
				numericUpDownMAXBackUpCount.Value = Convert.ToDecimal(value);
			}
			
			value = config.GetValue(Constant.SETUP_RICHTEXTBOXWORDWRAP);
			if (value != null)
			{
				checkBoxRichTextBoxWordWrap.Checked = Convert.ToBoolean(value);
			}
			
			value = config.GetValue(Constant.SETUP_TABSIZE);
			if (value != null)
			{
				// The tab size control keeps the NumericUpDown default range, so a stored value
				// outside it throws. The control itself is hidden on the form.
				numericUpDownTabSize.Value = Convert.ToDecimal(value);
			}

			value = config.GetValue(Constant.SETUP_SHOWINTASKBAR);
			if (value != null)
			{
				checkBoxShowInTaskbar.Checked = Convert.ToBoolean(value);
			}

			value = config.GetValue(Constant.SETUP_TREEVIEW_FONTNAME);
			if (value != null)
			{
				// The appearance strings are copied without validation; an unparsable size or
				// color only surfaces when ChangeSample or a getter converts it.
				treeViewFontName = config.GetValue(Constant.SETUP_TREEVIEW_FONTNAME);
			}
			value = config.GetValue(Constant.SETUP_TREEVIEW_FONTSIZE);
			if (value != null)
			{
				treeViewFontSize = config.GetValue(Constant.SETUP_TREEVIEW_FONTSIZE);
			}
			value = config.GetValue(Constant.SETUP_TREEVIEW_FONTSTYLE);
			if (value != null)
			{
				treeViewFontStyle = config.GetValue(Constant.SETUP_TREEVIEW_FONTSTYLE);
			}
			value = config.GetValue(Constant.SETUP_TREEVIEW_FONTCOLOR);
			if (value != null)
			{
				treeViewFontColor = config.GetValue(Constant.SETUP_TREEVIEW_FONTCOLOR);
			}
			value = config.GetValue(Constant.SETUP_TREEVIEW_BACKCOLOR);
			if (value != null)
			{
				treeViewBackColor = config.GetValue(Constant.SETUP_TREEVIEW_BACKCOLOR);
			}

			value = config.GetValue(Constant.SETUP_LISTVIEW_FONTNAME);
			if (value != null)
			{
				listViewFontName = config.GetValue(Constant.SETUP_LISTVIEW_FONTNAME);
			}
			value = config.GetValue(Constant.SETUP_LISTVIEW_FONTSIZE);
			if (value != null)
			{
				listViewFontSize = config.GetValue(Constant.SETUP_LISTVIEW_FONTSIZE);
			}
			value = config.GetValue(Constant.SETUP_LISTVIEW_FONTSTYLE);
			if (value != null)
			{
				listViewFontStyle = config.GetValue(Constant.SETUP_LISTVIEW_FONTSTYLE);
			}
			value = config.GetValue(Constant.SETUP_LISTVIEW_FONTCOLOR);
			if (value != null)
			{
				listViewFontColor = config.GetValue(Constant.SETUP_LISTVIEW_FONTCOLOR);
			}
			value = config.GetValue(Constant.SETUP_LISTVIEW_BACKCOLOR);
			if (value != null)
			{
				listViewBackColor = config.GetValue(Constant.SETUP_LISTVIEW_BACKCOLOR);
			}

			value = config.GetValue(Constant.SETUP_EDITVIEW_FONTNAME);
			if (value != null)
			{
				editViewFontName = config.GetValue(Constant.SETUP_EDITVIEW_FONTNAME);
			}
			value = config.GetValue(Constant.SETUP_EDITVIEW_FONTSIZE);
			if (value != null)
			{
				editViewFontSize = config.GetValue(Constant.SETUP_EDITVIEW_FONTSIZE);
			}
			value = config.GetValue(Constant.SETUP_EDITVIEW_FONTSTYLE);
			if (value != null)
			{
				editViewFontStyle = config.GetValue(Constant.SETUP_EDITVIEW_FONTSTYLE);
			}
			value = config.GetValue(Constant.SETUP_EDITVIEW_FONTCOLOR);
			if (value != null)
			{
				editViewFontColor = config.GetValue(Constant.SETUP_EDITVIEW_FONTCOLOR);
			}
			value = config.GetValue(Constant.SETUP_EDITVIEW_BACKCOLOR);
			if (value != null)
			{
				editViewBackColor = config.GetValue(Constant.SETUP_EDITVIEW_BACKCOLOR);
			}

			value = config.GetValue(Constant.SETUP_MENUBAR_FONTNAME);
			if (value != null)
			{
				menuBarFontName = config.GetValue(Constant.SETUP_MENUBAR_FONTNAME);
			}
			value = config.GetValue(Constant.SETUP_MENUBAR_FONTSIZE);
			if (value != null)
			{
				menuBarFontSize = config.GetValue(Constant.SETUP_MENUBAR_FONTSIZE);
			}
			value = config.GetValue(Constant.SETUP_MENUBAR_FONTSTYLE);
			if (value != null)
			{
				menuBarFontStyle = config.GetValue(Constant.SETUP_MENUBAR_FONTSTYLE);
			}
			value = config.GetValue(Constant.SETUP_MENUBAR_FONTCOLOR);
			if (value != null)
			{
				menuBarFontColor = config.GetValue(Constant.SETUP_MENUBAR_FONTCOLOR);
			}
			value = config.GetValue(Constant.SETUP_MENUBAR_BACKCOLOR);
			if (value != null)
			{
				menuBarBackColor = config.GetValue(Constant.SETUP_MENUBAR_BACKCOLOR);
			}
		}


		/// <summary>
		/// 設定ファイルを更新する。
		/// </summary>
		/// <param name="config">設定オブジェクト</param>
		public void UpdateConfig(Config config)
		{
			// Every setting is written back, including unchanged ones. Booleans become "True" or
			// "False" and decimals become their plain text, for example "10", which is the form
			// LoadConfig parses back.
			config.Append(Constant.SETUP_OPENMEMOFILEUSEDMOSTRECENTLY, Convert.ToString(checkBoxOpenMemoFileUsedMostRecently.Checked));
			config.Append(Constant.SETUP_NOTSHOWSPLASH, Convert.ToString(checkBoxNotShowSplash.Checked));
			config.Append(Constant.SETUP_MANUALSAVE, Convert.ToString(radioButtonManualSave.Checked));
			config.Append(Constant.SETUP_AUTOSAVETIME, Convert.ToString(numericUpDownAutoSaveTime.Value));
			config.Append(Constant.SETUP_CREATEBACKUPFILE, Convert.ToString(checkBoxCreateBackUpFile.Checked));
			config.Append(Constant.SETUP_APPENDDATETOBACKUPFILENAME, Convert.ToString(checkBoxAppendDateToBackUpFileName.Checked));
			config.Append(Constant.SETUP_BACKUPFILEDIR, textBoxBackUpFileDir.Text);
			config.Append(Constant.SETUP_MAXBACKUPFILECHECKED, Convert.ToString(checkBoxMAXBackUpFileChecked.Checked));
			config.Append(Constant.SETUP_MAXBACKUPFILECOUNT, Convert.ToString(numericUpDownMAXBackUpCount.Value));
			config.Append(Constant.SETUP_RICHTEXTBOXWORDWRAP, Convert.ToString(checkBoxRichTextBoxWordWrap.Checked));
			config.Append(Constant.SETUP_TABSIZE, Convert.ToString(numericUpDownTabSize.Value));
			config.Append(Constant.SETUP_SHOWINTASKBAR, Convert.ToString(checkBoxShowInTaskbar.Checked));
			
			// Font and color settings come from the private fields, not the sample label, so only
			// choices confirmed in the dialogs are saved.
			config.Append(Constant.SETUP_TREEVIEW_FONTNAME, treeViewFontName);
			config.Append(Constant.SETUP_TREEVIEW_FONTSIZE, treeViewFontSize);
			config.Append(Constant.SETUP_TREEVIEW_FONTSTYLE, treeViewFontStyle);
			config.Append(Constant.SETUP_TREEVIEW_FONTCOLOR, treeViewFontColor);
			config.Append(Constant.SETUP_TREEVIEW_BACKCOLOR, treeViewBackColor);

			config.Append(Constant.SETUP_LISTVIEW_FONTNAME, listViewFontName);
			config.Append(Constant.SETUP_LISTVIEW_FONTSIZE, listViewFontSize);
			config.Append(Constant.SETUP_LISTVIEW_FONTSTYLE, listViewFontStyle);
			config.Append(Constant.SETUP_LISTVIEW_FONTCOLOR, listViewFontColor);
			config.Append(Constant.SETUP_LISTVIEW_BACKCOLOR, listViewBackColor);

			config.Append(Constant.SETUP_EDITVIEW_FONTNAME, editViewFontName);
			config.Append(Constant.SETUP_EDITVIEW_FONTSIZE, editViewFontSize);
			config.Append(Constant.SETUP_EDITVIEW_FONTSTYLE, editViewFontStyle);
			config.Append(Constant.SETUP_EDITVIEW_FONTCOLOR, editViewFontColor);
			config.Append(Constant.SETUP_EDITVIEW_BACKCOLOR, editViewBackColor);

			config.Append(Constant.SETUP_MENUBAR_FONTNAME, menuBarFontName);
			config.Append(Constant.SETUP_MENUBAR_FONTSIZE, menuBarFontSize);
			config.Append(Constant.SETUP_MENUBAR_FONTSTYLE, menuBarFontStyle);
			config.Append(Constant.SETUP_MENUBAR_FONTCOLOR, menuBarFontColor);
			config.Append(Constant.SETUP_MENUBAR_BACKCOLOR, menuBarBackColor);

			// Nothing is persisted until Save runs after all the Append calls.
			config.Save();
		}


		/// <summary>
		/// XMLドキュメントの情報を画面に表示する。
		/// </summary>
		/// <param name="doc">XMLドキュメント</param>
		/// <param name="memoBoxPath">メモ箱のパス</param>
		public void LoadMemonNode(XmlDocument doc, string memoBoxPath)
		{
			// 表示を初期化
			textBoxCreator.Text = "";
			// Every display field and both counters are cleared first, so a null document or
			// missing attributes leave no values from a previous call on screen.
			textBoxTitle.Text = "";
			labelCreated.Text = "";
			labelUpdated.Text = "";
			labelFileSize.Text = "";
			labelMemoCount.Text = "";
			labelGroupCount.Text = "";
			labelVersion.Text = "";
			textBoxPasswd.Text = "";
			textBoxConfirmPasswd.Text = "";
			// Cleared so that, with no stored password, any password typed later differs from it
			// and gets hashed at close.
			hashedPassword = "";

			checkBoxEncrypt.Checked = false;
			textBoxPasswd.Text = "";
			textBoxConfirmPasswd.Text = "";
			memoCount = 0;
			groupCount = 0;


			// メモファイル情報設定
			if (doc != null)
			{
				// With a document present the memo-file controls are enabled. The password boxes
				// stay as set by the encrypt checkbox and the password branch below.
				labelCreator.Enabled = true;
				textBoxCreator.Enabled = true;
				labelTitle.Enabled = true;
				textBoxTitle.Enabled = true;
				labelCreated.Enabled = true;
				labelUpdated.Enabled = true;
				labelFileSize.Enabled = true;
				labelMemoCount.Enabled = true;
				labelGroupCount.Enabled = true;
				labelVersion.Enabled = true;
				checkBoxEncrypt.Enabled = true;


				// 属性チェック
				XmlElement docElement = doc.DocumentElement;


				// 作成者
				XmlNode attCreator = docElement.Attributes.GetNamedItem(Constant.CREATOR);
				// A missing attribute leaves the box empty; UpdateMemonNode later adds the
				// attribute only when the user has typed something.
				if (attCreator != null)
				{
					textBoxCreator.Text = attCreator.Value;
				}

				// タイトル
				XmlNode attTitle = docElement.Attributes.GetNamedItem(Constant.TITLE);
				if (attTitle != null)
				{
					textBoxTitle.Text = attTitle.Value;
				}

				// システム日時
				XmlNode attCreated = docElement.Attributes.GetNamedItem(Constant.CREATED);
				if (attCreated != null)
				{
					labelCreated.Text = attCreated.Value;
				}

				// 更新日時
				XmlNode attUpdated = docElement.Attributes.GetNamedItem(Constant.UPDATED);
				if (attUpdated != null)
				{
					labelUpdated.Text = attUpdated.Value;
				}

				// サイズ
				labelFileSize.Text = GetMemoBoxSize(memoBoxPath);

				// メモファイル数
				labelMemoCount.Text = GetMemoCount(doc.DocumentElement);

				// グループファイル数
				labelGroupCount.Text = GetGroupCount(doc.DocumentElement);

				// バージョン
				XmlNode attVersion = docElement.Attributes.GetNamedItem(Constant.VERSION);
				if (attVersion != null)
				{
					labelVersion.Text = attVersion.Value;
				}

				// パスワード
				XmlNode attPassword = docElement.Attributes.GetNamedItem(Constant.PASSWORD);
				// The stored value is put in both boxes and in hashedPassword, so the two boxes
				// already match and closing with OK does not hash it a second time. Checking the
				// box here also fires checkBoxEncrypt_CheckedChanged.
				if (attPassword != null)
				{
					checkBoxEncrypt.Checked = true;
					textBoxPasswd.Enabled = true;
					textBoxConfirmPasswd.Enabled = true;
					textBoxPasswd.Text = attPassword.Value;
					textBoxConfirmPasswd.Text = attPassword.Value;
					hashedPassword = attPassword.Value;
				}
			}
			else
			{
				// With no document, every memo-file control is disabled, including the password
				// boxes that the encrypt handler might otherwise have enabled.
				labelCreator.Enabled = false;
				textBoxCreator.Enabled = false;
				labelTitle.Enabled = false;
				textBoxTitle.Enabled = false;
				labelCreated.Enabled = false;
				labelUpdated.Enabled = false;
				labelFileSize.Enabled = false;
				labelMemoCount.Enabled = false;
				labelGroupCount.Enabled = false;
				labelVersion.Enabled = false;
				checkBoxEncrypt.Enabled = false;
				textBoxPasswd.Enabled = false;
				textBoxConfirmPasswd.Enabled = false;
			}
		}


		/// <summary>
		/// ディレクトリの容量を返す。
		/// </summary>
		/// <param name="dirInfo">ディレクトリ情報</param>
		/// <returns>ディレクトリの容量</returns>
		public static long GetDirectorySize(DirectoryInfo dirInfo)
		{
			// Adds up file lengths recursively. For example, a folder with files of 100 and 200
			// bytes and a subfolder holding one 50-byte file gives 350. Missing or unreadable
			// folders make GetFiles or GetDirectories throw.
			long size = 0;
			// ディレクトリ内の全ファイルのサイズを合計する
			FileInfo[] fileInfos = dirInfo.GetFiles();
			foreach (FileInfo fileInfo in fileInfos)
			{
				size += fileInfo.Length;
			}
			// ディレクトリ内の全ディレクトリのサイズを合計する（再帰を使用）
			DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
			foreach (DirectoryInfo temp in dirInfos)
			{
				// Recursion visits every nested subdirectory, so the total covers the whole tree
				// under the given path.
				size += SetUpForm.GetDirectorySize(temp);
			}
			// 返す
			return size;
		}


		/// <summary>
		/// メモ箱のサイズを取得する。
		/// </summary>
		/// <param name="fileName">メモン箱のパス</param>
		/// <returns>表示用のサイズ</returns>
		private string GetMemoBoxSize(string fileName)
		{
			// The path is treated as a directory, and the byte total is promoted to double for the
			// unit divisions.
			double size = SetUpForm.GetDirectorySize(new DirectoryInfo(fileName));
			double kilo = size / 1024.0f;
			double mega = kilo / 1024.0f;
			double giga = mega / 1024.0f;

			System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
			nfi.NumberDecimalDigits = 1;
			nfi.NumberDecimalSeparator = ",";

			// The largest unit whose value reaches 1 is chosen. For example, 1536 bytes gives kilo
			// 1.5 and mega about 0.0015, so the text is "1.5 KB (1536 バイト)". Under 1024 bytes only
			// the byte count is shown.
			if (kilo < 1.0f)
			{
				return size + " バイト";
			}
			else if (mega < 1.0f)
			{
				// The unit value is rounded to two decimals, while the raw byte count is appended
				// in parentheses.
				return ToHalfAjust(kilo, 2) + " KB (" + size + " バイト)";
			}
			else if (giga < 1.0f)
			{
				return ToHalfAjust(mega, 2) + " MB (" + size + " バイト)";
			}
			else
			{
				return ToHalfAjust(giga, 2) + " GB (" + size + " バイト)";
			}
		}


		/// <summary>
		/// 四捨五入用メソッド
		/// </summary>
		/// <param name="value">四捨五入する値</param>
		/// <param name="digits">四捨五入する位置</param>
		/// <returns>四捨五入した値</returns>
		private static double ToHalfAjust(double value, int digits)
		{
			double result;
			// With digits 2 the rate is 100. For example, 1.23456 becomes 123.456, plus 0.5 gives
			// 123.956, floored to 123, which gives 1.23.
			double rate = System.Math.Pow(10, digits);

			// Zero and negative values take the mirrored path, so halves round away from zero. For
			// example, -1.235 becomes Ceiling(-124) / 100, which is -1.24.
			if (!(value > 0))
				result = System.Math.Ceiling(value * rate - 0.5) / rate;
			else
				result = System.Math.Floor(value * rate + 0.5) / rate;

			return result;
		}


		/// <summary>
		/// メモの数を返します。
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>メモの数</returns>
		private string GetMemoCount(XmlNode node)
		{
			// Only direct children named as memos are counted, and the walk descends only into
			// group elements. For example, root(memo, group(memo, group(memo))) gives 3, while
			// memos under any other element name are skipped.
			foreach (XmlNode temp in node.ChildNodes)
			{
				if (temp.Name.Equals(Constant.MEMO))
				{
					memoCount ++;
				}
				else if (temp.Name.Equals(Constant.GROUP))
				{
					// The result of the recursive call is ignored because it adds to the shared
					// memoCount field directly.
					GetMemoCount(temp);
				}
			}
			return Convert.ToString(memoCount);
		}


		/// <summary>
		/// グループの数を返します。
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>グループの数</returns>
		private string GetGroupCount(XmlNode node)
		{
			// Every group at any depth is counted once before its own children are searched. For
			// example, root(group(group), group) gives 3.
			foreach (XmlNode temp in node.ChildNodes)
			{
				if (temp.Name.Equals(Constant.GROUP))
				{
					groupCount ++;
					GetGroupCount(temp);
				}
			}
			return Convert.ToString(groupCount);
		}


		/// <summary>
		/// 画面で入力された値でXMLドキュメントを更新する。
		/// </summary>
		/// <param name="doc">XMLドキュメント</param>
		/// <returns>
		/// メモファイルを更新したらtrue、更新しなかったらfalse。
		/// </returns>
		public bool UpdateMemonNode(XmlDocument doc)
		{
			// Stays false unless an attribute is changed, added or removed, so the caller can tell
			// whether the document needs saving.
			bool updated = false;
			if (doc != null)
			{
				// 属性チェック
				XmlElement docElement = doc.DocumentElement;
				
				// 作成者
				XmlNode attCreator = docElement.Attributes.GetNamedItem(Constant.CREATOR);
				if (attCreator != null)
				{
					// An existing attribute is overwritten whenever the text differs, including
					// when the user cleared it, which leaves an empty attribute rather than
					// removing it.
					if (!attCreator.Value.Equals(textBoxCreator.Text))
					{
						attCreator.Value = textBoxCreator.Text;
						updated = true;
					}
				}
				else
				{
					// A missing attribute is created only for non-empty input, so leaving the box
					// blank does not add an empty attribute.
					if (!"".Equals(textBoxCreator.Text))
					{
						XmlAttribute newAtt = doc.CreateAttribute(Constant.CREATOR);
						newAtt.Value = textBoxCreator.Text;
						docElement.Attributes.Append(newAtt);
						updated = true;
					}
				}

				// タイトル
				XmlNode attTitle = docElement.Attributes.GetNamedItem(Constant.TITLE);
				if (attTitle != null)
				{
					if (!attTitle.Value.Equals(textBoxTitle.Text))
					{
						attTitle.Value = textBoxTitle.Text;
						updated = true;
					}
				}
				else
				{
					if (!"".Equals(textBoxTitle.Text))
					{
						XmlAttribute newAtt = doc.CreateAttribute(Constant.TITLE);
						newAtt.Value = textBoxTitle.Text;
						docElement.Attributes.Append(newAtt);
						updated = true;
					}
				}

				// パスワード
				XmlNode attPassword = docElement.Attributes.GetNamedItem(Constant.PASSWORD);
				// The password box holds whatever SetUpForm_FormClosing left there. After an OK
				// close with a new password, that is the CreateHashData result rather than the
				// typed text.
				if (checkBoxEncrypt.Checked)
				{
					if (attPassword != null)
					{
						if (!attPassword.Value.Equals(textBoxPasswd.Text))
						{
							attPassword.Value = textBoxPasswd.Text;
							updated = true;
						}
					}
					else
					{
						if (!"".Equals(textBoxPasswd.Text))
						{
							XmlAttribute newAtt = doc.CreateAttribute(Constant.PASSWORD);
							newAtt.Value = textBoxPasswd.Text;
							docElement.Attributes.Append(newAtt);
							updated = true;
						}
					}
				}
				else
				{
					// Unchecking encryption removes the stored password attribute entirely and
					// reports a change.
					if (attPassword != null)
					{
						docElement.Attributes.RemoveNamedItem(Constant.PASSWORD);
						updated = true;
					}
				}
			}
			return updated;
		}


		/// <summary>
		/// フォントカラーをユーザーに選択させるための
		/// ダイアログを表示する。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonFontColor_Click(object sender, System.EventArgs e)
		{
			// SelectedItem is non-null here because SetUpForm_Load selects the first entry
			// whenever nothing is selected. The dialog opens on the stored color of the chosen
			// view.
			if (comboBoxView.SelectedItem.Equals("ツリービュー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(treeViewFontColor));
			}
			else if (comboBoxView.SelectedItem.Equals("リストビュー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(listViewFontColor));
			}
			else if (comboBoxView.SelectedItem.Equals("エディットビュー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(editViewFontColor));
			}
			else if (comboBoxView.SelectedItem.Equals("メニューバー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(menuBarFontColor));
			}

			// Cancelling the dialog leaves both the stored color and the sample untouched.
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				if (comboBoxView.SelectedItem.Equals("ツリービュー"))
				{
					// The chosen color is stored back as ARGB decimal text in the same format
					// LoadConfig reads.
					treeViewFontColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				else if (comboBoxView.SelectedItem.Equals("リストビュー"))
				{
					listViewFontColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				else if (comboBoxView.SelectedItem.Equals("エディットビュー"))
				{
					editViewFontColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				else if (comboBoxView.SelectedItem.Equals("メニューバー"))
				{
					menuBarFontColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				// The sample follows the new color at once, but nothing is persisted until
				// UpdateConfig runs.
				labelSample.ForeColor = colorDialog.Color;
			}
		}


		/// <summary>
		/// バックカラーをユーザーに選択させるための
		/// ダイアログを表示する。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonBackColor_Click(object sender, System.EventArgs e)
		{
			// This mirrors buttonFontColor_Click, but reads and writes the background color field
			// of the selected view.
			if (comboBoxView.SelectedItem.Equals("ツリービュー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(treeViewBackColor));
			}
			else if (comboBoxView.SelectedItem.Equals("リストビュー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(listViewBackColor));
			}
			else if (comboBoxView.SelectedItem.Equals("エディットビュー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(editViewBackColor));
			}
			else if (comboBoxView.SelectedItem.Equals("メニューバー"))
			{
				colorDialog.Color = Color.FromArgb(Convert.ToInt32(menuBarBackColor));
			}

			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				if (comboBoxView.SelectedItem.Equals("ツリービュー"))
				{
					treeViewBackColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				else if (comboBoxView.SelectedItem.Equals("リストビュー"))
				{
					listViewBackColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				else if (comboBoxView.SelectedItem.Equals("エディットビュー"))
				{
					editViewBackColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				else if (comboBoxView.SelectedItem.Equals("メニューバー"))
				{
					menuBarBackColor = Convert.ToString(colorDialog.Color.ToArgb());
				}
				// Only the sample background changes here; the main views read the new color later
				// through the Get*BackColor methods.
				labelSample.BackColor = colorDialog.Color;
			}
		}


		/// <summary>
		/// フォントをユーザーに選択させるための
		/// ダイアログを表示する。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonFont_Click(object sender, System.EventArgs e)
		{
			// The dialog is pre-filled with a Font built from the stored name, size and style
			// text. A size string that does not parse makes Convert.ToSingle throw before the
			// dialog opens.
			if (comboBoxView.SelectedItem.Equals("ツリービュー"))
			{
				fontDialog.Font = new Font(treeViewFontName, Convert.ToSingle(treeViewFontSize), ConvertFontStyle(treeViewFontStyle));
			}
			else if (comboBoxView.SelectedItem.Equals("リストビュー"))
			{
				fontDialog.Font = new Font(listViewFontName, Convert.ToSingle(listViewFontSize), ConvertFontStyle(listViewFontStyle));
			}
			else if (comboBoxView.SelectedItem.Equals("エディットビュー"))
			{
				fontDialog.Font = new Font(editViewFontName, Convert.ToSingle(editViewFontSize), ConvertFontStyle(editViewFontStyle));
			}
			else if (comboBoxView.SelectedItem.Equals("メニューバー"))
			{
				fontDialog.Font = new Font(menuBarFontName, Convert.ToSingle(menuBarFontSize), ConvertFontStyle(menuBarFontStyle));
			}

			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				if (comboBoxView.SelectedItem.Equals("ツリービュー"))
				{
					// Style is saved as FontStyle.ToString(), for example "Bold, Italic", which
					// ConvertFontStyle turns back into flags. Size is saved through
					// Convert.ToString, so it uses the same culture format that Convert.ToSingle
					// reads.
					treeViewFontName = fontDialog.Font.FontFamily.Name;
					treeViewFontSize = Convert.ToString(fontDialog.Font.Size);
					treeViewFontStyle = fontDialog.Font.Style.ToString();
				}
				else if (comboBoxView.SelectedItem.Equals("リストビュー"))
				{
					listViewFontName = fontDialog.Font.FontFamily.Name;
					listViewFontSize = Convert.ToString(fontDialog.Font.Size);
					listViewFontStyle = fontDialog.Font.Style.ToString();
				}
				else if (comboBoxView.SelectedItem.Equals("エディットビュー"))
				{
					editViewFontName = fontDialog.Font.FontFamily.Name;
					editViewFontSize = Convert.ToString(fontDialog.Font.Size);
					editViewFontStyle = fontDialog.Font.Style.ToString();
				}
				else if (comboBoxView.SelectedItem.Equals("メニューバー"))
				{
					menuBarFontName = fontDialog.Font.FontFamily.Name;
					menuBarFontSize = Convert.ToString(fontDialog.Font.Size);
					menuBarFontStyle = fontDialog.Font.Style.ToString();
				}
				// The sample label takes the dialog's Font object directly.
				labelSample.Font = fontDialog.Font;
			}
		}


		/// <summary>
		/// 選択するビューの種類によってサンプル表示に反映させる。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void comboBoxView_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// SelectionChangeCommitted fires only for user selections, not for SelectedIndex set
			// in code. That is why SetUpForm_Load refreshes the sample itself.
			if (comboBoxView.SelectedItem.Equals("ツリービュー"))
			{
				ChangeSample(treeViewFontName, treeViewFontSize, treeViewFontStyle, treeViewFontColor, treeViewBackColor);
			}
			else if (comboBoxView.SelectedItem.Equals("リストビュー"))
			{
				ChangeSample(listViewFontName, listViewFontSize, listViewFontStyle, listViewFontColor, listViewBackColor);
			}
			else if (comboBoxView.SelectedItem.Equals("エディットビュー"))
			{
				ChangeSample(editViewFontName, editViewFontSize, editViewFontStyle, editViewFontColor, editViewBackColor);
			}
			else if (comboBoxView.SelectedItem.Equals("メニューバー"))
			{
				ChangeSample(menuBarFontName, menuBarFontSize, menuBarFontStyle, menuBarFontColor, menuBarBackColor);
			}
		}


		/// <summary>
		/// サンプル表示を変更する。
		/// </summary>
		/// <param name="fontName">フォント名</param>
		/// <param name="fontSize">フォントサイズ</param>
		/// <param name="fontStyle">フォントスタイル</param>
		/// <param name="fontColor">フォントカラー</param>
		/// <param name="backColor">バックカラー</param>
		private void ChangeSample(string fontName, string fontSize, string fontStyle, string fontColor, string backColor)
		{
			// A new Font and both colors are built from the stored strings each time, so the
			// sample always reflects the field values rather than earlier dialog state.
			labelSample.Font = new Font(fontName, Convert.ToSingle(fontSize), ConvertFontStyle(fontStyle));
			labelSample.ForeColor = Color.FromArgb(Convert.ToInt32(fontColor));
			labelSample.BackColor = Color.FromArgb(Convert.ToInt32(backColor));
		}


		/// <summary>
		/// フォントのスタイルを変換して返す。
		/// </summary>
		/// <param name="fontStyle">フォントのスタイル</param>
		/// <returns>変換したフォントのスタイル</returns>
		public static FontStyle ConvertFontStyle(string fontStyle)
		{
			// Matching uses substring tests, so "Bold, Italic" gives Bold|Italic. Regular is the
			// zero flag, so "Regular" or an unmatched string gives plain text. Underline and
			// Strikeout are never produced, and the font dialog hides effects.
			FontStyle newFontStyle = FontStyle.Regular;
			if (fontStyle.Contains("Bold"))
			{
				newFontStyle |= FontStyle.Bold;
			}
			if (fontStyle.Contains("Italic"))
			{
				newFontStyle |= FontStyle.Italic;
			}
			if (fontStyle.Contains("Regular"))
			{
				newFontStyle |= FontStyle.Regular;
			}
			return newFontStyle;
		}


		/// <summary>
		/// ツリービューのフォントを取得する。
		/// </summary>
		/// <returns>フォント</returns>
		public Font GetTreeVeiwFont()
		{
			// Each getter returns a newly built object from the stored strings; the form keeps no
			// reference to the returned Font.
			return new Font(treeViewFontName, Convert.ToSingle(treeViewFontSize), ConvertFontStyle(treeViewFontStyle));
		}


		/// <summary>
		/// ツリービューのフォントカラーを取得する。
		/// </summary>
		/// <returns>フォントカラー</returns>
		public Color GetTreeViewFontColor()
		{
			// An opaque or translucent color is reproduced exactly as stored, because the full
			// ARGB value is kept, including alpha.
			return Color.FromArgb(Convert.ToInt32(treeViewFontColor));
		}


		/// <summary>
		/// ツリービューのバックカラーを取得する。
		/// </summary>
		/// <returns>バックカラー</returns>
		public Color GetTreeViewBackColor()
		{
			return Color.FromArgb(Convert.ToInt32(treeViewBackColor));
		}


		/// <summary>
		/// リストビューのフォントを取得する。
		/// </summary>
		/// <returns>フォント</returns>
		public Font GetListVeiwFont()
		{
			// This follows the same pattern as the tree view getters, but reads the list view
			// fields.
			return new Font(listViewFontName, Convert.ToSingle(listViewFontSize), ConvertFontStyle(listViewFontStyle));
		}


		/// <summary>
		/// リストビューのフォントカラーを取得する。
		/// </summary>
		/// <returns>フォントカラー</returns>
		public Color GetListViewFontColor()
		{
			return Color.FromArgb(Convert.ToInt32(listViewFontColor));
		}


		/// <summary>
		/// リストビューのバックカラーを取得する。
		/// </summary>
		/// <returns>バックカラー</returns>
		public Color GetListViewBackColor()
		{
			return Color.FromArgb(Convert.ToInt32(listViewBackColor));
		}


		/// <summary>
		/// エディットビューのフォントを取得する。
		/// </summary>
		/// <returns>フォント</returns>
		public Font GetEditVeiwFont()
		{
			// Reads the edit view fields, which are also the ones the sample shows when the form
			// first loads.
			return new Font(editViewFontName, Convert.ToSingle(editViewFontSize), ConvertFontStyle(editViewFontStyle));
		}


		/// <summary>
		/// エディットビューのフォントカラーを取得する。
		/// </summary>
		/// <returns>フォントカラー</returns>
		public Color GetEditViewFontColor()
		{
			return Color.FromArgb(Convert.ToInt32(editViewFontColor));
		}


		/// <summary>
		/// エディットビューのバックカラーを取得する。
		/// </summary>
		/// <returns>バックカラー</returns>
		public Color GetEditViewBackColor()
		{
			return Color.FromArgb(Convert.ToInt32(editViewBackColor));
		}
				
	
		/// <summary>
		/// メニューバーのフォントを取得する。
		/// </summary>
		/// <returns>フォント</returns>
		public Font GetMenuBarFont()
		{
			// The menu bar values can still be loaded, saved and read back even though the view
			// list does not offer them.
			return new Font(menuBarFontName, Convert.ToSingle(menuBarFontSize), ConvertFontStyle(menuBarFontStyle));
		}


		/// <summary>
		/// メニューバーのフォントカラーを取得する。
		/// </summary>
		/// <returns>フォントカラー</returns>
		public Color GetMenuBarFontColor()
		{
			return Color.FromArgb(Convert.ToInt32(menuBarFontColor));
		}


		/// <summary>
		/// メニューバーのバックカラーを取得する。
		/// </summary>
		/// <returns>バックカラー</returns>
		public Color GetMenuBarBackColor()
		{
			return Color.FromArgb(Convert.ToInt32(menuBarBackColor));
		}


		/// <summary>
		/// [バックアップファイルを作成する]チェックボックスが
		/// チェックされたら、[バックアップファイル名に日時を付加する]チェックボックス、
		/// [バックアップファイル出力先]部分、[最大バックアップファイル数]部分を
		/// アクティブにする。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void checkBoxCreateBackUpFile_CheckedChanged(object sender, System.EventArgs e)
		{
			// When backup creation is on, the count field is enabled only if the max-count box is
			// also checked. When it is off, every dependent control is disabled, whatever the
			// max-count box holds.
			if (checkBoxCreateBackUpFile.Checked)
			{
				checkBoxAppendDateToBackUpFileName.Enabled = true;
				textBoxBackUpFileDir.Enabled = true;
				buttonBackUpFileDir.Enabled = true;
				labelBackUpFileDir.Enabled = true;
				checkBoxMAXBackUpFileChecked.Enabled = true;
				if (checkBoxMAXBackUpFileChecked.Checked)
				{
					numericUpDownMAXBackUpCount.Enabled = true;
					labelMAXBackUpFileCount.Enabled = true;
				}
			}
			else
			{
				checkBoxAppendDateToBackUpFileName.Enabled = false;
				textBoxBackUpFileDir.Enabled = false;
				buttonBackUpFileDir.Enabled = false;
				labelBackUpFileDir.Enabled = false;
				checkBoxMAXBackUpFileChecked.Enabled = false;
				numericUpDownMAXBackUpCount.Enabled = false;
				labelMAXBackUpFileCount.Enabled = false;
			}
		}


		/// <summary>
		/// [暗号化する]チェックボックスをがチェックされたら
		/// [パスワード]テキストボックスをアクティブにする。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void checkBoxEncrypt_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxEncrypt.Checked)
			{
				textBoxPasswd.Enabled = true;
				// The length rule is re-run so the confirm box matches the current password
				// length. For example, a loaded 8-character value enables it immediately.
				textBoxPasswd_TextChanged(sender, e);
			}
			else
			{
				// Both boxes are disabled, but their text is kept, so re-checking restores the
				// previous entry.
				textBoxPasswd.Enabled = false;
				textBoxConfirmPasswd.Enabled = false;
			}
		}


		/// <summary>
		/// 最低８文字以上の入力があったら確認用パスワードを
		/// アクティブにする。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void textBoxPasswd_TextChanged(object sender, System.EventArgs e)
		{
			// The confirm box opens only at 8 or more characters, the same minimum enforced in
			// SetUpForm_FormClosing.
			if (textBoxPasswd.Text.Length >= 8)
			{
				textBoxConfirmPasswd.Enabled = true;
			}
			else
			{
				textBoxConfirmPasswd.Enabled = false;
			}
		}


		/// <summary>
		/// [...]ボタンが押されたら、フォルダ参照ダイアログを表示し、
		/// フォルダを選択する。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonBackUpFileDir_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.OK == this.folderBrowserDialog.ShowDialog())
			{
				// Only a confirmed choice replaces the directory text; cancelling leaves it as
				// typed.
				this.textBoxBackUpFileDir.Text = this.folderBrowserDialog.SelectedPath;
			}
		}


		/// <summary>
		/// 折り返して折り返してテキスト表示するかどうか
		/// を返す。
		/// </summary>
		/// <returns>テキストを折り返して表示するならtrue</returns>
		public bool IsCheckedRichTextBoxWordWrap()
		{
			// Reports the current checkbox state, which after Cancel may still hold edits, since
			// the form does not restore old values itself.
			return checkBoxRichTextBoxWordWrap.Checked;
		}


		/// <summary>
		/// 手動保存するかどうかを返す。
		/// </summary>
		/// <returns>手動保存するならtrue</returns>
		public bool IsCheckedManualSave()
		{
			return radioButtonManualSave.Checked;
		}


		/// <summary>
		/// パスワードおよび確認用パスワードチェック
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void SetUpForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Validation runs only for an OK close with encryption on, so Cancel or closing the
			// window always succeeds.
			if (checkBoxEncrypt.Checked && DialogResult == DialogResult.OK)
			{
				// Setting e.Cancel keeps the dialog open and puts focus on the field to correct.
				// For example, "abc" is rejected before the confirm box is compared.
				if (textBoxPasswd == null || textBoxPasswd.Text.Length < 8)
				{
					MessageBoxEx.Show(this, Constant.MESSAGE_PASSWORD_MORE_THAN_8_CHARACTERS,
						Constant.CAPTION_ERROR_INPUT_DATA, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					textBoxPasswd.Focus();
					e.Cancel = true;
				}
				else if (textBoxConfirmPasswd == null || !textBoxPasswd.Text.Equals(textBoxConfirmPasswd.Text))
				{
					MessageBoxEx.Show(this, Constant.MESSAGE_CONFIRM_PASSWORD_WRONG,
						Constant.CAPTION_ERROR_INPUT_DATA, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					textBoxConfirmPasswd.Focus();
					e.Cancel = true;
				}
				else if (textBoxPasswd.Text != hashedPassword)
				{
					textBoxPasswd.Text = Security.CreateHashData(textBoxPasswd.Text);
				}
			}
		}


		/// <summary>
		/// OKボタンが押された時はtrue
		/// キャンセルボタンが押された時はfalse
		/// リロードキャンセルダイアログでOKが押された時はfalse
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult property, not this flag, is what ends the modal dialog.
			isButtonOKClicked = true;
		}


		/// <summary>
		/// OKボタンが押された時はtrue
		/// キャンセルボタンが押された時はfalse
		/// リロードキャンセルダイアログでOKが押された時はfalse
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel closes through its DialogResult.Cancel property, which skips the password
			// checks in SetUpForm_FormClosing.
			isButtonOKClicked = false;
		}


		/// <summary>
		/// ロードイベント
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void SetUpForm_Load(object sender, System.EventArgs e)
		{
			// これがないと初回起動時に右側が表示されない
			if (comboBoxView.SelectedIndex == -1)
			{
				// Index 0 is the edit view entry, so the sample is filled from the edit view
				// fields to match. Without this, SelectedItem would be null in the font and color
				// handlers.
				comboBoxView.SelectedIndex = 0;
				ChangeSample(editViewFontName, editViewFontSize, editViewFontStyle, editViewFontColor, editViewBackColor);
			}
		}


		/// <summary>
		/// 手動保存を選択した時は自動保存の時間の選択、分毎を「グレー」にする
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void radioButtonManualSave_CheckedChanged(object sender, EventArgs e)
		{
			// Disables the interval controls unconditionally; LoadConfig repeats this after
			// loading so the final state does not depend on event order.
			numericUpDownAutoSaveTime.Enabled = false;
			labelAutoSave.Enabled = false;
		}


		/// <summary>
		/// 自動保存を選択した時は自動保存の時間の選択、分毎をアクティブにする
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void radioButtonAutoSave_CheckedChanged(object sender, EventArgs e)
		{
			// Fires on both checking and unchecking of the auto radio and always enables the
			// interval controls.
			numericUpDownAutoSaveTime.Enabled = true;
			labelAutoSave.Enabled = true;
		}


		/// <summary>
		/// 最大バックアップファイル数を指定するをチェックした時のみ
		/// ファイル数を指定できる
		/// 注：バックアップファイルを作成するをチェックした時のみ
		/// 指定できる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxMAXBackUpFileCount_CheckedChanged(object sender, EventArgs e)
		{
			// The count field is only toggled while backup creation is on. When it is off,
			// checkBoxCreateBackUpFile_CheckedChanged has already disabled it, and it applies this
			// box's state once re-enabled.
			if (checkBoxCreateBackUpFile.Checked)
			{
				if (checkBoxMAXBackUpFileChecked.Checked)
				{
					numericUpDownMAXBackUpCount.Enabled = true;
					labelMAXBackUpFileCount.Enabled = true;
				}
				else
				{
					numericUpDownMAXBackUpCount.Enabled = false;
					labelMAXBackUpFileCount.Enabled = false;
				}
			}
		}


		/// <summary>
		/// タブサイズを選択する
		/// </summary>
		/// <returns>タブサイズを数値で返す</returns>
		public int GetTabSize()
		{
			// The control's increment is 1, so the decimal value is a whole number and converts
			// without rounding.
			return Convert.ToInt32(this.numericUpDownTabSize.Value);
		}


		/// <summary>
		/// 元の色に戻し、表示する
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void buttonDefault_Click(object sender, EventArgs e)
		{
			// Sets the menu bar background back to the system control color's ARGB text without
			// updating the sample label.
			menuBarBackColor = Convert.ToString(SystemColors.Control.ToArgb());
		}
	}
}
