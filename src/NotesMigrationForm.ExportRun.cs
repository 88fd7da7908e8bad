using System;
using System.Windows.Forms;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Domino;

public partial class NotesMigrationForm : Form
{
    private void OnBrowseClick(object sender, EventArgs args)
    {
        if (ShowCommonDialog(folderDialog) == DialogResult.OK)
        {
            SetControlText(inputBox, GetSelectedFolderPath(folderDialog));
        }
    }

    /// <summary>
    /// The workers set the link to the destination folder when they end; a click opens it.
    /// </summary>
    private void OnStatusLinkClicked(object sender, LinkLabelLinkClickedEventArgs args)
    {
        StartProcess(GetControlText(statusLink), string.Empty);
    }

    /// <summary>
    /// Worker for the HTML option: the checked folders as HTML pages.
    /// </summary>
    private void ExportHtml()
    {
        RunExport(ExportHtmlFolders);
    }

    /// <summary>
    /// Worker for the CSV option: the contacts of the checked folders as CSV.
    /// </summary>
    private void ExportContactsCsv()
    {
        RunExport(WriteContactCsv);
    }

    /// <summary>
    /// Runs one export into a subfolder of OutputFolder named after the database file without its
    /// extension, then the result message, the link and the end of the run.
    /// </summary>
    private void RunExport(Action<FolderInfo, string, string, string> export)
    {
        try
        {
            string fileName = GetFileNameWithoutExt(ObjectToText(Address));
            string exportFolder = ConcatThree(OutputFolder, Module1.cx<string>(3446169569U), fileName);
            CreateDirectoryAt(exportFolder);
            export(null, exportFolder, ObjectToText(Address), "");
            // StopRequested only chooses which message and icon appear; a box is shown either
            // way.
            if (!StopRequested)
            {
                ShowMessageBox(Module1.cw<string>(363858717U), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowMessageBox(Module1.cv<string>(1272774554U), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            ShowDestinationLink();
            EnableOptions();
            FinishRun();
        }
        catch (Exception ex)
        {
            ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            EnableOptions();
            FinishRun();
        }
    }

    /// <summary>
    /// Writes one Outlook message file per document of each checked folder of databasePath, into
    /// a directory per folder under outputPath. A folder or document that fails is skipped; a
    /// database that fails to open is reported and ends the run as stopped.
    /// </summary>
    private void ExportMsgFolders(FolderInfo folder, string outputPath, string databasePath, string folderPath)
    {
        try
        {
            UpdateProgressValue(0);
            NotesSession session = CreateNotesSession();
            InitializeSession(session, "");
            NotesDatabase database = GetNotesDatabase(session, "", databasePath, false);
            DatabaseTitle = GetDatabaseFileName(database);
            for (int folderIndex = 0; folderIndex < FolderPaths.Count && !StopRequested; folderIndex++)
            {
                if (IndexOfText(FolderPaths[folderIndex], databasePath, 0) != 0 || GetStringLength(PendingFolderIds[folderIndex]) <= 0)
                {
                    continue;
                }
                try
                {
                    // The folder is named as in the tree, less what follows the last marker.
                    folderPath = SubstringFrom(FolderPaths[folderIndex], GetStringLength(databasePath) + 1);
                    int markIndex = LastIndexOfText(folderPath, Module1.cw<string>(2256837570u));
                    if (markIndex > 0)
                    {
                        folderPath = SubstringAt(folderPath, 0, markIndex);
                    }
                    LastFolderPath = GetStringLength(folderPath) > 40 ? ConcatStrings(Module1.cx<string>(707496421u), RemoveTextAt(folderPath, 0, GetStringLength(folderPath) - 40)) : folderPath;
                    string folderDirectory = ConcatObjects(outputPath, '\\', folderPath);
                    CreateDirectoryAt(folderDirectory);

                    NotesViewNavigator navigator = CreateViewNavigator(GetNotesView(database, PendingFolderIds[folderIndex]), 0);
                    int count = 0;
                    for (NotesViewEntry entry = GetFirstViewEntry(navigator); entry != null && !StopRequested; entry = navigator.GetNextDocument(entry))
                    {
                        if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)) && count >= 25)
                        {
                            break;
                        }
                        count++;
                        UpdateProgressValue(count);
                        UpdateProgress(count, folderPath, null);
                        try
                        {
                            NotesDocument document = GetEntryDocument(entry);
                            MailMessage message = new MailMessage();
                            try { message.Subject = GetItemText(GetFirstItemNamed(document, Module1.cx<string>(1419880133u))); } catch { }
                            try { message.From = GetItemText(GetFirstItemNamed(document, Module1.cv<string>(877530043u))); } catch { }
                            try { message.To = GetItemText(GetFirstItemNamed(document, Module1.cv<string>(4245745928u))); } catch { }
                            try { message.CC = GetItemText(GetFirstItemNamed(document, Module1.cv<string>(2398382155u))); } catch { }
                            try { message.Bcc = GetItemText(GetFirstItemNamed(document, Module1.cw<string>(3258004165u))); } catch { }
                            try { message.Body = GetItemText(GetFirstItemNamed(document, Module1.cw<string>(1230412927u))); } catch { }
                            try { message.Date = ParseDateTime(GetItemText(GetFirstItemNamed(document, Module1.cu<string>(2026743073u)))); } catch { }

                            MapiMessage mapiMessage = MapiMessage.FromMailMessage(message, MapiConversionOptions.UnicodeFormat);
                            foreach (NotesItem item in (object[])GetDocumentItems(document))
                            {
                                if (item.type == IT_TYPE.ATTACHMENT)
                                {
                                    string attachmentName = FirstValueText(GetItemValues(item));
                                    string tempFilePath = ConcatStrings(GetTempFolderPath(), System.IO.Path.GetFileName(attachmentName));
                                    ExtractEmbeddedFile(GetAttachmentByName(document, attachmentName), tempFilePath);
                                    AddAttachment(mapiMessage.Attachments, attachmentName, ReadAllBytes(tempFilePath));
                                    DeleteFile(tempFilePath);
                                }
                            }
                            mapiMessage.Save(folderDirectory + Module1.cx<string>(3446169569u) + ToFileName(CollapseSpaces(message.Subject ?? string.Empty)) + Module1.cw<string>(3165460754u) + count.ToString() + Module1.cv<string>(44067678u));
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }
        catch (Exception ex)
        {
            ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            StopRequested = true;
        }
    }

    /// <summary>
    /// Ends a run: the progress is cleared and the action button shows the caption that
    /// OnStartClick reads as ended, so the next click hides the window.
    /// </summary>
    private void FinishRun()
    {
        if (IsInvokeRequired(this))
        {
            InvokeDelegate(new CompletedHandler(FinishRun), new object[0]);
            return;
        }
        SetControlVisible(progressBar, false);
        folderProgressBar.Value = 0;
        SetControlText(actionButton, Module1.cu<string>(3765129807u));
    }

    private void UpdateProgress(int count, string folderName, string subject)
    {
        if (IsInvokeRequired(this))
        {
            InvokeDelegate(new FolderProgressHandler(UpdateProgress), new object[] { count, folderName, subject });
            return;
        }
        SetControlText(databaseLabel, DatabaseTitle);
        SetControlText(folderLabel, LastFolderPath);
        SetControlText(outputTextBox, folderName);
        SetControlText(subjectLabel, subject);
        SetControlText(countLabel, count.ToString());
    }

    /// <summary>
    /// Every worker reports 0 once as it starts and then the count of each folder from 1, so a 1
    /// moves the folder bar on.
    /// </summary>
    private void UpdateProgressValue(int count)
    {
        if (IsInvokeRequired(this))
        {
            InvokeDelegate(new ProgressUpdateDelegate(UpdateProgressValue), new object[] { count });
            return;
        }
        SetControlVisible(progressBar, true);
        if (count == 0)
        {
            folderProgressBar.Maximum = FolderPaths.Count;
            folderProgressBar.Value = 0;
        }
        else if (count == 1 && folderProgressBar.Value < folderProgressBar.Maximum)
        {
            folderProgressBar.Value++;
        }
        SetControlText(countLabel, count.ToString());
    }

    private static string CollapseSpaces(string text)
    {
        return RegexReplace(text, "\\s+", " ", System.Text.RegularExpressions.RegexOptions.None);
    }

    /// <summary>
    /// The first value of a GetItemValue result, as text. An absent item gives an empty array,
    /// and then this throws.
    /// </summary>
    private static string FirstValueText(object value)
    {
        return ObjectToText(((object[])value)[0]);
    }
}
