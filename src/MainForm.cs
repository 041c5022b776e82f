/*
 * Runs the application's main window and entry point. Main allows one running copy by taking a
 * named mutex, then shows MainForm until it closes and releases the mutex afterwards. The form
 * keeps its working state in fields: a settings object, the loaded XmlDocument and the group and
 * memo nodes in use, copied nodes waiting to be pasted, references to child dialogs, drag-and-drop
 * timing, and window geometry. The constructor builds the designer controls first, then adds a
 * mouse wheel handler, turns on tree sorting and fills the font combo box. Dispose calls
 * SaveStatus while the components are still alive, then disposes the component container and the
 * tray icon.
 */
#region Using directives
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
#endregion

namespace Memon {
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// Win32 SendMessage imported from User32.dll. The int array is marshalled as a pointer to
		/// its first element, so a message that reads or fills a block of integers through lParam
		/// can be sent with it. The return value is the message-specific result as a pointer-sized
		/// integer.
		/// </summary>
		[DllImport("User32.dll")]
		private static extern IntPtr SendMessage(
			IntPtr hWnd,
			int msg,
			int wParam,
			int[] lParam); 

        /// <summary>
        /// Created by the field initializer before the constructor body runs, so it is never null
        /// once the form exists. It is public, so code outside the form can reach it.
        /// </summary>
        public Config config = new Config();
        /// <summary>
        /// Has no initializer, so it stays null until a document is assigned, and any read before
        /// then sees null.
        /// </summary>
        public XmlDocument doc;
        /// <summary>
        /// Starts as an empty string rather than null, so string calls and comparisons work before
        /// any file name is set.
        /// </summary>
        private String fileName = "";
        /// <summary>
        /// Null means no group node is selected. It starts null, as do the current memo node and
        /// the stored hash below.
        /// </summary>
        private XmlNode currentGroupNode = null;
        public XmlNode currentMemoNode = null;
		private String currentMemoMD5Hash = null;
        /// <summary>
        /// Public flag that starts false. Code outside the form can set or read it.
        /// </summary>
        public bool isUpdatedXmlNode = false;
        private SearchForm searchForm = null;
        private SearchGroupForm searchGroupForm = null;
        private SetUpForm setUpForm = null;
        private PasswordForm passwordForm = null;
        private SplashForm splashForm = null;
        private ImportFileForm importFileForm = null;
        /// <summary>
        /// Untyped ArrayList, so each entry comes back as object and needs a cast to XmlNode. It
        /// starts empty rather than null, so Count can be read at once.
        /// </summary>
        private ArrayList copiedXmlMemoNodes = new ArrayList();
        private String focusedListViewTitle = null;
        /// <summary>
        /// The copied group is held three ways: as the XML node, as the tree node, and as that tree
        /// node's full path string. All three are null until something is copied.
        /// </summary>
        private XmlNode copiedXmlGroupNode = null;
        private TreeNode copiedTreeNode = null;
        private String copiedTreeNodeFullPath = null;
        private bool isTreeViewDraggingOver;
        private TreeNode currentTreeNode = null;
        /// <summary>
        /// Starts at EDIT_MODE_NONE.
        /// </summary>
        private EditMode editMode = EditMode.EDIT_MODE_NONE;
        private String selectedMemoPath = null;
        private bool isBackForwardItemSelected = false;
        private string fileVersion = null;
        /// <summary>
        /// These three are value types with no initializer, so they start as Size.Empty,
        /// Point.Empty and FormWindowState.Normal, the enum's zero value.
        /// </summary>
        private Size formSize;
        private Point formLocation;
        private FormWindowState formWindowState;
        /// <summary>
        /// Static because the static Main creates, waits on, releases and closes it. There is one
        /// per process.
        /// </summary>
        private static Mutex mutexObject;
        /// <summary>
        /// Obtained through the static accessor during field initialization, which runs before the
        /// constructor calls InitializeComponent.
        /// </summary>
        private StickyManager stickyManager = StickyManager.GetStickyManagerInstance();
        private string memoBoxPath = String.Empty;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop, so its
        /// handler can touch controls directly. It only ticks while that loop is running.
        /// </summary>
        private System.Windows.Forms.Timer dragDropTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Starts false. The previous drag-over tree node starts null.
        /// </summary>
        private bool isDragDropTimeOver = false;
        private TreeNode prevDragOverItem = null;
		/// <summary>
		/// 128 is only the starting capacity of NewNodeMap, not a limit. If a 129th character is
		/// appended, the StringBuilder grows its buffer instead of failing.
		/// </summary>
		private const int MAPSIZE = 128;
		private StringBuilder NewNodeMap = new StringBuilder(MAPSIZE);
		/// <summary>
		/// Has no initializer, so it is null until assigned.
		/// </summary>
		private string NodeMap;

