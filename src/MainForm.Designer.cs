namespace Memon
{
	partial class MainForm
	{
		/// <summary>
		/// Designer support method - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.treeView = new System.Windows.Forms.TreeView();
			this.contextMenuStripTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripContextMenuItemTreeCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreePaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemTreeSearchGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemCreateNewMemoTreeView = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemCreateNewGroupTreeView = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemTreeIcon = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeIconStandard = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeIconCustom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemTreeImport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeImportText = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTreeExportText = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListGroup = new System.Windows.Forms.ImageList(this.components);
			this.panelTreeView = new System.Windows.Forms.Panel();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.panelMain = new System.Windows.Forms.Panel();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCreated = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUpdated = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderImportance = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTag = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripContextMenuItemListCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemListSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemCreateNewMemoListView = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemListIcon = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListIconStandard = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListIconCustom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListImportance = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListImportance3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListImportance2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListImportance1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListImportance0 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListTag = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemListImport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListImportText = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemListExportText = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListMemo = new System.Windows.Forms.ImageList(this.components);
			this.splitterVertical = new System.Windows.Forms.Splitter();
			this.richTextBox = new Memon.RichTextEx();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCreateNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCreateNewMemoFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCreateNewMemo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCreateNewSticky = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCreateNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRecentlyMemoFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDummy1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDummy2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDummy3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDummy4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDummy5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemIcon = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemIconStandard = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemIconCustom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportance = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportance3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportance2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportance1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportance0 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemTag = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportText = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemExportText = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUnformattedTextPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSearchGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemGoogleSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuView = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMove = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBack = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBackDummy10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForward = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemForwardDummy10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorMove = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemZoomIn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemZoomOut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemZoomSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShowTree = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowMaxEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShowSticky = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShowToolBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuTool = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripLabelDummy = new System.Windows.Forms.ToolStripLabel();
			this.toolStripButtonCreateNewMemoFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCreateNewMemo = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCreateNewSticky = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCreateNewGroup = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorA = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButtonBack = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSplitButtonForward = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSeparatorB = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorC = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonCut = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorD = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSearchGroup = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSetup = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonShowTree = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonShowList = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonShowEditor = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonShowMaxEditor = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonShowSticky = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorE = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripComboBoxZoomSetup = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorF = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorG = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStripToolStripButton = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripContextMenuItemCreateNewMemoFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemCreateNewMemo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemCreateNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemBack = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemForward = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemSearchGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemShowTree = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemShowList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemShowEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemShowMaxEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemShowSticky = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemZoomOut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemZoomSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemZoomIn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStripTaskbar = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripContextMenuItemTaskbarShow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTaskbarShowSticky = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemTaskbarHideSticky = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemTaskbarExit = new System.Windows.Forms.ToolStripMenuItem();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panelRight = new System.Windows.Forms.Panel();
			this.splitterHorizontal = new System.Windows.Forms.Splitter();
			this.panelRichText = new System.Windows.Forms.Panel();
			this.contextMenuStripEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripContextMenuItemEditUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemEditRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemEditCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemEditUnformattedTextPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemEditDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripContextMenuItemEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContextMenuItemEditGoogleSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.panelRichTextLeft = new System.Windows.Forms.Panel();
			this.panelRichTextHeader = new System.Windows.Forms.Panel();
			this.toolStripEdit = new System.Windows.Forms.ToolStrip();
			this.toolStripEditLabelDummy = new System.Windows.Forms.ToolStripLabel();
			this.toolStripEditComboBoxFontName = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripEditComboBoxFontSize = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripEditButtonBold = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonItalic = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonUnderline = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonStrikeout = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonFontColor = new Memon.ToolStripButtonEx();
			this.toolStripEditButtonMarker = new Memon.ToolStripButtonEx();
			this.toolStripEditButtonLink = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonAlignmentLeft = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonAlignmentCenter = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonAlignmentRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonBullet = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonIndentDecrease = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonIndentIncrease = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonInsertImage = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonInsertDate = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonWordWrap = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonBackColor = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditButtonSticky = new System.Windows.Forms.ToolStripButton();
			this.panelBackSplitter = new System.Windows.Forms.Panel();
			this.panelListView = new System.Windows.Forms.Panel();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.imageListCustomIcon = new System.Windows.Forms.ImageList(this.components);
			this.autoSaveTimer = new System.Windows.Forms.Timer(this.components);
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.openImageFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.openIconFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.contextMenuStripTree.SuspendLayout();
			this.panelTreeView.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.contextMenuStripToolStripButton.SuspendLayout();
			this.contextMenuStripTaskbar.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelRichText.SuspendLayout();
			this.contextMenuStripEdit.SuspendLayout();
			this.toolStripEdit.SuspendLayout();
			this.panelListView.SuspendLayout();
			this.contextMenuStripList.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.AllowDrop = true;
			this.treeView.BackColor = System.Drawing.Color.White;
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView.ContextMenuStrip = this.contextMenuStripTree;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.FullRowSelect = true;
			this.treeView.HideSelection = false;
			this.treeView.HotTracking = true;
			this.treeView.ImageIndex = 0;
			this.treeView.ImageList = this.imageListGroup;
			this.treeView.ImeMode = System.Windows.Forms.ImeMode.On;
			this.treeView.Indent = 19;
			this.treeView.ItemHeight = 18;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.PathSeparator = "/";
			this.treeView.SelectedImageIndex = 1;
			this.treeView.Size = new System.Drawing.Size(152, 493);
			this.treeView.TabIndex = 0;
			this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
			this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
			this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
			this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
			this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
			this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
			this.treeView.DragLeave += new System.EventHandler(this.treeView_DragLeave);
			this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
			this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
			this.treeView.Leave += new System.EventHandler(this.treeView_Leave);
			this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
			// 
			// contextMenuStripTree
			// 
			this.contextMenuStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemTreeCut,
            this.toolStripContextMenuItemTreeCopy,
            this.toolStripContextMenuItemTreePaste,
            this.toolStripContextMenuItemTreeDelete,
            this.toolStripContextMenuSeparator3,
            this.toolStripContextMenuItemTreeSearchGroup,
            this.toolStripContextMenuSeparator4,
            this.toolStripContextMenuItemCreateNewMemoTreeView,
            this.toolStripContextMenuItemCreateNewGroupTreeView,
            this.toolStripSeparator7,
            this.toolStripContextMenuItemTreeIcon,
            this.toolStripContextMenuItemTreeRename,
            this.toolStripMenuItem3,
            this.toolStripContextMenuItemTreeImport,
            this.toolStripContextMenuItemTreeExport});
			this.contextMenuStripTree.Name = "contextMenuStrip";
			this.contextMenuStripTree.Size = new System.Drawing.Size(174, 270);
			// 
			// toolStripContextMenuItemTreeCut
			// 
			this.toolStripContextMenuItemTreeCut.Enabled = false;
			this.toolStripContextMenuItemTreeCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemTreeCut.Image")));
			this.toolStripContextMenuItemTreeCut.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemTreeCut.Name = "toolStripContextMenuItemTreeCut";
			this.toolStripContextMenuItemTreeCut.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeCut.Text = "切り取り(&X)";
			this.toolStripContextMenuItemTreeCut.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTreeCopy
			// 
			this.toolStripContextMenuItemTreeCopy.Enabled = false;
			this.toolStripContextMenuItemTreeCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemTreeCopy.Image")));
			this.toolStripContextMenuItemTreeCopy.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemTreeCopy.Name = "toolStripContextMenuItemTreeCopy";
			this.toolStripContextMenuItemTreeCopy.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeCopy.Text = "コピー(&C)";
			this.toolStripContextMenuItemTreeCopy.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTreePaste
			// 
			this.toolStripContextMenuItemTreePaste.Enabled = false;
			this.toolStripContextMenuItemTreePaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemTreePaste.Image")));
			this.toolStripContextMenuItemTreePaste.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemTreePaste.Name = "toolStripContextMenuItemTreePaste";
			this.toolStripContextMenuItemTreePaste.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreePaste.Text = "貼り付け(&V)";
			this.toolStripContextMenuItemTreePaste.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTreeDelete
			// 
			this.toolStripContextMenuItemTreeDelete.Enabled = false;
			this.toolStripContextMenuItemTreeDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemTreeDelete.Image")));
			this.toolStripContextMenuItemTreeDelete.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemTreeDelete.Name = "toolStripContextMenuItemTreeDelete";
			this.toolStripContextMenuItemTreeDelete.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeDelete.Text = "削除(&D)";
			this.toolStripContextMenuItemTreeDelete.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuSeparator3
			// 
			this.toolStripContextMenuSeparator3.Name = "toolStripContextMenuSeparator3";
			this.toolStripContextMenuSeparator3.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripContextMenuItemTreeSearchGroup
			// 
			this.toolStripContextMenuItemTreeSearchGroup.Enabled = false;
			this.toolStripContextMenuItemTreeSearchGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemTreeSearchGroup.Image")));
			this.toolStripContextMenuItemTreeSearchGroup.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemTreeSearchGroup.Name = "toolStripContextMenuItemTreeSearchGroup";
			this.toolStripContextMenuItemTreeSearchGroup.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeSearchGroup.Text = "グループ内検索(&S)";
			this.toolStripContextMenuItemTreeSearchGroup.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuSeparator4
			// 
			this.toolStripContextMenuSeparator4.Name = "toolStripContextMenuSeparator4";
			this.toolStripContextMenuSeparator4.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripContextMenuItemCreateNewMemoTreeView
			// 
			this.toolStripContextMenuItemCreateNewMemoTreeView.Enabled = false;
			this.toolStripContextMenuItemCreateNewMemoTreeView.Name = "toolStripContextMenuItemCreateNewMemoTreeView";
			this.toolStripContextMenuItemCreateNewMemoTreeView.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemCreateNewMemoTreeView.Text = "新規メモ作成(&M)";
			this.toolStripContextMenuItemCreateNewMemoTreeView.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemCreateNewGroupTreeView
			// 
			this.toolStripContextMenuItemCreateNewGroupTreeView.Enabled = false;
			this.toolStripContextMenuItemCreateNewGroupTreeView.Name = "toolStripContextMenuItemCreateNewGroupTreeView";
			this.toolStripContextMenuItemCreateNewGroupTreeView.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemCreateNewGroupTreeView.Text = "新規グループ作成(&G)";
			this.toolStripContextMenuItemCreateNewGroupTreeView.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripContextMenuItemTreeIcon
			// 
			this.toolStripContextMenuItemTreeIcon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemTreeIconStandard,
            this.toolStripContextMenuItemTreeIconCustom});
			this.toolStripContextMenuItemTreeIcon.Enabled = false;
			this.toolStripContextMenuItemTreeIcon.Name = "toolStripContextMenuItemTreeIcon";
			this.toolStripContextMenuItemTreeIcon.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeIcon.Text = "アイコンの変更(&I)";
			// 
			// toolStripContextMenuItemTreeIconStandard
			// 
			this.toolStripContextMenuItemTreeIconStandard.Enabled = false;
			this.toolStripContextMenuItemTreeIconStandard.Name = "toolStripContextMenuItemTreeIconStandard";
			this.toolStripContextMenuItemTreeIconStandard.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemTreeIconStandard.Text = "標準アイコン(&S)";
			this.toolStripContextMenuItemTreeIconStandard.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTreeIconCustom
			// 
			this.toolStripContextMenuItemTreeIconCustom.Enabled = false;
			this.toolStripContextMenuItemTreeIconCustom.Name = "toolStripContextMenuItemTreeIconCustom";
			this.toolStripContextMenuItemTreeIconCustom.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemTreeIconCustom.Text = "カスタムアイコン(&C)";
			this.toolStripContextMenuItemTreeIconCustom.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTreeRename
			// 
			this.toolStripContextMenuItemTreeRename.Enabled = false;
			this.toolStripContextMenuItemTreeRename.Name = "toolStripContextMenuItemTreeRename";
			this.toolStripContextMenuItemTreeRename.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeRename.Text = "名前の変更(&M)";
			this.toolStripContextMenuItemTreeRename.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripContextMenuItemTreeImport
			// 
			this.toolStripContextMenuItemTreeImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemTreeImportText});
			this.toolStripContextMenuItemTreeImport.Enabled = false;
			this.toolStripContextMenuItemTreeImport.Name = "toolStripContextMenuItemTreeImport";
			this.toolStripContextMenuItemTreeImport.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeImport.Text = "インポート(&N)";
			// 
			// toolStripContextMenuItemTreeImportText
			// 
			this.toolStripContextMenuItemTreeImportText.Enabled = false;
			this.toolStripContextMenuItemTreeImportText.Name = "toolStripContextMenuItemTreeImportText";
			this.toolStripContextMenuItemTreeImportText.Size = new System.Drawing.Size(156, 22);
			this.toolStripContextMenuItemTreeImportText.Text = "テキストファイル(&T)";
			this.toolStripContextMenuItemTreeImportText.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTreeExport
			// 
			this.toolStripContextMenuItemTreeExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemTreeExportText});
			this.toolStripContextMenuItemTreeExport.Enabled = false;
			this.toolStripContextMenuItemTreeExport.Name = "toolStripContextMenuItemTreeExport";
			this.toolStripContextMenuItemTreeExport.Size = new System.Drawing.Size(173, 22);
			this.toolStripContextMenuItemTreeExport.Text = "エクスポート(&E)";
			// 
			// toolStripContextMenuItemTreeExportText
			// 
			this.toolStripContextMenuItemTreeExportText.Enabled = false;
			this.toolStripContextMenuItemTreeExportText.Name = "toolStripContextMenuItemTreeExportText";
			this.toolStripContextMenuItemTreeExportText.Size = new System.Drawing.Size(156, 22);
			this.toolStripContextMenuItemTreeExportText.Text = "テキストファイル(&T)";
			this.toolStripContextMenuItemTreeExportText.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// imageListGroup
			// 
			this.imageListGroup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroup.ImageStream")));
			this.imageListGroup.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListGroup.Images.SetKeyName(0, "newmemofile.ico");
			this.imageListGroup.Images.SetKeyName(1, "newmemofile.ico");
			this.imageListGroup.Images.SetKeyName(2, "newgroup.ico");
			this.imageListGroup.Images.SetKeyName(3, "newgroupclose.ico");
			this.imageListGroup.Images.SetKeyName(4, "newgroup_01.ico");
			this.imageListGroup.Images.SetKeyName(5, "newgroupclose_01.ico");
			this.imageListGroup.Images.SetKeyName(6, "newgroup_02.ico");
			this.imageListGroup.Images.SetKeyName(7, "newgroupclose_02.ico");
			this.imageListGroup.Images.SetKeyName(8, "newgroup_03.ico");
			this.imageListGroup.Images.SetKeyName(9, "newgroupclose_03.ico");
			this.imageListGroup.Images.SetKeyName(10, "newgroup_04.ico");
			this.imageListGroup.Images.SetKeyName(11, "newgroupclose_04.ico");
			this.imageListGroup.Images.SetKeyName(12, "newgroup_05.ico");
			this.imageListGroup.Images.SetKeyName(13, "newgroupclose_05.ico");
			this.imageListGroup.Images.SetKeyName(14, "newgroup_06.ico");
			this.imageListGroup.Images.SetKeyName(15, "newgroupclose_06.ico");
			this.imageListGroup.Images.SetKeyName(16, "newgroup_07.ico");
			this.imageListGroup.Images.SetKeyName(17, "newgroupclose_07.ico");
			// 
			// panelTreeView
			// 
			this.panelTreeView.Controls.Add(this.treeView);
			this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTreeView.Location = new System.Drawing.Point(0, 0);
			this.panelTreeView.Name = "panelTreeView";
			this.panelTreeView.Size = new System.Drawing.Size(152, 493);
			this.panelTreeView.TabIndex = 9;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 540);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(784, 22);
			this.statusBar.TabIndex = 14;
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.Transparent;
			this.panelMain.Controls.Add(this.panelRight);
			this.panelMain.Controls.Add(this.splitterVertical);
			this.panelMain.Controls.Add(this.panelTreeView);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 47);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(784, 493);
			this.panelMain.TabIndex = 13;
			// 
			// listView
			// 
			this.listView.AllowDrop = true;
			this.listView.BackColor = System.Drawing.Color.White;
			this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderCreated,
            this.columnHeaderUpdated,
            this.columnHeaderImportance,
            this.columnHeaderTag});
			this.listView.ContextMenuStrip = this.contextMenuStripList;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.ImeMode = System.Windows.Forms.ImeMode.On;
			this.listView.LargeImageList = this.imageListMemo;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(627, 110);
			this.listView.SmallImageList = this.imageListMemo;
			this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView.TabIndex = 16;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_AfterLabelEdit);
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
			this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			this.listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			this.listView.Enter += new System.EventHandler(this.listView_Enter);
			this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
			this.listView.Leave += new System.EventHandler(this.listView_Leave);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Tag = "name";
			this.columnHeaderName.Text = "名前";
			this.columnHeaderName.Width = 180;
			// 
			// columnHeaderCreated
			// 
			this.columnHeaderCreated.Tag = "created";
			this.columnHeaderCreated.Text = "作成日時";
			this.columnHeaderCreated.Width = 120;
			// 
			// columnHeaderUpdated
			// 
			this.columnHeaderUpdated.Tag = "updated";
			this.columnHeaderUpdated.Text = "更新日時";
			this.columnHeaderUpdated.Width = 120;
			// 
			// columnHeaderImportance
			// 
			this.columnHeaderImportance.Tag = "importance";
			this.columnHeaderImportance.Text = "重要度";
			this.columnHeaderImportance.Width = 80;
			// 
			// columnHeaderTag
			// 
			this.columnHeaderTag.Text = "タグ";
			this.columnHeaderTag.Width = 102;
			// 
			// contextMenuStripList
			// 
			this.contextMenuStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemListCut,
            this.toolStripContextMenuItemListCopy,
            this.toolStripContextMenuItemListPaste,
            this.toolStripContextMenuItemListDelete,
            this.toolStripSeparator17,
            this.toolStripContextMenuItemListSelectAll,
            this.toolStripSeparator18,
            this.toolStripContextMenuItemCreateNewMemoListView,
            this.toolStripSeparator8,
            this.toolStripContextMenuItemListIcon,
            this.toolStripContextMenuItemListImportance,
            this.toolStripContextMenuItemListTag,
            this.toolStripContextMenuItemListRename,
            this.toolStripMenuItem1,
            this.toolStripContextMenuItemListImport,
            this.toolStripContextMenuItemListExport});
			this.contextMenuStripList.Name = "contextMenuStrip";
			this.contextMenuStripList.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.contextMenuStripList.Size = new System.Drawing.Size(159, 292);
			// 
			// toolStripContextMenuItemListCut
			// 
			this.toolStripContextMenuItemListCut.Enabled = false;
			this.toolStripContextMenuItemListCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemListCut.Image")));
			this.toolStripContextMenuItemListCut.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemListCut.Name = "toolStripContextMenuItemListCut";
			this.toolStripContextMenuItemListCut.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListCut.Text = "切り取り(&X)";
			this.toolStripContextMenuItemListCut.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListCopy
			// 
			this.toolStripContextMenuItemListCopy.Enabled = false;
			this.toolStripContextMenuItemListCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemListCopy.Image")));
			this.toolStripContextMenuItemListCopy.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemListCopy.Name = "toolStripContextMenuItemListCopy";
			this.toolStripContextMenuItemListCopy.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListCopy.Text = "コピー(&C)";
			this.toolStripContextMenuItemListCopy.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListPaste
			// 
			this.toolStripContextMenuItemListPaste.Enabled = false;
			this.toolStripContextMenuItemListPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemListPaste.Image")));
			this.toolStripContextMenuItemListPaste.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemListPaste.Name = "toolStripContextMenuItemListPaste";
			this.toolStripContextMenuItemListPaste.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListPaste.Text = "貼り付け(&V)";
			this.toolStripContextMenuItemListPaste.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListDelete
			// 
			this.toolStripContextMenuItemListDelete.Enabled = false;
			this.toolStripContextMenuItemListDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemListDelete.Image")));
			this.toolStripContextMenuItemListDelete.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemListDelete.Name = "toolStripContextMenuItemListDelete";
			this.toolStripContextMenuItemListDelete.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListDelete.Text = "削除(&D)";
			this.toolStripContextMenuItemListDelete.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(155, 6);
			// 
			// toolStripContextMenuItemListSelectAll
			// 
			this.toolStripContextMenuItemListSelectAll.Enabled = false;
			this.toolStripContextMenuItemListSelectAll.Name = "toolStripContextMenuItemListSelectAll";
			this.toolStripContextMenuItemListSelectAll.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListSelectAll.Text = "すべて選択(&A)";
			this.toolStripContextMenuItemListSelectAll.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(155, 6);
			// 
			// toolStripContextMenuItemCreateNewMemoListView
			// 
			this.toolStripContextMenuItemCreateNewMemoListView.Enabled = false;
			this.toolStripContextMenuItemCreateNewMemoListView.Name = "toolStripContextMenuItemCreateNewMemoListView";
			this.toolStripContextMenuItemCreateNewMemoListView.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemCreateNewMemoListView.Text = "新規メモ作成(&M)";
			this.toolStripContextMenuItemCreateNewMemoListView.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(155, 6);
			// 
			// toolStripContextMenuItemListIcon
			// 
			this.toolStripContextMenuItemListIcon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemListIconStandard,
            this.toolStripContextMenuItemListIconCustom});
			this.toolStripContextMenuItemListIcon.Enabled = false;
			this.toolStripContextMenuItemListIcon.Name = "toolStripContextMenuItemListIcon";
			this.toolStripContextMenuItemListIcon.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListIcon.Text = "アイコンの変更(&I)";
			// 
			// toolStripContextMenuItemListIconStandard
			// 
			this.toolStripContextMenuItemListIconStandard.Enabled = false;
			this.toolStripContextMenuItemListIconStandard.Name = "toolStripContextMenuItemListIconStandard";
			this.toolStripContextMenuItemListIconStandard.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListIconStandard.Text = "標準アイコン(&S)";
			this.toolStripContextMenuItemListIconStandard.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListIconCustom
			// 
			this.toolStripContextMenuItemListIconCustom.Enabled = false;
			this.toolStripContextMenuItemListIconCustom.Name = "toolStripContextMenuItemListIconCustom";
			this.toolStripContextMenuItemListIconCustom.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListIconCustom.Text = "カスタムアイコン(&C)";
			this.toolStripContextMenuItemListIconCustom.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListImportance
			// 
			this.toolStripContextMenuItemListImportance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemListImportance3,
            this.toolStripContextMenuItemListImportance2,
            this.toolStripContextMenuItemListImportance1,
            this.toolStripContextMenuItemListImportance0});
			this.toolStripContextMenuItemListImportance.Enabled = false;
			this.toolStripContextMenuItemListImportance.Name = "toolStripContextMenuItemListImportance";
			this.toolStripContextMenuItemListImportance.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListImportance.Text = "重要度の変更(&J)";
			// 
			// toolStripContextMenuItemListImportance3
			// 
			this.toolStripContextMenuItemListImportance3.Enabled = false;
			this.toolStripContextMenuItemListImportance3.ForeColor = System.Drawing.Color.Red;
			this.toolStripContextMenuItemListImportance3.Name = "toolStripContextMenuItemListImportance3";
			this.toolStripContextMenuItemListImportance3.Size = new System.Drawing.Size(110, 22);
			this.toolStripContextMenuItemListImportance3.Text = "★★★";
			this.toolStripContextMenuItemListImportance3.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListImportance2
			// 
			this.toolStripContextMenuItemListImportance2.Enabled = false;
			this.toolStripContextMenuItemListImportance2.ForeColor = System.Drawing.Color.Green;
			this.toolStripContextMenuItemListImportance2.Name = "toolStripContextMenuItemListImportance2";
			this.toolStripContextMenuItemListImportance2.Size = new System.Drawing.Size(110, 22);
			this.toolStripContextMenuItemListImportance2.Text = "★★";
			this.toolStripContextMenuItemListImportance2.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListImportance1
			// 
			this.toolStripContextMenuItemListImportance1.Enabled = false;
			this.toolStripContextMenuItemListImportance1.ForeColor = System.Drawing.Color.Blue;
			this.toolStripContextMenuItemListImportance1.Name = "toolStripContextMenuItemListImportance1";
			this.toolStripContextMenuItemListImportance1.Size = new System.Drawing.Size(110, 22);
			this.toolStripContextMenuItemListImportance1.Text = "★";
			this.toolStripContextMenuItemListImportance1.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListImportance0
			// 
			this.toolStripContextMenuItemListImportance0.Enabled = false;
			this.toolStripContextMenuItemListImportance0.Name = "toolStripContextMenuItemListImportance0";
			this.toolStripContextMenuItemListImportance0.Size = new System.Drawing.Size(110, 22);
			this.toolStripContextMenuItemListImportance0.Text = "---";
			this.toolStripContextMenuItemListImportance0.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListTag
			// 
			this.toolStripContextMenuItemListTag.Enabled = false;
			this.toolStripContextMenuItemListTag.Name = "toolStripContextMenuItemListTag";
			this.toolStripContextMenuItemListTag.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListTag.Text = "タグの追加(&T)";
			this.toolStripContextMenuItemListTag.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListRename
			// 
			this.toolStripContextMenuItemListRename.Enabled = false;
			this.toolStripContextMenuItemListRename.Name = "toolStripContextMenuItemListRename";
			this.toolStripContextMenuItemListRename.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListRename.Text = "名前の変更(&M)";
			this.toolStripContextMenuItemListRename.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(155, 6);
			// 
			// toolStripContextMenuItemListImport
			// 
			this.toolStripContextMenuItemListImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemListImportText});
			this.toolStripContextMenuItemListImport.Enabled = false;
			this.toolStripContextMenuItemListImport.Name = "toolStripContextMenuItemListImport";
			this.toolStripContextMenuItemListImport.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListImport.Text = "インポート(&N)";
			// 
			// toolStripContextMenuItemListImportText
			// 
			this.toolStripContextMenuItemListImportText.Enabled = false;
			this.toolStripContextMenuItemListImportText.Name = "toolStripContextMenuItemListImportText";
			this.toolStripContextMenuItemListImportText.Size = new System.Drawing.Size(156, 22);
			this.toolStripContextMenuItemListImportText.Text = "テキストファイル(&T)";
			this.toolStripContextMenuItemListImportText.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemListExport
			// 
			this.toolStripContextMenuItemListExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemListExportText});
			this.toolStripContextMenuItemListExport.Enabled = false;
			this.toolStripContextMenuItemListExport.Name = "toolStripContextMenuItemListExport";
			this.toolStripContextMenuItemListExport.Size = new System.Drawing.Size(158, 22);
			this.toolStripContextMenuItemListExport.Text = "エクスポート(&X)";
			// 
			// toolStripContextMenuItemListExportText
			// 
			this.toolStripContextMenuItemListExportText.Enabled = false;
			this.toolStripContextMenuItemListExportText.Name = "toolStripContextMenuItemListExportText";
			this.toolStripContextMenuItemListExportText.Size = new System.Drawing.Size(156, 22);
			this.toolStripContextMenuItemListExportText.Text = "テキストファイル(&T)";
			this.toolStripContextMenuItemListExportText.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// imageListMemo
			// 
			this.imageListMemo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMemo.ImageStream")));
			this.imageListMemo.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListMemo.Images.SetKeyName(0, "ascending.ico");
			this.imageListMemo.Images.SetKeyName(1, "decending.ico");
			this.imageListMemo.Images.SetKeyName(2, "newmemo.ico");
			this.imageListMemo.Images.SetKeyName(3, "newmemo_01.ico");
			this.imageListMemo.Images.SetKeyName(4, "newmemo_02.ico");
			this.imageListMemo.Images.SetKeyName(5, "newmemo_03.ico");
			this.imageListMemo.Images.SetKeyName(6, "newmemo_04.ico");
			this.imageListMemo.Images.SetKeyName(7, "newmemo_05.ico");
			this.imageListMemo.Images.SetKeyName(8, "newmemo_06.ico");
			this.imageListMemo.Images.SetKeyName(9, "newmemo_07.ico");
			// 
			// splitterVertical
			// 
			this.splitterVertical.Location = new System.Drawing.Point(152, 0);
			this.splitterVertical.Name = "splitterVertical";
			this.splitterVertical.Size = new System.Drawing.Size(5, 493);
			this.splitterVertical.TabIndex = 12;
			this.splitterVertical.TabStop = false;
			// 
			// richTextBox
			// 
			this.richTextBox.AcceptsTab = true;
			this.richTextBox.AllowDrop = true;
			this.richTextBox.BackColor = System.Drawing.Color.White;
			this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox.ContextMenuStrip = this.contextMenuStripEdit;
			this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox.EnableAutoDragDrop = true;
			this.richTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.richTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.richTextBox.HideSelection = false;
			this.richTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.richTextBox.Location = new System.Drawing.Point(15, 48);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.Size = new System.Drawing.Size(612, 335);
			this.richTextBox.TabIndex = 43;
			this.richTextBox.Text = "";
			this.richTextBox.WordWrap = false;
			this.richTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_LinkClicked);
			this.richTextBox.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
			this.richTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_MouseClick);
			this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
			this.richTextBox.Enter += new System.EventHandler(this.richTextBox_Enter);
			this.richTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_KeyDown);
			this.richTextBox.Leave += new System.EventHandler(this.richTextBox_Leave);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "xml";
			this.openFileDialog.Filter = "メモファイル|*.memon;*.xml";
			this.openFileDialog.Title = "メモファイルを開く";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "memon";
			this.saveFileDialog.FileName = "memo";
			this.saveFileDialog.Filter = "メモファイル(*.memon)|*.memon";
			this.saveFileDialog.Title = "名前を付けて保存";
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuFile,
            this.toolStripMenuEdit,
            this.toolStripMenuView,
            this.toolStripMenuTool,
            this.toolStripMenuHelp});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(784, 24);
			this.menuStrip.TabIndex = 15;
			this.menuStrip.Text = "menuStrip";
			// 
			// toolStripMenuFile
			// 
			this.toolStripMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreateNew,
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemClose,
            this.toolStripMenuItemRecentlyMemoFile,
            this.toolStripSeparator1,
            this.toolStripMenuItemPrint,
            this.toolStripSeparator2,
            this.toolStripMenuItemIcon,
            this.toolStripMenuItemImportance,
            this.toolStripMenuItemTag,
            this.toolStripMenuItemRename,
            this.toolStripSeparator3,
            this.toolStripMenuItemImport,
            this.toolStripMenuItemExport,
            this.toolStripMenuItem2,
            this.toolStripMenuItemSave,
            this.toolStripMenuItemSaveAs,
            this.toolStripSeparator4,
            this.toolStripMenuItemExit});
			this.toolStripMenuFile.Name = "toolStripMenuFile";
			this.toolStripMenuFile.Size = new System.Drawing.Size(66, 20);
			this.toolStripMenuFile.Text = "ファイル(&F)";
			// 
			// toolStripMenuItemCreateNew
			// 
			this.toolStripMenuItemCreateNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreateNewMemoFile,
            this.toolStripMenuItemCreateNewMemo,
            this.toolStripMenuItemCreateNewSticky,
            this.toolStripMenuItemCreateNewGroup});
			this.toolStripMenuItemCreateNew.Name = "toolStripMenuItemCreateNew";
			this.toolStripMenuItemCreateNew.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemCreateNew.Text = "新規作成(&N)";
			// 
			// toolStripMenuItemCreateNewMemoFile
			// 
			this.toolStripMenuItemCreateNewMemoFile.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripMenuItemCreateNewMemoFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCreateNewMemoFile.Image")));
			this.toolStripMenuItemCreateNewMemoFile.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemCreateNewMemoFile.Name = "toolStripMenuItemCreateNewMemoFile";
			this.toolStripMenuItemCreateNewMemoFile.ShortcutKeyDisplayString = "Ctrl+Shift+N";
			this.toolStripMenuItemCreateNewMemoFile.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.N)));
			this.toolStripMenuItemCreateNewMemoFile.Size = new System.Drawing.Size(212, 22);
			this.toolStripMenuItemCreateNewMemoFile.Text = "メモファイル(&F)";
			this.toolStripMenuItemCreateNewMemoFile.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemCreateNewMemo
			// 
			this.toolStripMenuItemCreateNewMemo.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripMenuItemCreateNewMemo.Enabled = false;
			this.toolStripMenuItemCreateNewMemo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCreateNewMemo.Image")));
			this.toolStripMenuItemCreateNewMemo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemCreateNewMemo.Name = "toolStripMenuItemCreateNewMemo";
			this.toolStripMenuItemCreateNewMemo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.toolStripMenuItemCreateNewMemo.Size = new System.Drawing.Size(212, 22);
			this.toolStripMenuItemCreateNewMemo.Text = "メモ(&M)";
			this.toolStripMenuItemCreateNewMemo.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemCreateNewSticky
			// 
			this.toolStripMenuItemCreateNewSticky.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripMenuItemCreateNewSticky.Enabled = false;
			this.toolStripMenuItemCreateNewSticky.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCreateNewSticky.Image")));
			this.toolStripMenuItemCreateNewSticky.Name = "toolStripMenuItemCreateNewSticky";
			this.toolStripMenuItemCreateNewSticky.Size = new System.Drawing.Size(212, 22);
			this.toolStripMenuItemCreateNewSticky.Text = "付箋(&S)";
			this.toolStripMenuItemCreateNewSticky.Visible = false;
			this.toolStripMenuItemCreateNewSticky.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemCreateNewGroup
			// 
			this.toolStripMenuItemCreateNewGroup.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripMenuItemCreateNewGroup.Enabled = false;
			this.toolStripMenuItemCreateNewGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCreateNewGroup.Image")));
			this.toolStripMenuItemCreateNewGroup.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemCreateNewGroup.Name = "toolStripMenuItemCreateNewGroup";
			this.toolStripMenuItemCreateNewGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.toolStripMenuItemCreateNewGroup.Size = new System.Drawing.Size(212, 22);
			this.toolStripMenuItemCreateNewGroup.Text = "グループ(&G)";
			this.toolStripMenuItemCreateNewGroup.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemOpen
			// 
			this.toolStripMenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemOpen.Image")));
			this.toolStripMenuItemOpen.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
			this.toolStripMenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.toolStripMenuItemOpen.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemOpen.Text = "開く(&O)";
			this.toolStripMenuItemOpen.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemClose
			// 
			this.toolStripMenuItemClose.Enabled = false;
			this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
			this.toolStripMenuItemClose.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemClose.Text = "閉じる(&C)";
			this.toolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemRecentlyMemoFile
			// 
			this.toolStripMenuItemRecentlyMemoFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDummy1,
            this.toolStripMenuItemDummy2,
            this.toolStripMenuItemDummy3,
            this.toolStripMenuItemDummy4,
            this.toolStripMenuItemDummy5});
			this.toolStripMenuItemRecentlyMemoFile.Name = "toolStripMenuItemRecentlyMemoFile";
			this.toolStripMenuItemRecentlyMemoFile.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemRecentlyMemoFile.Text = "最近使ったメモファイル(&F)";
			// 
			// toolStripMenuItemDummy1
			// 
			this.toolStripMenuItemDummy1.Name = "toolStripMenuItemDummy1";
			this.toolStripMenuItemDummy1.Size = new System.Drawing.Size(120, 22);
			this.toolStripMenuItemDummy1.Text = "dummy1";
			this.toolStripMenuItemDummy1.Visible = false;
			this.toolStripMenuItemDummy1.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemDummy2
			// 
			this.toolStripMenuItemDummy2.Name = "toolStripMenuItemDummy2";
			this.toolStripMenuItemDummy2.Size = new System.Drawing.Size(120, 22);
			this.toolStripMenuItemDummy2.Text = "dummy2";
			this.toolStripMenuItemDummy2.Visible = false;
			this.toolStripMenuItemDummy2.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemDummy3
			// 
			this.toolStripMenuItemDummy3.Name = "toolStripMenuItemDummy3";
			this.toolStripMenuItemDummy3.Size = new System.Drawing.Size(120, 22);
			this.toolStripMenuItemDummy3.Text = "dummy3";
			this.toolStripMenuItemDummy3.Visible = false;
			this.toolStripMenuItemDummy3.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemDummy4
			// 
			this.toolStripMenuItemDummy4.Name = "toolStripMenuItemDummy4";
			this.toolStripMenuItemDummy4.Size = new System.Drawing.Size(120, 22);
			this.toolStripMenuItemDummy4.Text = "dummy4";
			this.toolStripMenuItemDummy4.Visible = false;
			this.toolStripMenuItemDummy4.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemDummy5
			// 
			this.toolStripMenuItemDummy5.Name = "toolStripMenuItemDummy5";
			this.toolStripMenuItemDummy5.Size = new System.Drawing.Size(120, 22);
			this.toolStripMenuItemDummy5.Text = "dummy5";
			this.toolStripMenuItemDummy5.Visible = false;
			this.toolStripMenuItemDummy5.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripMenuItemPrint
			// 
			this.toolStripMenuItemPrint.Enabled = false;
			this.toolStripMenuItemPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPrint.Image")));
			this.toolStripMenuItemPrint.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemPrint.Name = "toolStripMenuItemPrint";
			this.toolStripMenuItemPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.toolStripMenuItemPrint.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemPrint.Text = "印刷(&P)";
			this.toolStripMenuItemPrint.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripMenuItemIcon
			// 
			this.toolStripMenuItemIcon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIconStandard,
            this.toolStripMenuItemIconCustom});
			this.toolStripMenuItemIcon.Enabled = false;
			this.toolStripMenuItemIcon.Name = "toolStripMenuItemIcon";
			this.toolStripMenuItemIcon.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemIcon.Text = "アイコンの変更(&I)";
			// 
			// toolStripMenuItemIconStandard
			// 
			this.toolStripMenuItemIconStandard.Enabled = false;
			this.toolStripMenuItemIconStandard.Name = "toolStripMenuItemIconStandard";
			this.toolStripMenuItemIconStandard.Size = new System.Drawing.Size(158, 22);
			this.toolStripMenuItemIconStandard.Text = "標準アイコン(&S)";
			this.toolStripMenuItemIconStandard.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemIconCustom
			// 
			this.toolStripMenuItemIconCustom.Enabled = false;
			this.toolStripMenuItemIconCustom.Name = "toolStripMenuItemIconCustom";
			this.toolStripMenuItemIconCustom.Size = new System.Drawing.Size(158, 22);
			this.toolStripMenuItemIconCustom.Text = "カスタムアイコン(&C)";
			this.toolStripMenuItemIconCustom.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemImportance
			// 
			this.toolStripMenuItemImportance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemImportance3,
            this.toolStripMenuItemImportance2,
            this.toolStripMenuItemImportance1,
            this.toolStripMenuItemImportance0});
			this.toolStripMenuItemImportance.Enabled = false;
			this.toolStripMenuItemImportance.Name = "toolStripMenuItemImportance";
			this.toolStripMenuItemImportance.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemImportance.Text = "重要度の変更(&J)";
			// 
			// toolStripMenuItemImportance3
			// 
			this.toolStripMenuItemImportance3.Enabled = false;
			this.toolStripMenuItemImportance3.ForeColor = System.Drawing.Color.Red;
			this.toolStripMenuItemImportance3.Name = "toolStripMenuItemImportance3";
			this.toolStripMenuItemImportance3.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemImportance3.Text = "★★★";
			this.toolStripMenuItemImportance3.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemImportance2
			// 
			this.toolStripMenuItemImportance2.Enabled = false;
			this.toolStripMenuItemImportance2.ForeColor = System.Drawing.Color.Green;
			this.toolStripMenuItemImportance2.Name = "toolStripMenuItemImportance2";
			this.toolStripMenuItemImportance2.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemImportance2.Text = "★★";
			this.toolStripMenuItemImportance2.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemImportance1
			// 
			this.toolStripMenuItemImportance1.Enabled = false;
			this.toolStripMenuItemImportance1.ForeColor = System.Drawing.Color.Blue;
			this.toolStripMenuItemImportance1.Name = "toolStripMenuItemImportance1";
			this.toolStripMenuItemImportance1.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemImportance1.Text = "★";
			this.toolStripMenuItemImportance1.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemImportance0
			// 
			this.toolStripMenuItemImportance0.Enabled = false;
			this.toolStripMenuItemImportance0.Name = "toolStripMenuItemImportance0";
			this.toolStripMenuItemImportance0.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemImportance0.Text = "---";
			this.toolStripMenuItemImportance0.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemTag
			// 
			this.toolStripMenuItemTag.Enabled = false;
			this.toolStripMenuItemTag.Name = "toolStripMenuItemTag";
			this.toolStripMenuItemTag.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.toolStripMenuItemTag.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemTag.Text = "タグの追加(&T)";
			this.toolStripMenuItemTag.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemRename
			// 
			this.toolStripMenuItemRename.Enabled = false;
			this.toolStripMenuItemRename.Name = "toolStripMenuItemRename";
			this.toolStripMenuItemRename.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.toolStripMenuItemRename.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemRename.Text = "名前の変更(&M)";
			this.toolStripMenuItemRename.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripMenuItemImport
			// 
			this.toolStripMenuItemImport.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripMenuItemImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemImportText});
			this.toolStripMenuItemImport.Enabled = false;
			this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
			this.toolStripMenuItemImport.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemImport.Text = "インポート(&N)";
			// 
			// toolStripMenuItemImportText
			// 
			this.toolStripMenuItemImportText.Enabled = false;
			this.toolStripMenuItemImportText.Name = "toolStripMenuItemImportText";
			this.toolStripMenuItemImportText.Size = new System.Drawing.Size(156, 22);
			this.toolStripMenuItemImportText.Text = "テキストファイル(&T)";
			this.toolStripMenuItemImportText.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemExport
			// 
			this.toolStripMenuItemExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExportText});
			this.toolStripMenuItemExport.Enabled = false;
			this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
			this.toolStripMenuItemExport.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemExport.Text = "エクスポート(&X)";
			// 
			// toolStripMenuItemExportText
			// 
			this.toolStripMenuItemExportText.Enabled = false;
			this.toolStripMenuItemExportText.Name = "toolStripMenuItemExportText";
			this.toolStripMenuItemExportText.Size = new System.Drawing.Size(156, 22);
			this.toolStripMenuItemExportText.Text = "テキストファイル(&T)";
			this.toolStripMenuItemExportText.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripMenuItemSave
			// 
			this.toolStripMenuItemSave.Enabled = false;
			this.toolStripMenuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSave.Image")));
			this.toolStripMenuItemSave.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
			this.toolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.toolStripMenuItemSave.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemSave.Text = "上書き保存(&S)";
			this.toolStripMenuItemSave.Visible = false;
			this.toolStripMenuItemSave.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemSaveAs
			// 
			this.toolStripMenuItemSaveAs.Enabled = false;
			this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
			this.toolStripMenuItemSaveAs.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemSaveAs.Text = "名前を付けて保存(&A)";
			this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripMenuItemExit
			// 
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			this.toolStripMenuItemExit.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemExit.Text = "終了(&E)";
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuEdit
			// 
			this.toolStripMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUndo,
            this.toolStripMenuItemRedo,
            this.toolStripSeparator12,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemUnformattedTextPaste,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator13,
            this.toolStripMenuItemSelectAll,
            this.toolStripSeparator14,
            this.toolStripMenuItemSearch,
            this.toolStripMenuItemSearchGroup,
            this.toolStripMenuItemGoogleSearch});
			this.toolStripMenuEdit.Name = "toolStripMenuEdit";
			this.toolStripMenuEdit.Size = new System.Drawing.Size(57, 20);
			this.toolStripMenuEdit.Text = "編集(&E)";
			// 
			// toolStripMenuItemUndo
			// 
			this.toolStripMenuItemUndo.Enabled = false;
			this.toolStripMenuItemUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUndo.Image")));
			this.toolStripMenuItemUndo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
			this.toolStripMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.toolStripMenuItemUndo.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemUndo.Text = "元に戻す(&U)";
			this.toolStripMenuItemUndo.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemRedo
			// 
			this.toolStripMenuItemRedo.Enabled = false;
			this.toolStripMenuItemRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemRedo.Image")));
			this.toolStripMenuItemRedo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
			this.toolStripMenuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.toolStripMenuItemRedo.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemRedo.Text = "やり直し(&R)";
			this.toolStripMenuItemRedo.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(285, 6);
			// 
			// toolStripMenuItemCut
			// 
			this.toolStripMenuItemCut.Enabled = false;
			this.toolStripMenuItemCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCut.Image")));
			this.toolStripMenuItemCut.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
			this.toolStripMenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.toolStripMenuItemCut.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemCut.Text = "切り取り(&T)";
			this.toolStripMenuItemCut.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemCopy
			// 
			this.toolStripMenuItemCopy.Enabled = false;
			this.toolStripMenuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCopy.Image")));
			this.toolStripMenuItemCopy.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
			this.toolStripMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.toolStripMenuItemCopy.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemCopy.Text = "コピー(&C)";
			this.toolStripMenuItemCopy.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemPaste
			// 
			this.toolStripMenuItemPaste.Enabled = false;
			this.toolStripMenuItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPaste.Image")));
			this.toolStripMenuItemPaste.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
			this.toolStripMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.toolStripMenuItemPaste.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemPaste.Text = "貼り付け(&P)";
			this.toolStripMenuItemPaste.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemUnformattedTextPaste
			// 
			this.toolStripMenuItemUnformattedTextPaste.Enabled = false;
			this.toolStripMenuItemUnformattedTextPaste.Name = "toolStripMenuItemUnformattedTextPaste";
			this.toolStripMenuItemUnformattedTextPaste.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
			this.toolStripMenuItemUnformattedTextPaste.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemUnformattedTextPaste.Text = "書式なしテキストで貼り付け(&S)";
			this.toolStripMenuItemUnformattedTextPaste.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemDelete
			// 
			this.toolStripMenuItemDelete.Enabled = false;
			this.toolStripMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDelete.Image")));
			this.toolStripMenuItemDelete.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
			this.toolStripMenuItemDelete.ShortcutKeyDisplayString = "Del";
			this.toolStripMenuItemDelete.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemDelete.Text = "削除(&D)";
			this.toolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(285, 6);
			// 
			// toolStripMenuItemSelectAll
			// 
			this.toolStripMenuItemSelectAll.Enabled = false;
			this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
			this.toolStripMenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemSelectAll.Text = "すべて選択(&A)";
			this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(285, 6);
			// 
			// toolStripMenuItemSearch
			// 
			this.toolStripMenuItemSearch.Enabled = false;
			this.toolStripMenuItemSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSearch.Image")));
			this.toolStripMenuItemSearch.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
			this.toolStripMenuItemSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.toolStripMenuItemSearch.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemSearch.Text = "検索(&F)";
			this.toolStripMenuItemSearch.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemSearchGroup
			// 
			this.toolStripMenuItemSearchGroup.Enabled = false;
			this.toolStripMenuItemSearchGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSearchGroup.Image")));
			this.toolStripMenuItemSearchGroup.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemSearchGroup.Name = "toolStripMenuItemSearchGroup";
			this.toolStripMenuItemSearchGroup.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F)));
			this.toolStripMenuItemSearchGroup.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemSearchGroup.Text = "グループ内検索(&G)";
			this.toolStripMenuItemSearchGroup.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemGoogleSearch
			// 
			this.toolStripMenuItemGoogleSearch.Enabled = false;
			this.toolStripMenuItemGoogleSearch.Name = "toolStripMenuItemGoogleSearch";
			this.toolStripMenuItemGoogleSearch.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.LButton)));
			this.toolStripMenuItemGoogleSearch.Size = new System.Drawing.Size(288, 22);
			this.toolStripMenuItemGoogleSearch.Text = "Googleで検索(&9)";
			this.toolStripMenuItemGoogleSearch.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuView
			// 
			this.toolStripMenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMove,
            this.toolStripSeparator15,
            this.toolStripMenuItemZoomIn,
            this.toolStripMenuItemZoomOut,
            this.toolStripMenuItemZoomSetup,
            this.toolStripSeparator16,
            this.toolStripMenuItemShowTree,
            this.toolStripMenuItemShowList,
            this.toolStripMenuItemShowEditor,
            this.toolStripMenuItemShowMaxEditor,
            this.toolStripSeparator9,
            this.toolStripMenuItemShowSticky,
            this.toolStripSeparator10,
            this.toolStripMenuItemShowToolBar});
			this.toolStripMenuView.Name = "toolStripMenuView";
			this.toolStripMenuView.Size = new System.Drawing.Size(58, 20);
			this.toolStripMenuView.Text = "表示(&V)";
			// 
			// toolStripMenuItemMove
			// 
			this.toolStripMenuItemMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBack,
            this.toolStripMenuItemForward,
            this.toolStripSeparatorMove});
			this.toolStripMenuItemMove.Enabled = false;
			this.toolStripMenuItemMove.Name = "toolStripMenuItemMove";
			this.toolStripMenuItemMove.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemMove.Text = "移動(&M)";
			// 
			// toolStripMenuItemBack
			// 
			this.toolStripMenuItemBack.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBackDummy1,
            this.toolStripMenuItemBackDummy2,
            this.toolStripMenuItemBackDummy3,
            this.toolStripMenuItemBackDummy4,
            this.toolStripMenuItemBackDummy5,
            this.toolStripMenuItemBackDummy6,
            this.toolStripMenuItemBackDummy7,
            this.toolStripMenuItemBackDummy8,
            this.toolStripMenuItemBackDummy9,
            this.toolStripMenuItemBackDummy10});
			this.toolStripMenuItemBack.Enabled = false;
			this.toolStripMenuItemBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemBack.Image")));
			this.toolStripMenuItemBack.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemBack.Name = "toolStripMenuItemBack";
			this.toolStripMenuItemBack.Size = new System.Drawing.Size(131, 22);
			this.toolStripMenuItemBack.Text = "前に戻る(&B)";
			this.toolStripMenuItemBack.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy1
			// 
			this.toolStripMenuItemBackDummy1.Name = "toolStripMenuItemBackDummy1";
			this.toolStripMenuItemBackDummy1.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.LButton)));
			this.toolStripMenuItemBackDummy1.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy1.Text = "dummy1";
			this.toolStripMenuItemBackDummy1.Visible = false;
			this.toolStripMenuItemBackDummy1.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy2
			// 
			this.toolStripMenuItemBackDummy2.Name = "toolStripMenuItemBackDummy2";
			this.toolStripMenuItemBackDummy2.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy2.Text = "dummy2";
			this.toolStripMenuItemBackDummy2.Visible = false;
			this.toolStripMenuItemBackDummy2.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy3
			// 
			this.toolStripMenuItemBackDummy3.Name = "toolStripMenuItemBackDummy3";
			this.toolStripMenuItemBackDummy3.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy3.Text = "dummy3";
			this.toolStripMenuItemBackDummy3.Visible = false;
			this.toolStripMenuItemBackDummy3.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy4
			// 
			this.toolStripMenuItemBackDummy4.Name = "toolStripMenuItemBackDummy4";
			this.toolStripMenuItemBackDummy4.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy4.Text = "dummy4";
			this.toolStripMenuItemBackDummy4.Visible = false;
			this.toolStripMenuItemBackDummy4.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy5
			// 
			this.toolStripMenuItemBackDummy5.Name = "toolStripMenuItemBackDummy5";
			this.toolStripMenuItemBackDummy5.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy5.Text = "dummy5";
			this.toolStripMenuItemBackDummy5.Visible = false;
			this.toolStripMenuItemBackDummy5.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy6
			// 
			this.toolStripMenuItemBackDummy6.Name = "toolStripMenuItemBackDummy6";
			this.toolStripMenuItemBackDummy6.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy6.Text = "dummy6";
			this.toolStripMenuItemBackDummy6.Visible = false;
			this.toolStripMenuItemBackDummy6.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy7
			// 
			this.toolStripMenuItemBackDummy7.Name = "toolStripMenuItemBackDummy7";
			this.toolStripMenuItemBackDummy7.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy7.Text = "dummy7";
			this.toolStripMenuItemBackDummy7.Visible = false;
			this.toolStripMenuItemBackDummy7.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy8
			// 
			this.toolStripMenuItemBackDummy8.Name = "toolStripMenuItemBackDummy8";
			this.toolStripMenuItemBackDummy8.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy8.Text = "dummy8";
			this.toolStripMenuItemBackDummy8.Visible = false;
			this.toolStripMenuItemBackDummy8.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy9
			// 
			this.toolStripMenuItemBackDummy9.Name = "toolStripMenuItemBackDummy9";
			this.toolStripMenuItemBackDummy9.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy9.Text = "dummy9";
			this.toolStripMenuItemBackDummy9.Visible = false;
			this.toolStripMenuItemBackDummy9.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemBackDummy10
			// 
			this.toolStripMenuItemBackDummy10.Name = "toolStripMenuItemBackDummy10";
			this.toolStripMenuItemBackDummy10.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItemBackDummy10.Text = "dummy10";
			this.toolStripMenuItemBackDummy10.Visible = false;
			this.toolStripMenuItemBackDummy10.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForward
			// 
			this.toolStripMenuItemForward.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemForwardDummy1,
            this.toolStripMenuItemForwardDummy2,
            this.toolStripMenuItemForwardDummy3,
            this.toolStripMenuItemForwardDummy4,
            this.toolStripMenuItemForwardDummy5,
            this.toolStripMenuItemForwardDummy6,
            this.toolStripMenuItemForwardDummy7,
            this.toolStripMenuItemForwardDummy8,
            this.toolStripMenuItemForwardDummy9,
            this.toolStripMenuItemForwardDummy10});
			this.toolStripMenuItemForward.Enabled = false;
			this.toolStripMenuItemForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemForward.Image")));
			this.toolStripMenuItemForward.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemForward.Name = "toolStripMenuItemForward";
			this.toolStripMenuItemForward.Size = new System.Drawing.Size(131, 22);
			this.toolStripMenuItemForward.Text = "次に進む(&F)";
			this.toolStripMenuItemForward.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy1
			// 
			this.toolStripMenuItemForwardDummy1.Name = "toolStripMenuItemForwardDummy1";
			this.toolStripMenuItemForwardDummy1.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.LButton)));
			this.toolStripMenuItemForwardDummy1.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy1.Text = "dummy1";
			this.toolStripMenuItemForwardDummy1.Visible = false;
			this.toolStripMenuItemForwardDummy1.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy2
			// 
			this.toolStripMenuItemForwardDummy2.Name = "toolStripMenuItemForwardDummy2";
			this.toolStripMenuItemForwardDummy2.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy2.Text = "dummy2";
			this.toolStripMenuItemForwardDummy2.Visible = false;
			this.toolStripMenuItemForwardDummy2.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy3
			// 
			this.toolStripMenuItemForwardDummy3.Name = "toolStripMenuItemForwardDummy3";
			this.toolStripMenuItemForwardDummy3.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy3.Text = "dummy3";
			this.toolStripMenuItemForwardDummy3.Visible = false;
			this.toolStripMenuItemForwardDummy3.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy4
			// 
			this.toolStripMenuItemForwardDummy4.Name = "toolStripMenuItemForwardDummy4";
			this.toolStripMenuItemForwardDummy4.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy4.Text = "dummy4";
			this.toolStripMenuItemForwardDummy4.Visible = false;
			this.toolStripMenuItemForwardDummy4.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy5
			// 
			this.toolStripMenuItemForwardDummy5.Name = "toolStripMenuItemForwardDummy5";
			this.toolStripMenuItemForwardDummy5.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy5.Text = "dummy5";
			this.toolStripMenuItemForwardDummy5.Visible = false;
			this.toolStripMenuItemForwardDummy5.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy6
			// 
			this.toolStripMenuItemForwardDummy6.Name = "toolStripMenuItemForwardDummy6";
			this.toolStripMenuItemForwardDummy6.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy6.Text = "dummy6";
			this.toolStripMenuItemForwardDummy6.Visible = false;
			this.toolStripMenuItemForwardDummy6.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy7
			// 
			this.toolStripMenuItemForwardDummy7.Name = "toolStripMenuItemForwardDummy7";
			this.toolStripMenuItemForwardDummy7.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy7.Text = "dummy7";
			this.toolStripMenuItemForwardDummy7.Visible = false;
			this.toolStripMenuItemForwardDummy7.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy8
			// 
			this.toolStripMenuItemForwardDummy8.Name = "toolStripMenuItemForwardDummy8";
			this.toolStripMenuItemForwardDummy8.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy8.Text = "dummy8";
			this.toolStripMenuItemForwardDummy8.Visible = false;
			this.toolStripMenuItemForwardDummy8.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy9
			// 
			this.toolStripMenuItemForwardDummy9.Name = "toolStripMenuItemForwardDummy9";
			this.toolStripMenuItemForwardDummy9.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy9.Text = "dummy9";
			this.toolStripMenuItemForwardDummy9.Visible = false;
			this.toolStripMenuItemForwardDummy9.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemForwardDummy10
			// 
			this.toolStripMenuItemForwardDummy10.Name = "toolStripMenuItemForwardDummy10";
			this.toolStripMenuItemForwardDummy10.Size = new System.Drawing.Size(178, 22);
			this.toolStripMenuItemForwardDummy10.Text = "dummy10";
			this.toolStripMenuItemForwardDummy10.Visible = false;
			this.toolStripMenuItemForwardDummy10.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparatorMove
			// 
			this.toolStripSeparatorMove.Name = "toolStripSeparatorMove";
			this.toolStripSeparatorMove.Size = new System.Drawing.Size(128, 6);
			this.toolStripSeparatorMove.Visible = false;
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(180, 6);
			// 
			// toolStripMenuItemZoomIn
			// 
			this.toolStripMenuItemZoomIn.Enabled = false;
			this.toolStripMenuItemZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemZoomIn.Image")));
			this.toolStripMenuItemZoomIn.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemZoomIn.Name = "toolStripMenuItemZoomIn";
			this.toolStripMenuItemZoomIn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back)));
			this.toolStripMenuItemZoomIn.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemZoomIn.Text = "拡大(&I)";
			this.toolStripMenuItemZoomIn.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemZoomOut
			// 
			this.toolStripMenuItemZoomOut.Enabled = false;
			this.toolStripMenuItemZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemZoomOut.Image")));
			this.toolStripMenuItemZoomOut.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemZoomOut.Name = "toolStripMenuItemZoomOut";
			this.toolStripMenuItemZoomOut.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.RButton));
			this.toolStripMenuItemZoomOut.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemZoomOut.Text = "縮小(&O)";
			this.toolStripMenuItemZoomOut.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemZoomSetup
			// 
			this.toolStripMenuItemZoomSetup.Enabled = false;
			this.toolStripMenuItemZoomSetup.Name = "toolStripMenuItemZoomSetup";
			this.toolStripMenuItemZoomSetup.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemZoomSetup.Text = "倍率指定(&S)";
			this.toolStripMenuItemZoomSetup.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(180, 6);
			// 
			// toolStripMenuItemShowTree
			// 
			this.toolStripMenuItemShowTree.Checked = true;
			this.toolStripMenuItemShowTree.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemShowTree.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowTree.Image")));
			this.toolStripMenuItemShowTree.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemShowTree.Name = "toolStripMenuItemShowTree";
			this.toolStripMenuItemShowTree.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemShowTree.Text = "ツリーを表示(&T)";
			this.toolStripMenuItemShowTree.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemShowList
			// 
			this.toolStripMenuItemShowList.Checked = true;
			this.toolStripMenuItemShowList.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemShowList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowList.Image")));
			this.toolStripMenuItemShowList.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemShowList.Name = "toolStripMenuItemShowList";
			this.toolStripMenuItemShowList.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemShowList.Text = "リストを表示(&L)";
			this.toolStripMenuItemShowList.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemShowEditor
			// 
			this.toolStripMenuItemShowEditor.Checked = true;
			this.toolStripMenuItemShowEditor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemShowEditor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowEditor.Image")));
			this.toolStripMenuItemShowEditor.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemShowEditor.Name = "toolStripMenuItemShowEditor";
			this.toolStripMenuItemShowEditor.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemShowEditor.Text = "エディタを表示(&E)";
			this.toolStripMenuItemShowEditor.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemShowMaxEditor
			// 
			this.toolStripMenuItemShowMaxEditor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowMaxEditor.Image")));
			this.toolStripMenuItemShowMaxEditor.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemShowMaxEditor.Name = "toolStripMenuItemShowMaxEditor";
			this.toolStripMenuItemShowMaxEditor.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemShowMaxEditor.Text = "エディタを最大表示(&M)";
			this.toolStripMenuItemShowMaxEditor.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(180, 6);
			// 
			// toolStripMenuItemShowSticky
			// 
			this.toolStripMenuItemShowSticky.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowSticky.Image")));
			this.toolStripMenuItemShowSticky.Name = "toolStripMenuItemShowSticky";
			this.toolStripMenuItemShowSticky.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemShowSticky.Text = "付箋を表示(&S)";
			this.toolStripMenuItemShowSticky.ToolTipText = "付箋を表示";
			this.toolStripMenuItemShowSticky.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(180, 6);
			// 
			// toolStripMenuItemShowToolBar
			// 
			this.toolStripMenuItemShowToolBar.Checked = true;
			this.toolStripMenuItemShowToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemShowToolBar.Name = "toolStripMenuItemShowToolBar";
			this.toolStripMenuItemShowToolBar.Size = new System.Drawing.Size(183, 22);
			this.toolStripMenuItemShowToolBar.Text = "ツールバーを表示(&B)";
			this.toolStripMenuItemShowToolBar.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuTool
			// 
			this.toolStripMenuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSetup});
			this.toolStripMenuTool.Name = "toolStripMenuTool";
			this.toolStripMenuTool.Size = new System.Drawing.Size(60, 20);
			this.toolStripMenuTool.Text = "ツール(&T)";
			// 
			// toolStripMenuItemSetup
			// 
			this.toolStripMenuItemSetup.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripMenuItemSetup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSetup.Image")));
			this.toolStripMenuItemSetup.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemSetup.Name = "toolStripMenuItemSetup";
			this.toolStripMenuItemSetup.Size = new System.Drawing.Size(112, 22);
			this.toolStripMenuItemSetup.Text = "設定(&S)";
			this.toolStripMenuItemSetup.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuHelp
			// 
			this.toolStripMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelp,
            this.toolStripMenuItemUpdate,
            this.toolStripMenuItemAbout});
			this.toolStripMenuHelp.Name = "toolStripMenuHelp";
			this.toolStripMenuHelp.Size = new System.Drawing.Size(65, 20);
			this.toolStripMenuHelp.Text = "ヘルプ(&H)";
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemHelp.Image")));
			this.toolStripMenuItemHelp.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			this.toolStripMenuItemHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.toolStripMenuItemHelp.Size = new System.Drawing.Size(198, 22);
			this.toolStripMenuItemHelp.Text = "Memonヘルプ(&H)";
			this.toolStripMenuItemHelp.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemUpdate
			// 
			this.toolStripMenuItemUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUpdate.Image")));
			this.toolStripMenuItemUpdate.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemUpdate.Name = "toolStripMenuItemUpdate";
			this.toolStripMenuItemUpdate.Size = new System.Drawing.Size(198, 22);
			this.toolStripMenuItemUpdate.Text = "Memonの更新を確認(&U)";
			this.toolStripMenuItemUpdate.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripMenuItemAbout
			// 
			this.toolStripMenuItemAbout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAbout.Image")));
			this.toolStripMenuItemAbout.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
			this.toolStripMenuItemAbout.Size = new System.Drawing.Size(198, 22);
			this.toolStripMenuItemAbout.Text = "Memonについて(&A)";
			this.toolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStrip
			// 
			this.toolStrip.ContextMenuStrip = this.contextMenuStripToolStripButton;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelDummy,
            this.toolStripButtonCreateNewMemoFile,
            this.toolStripButtonCreateNewMemo,
            this.toolStripButtonCreateNewSticky,
            this.toolStripButtonCreateNewGroup,
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripSeparatorA,
            this.toolStripSplitButtonBack,
            this.toolStripSplitButtonForward,
            this.toolStripSeparatorB,
            this.toolStripButtonUndo,
            this.toolStripButtonRedo,
            this.toolStripSeparatorC,
            this.toolStripButtonCut,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste,
            this.toolStripButtonDelete,
            this.toolStripSeparatorD,
            this.toolStripButtonSearch,
            this.toolStripButtonSearchGroup,
            this.toolStripButtonSetup,
            this.toolStripButtonShowTree,
            this.toolStripButtonShowList,
            this.toolStripButtonShowEditor,
            this.toolStripButtonShowMaxEditor,
            this.toolStripButtonShowSticky,
            this.toolStripSeparatorE,
            this.toolStripButtonZoomOut,
            this.toolStripComboBoxZoomSetup,
            this.toolStripButtonZoomIn,
            this.toolStripSeparatorF,
            this.toolStripButtonPrint,
            this.toolStripSeparatorG,
            this.toolStripButtonHelp,
            this.toolStripButtonUpdate,
            this.toolStripButtonAbout});
			this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(784, 23);
			this.toolStrip.TabIndex = 16;
			this.toolStrip.Text = "toolStrip";
			// 
			// toolStripLabelDummy
			// 
			this.toolStripLabelDummy.Name = "toolStripLabelDummy";
			this.toolStripLabelDummy.Size = new System.Drawing.Size(10, 15);
			this.toolStripLabelDummy.Text = " ";
			// 
			// toolStripButtonCreateNewMemoFile
			// 
			this.toolStripButtonCreateNewMemoFile.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripButtonCreateNewMemoFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCreateNewMemoFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCreateNewMemoFile.Image")));
			this.toolStripButtonCreateNewMemoFile.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonCreateNewMemoFile.Name = "toolStripButtonCreateNewMemoFile";
			this.toolStripButtonCreateNewMemoFile.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCreateNewMemoFile.Text = "新規メモファイル作成 (Ctrl+Shift+N)";
			this.toolStripButtonCreateNewMemoFile.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonCreateNewMemo
			// 
			this.toolStripButtonCreateNewMemo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCreateNewMemo.Enabled = false;
			this.toolStripButtonCreateNewMemo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCreateNewMemo.Image")));
			this.toolStripButtonCreateNewMemo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonCreateNewMemo.Name = "toolStripButtonCreateNewMemo";
			this.toolStripButtonCreateNewMemo.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCreateNewMemo.Text = "新規メモ作成 (Ctrl+N)";
			this.toolStripButtonCreateNewMemo.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonCreateNewSticky
			// 
			this.toolStripButtonCreateNewSticky.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCreateNewSticky.Enabled = false;
			this.toolStripButtonCreateNewSticky.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCreateNewSticky.Image")));
			this.toolStripButtonCreateNewSticky.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCreateNewSticky.Name = "toolStripButtonCreateNewSticky";
			this.toolStripButtonCreateNewSticky.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCreateNewSticky.Text = "新規付箋作成";
			this.toolStripButtonCreateNewSticky.ToolTipText = "新規付箋作成";
			this.toolStripButtonCreateNewSticky.Visible = false;
			this.toolStripButtonCreateNewSticky.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonCreateNewGroup
			// 
			this.toolStripButtonCreateNewGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCreateNewGroup.Enabled = false;
			this.toolStripButtonCreateNewGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCreateNewGroup.Image")));
			this.toolStripButtonCreateNewGroup.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonCreateNewGroup.Name = "toolStripButtonCreateNewGroup";
			this.toolStripButtonCreateNewGroup.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCreateNewGroup.Text = "新規グループ作成 (Ctrl+G)";
			this.toolStripButtonCreateNewGroup.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonOpen
			// 
			this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
			this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			this.toolStripButtonOpen.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonOpen.Text = "メモファイルを開く (Ctrl+O)";
			this.toolStripButtonOpen.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonSave
			// 
			this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSave.Enabled = false;
			this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
			this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonSave.Name = "toolStripButtonSave";
			this.toolStripButtonSave.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonSave.Text = "メモファイルの上書き保存 (Ctrl+S)";
			this.toolStripButtonSave.Visible = false;
			this.toolStripButtonSave.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparatorA
			// 
			this.toolStripSeparatorA.Name = "toolStripSeparatorA";
			this.toolStripSeparatorA.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripSplitButtonBack
			// 
			this.toolStripSplitButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonBack.Enabled = false;
			this.toolStripSplitButtonBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonBack.Image")));
			this.toolStripSplitButtonBack.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripSplitButtonBack.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripSplitButtonBack.Name = "toolStripSplitButtonBack";
			this.toolStripSplitButtonBack.Size = new System.Drawing.Size(32, 20);
			this.toolStripSplitButtonBack.Text = "前に戻る (Alt+←)";
			this.toolStripSplitButtonBack.ToolTipText = "前に戻る (Alt+←)";
			this.toolStripSplitButtonBack.ButtonClick += new System.EventHandler(this.ToolStripHandler);
			this.toolStripSplitButtonBack.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButtonBack_DropDownItemClicked);
			// 
			// toolStripSplitButtonForward
			// 
			this.toolStripSplitButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonForward.Enabled = false;
			this.toolStripSplitButtonForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonForward.Image")));
			this.toolStripSplitButtonForward.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripSplitButtonForward.Name = "toolStripSplitButtonForward";
			this.toolStripSplitButtonForward.Size = new System.Drawing.Size(32, 20);
			this.toolStripSplitButtonForward.Text = "次に進む (Alt+→)";
			this.toolStripSplitButtonForward.ButtonClick += new System.EventHandler(this.ToolStripHandler);
			this.toolStripSplitButtonForward.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButtonForward_DropDownItemClicked);
			// 
			// toolStripSeparatorB
			// 
			this.toolStripSeparatorB.Name = "toolStripSeparatorB";
			this.toolStripSeparatorB.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripButtonUndo
			// 
			this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUndo.Enabled = false;
			this.toolStripButtonUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUndo.Image")));
			this.toolStripButtonUndo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonUndo.Name = "toolStripButtonUndo";
			this.toolStripButtonUndo.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonUndo.Text = "元に戻す (Ctrl+Z)";
			this.toolStripButtonUndo.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonRedo
			// 
			this.toolStripButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRedo.Enabled = false;
			this.toolStripButtonRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRedo.Image")));
			this.toolStripButtonRedo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonRedo.Name = "toolStripButtonRedo";
			this.toolStripButtonRedo.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonRedo.Text = "やり直し (Ctrl+Y)";
			this.toolStripButtonRedo.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparatorC
			// 
			this.toolStripSeparatorC.Name = "toolStripSeparatorC";
			this.toolStripSeparatorC.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripButtonCut
			// 
			this.toolStripButtonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCut.Enabled = false;
			this.toolStripButtonCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCut.Image")));
			this.toolStripButtonCut.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonCut.Name = "toolStripButtonCut";
			this.toolStripButtonCut.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCut.Text = "切り取り (Ctrl+X)";
			this.toolStripButtonCut.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonCopy
			// 
			this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCopy.Enabled = false;
			this.toolStripButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopy.Image")));
			this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonCopy.Name = "toolStripButtonCopy";
			this.toolStripButtonCopy.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCopy.Text = "コピー (Ctrl+C)";
			this.toolStripButtonCopy.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonPaste
			// 
			this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPaste.Enabled = false;
			this.toolStripButtonPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPaste.Image")));
			this.toolStripButtonPaste.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonPaste.Name = "toolStripButtonPaste";
			this.toolStripButtonPaste.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonPaste.Text = "貼り付け (Ctrl+V)";
			this.toolStripButtonPaste.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelete.Enabled = false;
			this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonDelete.Text = "削除 (Del)";
			this.toolStripButtonDelete.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparatorD
			// 
			this.toolStripSeparatorD.Name = "toolStripSeparatorD";
			this.toolStripSeparatorD.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripButtonSearch
			// 
			this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSearch.Enabled = false;
			this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
			this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonSearch.Name = "toolStripButtonSearch";
			this.toolStripButtonSearch.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonSearch.Text = "検索 (Ctrl+F)";
			this.toolStripButtonSearch.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonSearchGroup
			// 
			this.toolStripButtonSearchGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSearchGroup.Enabled = false;
			this.toolStripButtonSearchGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchGroup.Image")));
			this.toolStripButtonSearchGroup.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonSearchGroup.Name = "toolStripButtonSearchGroup";
			this.toolStripButtonSearchGroup.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonSearchGroup.Text = "グループ内検索 (Ctrl+Shift+F)";
			this.toolStripButtonSearchGroup.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonSetup
			// 
			this.toolStripButtonSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSetup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetup.Image")));
			this.toolStripButtonSetup.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonSetup.Name = "toolStripButtonSetup";
			this.toolStripButtonSetup.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonSetup.Text = "設定";
			this.toolStripButtonSetup.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonShowTree
			// 
			this.toolStripButtonShowTree.Checked = true;
			this.toolStripButtonShowTree.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButtonShowTree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonShowTree.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTree.Image")));
			this.toolStripButtonShowTree.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonShowTree.Name = "toolStripButtonShowTree";
			this.toolStripButtonShowTree.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonShowTree.Text = "ツリーを表示";
			this.toolStripButtonShowTree.Visible = false;
			this.toolStripButtonShowTree.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonShowList
			// 
			this.toolStripButtonShowList.Checked = true;
			this.toolStripButtonShowList.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButtonShowList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonShowList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowList.Image")));
			this.toolStripButtonShowList.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonShowList.Name = "toolStripButtonShowList";
			this.toolStripButtonShowList.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonShowList.Text = "リストを表示";
			this.toolStripButtonShowList.Visible = false;
			this.toolStripButtonShowList.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonShowEditor
			// 
			this.toolStripButtonShowEditor.Checked = true;
			this.toolStripButtonShowEditor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButtonShowEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonShowEditor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowEditor.Image")));
			this.toolStripButtonShowEditor.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonShowEditor.Name = "toolStripButtonShowEditor";
			this.toolStripButtonShowEditor.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonShowEditor.Text = "エディタを表示";
			this.toolStripButtonShowEditor.Visible = false;
			this.toolStripButtonShowEditor.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonShowMaxEditor
			// 
			this.toolStripButtonShowMaxEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonShowMaxEditor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowMaxEditor.Image")));
			this.toolStripButtonShowMaxEditor.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonShowMaxEditor.Name = "toolStripButtonShowMaxEditor";
			this.toolStripButtonShowMaxEditor.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonShowMaxEditor.Text = "エディタを最大表示";
			this.toolStripButtonShowMaxEditor.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonShowSticky
			// 
			this.toolStripButtonShowSticky.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonShowSticky.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowSticky.Image")));
			this.toolStripButtonShowSticky.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonShowSticky.Name = "toolStripButtonShowSticky";
			this.toolStripButtonShowSticky.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonShowSticky.ToolTipText = "付箋を表示";
			this.toolStripButtonShowSticky.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparatorE
			// 
			this.toolStripSeparatorE.Name = "toolStripSeparatorE";
			this.toolStripSeparatorE.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripButtonZoomOut
			// 
			this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonZoomOut.Enabled = false;
			this.toolStripButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomOut.Image")));
			this.toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
			this.toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonZoomOut.Text = "縮小 (Alt+↑)";
			this.toolStripButtonZoomOut.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripComboBoxZoomSetup
			// 
			this.toolStripComboBoxZoomSetup.AutoSize = false;
			this.toolStripComboBoxZoomSetup.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripComboBoxZoomSetup.DropDownWidth = 55;
			this.toolStripComboBoxZoomSetup.Enabled = false;
			this.toolStripComboBoxZoomSetup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.toolStripComboBoxZoomSetup.Items.AddRange(new object[] {
            "500%",
            "200%",
            "150%",
            "100%",
            "75%",
            "50%",
            "25%",
            "10%"});
			this.toolStripComboBoxZoomSetup.Name = "toolStripComboBoxZoomSetup";
			this.toolStripComboBoxZoomSetup.Size = new System.Drawing.Size(55, 23);
			this.toolStripComboBoxZoomSetup.ToolTipText = "倍率設定";
			this.toolStripComboBoxZoomSetup.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxZoomSetup_SelectedIndexChanged);
			this.toolStripComboBoxZoomSetup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxZoomSetup_KeyDown);
			// 
			// toolStripButtonZoomIn
			// 
			this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonZoomIn.Enabled = false;
			this.toolStripButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomIn.Image")));
			this.toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
			this.toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonZoomIn.Text = "拡大 (Alt+↓)";
			this.toolStripButtonZoomIn.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparatorF
			// 
			this.toolStripSeparatorF.Name = "toolStripSeparatorF";
			this.toolStripSeparatorF.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripButtonPrint
			// 
			this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPrint.Enabled = false;
			this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
			this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonPrint.Name = "toolStripButtonPrint";
			this.toolStripButtonPrint.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonPrint.Text = "印刷 (Ctrl+P)";
			this.toolStripButtonPrint.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripSeparatorG
			// 
			this.toolStripSeparatorG.Name = "toolStripSeparatorG";
			this.toolStripSeparatorG.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripButtonHelp
			// 
			this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHelp.Image")));
			this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonHelp.Name = "toolStripButtonHelp";
			this.toolStripButtonHelp.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonHelp.Text = "Memonヘルプ (F1)";
			this.toolStripButtonHelp.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonUpdate
			// 
			this.toolStripButtonUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUpdate.Image")));
			this.toolStripButtonUpdate.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
			this.toolStripButtonUpdate.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonUpdate.Text = "Memonの更新を確認";
			this.toolStripButtonUpdate.ToolTipText = "Memonの更新を確認";
			this.toolStripButtonUpdate.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// toolStripButtonAbout
			// 
			this.toolStripButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAbout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAbout.Image")));
			this.toolStripButtonAbout.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripButtonAbout.Name = "toolStripButtonAbout";
			this.toolStripButtonAbout.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonAbout.Text = "Memonについて";
			this.toolStripButtonAbout.Click += new System.EventHandler(this.ToolStripHandler);
			// 
			// contextMenuStripToolStripButton
			// 
			this.contextMenuStripToolStripButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemCreateNewMemoFile,
            this.toolStripContextMenuItemCreateNewMemo,
            this.toolStripContextMenuItemCreateNewGroup,
            this.toolStripContextMenuItemOpen,
            this.toolStripContextMenuItemSave,
            this.toolStripSeparator21,
            this.toolStripContextMenuItemBack,
            this.toolStripContextMenuItemForward,
            this.toolStripSeparator22,
            this.toolStripContextMenuItemUndo,
            this.toolStripContextMenuItemRedo,
            this.toolStripSeparator23,
            this.toolStripContextMenuItemCut,
            this.toolStripContextMenuItemCopy,
            this.toolStripContextMenuItemPaste,
            this.toolStripContextMenuItemDelete,
            this.toolStripSeparator24,
            this.toolStripContextMenuItemSearch,
            this.toolStripContextMenuItemSearchGroup,
            this.toolStripContextMenuItemSetup,
            this.toolStripContextMenuItemShowTree,
            this.toolStripContextMenuItemShowList,
            this.toolStripContextMenuItemShowEditor,
            this.toolStripContextMenuItemShowMaxEditor,
            this.toolStripContextMenuItemShowSticky,
            this.toolStripSeparator25,
            this.toolStripContextMenuItemZoomOut,
            this.toolStripContextMenuItemZoomSetup,
            this.toolStripContextMenuItemZoomIn,
            this.toolStripSeparator26,
            this.toolStripContextMenuItemPrint,
            this.toolStripSeparator5,
            this.toolStripContextMenuItemHelp,
            this.toolStripContextMenuItemUpdate,
            this.toolStripContextMenuItemAbout});
			this.contextMenuStripToolStripButton.Name = "contextMenuStripToolBar";
			this.contextMenuStripToolStripButton.Size = new System.Drawing.Size(192, 662);
			// 
			// toolStripContextMenuItemCreateNewMemoFile
			// 
			this.toolStripContextMenuItemCreateNewMemoFile.Checked = true;
			this.toolStripContextMenuItemCreateNewMemoFile.CheckOnClick = true;
			this.toolStripContextMenuItemCreateNewMemoFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemCreateNewMemoFile.Name = "toolStripContextMenuItemCreateNewMemoFile";
			this.toolStripContextMenuItemCreateNewMemoFile.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemCreateNewMemoFile.Text = "新規メモファイル作成";
			this.toolStripContextMenuItemCreateNewMemoFile.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemCreateNewMemo
			// 
			this.toolStripContextMenuItemCreateNewMemo.Checked = true;
			this.toolStripContextMenuItemCreateNewMemo.CheckOnClick = true;
			this.toolStripContextMenuItemCreateNewMemo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemCreateNewMemo.Name = "toolStripContextMenuItemCreateNewMemo";
			this.toolStripContextMenuItemCreateNewMemo.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemCreateNewMemo.Text = "新規メモ作成";
			this.toolStripContextMenuItemCreateNewMemo.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemCreateNewGroup
			// 
			this.toolStripContextMenuItemCreateNewGroup.Checked = true;
			this.toolStripContextMenuItemCreateNewGroup.CheckOnClick = true;
			this.toolStripContextMenuItemCreateNewGroup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemCreateNewGroup.Name = "toolStripContextMenuItemCreateNewGroup";
			this.toolStripContextMenuItemCreateNewGroup.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemCreateNewGroup.Text = "新規グループ作成";
			this.toolStripContextMenuItemCreateNewGroup.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemOpen
			// 
			this.toolStripContextMenuItemOpen.Checked = true;
			this.toolStripContextMenuItemOpen.CheckOnClick = true;
			this.toolStripContextMenuItemOpen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemOpen.Name = "toolStripContextMenuItemOpen";
			this.toolStripContextMenuItemOpen.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemOpen.Text = "メモファイルを開く";
			this.toolStripContextMenuItemOpen.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemSave
			// 
			this.toolStripContextMenuItemSave.Checked = true;
			this.toolStripContextMenuItemSave.CheckOnClick = true;
			this.toolStripContextMenuItemSave.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemSave.Name = "toolStripContextMenuItemSave";
			this.toolStripContextMenuItemSave.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemSave.Text = "メモファイルの上書き保存";
			this.toolStripContextMenuItemSave.Visible = false;
			this.toolStripContextMenuItemSave.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripContextMenuItemBack
			// 
			this.toolStripContextMenuItemBack.Checked = true;
			this.toolStripContextMenuItemBack.CheckOnClick = true;
			this.toolStripContextMenuItemBack.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemBack.Name = "toolStripContextMenuItemBack";
			this.toolStripContextMenuItemBack.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemBack.Text = "前に戻る";
			this.toolStripContextMenuItemBack.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemForward
			// 
			this.toolStripContextMenuItemForward.Checked = true;
			this.toolStripContextMenuItemForward.CheckOnClick = true;
			this.toolStripContextMenuItemForward.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemForward.Name = "toolStripContextMenuItemForward";
			this.toolStripContextMenuItemForward.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemForward.Text = "次に進む";
			this.toolStripContextMenuItemForward.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripContextMenuItemUndo
			// 
			this.toolStripContextMenuItemUndo.Checked = true;
			this.toolStripContextMenuItemUndo.CheckOnClick = true;
			this.toolStripContextMenuItemUndo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemUndo.Name = "toolStripContextMenuItemUndo";
			this.toolStripContextMenuItemUndo.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemUndo.Text = "元に戻す";
			this.toolStripContextMenuItemUndo.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemRedo
			// 
			this.toolStripContextMenuItemRedo.Checked = true;
			this.toolStripContextMenuItemRedo.CheckOnClick = true;
			this.toolStripContextMenuItemRedo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemRedo.Name = "toolStripContextMenuItemRedo";
			this.toolStripContextMenuItemRedo.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemRedo.Text = "やり直し";
			this.toolStripContextMenuItemRedo.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripContextMenuItemCut
			// 
			this.toolStripContextMenuItemCut.Checked = true;
			this.toolStripContextMenuItemCut.CheckOnClick = true;
			this.toolStripContextMenuItemCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemCut.Name = "toolStripContextMenuItemCut";
			this.toolStripContextMenuItemCut.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemCut.Text = "切り取り";
			this.toolStripContextMenuItemCut.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemCopy
			// 
			this.toolStripContextMenuItemCopy.Checked = true;
			this.toolStripContextMenuItemCopy.CheckOnClick = true;
			this.toolStripContextMenuItemCopy.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemCopy.Name = "toolStripContextMenuItemCopy";
			this.toolStripContextMenuItemCopy.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemCopy.Text = "コピー";
			this.toolStripContextMenuItemCopy.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemPaste
			// 
			this.toolStripContextMenuItemPaste.Checked = true;
			this.toolStripContextMenuItemPaste.CheckOnClick = true;
			this.toolStripContextMenuItemPaste.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemPaste.Name = "toolStripContextMenuItemPaste";
			this.toolStripContextMenuItemPaste.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemPaste.Text = "貼り付け";
			this.toolStripContextMenuItemPaste.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemDelete
			// 
			this.toolStripContextMenuItemDelete.Checked = true;
			this.toolStripContextMenuItemDelete.CheckOnClick = true;
			this.toolStripContextMenuItemDelete.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemDelete.Name = "toolStripContextMenuItemDelete";
			this.toolStripContextMenuItemDelete.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemDelete.Text = "削除";
			this.toolStripContextMenuItemDelete.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripContextMenuItemSearch
			// 
			this.toolStripContextMenuItemSearch.Checked = true;
			this.toolStripContextMenuItemSearch.CheckOnClick = true;
			this.toolStripContextMenuItemSearch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemSearch.Name = "toolStripContextMenuItemSearch";
			this.toolStripContextMenuItemSearch.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemSearch.Text = "検索";
			this.toolStripContextMenuItemSearch.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemSearchGroup
			// 
			this.toolStripContextMenuItemSearchGroup.Checked = true;
			this.toolStripContextMenuItemSearchGroup.CheckOnClick = true;
			this.toolStripContextMenuItemSearchGroup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemSearchGroup.Name = "toolStripContextMenuItemSearchGroup";
			this.toolStripContextMenuItemSearchGroup.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemSearchGroup.Text = "グループ内検索";
			this.toolStripContextMenuItemSearchGroup.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemSetup
			// 
			this.toolStripContextMenuItemSetup.Checked = true;
			this.toolStripContextMenuItemSetup.CheckOnClick = true;
			this.toolStripContextMenuItemSetup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemSetup.Name = "toolStripContextMenuItemSetup";
			this.toolStripContextMenuItemSetup.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemSetup.Text = "設定";
			this.toolStripContextMenuItemSetup.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemShowTree
			// 
			this.toolStripContextMenuItemShowTree.CheckOnClick = true;
			this.toolStripContextMenuItemShowTree.Name = "toolStripContextMenuItemShowTree";
			this.toolStripContextMenuItemShowTree.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemShowTree.Text = "ツリーを表示";
			this.toolStripContextMenuItemShowTree.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemShowList
			// 
			this.toolStripContextMenuItemShowList.CheckOnClick = true;
			this.toolStripContextMenuItemShowList.Name = "toolStripContextMenuItemShowList";
			this.toolStripContextMenuItemShowList.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemShowList.Text = "リストを表示";
			this.toolStripContextMenuItemShowList.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemShowEditor
			// 
			this.toolStripContextMenuItemShowEditor.CheckOnClick = true;
			this.toolStripContextMenuItemShowEditor.Name = "toolStripContextMenuItemShowEditor";
			this.toolStripContextMenuItemShowEditor.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemShowEditor.Text = "エディタを表示";
			this.toolStripContextMenuItemShowEditor.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemShowMaxEditor
			// 
			this.toolStripContextMenuItemShowMaxEditor.Checked = true;
			this.toolStripContextMenuItemShowMaxEditor.CheckOnClick = true;
			this.toolStripContextMenuItemShowMaxEditor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemShowMaxEditor.Name = "toolStripContextMenuItemShowMaxEditor";
			this.toolStripContextMenuItemShowMaxEditor.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemShowMaxEditor.Text = "エディタを最大表示";
			this.toolStripContextMenuItemShowMaxEditor.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemShowSticky
			// 
			this.toolStripContextMenuItemShowSticky.Checked = true;
			this.toolStripContextMenuItemShowSticky.CheckOnClick = true;
			this.toolStripContextMenuItemShowSticky.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemShowSticky.Name = "toolStripContextMenuItemShowSticky";
			this.toolStripContextMenuItemShowSticky.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemShowSticky.Text = "付箋を表示";
			this.toolStripContextMenuItemShowSticky.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripContextMenuItemZoomOut
			// 
			this.toolStripContextMenuItemZoomOut.Checked = true;
			this.toolStripContextMenuItemZoomOut.CheckOnClick = true;
			this.toolStripContextMenuItemZoomOut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemZoomOut.Name = "toolStripContextMenuItemZoomOut";
			this.toolStripContextMenuItemZoomOut.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemZoomOut.Text = "縮小";
			this.toolStripContextMenuItemZoomOut.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemZoomSetup
			// 
			this.toolStripContextMenuItemZoomSetup.Checked = true;
			this.toolStripContextMenuItemZoomSetup.CheckOnClick = true;
			this.toolStripContextMenuItemZoomSetup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemZoomSetup.Name = "toolStripContextMenuItemZoomSetup";
			this.toolStripContextMenuItemZoomSetup.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemZoomSetup.Text = "倍率指定";
			this.toolStripContextMenuItemZoomSetup.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemZoomIn
			// 
			this.toolStripContextMenuItemZoomIn.Checked = true;
			this.toolStripContextMenuItemZoomIn.CheckOnClick = true;
			this.toolStripContextMenuItemZoomIn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemZoomIn.Name = "toolStripContextMenuItemZoomIn";
			this.toolStripContextMenuItemZoomIn.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemZoomIn.Text = "拡大";
			this.toolStripContextMenuItemZoomIn.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			this.toolStripSeparator26.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripContextMenuItemPrint
			// 
			this.toolStripContextMenuItemPrint.Checked = true;
			this.toolStripContextMenuItemPrint.CheckOnClick = true;
			this.toolStripContextMenuItemPrint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemPrint.Name = "toolStripContextMenuItemPrint";
			this.toolStripContextMenuItemPrint.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemPrint.Text = "印刷";
			this.toolStripContextMenuItemPrint.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(188, 6);
			// 
			// toolStripContextMenuItemHelp
			// 
			this.toolStripContextMenuItemHelp.Checked = true;
			this.toolStripContextMenuItemHelp.CheckOnClick = true;
			this.toolStripContextMenuItemHelp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemHelp.Name = "toolStripContextMenuItemHelp";
			this.toolStripContextMenuItemHelp.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemHelp.Text = "Memonヘルプ";
			this.toolStripContextMenuItemHelp.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemUpdate
			// 
			this.toolStripContextMenuItemUpdate.Checked = true;
			this.toolStripContextMenuItemUpdate.CheckOnClick = true;
			this.toolStripContextMenuItemUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemUpdate.Name = "toolStripContextMenuItemUpdate";
			this.toolStripContextMenuItemUpdate.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemUpdate.Text = "Memonの更新を確認";
			this.toolStripContextMenuItemUpdate.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemAbout
			// 
			this.toolStripContextMenuItemAbout.Checked = true;
			this.toolStripContextMenuItemAbout.CheckOnClick = true;
			this.toolStripContextMenuItemAbout.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripContextMenuItemAbout.Name = "toolStripContextMenuItemAbout";
			this.toolStripContextMenuItemAbout.Size = new System.Drawing.Size(191, 22);
			this.toolStripContextMenuItemAbout.Text = "Memonについて";
			this.toolStripContextMenuItemAbout.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = "G:\\dev\\Memon\\bin\\Release\\MemonHelp.chm";
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.contextMenuStripTaskbar;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "Memon";
			this.notifyIcon.Visible = true;
			this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
			this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
			// 
			// contextMenuStripTaskbar
			// 
			this.contextMenuStripTaskbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemTaskbarShow,
            this.toolStripContextMenuItemTaskbarShowSticky,
            this.toolStripContextMenuItemTaskbarHideSticky,
            this.toolStripSeparator6,
            this.toolStripContextMenuItemTaskbarExit});
			this.contextMenuStripTaskbar.Name = "contextMenuStripTaskbar";
			this.contextMenuStripTaskbar.ShowImageMargin = false;
			this.contextMenuStripTaskbar.Size = new System.Drawing.Size(140, 98);
			// 
			// toolStripContextMenuItemTaskbarShow
			// 
			this.toolStripContextMenuItemTaskbarShow.Name = "toolStripContextMenuItemTaskbarShow";
			this.toolStripContextMenuItemTaskbarShow.Size = new System.Drawing.Size(139, 22);
			this.toolStripContextMenuItemTaskbarShow.Text = "Memonを表示(&S)";
			this.toolStripContextMenuItemTaskbarShow.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTaskbarShowSticky
			// 
			this.toolStripContextMenuItemTaskbarShowSticky.Name = "toolStripContextMenuItemTaskbarShowSticky";
			this.toolStripContextMenuItemTaskbarShowSticky.Size = new System.Drawing.Size(139, 22);
			this.toolStripContextMenuItemTaskbarShowSticky.Text = "付箋を表示(&T)";
			this.toolStripContextMenuItemTaskbarShowSticky.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemTaskbarHideSticky
			// 
			this.toolStripContextMenuItemTaskbarHideSticky.Name = "toolStripContextMenuItemTaskbarHideSticky";
			this.toolStripContextMenuItemTaskbarHideSticky.Size = new System.Drawing.Size(139, 22);
			this.toolStripContextMenuItemTaskbarHideSticky.Text = "付箋を隠す(&H)";
			this.toolStripContextMenuItemTaskbarHideSticky.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(136, 6);
			// 
			// toolStripContextMenuItemTaskbarExit
			// 
			this.toolStripContextMenuItemTaskbarExit.Name = "toolStripContextMenuItemTaskbarExit";
			this.toolStripContextMenuItemTaskbarExit.Size = new System.Drawing.Size(139, 22);
			this.toolStripContextMenuItemTaskbarExit.Text = "Memonの終了(&X)";
			this.toolStripContextMenuItemTaskbarExit.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// importFileDialog
			// 
			this.importFileDialog.DefaultExt = "txt";
			this.importFileDialog.Filter = "テキストファイル(*.txt)|*.txt";
			this.importFileDialog.Multiselect = true;
			this.importFileDialog.Title = "テキストファイルを選択";
			// 
			// panelRight
			// 
			this.panelRight.BackColor = System.Drawing.SystemColors.Desktop;
			this.panelRight.Controls.Add(this.splitterHorizontal);
			this.panelRight.Controls.Add(this.panelRichText);
			this.panelRight.Controls.Add(this.panelListView);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(157, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(627, 493);
			this.panelRight.TabIndex = 18;
			// 
			// splitterHorizontal
			// 
			this.splitterHorizontal.BackColor = System.Drawing.SystemColors.Control;
			this.splitterHorizontal.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitterHorizontal.Location = new System.Drawing.Point(0, 110);
			this.splitterHorizontal.Name = "splitterHorizontal";
			this.splitterHorizontal.Size = new System.Drawing.Size(627, 5);
			this.splitterHorizontal.TabIndex = 19;
			this.splitterHorizontal.TabStop = false;
			// 
			// panelRichText
			// 
			this.panelRichText.BackColor = System.Drawing.SystemColors.Control;
			this.panelRichText.Controls.Add(this.richTextBox);
			this.panelRichText.Controls.Add(this.panelRichTextLeft);
			this.panelRichText.Controls.Add(this.panelRichTextHeader);
			this.panelRichText.Controls.Add(this.toolStripEdit);
			this.panelRichText.Controls.Add(this.panelBackSplitter);
			this.panelRichText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRichText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelRichText.Location = new System.Drawing.Point(0, 110);
			this.panelRichText.Name = "panelRichText";
			this.panelRichText.Size = new System.Drawing.Size(627, 383);
			this.panelRichText.TabIndex = 18;
			this.panelRichText.Visible = false;
			// 
			// contextMenuStripEdit
			// 
			this.contextMenuStripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripContextMenuItemEditUndo,
            this.toolStripContextMenuItemEditRedo,
            this.toolStripSeparator19,
            this.toolStripContextMenuItemEditCut,
            this.toolStripContextMenuItemEditCopy,
            this.toolStripContextMenuItemEditPaste,
            this.toolStripContextMenuItemEditUnformattedTextPaste,
            this.toolStripContextMenuItemEditDelete,
            this.toolStripSeparator20,
            this.toolStripContextMenuItemEditSelectAll,
            this.toolStripContextMenuItemEditGoogleSearch});
			this.contextMenuStripEdit.Name = "contextMenuStrip";
			this.contextMenuStripEdit.Size = new System.Drawing.Size(217, 214);
			// 
			// toolStripContextMenuItemEditUndo
			// 
			this.toolStripContextMenuItemEditUndo.Enabled = false;
			this.toolStripContextMenuItemEditUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemEditUndo.Image")));
			this.toolStripContextMenuItemEditUndo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemEditUndo.Name = "toolStripContextMenuItemEditUndo";
			this.toolStripContextMenuItemEditUndo.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditUndo.Text = "元に戻す(&U)";
			this.toolStripContextMenuItemEditUndo.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemEditRedo
			// 
			this.toolStripContextMenuItemEditRedo.Enabled = false;
			this.toolStripContextMenuItemEditRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemEditRedo.Image")));
			this.toolStripContextMenuItemEditRedo.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemEditRedo.Name = "toolStripContextMenuItemEditRedo";
			this.toolStripContextMenuItemEditRedo.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditRedo.Text = "やり直し(&R)";
			this.toolStripContextMenuItemEditRedo.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(213, 6);
			// 
			// toolStripContextMenuItemEditCut
			// 
			this.toolStripContextMenuItemEditCut.Enabled = false;
			this.toolStripContextMenuItemEditCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemEditCut.Image")));
			this.toolStripContextMenuItemEditCut.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemEditCut.Name = "toolStripContextMenuItemEditCut";
			this.toolStripContextMenuItemEditCut.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditCut.Text = "切り取り(&T)";
			this.toolStripContextMenuItemEditCut.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemEditCopy
			// 
			this.toolStripContextMenuItemEditCopy.Enabled = false;
			this.toolStripContextMenuItemEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemEditCopy.Image")));
			this.toolStripContextMenuItemEditCopy.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemEditCopy.Name = "toolStripContextMenuItemEditCopy";
			this.toolStripContextMenuItemEditCopy.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditCopy.Text = "コピー(&C)";
			this.toolStripContextMenuItemEditCopy.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemEditPaste
			// 
			this.toolStripContextMenuItemEditPaste.Enabled = false;
			this.toolStripContextMenuItemEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemEditPaste.Image")));
			this.toolStripContextMenuItemEditPaste.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemEditPaste.Name = "toolStripContextMenuItemEditPaste";
			this.toolStripContextMenuItemEditPaste.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditPaste.Text = "貼り付け(&P)";
			this.toolStripContextMenuItemEditPaste.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemEditUnformattedTextPaste
			// 
			this.toolStripContextMenuItemEditUnformattedTextPaste.Enabled = false;
			this.toolStripContextMenuItemEditUnformattedTextPaste.Name = "toolStripContextMenuItemEditUnformattedTextPaste";
			this.toolStripContextMenuItemEditUnformattedTextPaste.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditUnformattedTextPaste.Text = "書式なしテキストで貼り付け(&S)";
			this.toolStripContextMenuItemEditUnformattedTextPaste.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemEditDelete
			// 
			this.toolStripContextMenuItemEditDelete.Enabled = false;
			this.toolStripContextMenuItemEditDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripContextMenuItemEditDelete.Image")));
			this.toolStripContextMenuItemEditDelete.ImageTransparentColor = System.Drawing.Color.Black;
			this.toolStripContextMenuItemEditDelete.Name = "toolStripContextMenuItemEditDelete";
			this.toolStripContextMenuItemEditDelete.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditDelete.Text = "削除(&D)";
			this.toolStripContextMenuItemEditDelete.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(213, 6);
			// 
			// toolStripContextMenuItemEditSelectAll
			// 
			this.toolStripContextMenuItemEditSelectAll.Enabled = false;
			this.toolStripContextMenuItemEditSelectAll.Name = "toolStripContextMenuItemEditSelectAll";
			this.toolStripContextMenuItemEditSelectAll.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditSelectAll.Text = "すべて選択(&A)";
			this.toolStripContextMenuItemEditSelectAll.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// toolStripContextMenuItemEditGoogleSearch
			// 
			this.toolStripContextMenuItemEditGoogleSearch.Enabled = false;
			this.toolStripContextMenuItemEditGoogleSearch.Name = "toolStripContextMenuItemEditGoogleSearch";
			this.toolStripContextMenuItemEditGoogleSearch.Size = new System.Drawing.Size(216, 22);
			this.toolStripContextMenuItemEditGoogleSearch.Text = "Googleで検索(&9)";
			this.toolStripContextMenuItemEditGoogleSearch.Click += new System.EventHandler(this.ToolStripContextHandler);
			// 
			// panelRichTextLeft
			// 
			this.panelRichTextLeft.BackColor = System.Drawing.Color.White;
			this.panelRichTextLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelRichTextLeft.Enabled = false;
			this.panelRichTextLeft.Location = new System.Drawing.Point(0, 48);
			this.panelRichTextLeft.Name = "panelRichTextLeft";
			this.panelRichTextLeft.Size = new System.Drawing.Size(15, 335);
			this.panelRichTextLeft.TabIndex = 42;
			// 
			// panelRichTextHeader
			// 
			this.panelRichTextHeader.BackColor = System.Drawing.SystemColors.Window;
			this.panelRichTextHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRichTextHeader.Location = new System.Drawing.Point(0, 28);
			this.panelRichTextHeader.Name = "panelRichTextHeader";
			this.panelRichTextHeader.Size = new System.Drawing.Size(627, 20);
			this.panelRichTextHeader.TabIndex = 40;
			this.panelRichTextHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHeader_Paint);
			// 
			// toolStripEdit
			// 
			this.toolStripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripEditLabelDummy,
            this.toolStripEditComboBoxFontName,
            this.toolStripEditComboBoxFontSize,
            this.toolStripEditButtonBold,
            this.toolStripEditButtonItalic,
            this.toolStripEditButtonUnderline,
            this.toolStripEditButtonStrikeout,
            this.toolStripEditButtonFontColor,
            this.toolStripEditButtonMarker,
            this.toolStripEditButtonLink,
            this.toolStripEditButtonAlignmentLeft,
            this.toolStripEditButtonAlignmentCenter,
            this.toolStripEditButtonAlignmentRight,
            this.toolStripEditButtonBullet,
            this.toolStripEditButtonIndentDecrease,
            this.toolStripEditButtonIndentIncrease,
            this.toolStripEditButtonInsertImage,
            this.toolStripEditButtonInsertDate,
            this.toolStripEditButtonWordWrap,
            this.toolStripEditButtonBackColor,
            this.toolStripEditButtonSticky});
			this.toolStripEdit.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStripEdit.Location = new System.Drawing.Point(0, 5);
			this.toolStripEdit.Name = "toolStripEdit";
			this.toolStripEdit.Size = new System.Drawing.Size(627, 23);
			this.toolStripEdit.TabIndex = 30;
			// 
			// toolStripEditLabelDummy
			// 
			this.toolStripEditLabelDummy.Name = "toolStripEditLabelDummy";
			this.toolStripEditLabelDummy.Size = new System.Drawing.Size(10, 15);
			this.toolStripEditLabelDummy.Text = " ";
			// 
			// toolStripEditComboBoxFontName
			// 
			this.toolStripEditComboBoxFontName.AutoSize = false;
			this.toolStripEditComboBoxFontName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.toolStripEditComboBoxFontName.Name = "toolStripEditComboBoxFontName";
			this.toolStripEditComboBoxFontName.Size = new System.Drawing.Size(150, 23);
			this.toolStripEditComboBoxFontName.ToolTipText = "フォント名";
			this.toolStripEditComboBoxFontName.SelectedIndexChanged += new System.EventHandler(this.ToolStripEditHandler);
			this.toolStripEditComboBoxFontName.TextChanged += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditComboBoxFontSize
			// 
			this.toolStripEditComboBoxFontSize.AutoSize = false;
			this.toolStripEditComboBoxFontSize.DropDownWidth = 50;
			this.toolStripEditComboBoxFontSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.toolStripEditComboBoxFontSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
			this.toolStripEditComboBoxFontSize.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolStripEditComboBoxFontSize.Name = "toolStripEditComboBoxFontSize";
			this.toolStripEditComboBoxFontSize.Size = new System.Drawing.Size(50, 23);
			this.toolStripEditComboBoxFontSize.ToolTipText = "フォントサイズ";
			this.toolStripEditComboBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.ToolStripEditHandler);
			this.toolStripEditComboBoxFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripEditComboBoxFontSize_KeyDown);
			// 
			// toolStripEditButtonBold
			// 
			this.toolStripEditButtonBold.CheckOnClick = true;
			this.toolStripEditButtonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonBold.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonBold.Image")));
			this.toolStripEditButtonBold.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonBold.Name = "toolStripEditButtonBold";
			this.toolStripEditButtonBold.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonBold.ToolTipText = "太字";
			this.toolStripEditButtonBold.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonItalic
			// 
			this.toolStripEditButtonItalic.CheckOnClick = true;
			this.toolStripEditButtonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonItalic.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonItalic.Image")));
			this.toolStripEditButtonItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonItalic.Name = "toolStripEditButtonItalic";
			this.toolStripEditButtonItalic.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonItalic.ToolTipText = "斜体";
			this.toolStripEditButtonItalic.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonUnderline
			// 
			this.toolStripEditButtonUnderline.CheckOnClick = true;
			this.toolStripEditButtonUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonUnderline.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonUnderline.Image")));
			this.toolStripEditButtonUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonUnderline.Name = "toolStripEditButtonUnderline";
			this.toolStripEditButtonUnderline.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonUnderline.ToolTipText = "下線";
			this.toolStripEditButtonUnderline.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonStrikeout
			// 
			this.toolStripEditButtonStrikeout.CheckOnClick = true;
			this.toolStripEditButtonStrikeout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonStrikeout.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonStrikeout.Image")));
			this.toolStripEditButtonStrikeout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonStrikeout.Name = "toolStripEditButtonStrikeout";
			this.toolStripEditButtonStrikeout.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonStrikeout.ToolTipText = "取り消し線";
			this.toolStripEditButtonStrikeout.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonFontColor
			// 
			this.toolStripEditButtonFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonFontColor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonFontColor.Image")));
			this.toolStripEditButtonFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonFontColor.Name = "toolStripEditButtonFontColor";
			this.toolStripEditButtonFontColor.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonFontColor.ToolTipText = "フォントカラー";
			this.toolStripEditButtonFontColor.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonMarker
			// 
			this.toolStripEditButtonMarker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonMarker.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonMarker.Image")));
			this.toolStripEditButtonMarker.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonMarker.Name = "toolStripEditButtonMarker";
			this.toolStripEditButtonMarker.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonMarker.ToolTipText = "マーカー";
			this.toolStripEditButtonMarker.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonLink
			// 
			this.toolStripEditButtonLink.CheckOnClick = true;
			this.toolStripEditButtonLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonLink.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonLink.Image")));
			this.toolStripEditButtonLink.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonLink.Name = "toolStripEditButtonLink";
			this.toolStripEditButtonLink.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonLink.ToolTipText = "リンク";
			this.toolStripEditButtonLink.Visible = false;
			this.toolStripEditButtonLink.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonAlignmentLeft
			// 
			this.toolStripEditButtonAlignmentLeft.CheckOnClick = true;
			this.toolStripEditButtonAlignmentLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonAlignmentLeft.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonAlignmentLeft.Image")));
			this.toolStripEditButtonAlignmentLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonAlignmentLeft.Name = "toolStripEditButtonAlignmentLeft";
			this.toolStripEditButtonAlignmentLeft.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonAlignmentLeft.ToolTipText = "左揃え";
			this.toolStripEditButtonAlignmentLeft.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonAlignmentCenter
			// 
			this.toolStripEditButtonAlignmentCenter.CheckOnClick = true;
			this.toolStripEditButtonAlignmentCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonAlignmentCenter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonAlignmentCenter.Image")));
			this.toolStripEditButtonAlignmentCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonAlignmentCenter.Name = "toolStripEditButtonAlignmentCenter";
			this.toolStripEditButtonAlignmentCenter.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonAlignmentCenter.ToolTipText = "中央揃え";
			this.toolStripEditButtonAlignmentCenter.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonAlignmentRight
			// 
			this.toolStripEditButtonAlignmentRight.CheckOnClick = true;
			this.toolStripEditButtonAlignmentRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonAlignmentRight.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonAlignmentRight.Image")));
			this.toolStripEditButtonAlignmentRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonAlignmentRight.Name = "toolStripEditButtonAlignmentRight";
			this.toolStripEditButtonAlignmentRight.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonAlignmentRight.ToolTipText = "右揃え";
			this.toolStripEditButtonAlignmentRight.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonBullet
			// 
			this.toolStripEditButtonBullet.CheckOnClick = true;
			this.toolStripEditButtonBullet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonBullet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonBullet.Image")));
			this.toolStripEditButtonBullet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonBullet.Name = "toolStripEditButtonBullet";
			this.toolStripEditButtonBullet.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonBullet.ToolTipText = "箇条書き";
			this.toolStripEditButtonBullet.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonIndentDecrease
			// 
			this.toolStripEditButtonIndentDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonIndentDecrease.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonIndentDecrease.Image")));
			this.toolStripEditButtonIndentDecrease.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonIndentDecrease.Name = "toolStripEditButtonIndentDecrease";
			this.toolStripEditButtonIndentDecrease.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonIndentDecrease.ToolTipText = "インデントを減らす";
			this.toolStripEditButtonIndentDecrease.Visible = false;
			this.toolStripEditButtonIndentDecrease.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonIndentIncrease
			// 
			this.toolStripEditButtonIndentIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonIndentIncrease.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonIndentIncrease.Image")));
			this.toolStripEditButtonIndentIncrease.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonIndentIncrease.Name = "toolStripEditButtonIndentIncrease";
			this.toolStripEditButtonIndentIncrease.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonIndentIncrease.ToolTipText = "インデントを増やす";
			this.toolStripEditButtonIndentIncrease.Visible = false;
			this.toolStripEditButtonIndentIncrease.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonInsertImage
			// 
			this.toolStripEditButtonInsertImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonInsertImage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonInsertImage.Image")));
			this.toolStripEditButtonInsertImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonInsertImage.Name = "toolStripEditButtonInsertImage";
			this.toolStripEditButtonInsertImage.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonInsertImage.ToolTipText = "イメージの挿入";
			this.toolStripEditButtonInsertImage.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonInsertDate
			// 
			this.toolStripEditButtonInsertDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonInsertDate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonInsertDate.Image")));
			this.toolStripEditButtonInsertDate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonInsertDate.Name = "toolStripEditButtonInsertDate";
			this.toolStripEditButtonInsertDate.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonInsertDate.ToolTipText = "日時の挿入";
			this.toolStripEditButtonInsertDate.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonWordWrap
			// 
			this.toolStripEditButtonWordWrap.CheckOnClick = true;
			this.toolStripEditButtonWordWrap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonWordWrap.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonWordWrap.Image")));
			this.toolStripEditButtonWordWrap.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonWordWrap.Name = "toolStripEditButtonWordWrap";
			this.toolStripEditButtonWordWrap.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonWordWrap.ToolTipText = "文字列の折り返し";
			this.toolStripEditButtonWordWrap.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonBackColor
			// 
			this.toolStripEditButtonBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonBackColor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonBackColor.Image")));
			this.toolStripEditButtonBackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonBackColor.Name = "toolStripEditButtonBackColor";
			this.toolStripEditButtonBackColor.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonBackColor.ToolTipText = "バックカラー";
			this.toolStripEditButtonBackColor.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// toolStripEditButtonSticky
			// 
			this.toolStripEditButtonSticky.CheckOnClick = true;
			this.toolStripEditButtonSticky.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditButtonSticky.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEditButtonSticky.Image")));
			this.toolStripEditButtonSticky.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditButtonSticky.Name = "toolStripEditButtonSticky";
			this.toolStripEditButtonSticky.Size = new System.Drawing.Size(23, 20);
			this.toolStripEditButtonSticky.ToolTipText = "付箋紙として表示";
			this.toolStripEditButtonSticky.Click += new System.EventHandler(this.ToolStripEditHandler);
			// 
			// panelBackSplitter
			// 
			this.panelBackSplitter.BackColor = System.Drawing.Color.Transparent;
			this.panelBackSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBackSplitter.Location = new System.Drawing.Point(0, 0);
			this.panelBackSplitter.Name = "panelBackSplitter";
			this.panelBackSplitter.Size = new System.Drawing.Size(627, 5);
			this.panelBackSplitter.TabIndex = 26;
			// 
			// panelListView
			// 
			this.panelListView.BackColor = System.Drawing.Color.Transparent;
			this.panelListView.Controls.Add(this.listView);
			this.panelListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelListView.Location = new System.Drawing.Point(0, 0);
			this.panelListView.Name = "panelListView";
			this.panelListView.Size = new System.Drawing.Size(627, 110);
			this.panelListView.TabIndex = 17;
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePicker.CalendarTitleBackColor = System.Drawing.SystemColors.ControlText;
			this.dateTimePicker.Location = new System.Drawing.Point(662, 0);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(122, 19);
			this.dateTimePicker.TabIndex = 39;
			this.dateTimePicker.Visible = false;
			// 
			// imageListCustomIcon
			// 
			this.imageListCustomIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListCustomIcon.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListCustomIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// autoSaveTimer
			// 
			this.autoSaveTimer.Interval = 600000;
			this.autoSaveTimer.Tick += new System.EventHandler(this.autoSaveTimer_Tick);
			// 
			// openImageFileDialog
			// 
			this.openImageFileDialog.DefaultExt = "*.bmp";
			this.openImageFileDialog.Filter = "すべてのイメージファイル|*.bmp;*.jpg;*.gif;*.png;*.tif|ビットマップ|*.bmp|JPEG|*.jpg|GIF|*.gif|PNG|*.png|" +
    "TIFF|*.tif|すべてのファイル|*.*";
			this.openImageFileDialog.Title = "イメージファイルを開く";
			// 
			// openIconFileDialog
			// 
			this.openIconFileDialog.Filter = "すべてのアイコンファイル|*.ico;*.bmp;*.jpg;*.gif;*.png;*.tif|アイコン|*.ico|ビットマップ|*.bmp|" +
    "JPEG|*.jpg|GIF|*.gif|PNG|*.png|TIFF|*.tif|すべてのファイル|*.*";
			this.openIconFileDialog.Title = "カスタムアイコンの選択";
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.dateTimePicker);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Memon";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.contextMenuStripTree.ResumeLayout(false);
			this.panelTreeView.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.contextMenuStripToolStripButton.ResumeLayout(false);
			this.contextMenuStripTaskbar.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelRichText.ResumeLayout(false);
			this.panelRichText.PerformLayout();
			this.contextMenuStripEdit.ResumeLayout(false);
			this.toolStripEdit.ResumeLayout(false);
			this.toolStripEdit.PerformLayout();
			this.panelListView.ResumeLayout(false);
			this.contextMenuStripList.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
