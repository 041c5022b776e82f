/*
 * Runs a search dialog that shows up to ten past search strings from a Config, lets the user pick
 * or type one, and offers three option check boxes and up and down search buttons. The constructor
 * fills the controls from the Config. Combo box events and both search buttons copy the box text
 * into searchString. The down button also sets isClickedSearchLowerButton and moves the text to
 * the top of the history. After the dialog closes, the caller reads GetSearchString and
 * IsClickedSearchLowerButton, and may call UpdateConfig to write the history and check states back
 * and save them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// 検索フォームクラス
	/// </summary>
	public class SearchForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to false in the constructor and set to true only in buttonSearchLower_Click; nothing
		/// resets it, so a false value means the form closed some other way than the down button.
		/// </summary>
		private bool isClickedSearchLowerButton;
		/// <summary>
		/// Null until one of the combo box handlers or a search button click stores the box text.
		/// </summary>
		private String searchString;
		public System.Windows.Forms.ComboBox comboBoxSearchString;
		private System.Windows.Forms.Label labelSearchString;
		public System.Windows.Forms.CheckBox checkBoxUseRegularExpression;
		public System.Windows.Forms.CheckBox checkBoxSearchPerWord;
		public System.Windows.Forms.CheckBox checkBoxDistinguishBigAndSmallString;
		private System.Windows.Forms.Button buttonSearchUpper;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSearchLower;

		// 以下は自動的に生成されたデータメンバです。
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 指定した設定情報で SearchForm クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="config">設定情報。</param>
		public SearchForm(Config config)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Must follow InitializeComponent, because the controls must exist first; setting
			// Checked in LoadConfig also fires the CheckedChanged handlers, so the enabled states
			// match the loaded values.
			LoadConfig(config);
			this.isClickedSearchLowerButton = false;
		}


		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// コードエディタで変更しないでください。 
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxUseRegularExpression = new System.Windows.Forms.CheckBox();
			this.checkBoxSearchPerWord = new System.Windows.Forms.CheckBox();
			this.checkBoxDistinguishBigAndSmallString = new System.Windows.Forms.CheckBox();
			this.buttonSearchUpper = new System.Windows.Forms.Button();
			this.labelSearchString = new System.Windows.Forms.Label();
			this.comboBoxSearchString = new System.Windows.Forms.ComboBox();
			this.buttonSearchLower = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(168, 99);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(116, 24);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "キャンセル(&X)";
			// 
			// checkBoxUseRegularExpression
			// 
			this.checkBoxUseRegularExpression.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxUseRegularExpression.Location = new System.Drawing.Point(10, 103);
			this.checkBoxUseRegularExpression.Name = "checkBoxUseRegularExpression";
			this.checkBoxUseRegularExpression.Size = new System.Drawing.Size(128, 16);
			this.checkBoxUseRegularExpression.TabIndex = 3;
			this.checkBoxUseRegularExpression.Text = "正規表現を使用(&R)";
			this.checkBoxUseRegularExpression.CheckedChanged += new System.EventHandler(this.checkBoxUseRegularExpression_CheckedChanged);
			// 
			// checkBoxSearchPerWord
			// 
			this.checkBoxSearchPerWord.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxSearchPerWord.Location = new System.Drawing.Point(10, 77);
			this.checkBoxSearchPerWord.Name = "checkBoxSearchPerWord";
			this.checkBoxSearchPerWord.Size = new System.Drawing.Size(152, 16);
			this.checkBoxSearchPerWord.TabIndex = 2;
			this.checkBoxSearchPerWord.Text = "単語単位で検索(&P)";
			this.checkBoxSearchPerWord.CheckedChanged += new System.EventHandler(this.checkBoxSearchPerWord_CheckedChanged);
			// 
			// checkBoxDistinguishBigAndSmallString
			// 
			this.checkBoxDistinguishBigAndSmallString.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxDistinguishBigAndSmallString.Location = new System.Drawing.Point(10, 51);
			this.checkBoxDistinguishBigAndSmallString.Name = "checkBoxDistinguishBigAndSmallString";
			this.checkBoxDistinguishBigAndSmallString.Size = new System.Drawing.Size(152, 16);
			this.checkBoxDistinguishBigAndSmallString.TabIndex = 1;
			this.checkBoxDistinguishBigAndSmallString.Text = "大文字と小文字の区別(&D)";
			this.checkBoxDistinguishBigAndSmallString.CheckedChanged += new System.EventHandler(this.checkBoxDistinguishBigAndSmallString_CheckedChanged);
			// 
			// buttonSearchUpper
			// 
			this.buttonSearchUpper.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSearchUpper.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonSearchUpper.Location = new System.Drawing.Point(168, 47);
			this.buttonSearchUpper.Name = "buttonSearchUpper";
			this.buttonSearchUpper.Size = new System.Drawing.Size(116, 24);
			this.buttonSearchUpper.TabIndex = 4;
			this.buttonSearchUpper.Text = "上検索(&U)";
			// Mono は BackSpace、Delete、貼り付けでは TextUpdate を起こさないので、検索ボタンでも検索文字列を箱から取る
			this.buttonSearchUpper.Click += new System.EventHandler(this.comboBoxSearchString_TextUpdate);
			// 
			// labelSearchString
			// 
			this.labelSearchString.Location = new System.Drawing.Point(8, 15);
			this.labelSearchString.Name = "labelSearchString";
			this.labelSearchString.Size = new System.Drawing.Size(77, 16);
			this.labelSearchString.TabIndex = 13;
			this.labelSearchString.Text = "検索文字列 ：";
			// 
			// comboBoxSearchString
			// 
			this.comboBoxSearchString.FormattingEnabled = true;
			this.comboBoxSearchString.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.comboBoxSearchString.Location = new System.Drawing.Point(84, 11);
			this.comboBoxSearchString.Name = "comboBoxSearchString";
			this.comboBoxSearchString.Size = new System.Drawing.Size(200, 20);
			this.comboBoxSearchString.TabIndex = 0;
			this.comboBoxSearchString.SelectedIndexChanged += new System.EventHandler(this.comboBoxSearchString_SelectedIndexChanged);
			this.comboBoxSearchString.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSearchString_SelectionChangeCommitted);
			this.comboBoxSearchString.TextUpdate += new System.EventHandler(this.comboBoxSearchString_TextUpdate);
			this.comboBoxSearchString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxSearchString_KeyDown);
			// 
			// buttonSearchLower
			// 
			this.buttonSearchLower.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSearchLower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonSearchLower.Location = new System.Drawing.Point(168, 73);
			this.buttonSearchLower.Name = "buttonSearchLower";
			this.buttonSearchLower.Size = new System.Drawing.Size(116, 24);
			this.buttonSearchLower.TabIndex = 5;
			this.buttonSearchLower.Text = "下検索(&L)";
			this.buttonSearchLower.Click += new System.EventHandler(this.comboBoxSearchString_TextUpdate);
			this.buttonSearchLower.Click += new System.EventHandler(this.buttonSearchLower_Click);
			// 
			// SearchForm
			// 
			this.AcceptButton = this.buttonSearchLower;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(297, 130);
			this.Controls.Add(this.buttonSearchLower);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.checkBoxDistinguishBigAndSmallString);
			this.Controls.Add(this.comboBoxSearchString);
			this.Controls.Add(this.checkBoxSearchPerWord);
			this.Controls.Add(this.buttonSearchUpper);
			this.Controls.Add(this.checkBoxUseRegularExpression);
			this.Controls.Add(this.labelSearchString);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "検索";
			this.Load += new System.EventHandler(this.SearchForm_Load);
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
			if(disposing)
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
		/// 指定した設定情報を元に、フォームの初期化を行います。
		/// </summary>
		/// <param name="config">設定情報。</param>
		private void LoadConfig(Config config)
		{
			string temp;
			
			this.comboBoxSearchString.Items.Clear();
			
			// Reads the numbered keys 1 to 10 and stops at the first missing one, so if key 3 is
			// absent, keys 4 to 10 are ignored as well.
			for(int index = 0; index < 10; index++)
			{
				String tempString = config.GetValue(Constant.SEARCH_COMBOBOXSEARCHSTRING + (index + 1));
				
				if(tempString == null)
				{
					break;
				}
				
				this.comboBoxSearchString.Items.Add(tempString);
			}
			
			temp = config.GetValue(Constant.SEARCH_CHECKBOXUSERREGULAREXPRESSIONCHECKED);
			
			if(temp != null)
			{
				// Convert.ToBoolean parses only "True" or "False" text (case-insensitive),
				// matching what UpdateConfig writes with Convert.ToString.
				this.checkBoxUseRegularExpression.Checked = Convert.ToBoolean(temp);
			}
			
			temp = config.GetValue(Constant.SEARCH_CHECKBOXSEARCHPERWORDCHECKED);
			
			if(temp != null)
			{
				this.checkBoxSearchPerWord.Checked = Convert.ToBoolean(temp);
			}
			
			temp = config.GetValue(Constant.SEARCH_CHECKBOXDISTINGUISHBIGANDSMALLSTRINGCHECKED);
			
			if(temp != null)
			{
				this.checkBoxDistinguishBigAndSmallString.Checked = Convert.ToBoolean(temp);
			}
		}
		
		/// <summary>
		/// 指定した設定情報に、このフォームの情報を登録します。
		/// </summary>
		/// <param name="config">設定情報。</param>
		public void UpdateConfig(Config config)
		{
			// Writes the keys 1 to Count in list order, newest first, so LoadConfig reads them
			// back in the same order; AddSearchString keeps Count at 10 or fewer.
			for(int index = 0; index < this.comboBoxSearchString.Items.Count; index++)
			{
				config.Append(Constant.SEARCH_COMBOBOXSEARCHSTRING + (index + 1), (String)this.comboBoxSearchString.Items[index]);
			}
			
			config.Append(Constant.SEARCH_CHECKBOXDISTINGUISHBIGANDSMALLSTRINGCHECKED, Convert.ToString(this.checkBoxDistinguishBigAndSmallString.Checked));
			config.Append(Constant.SEARCH_CHECKBOXSEARCHPERWORDCHECKED, Convert.ToString(this.checkBoxSearchPerWord.Checked));
			config.Append(Constant.SEARCH_CHECKBOXUSERREGULAREXPRESSIONCHECKED, Convert.ToString(this.checkBoxUseRegularExpression.Checked));
			
			// Saves at once, so the caller does not need a separate save step.
			config.Save();
		}
		#endregion

		#region イベント

		/// <summary>
		/// 大文字と小文字のチェックボックスの値が変更された際に発生するイベントです。
		/// 正規表現のチェックボックスの状態を変更します。
		/// </summary>
		/// <param name="sender">このイベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントデータを含む EventArgs。</param>
		private void checkBoxDistinguishBigAndSmallString_CheckedChanged(object sender, System.EventArgs e)
		{
			// Together with the other two option handlers, this keeps regex off while case or word
			// matching is on: regex is disabled when either box is checked and is enabled again
			// only when both are unchecked.
			if(this.checkBoxDistinguishBigAndSmallString.Checked)
			{
				this.checkBoxUseRegularExpression.Enabled = false;
			}
			
			if(!this.checkBoxDistinguishBigAndSmallString.Checked && !this.checkBoxSearchPerWord.Checked)
			{
				this.checkBoxUseRegularExpression.Enabled = true;
			}
		}
		
		/// <summary>
		/// 単語単位で検索のチェックボックスの値が変更された際に発生するイベントです。
		/// 正規表現のチェックボックスの状態を変更します。
		/// </summary>
		/// <param name="sender">このイベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントデータを含む EventArgs。</param>
		private void checkBoxSearchPerWord_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkBoxSearchPerWord.Checked)
			{
				this.checkBoxUseRegularExpression.Enabled = false;
			}
			
			if(!this.checkBoxDistinguishBigAndSmallString.Checked && !this.checkBoxSearchPerWord.Checked)
			{
				this.checkBoxUseRegularExpression.Enabled = true;
			}
		}
		
		/// <summary>
		/// 正規表現のチェックボックスの値が変更された際に発生するイベントです。
		/// 大文字と小文字のチェックボックス、単語単位のチェックボックスの状態を変更します。
		/// </summary>
		/// <param name="sender">このイベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントデータを含む EventArgs。</param>
		private void checkBoxUseRegularExpression_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only toggles Enabled; the Checked values of the other two boxes are kept and will be
			// stored by UpdateConfig.
			if(this.checkBoxUseRegularExpression.Checked)
			{
				this.checkBoxDistinguishBigAndSmallString.Enabled = false;
				this.checkBoxSearchPerWord.Enabled = false;
			}
			else
			{
				this.checkBoxDistinguishBigAndSmallString.Enabled = true;
				this.checkBoxSearchPerWord.Enabled = true;
			}
		}

		/// <summary>
		/// 下検索ボタンが押された際に発生するイベントです。
		/// 検索文字列コンボボックスの文字列を登録します。
		/// </summary>
		/// <param name="sender">このイベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントデータを含む EventArgs。</param>
		private void buttonSearchLower_Click(object sender, System.EventArgs e)
		{
			// The earlier Click handler comboBoxSearchString_TextUpdate has already captured the
			// box text, so searchString does not depend on the history change that follows.
			this.isClickedSearchLowerButton = true;
			this.AddSearchString();
		}
		
		#endregion

		#region ゲッタ

		/// <summary>
		/// 現在の状態が下検索かどうかを返します。
		/// </summary>
		/// <returns>true：下検索、false：上検索。</returns>
		public bool IsClickedSearchLowerButton()
		{
			return this.isClickedSearchLowerButton;
		}
		
		/// <summary>
		/// 検索文字列を返します。
		/// </summary>
		/// <returns>検索文字列。</returns>
		public String GetSearchString()
		{
			return this.searchString;
		}
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 検索文字列コンボボックス専用の文字列追加メソッドです。
		/// 登録数が最大値を上回った場合、新しく登録した方を採用して、古い文字列は削除します。
		/// </summary>
		private void AddSearchString()
		{
			// Only the down button reaches here, so up searches are not added to the history.
			String addString = this.comboBoxSearchString.Text;
			
			if(addString != "")
			{
				// Removes entries equal to the new text (exact, case-sensitive string ==) so that
				// it ends up only at the top.
				for(int index = 0; index < this.comboBoxSearchString.Items.Count; index++)
				{
					if((String)this.comboBoxSearchString.Items[index] == addString)
					{
						this.comboBoxSearchString.Items.RemoveAt(index);
					}
				}
				
				this.comboBoxSearchString.Items.Insert(0,  addString);

				// Example: with 10 entries and a new string, the insert makes 11 and the oldest,
				// now at index 10, is dropped; a string already in the list was removed first, so
				// the count stays at 10.
				if(this.comboBoxSearchString.Items.Count > 10)
				{
					this.comboBoxSearchString.Items.RemoveAt(10);
				}
			}
		}
		#endregion
		
        #region イベント
        
        /// <summary>
        /// 検索文字列コンボボックスのキーが押された際に発生するイベントです。
        /// 上下矢印キー入力時にドロップダウンを表示します。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを含む KeyEventArgs。</param>
        private void comboBoxSearchString_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
          // Up and Down open the history list instead of only stepping through the items.
          if(e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down)
          {
            this.comboBoxSearchString.DroppedDown = true;
          }
        }

		/// <summary>
        /// 検索文字列コンボボックスが更新された際に発生するイベントです。
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを含む EventArgs。</param>
		private void comboBoxSearchString_TextUpdate(object sender, System.EventArgs e)
		{
			// Also wired to both search buttons' Click, so the text in the box at the moment of
			// the click is what GetSearchString returns.
			this.searchString = this.comboBoxSearchString.Text;
		}

		/// <summary>
		/// 検索文字列コンボボックスの要素が選択された際に発生するイベントです。
		/// </summary>
		/// <param name="sender">このイベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントデータを含む EventArgs。</param>
		private void comboBoxSearchString_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Uses SelectedItem without a null check; this relies on a committed selection always
			// having an item, unlike the guarded SelectedIndexChanged.
			this.searchString = this.comboBoxSearchString.SelectedItem.ToString();
		}

		/// <summary>
		/// 検索文字列コンボボックスの選択位置が変更された際に発生するイベントです。
		/// </summary>
		/// <param name="sender">このイベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントデータを含む EventArgs。</param>
		private void comboBoxSearchString_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null when the index is -1, for example after the items are cleared.
			if(this.comboBoxSearchString.SelectedItem != null)
			{
				this.searchString = this.comboBoxSearchString.SelectedItem.ToString();
			}
		}

		/// <summary>
		/// このフォームのロードが発生した際に起きるイベントです。
		/// </summary>
		/// <param name="sender">このイベントを発生させたオブジェクト。</param>
		/// <param name="e">イベントデータを含む EventArgs。</param>
		private void SearchForm_Load(object sender, System.EventArgs e)
		{
			// Preselects the newest history entry when nothing is selected, which fires
			// SelectedIndexChanged and so fills searchString; Select then gives the combo box
			// keyboard focus.
			if(this.comboBoxSearchString.SelectedIndex == -1 && this.comboBoxSearchString.Items.Count != 0)
			{
			    this.comboBoxSearchString.SelectedIndex = 0;
			}
			
			this.comboBoxSearchString.Select();
		}
		#endregion
	}
}