        #region Controls
        /// <summary>
        /// Dispose checks this container for null. Disposing it disposes every component that was
        /// added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panelTreeView;
        private Panel panelMain;
        public TreeView treeView;
        private Panel panelListView;
        public ListView listView;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderUpdated;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private StatusBar statusBar;
        private Splitter splitterHorizontal;
        private Splitter splitterVertical;
        private Panel panelBackSplitter;
        private Panel panelRichText;
        private MenuStrip menuStrip;
        private ToolStripMenuItem toolStripMenuFile;
        private ToolStrip toolStrip;
        private ToolStripMenuItem toolStripMenuEdit;
        private ToolStripMenuItem toolStripMenuView;
        private ToolStripMenuItem toolStripMenuTool;
        private ToolStripMenuItem toolStripMenuHelp;
        private ToolStripMenuItem toolStripMenuItemCreateNew;
        private ToolStripMenuItem toolStripMenuItemOpen;
        private ToolStripMenuItem toolStripMenuItemClose;
        private ToolStripMenuItem toolStripMenuItemRecentlyMemoFile;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemPrint;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemRename;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemSave;
        private ToolStripMenuItem toolStripMenuItemSaveAs;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItemExit;
        private ToolStripMenuItem toolStripMenuItemCreateNewMemoFile;
        private ToolStripMenuItem toolStripMenuItemCreateNewMemo;
        private ToolStripMenuItem toolStripMenuItemCreateNewGroup;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonCreateNewMemoFile;
        private ToolStripButton toolStripButtonCreateNewMemo;
        private ToolStripButton toolStripButtonCreateNewGroup;
        private ToolStripButton toolStripButtonSave;
        private ToolStripSeparator toolStripSeparatorA;
        private ToolStripSplitButton toolStripSplitButtonBack;
        private ToolStripSplitButton toolStripSplitButtonForward;
        private ToolStripSeparator toolStripSeparatorB;
        private ToolStripButton toolStripButtonUndo;
        private ToolStripButton toolStripButtonRedo;
        private ToolStripSeparator toolStripSeparatorC;
        private ToolStripButton toolStripButtonCut;
        private ToolStripButton toolStripButtonCopy;
        private ToolStripButton toolStripButtonPaste;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripSeparator toolStripSeparatorD;
        private ToolStripButton toolStripButtonSetup;
        private ToolStripButton toolStripButtonShowTree;
        private ToolStripSeparator toolStripSeparatorE;
        private ToolStripButton toolStripButtonZoomOut;
        private ToolStripComboBox toolStripComboBoxZoomSetup;
        private ToolStripButton toolStripButtonZoomIn;
        private ToolStripSeparator toolStripSeparatorF;
        private ToolStripButton toolStripButtonSearch;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripSeparator toolStripSeparatorG;
        private ToolStripButton toolStripButtonHelp;
        private ToolStripButton toolStripButtonShowList;
        private ToolStripButton toolStripButtonShowEditor;
        private ToolStripButton toolStripButtonShowMaxEditor;
        private ToolStripMenuItem toolStripMenuItemDummy1;
        private ToolStripMenuItem toolStripMenuItemDummy2;
        private ToolStripMenuItem toolStripMenuItemDummy3;
        private ToolStripMenuItem toolStripMenuItemDummy4;
        private ToolStripMenuItem toolStripMenuItemDummy5;
        private ToolStripMenuItem toolStripMenuItemUndo;
        private ToolStripMenuItem toolStripMenuItemRedo;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItemCut;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem toolStripMenuItemPaste;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolStripMenuItemSelectAll;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripMenuItemSearch;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem toolStripMenuItemZoomIn;
        private ToolStripMenuItem toolStripMenuItemZoomOut;
        private ToolStripMenuItem toolStripMenuItemZoomSetup;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem toolStripMenuItemShowTree;
        private ToolStripMenuItem toolStripMenuItemShowList;
        private ToolStripMenuItem toolStripMenuItemShowEditor;
        private ToolStripMenuItem toolStripMenuItemShowMaxEditor;
        private ToolStripMenuItem toolStripMenuItemSetup;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem toolStripMenuItemAbout;
        private ContextMenuStrip contextMenuStripTree;
        private ToolStripMenuItem toolStripContextMenuItemTreeCut;
        private ToolStripMenuItem toolStripContextMenuItemTreeCopy;
        private ToolStripMenuItem toolStripContextMenuItemTreePaste;
        private ToolStripMenuItem toolStripContextMenuItemTreeDelete;
        private ToolStripSeparator toolStripContextMenuSeparator3;
        private ToolStripMenuItem toolStripContextMenuItemTreeRename;
        private ToolStripSeparator toolStripContextMenuSeparator4;
        private ToolStripMenuItem toolStripContextMenuItemTreeSearchGroup;
        private ToolStripButton toolStripButtonAbout;
        private ContextMenuStrip contextMenuStripList;
        private ToolStripMenuItem toolStripContextMenuItemListCut;
        private ToolStripMenuItem toolStripContextMenuItemListCopy;
        private ToolStripMenuItem toolStripContextMenuItemListPaste;
        private ToolStripMenuItem toolStripContextMenuItemListDelete;
        private ToolStripMenuItem toolStripContextMenuItemListSelectAll;
        private ToolStripMenuItem toolStripContextMenuItemListRename;
        private ContextMenuStrip contextMenuStripEdit;
        private ToolStripMenuItem toolStripContextMenuItemEditUndo;
        private ToolStripMenuItem toolStripContextMenuItemEditRedo;
        private ToolStripMenuItem toolStripContextMenuItemEditCut;
        private ToolStripMenuItem toolStripContextMenuItemEditCopy;
        private ToolStripMenuItem toolStripContextMenuItemEditPaste;
        private ToolStripMenuItem toolStripContextMenuItemEditDelete;
        private ToolStripMenuItem toolStripContextMenuItemEditSelectAll;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem toolStripMenuItemMove;
        private ToolStripMenuItem toolStripMenuItemBack;
        private ToolStripMenuItem toolStripMenuItemForward;
        private ToolStripSeparator toolStripSeparatorMove;
        private ContextMenuStrip contextMenuStripToolStripButton;
        private ToolStripMenuItem toolStripContextMenuItemCreateNewMemoFile;
        private ToolStripMenuItem toolStripContextMenuItemCreateNewMemo;
        private ToolStripMenuItem toolStripContextMenuItemCreateNewGroup;
        private ToolStripMenuItem toolStripContextMenuItemOpen;
        private ToolStripMenuItem toolStripContextMenuItemSave;
        private ToolStripMenuItem toolStripContextMenuItemBack;
        private ToolStripMenuItem toolStripContextMenuItemForward;
        private ToolStripMenuItem toolStripContextMenuItemUndo;
        private ToolStripMenuItem toolStripContextMenuItemRedo;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem toolStripContextMenuItemCut;
        private ToolStripMenuItem toolStripContextMenuItemCopy;
        private ToolStripMenuItem toolStripContextMenuItemPaste;
        private ToolStripMenuItem toolStripContextMenuItemDelete;
        private ToolStripMenuItem toolStripContextMenuItemSearch;
        private ToolStripMenuItem toolStripContextMenuItemSetup;
        private ToolStripMenuItem toolStripContextMenuItemShowTree;
        private ToolStripMenuItem toolStripContextMenuItemShowList;
        private ToolStripMenuItem toolStripContextMenuItemShowEditor;
        private ToolStripMenuItem toolStripContextMenuItemShowMaxEditor;
        private ToolStripMenuItem toolStripContextMenuItemZoomOut;
        private ToolStripMenuItem toolStripContextMenuItemZoomSetup;
        private ToolStripMenuItem toolStripContextMenuItemZoomIn;
        private ToolStripMenuItem toolStripContextMenuItemPrint;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem toolStripContextMenuItemHelp;
        private ToolStripMenuItem toolStripContextMenuItemAbout;
        private ToolStripSeparator toolStripSeparator5;
        private ColumnHeader columnHeaderCreated;
        private ToolStripButton toolStripButtonSearchGroup;
        private ToolStripMenuItem toolStripMenuItemSearchGroup;
        private ToolStripMenuItem toolStripContextMenuItemSearchGroup;
        private ToolStripMenuItem toolStripMenuItemBackDummy1;
        private ToolStripMenuItem toolStripMenuItemBackDummy2;
        private ToolStripMenuItem toolStripMenuItemBackDummy3;
        private ToolStripMenuItem toolStripMenuItemBackDummy4;
        private ToolStripMenuItem toolStripMenuItemBackDummy5;
        private ToolStripMenuItem toolStripMenuItemBackDummy6;
        private ToolStripMenuItem toolStripMenuItemBackDummy7;
        private ToolStripMenuItem toolStripMenuItemBackDummy8;
        private ToolStripMenuItem toolStripMenuItemBackDummy9;
        private ToolStripMenuItem toolStripMenuItemBackDummy10;
        private ToolStripMenuItem toolStripMenuItemForwardDummy1;
        private ToolStripMenuItem toolStripMenuItemForwardDummy2;
        private ToolStripMenuItem toolStripMenuItemForwardDummy3;
        private ToolStripMenuItem toolStripMenuItemForwardDummy4;
        private ToolStripMenuItem toolStripMenuItemForwardDummy5;
        private ToolStripMenuItem toolStripMenuItemForwardDummy6;
        private ToolStripMenuItem toolStripMenuItemForwardDummy7;
        private ToolStripMenuItem toolStripMenuItemForwardDummy8;
        private ToolStripMenuItem toolStripMenuItemForwardDummy9;
        private ToolStripMenuItem toolStripMenuItemForwardDummy10;
        private ToolStripButton toolStripButtonUpdate;
        private ToolStripMenuItem toolStripMenuItemUpdate;
        private HelpProvider helpProvider;
        private ToolStripMenuItem toolStripContextMenuItemUpdate;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStripTaskbar;
        private ToolStripMenuItem toolStripContextMenuItemTaskbarExit;
        private ToolStripMenuItem toolStripContextMenuItemTaskbarShow;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripContextMenuItemTreeIcon;
        private ToolStripMenuItem toolStripMenuItemIcon;
        private ToolStripMenuItem toolStripContextMenuItemListIcon;
        private ImageList imageListGroup;
        private ImageList imageListMemo;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolStripContextMenuItemListExport;
        private ToolStripMenuItem toolStripContextMenuItemListExportText;
        private ToolStripMenuItem toolStripMenuItemExport;
        private ToolStripMenuItem toolStripMenuItemExportText;
        private ToolStripSeparator toolStripMenuItem2;
        private FolderBrowserDialog folderBrowserDialog;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem toolStripContextMenuItemTreeExport;
        private ToolStripMenuItem toolStripContextMenuItemTreeExportText;
        private ToolStripMenuItem toolStripContextMenuItemTreeImport;
        private ToolStripMenuItem toolStripMenuItemImport;
        private ToolStripMenuItem toolStripContextMenuItemTreeImportText;
        private ToolStripMenuItem toolStripMenuItemImportText;
        private OpenFileDialog importFileDialog;
        private ToolStripMenuItem toolStripContextMenuItemCreateNewMemoTreeView;
        private ToolStripMenuItem toolStripContextMenuItemCreateNewGroupTreeView;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripContextMenuItemCreateNewMemoListView;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripContextMenuItemListImport;
        private ToolStripMenuItem toolStripContextMenuItemListImportText;
        private ColumnHeader columnHeaderImportance;
        private ToolStripMenuItem toolStripMenuItemImportance;
        private ToolStripMenuItem toolStripMenuItemImportance3;
        private ToolStripMenuItem toolStripMenuItemImportance2;
        private ToolStripMenuItem toolStripMenuItemImportance1;
        private ToolStripMenuItem toolStripMenuItemImportance0;
        private ToolStripMenuItem toolStripContextMenuItemListImportance;
        private ToolStripMenuItem toolStripContextMenuItemListImportance3;
        private ToolStripMenuItem toolStripContextMenuItemListImportance2;
        private ToolStripMenuItem toolStripContextMenuItemListImportance1;
        private ToolStripMenuItem toolStripContextMenuItemListImportance0;
        private ToolStripMenuItem toolStripMenuItemCreateNewSticky;
        private ToolStripButton toolStripButtonCreateNewSticky;
        private ToolStripLabel toolStripLabelDummy;
        private ToolStrip toolStripEdit;
        private ToolStripLabel toolStripEditLabelDummy;
        private ToolStripButton toolStripEditButtonBold;
        private ToolStripButton toolStripEditButtonItalic;
        private ToolStripButton toolStripEditButtonUnderline;
        private ToolStripComboBox toolStripEditComboBoxFontName;
        private ToolStripComboBox toolStripEditComboBoxFontSize;
        private ToolStripButton toolStripEditButtonAlignmentLeft;
        private ToolStripButton toolStripEditButtonAlignmentCenter;
        private ToolStripButton toolStripEditButtonAlignmentRight;
        private ToolStripButton toolStripEditButtonBullet;
        private ToolStripButtonEx toolStripEditButtonFontColor;
        private ColorDialog colorDialog;
        private ToolStripButton toolStripEditButtonInsertImage;
        private OpenFileDialog openImageFileDialog;
        /// <summary>
        /// Like dragDropTimer, this is a Windows Forms timer, so its Tick handler runs on the UI
        /// thread.
        /// </summary>
        private System.Windows.Forms.Timer autoSaveTimer;
        private ToolStripButton toolStripEditButtonStrikeout;
        private ToolStripButton toolStripEditButtonLink;
        private DateTimePicker dateTimePicker;
        private ToolStripButton toolStripEditButtonWordWrap;
        private ToolStripButtonEx toolStripEditButtonMarker;
        private ToolStripButton toolStripEditButtonBackColor;
        public ToolStripButton toolStripEditButtonSticky;
        private ToolStripMenuItem toolStripContextMenuItemTaskbarShowSticky;
        private ToolStripMenuItem toolStripContextMenuItemTaskbarHideSticky;
        private ToolStripButton toolStripButtonShowSticky;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItemShowSticky;
        private ToolStripMenuItem toolStripContextMenuItemShowSticky;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolStripMenuItemShowToolBar;
        private ToolStripMenuItem toolStripMenuItemUnformattedTextPaste;
        private ToolStripMenuItem toolStripContextMenuItemEditUnformattedTextPaste;
        private ImageList imageListCustomIcon;
        private ColumnHeader columnHeaderTag;
        private ToolStripMenuItem toolStripMenuItemTag;
        private ToolStripMenuItem toolStripContextMenuItemListTag;
        private Panel panelRichTextHeader;
        private RichTextEx richTextBox;
        private Panel panelRichTextLeft;
        private ToolStripButton toolStripEditButtonInsertDate;
        private ToolStripMenuItem toolStripContextMenuItemTreeIconStandard;
        private ToolStripMenuItem toolStripContextMenuItemTreeIconCustom;
        private ToolStripMenuItem toolStripMenuItemIconStandard;
        private ToolStripMenuItem toolStripMenuItemIconCustom;
        private ToolStripMenuItem toolStripContextMenuItemListIconStandard;
        private ToolStripMenuItem toolStripContextMenuItemListIconCustom;
        private OpenFileDialog openIconFileDialog;
        private ToolStripButton toolStripEditButtonIndentIncrease;
        private ToolStripButton toolStripEditButtonIndentDecrease;
        private ToolStripMenuItem toolStripMenuItemGoogleSearch;
        private ToolStripMenuItem toolStripContextMenuItemEditGoogleSearch;
        private Panel panelRight;
        #endregion

