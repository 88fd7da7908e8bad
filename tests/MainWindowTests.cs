/*
 * Drives MainForm3 and its dialogs through their private fields and handlers via Ui reflection, on
 * database files built with NotesFile, and asserts on controls, fields, the registry and temp
 * files. Most tests begin with Shown, which dismisses the notice form so the window is enabled.
 * Tests that expect a window to open first start a Ui.Answer timer; it acts on that window from
 * later message-loop ticks once the window is visible. Views are loaded through StartLoader, which
 * sets the fields the loader reads and runs LoadViewItems on its own thread. Pump keeps the
 * message loop running until a condition holds, and fails the test if it never does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Domino;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The main window's commands as a user runs them, in trial mode, on stand-in databases.
/// </summary>
public class MainWindowTests
{
    [Fact]
    public void TrialNoticeDisablesTheWindowUntilItsExportButtonClosesIt()
    {
        using (MainForm3 form = new MainForm3())
        {
            form.Show();
            // The notice is reached only through the window's exportContext field, and right after
            // Show it must already be up, owned by the window and holding it disabled.
            MainForm notice = Ui.Field<MainForm>(form, "exportContext");
            Assert.True(notice.Visible);
            Assert.Same(form, notice.Owner);
            Assert.False(form.Enabled);

            Ui.Field<Button>(notice, "butExport").PerformClick();
            // Lets messages queued by the click run before the asserts read Visible and Enabled.
            Application.DoEvents();

            Assert.Equal("NSF", notice.Message);
            Assert.False(notice.Visible);
            Assert.True(form.Enabled);
            // The same Module1 key value is expected in cachedText after Register, and as the
            // export dialog's SelectedPath.
            Assert.Equal(Module1.cx<string>(3805679986u), Ui.Field<string>(form, "cachedText"));
        }
    }

    [Fact]
    public void RegisterStoresAMadeUpKeyAndRefusesIt()
    {
        // Starts true so the later assert fails if the dialog callback never ran, not only if it
        // saw the owner enabled.
        bool enabledMeanwhile = true;
        using (MainForm3 form = Shown())
        using (Ui.Answer<CredentialForm>(dialog =>
        {
            enabledMeanwhile = dialog.Owner.Enabled;
            Ui.Field<TextBox>(dialog, "keyTextBox").Text = "1234-ABCD-5678";
            Ui.Field<Button>(dialog, "okButton").PerformClick();
        }))
        {
            // The handler is invoked directly with the form as sender; the Answer timer fills in
            // the key and clicks OK on the dialog that opens.
            Ui.Call(form, "OnSettingsMenuItemClick", form, EventArgs.Empty);

            Assert.False(enabledMeanwhile);
            // The entered text is read back unchanged from the current user's registry, value Key
            // under Software\NotesMailConverter.
            Assert.Equal("1234-ABCD-5678", Registry.CurrentUser.OpenSubKey(@"Software\NotesMailConverter").GetValue("Key"));
            Assert.False((bool)Ui.Call(form, "zu"));
            Assert.True(form.Enabled);
            Assert.Equal(Module1.cx<string>(3805679986u), Ui.Field<string>(form, "cachedText"));
        }
    }

    [Fact]
    public void AboutOpensOverADisabledWindowAndClosesWithOk()
    {
        // Starts true so the assert also catches an About form that never appeared.
        bool enabledMeanwhile = true;
        using (MainForm3 form = Shown())
        using (Ui.Answer<Form>(about =>
        {
            enabledMeanwhile = about.Owner.Enabled;
            Ui.Field<Button>(about, "Button1").PerformClick();
        }, f => f.GetType().Name == "AboutForm"))
        {
            Ui.Call(form, "OnAboutMenuItemClick", form, EventArgs.Empty);

            Assert.False(enabledMeanwhile);
            // After Button1 is clicked, no form of that type may remain among the open forms.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "AboutForm");
            Assert.True(form.Enabled);
        }
    }

    [Fact]
    public void MailFolderListsOneRowPerMessageAndPreviewsTheFirst()
    {
        // One folder view, Inbox, with two mails; only the first carries the extra recipient item,
        // whose value is what the To label must show.
        string path = NotesFile.Save(Path.Combine(NotesFile.NewFolder(), "mail.nsf"), NotesFile.View("Inbox", true,
            Mail("First", "ann@example.org", NotesFile.Item(Module1.cx<string>(1698845628u), "carol@example.org")), Mail("Second", "bob@example.org")));
        using (MainForm3 form = Shown())
        {
            // 6 is the item kind for mail, and ConfigureMailColumns lays out the grid before
            // loading.
            Load(form, path, "Inbox", 6, "ConfigureMailColumns");

            DataGridView grid = Ui.Field<DataGridView>(form, "resultGrid");
            Assert.Equal(2, grid.Rows.Count);
            // Row 2 is the second document: its first four cells hold the row number as text, a
            // Module1 value, the sender and the subject.
            Assert.Equal(new object[] { "2", Module1.cx<string>(1543639248u), "bob@example.org", "Second" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value));
            // Once loading ends, the preview shows the first row without any click.
            Assert.Equal("First", Ui.Field<Label>(form, "subjectLabel").Text);
            Assert.Equal("ann@example.org", Ui.Field<Label>(form, "senderLabel").Text);
            // The recipient item that the To handling checks is the one it reads.
            Assert.Contains("carol@example.org", Ui.Field<Label>(form, "toLabel").Text);
        }
    }

    [Fact]
    public void ClickingATaskRowPreviewsThatTask()
    {
        // Tasks is built as a non-folder view.
        string path = NotesFile.Save(Path.Combine(NotesFile.NewFolder(), "mail.nsf"), NotesFile.View("Tasks", false,
            Task("Plan"), Task("Review")));
        using (MainForm3 form = Shown())
        {
            Load(form, path, "Tasks", 18, "ConfigureTaskColumns");
            DataGridView grid = Ui.Field<DataGridView>(form, "resultGrid");
            // Rows are numbered in load order, so Plan is 1 and Review is 2.
            Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

            Assert.Equal("Plan", Ui.Field<Label>(form, "subjectLabel").Text);

            // Sorted by subject, the first row is the second task.
            grid.Sort(grid.Columns[1], System.ComponentModel.ListSortDirection.Descending);
            // Row index 0 means the row now shown first, so after the descending subject sort
            // (Review above Plan) the preview must switch to Review.
            Ui.Call(form, "HandleResultGridCell", grid, new DataGridViewCellEventArgs(0, 0));

            Assert.Equal("Review", Ui.Field<Label>(form, "subjectLabel").Text);
            // The details file sits in the temp folder under a name joined from two Module1
            // values, and must contain the selected task's subject.
            string details = Path.GetTempPath() + Module1.cx<string>(4005231046u) + Module1.cu<string>(900041604u);
            Assert.Contains("Review", File.ReadAllText(details));
        }
    }

    [Fact]
    public void CalendarRowAfterADocumentWithABadDateListsOnlyItsOwnAttachments()
    {
        // The Dentist start is plain text, so Item writes it with no datetime type; that document
        // also has an attachment item and its file, while Team lunch has neither.
        string path = NotesFile.Save(Path.Combine(NotesFile.NewFolder(), "mail.nsf"), NotesFile.View("Calendar", false,
            Appointment("Dentist", "next Tuesday", NotesFile.Item(Module1.cu<string>(2766162153u), "dentist-form.txt"), NotesFile.File("dentist-form.txt", new byte[] { 1 })),
            Appointment("Team lunch", new DateTime(2020, 1, 2, 12, 0, 0))));
        using (MainForm3 form = Shown())
        {
            Load(form, path, "Calendar", 2, "ConfigureCalendarColumns");

            // Of the two documents, only the one with a real start date gets a row.
            Assert.Single(Ui.Field<DataGridView>(form, "resultGrid").Rows.Cast<DataGridViewRow>());
            // The list stays empty, so the Dentist file does not carry over to the remaining row.
            Assert.Empty(Ui.Field<ListBox>(form, "attachmentListBox").Items);
        }
    }

    [Fact]
    public void CheckingANodeChecksItsSubtree()
    {
        using (MainForm3 form = Shown())
        {
            // Nodes are added straight into the tree, so no database is needed.
            TreeNode root = form.FolderTree.Nodes.Add("root");
            TreeNode leaf = root.Nodes.Add("folder").Nodes.Add("sub");

            // Checking the root must reach the grandchild two levels down, and unchecking must
            // clear it again.
            root.Checked = true;
            Assert.True(leaf.Checked);
            root.Checked = false;
            Assert.False(leaf.Checked);
        }
    }

    [Fact]
    public void ExportOpensTheDialogWithTheCheckedFolderOfTheDatabase()
    {
        string folder = NotesFile.NewFolder();
        // Two folder views, so the database node gets two children and exactly one is checked
        // below.
        NotesFile.Save(Path.Combine(folder, "mail.nsf"), NotesFile.View("Projects", true), NotesFile.View("Archive", true));
        NotesMigrationForm opened = null;
        using (MainForm3 form = Shown())
        using (Ui.Answer<NotesMigrationForm>(dialog =>
        {
            opened = dialog;
            // A finished run leaves this caption, and the next click hides the dialog.
            Ui.Field<Button>(dialog, "actionButton").Text = Module1.cu<string>(3765129807u);
            Ui.Field<Button>(dialog, "actionButton").PerformClick();
        }))
        {
            // Sets the fields an opened database would set, so ImportNotesViews builds the tree
            // without the file dialog; the nodes are read right after the call returns.
            Ui.SetField(form, "databaseFilePath", Path.Combine(folder, "mail.nsf"));
            Ui.SetField(form, "isSingleDatabase", true);
            Ui.Call(form, "ImportNotesViews");
            // The tree runs root, then database, then one node per folder view.
            TreeNode database = form.FolderTree.Nodes[0].Nodes[0];
            // Matched with Contains because the node text may hold more than the view name.
            TreeNode archive = database.Nodes.Cast<TreeNode>().Single(n => n.Text.Contains("Archive"));
            archive.Checked = true;

            Ui.Call(form, "OnExportButtonClick", form, EventArgs.Empty);

            Assert.NotNull(opened);
            // The dialog gets the database node's path as Address, the full paths of the checked
            // nodes, and the bare view names as pending ids.
            Assert.Equal(database.FullPath, opened.Address);
            Assert.Equal(new[] { archive.FullPath }, opened.FolderPaths);
            Assert.Equal(new[] { "Archive" }, opened.PendingFolderIds);
            Assert.Equal(Module1.cx<string>(3805679986u), opened.SelectedPath);
            // Clicking the action button with that caption hides the dialog, and the window must
            // be enabled again afterwards.
            Assert.True(form.Enabled);
        }
    }

    [Fact]
    public void ViewMenuScansTheChosenFolder()
    {
        // A new, empty folder, so the scan finds no databases.
        string folder = NotesFile.NewFolder();
        using (MainForm3 form = Shown())
        using (Ui.Answer<Form>(dialog => dialog.AcceptButton.PerformClick(), f => f.GetType().Name == "DialogForm"))
        using (Ui.AnswerMessageBoxes())
        {
            // With SelectedPath set to the empty folder, the tree's only root must carry exactly
            // that path as its text.
            Ui.Field<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = folder;
            Ui.Call(form, "OnViewMenuClick", form, EventArgs.Empty);
            // The scan runs on importWorker, so the asserts wait until it is no longer busy.
            Pump(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(form, "importWorker").IsBusy);

            TreeNode root = Assert.Single(form.FolderTree.Nodes.Cast<TreeNode>());
            Assert.Equal(folder, root.Text);
            // The progress bar is hidden again once the scan ends.
            Assert.False(Ui.Field<ToolStripProgressBar>(form, "progressBar").Visible);
        }
    }

    [Fact]
    public void StopEndsTheLoaderAndExitClosesTheWindow()
    {
        string path = NotesFile.Save(Path.Combine(NotesFile.NewFolder(), "mail.nsf"), NotesFile.View("Inbox", true, Mail("First", "ann@example.org")));
        using (MainForm3 form = Shown())
        {
            // The loader waits for the window's thread at its first row, as while the window is busy.
            Thread loader = StartLoader(form, path, "Inbox", 6, "ConfigureMailColumns");
            // 200 ms gives the loader time to reach its first row and wait there before Stop is
            // clicked.
            Thread.Sleep(200);
            Ui.Call(form, "OnStopButtonClick", form, EventArgs.Empty);
            Pump(() => !loader.IsAlive);
            // No row may appear, so Stop ended the loader before it added the first mail.
            Assert.Empty(Ui.Field<DataGridView>(form, "resultGrid").Rows.Cast<DataGridViewRow>());

            Ui.Call(form, "OnExitButtonMouseEnter", form, EventArgs.Empty);
            // Hovering Exit copies the button's own text into the status label.
            Assert.Equal(Ui.Field<ToolStripButton>(form, "exitToolButton").Text, Ui.Field<ToolStripStatusLabel>(form, "statusLabel").Text);
            // A second loader is running when Exit is clicked, so closing must also end it: Join
            // allows it 5000 ms.
            loader = StartLoader(form, path, "Inbox", 6, "ConfigureMailColumns");
            Thread.Sleep(200);
            Ui.Call(form, "OnExitButtonClick", form, EventArgs.Empty);
            Assert.True(loader.Join(5000));
            Assert.False(form.Visible);
        }
    }

    [Fact]
    public void FileSearchOkRemembersTheFolderAndSubfolderChoice()
    {
        string folder = NotesFile.NewFolder();
        // A database with no views, enough for the search to list one file.
        NotesFile.Save(Path.Combine(folder, "mail.nsf"));
        // The settings file is deleted first, so File.Exists afterwards proves that OK wrote it.
        string settings = Path.Combine(Application.UserAppDataPath, "AppSettings.cfg");
        File.Delete(settings);
        using (FileBrowserForm dialog = new FileBrowserForm())
        {
            // Shown modeless, so the test can drive the dialog from this thread.
            dialog.Show();
            Ui.Field<TextBox>(dialog, "txtFolder").Text = folder;
            Ui.Field<CheckBox>(dialog, "chkSubfolders").Checked = true;
            Ui.Field<Button>(dialog, "btnSearch").PerformClick();
            ListView files = Ui.Field<ListView>(dialog, "lvFiles");
            // Waits for a listed file and for Search to be enabled again, which marks the end of
            // the scan.
            Pump(() => files.Items.Count > 0 && Ui.Field<Button>(dialog, "btnSearch").Enabled);
            files.Items[0].Selected = true;
            Ui.Field<Button>(dialog, "btnOK").PerformClick();
        }

        // OK stored the folder and the subfolder choice in SettingsStorage.Settings.
        Assert.Equal(folder, SettingsStorage.Settings.FolderPath);
        Assert.True(SettingsStorage.Settings.IncludeSubfolders);
        Assert.True(File.Exists(settings));
    }

    [Fact]
    public void FileSearchCancelStopsTheScanButKeepsTheDialogOpen()
    {
        string folder = NotesFile.NewFolder();
        NotesFile.Save(Path.Combine(folder, "mail.nsf"));
        // Abort is not what the dialog sets, so None proves the callback ran and read it after
        // Cancel.
        DialogResult afterCancel = DialogResult.Abort;
        using (FileBrowserForm dialog = new FileBrowserForm())
        using (Ui.Answer<FileBrowserForm>(d =>
        {
            Ui.Field<TextBox>(d, "txtFolder").Text = folder;
            Ui.Field<Button>(d, "btnSearch").PerformClick();
            Ui.Field<Button>(d, "btnCancel").PerformClick();
            afterCancel = d.DialogResult;
            // Cancel leaves the dialog open, so the callback closes it to let ShowDialog return.
            d.Close();
        }))
        {
            dialog.ShowDialog();
        }
        // The scan counts as stopped once ContentScanner's static scanThread field is null.
        Pump(() => typeof(ContentScanner).GetField("scanThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null) == null);
        Assert.Equal(DialogResult.None, afterCancel);
    }

    [Fact]
    public void ClosedFileSearchDialogLeavesTheScannerAndIgnoresALateFile()
    {
        FileBrowserForm dialog = new FileBrowserForm();
        dialog.Show();
        dialog.Close();

        // Both static event fields must hold no handler whose target is the closed dialog; a null
        // field counts as an empty list.
        foreach (string name in new[] { "FileFound", "StatusChanged" })
        {
            Delegate handlers = (Delegate)typeof(ContentScanner).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.DoesNotContain(dialog, (handlers?.GetInvocationList() ?? new Delegate[0]).Select(h => h.Target));
        }
        // A file the scanner had already begun to report when the dialog closed.
        Ui.Call(dialog, "Scanner_FileFound", new FileSystemWrapper(new DirectoryInfo(Path.GetTempPath())));
    }

    /// <summary>
    /// Returns a window that is shown and enabled, with the notice already gone.
    /// </summary>
    private static MainForm3 Shown()
    {
        MainForm3 form = new MainForm3();
        form.Show();
        // Leaves the trial notice as a user does, by its button that sets Message.
        Ui.Field<Button>(Ui.Field<MainForm>(form, "exportContext"), "butExport").PerformClick();
        // Lets the click's queued messages run before a test starts using the window.
        Application.DoEvents();
        return form;
    }

    private static System.Xml.Linq.XElement Mail(string subject, string from, params System.Xml.Linq.XElement[] more)
    {
        // A mail is a subject item and a sender item, under Module1 names, followed by any extra
        // items.
        return NotesFile.Document(new[] { NotesFile.Item(Module1.cx<string>(1419880133u), subject), NotesFile.Item(Module1.cu<string>(1185324915u), from) }.Concat(more).ToArray());
    }

    private static System.Xml.Linq.XElement Task(string subject)
    {
        // Every task gets the same fixed date, so only the subject differs between rows.
        return NotesFile.Document(NotesFile.Item(Module1.cy<string>(1147917923u), subject), NotesFile.Item(Module1.cw<string>(2017052750u), new DateTime(2020, 1, 2)));
    }

    private static System.Xml.Linq.XElement Appointment(string summary, object start, params System.Xml.Linq.XElement[] more)
    {
        // start is an object so a test can pass text instead of a DateTime; a fixed 13:00 DateTime
        // and any extra items follow.
        return NotesFile.Document(new[] { NotesFile.Item(Module1.cu<string>(1513606609u), summary), NotesFile.Item(Module1.cw<string>(4221325347u), start), NotesFile.Item(Module1.cy<string>(2457270967u), new DateTime(2020, 1, 2, 13, 0, 0)) }.Concat(more).ToArray());
    }

    /// <summary>
    /// Sets what OpenDatabase sets for a selected folder node (its database, tag, icon and grid
    /// layout) and starts the loader thread as it does.
    /// </summary>
    private static Thread StartLoader(MainForm3 form, string path, string view, int icon, string layout)
    {
        NotesSessionClass session = new NotesSessionClass();
        session.Initialize("");
        form.Database = session.GetDatabase("", path, false);
        Ui.SetField(form, "selectedViewName", view);
        Ui.SetField(form, "itemKind", icon);
        // The grid's columns are cleared first, so the layout method starts from an empty grid.
        Ui.Field<DataGridView>(form, "resultGrid").Columns.Clear();
        Ui.Call(form, layout);
        Thread loader = new Thread(() => Ui.Call(form, "LoadViewItems"));
        // Stored in loadThread before Start, so the window's field refers to this thread while it
        // runs.
        Ui.SetField(form, "loadThread", loader);
        loader.Start();
        return loader;
    }

    private static void Load(MainForm3 form, string path, string view, int icon, string layout)
    {
        Thread loader = StartLoader(form, path, view, icon, layout);
        // The loader waits on the window's thread, so the message loop has to keep running until
        // the thread ends.
        Pump(() => !loader.IsAlive);
    }

    private static void Pump(Func<bool> done)
    {
        // At most 1000 rounds of 20 ms, about 20 seconds plus the time spent handling events.
        for (int i = 0; i < 1000 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // Checks the condition once more, so a timeout fails the test here.
        Assert.True(done());
    }
}
