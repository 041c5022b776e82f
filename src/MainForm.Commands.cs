/*
 * Routes the main form's menu, toolbar and right-click commands to its command methods, and
 * applies options from the setup dialog to the views and the menu bar. ToolStripHandler serves the
 * menu bar and toolbar, and ToolStripContextHandler serves the tree, list, editor, tray and
 * toolbar context menus, saving config and refreshing toolbar separators after every call it
 * receives. Each toolbar button's visibility is stored in config under the control's name plus
 * "Visible", and UpdateToolStripSeparatior hides a separator once its whole group is hidden. The
 * setup path saves the memo, copies the options back into config and re-applies the design through
 * UpdateViewDesign and UpdateMemuBarDesign, which read the shared setUpForm and so need it to
 * exist first. The tree handlers save the memo on selection and start a timer-driven drag-and-drop
 * move.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Memon
{
    /// <summary>
    /// メインフォームを管理するクラスです。
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Dispatches a click by comparing sender against every menu item and toolbar button bound
        /// to a command, so one method serves both controls of a pair. A sender that matches no
        /// test falls through and nothing happens.
        /// </summary>
        private void ToolStripHandler(Object sender, EventArgs e)
        {
            if (sender == toolStripMenuItemCreateNewMemoFile || sender == toolStripButtonCreateNewMemoFile)
            {
                CreateNewMemoFile();
            }
            if (sender == toolStripMenuItemCreateNewMemo || sender == toolStripButtonCreateNewMemo)
            {
                CreateNewMemo();
            }
            else if (sender == toolStripMenuItemCreateNewSticky || sender == toolStripButtonCreateNewSticky)
            {
                CreateNewSticky();
            }
            else if (sender == toolStripMenuItemCreateNewGroup || sender == toolStripButtonCreateNewGroup)
            {
                CreateNewGroup();
            }
            else if (sender == toolStripMenuItemOpen || sender == toolStripButtonOpen)
            {
                OpenMemoFile();
            }
            else if (sender == toolStripMenuItemClose)
            {
                CloseMemoFile();
            }
            else if (sender == toolStripMenuItemDummy1)
            {
                // Items Dummy1 to Dummy5 each pass their own displayed Text to
                // OpenRecentlyMemoFile, so whatever text is set on the item is what gets opened.
                OpenRecentlyMemoFile(toolStripMenuItemDummy1.Text);
            }
            else if (sender == toolStripMenuItemDummy2)
            {
                OpenRecentlyMemoFile(toolStripMenuItemDummy2.Text);
            }
            else if (sender == toolStripMenuItemDummy3)
            {
                OpenRecentlyMemoFile(toolStripMenuItemDummy3.Text);
            }
            else if (sender == toolStripMenuItemDummy4)
            {
                OpenRecentlyMemoFile(toolStripMenuItemDummy4.Text);
            }
            else if (sender == toolStripMenuItemDummy5)
            {
                OpenRecentlyMemoFile(toolStripMenuItemDummy5.Text);
            }
            else if (sender == toolStripMenuItemIconStandard)
            {
                ChangeStandardIcon();
            }
            else if (sender == toolStripMenuItemIconCustom)
            {
                ChangeCustomIcon();
            }
            else if (sender == toolStripMenuItemImportance3 || sender == toolStripMenuItemImportance2 || sender == toolStripMenuItemImportance1 || sender == toolStripMenuItemImportance0)
            {
                // The clicked item itself is passed, so ChangeImportance tells the four levels
                // apart by the item it receives. The cast holds because only these four
                // ToolStripMenuItem fields reach this branch.
                ChangeImportance((ToolStripMenuItem)sender);
            }
            else if (sender == toolStripMenuItemTag)
            {
                ChangeTag();
            }
            else if (sender == toolStripMenuItemRename)
            {
                Rename();
            }
            else if (sender == toolStripMenuItemImportText)
            {
                Import();
            }
            else if (sender == toolStripMenuItemExportText)
            {
                Export();
            }
            else if (sender == toolStripMenuItemSave || sender == toolStripButtonSave)
            {
                // Save reuses the fileName field held by the form, while Save As takes no file
                // name here.
                SaveMemoFile(fileName);
            }
            else if (sender == toolStripMenuItemSaveAs)
            {
                SaveMemoFileAs();
            }
            else if (sender == toolStripMenuItemPrint || sender == toolStripButtonPrint)
            {
                ShowPrintForm();
            }
            else if (sender == toolStripMenuItemExit)
            {
                Exit();
            }
            else if (sender == toolStripMenuItemUndo || sender == toolStripButtonUndo)
            {
                Undo();
            }
            else if (sender == toolStripMenuItemRedo || sender == toolStripButtonRedo)
            {
                Redo();
            }
            else if (sender == toolStripMenuItemCut || sender == toolStripButtonCut || sender == toolStripContextMenuItemTreeCut)
            {
                // The tree context items also appear in ToolStripContextHandler, which routes them
                // to the same methods, so either handler gives the same result for them.
                Cut();
            }
            else if (sender == toolStripMenuItemCopy || sender == toolStripButtonCopy || sender == toolStripContextMenuItemTreeCopy)
            {
                Copy();
            }
            else if (sender == toolStripMenuItemPaste || sender == toolStripButtonPaste || sender == toolStripContextMenuItemTreePaste)
            {
                Paste();
            }
            else if (sender == toolStripMenuItemUnformattedTextPaste)
            {
                UnformattedTextPaste();
            }
            else if (sender == toolStripMenuItemDelete || sender == toolStripButtonDelete || sender == toolStripContextMenuItemTreeDelete)
            {
                Delete();
            }
            else if (sender == toolStripMenuItemSelectAll)
            {
                SelectAll();
            }
            else if (sender == toolStripMenuItemSearch || sender == toolStripButtonSearch)
            {
                ShowSearchForm();
            }
            else if (sender == toolStripMenuItemSearchGroup || sender == toolStripButtonSearchGroup || sender == toolStripContextMenuItemTreeSearchGroup)
            {
                ShowSearchGroupForm();
            }
            else if (sender == toolStripMenuItemGoogleSearch || sender == toolStripContextMenuItemEditGoogleSearch)
            {
                GoogleSearch();
            }
            else if (sender == toolStripMenuItemBack || sender == toolStripSplitButtonBack)
            {
                MoveBack();
            }
            else if (sender == toolStripMenuItemBackDummy1)
            {
                // Only the first back-history item checks that the Back menu command is enabled
                // before moving. Items 2 to 10 call MoveBack directly.
                if (toolStripMenuItemBack.Enabled)
                {
                    // MoveBack receives the clicked history item here, unlike the plain Back
                    // command above, which passes nothing.
                    MoveBack(toolStripMenuItemBackDummy1);
                }
            }
            else if (sender == toolStripMenuItemBackDummy2)
            {
                MoveBack(toolStripMenuItemBackDummy2);
            }
            else if (sender == toolStripMenuItemBackDummy3)
            {
                MoveBack(toolStripMenuItemBackDummy3);
            }
            else if (sender == toolStripMenuItemBackDummy4)
            {
                MoveBack(toolStripMenuItemBackDummy4);
            }
            else if (sender == toolStripMenuItemBackDummy5)
            {
                MoveBack(toolStripMenuItemBackDummy5);
            }
            else if (sender == toolStripMenuItemBackDummy6)
            {
                MoveBack(toolStripMenuItemBackDummy6);
            }
            else if (sender == toolStripMenuItemBackDummy7)
            {
                MoveBack(toolStripMenuItemBackDummy7);
            }
            else if (sender == toolStripMenuItemBackDummy8)
            {
                MoveBack(toolStripMenuItemBackDummy8);
            }
            else if (sender == toolStripMenuItemBackDummy9)
            {
                MoveBack(toolStripMenuItemBackDummy9);
            }
            else if (sender == toolStripMenuItemBackDummy10)
            {
                MoveBack(toolStripMenuItemBackDummy10);
            }
            else if (sender == toolStripMenuItemForward || sender == toolStripSplitButtonForward)
            {
                MoveForward();
            }
            else if (sender == toolStripMenuItemForwardDummy1)
            {
                if (toolStripMenuItemForward.Enabled)
                {
                    // Mirrors the back history: only the first forward item checks that Forward is
                    // enabled, and the clicked item is handed to MoveForward.
                    MoveForward(toolStripMenuItemForwardDummy1);
                }
            }
            else if (sender == toolStripMenuItemForwardDummy2)
            {
                MoveForward(toolStripMenuItemForwardDummy2);
            }
            else if (sender == toolStripMenuItemForwardDummy3)
            {
                MoveForward(toolStripMenuItemForwardDummy3);
            }
            else if (sender == toolStripMenuItemForwardDummy4)
            {
                MoveForward(toolStripMenuItemForwardDummy4);
            }
            else if (sender == toolStripMenuItemForwardDummy5)
            {
                MoveForward(toolStripMenuItemForwardDummy5);
            }
            else if (sender == toolStripMenuItemForwardDummy6)
            {
                MoveForward(toolStripMenuItemForwardDummy6);
            }
            else if (sender == toolStripMenuItemForwardDummy7)
            {
                MoveForward(toolStripMenuItemForwardDummy7);
            }
            else if (sender == toolStripMenuItemForwardDummy8)
            {
                MoveForward(toolStripMenuItemForwardDummy8);
            }
            else if (sender == toolStripMenuItemForwardDummy9)
            {
                MoveForward(toolStripMenuItemForwardDummy9);
            }
            else if (sender == toolStripMenuItemForwardDummy10)
            {
                MoveForward(toolStripMenuItemForwardDummy10);
            }
            else if (sender == toolStripMenuItemZoomIn || sender == toolStripButtonZoomIn)
            {
                ZoomIn();
            }
            else if (sender == toolStripMenuItemZoomOut || sender == toolStripButtonZoomOut)
            {
                ZoomOut();
            }
            else if (sender == toolStripMenuItemZoomSetup)
            {
                ShowZoomSetUpForm();
            }
            else if (sender == toolStripMenuItemShowTree || sender == toolStripButtonShowTree)
            {
                ShowTreeView();
            }
            else if (sender == toolStripMenuItemShowList || sender == toolStripButtonShowList)
            {
                ShowListView();
            }
            else if (sender == toolStripMenuItemShowEditor || sender == toolStripButtonShowEditor)
            {
                ShowEditor();
            }
            else if (sender == toolStripMenuItemShowMaxEditor || sender == toolStripButtonShowMaxEditor)
            {
                ShowMaxEditor();
            }
            else if (sender == toolStripMenuItemShowSticky || sender == toolStripButtonShowSticky)
            {
                // Either control being checked counts as shown. Both controls are then set to the
                // same state so the menu item and the button stay matched. For example, if the
                // menu item is checked and the button is not, all stickies are hidden and both are
                // unchecked.
                if (toolStripMenuItemShowSticky.Checked || toolStripButtonShowSticky.Checked)
                {
                    stickyManager.HideAllSticky();
                    toolStripMenuItemShowSticky.Checked = false;
                    toolStripButtonShowSticky.Checked = false;
                }
                else
                {
                    stickyManager.ShowAllSticky();
                    toolStripMenuItemShowSticky.Checked = true;
                    toolStripButtonShowSticky.Checked = true;
                }
                // The main form takes focus back after the sticky windows are shown or hidden.
                this.Focus();
            }
            else if (sender == toolStripMenuItemShowToolBar)
            {
                // The menu item's check mark is flipped here together with toolStrip.Visible,
                // which keeps the two matched.
                if (toolStripMenuItemShowToolBar.Checked)
                {
                    toolStrip.Visible = false;
                    toolStripMenuItemShowToolBar.Checked = false;
                }
                else
                {
                    toolStrip.Visible = true;
                    toolStripMenuItemShowToolBar.Checked = true;
                }
            }
            else if (sender == toolStripMenuItemSetup || sender == toolStripButtonSetup)
            {
                // The setup dialog is created once and reused. LoadConfig and LoadMemonNode refill
                // it on every open, so it shows the current config and document rather than what
                // was left from the previous open.
                if (setUpForm == null)
                {
                    setUpForm = new SetUpForm();
                }
                setUpForm.LoadConfig(config);
                setUpForm.LoadMemonNode(doc, memoBoxPath);
                // On Cancel nothing below runs, so config and the views stay unchanged.
                if (setUpForm.ShowDialog() == DialogResult.OK)
                {
                    // The open memo is saved before any option is applied, so its edits are stored
                    // ahead of the OpenMemo call further down.
                    SaveMemo();
                    setUpForm.UpdateConfig(config);
                    // Manual-save mode shows all three Save controls and checks the toolbar
                    // context item, so the toolbar right-click menu agrees with the button. The
                    // choice is written under the same key that the context menu's Save branch
                    // uses.
                    if (setUpForm.IsCheckedManualSave())
                    {
                        toolStripMenuItemSave.Visible = true;
                        toolStripButtonSave.Visible = true;
                        toolStripContextMenuItemSave.Visible = true;
                        toolStripContextMenuItemSave.Checked = true;
                        // Only Append is called here. This branch does not call config.Save
                        // itself.
                        config.Append("toolStripButtonSaveVisible", "true");
                    }
                    else
                    {
                        toolStripMenuItemSave.Visible = false;
                        toolStripButtonSave.Visible = false;
                        toolStripContextMenuItemSave.Visible = false;
                        toolStripContextMenuItemSave.Checked = false;
                        config.Append("toolStripButtonSaveVisible", "false");
                    }
                    // Word wrap goes from the dialog to the editor, and the toolbar word-wrap
                    // button is then set from the editor so the two agree.
                    richTextBox.WordWrap = setUpForm.IsCheckedRichTextBoxWordWrap();
                    toolStripEditButtonWordWrap.Checked = richTextBox.WordWrap;
                    // Both design updates read from setUpForm, which is certain to exist here
                    // because it was created above.
                    UpdateViewDesign();
                    UpdateMemuBarDesign();
                    OpenMemo();
                    initAutoSaveTime();
                    // UpdateViewDesign above disables Save unless isUpdatedXmlNode is already
                    // true. If the dialog then reports a change to the document node, the flag is
                    // set and Save is enabled again, so this check has to follow the design
                    // updates.
                    if (setUpForm.UpdateMemonNode(doc))
                    {
                        isUpdatedXmlNode = true;
                        ChangeSaveEnabled(true);
                    }
                }
            }
            else if (sender == toolStripMenuItemHelp || sender == toolStripButtonHelp)
            {
                // The help file is looked for beside the executable and named after the product.
                // For example, a product named App started from C:\Tools gives C:\Tools/App.chm.
                if (File.Exists(Application.StartupPath + "/" + Application.ProductName + ".chm"))
                {
                    Help.ShowHelp(this, Application.StartupPath + "/" + Application.ProductName + ".chm");
                }
                else
                {
                    // When the file is missing, a warning box is shown instead of calling
                    // Help.ShowHelp.
                    MessageBoxEx.Show(this, "ヘルプファイルが存在しません。", Constant.CAPTION_WARNING,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (sender == toolStripMenuItemUpdate || sender == toolStripButtonUpdate)
            {
                UpdateMemon();
            }
            else if (sender == toolStripMenuItemAbout || sender == toolStripButtonAbout)
            {
                // The About form is built once with config and this form, then reused.
                // CenterParent places it over the main form each time it is shown modally.
                if (splashForm == null)
                {
                    splashForm = new SplashForm(config, this);
                    splashForm.StartPosition = FormStartPosition.CenterParent;
                }
                splashForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sends message 203 to the rich text box's window with a one-element array holding
        /// tabSize, then calls Invalidate so the control is repainted.
        /// </summary>
        private void ChangeTabSize(int tabSize)
        {
            SendMessage(richTextBox.Handle, 203, 1, new int[] { tabSize });
            richTextBox.Invalidate();
        }

        /// <summary>
        /// Handles the right-click menus of the tree, list, editor and tray icon in one if-else
        /// chain. The toolbar group after it starts a separate if, so it is tested for every
        /// sender. config.Save and the separator refresh at the end run after every command handled
        /// here, including edit commands such as Cut.
        /// </summary>
        private void ToolStripContextHandler(Object sender, EventArgs e)
        {
            // ツリー右クリックメニュー配下のハンドラ
            if (sender == toolStripContextMenuItemTreeCut)
            {
                Cut();
            }
            else if (sender == toolStripContextMenuItemTreeCopy)
            {
                Copy();
            }
            else if (sender == toolStripContextMenuItemTreePaste)
            {
                Paste();
            }
            else if (sender == toolStripContextMenuItemTreeDelete)
            {
                Delete();
            }
            else if (sender == toolStripContextMenuItemTreeSearchGroup)
            {
                ShowSearchGroupForm();
            }
            else if (sender == toolStripContextMenuItemCreateNewMemoTreeView)
            {
                CreateNewMemo();
            }
            else if (sender == toolStripContextMenuItemCreateNewGroupTreeView)
            {
                CreateNewGroup();
            }
            else if (sender == toolStripContextMenuItemTreeIconStandard)
            {
                ChangeStandardIcon();
            }
            else if (sender == toolStripContextMenuItemTreeIconCustom)
            {
                ChangeCustomIcon();
            }
            else if (sender == toolStripContextMenuItemTreeRename)
            {
                Rename();
            }
            else if (sender == toolStripContextMenuItemTreeImportText)
            {
                Import();
            }
            else if (sender == toolStripContextMenuItemTreeExportText)
            {
                Export();
            }

            // リスト右クリックメニュー配下のハンドラ
            else if (sender == toolStripContextMenuItemListCut)
            {
                Cut();
            }
            else if (sender == toolStripContextMenuItemListCopy)
            {
                Copy();
            }
            else if (sender == toolStripContextMenuItemListPaste)
            {
                Paste();
            }
            else if (sender == toolStripContextMenuItemListDelete)
            {
                Delete();
            }
            else if (sender == toolStripContextMenuItemListSelectAll)
            {
                SelectAll();
            }
            else if (sender == toolStripContextMenuItemCreateNewMemoListView)
            {
                CreateNewMemo();
            }
            else if (sender == toolStripContextMenuItemListIconStandard)
            {
                ChangeStandardIcon();
            }
            else if (sender == toolStripContextMenuItemListIconCustom)
            {
                ChangeCustomIcon();
            }
            else if (sender == toolStripContextMenuItemListImportance3 ||
                     sender == toolStripContextMenuItemListImportance2 ||
                     sender == toolStripContextMenuItemListImportance1 ||
                     sender == toolStripContextMenuItemListImportance0)
            {
                ChangeImportance((ToolStripMenuItem)sender);
            }
            else if (sender == toolStripContextMenuItemListTag)
            {
                ChangeTag();
            }
            else if (sender == toolStripContextMenuItemListRename)
            {
                Rename();
            }
            else if (sender == toolStripContextMenuItemListImportText)
            {
                // The list's import item calls ImportFromFile, while the tree's import item above
                // calls Import.
                ImportFromFile();
            }
            else if (sender == toolStripContextMenuItemListExportText)
            {
                Export();
            }

            // エディット右クリックメニュー配下のハンドラ
            else if (sender == toolStripContextMenuItemEditUndo)
            {
                Undo();
            }
            else if (sender == toolStripContextMenuItemEditRedo)
            {
                Redo();
            }
            else if (sender == toolStripContextMenuItemEditCut)
            {
                Cut();
            }
            else if (sender == toolStripContextMenuItemEditCopy)
            {
                Copy();
            }
            else if (sender == toolStripContextMenuItemEditPaste)
            {
                Paste();
            }
            else if (sender == toolStripContextMenuItemEditUnformattedTextPaste)
            {
                UnformattedTextPaste();
            }
            else if (sender == toolStripContextMenuItemEditDelete)
            {
                Delete();
            }
            else if (sender == toolStripContextMenuItemEditSelectAll)
            {
                SelectAll();
            }
            else if (sender == toolStripContextMenuItemEditGoogleSearch)
            {
                GoogleSearch();
            }

            // タスクトレイ右クリックメニュー配下のハンドラ
            else if (sender == toolStripContextMenuItemTaskbarShow)
            {
                ShowMainForm();
            } 
            else if (sender == toolStripContextMenuItemTaskbarShowSticky)
            {
                // The tray show and hide items set both sticky check marks the same way the
                // toolbar toggle does, so that toggle reads the right state after the tray menu is
                // used.
                stickyManager.ShowAllSticky();
                toolStripMenuItemShowSticky.Checked = true;
                toolStripButtonShowSticky.Checked = true;
                // The main form takes focus back from the sticky windows it just showed.
                this.Focus();
            }
            else if (sender == toolStripContextMenuItemTaskbarHideSticky)
            {
                stickyManager.HideAllSticky();
                toolStripMenuItemShowSticky.Checked = false;
                toolStripButtonShowSticky.Checked = false;
                this.Focus();
            }
            else if (sender == toolStripContextMenuItemTaskbarExit)
            {
                Exit();
            }
            
            // ツールボックス右クリックメニュー配下のハンドラ
            if (sender == toolStripContextMenuItemCreateNewMemoFile)
            {
                // Each toolbar context item sets its button's Visible from its own Checked state
                // at the moment of the event. It then stores the value under the button's name
                // plus "Visible", and Convert.ToString writes "True" or "False". The Back and
                // Forward split buttons and the zoom combo box follow the same pattern.
                toolStripButtonCreateNewMemoFile.Visible = toolStripContextMenuItemCreateNewMemoFile.Checked;
                config.Append("toolStripButtonCreateNewMemoFileVisible", Convert.ToString(toolStripButtonCreateNewMemoFile.Visible));
            }
            else if (sender == toolStripContextMenuItemCreateNewMemo)
            {
                toolStripButtonCreateNewMemo.Visible = toolStripContextMenuItemCreateNewMemo.Checked;
                config.Append("toolStripButtonCreateNewMemoVisible", Convert.ToString(toolStripButtonCreateNewMemo.Visible));
            }
            else if (sender == toolStripContextMenuItemCreateNewGroup)
            {
                toolStripButtonCreateNewGroup.Visible = toolStripContextMenuItemCreateNewGroup.Checked;
                config.Append("toolStripButtonCreateNewGroupVisible", Convert.ToString(toolStripButtonCreateNewGroup.Visible));
            }
            else if (sender == toolStripContextMenuItemOpen)
            {
                toolStripButtonOpen.Visible = toolStripContextMenuItemOpen.Checked;
                config.Append("toolStripButtonOpenVisible", Convert.ToString(toolStripButtonOpen.Visible));
            }
            else if (sender == toolStripContextMenuItemSave)
            {
                // This item controls the same Save button that the setup dialog shows or hides for
                // manual-save mode.
                toolStripButtonSave.Visible = toolStripContextMenuItemSave.Checked;
                config.Append("toolStripButtonSaveVisible", Convert.ToString(toolStripButtonSave.Visible));
            }
            else if (sender == toolStripContextMenuItemBack)
            {
                toolStripSplitButtonBack.Visible = toolStripContextMenuItemBack.Checked;
                config.Append("toolStripSplitButtonBackVisible", Convert.ToString(toolStripSplitButtonBack.Visible));
            }
            else if (sender == toolStripContextMenuItemForward)
            {
                toolStripSplitButtonForward.Visible = toolStripContextMenuItemForward.Checked;
                config.Append("toolStripSplitButtonForwardVisible", Convert.ToString(toolStripSplitButtonForward.Visible));
            }
            else if (sender == toolStripContextMenuItemUndo)
            {
                toolStripButtonUndo.Visible = toolStripContextMenuItemUndo.Checked;
                config.Append("toolStripButtonUndoVisible", Convert.ToString(toolStripButtonUndo.Visible));
            }
            else if (sender == toolStripContextMenuItemRedo)
            {
                toolStripButtonRedo.Visible = toolStripContextMenuItemRedo.Checked;
                config.Append("toolStripButtonRedoVisible", Convert.ToString(toolStripButtonRedo.Visible));
            }
            else if (sender == toolStripContextMenuItemCut)
            {
                toolStripButtonCut.Visible = toolStripContextMenuItemCut.Checked;
                config.Append("toolStripButtonCutVisible", Convert.ToString(toolStripButtonCut.Visible));
            }
            else if (sender == toolStripContextMenuItemCopy)
            {
                toolStripButtonCopy.Visible = toolStripContextMenuItemCopy.Checked;
                config.Append("toolStripButtonCopyVisible", Convert.ToString(toolStripButtonCopy.Visible));
            }
            else if (sender == toolStripContextMenuItemPaste)
            {
                toolStripButtonPaste.Visible = toolStripContextMenuItemPaste.Checked;
                config.Append("toolStripButtonPasteVisible", Convert.ToString(toolStripButtonPaste.Visible));
            }
            else if (sender == toolStripContextMenuItemDelete)
            {
                toolStripButtonDelete.Visible = toolStripContextMenuItemDelete.Checked;
                config.Append("toolStripButtonDeleteVisible", Convert.ToString(toolStripButtonDelete.Visible));
            }
            else if (sender == toolStripContextMenuItemSearch)
            {
                toolStripButtonSearch.Visible = toolStripContextMenuItemSearch.Checked;
                config.Append("toolStripButtonSearchVisible", Convert.ToString(toolStripButtonSearch.Visible));
            }
            else if (sender == toolStripContextMenuItemSearchGroup)
            {
                toolStripButtonSearchGroup.Visible = toolStripContextMenuItemSearchGroup.Checked;
                config.Append("toolStripButtonSearchGroupVisible", Convert.ToString(toolStripButtonSearchGroup.Visible));
            }
            else if (sender == toolStripContextMenuItemSetup)
            {
                toolStripButtonSetup.Visible = toolStripContextMenuItemSetup.Checked;
                config.Append("toolStripButtonSetupVisible", Convert.ToString(toolStripButtonSetup.Visible));
            }
            else if (sender == toolStripContextMenuItemShowTree)
            {
                toolStripButtonShowTree.Visible = toolStripContextMenuItemShowTree.Checked;
                config.Append("toolStripButtonShowTreeVisible", Convert.ToString(toolStripButtonShowTree.Visible));
            }
            else if (sender == toolStripContextMenuItemShowList)
            {
                toolStripButtonShowList.Visible = toolStripContextMenuItemShowList.Checked;
                config.Append("toolStripButtonShowListVisible", Convert.ToString(toolStripButtonShowList.Visible));
            }
            else if (sender == toolStripContextMenuItemShowEditor)
            {
                toolStripButtonShowEditor.Visible = toolStripContextMenuItemShowEditor.Checked;
                config.Append("toolStripButtonShowEditorVisible", Convert.ToString(toolStripButtonShowEditor.Visible));
            }
            else if (sender == toolStripContextMenuItemShowMaxEditor)
            {
                toolStripButtonShowMaxEditor.Visible = toolStripContextMenuItemShowMaxEditor.Checked;
                config.Append("toolStripButtonShowMaxEditorVisible", Convert.ToString(toolStripButtonShowMaxEditor.Visible));
            }
            else if (sender == toolStripContextMenuItemShowSticky)
            {
                toolStripButtonShowSticky.Visible = toolStripContextMenuItemShowSticky.Checked;
                config.Append("toolStripButtonShowStickyVisible", Convert.ToString(toolStripButtonShowSticky.Visible));
            }
            else if (sender == toolStripContextMenuItemZoomOut)
            {
                toolStripButtonZoomOut.Visible = toolStripContextMenuItemZoomOut.Checked;
                config.Append("toolStripButtonZoomOutVisible", Convert.ToString(toolStripButtonZoomOut.Visible));
            }
            else if (sender == toolStripContextMenuItemZoomSetup)
            {
                toolStripComboBoxZoomSetup.Visible = toolStripContextMenuItemZoomSetup.Checked;
                config.Append("toolStripComboBoxZoomSetupVisible", Convert.ToString(toolStripComboBoxZoomSetup.Visible));
            }
            else if (sender == toolStripContextMenuItemZoomIn)
            {
                toolStripButtonZoomIn.Visible = toolStripContextMenuItemZoomIn.Checked;
                config.Append("toolStripButtonZoomInVisible", Convert.ToString(toolStripButtonZoomIn.Visible));
            }
            else if (sender == toolStripContextMenuItemPrint)
            {
                toolStripButtonPrint.Visible = toolStripContextMenuItemPrint.Checked;
                config.Append("toolStripButtonPrintVisible", Convert.ToString(toolStripButtonPrint.Visible));
            }
            else if (sender == toolStripContextMenuItemHelp)
            {
                toolStripButtonHelp.Visible = toolStripContextMenuItemHelp.Checked;
                config.Append("toolStripButtonHelpVisible", Convert.ToString(toolStripButtonHelp.Visible));
            }
            else if (sender == toolStripContextMenuItemUpdate)
            {
                toolStripButtonUpdate.Visible = toolStripContextMenuItemUpdate.Checked;
                config.Append("toolStripButtonUpdateVisible", Convert.ToString(toolStripButtonUpdate.Visible));
            }
            else if (sender == toolStripContextMenuItemAbout)
            {
                toolStripButtonAbout.Visible = toolStripContextMenuItemAbout.Checked;
                config.Append("toolStripButtonAboutVisible", Convert.ToString(toolStripButtonAbout.Visible));
            }

            // Runs after every sender this method receives, even when no setting changed.
            config.Save();

            // 表示/非表示の変更に応じてセパレーターの表示/非表示を更新
            UpdateToolStripSeparatior();
        }

        /// <summary>
        /// Opens a search for the editor's selected text. Uri.EscapeDataString percent-encodes the
        /// text and the result fills both q and oq. For example, "a b" becomes "a%20b", giving
        /// ...?q=a%20b&amp;oq=a%20b, and an empty selection gives empty values. Any failure to
        /// start the process is shown in an error box instead of propagating.
        /// </summary>
        private void GoogleSearch()
        {
            try
            {
                string searchWord = Uri.EscapeDataString(richTextBox.SelectedText);
                string url = "https://www.google.com/search?q=" + searchWord + "&oq=" + searchWord;
                // Mono (Linux) の Process.Start(url) はブラウザを起動しないので、URL を xdg-open に渡す
                bool isUnix = Environment.OSVersion.Platform == PlatformID.Unix;
                // Outside Unix, the URL itself is started with empty arguments and opened through
                // the shell.
                System.Diagnostics.Process.Start(isUnix ? "xdg-open" : url, isUnix ? url : "");
            }
            catch(Exception ex)
            {
                MessageBoxEx.Show(this, "エラーが発生しました。\n詳細：" + ex.Message,
                    Constant.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows each toolbar separator only when at least one button in the group tied to it is
        /// visible, so hiding a whole group leaves no stray divider. For example, hiding both Undo
        /// and Redo hides separator C. Buttons outside these seven groups, such as Show Sticky,
        /// Help, Update and About, affect no separator.
        /// </summary>
        private void UpdateToolStripSeparatior()
        {
            if (toolStripButtonCreateNewMemoFile.Visible || toolStripButtonCreateNewMemo.Visible || toolStripButtonCreateNewGroup.Visible || toolStripButtonOpen.Visible || toolStripButtonSave.Visible)
            {
                toolStripSeparatorA.Visible = true;
            }
            else
            {
                toolStripSeparatorA.Visible = false;
            }

            if (toolStripSplitButtonBack.Visible || toolStripSplitButtonForward.Visible)
            {
                toolStripSeparatorB.Visible = true;
            }
            else
            {
                toolStripSeparatorB.Visible = false;
            }

            if (toolStripButtonUndo.Visible || toolStripButtonRedo.Visible)
            {
                toolStripSeparatorC.Visible = true;
            }
            else
            {
                toolStripSeparatorC.Visible = false;
            }

            if (toolStripButtonCut.Visible || toolStripButtonCopy.Visible || toolStripButtonPaste.Visible || toolStripButtonDelete.Visible)
            {
                toolStripSeparatorD.Visible = true;
            }
            else
            {
                toolStripSeparatorD.Visible = false;
            }

            // Separator E covers the most buttons: the two search buttons, Setup and the four view
            // buttons.
            if (toolStripButtonSearch.Visible || toolStripButtonSearchGroup.Visible || toolStripButtonSetup.Visible ||
                toolStripButtonShowTree.Visible || toolStripButtonShowList.Visible || toolStripButtonShowEditor.Visible || toolStripButtonShowMaxEditor.Visible)
            {
                toolStripSeparatorE.Visible = true;
            }
            else
            {
                toolStripSeparatorE.Visible = false;
            }

            if (toolStripButtonZoomOut.Visible || toolStripComboBoxZoomSetup.Visible || toolStripButtonZoomIn.Visible)
            {
                toolStripSeparatorF.Visible = true;
            }
            else
            {
                toolStripSeparatorF.Visible = false;
            }

            // Separator G depends on the Print button alone.
            if (toolStripButtonPrint.Visible)
            {
                toolStripSeparatorG.Visible = true;
            }
            else
            {
                toolStripSeparatorG.Visible = false;
            }
        }

        /// <summary>
        /// Copies the fonts and colors chosen in the setup dialog onto the tree, the list and the
        /// editor. It reads setUpForm directly, so it may only run once setUpForm exists.
        /// </summary>
        private void UpdateViewDesign()
        {
            treeView.Font = setUpForm.GetTreeVeiwFont();
            treeView.ForeColor = setUpForm.GetTreeViewFontColor();
            treeView.BackColor = setUpForm.GetTreeViewBackColor();

            listView.Font = setUpForm.GetListVeiwFont();
            listView.ForeColor = setUpForm.GetListViewFontColor();
            listView.BackColor = setUpForm.GetListViewBackColor();
            // The alternate-row color is refreshed right after the list's new font and colors are
            // set.
            UpdateListViewEvenRowColor();

            richTextBox.Font = setUpForm.GetEditVeiwFont();
            richTextBox.ForeColor = setUpForm.GetEditViewFontColor();
            richTextBox.BackColor = setUpForm.GetEditViewBackColor();

            // The panel to the left of the editor takes the editor's back color, so the margin
            // matches the text area.
            panelRichTextLeft.BackColor = setUpForm.GetEditViewBackColor();

            // Unless a document-node change is pending in isUpdatedXmlNode, Save is disabled here,
            // so a design-only change does not count as an unsaved edit.
            if (!isUpdatedXmlNode)
            {
                ChangeSaveEnabled(false);
            }
        }

        /// <summary>
        /// Applies the menu bar font and colors from setUpForm, then passes each top-level menu to
        /// changeMenuItemBackColor and changeMenuItemForeColor in two separate loops. The foreach
        /// casts every entry in menuStrip.Items to ToolStripMenuItem, so any other item type there
        /// would throw InvalidCastException.
        /// </summary>
        private void UpdateMemuBarDesign()
        {
            menuStrip.Font = setUpForm.GetMenuBarFont();
            menuStrip.ForeColor = setUpForm.GetMenuBarFontColor();
            menuStrip.BackColor = setUpForm.GetMenuBarBackColor();
            
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                //ループの中でchangeMenuItemBackColorを行う
                //メニューのBackColorを設定するメソッド
                changeMenuItemBackColor(item);
            }

            // All back colors are set before any fore color is changed.
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                changeMenuItemForeColor(item);
            }
        }
        
        /// <summary>
        /// On tree selection the current memo is saved before the list is rebuilt for the new node,
        /// so its edits are stored first. While a drag hovers over the tree
        /// (isTreeViewDraggingOver), that work is skipped and only the enabled states are updated.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!isTreeViewDraggingOver)
            {
                SaveMemo();
                RepaintListView(e.Node);
                if (listView.Items.Count != 0)
                {
                    listView.Items[0].Selected = true;
                }
                else
                {
                    // An empty group has no list item to select, so the editor panel is hidden.
                    panelRichText.Visible = false;
                }
            }
            // Runs in both cases, so command enable states always follow the tree selection.
            ChangeEnableAfterTreeViewSelect();
        }

        /// <summary>
        /// Commits the new group name through ChangeGroupLabel, then turns label editing off.
        /// Labels can only be edited again after LabelEdit is set back to true.
        /// </summary>
        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            ChangeGroupLabel(e);
            treeView.LabelEdit = false;
        }

        /// <summary>
        /// Starts a move drag of the dragged node. DoDragDrop returns only when the drag ends.
        /// </summary>
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            treeView.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// On the first entry of a drag, the node selected at that moment is remembered in
        /// currentTreeNode and dragDropTimer is started. While currentTreeNode is non-null, later
        /// entries neither overwrite it nor restart the timer. Move is always set as the allowed
        /// drop effect.
        /// </summary>
        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            if (currentTreeNode == null)
            {
                currentTreeNode = treeView.SelectedNode;
                dragDropTimer.Start();
            }
            e.Effect = DragDropEffects.Move;
        }
    }
}
