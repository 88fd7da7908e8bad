using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

public partial class MainForm3 : Form
{
    /// <summary>
    /// Where CredentialForm stores the registration key and zu() reads it.
    /// </summary>
    internal const string RegistrySubKey = @"Software\NotesMailConverter";
    internal const string RegistryValueName = "Key";

    /// <summary>
    /// The registration check: true only when the stored key is the MD5 of this machine's name,
    /// compared upper-cased. Nothing here makes or stores a key, so any other key is refused.
    /// </summary>
    internal bool zu()
    {
        RegistryKey key = OpenRegistrySubKey(Registry.CurrentUser, RegistrySubKey);
        if (key == null)
        {
            return false;
        }
        string stored = Array.IndexOf(GetRegistryValueNames(key), RegistryValueName) >= 0
            ? ObjectToString(GetRegistryValue(key, RegistryValueName))
            : string.Empty;
        DisposeResource(key);
        StringBuilder expected = CreateStringBuilder();
        foreach (byte value in ComputeHashBytes(CreateMd5(), GetTextBytes(GetDefaultEncoding(), Environment.MachineName)))
        {
            AppendText(expected, value.ToString("x2"));
        }
        return StringEquals(ToUpperText(stored), ToUpperText(expected.ToString()));
    }

    /// <summary>
    /// Unregistered, the window starts disabled under the trial notice; OnFormClosed enables it
    /// again when the notice closes. Registered, the export limit takes the registered text.
    /// </summary>
    private void MainFormLoad(object sender, EventArgs e)
    {
        if (!zu())
        {
            exportContext = new MainForm();
            SetOwner(exportContext, this);
            SetStartPosition(exportContext, FormStartPosition.CenterScreen);
            AddFormClosedHandler(exportContext, OnFormClosed);
            SetControlEnabled(this, false);
            exportContext.Show();
        }
        else
        {
            cachedText = Module1.cx<string>(1317916529u);
        }
    }

    /// <summary>
    /// The loader is a foreground thread: left running it would keep the program alive. Aborted,
    /// it still invokes onto this window on its way out (ClearStatus, RenderTaskRow), so messages
    /// are let through until it has ended.
    /// </summary>
    private void MainFormClosing(object sender, FormClosingEventArgs e)
    {
        EndLoadThread();
        while (loadThread != null && IsThreadAlive(loadThread))
        {
            Application.DoEvents();
            SleepThread(20);
        }
    }

    private void EndLoadThread()
    {
        if (loadThread != null && IsThreadAlive(loadThread))
        {
            AbortThread(loadThread);
        }
    }

    /// <summary>
    /// Checking or unchecking a node does the same to its children; each child's own AfterCheck
    /// carries it further down.
    /// </summary>
    private void HandleTreeNodeCheck(object sender, TreeViewEventArgs e)
    {
        foreach (TreeNode child in GetChildNodes(GetEventNode(e)))
        {
            SetNodeChecked(child, IsNodeChecked(GetEventNode(e)));
        }
    }