        #region UserDefine override method
        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm() {
            //
            // required for Windows Form Designer support
            InitializeComponent();
            // Hooked only after InitializeComponent, because richTextBox is created there.
            // Subscribing earlier would dereference a null field.
            richTextBox.MouseWheel += new MouseEventHandler(richTextBox_MouseWheel);
            //
            // Set treeView.Sorted = true
            treeView.Sorted = true;
            //
            // Set font family
            foreach (FontFamily f in FontFamily.Families) {
                // Adds one entry per family returned by FontFamily.Families, so the combo box
                // lists only fonts installed on the machine. Running the constructor twice would
                // add duplicates, but each form instance runs it once.
                toolStripEditComboBoxFontName.Items.Add(f.Name);
            }
        }
        /// <summary>
        /// Disposed of resources being used by the components
        /// </summary>
        protected override void Dispose(bool disposing) {
            // disposing is false on the finalizer path. Managed objects may already be finalized
            // there, so the form touches none of them and only base.Dispose runs.
            if(disposing) {
                if (components != null) {
                    // SaveStatus runs while the child components are still undisposed. Moving it
                    // after components.Dispose would run it against disposed controls. It is also
                    // skipped entirely when components is null.
                    SaveStatus();
                    components.Dispose();
                    // Mono の NotifyIcon はコンテナに入らないので、ここで消す (消さないと終了時にファイナライザが落ちる)
                    notifyIcon.Dispose();
                }
            }
            // Called on both the explicit and the finalizer path, so the base Form always releases
            // its own resources.
            base.Dispose(disposing);
        }
        #endregion

