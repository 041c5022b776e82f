/*
 * Restores the main window's layout and look at startup, saves it again, and handles editor zoom
 * and the showing and hiding of the tree, list and editor panes. SetUpStatus reads string values
 * from config by key and applies each one only when its key is present, so absent keys leave the
 * designer defaults in place. SaveStatus writes the matching keys back with config.Append and then
 * calls config.Save once. Zoom values pass through RoundOff and a 0.1 to 5 range check before they
 * reach richTextBox.ZoomFactor, and the toolbar zoom combo text is kept in step. The Show* methods
 * toggle panes and keep each menu item's Checked flag paired with its toolbar button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.IO;						// Directory



namespace Memon
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		// 終了時にステータスを復元する
		private void SetUpStatus()
		{
			// Formの座標を復元
			string formX=config.GetValue("formX");
			// Position and size are restored only as pairs: if either key is missing, that setting
			// is skipped. Convert.ToInt32 throws on a non-numeric string, so stored values must be
			// plain integers.
			string formY=config.GetValue("formY");
			if ( formX!=null && formY!=null ) 
			{
				// Location is only honoured when StartPosition is Manual; with the default start
				// position Windows Forms places the window itself and ignores the assigned
				// Location.
				this.StartPosition=FormStartPosition.Manual;
				this.Location=new Point(Convert.ToInt32(formX),Convert.ToInt32(formY));
			}

			string width=config.GetValue("formWidth");
			string height=config.GetValue("formHeight");
			if ( width!=null && height!=null ) 
			{
				this.Size=new Size(Convert.ToInt32(width),Convert.ToInt32(height));
			}

			// SaveStatus writes this key from the formWindowState field as the enum name, for
			// example "Maximized".
			string formWindowState=config.GetValue("formWindowState");
			if ( formWindowState!=null ) 
			{
				// Only Maximized is restored. Any other stored name, such as "Minimized", leaves
				// WindowState unchanged, so the window never opens minimized from a saved state.
				if	( formWindowState==FormWindowState.Maximized.ToString() )
				{
					this.WindowState=FormWindowState.Maximized;
				}
			}

			// ListViewの大きさを復元
			string listViewWidth=config.GetValue("panelListViewWidth");
			// Panel sizes are saved even while a panel is hidden, so a hidden pane gets its old
			// size back when it is shown again.
			string listViewHeight=config.GetValue("panelListViewHeight");
			if ( listViewWidth!=null && listViewHeight!=null ) 
			{
				this.panelListView.Size=new Size(Convert.ToInt32(listViewWidth),Convert.ToInt32(listViewHeight));
			}

			// TreeViewの大きさを復元
			string panelTreeViewWidth=config.GetValue("panelTreeViewWidth");
			string panelTreeViewHeight=config.GetValue("panelTreeViewHeight");
			if ( panelTreeViewWidth!=null && panelTreeViewHeight!=null ) 
			{
				this.panelTreeView.Size=new Size(Convert.ToInt32(panelTreeViewWidth),Convert.ToInt32(panelTreeViewHeight));
			}

			// RichTextBoxの大きさを復元
			string panelRichTextWidth=config.GetValue("panelRichTextWidth");
			string panelRichTextHeight=config.GetValue("panelRichTextHeight");
			if ( panelRichTextWidth!=null && panelRichTextHeight!=null ) 
			{
				this.panelRichText.Size=new Size(Convert.ToInt32(panelRichTextWidth),Convert.ToInt32(panelRichTextHeight));
			}


			// RichTextBoxのズ−ム率を復元
			string zoom=config.GetValue("zoom");
			// The stored value is the raw ZoomFactor, for example "1.5". SetZoom rounds it to two
			// decimals and ignores it if it falls outside 0.1 to 5.
			if ( zoom!=null ) 
			{
				this.SetZoom((float)Convert.ToDouble(zoom));
			}

			// Max-editor mode is restored first. When it applies, the three per-pane restores
			// below are skipped, because ShowMaxEditor has already hidden the tree and list and
			// set their flags.
			bool isMaxEditor = false;
			string menuItemMaxEditorChecked=config.GetValue("menuItemMaxEditorChecked");
			if ( menuItemMaxEditorChecked!=null ) 
			{
				if	( Convert.ToBoolean(menuItemMaxEditorChecked) )
				{
					ShowMaxEditor();
					isMaxEditor = true;
				}
			}

			if	( ! isMaxEditor )
			{
				// Treeの表示状態を復元
				string menuItemShowTreeChecked=config.GetValue("menuItemShowTreeChecked");
				if ( menuItemShowTreeChecked!=null ) 
				{
					// ShowTreeView toggles rather than sets, so it is called only when the saved
					// flag is false. This assumes the menu item starts Checked: a saved "False"
					// then flips it to hidden. ShowListView and ShowEditor below rely on the same
					// rule.
					if	( ! Convert.ToBoolean(menuItemShowTreeChecked) )
					{
						ShowTreeView();
					}
				}
		
				// Listの表示状態を復元
				string menuItemShowListChecked=config.GetValue("menuItemShowListChecked");
				if ( menuItemShowListChecked!=null ) 
				{
					if	( ! Convert.ToBoolean(menuItemShowListChecked) )
					{
						ShowListView();
					}
				}

				// Editorの表示状態を復元
				string menuItemShowEditorChecked=config.GetValue("menuItemShowEditorChecked");
				if ( menuItemShowEditorChecked!=null ) 
				{
					if	( ! Convert.ToBoolean(menuItemShowEditorChecked) )
					{
						ShowEditor();
					}
				}
			}

			// StickyWindowの表示状態を復元
			string menuItemShowStickyChecked=config.GetValue("menuItemShowStickyChecked");
			if ( menuItemShowStickyChecked!=null ) 
			{
				// Only the Checked state of the sticky menu item and button is restored here; no
				// show method is called.
				bool isChecked = Convert.ToBoolean(menuItemShowStickyChecked);
				toolStripMenuItemShowSticky.Checked = isChecked;
				toolStripButtonShowSticky.Checked  = isChecked;
			}

			// Listの列幅を復元
			for ( int i=0;i<listView.Columns.Count;i++ )
			{
				string widthStr=config.GetValue("listViewColumn"+i+"Width");
				if  ( widthStr!=null )
				{
					listView.Columns[i].Width=Convert.ToInt32(widthStr);
				}
			}
			// RichTextBoxのWordWrapを復元
			string wordWrap=config.GetValue(Constant.SETUP_RICHTEXTBOXWORDWRAP);
			if ( wordWrap!=null ) 
			{
				this.richTextBox.WordWrap=Convert.ToBoolean(wordWrap);
			}

			// TreeViewの文字書式を復元
			string fontName=config.GetValue(Constant.SETUP_TREEVIEW_FONTNAME);
			string fontSize=config.GetValue(Constant.SETUP_TREEVIEW_FONTSIZE);
			string fontStyle=config.GetValue(Constant.SETUP_TREEVIEW_FONTSTYLE);
			// All three of name, size and style must be stored before a new Font is built; a
			// partial set leaves the current font.
			if ( fontName!=null && fontSize!=null && fontStyle!=null ) 
			{
				this.treeView.Font=new Font(fontName,Convert.ToSingle(fontSize),SetUpForm.ConvertFontStyle(fontStyle));
			}
			string TreeViewFontColor=config.GetValue(Constant.SETUP_TREEVIEW_FONTCOLOR);
			if ( TreeViewFontColor!=null ) 
			{
				// Colours are stored as a single packed ARGB integer, which Color.FromArgb(int)
				// unpacks into alpha, red, green and blue.
				this.treeView.ForeColor=Color.FromArgb(Convert.ToInt32(TreeViewFontColor));
			}
			string TreeViewBackColor=config.GetValue(Constant.SETUP_TREEVIEW_BACKCOLOR);
			if ( TreeViewBackColor!=null ) 
			{
				this.treeView.BackColor=Color.FromArgb(Convert.ToInt32(TreeViewBackColor));
			}

			// ListViewの文字書式を復元
			string ListViewFontName=config.GetValue(Constant.SETUP_LISTVIEW_FONTNAME);
			string ListViewFontSize=config.GetValue(Constant.SETUP_LISTVIEW_FONTSIZE);
			string ListViewFontStyle=config.GetValue(Constant.SETUP_LISTVIEW_FONTSTYLE);
			if ( ListViewFontName!=null && ListViewFontSize!=null && ListViewFontStyle!=null ) 
			{
				this.listView.Font=new Font(ListViewFontName,Convert.ToSingle(ListViewFontSize),SetUpForm.ConvertFontStyle(ListViewFontStyle));
			}
			string ListViewFontColor=config.GetValue(Constant.SETUP_LISTVIEW_FONTCOLOR);
			if ( ListViewFontColor!=null ) 
			{
				this.listView.ForeColor=Color.FromArgb(Convert.ToInt32(ListViewFontColor));
			}
			string ListViewBackColor=config.GetValue(Constant.SETUP_LISTVIEW_BACKCOLOR);
			if ( ListViewBackColor!=null ) 
			{
				this.listView.BackColor=Color.FromArgb(Convert.ToInt32(ListViewBackColor));
			}

			// メモ編集画面の文字書式を復元
			string RichTextBoxFontName=config.GetValue(Constant.SETUP_EDITVIEW_FONTNAME);
			string RichTextBoxFontSize=config.GetValue(Constant.SETUP_EDITVIEW_FONTSIZE);
			string RichTextBoxFontStyle=config.GetValue(Constant.SETUP_EDITVIEW_FONTSTYLE);

			if ( RichTextBoxFontName!=null && RichTextBoxFontSize!=null && RichTextBoxFontStyle!=null ) 
			{
				FontStyle font_style = SetUpForm.ConvertFontStyle(RichTextBoxFontStyle);
				// The editor font size is rounded to a whole number before use, so the toolbar
				// size box shows an integer. Math.Round rounds halves to even by default: 10.5
				// gives 10 and 11.5 gives 12.
				float fontsize = (float)Math.Round(Convert.ToSingle(RichTextBoxFontSize));
				richTextBox.Font = new Font(RichTextBoxFontName,fontsize,font_style);

				// ツールバーの表示を変更
				toolStripEditComboBoxFontName.Text=RichTextBoxFontName;
				toolStripEditComboBoxFontSize.Text=Convert.ToString(fontsize);

				// These checks only ever set the Bold and Italic buttons to Checked; a style
				// without them leaves the buttons as they were.
				if ( (font_style & FontStyle.Bold) == FontStyle.Bold )
				{
					toolStripEditButtonBold.Checked=true;
				}
				if ( (font_style & FontStyle.Italic) == FontStyle.Italic )
				{
					toolStripEditButtonItalic.Checked=true;
				}
			}
			// メモ編集画面の文字色を復元
			string RichTextBoxFontColor=config.GetValue(Constant.SETUP_EDITVIEW_FONTCOLOR);
			if ( RichTextBoxFontColor!=null ) 
			{
				this.richTextBox.ForeColor=Color.FromArgb(Convert.ToInt32(RichTextBoxFontColor));
			}

			// メモ編集画面の背景色を復元
			string RichTextBoxBackColor=config.GetValue(Constant.SETUP_EDITVIEW_BACKCOLOR);
			if ( RichTextBoxBackColor!=null ) 
			{
				this.richTextBox.BackColor=Color.FromArgb(Convert.ToInt32(RichTextBoxBackColor));
				// The left margin panel takes the same colour so it blends with the editor
				// background.
				this.panelRichTextLeft.BackColor = Color.FromArgb(Convert.ToInt32(RichTextBoxBackColor));
			}

			// MenuBarの文字書式を復元
			string MenuBarFontName=config.GetValue(Constant.SETUP_MENUBAR_FONTNAME);
			string MenuBarFontSize=config.GetValue(Constant.SETUP_MENUBAR_FONTSIZE);
			string MenuBarFontStyle=config.GetValue(Constant.SETUP_MENUBAR_FONTSTYLE);
			if ( MenuBarFontName!=null && MenuBarFontSize!=null && MenuBarFontStyle!=null ) 
			{
				this.menuStrip.Font=new Font(MenuBarFontName,Convert.ToSingle(MenuBarFontSize),SetUpForm.ConvertFontStyle(MenuBarFontStyle));
			}
			string MenuBarFontColor=config.GetValue(Constant.SETUP_MENUBAR_FONTCOLOR);
			if ( MenuBarFontColor!=null ) 
			{
				this.menuStrip.ForeColor=Color.FromArgb(Convert.ToInt32(MenuBarFontColor));
				// The foreach casts every top-level item to ToolStripMenuItem.
				// changeMenuItemForeColor then carries the colour down through all nested
				// drop-downs.
				foreach ( ToolStripMenuItem tMenuItem in menuStrip.Items )
				{
					changeMenuItemForeColor(tMenuItem);
				}
			}
			string MenuBarBackColor=config.GetValue(Constant.SETUP_MENUBAR_BACKCOLOR);
			if ( MenuBarBackColor!=null ) 
			{
				this.menuStrip.BackColor=Color.FromArgb(Convert.ToInt32(MenuBarBackColor));
				foreach ( ToolStripMenuItem tMenuItem in menuStrip.Items )
				{
					changeMenuItemBackColor(tMenuItem);
				}
			}

			// toolstrip の表示メニューの表示状態を復元
			string toolStripButtonCreateNewMemoFileVisible=config.GetValue("toolStripButtonCreateNewMemoFileVisible");
			if ( toolStripButtonCreateNewMemoFileVisible!=null )
			{
				toolStripButtonCreateNewMemoFile.Visible=Convert.ToBoolean(toolStripButtonCreateNewMemoFileVisible);
				toolStripContextMenuItemCreateNewMemoFile.Checked=this.toolStripButtonCreateNewMemoFile.Visible;
			}

			string toolStripButtonCreateNewMemoVisible=config.GetValue("toolStripButtonCreateNewMemoVisible");
			if ( toolStripButtonCreateNewMemoVisible!=null )
			{
				toolStripButtonCreateNewMemo.Visible=Convert.ToBoolean(toolStripButtonCreateNewMemoVisible);
				toolStripContextMenuItemCreateNewMemo.Checked=this.toolStripButtonCreateNewMemo.Visible;
			}

			string toolStripButtonCreateNewGroupVisible=config.GetValue("toolStripButtonCreateNewGroupVisible");
			if ( toolStripButtonCreateNewGroupVisible!=null )
			{
				toolStripButtonCreateNewGroup.Visible=Convert.ToBoolean(toolStripButtonCreateNewGroupVisible);
				toolStripContextMenuItemCreateNewGroup.Checked=this.toolStripButtonCreateNewGroup.Visible;
			}

			string toolStripButtonOpenVisible=config.GetValue("toolStripButtonOpenVisible");
			if ( toolStripButtonOpenVisible!=null )
			{
				toolStripButtonOpen.Visible=Convert.ToBoolean(toolStripButtonOpenVisible);
				toolStripContextMenuItemOpen.Checked=this.toolStripButtonOpen.Visible;
			}

			string toolStripButtonSaveVisible=config.GetValue("toolStripButtonSaveVisible");
			if ( toolStripButtonSaveVisible!=null )
			{
				toolStripButtonSave.Visible=Convert.ToBoolean(toolStripButtonSaveVisible);
				toolStripContextMenuItemSave.Checked=this.toolStripButtonSave.Visible;

				// The Save key also controls the visibility of the Save entry in the main menu and
				// of the Save context menu item itself, not just its check mark.
				this.toolStripMenuItemSave.Visible = Convert.ToBoolean(toolStripButtonSaveVisible);
				this.toolStripContextMenuItemSave.Visible = Convert.ToBoolean(toolStripButtonSaveVisible);
			}

			string toolStripSplitButtonBackVisible=config.GetValue("toolStripSplitButtonBackVisible");
			if ( toolStripSplitButtonBackVisible!=null )
			{
				toolStripSplitButtonBack.Visible=Convert.ToBoolean(toolStripSplitButtonBackVisible);
				toolStripContextMenuItemBack.Checked=this.toolStripSplitButtonBack.Visible;
			}

			string toolStripSplitButtonForwardVisible=config.GetValue("toolStripSplitButtonForwardVisible");
			if ( toolStripSplitButtonForwardVisible!=null )
			{
				toolStripSplitButtonForward.Visible=Convert.ToBoolean(toolStripSplitButtonForwardVisible);
				toolStripContextMenuItemForward.Checked=this.toolStripSplitButtonForward.Visible;
			}

			string toolStripButtonUndoVisible=config.GetValue("toolStripButtonUndoVisible");
			if ( toolStripButtonUndoVisible!=null )
			{
				toolStripButtonUndo.Visible=Convert.ToBoolean(toolStripButtonUndoVisible);
				toolStripContextMenuItemUndo.Checked=this.toolStripButtonUndo.Visible;
			}

			string toolStripButtonRedoVisible=config.GetValue("toolStripButtonRedoVisible");
			if ( toolStripButtonRedoVisible!=null )
			{
				toolStripButtonRedo.Visible=Convert.ToBoolean(toolStripButtonRedoVisible);
				toolStripContextMenuItemRedo.Checked=this.toolStripButtonRedo.Visible;
			}

			string toolStripButtonCutVisible=config.GetValue("toolStripButtonCutVisible");
			if ( toolStripButtonCutVisible!=null )
			{
				toolStripButtonCut.Visible=Convert.ToBoolean(toolStripButtonCutVisible);
				toolStripContextMenuItemCut.Checked=this.toolStripButtonCut.Visible;
			}

			string toolStripButtonCopyVisible=config.GetValue("toolStripButtonCopyVisible");
			if ( toolStripButtonCopyVisible!=null )
			{
				toolStripButtonCopy.Visible=Convert.ToBoolean(toolStripButtonCopyVisible);
				toolStripContextMenuItemCopy.Checked=this.toolStripButtonCopy.Visible;
			}

			string toolStripButtonPasteVisible=config.GetValue("toolStripButtonPasteVisible");
			if ( toolStripButtonPasteVisible!=null )
			{
				toolStripButtonPaste.Visible=Convert.ToBoolean(toolStripButtonPasteVisible);
				toolStripContextMenuItemPaste.Checked=this.toolStripButtonPaste.Visible;
			}

			string toolStripButtonDeleteVisible=config.GetValue("toolStripButtonDeleteVisible");
			if ( toolStripButtonDeleteVisible!=null )
			{
				toolStripButtonDelete.Visible=Convert.ToBoolean(toolStripButtonDeleteVisible);
				toolStripContextMenuItemDelete.Checked=this.toolStripButtonDelete.Visible;
			}

			string toolStripButtonSearchVisible=config.GetValue("toolStripButtonSearchVisible");
			if ( toolStripButtonSearchVisible!=null )
			{
				toolStripButtonSearch.Visible=Convert.ToBoolean(toolStripButtonSearchVisible);
				toolStripContextMenuItemSearch.Checked=this.toolStripButtonSearch.Visible;
			}

			string toolStripButtonSearchGroupVisible=config.GetValue("toolStripButtonSearchGroupVisible");
			if ( toolStripButtonSearchGroupVisible!=null )
			{
				toolStripButtonSearchGroup.Visible=Convert.ToBoolean(toolStripButtonSearchGroupVisible);
				toolStripContextMenuItemSearchGroup.Checked=this.toolStripButtonSearchGroup.Visible;
			}

			string toolStripButtonSetupVisible=config.GetValue("toolStripButtonSetupVisible");
			if ( toolStripButtonSetupVisible!=null )
			{
				toolStripButtonSetup.Visible=Convert.ToBoolean(toolStripButtonSetupVisible);
				toolStripContextMenuItemSetup.Checked=this.toolStripButtonSetup.Visible;
			}

			string toolStripButtonShowTreeVisible=config.GetValue("toolStripButtonShowTreeVisible");
			if ( toolStripButtonShowTreeVisible!=null )
			{
				toolStripButtonShowTree.Visible=Convert.ToBoolean(toolStripButtonShowTreeVisible);
				toolStripContextMenuItemShowTree.Checked=this.toolStripButtonShowTree.Visible;
			}

			string toolStripButtonShowListVisible=config.GetValue("toolStripButtonShowListVisible");
			if ( toolStripButtonShowListVisible!=null )
			{
				toolStripButtonShowList.Visible=Convert.ToBoolean(toolStripButtonShowListVisible);
				toolStripContextMenuItemShowList.Checked=this.toolStripButtonShowList.Visible;
			}

			string toolStripButtonShowEditorVisible=config.GetValue("toolStripButtonShowEditorVisible");
			if ( toolStripButtonShowEditorVisible!=null )
			{
				toolStripButtonShowEditor.Visible=Convert.ToBoolean(toolStripButtonShowEditorVisible);
				toolStripContextMenuItemShowEditor.Checked=this.toolStripButtonShowEditor.Visible;
			}

			string toolStripButtonShowMaxEditorVisible=config.GetValue("toolStripButtonShowMaxEditorVisible");
			if ( toolStripButtonShowMaxEditorVisible!=null )
			{
				toolStripButtonShowMaxEditor.Visible=Convert.ToBoolean(toolStripButtonShowMaxEditorVisible);
				toolStripContextMenuItemShowMaxEditor.Checked=this.toolStripButtonShowMaxEditor.Visible;
			}

			string toolStripButtonShowStickyVisible=config.GetValue("toolStripButtonShowStickyVisible");
			// Sticky and print button visibility are restored only when Application.ProductName
			// equals Constant.MEMON; under any other product name the designer setting stands.
			if ( toolStripButtonShowStickyVisible!=null && Application.ProductName==Constant.MEMON )
			{
				toolStripButtonShowSticky.Visible=Convert.ToBoolean(toolStripButtonShowStickyVisible);
				toolStripContextMenuItemShowSticky.Checked=this.toolStripButtonShowSticky.Visible;
			}

			string toolStripButtonZoomOutVisible=config.GetValue("toolStripButtonZoomOutVisible");
			if ( toolStripButtonZoomOutVisible!=null )
			{
				toolStripButtonZoomOut.Visible=Convert.ToBoolean(toolStripButtonZoomOutVisible);
				toolStripContextMenuItemZoomOut.Checked=this.toolStripButtonZoomOut.Visible;
			}

			string toolStripComboBoxZoomSetupVisible=config.GetValue("toolStripComboBoxZoomSetupVisible");
			if ( toolStripComboBoxZoomSetupVisible!=null )
			{
				toolStripComboBoxZoomSetup.Visible=Convert.ToBoolean(toolStripComboBoxZoomSetupVisible);
				toolStripContextMenuItemZoomSetup.Checked=this.toolStripComboBoxZoomSetup.Visible;
			}

			string toolStripButtonZoomInVisible=config.GetValue("toolStripButtonZoomInVisible");
			if ( toolStripButtonZoomInVisible!=null )
			{
				toolStripButtonZoomIn.Visible=Convert.ToBoolean(toolStripButtonZoomInVisible);
				toolStripContextMenuItemZoomIn.Checked=this.toolStripButtonZoomIn.Visible;
			}

			string toolStripButtonPrintVisible=config.GetValue("toolStripButtonPrintVisible");
			if ( toolStripButtonPrintVisible!=null && Application.ProductName==Constant.MEMON )
			{
				toolStripButtonPrint.Visible=Convert.ToBoolean(toolStripButtonPrintVisible);
				toolStripContextMenuItemPrint.Checked=this.toolStripButtonPrint.Visible;
			}

			string toolStripButtonHelpVisible=config.GetValue("toolStripButtonHelpVisible");
			if ( toolStripButtonHelpVisible!=null )
			{
				toolStripButtonHelp.Visible=Convert.ToBoolean(toolStripButtonHelpVisible);
				toolStripContextMenuItemHelp.Checked=this.toolStripButtonHelp.Visible;
			}

			string toolStripButtonUpdateVisible=config.GetValue("toolStripButtonUpdateVisible");
			if ( toolStripButtonUpdateVisible!=null )
			{
				toolStripButtonUpdate.Visible=Convert.ToBoolean(toolStripButtonUpdateVisible);
				toolStripContextMenuItemUpdate.Checked=this.toolStripButtonUpdate.Visible;
			}

			string toolStripButtonAboutVisible=config.GetValue("toolStripButtonAboutVisible");
			if ( toolStripButtonAboutVisible!=null )
			{
				toolStripButtonAbout.Visible=Convert.ToBoolean(toolStripButtonAboutVisible);
				toolStripContextMenuItemAbout.Checked=this.toolStripButtonAbout.Visible;
			}

			// Runs last, once every button's Visible flag has been settled by the steps above.
			UpdateToolStripSeparatior();
		}

		/// <summary>
		/// Works depth-first. It gives the item and each of its drop-down entries
		/// menuStrip.BackColor, including entries such as separators that are not
		/// ToolStripMenuItem, and recurses only into entries that are ToolStripMenuItem.
		/// </summary>
		private void changeMenuItemBackColor(ToolStripMenuItem item)
		{
			item.BackColor = menuStrip.BackColor;
			for	( int i=0;i<item.DropDownItems.Count;i++ )
			{
				item.DropDownItems[i].BackColor = menuStrip.BackColor;
				if	( item.DropDownItems[i] is ToolStripMenuItem )
				{
					changeMenuItemBackColor((ToolStripMenuItem)item.DropDownItems[i]);
				}
			}
		}

		/// <summary>
		/// Same walk as changeMenuItemBackColor, but it copies menuStrip.ForeColor.
		/// </summary>
		private void changeMenuItemForeColor(ToolStripMenuItem item)
		{
			item.ForeColor = menuStrip.ForeColor;
			for	( int i=0;i<item.DropDownItems.Count;i++ )
			{

				item.DropDownItems[i].ForeColor = menuStrip.ForeColor;
				if	( item.DropDownItems[i] is ToolStripMenuItem )
				{
					changeMenuItemForeColor((ToolStripMenuItem)item.DropDownItems[i]);
				}
			}
		}

		// ステータスの保存
		private void SaveStatus()
		{
			// Formの大きさと座標を取得

			if	( formLocation.IsEmpty )
			{
				// When formLocation is empty, the live Location is saved only for a Normal window,
				// so a maximized or minimized position is never stored. Point.IsEmpty is also true
				// for (0,0), so a held location of exactly 0,0 falls into this branch.
				if	( this.WindowState == FormWindowState.Normal )
				{
					config.Append("formX",Convert.ToString(this.Location.X));
					config.Append("formY",Convert.ToString(this.Location.Y));
				}
			}
			else
			{
				config.Append("formX",Convert.ToString(formLocation.X));
				config.Append("formY",Convert.ToString(formLocation.Y));
			}
			
			// フォームのサイズを保持していたらそれを、していなかったらフォームのサイズを格納する
			if	( formSize.IsEmpty )
			{
				// Same rule as the location: with formSize empty (Size.IsEmpty is true for 0x0),
				// the live size is stored only for a Normal window.
				if ( this.WindowState == FormWindowState.Normal )
				{
					config.Append("formWidth",Convert.ToString(this.Width));
					config.Append("formHeight",Convert.ToString(this.Height));
				}
			}
			else
			{
				config.Append("formWidth",Convert.ToString(formSize.Width));
				config.Append("formHeight",Convert.ToString(formSize.Height));
			}
			
			// Convert.ToString on the enum yields its name, which SetUpStatus compares against
			// FormWindowState.Maximized.ToString().
			config.Append("formWindowState", Convert.ToString(formWindowState));


			// リストビューの大きさを保存
			config.Append("panelListViewWidth",Convert.ToString(this.panelListView.Size.Width));
			config.Append("panelListViewHeight",Convert.ToString(this.panelListView.Size.Height));

			// ツリービューの大きさを保存
			config.Append("panelTreeViewWidth",Convert.ToString(this.panelTreeView.Size.Width));
			config.Append("panelTreeViewHeight",Convert.ToString(this.panelTreeView.Size.Height));

			// メモ編集画面の大きさを保存
			config.Append("panelRichTextWidth",Convert.ToString(this.panelRichText.Size.Width));
			config.Append("panelRichTextHeight",Convert.ToString(this.panelRichText.Size.Height));

			// メモガメのズーム率を保存
			config.Append("zoom",Convert.ToString(this.richTextBox.ZoomFactor));

			// Treeの表示状態を保存
			config.Append("menuItemShowTreeChecked",Convert.ToString(this.toolStripMenuItemShowTree.Checked));

			// Listの表示状態を保存
			config.Append("menuItemShowListChecked",Convert.ToString(this.toolStripMenuItemShowList.Checked));

			// Editorの表示状態を保存
			config.Append("menuItemShowEditorChecked",Convert.ToString(this.toolStripMenuItemShowEditor.Checked));

			// Editorの表示状態を保存
			config.Append("menuItemMaxEditorChecked",Convert.ToString(this.toolStripMenuItemShowMaxEditor.Checked));

			// StickyWindowの表示状態を保存
			config.Append("menuItemShowStickyChecked",Convert.ToString(this.toolStripMenuItemShowSticky.Checked));

			// Listの列幅を保存
			for ( int i=0;i<listView.Columns.Count;i++ )
			{
				// Key names match the restore loop in SetUpStatus exactly; changing one without
				// the other breaks width restore.
				config.Append("listViewColumn"+i+"Width",Convert.ToString(this.listView.Columns[i].Width));
			}

			// searchGroupFormを表示したことがあるならば 今の情報を保存しておく

			if	( searchGroupForm != null )
			{
				// History entries are keyed from 1 upward (the constant with 1, 2, ...), and each
				// combo item is cast to string. This whole block runs only if the search form was
				// ever created.
				for ( int i=0; i<searchGroupForm.comboBoxSearchString.Items.Count; i++ )
				{
					config.Append(Constant.SEARCHGROUP_COMBOBOXSEARCHSTRING + (i+1),(string)(searchGroupForm.comboBoxSearchString.Items[i]));
				}
				config.Append(Constant.SEARCHGROUP_RADIOBUTTONMAINTEXTANDNAMEANDTAGCHECKED,Convert.ToString(searchGroupForm.radioButtonMainTextAndNameAndTag.Checked));
				config.Append(Constant.SEARCHGROUP_RADIOBUTTONONLYMAINTEXTCHECKED,Convert.ToString(searchGroupForm.radioButtonOnlyMainText.Checked));
				config.Append(Constant.SEARCHGROUP_RADIOBUTTONONLYNAMECHECKED,Convert.ToString(searchGroupForm.radioButtonOnlyName.Checked));
				config.Append(Constant.SEARCHGROUP_RADIOBUTTONONLYTAGCHECKED,Convert.ToString(searchGroupForm.radioButtonOnlyTag.Checked));
				config.Append(Constant.SEARCHGROUP_CHECKBOXSEARCHSUBGROUPCHECKED,Convert.ToString(searchGroupForm.checkBoxSearchSubGroup.Checked));
				config.Append(Constant.SEARCHGROUP_RADIOBUTTONCOMPLETEMATCHCHECKED,Convert.ToString(searchGroupForm.radioButtonCompleteMatch.Checked));
				config.Append(Constant.SEARCHGROUP_RADIOBUTTONINCLUDEALLCHCHECKED,Convert.ToString(searchGroupForm.radioButtonIncludeAll.Checked));
				config.Append(Constant.SEARCHGROUP_RADIOBUTTONINCLUDEORCHCHECKED,Convert.ToString(searchGroupForm.radioButtonIncludeOR.Checked));
				config.Append(Constant.SEARCHGROUP_CHECKBOXDISTINGUISHBIGANDSMALLSTRINGCHECKED,Convert.ToString(searchGroupForm.checkBoxDistinguishBigAndSmallString.Checked) );
				config.Append(Constant.SEARCHGROUP_CHECKBOXSEARCHPERWORDCHECKED,Convert.ToString(searchGroupForm.checkBoxSearchPerWord.Checked ) );
				config.Append(Constant.SEARCHGROUP_CHECKBOXUSERREGULAREXPRESSIONCHECKED, Convert.ToString(searchGroupForm.checkBoxUseRegularExpression.Checked) );
				config.Append(Constant.SEARCHGROUP_CHECKBOXDATECHECKED, Convert.ToString(searchGroupForm.checkBoxDate.Checked ) );
				config.Append(Constant.SEARCHGROUP_COMBOBOXDATETYPE, searchGroupForm.comboBoxDateType.Text);
				config.Append(Constant.SEARCHGROUP_COMBOBOXDATECONDITION, searchGroupForm.comboBoxDateCondition.Text);
				config.Append(Constant.SEARCHGROUP_DATETIMEPICKERFROMDATE, searchGroupForm.dateTimePickerFromDate.Text);
				config.Append(Constant.SEARCHGROUP_DATETIMEPICKERTODATE, searchGroupForm.dateTimePickerToDate.Text);
				config.Append(Constant.SEARCHGROUP_CHECKBOXIMPORTANCECHECKED, Convert.ToString(searchGroupForm.checkBoxImportance.Checked));
				config.Append(Constant.SEARCHGROUP_COMBOBOXIMPORTANCEVALUE, searchGroupForm.comboBoxImportanceValue.Text);
				config.Append(Constant.SEARCHGROUP_COMBOBOXIMPORTANCECONDITION, searchGroupForm.comboBoxImportanceCondition.Text);
			}

			// Save is called once, after every Append.
			config.Save();
		}




		// 画面の拡大・縮小
		// ---------------------------------------------------------------

		/// <summary>
		/// ズ−ム率を「メモ編集画面」に反映させる
		/// </summary>
		private void toolStripComboBoxZoomSetup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Uses the combo's Text after the selection change, so it goes through the same parse
			// and validation as a typed value.
			SetUpRichTextBoxZoomFactor(toolStripComboBoxZoomSetup.Text);
		}

		/// <summary>
		/// ズ−ム率を「メモ編集画面」に反映させる
		/// </summary>
		private void toolStripComboBoxZoomSetup_KeyDown(object sender, KeyEventArgs e)
		{
			// A typed zoom value is applied only on Enter, not on each keystroke.
			if	( e.KeyCode == Keys.Enter )
			{
				SetUpRichTextBoxZoomFactor(toolStripComboBoxZoomSetup.Text);
			}
		}

		/// <summary>
		/// ズーム率を「メモ編集画面」に反映させる
		/// </summary>
		public bool SetUpRichTextBoxZoomFactor(string zoomString)
		{
			try 
			{
				// Every "%" is removed before parsing, so "150%" gives 150. int.Parse accepts
				// surrounding spaces but rejects decimals such as "12.5" or an empty string. All
				// such failures, and the range check below, end in the catch block.
				int zoom = int.Parse(zoomString.Replace("%",""));
				if	( (zoom < 10) || (zoom >500) )
				{
					// Values outside 10 to 500 are thrown out on purpose to reuse the catch path's
					// message and text reset. This matches the 0.1 to 5 range used by Zoom and
					// SetZoom.
					throw new Exception();
				}
				// Example: 150 / 100.0 gives a ZoomFactor of 1.5.
				this.richTextBox.ZoomFactor =(float)(zoom/100.0);
				
				// Rewrites the text in normal form; for example, " 150" is shown as "150%".
				toolStripComboBoxZoomSetup.Text=zoom.ToString()+"%";
				return true;
			}
			catch (Exception)
			{
				MessageBoxEx.Show(this,Constant.MESSAGE_INVALID_ZOOM_DATA,Constant.CAPTION_ERROR_INPUT_DATA,MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Puts the combo text back to the factor actually in effect. The method returns
				// false so callers can tell that nothing changed.
				toolStripComboBoxZoomSetup.Text=this.GetCurrentZoom();
				return false;
			}
		}

		public string GetCurrentZoom()
		{
			// ZoomFactor is rounded to two decimals and scaled to a percentage: 1.25 gives "125%".
			return ((float)RoundOff(richTextBox.ZoomFactor,2)*100f).ToString()+"%";
		}
	

		/// <summary>
		/// メモ編集画面の表示を拡大する
		/// </summary>
		private void ZoomIn()
		{
			// Each step adds 0.1 to the factor: 1.0 becomes 1.1 (110%). At 5.0 the result, 5.1, is
			// rejected by Zoom, so nothing happens.
			Zoom(0.1f);
		}

		/// <summary>
		/// メモ編集画面の表示を縮小する
		/// </summary>
		private void ZoomOut()
		{
			// Stops at the lower bound: at 0.1 no further step is attempted. Zoom's own range
			// check also rejects any result below 0.1.
			if ( this.richTextBox.ZoomFactor>0.1f )
			{
				Zoom(-0.1f);
			}
		}

		/// <summary>
		/// RichTextBox のズーム率を整える
		/// </summary>
		public void richTextBox_MouseWheel(object sender, MouseEventArgs e)
		{
			// Zoom(0) does not change the factor; it only snaps the current value to one decimal
			// and refreshes the combo text. This matters after a wheel event, since Ctrl+wheel
			// lets the RichTextBox change ZoomFactor itself. Example: 1.23 becomes 1.2 (120%).
			Zoom(0);
		}

		/// <summary>
		/// RichTextBox の表示をズームする
		/// </summary>
		/// <param name="val">ズームの量</param>
		private void Zoom(float val)
		{
			// Rounds to one decimal, unlike SetZoom's two, so a factor set from the combo as 1.25
			// moves to a tenth on the next step. Results outside 0.1 to 5 are dropped silently,
			// leaving the factor and text unchanged.
			float roundValue = (float)RoundOff(richTextBox.ZoomFactor+val,1);
			if	( roundValue >=0.1 && roundValue <=5)
			{
				richTextBox.ZoomFactor = roundValue ;
				toolStripComboBoxZoomSetup.Text = (roundValue*100f).ToString()+"%";
			}
		}

		/// <summary>
		/// RichTextBox の表示をズームする
		/// </summary>
		/// <param name="val">ズームの量</param>
		private void SetZoom(float val)
		{
			// Rounds to two decimals and applies the value: 1.234 becomes 1.23 and the combo shows
			// "123%". Out-of-range values are ignored without a message.
			float roundValue = (float)RoundOff(val,2);
			if	( roundValue >=0.1 && roundValue <=5 )
			{
				richTextBox.ZoomFactor = roundValue ;
				toolStripComboBoxZoomSetup.Text = (roundValue*100f).ToString()+"%";
			}
		}

		// 四捨五入
		/// <summary>
		/// double 型のまるめ
		/// </summary>
		/// <param name="roundValue">まるめる数値</param>
		/// <param name="digits">小数点以下の桁数</param>
		private double RoundOff(double roundValue, int digits)
		{
			// Rounds half upward by adding 0.5 before flooring. RoundOff(1.25, 1) gives floor(12.5
			// + 0.5) / 10 = 1.3, and RoundOff(-1.25, 1) gives -1.2, because halves always move
			// toward positive infinity.
			double safety = Math.Pow(10.0,digits);
			return (Math.Floor(roundValue*safety+0.5)/safety);
		}

		/// <summary>
		/// ズーム値設定画面を表示する
		/// </summary>
		private void ShowZoomSetUpForm()
		{
			// The dialog gets this form and the current combo text, and opens modally with this
			// form as its owner.
			ZoomSetUpForm form = new ZoomSetUpForm(this);
			form.SetZoom(this.toolStripComboBoxZoomSetup.Text);
			form.ShowDialog(this);
		}






		// ツールバーと同じメニューの制御
		// -------------------------------------------------------------

		// ツリーを表示
		private void ShowTreeView()
		{
			// Toggles the tree pane. Hiding it also hides splitterVertical, which only makes sense
			// while the tree is shown.
			if	( this.toolStripMenuItemShowTree.Checked )
			{
				this.toolStripMenuItemShowTree.Checked = false;
				this.toolStripButtonShowTree.Checked = false;
				this.panelTreeView.Hide();
				this.splitterVertical.Hide();
				return;
			}
			else
			{
				this.toolStripMenuItemShowTree.Checked = true;
				this.toolStripButtonShowTree.Checked = true;

				// Showing the tree ends max-editor mode. Only the flags are cleared here; the list
				// stays as it was.
				if	( toolStripMenuItemShowMaxEditor.Checked )
				{
					toolStripMenuItemShowMaxEditor.Checked = false;
					toolStripButtonShowMaxEditor.Checked = false;
				}

				this.panelTreeView.Show();
				this.splitterVertical.Show();
			}
		}


		// リストを表示
		private void ShowListView()
		{
			// Toggles the list pane. Hiding it also hides splitterHorizontal and
			// panelBackSplitter.
			if	( this.toolStripMenuItemShowList.Checked )
			{
				this.toolStripMenuItemShowList.Checked = false;
				this.toolStripButtonShowList.Checked = false;
				this.panelListView.Hide();
				this.splitterHorizontal.Hide();
				this.panelBackSplitter.Hide();
				return;
			}
			else
			{
				this.toolStripMenuItemShowList.Checked = true;
				this.toolStripButtonShowList.Checked = true;

				// Showing the list ends max-editor mode in the flags, as ShowTreeView does.
				if	( toolStripMenuItemShowMaxEditor.Checked )
				{
					toolStripMenuItemShowMaxEditor.Checked = false;
					toolStripButtonShowMaxEditor.Checked = false;
				}
				this.panelListView.Show();
				// The horizontal splitter and back panel come back only if the editor is also
				// shown, since they sit between the list and the editor.
				if	( this.toolStripMenuItemShowEditor.Checked )
				{
					this.splitterHorizontal.Show();
					panelBackSplitter.Show();
				}
			}
		}

		/// <summary>
		/// メモ編集画面を表示する
		/// </summary>
		private void ShowEditor()
		{
			// Toggles the editor. Hiding it also leaves max-editor mode, hides both splitter
			// pieces and docks the list to Fill so the list takes the freed space.
			if	( this.toolStripMenuItemShowEditor.Checked )
			{
				this.toolStripMenuItemShowEditor.Checked = false;
				this.toolStripButtonShowEditor.Checked = false;

				if	( toolStripMenuItemShowMaxEditor.Checked )	// 全画面で表示されていたら
				{
					toolStripMenuItemShowMaxEditor.Checked = false;
					toolStripButtonShowMaxEditor.Checked = false;
				}

				this.panelRichText.Hide();
				this.splitterHorizontal.Hide();
				this.panelBackSplitter.Hide();

				this.panelListView.Dock = DockStyle.Fill;
				return;
			}
			else
			{
				this.toolStripMenuItemShowEditor.Checked = true;
				this.toolStripButtonShowEditor.Checked = true;

				// ShowPanelRichText docks the list back to Top and reloads the selected memo.
				ShowPanelRichText();
			}
		}

		/// <summary>
		/// メモ編集画面を表示する
		/// </summary>
		private void ShowMaxEditor()
		{
			// Toggles max-editor mode. Leaving it marks the list and tree as shown and re-docks
			// the list to Top. The editor flags are left untouched, so the editor stays shown.
			if	( this.toolStripMenuItemShowMaxEditor.Checked )
			{
				this.toolStripMenuItemShowMaxEditor.Checked = false;
				this.toolStripButtonShowMaxEditor.Checked = false;

				this.toolStripMenuItemShowList.Checked = true;
				this.toolStripButtonShowList.Checked = true;

				this.toolStripMenuItemShowTree.Checked = true;
				this.toolStripButtonShowTree.Checked = true;

				panelListView.Dock = DockStyle.Top;
				panelListView.Show();
				splitterHorizontal.Show();
				panelTreeView.Show();
				splitterVertical.Show();
				panelBackSplitter.Show();
			}
			else
			{
				this.toolStripMenuItemShowMaxEditor.Checked = true;
				this.toolStripButtonShowMaxEditor.Checked = true;

				this.toolStripMenuItemShowEditor.Checked = true;
				this.toolStripButtonShowEditor.Checked = true;

				// The list flag is cleared before ShowPanelRichText runs, so that method skips its
				// list-resizing branch; the panes are then hidden below.
				this.toolStripMenuItemShowList.Checked = false;
				this.toolStripButtonShowList.Checked = false;

				this.toolStripMenuItemShowTree.Checked = false;
				this.toolStripButtonShowTree.Checked = false;
				
				ShowPanelRichText();
				panelListView.Hide();
				splitterHorizontal.Hide();
				panelTreeView.Hide();
				splitterVertical.Hide();
				panelBackSplitter.Hide();
			}
		}


		/// <summary>
		/// PanelRichText を表示する
		/// </summary>
		private void ShowPanelRichText()
		{
			// With the list shown, the list is docked Top and shrunk by the editor's height so
			// both fit. Example: list 600 and editor 250 gives a list of 350. If the result would
			// be 0 or less, the list keeps its height.
			if	( this.toolStripMenuItemShowList.Checked )
			{
				this.panelListView.Dock = DockStyle.Top;
				int tempPanelListViewHeight = panelListView.Size.Height-panelRichText.Size.Height;
				if	( tempPanelListViewHeight > 0  )
				{
					panelListView.Size = new Size(panelListView.Size.Width,tempPanelListViewHeight) ;
				}
				splitterHorizontal.Show();
				panelBackSplitter.Show();
			}
			this.panelRichText.Show();

			// When a memo is selected, SaveMemo runs before OpenMemo loads it into the editor.
			// With no selection the panel is hidden again even though the editor menu item stays
			// Checked.
			if ( listView.SelectedItems.Count != 0 )
			{
				SaveMemo();
				OpenMemo();
			}
			else
			{
				panelRichText.Visible = false;
			}
        }




		// リストビューを操作

		// listViewのキーが押された時のイベント
		private void listView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key in the list deletes memos through DeleteMemo.
			if (e.KeyCode == Keys.Delete)
				DeleteMemo();
		}

		// mTreeViewのキーが押された時のイベント
		private void treeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key in the tree deletes groups through DeleteGroup.
			if (e.KeyCode == Keys.Delete)
				DeleteGroup();
		}
	}
}
