/*
 * Dialog that lists the standard icons of a memo or group image list so the user can pick one, and
 * reports the chosen image-list index. GetInstance builds the form and fills it through SetIcons;
 * the caller shows it and, after OK, reads the index with one of the getters. Each list item's
 * ImageIndex points straight into the caller's image list, so no index mapping is stored. The OK
 * button is enabled only while an item is selected, and a double click on a selected icon closes
 * the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// 標準アイコン一覧からメモ・グループのアイコンを選ぶフォームクラス
	/// </summary>
	public class IconListForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 標準アイコンの先頭のインデックス（0,1 はメモ一覧の並べ替えの矢印、グループの 0,1 は未使用）
		/// </summary>
		private const int STANDARD_ICON_START_INDEX = 2;
		/// <summary>
		/// 標準アイコンのキー名の拡張子（後から追加されるカスタムアイコンのキーは MD5 の文字列）
		/// </summary>
		private const string STANDARD_ICON_KEY_EXTENSION = ".ico";

		private System.Windows.Forms.ListView listViewIcon;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		// 以下は自動的に生成されたデータメンバです。
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 指定したイメージリストの標準アイコンを一覧にした IconListForm を返します。
		/// </summary>
		/// <param name="imageList">メモ（imageListMemo）またはグループ（imageListGroup）のイメージリスト。</param>
		/// <param name="isGroup">グループのアイコンを選ぶ場合は true。</param>
		/// <param name="config">設定情報。</param>
		public static IconListForm GetInstance(ImageList imageList, bool isGroup, Config config)
		{
			// The constructor is private, so every instance comes from here and the list is filled
			// before the form is shown; SetIcons needs the controls InitializeComponent has
			// created.
			IconListForm iconListForm = new IconListForm();
			iconListForm.SetIcons(imageList, isGroup);
			return iconListForm;
		}

		private IconListForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// コードエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewIcon = new System.Windows.Forms.ListView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewIcon
			// 
			this.listViewIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewIcon.HideSelection = false;
			this.listViewIcon.Location = new System.Drawing.Point(12, 12);
			this.listViewIcon.MultiSelect = false;
			this.listViewIcon.Name = "listViewIcon";
			this.listViewIcon.Size = new System.Drawing.Size(276, 160);
			this.listViewIcon.TabIndex = 0;
			this.listViewIcon.View = System.Windows.Forms.View.LargeIcon;
			this.listViewIcon.SelectedIndexChanged += new System.EventHandler(this.listViewIcon_SelectedIndexChanged);
			this.listViewIcon.DoubleClick += new System.EventHandler(this.listViewIcon_DoubleClick);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(116, 182);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(202, 182);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(86, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			// 
			// IconListForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(300, 216);
			this.Controls.Add(this.listViewIcon);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IconListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "アイコンの変更";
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

		/// <summary>
		/// イメージリストの標準アイコンを一覧に並べます。
		/// 各項目の ImageIndex はイメージリスト上のインデックスそのものです。
		/// メモは 2 以降の標準アイコンを、グループは 2 から始まる「開いた／閉じた」の組の、開いた方を並べます。
		/// </summary>
		private void SetIcons(ImageList imageList, bool isGroup)
		{
			this.listViewIcon.LargeImageList = imageList;
			this.listViewIcon.SmallImageList = imageList;
			// Group images come in pairs, open then closed, so stepping by 2 lists only the open
			// one of each pair; memo images step by 1.
			int step = isGroup ? 2 : 1;
			// The bound requires the whole step to fit: with 7 group images the indices 2 and 4
			// are listed, and 6 is not, because 6 + 1 is not below 7.
			for (int index = STANDARD_ICON_START_INDEX; index + step - 1 < imageList.Images.Count; index += step)
			{
				// Standard icons come first and have keys ending in .ico; the first key without it
				// ends the loop, so custom icons added after them are never listed.
				if (!imageList.Images.Keys[index].EndsWith(STANDARD_ICON_KEY_EXTENSION))
				{
					break;
				}
				// 項目名は一覧での番号（空の名前では Mono の一覧の並びが崩れるため）
				this.listViewIcon.Items.Add(new ListViewItem(Convert.ToString(this.listViewIcon.Items.Count + 1), index));
			}
		}

		#region ゲッタ

		/// <summary>
		/// 選ばれたメモアイコンの、メモのイメージリスト上のインデックスを返します。
		/// </summary>
		/// <param name="imageList">メモのイメージリスト。</param>
		public int GetSelectedMemoIconIndex(ImageList imageList)
		{
			// Items already carry image-list indices, so both getters return GetSelectedIconIndex
			// unchanged; for a group this is the open icon and the closed one follows it.
			return GetSelectedIconIndex();
		}

		/// <summary>
		/// 選ばれたグループアイコンの、グループのイメージリスト上のインデックス（開いたアイコン、閉じたアイコンはその次）を返します。
		/// </summary>
		/// <param name="imageList">グループのイメージリスト。</param>
		public int GetSelectedGroupIconIndex(ImageList imageList)
		{
			return GetSelectedIconIndex();
		}

		private int GetSelectedIconIndex()
		{
			// With no selection, as after Cancel, the first standard index 2 is returned rather
			// than -1, so callers tell a real choice by the dialog result.
			if (this.listViewIcon.SelectedItems.Count == 0)
			{
				return STANDARD_ICON_START_INDEX;
			}
			return this.listViewIcon.SelectedItems[0].ImageIndex;
		}
		#endregion

		#region イベント

		/// <summary>
		/// アイコンが選ばれている間だけ OK ボタンを有効にします。
		/// </summary>
		private void listViewIcon_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.buttonOK.Enabled = (this.listViewIcon.SelectedItems.Count != 0);
		}

		/// <summary>
		/// アイコンがダブルクリックされた場合は、それを選んで閉じます。
		/// </summary>
		private void listViewIcon_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.listViewIcon.SelectedItems.Count != 0)
			{
				// Setting DialogResult on a modal form closes it with OK, the same outcome as
				// pressing buttonOK.
				this.DialogResult = DialogResult.OK;
			}
		}
		#endregion
	}
}
