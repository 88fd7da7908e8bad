/*
 * Lets the user pick a file from the results of a folder search. A folder, chosen by dialog or
 * restored from saved settings, and the subfolder flag are handed with a catch-all mask to the
 * static ContentScanner, whose FileFound and StatusChanged events arrive on another thread. The
 * handlers pass each event through Invoke to delegates that add a list row or re-enable the
 * controls. Load wires the delegates and subscribes to the scanner, and OnFormClosed unsubscribes.
 * btnOK stores the chosen path and settings and clears Cancelled before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public class FileBrowserForm : Form
{
    // Declarations

    private delegate void FileHandler(FileSystemWrapper result);
    private delegate void StatusHandler(ScanStatusArgs e);
    FileHandler fileFoundCallback;
    StatusHandler statusCallback;

    private bool m_Cancel;
    private string pSelectedName;
    private string pResultPath;
    private bool pCancelled;

    private IContainer components = null;
    private Label lblHeader;
    private GroupBox grpFiles;
    private ListView lvFiles;
    private ColumnHeader colName;
    private ColumnHeader colSize;
    private ColumnHeader colDate;
    private Button btnBrowse;
    private Button btnCancel;
    private TextBox txtFolder;
    private Button btnSearch;
    private CheckBox chkSubfolders;
    private ProgressBar pgFiles;
    private Button btnOK;

    //
    // Properties
    //
    public string SelectedName
    {
        get { return pSelectedName; }
        set { pSelectedName = value; }
    }
    public string ResultPath
    {
        get { return pResultPath; }
        set { pResultPath = value; }
    }
    public bool Cancelled
    {
        get { return pCancelled; }
        set { pCancelled = value; }
    }

    public string LastPath = string.Empty;

    //
    // Form-Events
    //

    public FileBrowserForm()
    {
        InitializeComponent();
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        // Open browse-window
        FolderBrowserDialog browser = new FolderBrowserDialog();
        // Seeds the dialog with the current folder so that it opens there.
        browser.SelectedPath = txtFolder.Text;
        if (browser.ShowDialog(this) == DialogResult.OK)
        {
            txtFolder.Text = browser.SelectedPath;
        }
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        // Empty ListView
        lvFiles.Items.Clear();
        // Split list of masks
        string masks = "*.*";
        // Only the fixed "*.*" is split here, so maskList ends up with that single mask. Blank
        // entries from a split such as "a;;b" would be dropped by the trim check.
        string[] mask = masks.Split(';');
        List<string> maskList = new List<string>();

        for (int i = 0; i < mask.Length; i++)
        {
            string s = mask[i];
            s = s.Trim();
            if (s != "")
            {
                maskList.Add(s);
            }

        }

        ScanOptions options = new ScanOptions(txtFolder.Text.Trim(), chkSubfolders.Checked, maskList);

        // When StartScan refuses the options, a warning is shown and the controls stay enabled,
        // because DisableControls runs only after a scan has started.
        if (!ContentScanner.StartScan(options))
        {
            MessageBox.Show("Ungültige Mail", "Gesamt-Datenbankgröße",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // Prepare GUI
        DisableControls();
    }

    public static string FormatFileSize(long size)
    {
        // Adding 1023 before shifting by 10 rounds up to whole kilobytes. 0 bytes gives 0 kB, 1
        // byte and 1024 bytes give 1 kB, and 1025 bytes gives 2 kB.
        long kb = (size + 1023L) >> 10;
        return InsertGroupSeparators(kb) + " kB";
    }

    public static string InsertGroupSeparators(long value)
    {
        string s = value.ToString();
        // pos counts characters from the right end, and each pass inserts a dot and steps by 4
        // (three digits plus the dot). For 1234567 the first pass gives "1234.567", then pos 7
        // gives "1.234.567", then pos 11 stops the loop.
        int pos = 3;
        while (s.Length > pos)
        {
            s = s.Substring(0, s.Length - pos) + "." + s.Substring(s.Length - pos, pos);
            pos += 4;
        }
        return s;
    }

    private void delegate_FileFound(FileSystemWrapper result)
    {
        AddListItem(result.WrappedInfo);
    }

    private void AddListItem(FileSystemInfo info)
    {
        ListViewItem childItem = new ListViewItem();
        childItem.Text = info.FullName;
        // Subitems are added after the name in Text, size first and then date, to match the column
        // order colName, colSize, colDate.
        ListViewItem.ListViewSubItem child = new ListViewItem.ListViewSubItem();

        if (info is FileInfo)
        {
            // info ist FileInfo
            child.Text = FormatFileSize(((FileInfo)info).Length);
        }
        else
        {
            // info ist DirectoryInfo
            child.Text = "";
        }
        childItem.SubItems.Add(child);

        child = new ListViewItem.ListViewSubItem();
        child.Text = info.LastWriteTime.ToShortDateString() + " " + info.LastWriteTime.ToShortTimeString();
        childItem.SubItems.Add(child);
        childItem.ToolTipText = info.FullName;

        lvFiles.Items.Add(childItem);

    }

    private void delegate_StatusChanged(ScanStatusArgs e)
    {
        // Any status report ends the busy state; only a failed one is also shown to the user.
        EnableControls();
        if (!e.Success)
        {
            MessageBox.Show(e.Message, "Lotus Notes Archivar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

    }

    private void Scanner_FileFound(FileSystemWrapper e)
    {
        if (!m_Cancel)
        {
            // Scanner events arrive off the UI thread; Invoke marshals to the form's thread before
            // touching lvFiles, and blocks the scanner until the item is added. As in
            // Scanner_StatusChanged, an Invoke on a form closed meanwhile throws, and is swallowed.
            try
            {
                this.Invoke(fileFoundCallback, new object[] { e });
            }
            catch (Exception)
            {
            }
        }
    }

    private void Scanner_StatusChanged(ScanStatusArgs e)
    {
        try
        {
            if (!m_Cancel)
            {
                this.Invoke(statusCallback, new object[] { e });
            }
        }
        catch (Exception)
        {
        }
    }

    private void DisableControls()
    {
        // Deaktiviert die Buttons u.s.w.
        txtFolder.Enabled = false;
        chkSubfolders.Enabled = false;
        btnCancel.Enabled = true;
        btnSearch.Enabled = false;
    }

    private void EnableControls()
    {
        // Aktiviert die Buttons
        txtFolder.Enabled = true;
        chkSubfolders.Enabled = true;
        btnCancel.Enabled = false;
        btnSearch.Enabled = true;
    }


    private void btnCancel_Click(object sender, EventArgs e)
    {
        // Controls are not re-enabled here; only delegate_StatusChanged calls EnableControls.
        ContentScanner.Cancel();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // Without a list selection, OK passes only if SelectedName already holds a value, and Load
        // clears it to "".
        if (string.IsNullOrEmpty(SelectedName) && lvFiles.SelectedItems.Count == 0)
        {
            MessageBox.Show("Bitte eine Datei auswählen.");
            return;
        }

        if (lvFiles.SelectedItems.Count > 0)
        {
            SelectedName = lvFiles.SelectedItems[0].Text;
            ResultPath = SelectedName;
            LastPath = SelectedName;
        }

        // Kept for the next search, which FileBrowserForm_Load starts from.
        SettingsStorage.Settings.FolderPath = txtFolder.Text;
        SettingsStorage.Settings.IncludeSubfolders = chkSubfolders.Checked;
        SettingsStorage.SaveSettings();

        // Only this path clears Cancelled, which Load set to true, so closing the dialog any other
        // way reports it as cancelled.
        Cancelled = false;
        this.Close();
    }

    private void FileBrowserForm_Load(object sender, EventArgs e)
    {
        SettingsStorage.LoadSettings();

        txtFolder.Text = SettingsStorage.Settings.FolderPath;
        chkSubfolders.Checked = SettingsStorage.Settings.IncludeSubfolders;
        // This has to happen before a search starts, because the Scanner_ handlers pass these
        // delegates to Invoke.
        fileFoundCallback += new FileHandler(delegate_FileFound);
        statusCallback += new StatusHandler(delegate_StatusChanged);

        // Static events: this form subscribes on every load and unsubscribes in OnFormClosed.
        ContentScanner.FileFound += new ContentScanner.FileFoundHandler(Scanner_FileFound);
        ContentScanner.StatusChanged += new ContentScanner.StatusHandler(Scanner_StatusChanged);

        Cancelled = true;
        SelectedName = "";
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        // Left subscribed, a closed dialog's failing Invoke would end the next dialog's search.
        ContentScanner.FileFound -= new ContentScanner.FileFoundHandler(Scanner_FileFound);
        ContentScanner.StatusChanged -= new ContentScanner.StatusHandler(Scanner_StatusChanged);
        base.OnFormClosed(e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// txtFolder and btnCancel both start disabled. Until a scan ends and EnableControls runs, the
    /// folder therefore comes from saved settings or the browse dialog.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FileBrowserForm));
        this.lblHeader = new Label();
        this.grpFiles = new GroupBox();
        this.lvFiles = new ListView();
        this.colName = new ColumnHeader();
        this.colSize = new ColumnHeader();
        this.colDate = new ColumnHeader();
        this.btnBrowse = new Button();
        this.btnCancel = new Button();
        this.txtFolder = new TextBox();
        this.btnSearch = new Button();
        this.chkSubfolders = new CheckBox();
        this.pgFiles = new ProgressBar();
        this.btnOK = new Button();
        this.grpFiles.SuspendLayout();
        this.SuspendLayout();
        //
        // lblHeader
        //
        this.lblHeader.BackColor = Color.SandyBrown;
        this.lblHeader.BorderStyle = BorderStyle.FixedSingle;
        this.lblHeader.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblHeader.ForeColor = Color.Black;
        this.lblHeader.Location = new Point(15, 17);
        this.lblHeader.Name = "lblHeader";
        this.lblHeader.Padding = new Padding(64, 4, 4, 4);
        this.lblHeader.Size = new Size(520, 30);
        this.lblHeader.TabIndex = 18;
        this.lblHeader.Text = "Datei auswählen";
        //
        // grpFiles
        //
        this.grpFiles.BackColor = Color.Transparent;
        this.grpFiles.Controls.Add(this.lvFiles);
        this.grpFiles.Controls.Add(this.btnBrowse);
        this.grpFiles.Controls.Add(this.btnCancel);
        this.grpFiles.Controls.Add(this.txtFolder);
        this.grpFiles.Controls.Add(this.btnSearch);
        this.grpFiles.Controls.Add(this.chkSubfolders);
        this.grpFiles.Location = new Point(15, 70);
        this.grpFiles.Name = "grpFiles";
        this.grpFiles.Size = new Size(526, 263);
        this.grpFiles.TabIndex = 17;
        this.grpFiles.TabStop = false;
        this.grpFiles.Text = "Ordner";
        //
        // lvFiles
        //
        this.lvFiles.Anchor = AnchorStyles.Left;
        this.lvFiles.Columns.AddRange(new ColumnHeader[] {
            this.colName,
            this.colSize,
            this.colDate});
        this.lvFiles.FullRowSelect = true;
        this.lvFiles.GridLines = true;
        this.lvFiles.Location = new Point(22, 85);
        this.lvFiles.MultiSelect = false;
        this.lvFiles.Name = "lvFiles";
        this.lvFiles.ShowItemToolTips = true;
        this.lvFiles.Size = new Size(498, 154);
        this.lvFiles.TabIndex = 8;
        this.lvFiles.UseCompatibleStateImageBehavior = false;
        this.lvFiles.View = View.Details;
        //
        // colName
        //
        this.colName.Text = "Datei";
        this.colName.Width = 251;
        //
        // colSize
        //
        this.colSize.Text = "Größe";
        this.colSize.TextAlign = HorizontalAlignment.Right;
        this.colSize.Width = 104;
        //
        // colDate
        //
        this.colDate.Text = "Geändert";
        this.colDate.Width = 139;
        //
        // btnBrowse
        //
        this.btnBrowse.Location = new Point(393, 22);
        this.btnBrowse.Name = "btnBrowse";
        this.btnBrowse.Size = new Size(127, 23);
        this.btnBrowse.TabIndex = 3;
        this.btnBrowse.Text = "Durchsuchen...";
        this.btnBrowse.UseVisualStyleBackColor = true;
        this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
        //
        // btnCancel
        //
        this.btnCancel.Anchor = AnchorStyles.Left;
        this.btnCancel.DialogResult = DialogResult.None;
        this.btnCancel.Enabled = false;
        this.btnCancel.Location = new Point(261, 56);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(126, 23);
        this.btnCancel.TabIndex = 10;
        this.btnCancel.Text = "Abbrechen";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        //
        // txtFolder
        //
        this.txtFolder.Enabled = false;
        this.txtFolder.Location = new Point(24, 24);
        this.txtFolder.Name = "txtFolder";
        this.txtFolder.Size = new Size(363, 20);
        this.txtFolder.TabIndex = 6;
        //
        // btnSearch
        //
        this.btnSearch.Anchor = AnchorStyles.Left;
        this.btnSearch.Location = new Point(393, 56);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new Size(127, 23);
        this.btnSearch.TabIndex = 11;
        this.btnSearch.Text = "Suchen";
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
        //
        // chkSubfolders
        //
        this.chkSubfolders.AutoSize = true;
        this.chkSubfolders.Location = new Point(24, 50);
        this.chkSubfolders.Name = "chkSubfolders";
        this.chkSubfolders.Size = new Size(120, 17);
        this.chkSubfolders.TabIndex = 7;
        this.chkSubfolders.Text = "Unterordner";
        this.chkSubfolders.UseVisualStyleBackColor = true;
        //
        // pgFiles
        //
        this.pgFiles.Location = new Point(15, 339);
        this.pgFiles.Name = "pgFiles";
        this.pgFiles.Size = new Size(526, 18);
        this.pgFiles.TabIndex = 16;
        //
        // btnOK
        //
        this.btnOK.Location = new Point(208, 370);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new Size(119, 32);
        this.btnOK.TabIndex = 19;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new EventHandler(this.btnOK_Click);
        //
        // FileBrowserForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(557, 414);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.pgFiles);
        this.Controls.Add(this.grpFiles);
        this.Controls.Add(this.lblHeader);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FileBrowserForm";
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Datei auswählen";
        this.Load += new EventHandler(this.FileBrowserForm_Load);
        this.grpFiles.ResumeLayout(false);
        this.grpFiles.PerformLayout();
        this.ResumeLayout(false);
    }
}
