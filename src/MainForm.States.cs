/*
 * Keeps the main window's commands and status in step with what the user is doing. Window events
 * record size, location and state, and the header panel paints the current memo's attributes. The
 * load and shown events set up the edition, the timers, the trial check and the reopening of the
 * most recent memo file. Focus, text and selection events on the rich text box and the tree view
 * switch menu items, toolbar buttons and context menu items on and off through small
 * Change...Enabled helpers, each of which sets one command on all of its surfaces. Back and
 * forward history lives in the two split buttons' drop-down item lists, with the nearest step at
 * index 0. UpdateBackItems and UpdateForwardItems move entries between those lists around
 * selectedMemoPath and then copy both lists into the menu bar's Back and Forward submenus.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Memon
{
    /// <summary>
    /// MainFormクラス
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region イベント処理

        /// <summary>
        /// panelHeaderPaintイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void panelHeader_Paint(object sender, PaintEventArgs e)
        {
            // The header draws nothing until a memo is current. Title and update time are read
            // below without a null check, so every memo node shown here must carry both
            // attributes; creation time, importance and tag are optional and are skipped when
            // absent.
            if (this.currentMemoNode != null)
            {
                // VisibleClipBounds is the area this paint pass may draw into, so the gradient is
                // laid over just that region, running from the control colour on the left to the
                // light highlight colour on the right.
                RectangleF visibleClientBounds = e.Graphics.VisibleClipBounds;

                // 背景色をグラデーションに設定
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(visibleClientBounds, SystemColors.Control, SystemColors.ControlLightLight, LinearGradientMode.Horizontal);
                e.Graphics.FillRectangle(linearGradientBrush, visibleClientBounds);
                // The gradient brush, the font and the text brush are all created for this one
                // paint pass and disposed within it, so nothing is kept between repaints.
                linearGradientBrush.Dispose();

                // Always 8 points in the form's system font family, whatever size the form's own
                // font has.
                Font font = new Font(this.Font.SystemFontName, 8f);
                SolidBrush solidBrush = new SolidBrush(Color.Black);

                // メモのタイトルを表示
                string text = "名前：" + currentMemoNode.Attributes.GetNamedItem(Constant.TITLE).Value;

                // メモの作成日時を表示
                if (currentMemoNode.Attributes.GetNamedItem(Constant.CREATED) != null) text = text + "　作成日時：" + currentMemoNode.Attributes.GetNamedItem(Constant.CREATED).Value;

                // メモの更新日時を表示
                text = text + "　更新日時：" + currentMemoNode.Attributes.GetNamedItem(Constant.UPDATED).Value;

                // メモの重要度を表示
                string importance = "---";
                // A missing importance attribute is shown as three dashes, which matches none of
                // the star strings below and so leaves the text black.
                XmlNode importanceNode = currentMemoNode.Attributes.GetNamedItem(Constant.IMPORTANCE);
                if (importanceNode != null) importance = importanceNode.Value;
                text = text + "　重要度：" + importance;
                // Colour is chosen by exact string match: three stars make the whole header line
                // red, two stars green and one star blue. Any other value keeps the black set when
                // the brush was created.
                if (importance == "★★★")
                {
                    solidBrush.Color = Color.Red;
                }
                if (importance == "★★")
                {
                    solidBrush.Color = Color.Green;
                }
                if (importance == "★")
                {
                    solidBrush.Color = Color.Blue;
                }

                // タグを表示
                XmlNode tagNode = currentMemoNode.Attributes.GetNamedItem(Constant.TAG);
                // The tag section is appended last, so when the header is narrower than the text,
                // the tag is the first part to run past the panel's right edge.
                if (tagNode != null) text = text + "　タグ：" + tagNode.Value;

                // Drawn as one line starting one pixel in from the top-left corner. The sections
                // are separated by full-width spaces, not by line breaks.
                e.Graphics.DrawString(text, font, solidBrush, 1f, 1f);
                font.Dispose();
                solidBrush.Dispose();
            }
        }

        /// <summary>
        /// ResizeEndイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // ヘッダーの再描画
            this.panelRichTextHeader.Refresh();

            // フォームの状態を変更
            if (this.WindowState != FormWindowState.Minimized) this.formWindowState = this.WindowState;
        }

        /// <summary>
        /// Loadイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Memon Liteの起動設定
            InitializeMemonLite();
            // Memon Portableの起動設定
            InitializeMemonPortable();

            // スプラッシュの表示
            SplashForm.ShowSplash(this.config, this);

            // 最近使ったメモファイルを表示
            UpdateMemuItemRecentlyMemoFile(this.toolStripMenuItemRecentlyMemoFile);

            // ステータスバーを設定
            SetUpStatus();

            // ドラッグ＆ドロップタイマー初期設定
            this.dragDropTimer = new System.Windows.Forms.Timer();
            // The timer is only created and wired up here. Its Tick goes to TimerEventProcessor,
            // and nothing in this method starts it.
            this.dragDropTimer.Tick += new EventHandler(TimerEventProcessor);
            // 1500 milliseconds, so the first tick comes one and a half seconds after the timer is
            // started.
            this.dragDropTimer.Interval = 1500;

            // 自動保存時間の初期設定
            initAutoSaveTime();
        }

        /// <summary>
        /// Memon Liteの起動設定
        /// </summary>
        public void InitializeMemonLite()
        {
            // Memon Liteの場合
            if (Application.ProductName == Constant.MEMON_LITE)
            {
                // Runs only when Application.ProductName equals Constant.MEMON_LITE. The title and
                // the about, update and help captions are rewritten to name that edition, and the
                // ampersands keep Alt+A, Alt+U and Alt+H as the menu access keys.
                this.Text = Constant.MEMON_LITE;
                this.toolStripButtonAbout.ToolTipText = "Memon Lite について";
                this.toolStripButtonUpdate.ToolTipText = "Memon Lite の更新を確認";
                this.toolStripButtonHelp.ToolTipText = "Memon Lite ヘルプ";
                this.toolStripMenuItemAbout.Text = "Memon Lite について(&A)";
                this.toolStripMenuItemUpdate.Text = "Memon Lite の更新を確認(&U)";
                this.toolStripMenuItemHelp.Text = "Memon Lite ヘルプ(&H)";

                // エクスポートメニュー非表示
                this.toolStripMenuItemExport.Visible = false;
                // 印刷メニュー非表示
                this.toolStripMenuItemPrint.Visible = false;
                // The separator beside the print item is hidden with it, so the File menu shows no
                // divider that has nothing next to it.
                this.toolStripSeparator1.Visible = false;
                // Clearing the shortcut removes the keyboard route to printing, in addition to
                // hiding the menu item and the toolbar button.
                this.toolStripMenuItemPrint.ShortcutKeys = Keys.None;
                // 印刷ボタン非表示
                this.toolStripButtonPrint.Visible = false;
                // ポストイット表示メニュー非表示
                this.toolStripMenuItemShowSticky.Visible = false;
                // The separator beside the sticky-note menu item is hidden along with that item.
                this.toolStripSeparator9.Visible = false;
                // ポストイット表示ボタン非表示
                this.toolStripButtonShowSticky.Visible = false;
                // The taskbar context menu also loses both its sticky show and sticky hide items,
                // so in this edition neither the menu bar, the toolbar nor that menu offers those
                // commands.
                this.toolStripContextMenuItemTaskbarShowSticky.Visible = false;
                this.toolStripContextMenuItemTaskbarHideSticky.Visible = false;
            }
        }

        /// <summary>
        /// Memon Portableの起動設定
        /// </summary>
        public void InitializeMemonPortable()
        {
            // Memon Portableの場合
            if (Application.ProductName == Constant.MEMON_PORTABLE)
            {
                // Same relabelling as the MEMON_LITE path, but only captions change. No menus,
                // buttons or shortcuts are hidden for this edition.
                this.Text = Constant.MEMON_PORTABLE;
                this.toolStripButtonAbout.ToolTipText = "Memon Portable について";
                this.toolStripButtonUpdate.ToolTipText = "Memon Portable の更新を確認";
                this.toolStripButtonHelp.ToolTipText = "Memon Portable ヘルプ";
                this.toolStripMenuItemAbout.Text = "Memon Portable について(&A)";
                this.toolStripMenuItemUpdate.Text = "Memon Portable の更新を確認(&U)";
                this.toolStripMenuItemHelp.Text = "Memon Portable ヘルプ(&H)";
            }
        }

        /// <summary>
        /// 自動保存時間の初期設定
        /// </summary>
        private void initAutoSaveTime()
        {
            // 自動保存タイマーを停止
            autoSaveTimer.Stop();

            // 自動保存が有効の場合
            if (!Convert.ToBoolean(this.config.GetValue(Constant.SETUP_MANUALSAVE)))
            {
                // 自動保存時間設定取得
                string autoSaveTime = this.config.GetValue(Constant.SETUP_AUTOSAVETIME);

                // 自動保存時間設定が取得できない場合、初期設定値を設定
                if (autoSaveTime != null)
                {
                    // The setting is in minutes and Interval is in milliseconds. For example, a
                    // stored "5" becomes 5 × 1000 × 60 = 300000. The timer was stopped just above,
                    // so calling this again after the settings change restarts it with the new
                    // interval.
                    autoSaveTimer.Interval = Convert.ToInt32(autoSaveTime) * 1000 * 60;
                }
                else
                {
                    // Ten minutes (10 × 60 × 1000) is used when no time is stored. When manual
                    // saving is on, this branch is never reached and the timer stays stopped.
                    // Convert.ToBoolean returns false for a missing manual-save setting, so
                    // auto-save is on by default.
                    autoSaveTimer.Interval = 600000;
                }

                // 自動保存タイマースタート
                autoSaveTimer.Start();
            }
        }

        /// <summary>
        /// Shownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void MainForm_Shown(object sender, System.EventArgs e)
        {
            // 試用期間をチェック
            if (Application.ProductName == Constant.MEMON || Application.ProductName == Constant.MEMON_PORTABLE)
            {
                // The trial check runs only for the editions named by Constant.MEMON and
                // Constant.MEMON_PORTABLE. When License.CheckLicenseInfo returns true, the whole
                // block is skipped and startup goes straight on to the recent-file step.
                if (!License.CheckLicenseInfo(this.config))
                {
                    // Memon起動日を取得
                    if (this.config.GetValue(Constant.CREATED) == null) this.config.Append(Constant.CREATED, Convert.ToString(DateTime.Now));
                    // On a run with no stored CREATED value, the current time is written as text
                    // and read straight back, so the 14-day count starts from this launch. The
                    // value goes out through Convert.ToString and back through Convert.ToDateTime,
                    // both in the current culture.
                    DateTime created = Convert.ToDateTime(this.config.GetValue(Constant.CREATED));

                    // 使用期限を過ぎている場合はメッセージを表示
                    if (created.AddDays(14d) < DateTime.Now || created > DateTime.Now)
                    {
                        // Reached when more than 14 days have passed since CREATED, or when
                        // CREATED is later than now. For example, created on day 0 and shown on
                        // day 15 gives day 14 < day 15, so this branch runs.
                        MessageBoxEx.Show(this, Constant.MESSAGE_EXPIRED_TRIAL, Constant.MEMON, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Create-new and open are disabled, and the return skips the recent-file
                        // step below, so the window stays empty. ChangeOpenEnabled also disables
                        // the recent-files submenu.
                        ChangeCreateNewEnabled(false);
                        ChangeOpenEnabled(false);
                        return;
                    }
                    else
                    {
                        // Inside the 14-day window, the user only sees a reminder message, and
                        // startup continues to the recent-file step.
                        MessageBoxEx.Show(this, Constant.MESSAGE_SEND_MONEY, Constant.MEMON, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            // 最近使ったメモファイルを開く設定の場合
            string isOpenMemoFileUsedMostRecently = this.config.GetValue(Constant.SETUP_OPENMEMOFILEUSEDMOSTRECENTLY);
            // A missing setting leaves the last file closed. Convert.ToBoolean is reached only
            // with a non-null string, because of the && short-circuit.
            if (isOpenMemoFileUsedMostRecently != null && Convert.ToBoolean(isOpenMemoFileUsedMostRecently))
            {
                // 最近使ったメモファイルを開く
                string recentMemoFile = this.config.GetValue("recentlyMemoFile1");

                // 旧タイプのメモファイルの場合、新タイプのメモファイルに変換
                if (".xml" == Path.GetExtension(recentMemoFile)) recentMemoFile = this.ConvertMemoFile(recentMemoFile);

                // The key recentlyMemoFile1 is read as the most recent entry. Path.GetExtension of
                // a null path yields null, so with no entry the .xml conversion is skipped and
                // this null check skips opening. A legacy .xml file is converted first, and the
                // path ConvertMemoFile returns is opened, unless it is null.
                if (recentMemoFile != null) this.Open(recentMemoFile);
            }
        }

        /// <summary>
        /// メモを1つ後に移動する
        /// </summary>
        private void MoveBack()
        {
            // 前に移動リストを取得
            ToolStripItemCollection backItems = this.toolStripSplitButtonBack.DropDownItems;

            // Steps back one place by passing the first drop-down item, the nearest history entry,
            // to MoveBack(item). An empty list makes the call do nothing.
            if (backItems.Count != 0) MoveBack(backItems[0]);
        }

        /// <summary>
        /// メモを1つ前に移動する
        /// </summary>
        private void MoveForward()
        {
            // 先に移動リストを取得
            ToolStripItemCollection forwardItems = this.toolStripSplitButtonForward.DropDownItems;

            // Steps forward one place using the first forward entry. An empty forward list makes
            // the call do nothing.
            if (forwardItems.Count != 0) MoveForward(forwardItems[0]);
        }

        /// <summary>
        /// メモを後に移動する
        /// </summary>
        /// <param name="item">ToolStripItem</param>
        private void MoveBack(ToolStripItem item)
        {
            // 選択されているメモのパスを取得
            string selectedMemoPath = item.Text;

            // 前後移動のリストを更新
            this.UpdateBackItems(item);

            // メモを選択
            this.SelectMemo(selectedMemoPath);
        }

        /// <summary>
        /// メモを前に移動する
        /// </summary>
        /// <param name="item">ToolStripItem</param>
        private void MoveForward(ToolStripItem item)
        {
            // 選択されているメモのパスを取得
            string selectedMemoPath = item.Text;

            // 前後移動のリストを更新
            this.UpdateForwardItems(item);

            // メモを選択
            this.SelectMemo(selectedMemoPath);
        }

        /// <summary>
        /// toolStripSplitButtonBackDropDownItemClickedイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripSplitButtonBack_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Picking any entry in the drop-down jumps straight to it, not just one step.
            // MoveBack(item) updates both history lists before calling SelectMemo, and
            // UpdateBackItems sets selectedMemoPath to the chosen entry before the memo is
            // selected.
            this.MoveBack(e.ClickedItem);
        }

        /// <summary>
        /// toolStripSplitButtonForwardDropDownItemClickedイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripSplitButtonForward_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Jumps directly to the clicked forward entry. The entries between the current memo
            // and it are moved onto the back list by UpdateForwardItems.
            this.MoveForward(e.ClickedItem);
        }

        /// <summary>
        /// 前後移動リスト更新（後に移動時）
        /// </summary>
        /// <param name="selectedItem">選択されたリスト項目</param>
        private void UpdateBackItems(ToolStripItem selectedItem)
        {
            // 前に移動リストを取得
            ToolStripItemCollection backItems = this.toolStripSplitButtonBack.DropDownItems;

            // 先に移動リストを取得
            ToolStripItemCollection forwardItems = this.toolStripSplitButtonForward.DropDownItems;

            // Adding a string creates a new item at the end of the forward list, with the memo
            // being left as its text. Trace: current A, back [B, C], user picks C. This line gives
            // forward [A].
            forwardItems.Add(this.selectedMemoPath);
            // Inserting an item that is already in the collection moves it to index 0, putting the
            // memo being left at the near end of the forward list.
            forwardItems.Insert(0, forwardItems[forwardItems.Count - 1]);

            // 選択されたリストアイテム以前を先に移動リストに格納
            while (backItems.Count != 0)
            {
                // Entries are compared by their text. If the same path appears twice, the first
                // (nearest) copy stops the loop. If nothing matches, every back entry is moved
                // over and selectedMemoPath keeps its old value.
                if (backItems[0].Text.Equals(selectedItem.Text))
                {
                    // 選択されているメモのパスを取得
                    this.selectedMemoPath = backItems[0].Text;

                    // 選択されたアイテムを削除
                    backItems.RemoveAt(0);
                    // The loop stops right after removing the match, so older back entries beyond
                    // it stay in the back list. In the trace, C matches, becomes current, and back
                    // ends up empty.
                    break;
                }
                else
                {
                    // Inserting an item owned by the back list into the forward list moves it, so
                    // backItems shrinks by one on each pass and the loop ends. Each moved entry
                    // goes to the front. In the trace, B moves over and forward becomes [B, A],
                    // nearest first when seen from C.
                    forwardItems.Insert(0, backItems[0]);
                }
            }

            // 履歴の上限を超えた分を末尾から削除
            while (forwardItems.Count > 10)
            {
                // At most ten forward entries are kept. The farthest steps, at the end of the
                // list, are removed first.
                forwardItems.RemoveAt(forwardItems.Count - 1);
            }

            // 前後移動ボタンの制御
            this.ChangeBackForwardEnable(backItems, forwardItems);

            // エリア前後移動メニューの更新
            this.UpdateBackMenuItems();
            // Both submenus are rebuilt, because entries have moved in both directions.
            this.UpdateForwardMenuItems();
        }

        /// <summary>
        /// 前後移動リスト更新（前に移動時）
        /// </summary>
        /// <param name="selectedItem">選択されたリスト項目</param>
        private void UpdateForwardItems(ToolStripItem selectedItem)
        {
            // 前に移動リストを取得
            ToolStripItemCollection backItems = this.toolStripSplitButtonBack.DropDownItems;

            // 先に移動リストを取得
            ToolStripItemCollection forwardItems = this.toolStripSplitButtonForward.DropDownItems;

            // Mirror of UpdateBackItems: the memo being left is added to the back list and then
            // moved to its front. Trace: current C, forward [B, A], user picks A. This gives back
            // [C].
            backItems.Add(this.selectedMemoPath);
            backItems.Insert(0, backItems[backItems.Count - 1]);

            // 選択されたリストアイテム以前を前に移動リストに格納
            while (forwardItems.Count != 0)
            {
                // Text comparison again. A missing match moves every forward entry into the back
                // list and leaves selectedMemoPath unchanged.
                if (forwardItems[0].Text.Equals(selectedItem.Text))
                {
                    // 選択されているメモのパスを取得
                    this.selectedMemoPath = forwardItems[0].Text;

                    // 選択されたアイテムを削除
                    forwardItems.RemoveAt(0);
                    // In the trace, A matches, becomes current, and forward ends up empty.
                    break;
                }
                else
                {
                    // Moved, not copied: the forward list loses the item on each pass. In the
                    // trace, B moves over and back becomes [B, C], so going back from A reaches B
                    // first and then C.
                    backItems.Insert(0, forwardItems[0]);
                }
            }

            // 履歴の上限を超えた分を末尾から削除
            while (backItems.Count > 10)
            {
                // Back history is also capped at ten entries, dropping the oldest from the end.
                backItems.RemoveAt(backItems.Count - 1);
            }

            // 前後移動ボタンの制御
            this.ChangeBackForwardEnable(backItems, forwardItems);

            // エリア前後移動メニューの更新
            this.UpdateBackMenuItems();
            this.UpdateForwardMenuItems();
        }

        /// <summary>
        /// エリア前後移動メニューの更新（後に移動）
        /// </summary>
        private void UpdateBackMenuItems()
        {
            // メニューの初期化
            foreach (ToolStripDropDownItem item in toolStripMenuItemBack.DropDownItems) item.Visible = false;

            // メニューの更新
            for (int i = 0; i < this.toolStripSplitButtonBack.DropDownItems.Count; i++)
            {
                // Menu items are reused by index rather than created. So toolStripMenuItemBack
                // must already hold at least as many drop-down items as the split button list,
                // which the trimming keeps at ten or fewer. Every one of those items must be a
                // ToolStripDropDownItem for the hiding loop above. Items past the list's count
                // stay hidden.
                this.toolStripMenuItemBack.DropDownItems[i].Text = this.toolStripSplitButtonBack.DropDownItems[i].Text;
                this.toolStripMenuItemBack.DropDownItems[i].Visible = true;
            }
        }

        /// <summary>
        /// エリア前後移動メニューの更新（前に移動）
        /// </summary>
        private void UpdateForwardMenuItems()
        {
            // メニューの初期化
            foreach (ToolStripDropDownItem item in toolStripMenuItemForward.DropDownItems) item.Visible = false;

            // メニューの更新
            for (int i = 0; i < this.toolStripSplitButtonForward.DropDownItems.Count; i++)
            {
                // The same index-by-index copy for the forward submenu, with the same requirement
                // that enough pre-built items exist.
                this.toolStripMenuItemForward.DropDownItems[i].Text = this.toolStripSplitButtonForward.DropDownItems[i].Text;
                this.toolStripMenuItemForward.DropDownItems[i].Visible = true;
            }
        }

        /// <summary>
        /// SizeChangedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void MainForm_SizeChanged(object sender, System.EventArgs e)
        {
            // 通常の場合
            if (this.WindowState == FormWindowState.Normal) this.formSize = this.Size;

            // フォームを最小化の場合 (Mono は最小化したまま隠したフォームを表示する時にも起こすので、最小化した時だけ)
            if (this.WindowState == FormWindowState.Minimized && this.formWindowState != FormWindowState.Minimized && Convert.ToBoolean(config.GetValue(Constant.SETUP_SHOWINTASKBAR)))
            {
                // 非表示
                this.Visible = false;
            }

            // フォームの状態を変更
            this.formWindowState = this.WindowState;
        }

        /// <summary>
        /// LocationChangedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            // 通常の場合
            if (this.WindowState == FormWindowState.Normal) this.formLocation = this.Location;
        }

        /// <summary>
        /// richTextBoxKeyDownイベントハンドラ（SHIFT+F3が押されたとき逆順検索、F3が押されたとき順方向検索）
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void richTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // 逆順方向検索
            if (e.Shift && e.KeyCode == Keys.F3)
            {
                // Shift+F3 has to be tested before plain F3, because the F3 test below ignores
                // modifiers and would also catch Shift+F3. Both searches start from the caret
                // position, and the boolean selects the direction.
                this.Search(this.richTextBox.SelectionStart, false);
                return;
            }

            // 順方向検索
            if (e.KeyCode == Keys.F3)
            {
                // Plain F3 searches forward from the caret. The return stops the Ctrl+D and bullet
                // checks from running for this key.
                this.Search(this.richTextBox.SelectionStart, true);
                return;
            }

            // Ctrl+Dが押下された場合
            if (e.Control && e.KeyCode == Keys.D)
            {
                // Ctrl+D hands off to InsertDate and returns at once, so the bullet indentation
                // rules below never see this key.
                this.InsertDate();
                return;
            }

            // 箇条書きの場合
            if (this.richTextBox.SelectionBullet)
            {
                // Shift+Tabの場合
                if (e.Shift && e.KeyCode == Keys.Tab)
                {
                    // 選択されたテキストを左にずらす
                    this.richTextBox.SelectionIndent -= 30;
                    // Outdents by 30 pixels. Suppressing the key press stops the rich text box
                    // from inserting a tab character or moving focus. Tab handling applies only
                    // while the selection is bulleted; otherwise the key reaches the control
                    // unchanged.
                    e.SuppressKeyPress = true;
                    return;
                }

                // Tabの場合
                if (e.KeyCode == Keys.Tab)
                {
                    // 選択されたテキストを右にずらす
                    this.richTextBox.SelectionIndent += 30;
                    // Indents by 30 pixels, suppressing the tab character in the same way as
                    // Shift+Tab.
                    e.SuppressKeyPress = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// 新規作成メニューボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        public void ChangeCreateNewEnabled(bool isEnabled)
        {
            // Public so that MainForm_Shown can use it when the trial has ended. It sets the File
            // menu item and the toolbar button together.
            this.toolStripMenuItemCreateNew.Enabled = isEnabled;
            this.toolStripButtonCreateNewMemoFile.Enabled = isEnabled;
        }

        /// <summary>
        /// 新規メモボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeCreateNewMemoEnabled(bool isEnabled)
        {
            // Sets the menu bar, toolbar, tree context menu and list context menu, so all four
            // places where a new memo can be started agree.
            this.toolStripMenuItemCreateNewMemo.Enabled = isEnabled;
            this.toolStripButtonCreateNewMemo.Enabled = isEnabled;
            this.toolStripContextMenuItemCreateNewMemoTreeView.Enabled = isEnabled;
            this.toolStripContextMenuItemCreateNewMemoListView.Enabled = isEnabled;
        }

        /// <summary>
        /// 新規付箋メニューボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeCreateNewStickyEnabled(bool isEnabled)
        {
            // Sets the menu item and toolbar button for a new sticky note.
            this.toolStripMenuItemCreateNewSticky.Enabled = isEnabled;
            this.toolStripButtonCreateNewSticky.Enabled = isEnabled;
        }

        /// <summary>
        /// 新規フォルダメニューボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeCreateNewGroupEnabled(bool isEnabled)
        {
            // Covers the menu bar, the toolbar and the tree context menu. No list-view item is set
            // here.
            this.toolStripMenuItemCreateNewGroup.Enabled = isEnabled;
            this.toolStripButtonCreateNewGroup.Enabled = isEnabled;
            this.toolStripContextMenuItemCreateNewGroupTreeView.Enabled = isEnabled;
        }

        /// <summary>
        /// 開くメニューボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        public void ChangeOpenEnabled(bool isEnabled)
        {
            // Also sets the recent-files submenu, which ChangeRecentlyMemoFileEnabled sets on its
            // own as well. Disabling open therefore also blocks reopening files from that list.
            this.toolStripMenuItemOpen.Enabled = isEnabled;
            this.toolStripButtonOpen.Enabled = isEnabled;
            this.toolStripMenuItemRecentlyMemoFile.Enabled = isEnabled;
        }

        /// <summary>
        /// 閉じるメニューボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeCloseEnabled(bool isEnabled)
        {
            // Only the menu bar has a close item.
            this.toolStripMenuItemClose.Enabled = isEnabled;
        }

        /// <summary>
        /// 最近使ったメモファイルボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeRecentlyMemoFileEnabled(bool isEnabled)
        {
            this.toolStripMenuItemRecentlyMemoFile.Enabled = isEnabled;
        }

        /// <summary>
        /// 印刷ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangePrintEnabled(bool isEnabled)
        {
            // Sets the print menu item and the toolbar button. In the MEMON_LITE edition both are
            // hidden, so this call has no visible effect there.
            this.toolStripMenuItemPrint.Enabled = isEnabled;
            this.toolStripButtonPrint.Enabled = isEnabled;
        }

        /// <summary>
        /// アイコン変更ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeIconEnabled(bool isEnabled)
        {
            // Sets the three Icon parent items and their standard and custom children on the menu
            // bar, list and tree context menus: nine items in all.
            this.toolStripMenuItemIcon.Enabled = isEnabled;
            this.toolStripContextMenuItemListIcon.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeIcon.Enabled = isEnabled;

            this.toolStripMenuItemIconStandard.Enabled = isEnabled;
            this.toolStripContextMenuItemListIconStandard.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeIconStandard.Enabled = isEnabled;
            this.toolStripMenuItemIconCustom.Enabled = isEnabled;
            this.toolStripContextMenuItemListIconCustom.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeIconCustom.Enabled = isEnabled;
        }

        /// <summary>
        /// 重要度変更メニューボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeImportanceEnable(bool isEnabled)
        {
            // Sets the parent and the four importance levels (3 to 0) on the menu bar and on the
            // list context menu. Nothing in the tree context menu is set here.
            this.toolStripMenuItemImportance.Enabled = isEnabled;
            this.toolStripMenuItemImportance3.Enabled = isEnabled;
            this.toolStripMenuItemImportance2.Enabled = isEnabled;
            this.toolStripMenuItemImportance1.Enabled = isEnabled;
            this.toolStripMenuItemImportance0.Enabled = isEnabled;
            this.toolStripContextMenuItemListImportance.Enabled = isEnabled;
            this.toolStripContextMenuItemListImportance3.Enabled = isEnabled;
            this.toolStripContextMenuItemListImportance2.Enabled = isEnabled;
            this.toolStripContextMenuItemListImportance1.Enabled = isEnabled;
            this.toolStripContextMenuItemListImportance0.Enabled = isEnabled;
        }

        /// <summary>
        /// タグ変更メニューボタン制御
        /// </summary>
        /// <param name="isEnable">true:Enable、false:Disable</param>
        private void ChangeTagEnable(bool isEnable)
        {
            // Sets the tag item on the menu bar and on the list context menu.
            this.toolStripMenuItemTag.Enabled = isEnable;
            this.toolStripContextMenuItemListTag.Enabled = isEnable;
        }

        /// <summary>
        /// 名前変更ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeRenameEnabled(bool isEnabled)
        {
            // Sets rename on the menu bar and on both context menus.
            this.toolStripMenuItemRename.Enabled = isEnabled;
            this.toolStripContextMenuItemListRename.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeRename.Enabled = isEnabled;
        }

        /// <summary>
        /// インポートメニューボタン制御
        /// </summary>
        /// <param name="isEnable">true:Enable、false:Disable</param>
        private void ChangeImportEnabled(bool isEnable)
        {
            // Sets the general and text import items on the menu bar, the tree context menu and
            // the list context menu: six items.
            this.toolStripMenuItemImport.Enabled = isEnable;
            this.toolStripMenuItemImportText.Enabled = isEnable;
            this.toolStripContextMenuItemTreeImport.Enabled = isEnable;
            this.toolStripContextMenuItemTreeImportText.Enabled = isEnable;
            this.toolStripContextMenuItemListImport.Enabled = isEnable;
            this.toolStripContextMenuItemListImportText.Enabled = isEnable;
        }

        /// <summary>
        /// エクスポートメニューボタン制御
        /// </summary>
        /// <param name="isEnable">true:Enable、false:Disable</param>
        private void ChangeExportEnabled(bool isEnable)
        {
            // Sets the export counterpart of the import items, also six items across the menu bar
            // and both context menus.
            this.toolStripMenuItemExport.Enabled = isEnable;
            this.toolStripMenuItemExportText.Enabled = isEnable;
            this.toolStripContextMenuItemListExport.Enabled = isEnable;
            this.toolStripContextMenuItemListExportText.Enabled = isEnable;
            this.toolStripContextMenuItemTreeExport.Enabled = isEnable;
            this.toolStripContextMenuItemTreeExportText.Enabled = isEnable;
        }

        /// <summary>
        /// 文書を保存メニュー／ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        public void ChangeSaveEnabled(bool isEnabled)
        {
            // 前後移動項目の選択時は除く
            if (!this.isBackForwardItemSelected)
            {
                // While isBackForwardItemSelected is set, every call is ignored and Save keeps its
                // previous state on both the menu item and the toolbar button.
                this.toolStripMenuItemSave.Enabled = isEnabled;
                this.toolStripButtonSave.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// 名前を付けて保存メニュー制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeSaveAsEnabled(bool isEnabled)
        {
            // Save As exists only in the menu bar.
            this.toolStripMenuItemSaveAs.Enabled = isEnabled;
        }

        /// <summary>
        /// 元に戻すメニュー／ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeUndoEnabled(bool isEnabled)
        {
            // Undo on the menu bar, the toolbar and the editor's context menu. The callers in this
            // file pass richTextBox.CanUndo, or false when the editor loses focus.
            this.toolStripMenuItemUndo.Enabled = isEnabled;
            this.toolStripButtonUndo.Enabled = isEnabled;
            this.toolStripContextMenuItemEditUndo.Enabled = isEnabled;
        }

        /// <summary>
        /// やり直しメニュー／ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeRedoEnabled(bool isEnabled)
        {
            // Redo on the same three surfaces, driven by richTextBox.CanRedo.
            this.toolStripMenuItemRedo.Enabled = isEnabled;
            this.toolStripButtonRedo.Enabled = isEnabled;
            this.toolStripContextMenuItemEditRedo.Enabled = isEnabled;
        }

        /// <summary>
        /// 切り取りメニュー／ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeCutEnabled(bool isEnabled)
        {
            // Cut appears on five surfaces: menu bar, toolbar, list, tree and editor context
            // menus.
            this.toolStripMenuItemCut.Enabled = isEnabled;
            this.toolStripButtonCut.Enabled = isEnabled;
            this.toolStripContextMenuItemListCut.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeCut.Enabled = isEnabled;
            this.toolStripContextMenuItemEditCut.Enabled = isEnabled;
        }

        /// <summary>
        /// コピーメニュー／ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeCopyEnabled(bool isEnabled)
        {
            // Copy uses the same five surfaces as cut.
            this.toolStripMenuItemCopy.Enabled = isEnabled;
            this.toolStripButtonCopy.Enabled = isEnabled;
            this.toolStripContextMenuItemListCopy.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeCopy.Enabled = isEnabled;
            this.toolStripContextMenuItemEditCopy.Enabled = isEnabled;
        }

        /// <summary>
        /// 貼り付けメニュー／ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangePasteEnabled(bool isEnabled)
        {
            this.toolStripMenuItemPaste.Enabled = isEnabled;
            this.toolStripButtonPaste.Enabled = isEnabled;
            this.toolStripContextMenuItemListPaste.Enabled = isEnabled;
            this.toolStripContextMenuItemTreePaste.Enabled = isEnabled;
            this.toolStripContextMenuItemEditPaste.Enabled = isEnabled;
            // Unformatted paste follows regular paste through this call, so its two items never
            // need to be set separately.
            this.ChangeUnformattedTextPasteEnabled(isEnabled);
        }

        /// <summary>
        /// 書式なし貼り付けメニュー制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeUnformattedTextPasteEnabled(bool isEnabled)
        {
            this.toolStripMenuItemUnformattedTextPaste.Enabled = isEnabled;
            this.toolStripContextMenuItemEditUnformattedTextPaste.Enabled = isEnabled;
        }

        /// <summary>
        /// 削除メニュー／ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeDeleteEnabled(bool isEnabled)
        {
            // Delete uses the same five surfaces as cut and copy.
            this.toolStripMenuItemDelete.Enabled = isEnabled;
            this.toolStripButtonDelete.Enabled = isEnabled;
            this.toolStripContextMenuItemListDelete.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeDelete.Enabled = isEnabled;
            this.toolStripContextMenuItemEditDelete.Enabled = isEnabled;
        }

        /// <summary>
        /// すべて選択メニュー制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeSelectAllEnabled(bool isEnabled)
        {
            // Select all covers the menu bar and the list and editor context menus.
            this.toolStripMenuItemSelectAll.Enabled = isEnabled;
            this.toolStripContextMenuItemListSelectAll.Enabled = isEnabled;
            this.toolStripContextMenuItemEditSelectAll.Enabled = isEnabled;
        }

        /// <summary>
        /// 検索ツールバー制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeSearchEnabled(bool isEnabled)
        {
            // Sets the search menu item and toolbar button. The callers enable them only when the
            // editor has text.
            this.toolStripMenuItemSearch.Enabled = isEnabled;
            this.toolStripButtonSearch.Enabled = isEnabled;
        }

        /// <summary>
        /// グループ検索メニューボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeSearchGroupEnabled(bool isEnabled)
        {
            // Sets group search on the menu bar, the toolbar and the tree context menu.
            this.toolStripMenuItemSearchGroup.Enabled = isEnabled;
            this.toolStripButtonSearchGroup.Enabled = isEnabled;
            this.toolStripContextMenuItemTreeSearchGroup.Enabled = isEnabled;
        }

        /// <summary>
        /// Googleで検索メニュー制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeGoogleSearchEnabled(bool isEnabled)
        {
            // Sets the selected-text web search items on the menu bar and the editor context menu.
            // Callers in this file enable them for a non-empty editor selection or a tree node
            // other than the first.
            this.toolStripMenuItemGoogleSearch.Enabled = isEnabled;
            this.toolStripContextMenuItemEditGoogleSearch.Enabled = isEnabled;
        }

        /// <summary>
        /// 前に移動メニュー/ボタンEnabled制御処理
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeBackEnabled(bool isEnabled)
        {
            this.toolStripMenuItemBack.Enabled = isEnabled;
            this.toolStripSplitButtonBack.Enabled = isEnabled;

            // The shared Move parent menu is enabled whenever either direction is enabled.
            if (isEnabled)
            {
                this.toolStripMenuItemMove.Enabled = true;
            }
            else
            {
                // The parent is disabled only when this direction goes off and the forward item is
                // already off, so whichever direction is disabled last turns the parent off.
                if (!this.toolStripMenuItemForward.Enabled)
                {
                    this.toolStripMenuItemMove.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 後に移動メニュー/ボタン制御処理
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeForwardEnabled(bool isEnabled)
        {
            this.toolStripMenuItemForward.Enabled = isEnabled;
            this.toolStripSplitButtonForward.Enabled = isEnabled;

            // Same rule in reverse: enabling forward always turns the Move parent on.
            if (isEnabled)
            {
                this.toolStripMenuItemMove.Enabled = true;
            }
            else
            {
                // The parent goes off only if back is already disabled.
                if (!this.toolStripMenuItemBack.Enabled)
                {
                    this.toolStripMenuItemMove.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 前後移動の制御
        /// </summary>
        /// <param name="backItems">前に移動リスト</param>
        /// <param name="forwardItems">先に移動リスト</param>
        private void ChangeBackForwardEnable(ToolStripItemCollection backItems, ToolStripItemCollection forwardItems)
        {
            // 前に移動リストが空の場合
            if (backItems.Count == 0)
            {
                // Each button's state is derived purely from whether its list has entries. This is
                // called after every history update.
                this.ChangeBackEnabled(false);
            }
            else
            {
                this.ChangeBackEnabled(true);
            }

            // 先に移動リストが空の場合
            if (forwardItems.Count == 0)
            {
                // Back is set before forward. If back goes off while forward is still on from
                // before, the Move parent stays on at least until this forward decision is made.
                this.ChangeForwardEnabled(false);
            }
            else
            {
                this.ChangeForwardEnabled(true);
            }
        }

        /// <summary>
        /// 拡大ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeZoomInEnabled(bool isEnabled)
        {
            // Zoom in on the menu bar and toolbar.
            this.toolStripMenuItemZoomIn.Enabled = isEnabled;
            this.toolStripButtonZoomIn.Enabled = isEnabled;
        }

        /// <summary>
        /// 縮小ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeZoomOutEnabled(bool isEnabled)
        {
            // Zoom out on the menu bar and toolbar.
            this.toolStripMenuItemZoomOut.Enabled = isEnabled;
            this.toolStripButtonZoomOut.Enabled = isEnabled;
        }

        /// <summary>
        /// 拡大率変更ボタン制御
        /// </summary>
        /// <param name="isEnabled">true:Enable、false:Disable</param>
        private void ChangeZoomSetupEnabled(bool isEnabled)
        {
            // The zoom-ratio menu item and the combo box, enabled and disabled together.
            this.toolStripMenuItemZoomSetup.Enabled = isEnabled;
            this.toolStripComboBoxZoomSetup.Enabled = isEnabled;
        }

        /// <summary>
        /// メモCotrolが入力フォーカスを取得
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void richTextBox_Enter(object sender, System.EventArgs e)
        {
            // Print and zoom are switched on whenever the editor gains focus. richTextBox_Leave
            // does not reset them; only ChangeEnableAfterTreeViewSelect turns them off, and only
            // when the editor is hidden.
            this.ChangePrintEnabled(true);
            this.ChangeZoomInEnabled(true);
            this.ChangeZoomOutEnabled(true);
            this.ChangeZoomSetupEnabled(true);

            // 元に戻すメニュー制御
            if (this.richTextBox.CanUndo)
                this.ChangeUndoEnabled(true);
            else
                this.ChangeUndoEnabled(false);

            // やり直しメニュー制御
            if (this.richTextBox.CanRedo)
                this.ChangeRedoEnabled(true);
            else
                this.ChangeRedoEnabled(false);

            // クリップボードのデータが取得できる場合
            if (Clipboard.GetDataObject() != null)
                this.ChangePasteEnabled(true);
            else
                this.ChangePasteEnabled(false);

            // メモの文字数により制御
            if (this.richTextBox.Text.Length != 0)
            {
                // On entry, Delete follows the text length, while TextChanged and SelectionChanged
                // use whether the caret sits at the end of the text. Paste above is enabled for
                // any non-null clipboard object, a looser test than the RTF CanPaste check in
                // TextChanged.
                this.ChangeDeleteEnabled(true);
                this.ChangeSelectAllEnabled(true);
                this.ChangeSearchEnabled(true);
            }
            else
            {
                this.ChangeDeleteEnabled(false);
                this.ChangeSelectAllEnabled(false);
                this.ChangeSearchEnabled(false);
            }
        }

        /// <summary>
        /// メモCotrolが入力フォーカスを失う
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void richTextBox_Leave(object sender, System.EventArgs e)
        {
            // メモCotrolが入力フォーカスを失った場合、メモCotrol独自のメニューははずしておく
            this.ChangeUndoEnabled(false);
            // Only text-editing commands are switched off. Print, zoom, save, icon, importance,
            // tag and the history buttons keep their current state.
            this.ChangeRedoEnabled(false);
            this.ChangeCutEnabled(false);
            this.ChangeCopyEnabled(false);
            this.ChangePasteEnabled(false);
            this.ChangeDeleteEnabled(false);
            this.ChangeSelectAllEnabled(false);
            this.ChangeSearchEnabled(false);
            this.ChangeGoogleSearchEnabled(false);
        }

        /// <summary>
        /// メモCotrolでのメモの変更を検知
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void richTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Focusを取得している場合のみ (Mono はダイアログを閉じた後でフォーカスを戻すので、アクティブなコントロールで見る)
            if (this.ActiveControl == this.richTextBox)
            {
                // 保存メニューボタンEnable制御
                this.ChangeSaveEnabled(true);

                // 元に戻すメニューEnable制御
                if (this.richTextBox.CanUndo)
                    this.ChangeUndoEnabled(true);
                else
                    this.ChangeUndoEnabled(false);

                // やり直しメニューEnable制御
                if (this.richTextBox.CanRedo)
                    this.ChangeRedoEnabled(true);
                else
                    this.ChangeRedoEnabled(false);

                // 貼り付けメニューEnable制御
                DataFormats.Format myFormat = DataFormats.GetFormat(DataFormats.Rtf);
                // Paste is judged by whether RTF data can be pasted into the box, not just by
                // whether the clipboard holds something.
                if (this.richTextBox.CanPaste(myFormat))
                    this.ChangePasteEnabled(true);
                else
                    this.ChangePasteEnabled(false);

                // メモの文字数により制御
                if (this.richTextBox.Text.Length == 0)
                {
                    // An empty box has nothing to select or search.
                    this.ChangeSelectAllEnabled(false);
                    this.ChangeSearchEnabled(false);
                }
                else
                {
                    this.ChangeSelectAllEnabled(true);
                    this.ChangeSearchEnabled(true);
                }

                // Delete is off only when the caret sits at the very end with nothing selected.
                // For example, with five characters of text and SelectionStart 5, there is no
                // character after the caret to remove.
                if (this.richTextBox.SelectionStart == this.richTextBox.TextLength)
                {
                    this.ChangeDeleteEnabled(false);
                }
                else
                {
                    this.ChangeDeleteEnabled(true);
                }
            }
        }

        /// <summary>
        /// メモCotrolで選択対象が変わったこと検知
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void richTextBox_SelectionChanged(object sender, System.EventArgs e)
        {
            // メモで選択されたテキストの長さにより制御
            if (this.richTextBox.SelectedText.Length == 0)
            {
                // Cut, copy and web search all need a non-empty selection.
                this.ChangeCutEnabled(false);
                this.ChangeCopyEnabled(false);
                this.ChangeGoogleSearchEnabled(false);
            }
            else
            {
                this.ChangeCutEnabled(true);
                this.ChangeCopyEnabled(true);
                this.ChangeGoogleSearchEnabled(true);
            }

            // Same end-of-text rule for Delete as in TextChanged.
            if (this.richTextBox.SelectionStart == this.richTextBox.TextLength)
            {
                this.ChangeDeleteEnabled(false);
            }
            else
            {
                this.ChangeDeleteEnabled(true);
            }

            // メモで選択されたフォント名を表示
            if (this.richTextBox.SelectionFont != null)
            {
                // SelectionFont is null when the selection mixes fonts. That case takes the else
                // branch, which blanks the name box.
                this.toolStripEditComboBoxFontName.ComboBox.Text = this.richTextBox.SelectionFont.Name;

                // メモで選択されたサイズを表示
                if (this.CheckSelectedRtf("\\fs", 2, this.richTextBox))
                {
                    // Two or more \fs control words in the selected RTF, beyond any in the plain
                    // text, count as a selection spanning several sizes. The size box is then left
                    // blank rather than showing one size.
                    this.toolStripEditComboBoxFontSize.Text = "";
                }
                else
                {
                    // The size is rounded to a whole number with Math.Round's default to-even
                    // rule. For example, 10.5 points shows as 10, and 11.5 shows as 12.
                    this.toolStripEditComboBoxFontSize.Text = Convert.ToString(Math.Round(this.richTextBox.SelectionFont.Size));
                }
            }
            else
            {
                // With a null font, the size box is blanked only when several sizes are found.
                // Otherwise it keeps the text it already had.
                this.toolStripEditComboBoxFontName.ComboBox.Text = "";
                if (this.CheckSelectedRtf("\\fs", 2, this.richTextBox))
                {
                    this.toolStripEditComboBoxFontSize.Text = "";
                }
            }

            // 選択されたテキストの太字の有無を確認
            this.toolStripEditButtonBold.Checked = this.richTextBox.IsBold();

            // 選択されたテキストのイタリックの有無を確認
            this.toolStripEditButtonItalic.Checked = this.richTextBox.IsItalic();

            // 選択されたテキストのアンダーラインの有無を確認
            this.toolStripEditButtonUnderline.Checked = this.richTextBox.IsUnderline();

            // 選択されたテキストの打ち消し線の有無を確認
            this.toolStripEditButtonStrikeout.Checked = this.richTextBox.IsStrikeout();

            // 選択されたテキストの文字色の有無を確認
            if (this.richTextBox.SelectionColor.IsEmpty)
            {
                // An empty selection colour falls back to the configured editor font colour. The
                // setting is stored as an ARGB integer in text form.
                this.toolStripEditButtonFontColor.SetColor(ToolStripButtonEx.ButtonType.FontColor, Color.FromArgb(Convert.ToInt32(this.config.GetValue(Constant.SETUP_EDITVIEW_FONTCOLOR))));
            }
            else
            {
                this.toolStripEditButtonFontColor.SetColor(ToolStripButtonEx.ButtonType.FontColor, this.richTextBox.SelectionColor);
            }

            // 選択されたテキストの背景色の有無を確認
            Color editBackColor = Color.FromArgb(Convert.ToInt32(this.config.GetValue(Constant.SETUP_EDITVIEW_BACKCOLOR)));

            // When SelectionBackColor is empty, the marker button is left exactly as it was.
            if (!this.richTextBox.SelectionBackColor.IsEmpty)
            {
                bool isFillRect = true;

                // ToArgb values are compared because Color equality also compares whether a colour
                // is named. A named colour and an unnamed one with the same channels would
                // otherwise differ.
                if (this.richTextBox.SelectionBackColor.ToArgb() == editBackColor.ToArgb())
                {
                    // A background equal to the editor's own background counts as no highlight.
                    // The marker is drawn without a filled rectangle and given black as its
                    // colour.
                    isFillRect = false;
                    editBackColor = Color.Black;
                }
                else
                {
                    // Any other background colour is shown as the marker's filled colour.
                    editBackColor = this.richTextBox.SelectionBackColor;
                }

                this.toolStripEditButtonMarker.SetFillRectMode(isFillRect);
                this.toolStripEditButtonMarker.SetColor(ToolStripButtonEx.ButtonType.Marker, editBackColor);
            }

            // Repaints the edit toolbar so that the recoloured font colour and marker buttons show
            // at once.
            this.toolStripEdit.Refresh();

            // 選択されたテキストの左寄せの有無を確認
            if (this.richTextBox.SelectionAlignment == HorizontalAlignment.Left)
            {
                // 選択範囲に中央寄せまたは右寄せが含まれる場合は左寄せとしない
                if (this.CheckSelectedRtf("\\qc", 1, this.richTextBox) || this.CheckSelectedRtf("\\qr", 1, this.richTextBox))
                {
                    // A Left reading is trusted only when the selected RTF has no \qc or \qr
                    // control word beyond the plain text. One occurrence of either is enough here,
                    // unlike the two needed for font sizes.
                    this.toolStripEditButtonAlignmentLeft.Checked = false;
                }
                else
                {
                    this.toolStripEditButtonAlignmentLeft.Checked = true;
                }
            }
            else
            {
                this.toolStripEditButtonAlignmentLeft.Checked = false;
            }

            // 選択されたテキストの中央寄せの有無を確認
            if (this.richTextBox.SelectionAlignment == HorizontalAlignment.Center)
            {
                // Center and right are taken straight from SelectionAlignment, without the RTF
                // check used for left.
                this.toolStripEditButtonAlignmentCenter.Checked = true;
            }
            else
            {
                this.toolStripEditButtonAlignmentCenter.Checked = false;
            }

            // 選択されたテキストの右寄せの有無を確認
            if (this.richTextBox.SelectionAlignment == HorizontalAlignment.Right)
            {
                this.toolStripEditButtonAlignmentRight.Checked = true;
            }
            else
            {
                this.toolStripEditButtonAlignmentRight.Checked = false;
            }

            // 選択されたテキストの箇条書きの有無を確認
            if (this.richTextBox.SelectionBullet)
            {
                // The bullet button mirrors SelectionBullet, which is also what the Tab and
                // Shift+Tab indentation in richTextBox_KeyDown depends on.
                this.toolStripEditButtonBullet.Checked = true;
            }
            else
            {
                this.toolStripEditButtonBullet.Checked = false;
            }

            // 選択（カーソル位置）のハイパーリンク情報の取得
            if (this.richTextBox.GetSelectionLink() == 1)
            {
                // The link button is checked only when GetSelectionLink returns 1. Any other
                // return value unchecks it.
                this.toolStripEditButtonLink.Checked = true;
            }
            else
            {
                this.toolStripEditButtonLink.Checked = false;
            }
        }

        /// <summary>
        /// RTF情報のチェックを行う
        /// </summary>
        /// <param name="value">比較対象</param>
        /// <param name="count">出現回数</param>
        /// <param name="richTextBox">対象RichTextBox</param>
        /// <returns>true:一致、false:不一致</returns>
        private bool CheckSelectedRtf(string value, int count, System.Windows.Forms.RichTextBox richTextBox)
        {
            // Occurrences inside the plain selected text are subtracted, so that a token the user
            // typed as ordinary text is not counted as RTF formatting.
            int selectedCount = this.GetValueCount(value, richTextBox.SelectedText);
            int rtfCount = this.GetValueCount(value, richTextBox.SelectedRtf);

            // Example: value \fs, count 2, with RTF holding \fs20 and \fs28 and no such token in
            // the text, gives 2 − 0 = 2, which is at least 2, so true. A selection whose RTF holds
            // one \fs gives 1, so false.
            if (count <= (rtfCount - selectedCount))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 指定の文字列の出現回数を取得する
        /// </summary>
        /// <param name="value">対象文字列</param>
        /// <param name="textString">処理対象の文字列</param>
        /// <returns>出現回数</returns>
        private int GetValueCount(string value, string textString)
        {
            // 処理対象が対象文字列より短い場合
            if (textString.Length < value.Length)
                return 0;

            int index = 0;
            int count = 0;

            // Counts non-overlapping occurrences, because each search resumes just past the
            // previous match. Example: \fs in "\fs20 a\fs24 b" is found at 0 and then at 7, for a
            // count of 2. A target shorter than value has already returned 0.
            while (index != -1)
            {
                // 指定の文字列を検索
                index = textString.IndexOf(value, index);

                // IndexOf returns −1 once no further match exists, which ends the loop through the
                // break.
                if (index != -1)
                {
                    // 指定の文字列の長さ分、検索位置を進める
                    index = index + value.Length;
                    count++;
                }
                else
                {
                    break;
                }
            }

            return count;
        }

        /// <summary>
        /// TreeViewが入力フォーカスを取得
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void treeView_Enter(object sender, System.EventArgs e)
        {
            // Focus entering the tree view applies the same enabling rules as selecting a node in
            // it.
            this.ChangeEnableAfterTreeViewSelect();
        }

        /// <summary>
        /// TreeViewが入力フォーカスを失う
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void treeView_Leave(object sender, System.EventArgs e)
        {
            // Leaving the tree switches off the node commands, including paste, import and export.
            // Print, zoom, save and the history buttons are left alone.
            this.ChangeCutEnabled(false);
            this.ChangeCopyEnabled(false);
            this.ChangePasteEnabled(false);
            this.ChangeDeleteEnabled(false);
            this.ChangeIconEnabled(false);
            this.ChangeImportanceEnable(false);
            this.ChangeTagEnable(false);
            this.ChangeRenameEnabled(false);
            this.ChangeImportEnabled(false);
            this.ChangeExportEnabled(false);
            this.ChangeGoogleSearchEnabled(false);
        }

        /// <summary>
        /// treeViewクリック時にイベント制御
        /// </summary>
        private void ChangeEnableAfterTreeViewSelect()
        {
            // While doc is null, nothing on this path changes.
            if (this.doc != null)
            {
                // Print and zoom go off only when the editor is hidden. A visible editor keeps the
                // state it already has.
                if (!this.richTextBox.Visible)
                {
                    this.ChangePrintEnabled(false);
                    this.ChangeZoomInEnabled(false);
                    this.ChangeZoomOutEnabled(false);
                    this.ChangeZoomSetupEnabled(false);
                }

                // 「すべてのメモ」を選択時の制御
                if (this.treeView.SelectedNode == this.treeView.Nodes[0])
                {
                    // For the first root node, the all-memos entry, cut, copy, delete, icon,
                    // rename and web search stay off.
                    this.ChangeCutEnabled(false);
                    this.ChangeCopyEnabled(false);
                    this.ChangeDeleteEnabled(false);
                    this.ChangeIconEnabled(false);
                    this.ChangeRenameEnabled(false);
                    this.ChangeGoogleSearchEnabled(false);
                }
                else
                {
                    // Any other node, folder or memo, enables the same six commands.
                    this.ChangeCutEnabled(true);
                    this.ChangeCopyEnabled(true);
                    this.ChangeDeleteEnabled(true);
                    this.ChangeIconEnabled(true);
                    this.ChangeRenameEnabled(true);
                    this.ChangeGoogleSearchEnabled(true);
                }

                // インポートおよびエクスポートメニュー制御
                this.ChangeImportEnabled(true);
                // Import and export are enabled for every node, the first root included.
                this.ChangeExportEnabled(true);

                // 重要度、タグメニューは、常時Disable
                this.ChangeImportanceEnable(false);
                // Paste below is decided by editMode alone: any mode other than EDIT_MODE_NONE
                // enables it, whichever node is selected.
                this.ChangeTagEnable(false);

                // 貼り付けメニューEnable制御
                if (this.editMode == EditMode.EDIT_MODE_NONE)
                    this.ChangePasteEnabled(false);
                else
                    this.ChangePasteEnabled(true);
            }
        }
    }
}