    /// <summary>
    /// A row's first cell holds the number its row writer gave it, and pendingIndexes holds those
    /// numbers in the order of folderPaths, items and mapiTasks, so the number's position there is
    /// the index the three lists share, also after the rows are sorted. A row whose number is not
    /// listed yet (the loader adds it after the row) and a header cell preview nothing.
    /// </summary>
    private void HandleResultGridCell(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            int number = ParseInt(GetCellValue(GetCellAt(GetCells(GetRowAt(GetRows(resultGrid), GetRowIndex(e))), 0)) as string);
            int index = pendingIndexes.IndexOf(number);
            if (index >= 0)
            {
                PreviewItem(index, number, GetRowIndex(e));
            }
        }
        catch
        {
        }
    }

    private void OnLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        StartProcess(linkLabel.Text);
    }

    private void OnEditMenuClick(object sender, EventArgs e)
    {
        ShowOpenDialog(sender, e);
    }

    /// <summary>
    /// Scans a chosen folder for databases: the branch of ImportNotesViews that runs with
    /// isSingleDatabase false, whose root node is titled and tagged with currentFolderPath.
    /// </summary>
    private void OnViewMenuClick(object sender, EventArgs e)
    {
        if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        currentFolderPath = GetSelectedPath(folderBrowserDialog);
        isSingleDatabase = false;
        SetControlVisible(statusLabel2, true);
        SetItemVisible(progressBar, true);
        FormContext.ClearTreeNodes(GetTreeNodes(FolderTree));
        FormContext.RunWorker(importWorker);
    }

    private void OnHelpMenuClick(object sender, EventArgs e)
    {
        OnHelpButtonClick(sender, e);
    }

    private void OnExportMenuItemClick(object sender, EventArgs e)
    {
        OnExportButtonClick(sender, e);
    }

    private void OnExitMenuItemClick(object sender, EventArgs e)
    {
        CloseForm(this);
    }

    private void OnAboutMenuItemClick(object sender, EventArgs e)
    {
        ControlEnabler enabler = new ControlEnabler();
        enabler.Owner = this;
        enabler.Report = new AboutForm();
        SetOwner(enabler.Report, this);
        AddFormClosedHandler(enabler.Report, enabler.OnFormClosed);
        SetControlEnabled(this, false);
        ShowAsDialog(enabler.Report);
    }

    /// <summary>
    /// Opens the registration dialog; a key that zu() then accepts lifts the trial marker, as
    /// closing the trial notice does.
    /// </summary>
    private void OnSettingsMenuItemClick(object sender, EventArgs e)
    {
        PanelEnabler enabler = new PanelEnabler();
        enabler.Owner = this;
        enabler.Model = new CredentialForm();
        SetOwner(enabler.Model, this);
        AddFormClosedHandler(enabler.Model, enabler.OnFormClosed);
        SetControlEnabled(this, false);
        ShowAsDialog(enabler.Model);
        if (zu())
        {
            cachedText = Module1.cx<string>(1317916529u);
        }
    }

    private void OnAttachmentsMenuItemClick(object sender, EventArgs e)
    {
        SetSelectedTab(contentTabs, attachmentTabPage);
    }

    private void OnOpenButtonMouseEnter(object sender, EventArgs e)
    {
        SetItemText(statusLabel, openToolButton.Text);
    }

    private void OnOpenButtonMouseLeave(object sender, EventArgs e)
    {
        SetItemText(statusLabel, string.Empty);
    }

    /// <summary>
    /// Exports the checked folders of one database: the dialog reads the database from Address,
    /// each folder from FolderPaths (which must start with Address) and its view from
    /// PendingFolderIds, and caps the export when SelectedPath holds the trial marker.
    /// </summary>
    private void OnExportButtonClick(object sender, EventArgs e)
    {
        string address = null;
        List<string> paths = new List<string>();
        List<string> ids = new List<string>();
        CollectCheckedFolders(GetTreeNodes(FolderTree), null, ref address, paths, ids);
        if (paths.Count == 0)
        {
            ShowMessageWithIcon("Check the folders to export first.", completionCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        NotesMigrationForm exportForm = new NotesMigrationForm();
        exportForm.Address = address;
        exportForm.FolderPaths = paths;
        exportForm.PendingFolderIds = ids;
        exportForm.SelectedPath = cachedText;
        exportForm.Caption = completionCaption;
        SetOwner(exportForm, this);
        ShowAsDialog(exportForm);
        // The dialog ends by hiding itself; Mono then leaves its owner disabled, and a hidden
        // dialog left to the finalizer fails there at exit.
        SetControlEnabled(this, true);
        DisposeResource(exportForm);
    }

    /// <summary>
    /// Adds the full path and tag of each checked node below a database node (image 19, given by
    /// ImportNotesViews and AddDatabaseNodes), for the first database that has one; address is
    /// that database node's full path.
    /// </summary>
    private void CollectCheckedFolders(TreeNodeCollection nodes, TreeNode database, ref string address, List<string> paths, List<string> ids)
    {
        foreach (TreeNode node in nodes)
        {
            if (database != null && IsNodeChecked(node) && (address == null || StringEquals(address, GetNodeFullPath(database))))
            {
                address = GetNodeFullPath(database);
                paths.Add(GetNodeFullPath(node));
                ids.Add(ObjectToString(GetNodeTag(node)));
            }
            CollectCheckedFolders(GetChildNodes(node), GetNodeImageIndex(node) == 19 ? node : database, ref address, paths, ids);
        }
    }

    private void OnExportButtonMouseEnter(object sender, EventArgs e)
    {
        SetItemText(statusLabel, exportToolButton.Text);
    }

    private void OnExportButtonMouseLeave(object sender, EventArgs e)
    {
        SetItemText(statusLabel, string.Empty);
    }

    /// <summary>
    /// Asks a running folder scan to stop before its next file (RebuildTree clears the flag when
    /// the scan ends; set with no scan running it would stop the next listing) and ends the item
    /// loader, whose catch then hides the progress.
    /// </summary>
    private void OnStopButtonClick(object sender, EventArgs e)
    {
        if (importWorker.IsBusy)
        {
            stopRequested = true;
        }
        EndLoadThread();
    }

    private void OnStopButtonMouseEnter(object sender, EventArgs e)
    {
        SetItemText(statusLabel, stopToolButton.Text);
    }

    private void OnStopButtonMouseLeave(object sender, EventArgs e)
    {
        SetItemText(statusLabel, string.Empty);
    }

    private void OnRefreshButtonClick(object sender, EventArgs e)
    {
        HandleTreeSelect(FolderTree, new TreeViewEventArgs(GetSelectedNode(FolderTree)));
    }

    private void OnRefreshButtonMouseEnter(object sender, EventArgs e)
    {
        SetItemText(statusLabel, refreshToolButton.Text);
    }

    private void OnRefreshButtonMouseLeave(object sender, EventArgs e)
    {
        SetItemText(statusLabel, string.Empty);
    }

    private void OnExitButtonClick(object sender, EventArgs e)
    {
        CloseForm(this);
    }

    private void OnExitButtonMouseEnter(object sender, EventArgs e)
    {
        SetItemText(statusLabel, exitToolButton.Text);
    }

    private void OnExitButtonMouseLeave(object sender, EventArgs e)
    {
        SetItemText(statusLabel, string.Empty);
    }

    /// <summary>
    /// Opens the product page, the one MainForm's Browse button opens.
    /// </summary>
    private void OnHelpButtonClick(object sender, EventArgs e)
    {
        StartProcess("http://www.vendor.example/domino-exchange/domino-migrator");
    }

    private void OnHelpButtonMouseEnter(object sender, EventArgs e)
    {
        SetItemText(statusLabel, helpToolButton.Text);
    }

    private void OnHelpButtonMouseLeave(object sender, EventArgs e)
    {
        SetItemText(statusLabel, string.Empty);
    }

    private void OnFooterPictureClick(object sender, EventArgs e)
    {
        OnHelpButtonClick(sender, e);
    }

    /// <summary>
    /// -2 clears the rows and their records before a new selection, 0 marks a loader run as
    /// started and -1 as ended (wait cursor on the grid meanwhile), any other counter adds a task
    /// row. Like ClearStatus it fails quietly, as the loader's last catch calls it also after the
    /// window has closed.
    /// </summary>
    private void RenderTaskRow(ItemInfo row, int counter)
    {
        try
        {
            if (IsInvokeRequired(resultGrid))
            {
                InvokeOnForm(new TaskRowHandler(RenderTaskRow), new object[] { row, counter });
                return;
            }
            if (counter == -2)
            {
                GetRows(resultGrid).Clear();
                items.Clear();
            }
            else if (counter == 0)
            {
                SetControlCursor(resultGrid, Cursors.WaitCursor);
            }
            else if (counter == -1)
            {
                SetControlCursor(resultGrid, GetHandCursor());
            }
            else
            {
                AddGridRow(row.Number, row.Subject, row.Start, row.Due, row.Status);
            }
        }
        catch
        {
        }
    }

    private void RenderCalendarRow(TextBlock row, int counter)
    {
        if (IsInvokeRequired(resultGrid))
        {
            InvokeOnForm(new CalendarRowHandler(RenderCalendarRow), new object[] { row, counter });
            return;
        }
        AddGridRow(row.Number, row.Subject, row.Start, row.End, row.Location, row.Description);
    }

    private void RenderMailRow(SettingValues row, int counter)
    {
        if (IsInvokeRequired(resultGrid))
        {
            InvokeOnForm(new MailRowHandler(RenderMailRow), new object[] { row, counter });
            return;
        }
        AddGridRow(row.Number, row.Icon, row.Sender, row.Subject, row.DisplayTo);
    }

    /// <summary>
    /// Value05 (Slot41, which the loader never fills) and HomeTelephone (the same home number as
    /// HomePhone) are not shown.
    /// </summary>
    private void RenderContactRow(RecordFields row, int counter)
    {
        if (IsInvokeRequired(resultGrid))
        {
            InvokeOnForm(new ContactRowHandler(RenderContactRow), new object[] { row, counter });
            return;
        }
        AddGridRow(row.Number, row.Name, row.Nickname, row.Company, row.JobTitle, row.Email, row.Email2, row.Email3, row.BusinessPhone, row.BusinessFax, row.HomePhone, row.BusinessStreet, row.HomeStreet, row.WebPage);
    }

    /// <summary>
    /// Previews the first row once the loader has listed it and its file.
    /// </summary>
    private void PreviewItemOnFormThread(int index, int number, int rowIndex)
    {
        if (IsInvokeRequired(resultGrid))
        {
            InvokeOnForm(new GridRowHandler(PreviewItemOnFormThread), new object[] { index, number, rowIndex });
            return;
        }
        PreviewItem(index, number, rowIndex);
    }

    /// <summary>
    /// Adds one row with the values in column order.
    /// </summary>
    private void AddGridRow(params string[] values)
    {
        DataGridViewCellCollection cells = GetCells(GetRowAt(GetRows(resultGrid), AddRow(GetRows(resultGrid))));
        for (int i = 0; i < values.Length; i++)
        {
            SetCellValue(GetCellAt(cells, i), values[i]);
        }
    }

    private DataGridViewColumn AddGridColumn(string header, int width)
    {
        DataGridViewColumn column = GetColumnAt(GetColumns(resultGrid), AddColumn(GetColumns(resultGrid), header, header));
        SetColumnWidth(column, width);
        return column;
    }

    /// <summary>
    /// Tasks: the columns of RenderTaskRow.
    /// </summary>
    private void ConfigureTaskColumns()
    {
        AddGridColumn("No.", 50);
        AddGridColumn("Subject", 300);
        AddGridColumn("Start", 150);
        AddGridColumn("Due", 150);
        AddGridColumn("Status", 100);
    }

    /// <summary>
    /// Calendar: the columns of RenderCalendarRow.
    /// </summary>
    private void ConfigureCalendarColumns()
    {
        AddGridColumn("No.", 50);
        AddGridColumn("Subject", 250);
        AddGridColumn("Start", 150);
        AddGridColumn("End", 150);
        AddGridColumn("Location", 150);
        AddGridColumn("Description", 250);
    }

    /// <summary>
    /// Contacts: the columns of RenderContactRow. PreviewItem tells a contact row from a mail row by
    /// the name column's name.
    /// </summary>
    private void ConfigureContactColumns()
    {
        AddGridColumn("No.", 50);
        AddGridColumn("Name", 200).Name = Module1.cy<string>(790822725u);
        AddGridColumn("Nickname", 100);
        AddGridColumn("Company", 150);
        AddGridColumn("Job title", 150);
        AddGridColumn("E-mail", 200);
        AddGridColumn("E-mail 2", 150);
        AddGridColumn("E-mail 3", 150);
        AddGridColumn("Business phone", 120);
        AddGridColumn("Business fax", 120);
        AddGridColumn("Home phone", 120);
        AddGridColumn("Business street", 150);
        AddGridColumn("Home street", 150);
        AddGridColumn("Web page", 150);
    }

    /// <summary>
    /// Mail: the designer's five columns, the grid's layout at start, in RenderMailRow's order.
    /// senderColumn and subjectColumn carry the header ids by which the export reads the sender and
    /// the subject item.
    /// </summary>
    private void ConfigureMailColumns()
    {
        GetColumns(resultGrid).AddRange(new DataGridViewColumn[] { numberColumn, iconColumn, senderColumn, subjectColumn, toColumn });
    }

    /// <summary>
    /// A long subject or address list ends at the panel's edge with an ellipsis instead of running
    /// under it.
    /// </summary>
    private void UpdateLabel(ref Label label)
    {
        label.AutoSize = false;
        label.AutoEllipsis = true;
        label.Width = detailsPanel.Width - label.Left;
    }

    /// <summary>
    /// The first value of a GetItemValue result as text; empty when the item has none.
    /// </summary>
    private string ExtractText(object value)
    {
        object[] values = (object[])value;
        return values.Length > 0 ? ObjectToString(values[0]) : string.Empty;
    }
}
