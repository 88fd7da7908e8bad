using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Aspose.Email.Outlook.Pst;
using Aspose.Email.Outlook;
using MarkupConverter;
using Domino;
using System.Threading;
using System.IO;

public partial class NotesMigrationForm : Form
{
    public List<string> FolderPaths;
    public List<string> PendingFolderIds;
    public string pstFileName;
    private string selectedPath;
    public string SelectedPath
    {
        get
        {
            return selectedPath;
        }
        set
        {
            selectedPath = value;
        }
    }

    public string Caption;
    private string displayTitle = string.Empty;
    public string Address = string.Empty;
    private string folderKind = string.Empty;
    Thread exportThread;
    bool StopRequested;
    string currentValue = string.Empty;
    int processedCount;
    ArrayList fileList = NewArrayList();
    int selectedIndex;
    string DatabaseTitle;
    string LastFolderPath;
    PersonalStorage personalStorage;
    int errorCount;
    int skippedCount;
    public string exportPath;
    private string OutputFolder = string.Empty;

    IContainer components;
    ProgressBar progressBar;
    Button browseButton;
    TextBox inputBox;
    Label destinationLabel;
    GroupBox formatGroup;
    RadioButton HtmlRadio;
    RadioButton MboxRadio;
    RadioButton EmlRadio;
    RadioButton MsgRadio;
    RadioButton SecondEmlRadio;
    RadioButton PstRadio;
    Button actionButton;
    TextBox outputTextBox;
    Label countLabel;
    FolderBrowserDialog folderDialog;
    SaveFileDialog saveDialog;
    RadioButton VCardRadio;
    RadioButton IcsMsgRadio;
    RadioButton CsvRadio;
    Label messageLabel;
    GroupBox progressGroup;
    Label itemsCaptionLabel;
    Label foldersCaptionLabel;
    Label databaseLabel;
    Label folderCaptionLabel;
    Label folderLabel;
    Label subjectLabel;
    Label databaseCaptionLabel;
    Label subjectCaptionLabel;
    Label pathCaptionLabel;
    ProgressBar folderProgressBar;
    LinkLabel statusLink;
    Label copyrightLabel;
    Label versionLabel;
    PictureBox logoBox;

    public NotesMigrationForm()
    {
        // Cross-thread checks are turned off before the controls are built. The worker methods
        // started from OnStartClick end a run through EnableOptions, ShowDestinationLink and
        // FinishRun, which, like the progress helpers, move to the form's thread themselves.
        SetCrossThreadCallCheck(false);
        InitializeComponent();
    }

    private void HandleLoad(object sender, EventArgs args)
    {
    }

    List<string> CollectFolderNames(TreeNodeCollection nodes, ref List<string> ids)
    {
        TreeNode node = null;

        List<string> names = new List<string>();
        if (nodes != null)
        {
            foreach (TreeNode current in nodes)
            {
                node = current;
                names.Add(GetNodeFullPath(node));
                ids.Add(ObjectToText(GetNodeTag(node)));
                if (IsNodeChecked(node))
                {
                    names.AddRange(CollectFolderNames(GetChildNodes(node), ref ids));
                }
            }
        }
        return names;
    }