        #region Main
        /// <summary>
        /// The main entry point for the application
        /// </summary>
        [STAThread]
        static void Main() {
			// Collects a text trace of the startup steps. It is appended to the error boxes so the
			// message shows how far startup got before failing.
			string DebugString = "DEBUG START\n";
			// The mutex name is built from two constants joined by "@". Every process that builds
			// the same string shares one mutex, and that is what limits the app to one running
			// copy.
			string appConstName = Constant.MEMON + "@" + Constant.PELROLOR;
			DebugString += "appConstName=" + appConstName + "\n";
			OperatingSystem os = Environment.OSVersion;
			// Matches the NT platform at major version 5 or above, so version 5.1 passes and 4.0
			// does not. On those systems the Global\ prefix puts the name in the global kernel
			// namespace. A copy started in another logon session then finds the same mutex instead
			// of getting a session-local one.
			if (os.Platform == PlatformID.Win32NT && os.Version.Major >= 5) {
				appConstName = @"Global\" + appConstName;
				DebugString += "appConstName=" + appConstName + "\n";
			}

			// If a mutex with this name already exists, the constructor opens it instead of
			// creating a second one.
			try {
				// initiallyOwned is false, so creating or opening the mutex takes no ownership.
				// Ownership is decided by the WaitOne call below.
				mutexObject = new Mutex(false, appConstName);
				DebugString += "new System.Threading.Mutex(false, appConstName)\n";
			} catch (ApplicationException ex) {
				// Shows the collected trace plus the exception message and stack trace. Main then
				// returns without creating the form; mutexObject is null here, so Close is not
				// reached.
				MessageBoxEx.Show(Constant.MESSAGE_MULTIPLEX_START_ERROR + "\n" + DebugString + "\nex.Message=" + ex.Message + "\nex.StackTrace=" + ex.StackTrace, Constant.CAPTION_MULTIPLEX_START_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

            // A timeout of zero makes WaitOne return at once instead of blocking. true means this
            // process now owns the mutex; false means another process holds it.
            if(mutexObject.WaitOne(0, false)) {
                // Called before any form or control is created, so the controls pick up themed
                // rendering.
                Application.EnableVisualStyles();
                DebugString += "Application.EnableVisualStyles()\n";
                // Blocks until the main form closes. The mutex stays owned for the whole run,
                // which keeps any later launch in the else branch.
                Application.Run(new Memon.MainForm());
				DebugString += "Application.Run(new Memon.MainForm())\n";
                // Only the owning thread may release a mutex, so this call belongs in this branch
                // alone. It runs on the same thread that won WaitOne, after Run returns.
                mutexObject.ReleaseMutex();
				DebugString += "mutexObject.ReleaseMutex()\n";
            } else {
                // A second copy reports the error with the trace gathered so far. It falls through
                // to Close without calling ReleaseMutex, since it never owned the mutex.
                MessageBoxEx.Show(Constant.MESSAGE_MULTIPLEX_START_ERROR + "\n" + DebugString, Constant.CAPTION_MULTIPLEX_START_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs in both branches and frees this process's handle. The named mutex object goes
            // away once the last handle to it in any process is closed.
            mutexObject.Close();
        }
        #endregion
    }
}
