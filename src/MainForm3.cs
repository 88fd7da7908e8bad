/*
 * A Windows Forms window for loading Notes databases through the Domino interop and showing their
 * mail. The fields hold the window's shared state: the loaded records, the current database and
 * its path, progress and stop flags, and the folder tree, result grid and preview controls. The
 * open handler shows a modal file browser window. RunImportWork calls ImportNotesViews and then
 * reports success or failure in a message box, using the same caption in both cases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Domino;
using Aspose.Email.Outlook;

public partial class MainForm3 : Form
{
    private RecordData currentRecord;
    /// <summary>
    /// Created in the constructor, so it is never null once the form exists, even before any
    /// database is loaded.
    /// </summary>
    private List<RecordData> items;
    private Boolean isSingleDatabase;
    private Boolean hasOpenedFile;
    private Boolean stopRequested;
    private int processedCount;
    private int nodeCount;
    private string currentFolderPath;
    private TreeNode rootNode;
    private Boolean isLoaded;
    private string databaseFilePath;
    /// <summary>
    /// Public, together with FolderTree and ProgressPercent, so code outside this class can read or
    /// set them directly.
    /// </summary>
    public NotesDatabase Database;
    private string databaseTitle;
    private MainForm exportContext;
    private Thread loadThread;
    public int ProgressPercent;
    private string outputFolder;
    private Cursor waitCursor;

    private IContainer components;
    private ToolStrip mainToolStrip;
    private ToolStripButton openToolButton;
    private ToolStripButton exportToolButton;
    private ToolStripButton refreshToolButton;
    private ToolStripButton stopToolButton;
    private StatusStrip statusStrip;
    private SplitContainer mainSplitContainer;
    private TabControl contentTabs;
    private TabPage mailTabPage;
    private TabPage attachmentTabPage;
    private DataGridView resultGrid;
    private SplitContainer treeSplitContainer;
    private Panel detailsPanel;
    private OpenFileDialog fileDialog;
    private BackgroundWorker importWorker;
    private FolderBrowserDialog folderBrowserDialog;
    public TreeView FolderTree;
    private ListBox attachmentListBox;
    private WebBrowser previewBrowser;
    private ToolStripStatusLabel statusLabel;
    private ToolStripProgressBar progressBar;
    private ImageList iconImages;
    private PictureBox logoPictureBox;
    private DataGridViewTextBoxColumn numberColumn;
    private DataGridViewTextBoxColumn iconColumn;
    private DataGridViewTextBoxColumn senderColumn;
    private DataGridViewTextBoxColumn subjectColumn;
    private DataGridViewTextBoxColumn toColumn;
    private ToolStripSeparator firstSeparator;
    private ToolStripSeparator secondSeparator;
    private ToolStripSeparator thirdSeparator;
    private ToolStripButton exitToolButton;
    private ToolStripSeparator fourthSeparator;
    private ToolStripSeparator fifthSeparator;
    private ToolStripButton helpToolButton;
    private MenuStrip menuStrip;
    private ToolStripMenuItem fileMenu;
    private ToolStripMenuItem editMenu;
    private ToolStripMenuItem viewMenu;
    private ToolStripMenuItem toolsMenu;
    private ToolStripMenuItem helpMenu;
    private ToolStripMenuItem openMenuItem;
    private ToolStripMenuItem exportMenuItem;
    private ToolStripMenuItem exitMenuItem;
    private ToolStripMenuItem aboutMenuItem;
    private ToolStripMenuItem settingsMenuItem;
    private ToolStripMenuItem attachmentsMenuItem;
    private LinkLabel linkLabel;
    private Label statusLabel2;
    private Label subtitleLabel;
    private Label authorLabel;
    private Label dateLabel;
    private Label subjectLabel;
    private Label pathLabel;
    private Label ccLabel;
    private Label toLabel;
    private Label senderLabel;
    private PictureBox headerPictureBox;
    private PictureBox footerPictureBox;

    List<MapiTask> mapiTasks = new List<MapiTask>();
    List<string> fileNames = new List<string>();
    private List<string> folderPaths = new List<string>();
    List<int> pendingIndexes = new List<int>();
    ArrayList stateCache = CreateList();
    List<TextValues> exportRecords = new List<TextValues>();
    /// <summary>
    /// Starts at -1, a value kept apart from any non-negative kind.
    /// </summary>
    int itemKind = -1;

    string selectedViewName = string.Empty;

    /// <summary>
    /// Used as the caption of both the success box and the error box in RunImportWork, so the two
    /// results appear under one title.
    /// </summary>
    string completionCaption = Module1.cw<string>(1604851791U);
    string currentKey = string.Empty;
    string chosenFilePath = string.Empty;

    private string cachedText = Module1.cx<string>(3805679986U);

    /// <summary>
    /// outputFolder and items are set before InitializeComponent, so they already hold values while
    /// the designer code runs.
    /// </summary>
    public MainForm3()
    {
        outputFolder = Module1.cw<string>(1739464176U);
        items = new List<RecordData>();
        InitializeComponent();

    }


    /// <summary>
    /// The FormContext carries both this window and the new FileBrowserForm, so its OnFormClosed
    /// handler can reach either one after the browser closes. Setting Owner keeps the browser above
    /// this window.
    /// </summary>
    private void ShowOpenDialog(object sender, EventArgs e)
    {
        FormContext context = new FormContext();
        context.Owner = this;
        context.Item = new FileBrowserForm();
        context.Item.Owner = this;
        context.Item.StartPosition = FormStartPosition.CenterScreen;
        context.Item.FormClosed += new FormClosedEventHandler(context.OnFormClosed);
        // ShowDialog blocks this handler until FileBrowserForm closes; the FormClosed subscription is
        // attached before showing so context.OnFormClosed still runs on that close.
        context.Item.ShowDialog();
    }

    /// <summary>
    /// This handler has the BackgroundWorker DoWork signature. Any exception from the import is
    /// caught here and shown with a Hand icon. It therefore never reaches the worker's completion
    /// event as an error, and e.Result is never set.
    /// </summary>
    private void RunImportWork(object sender, DoWorkEventArgs e)
    {
        
        try
        {
            ImportNotesViews();
            // The completion box is shown only when ImportNotesViews returns normally; if it
            // throws, the catch shows the error instead.
            MessageBox.Show(Module1.cw<string>(2362010005U), completionCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        catch (Exception ex)
        {
            // Only the exception's Message is shown, not its type or stack trace.
            MessageBox.Show(ex.Message, completionCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }


    }
}