    void DisableOtherOptions()
    {
        if (PstRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
        else if (SecondEmlRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
        else if (MsgRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
        else if (EmlRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
        else if (MboxRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
        else if (IcsMsgRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
        else if (HtmlRadio.Checked)
        {
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
        else if (CsvRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(VCardRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
        }
        else if (VCardRadio.Checked)
        {
            SetControlEnabled(HtmlRadio, false);
            SetControlEnabled(MboxRadio, false);
            SetControlEnabled(EmlRadio, false);
            SetControlEnabled(MsgRadio, false);
            SetControlEnabled(SecondEmlRadio, false);
            SetControlEnabled(PstRadio, false);
            SetControlEnabled(IcsMsgRadio, false);
            SetControlEnabled(CsvRadio, false);
        }
    }

    void EnableOptions()
    {
        // Workers call this as they end, so the radios are changed on the form's own thread.
        if (IsInvokeRequired(this))
        {
            InvokeDelegate(new CompletedHandler(EnableOptions), new object[0]);
            return;
        }
        SetControlEnabled(PstRadio, true);
        SetControlEnabled(EmlRadio, true);
        SetControlEnabled(MboxRadio, true);
        SetControlEnabled(HtmlRadio, true);
        SetControlEnabled(MsgRadio, true);
        SetControlEnabled(SecondEmlRadio, true);
        SetControlEnabled(VCardRadio, true);
        SetControlEnabled(IcsMsgRadio, true);
        SetControlEnabled(CsvRadio, true);
    }

    /// <summary>
    /// Shows the destination in the link as a run ends. Workers call it, and it reads the input box
    /// and sets the link on the form's own thread.
    /// </summary>
    void ShowDestinationLink()
    {
        if (IsInvokeRequired(this))
        {
            InvokeDelegate(new CompletedHandler(ShowDestinationLink), new object[0]);
            return;
        }
        SetControlText(statusLink, ObjectToText(GetControlText(inputBox)));
    }

    void OnStartClick(object sender, EventArgs args)
    {
        try
        {
            // The action button's caption is the only run-state flag. It is set to this value just
            // before the worker starts, so a second click while a job runs takes this branch
            // instead of starting another thread.
            if (AreStringsEqual(GetControlText(actionButton), Module1.cy<string>(3580395660u)))
            {
                if (exportThread != null)
                {
                    // The worker is suspended only while the confirmation box is open. It is
                    // resumed right after, whatever the answer, so it is never left suspended.
                    SuspendThread(exportThread);
                }
                // A Yes answer sets StopRequested. Workers read it to skip their remaining
                // import and to show the stopped message instead of the finished one. A No answer
                // clears it again.
                StopRequested = ShowMessageBox(Module1.cy<string>(230005458u), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (exportThread != null)
                {
                    ResumeThread(exportThread);
                }
            }
            else if (AreStringsEqual(GetControlText(actionButton), Module1.cu<string>(3765129807u)))
            {
                // This caption means the job has ended, so the click hides the window instead of
                // starting a new run.
                HideControl(this);
            }
            else
            {
                // This message is informational only. Execution continues into the input check
                // below.
                if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)))
                {
                    ShowMessageBox(Module1.cy<string>(2547077820u), Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // An input that is empty or only whitespace stops here, before any folder or
                // thread is created.
                if (AreStringsEqual(TrimText(GetControlText(inputBox)), string.Empty))
                {
                    ShowMessageBox(Module1.cx<string>(3372638598u), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The radios other than the chosen one are disabled for the whole run.
                // EnableOptions undoes this when a worker finishes.
                DisableOtherOptions();
                // Each export option builds its own output folder under the input path and creates
                // it if it is missing, and only then creates its worker. The order of these checks
                // matters: the two EML options share one folder and one worker.
                if (IsRadioChecked(MsgRadio))
                {
                    OutputFolder = ConcatStrings(GetControlText(inputBox), Module1.cx<string>(3746930575u));
                    if (!DirectoryExists(OutputFolder))
                    {
                        CreateDirectoryAt(OutputFolder);
                    }
                    exportThread = CreateThread(new ThreadStart(ExportMsg));
                }
                else if (IsRadioChecked(MboxRadio))
                {
                    OutputFolder = ConcatStrings(GetControlText(inputBox), Module1.cy<string>(2369596328u));
                    if (!DirectoryExists(OutputFolder))
                    {
                        CreateDirectoryAt(OutputFolder);
                    }
                    exportThread = CreateThread(new ThreadStart(ExportMbox));
                }
                else if (IsRadioChecked(HtmlRadio))
                {
                    OutputFolder = ConcatStrings(GetControlText(inputBox), Module1.cw<string>(1293516388u));
                    if (!DirectoryExists(OutputFolder))
                    {
                        CreateDirectoryAt(OutputFolder);
                    }
                    exportThread = CreateThread(new ThreadStart(ExportHtml));
                }
                else if (IsRadioChecked(SecondEmlRadio) || IsRadioChecked(EmlRadio))
                {
                    OutputFolder = ConcatStrings(GetControlText(inputBox), Module1.cv<string>(2100097870u));
                    if (!DirectoryExists(OutputFolder))
                    {
                        CreateDirectoryAt(OutputFolder);
                    }
                    exportThread = CreateThread(new ThreadStart(ExportEml));
                }
                else if (IsRadioChecked(IcsMsgRadio))
                {
                    OutputFolder = ConcatStrings(GetControlText(inputBox), Module1.cv<string>(1226130031u));
                    if (!DirectoryExists(OutputFolder))
                    {
                        CreateDirectoryAt(OutputFolder);
                    }
                    exportThread = CreateThread(new ThreadStart(ExportCalendarAndTasks));
                }
                else if (IsRadioChecked(VCardRadio))
                {
                    OutputFolder = ConcatStrings(GetControlText(inputBox), Module1.cv<string>(2379965008u));
                    if (!DirectoryExists(OutputFolder))
                    {
                        CreateDirectoryAt(OutputFolder);
                    }
                    exportThread = CreateThread(new ThreadStart(ExportVCards));
                }
                else if (IsRadioChecked(CsvRadio))
                {
                    OutputFolder = ConcatStrings(GetControlText(inputBox), Module1.cw<string>(3985764088u));
                    if (!DirectoryExists(OutputFolder))
                    {
                        CreateDirectoryAt(OutputFolder);
                    }
                    exportThread = CreateThread(new ThreadStart(ExportContactsCsv));
                }
                else if (IsRadioChecked(PstRadio))
                {
                    // The PST option writes a single PST next to the input instead of into a
                    // per-option folder, so OutputFolder is the input itself.
                    OutputFolder = GetControlText(inputBox);
                    exportThread = CreateThread(new ThreadStart(ExportPst));
                }
                // If no radio is checked, exportThread keeps its previous value. It can then be
                // null, and StartThread is still reached. Any exception from it is shown by the
                // catch below.
                if (exportThread != null)
                {
                    SetControlText(actionButton, Module1.cy<string>(3580395660u));
                }
                StartThread(exportThread);
            }
        }
        catch (Exception ex)
        {
            // A failure, such as an output folder that cannot be created, is shown and the options
            // are enabled again, so another destination can be chosen.
            ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            EnableOptions();
        }
    }

    /// <summary>
    /// Worker for the PST option: it creates one Unicode PST, imports the Notes data at Address into
    /// it, disposes the store, and then reports the result. It runs on the background thread and
    /// changes the form's controls through the helpers that run on the form's thread.
    /// </summary>
    void ExportPst()
    {
        string pstPath = null;
        string storeName = null;
        try
        {
            personalStorage = null;
            // The file name is the input text, then a fixed piece, then the current time in a
            // fixed format, then a suffix. Because of the timestamp, repeated runs write separate
            // files instead of overwriting one.
            pstPath = OutputFolder + Module1.cu<string>(2225720415u) + System.DateTime.Now.ToString(Module1.cv<string>(3306716419u)) + Module1.cy<string>(109693600u);
            // Trim strips surrounding whitespace, including any that was typed into the input box,
            // before the file is created.
            personalStorage = Aspose.Email.Outlook.Pst.PersonalStorage.Create(pstPath.Trim(), FileFormatVersion.Unicode);
            try
            {
                // If the user already confirmed cancelling before this point, the import is
                // skipped. An empty PST is still created and then disposed.
                if (!StopRequested)
                {
                    FolderInfo rootFolder;
                    // The store's display name is taken from the database file name without its
                    // extension. For example, an Address of "mail\jdoe.nsf" gives "jdoe".
                    storeName = System.IO.Path.GetFileNameWithoutExtension(Address.ToString());
                    personalStorage.Store.ChangeDisplayName(storeName);
                    try
                    {
                        // The retry repeats the same property read once. If the second read also
                        // throws, the exception reaches the catch below and the import is skipped.
                        rootFolder = personalStorage.RootFolder;
                    }
                    catch
                    {
                        rootFolder = personalStorage.RootFolder;
                    }
                    // Import starts at the PST root, with empty strings for the first and last
                    // arguments.
                    ImportNotesEntries(rootFolder, "", Address.ToString(), "");
                }
            }
            catch (Exception ex)
            {
                // A failed import is reported, and the run ends as a stopped one rather than as
                // finished.
                MessageBox.Show(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                StopRequested = true;
            }
            // Disposal is reached even when the import threw, because that exception is handled
            // above. If PersonalStorage.Create itself failed, this point is never reached.
            if (personalStorage != null)
            {
                personalStorage.Dispose();
            }
            // StopRequested chooses between the finished message and the stopped message. These
            // boxes are shown from the worker thread.
            if (!StopRequested)
            {
                MessageBox.Show(Module1.cv<string>(3860311646u), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(Module1.cw<string>(2589165801u), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // This undoes the disabling done by DisableOtherOptions so that a new format can be
            // picked.
            EnableOptions();
            ShowDestinationLink();
            FinishRun();
        }
        catch (Exception ex)
        {
            // A failure, such as the PST not being creatable, is shown and the options are
            // re-enabled, as at the end of a run.
            MessageBox.Show(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            EnableOptions();
            FinishRun();
        }
    }
}
