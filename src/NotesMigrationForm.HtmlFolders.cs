/*
 * Exports mail documents from the folders of one Notes database into a directory tree of HTML
 * files, two files per document. ToFileName turns arbitrary text into a usable file name.
 * ExportHtmlFolders opens a session and the database, then walks FolderPaths and PendingFolderIds
 * by the same index, so the two lists must stay in step. For each folder it rebuilds a matching
 * directory chain under the output root, reads each view entry's document into a MailMessage, and
 * saves it. The shared fields StopRequested, folderKind, LastFolderPath and DatabaseTitle are read
 * or written on the way, and progress is reported once per visited entry.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mail;
using Aspose.Email.Outlook.Pst;
using Domino;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Makes text usable as a file name in two passes. First, each character from
    /// Path.GetInvalidFileNameChars becomes '_', so "a:b?c" becomes "a_b_c" on Windows. Second, a
    /// result that is empty or holds only dots and spaces gets a leading '_', so "" becomes "_" and
    /// ".." becomes "_..". The argument must not be null, because string.Replace would then throw.
    /// The attachment and message save paths both depend on this cleanup.
    /// </summary>
    private static string ToFileName(string name)
    {
        // Backslash and colon are in this set on Windows, so a subject or attachment name cannot
        // add extra directory levels to the save path.
        foreach (char invalid in Path.GetInvalidFileNameChars())
        {
            name = name.Replace(invalid, '_');
        }

        // The trim is used only for this test. A name that passes keeps its own dots and spaces,
        // so "a. " is returned unchanged.
        if (name.Trim('.', ' ').Length == 0)
        {
            name = "_" + name;
        }

        return name;
    }
    /// <summary>
    /// Exports every queued folder that belongs to databasePath. Each one becomes a directory tree
    /// under outputFolder, and each document is saved as two HTML files. Every step swallows its
    /// own failures, so one bad folder, document or field is skipped and the run goes on; a
    /// database that fails to open is reported and ends the run as stopped. The outputFolder and
    /// folderPath parameters are overwritten per folder and act as working variables.
    /// </summary>
    public void ExportHtmlFolders(FolderInfo folder, string outputFolder, string databasePath, string folderPath)
    {
        // database and itemCount are declared outside every try. itemCount is reset for each
        // folder, so document numbering and the 25-document cap count from zero in every folder.
        NotesDatabase database = default;
        int itemCount = default;
        // This outer try has an empty catch, so even a failure inside the inner error handler,
        // such as while showing the message box, leaves the method quietly.
        try
        {
            // progressPath is rebuilt from scratch for each document before it is shown in the
            // progress display.
            string progressPath = "";
            // The progress value is cleared once per call. Afterwards it follows itemCount, which
            // restarts at zero for each folder.
            UpdateProgressValue(0);
            // outputFolder is reassigned as the directory chain is descended. This copy keeps the
            // root, so each folder starts its chain from the same place and not from inside the
            // previous folder.
            string baseOutputFolder = outputFolder;
            try
            {
                // The session is created and initialized before the database is opened, and the
                // calls depend on that order. A failure in any of these setup calls skips every
                // folder and reaches the handler that shows the error and sets StopRequested.
                NotesSession session = CreateNotesSession();
                InitializeSession(session, "");
                database = GetNotesDatabase(session, "", databasePath, false);
                // DatabaseTitle is a shared field set from the opened database before any folder
                // is processed.
                DatabaseTitle = GetDatabaseFileName(database);
                GetDatabaseViews(database);

                // folderIndex reads both FolderPaths and PendingFolderIds. If PendingFolderIds is
                // shorter, indexing it throws inside the per-folder try, so that folder is skipped
                // and the loop goes on.
                for (int folderIndex = 0; folderIndex < FolderPaths.Count; folderIndex++)
                {
                    // StopRequested is checked here and again in the document loop, so setting
                    // it stops the export at the next folder or document.
                    if (StopRequested)
                    {
                        break;
                    }

                    // Only entries whose path has databasePath at position 0 are exported. For
                    // example, "C:\m\a.nsf\Inbox" with databasePath "C:\m\a.nsf" is kept, while
                    // paths of other databases are passed over.
                    if (IndexOfText(FolderPaths[folderIndex], databasePath, 0) != 0)
                    {
                        continue;
                    }

                    // The count restarts for each folder, so file numbering and the limited-mode
                    // cap both apply per folder.
                    itemCount = 0;

                    // The temp folder is deleted and recreated for every folder, which clears
                    // attachments extracted for the previous folder. Failures are ignored, so a
                    // later extraction into a missing folder fails and only drops that attachment.
                    string tempFolder = ConcatStrings(GetTempFolderPath(), Module1.cx<string>(824995243u));
                    try
                    {
                        if (DirectoryExists(tempFolder))
                        {
                            DeleteDirectory(tempFolder, true);
                        }

                        CreateDirectoryAt(tempFolder);
                    }
                    catch
                    {
                    }

                    // Attachments are extracted into this subfolder. It is reset the same way,
                    // which matters when deleting the parent failed and old files remain.
                    string attachmentFolder = ConcatStrings(tempFolder, Module1.cy<string>(767356417u));
                    try
                    {
                        if (DirectoryExists(attachmentFolder))
                        {
                            DeleteDirectory(attachmentFolder, true);
                        }

                        CreateDirectoryAt(attachmentFolder);
                    }
                    catch
                    {
                    }

                    string relativePath;
                    try
                    {
                        // relativePath is the part after databasePath and one separator character.
                        // For example, databasePath "C:\m\a.nsf" has length 10 and
                        // "C:\m\a.nsf\Inbox\Sub" has length 20, so the start is 11 and the length
                        // is 20-10-1=9, giving "Inbox\Sub". If the substring call throws, as with
                        // a negative length when the path equals databasePath, relativePath
                        // becomes empty.
                        relativePath = SubstringAt(FolderPaths[folderIndex], GetStringLength(databasePath) + 1, GetStringLength(FolderPaths[folderIndex]) - GetStringLength(databasePath) - 1);
                    }
                    catch
                    {
                        relativePath = "";
                    }

                    string trimmedPath;
                    try
                    {
                        // The path is cut before the last occurrence of a marker string. When the
                        // marker is missing or the cut throws, trimmedPath is empty and the
                        // fallback that follows uses the whole relative path.
                        trimmedPath = SubstringAt(relativePath, 0, LastIndexOfText(relativePath, Module1.cw<string>(2256837570u)));
                    }
                    catch
                    {
                        trimmedPath = "";
                    }

                    // An empty cut, whether from a failure or a marker at position 0, falls back
                    // to relativePath, so folderName is empty only when relativePath is empty too.
                    string folderName = GetStringLength(trimmedPath) > 0 ? trimmedPath : relativePath;

                    string folderFlag = "";
                    // folderKind is a shared field. It is cleared before each folder so that a
                    // kind found for the previous folder cannot allow export of this one.
                    folderKind = string.Empty;
                    try
                    {
                        // A folder with an empty id gets no view, no directory and no documents.
                        // Only the temp folders are reset for it.
                        if (GetStringLength(PendingFolderIds[folderIndex]) > 0)
                        {
                            // The view is opened by the pending id, and the navigator then walks
                            // its entries in view order. An empty view gives a null first entry,
                            // so the document loop does not run, but the directory chain below is
                            // still built.
                            NotesView view = GetNotesView(database, PendingFolderIds[folderIndex]);
                            NotesViewNavigator navigator = CreateViewNavigator(view, 0);
                            NotesViewEntry entry = GetFirstViewEntry(navigator);

                            try
                            {
                                // The first matching test wins, and several tests give the same
                                // kind. If no branch matches, folderKind stays empty for this
                                // folder. Only the value set at the last branch lets documents be
                                // exported further down.
                                if (TextContains(TrimText(ToLowerText(folderName)), Module1.cu<string>(2979262067u)))
                                {
                                    folderKind = Module1.cw<string>(2244208546u);
                                }
                                else if (TextContains(TrimText(ToLowerText(folderName)), Module1.cy<string>(1623192765u)))
                                {
                                    folderKind = Module1.cw<string>(2244208546u);
                                }
                                else if (TextContains(TrimText(ToLowerText(folderName)), Module1.cx<string>(3761712135u)))
                                {
                                    folderKind = Module1.cw<string>(2244208546u);
                                }
                                else if (TextContains(TrimText(ToLowerText(folderName)), Module1.cu<string>(4181288007u)))
                                {
                                    folderKind = Module1.cw<string>(2244208546u);
                                }
                                else if (AreStringsEqual(folderFlag, Module1.cx<string>(3365247818u)))
                                {
                                    folderKind = Module1.cw<string>(2244208546u);
                                }
                                else if (TextContains(TrimText(ToLowerText(folderName)), Module1.cx<string>(4099427041u)))
                                {
                                    folderKind = Module1.cx<string>(3049705252u);
                                }
                                else if (AreStringsEqual(folderFlag, Module1.cu<string>(3624213290u)))
                                {
                                    folderKind = Module1.cx<string>(3049705252u);
                                }
                                else if (!TextContains(TrimText(ToLowerText(folderName)), Module1.cu<string>(3383808102u))
                                         && !AreStringsEqual(folderFlag, Module1.cy<string>(1106533845u)))
                                {
                                    folderKind = Module1.cu<string>(3152504672u);
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                // outputFolder is reset to the root and then extended one level
                                // per path segment, so the save paths below use the deepest folder
                                // reached.
                                outputFolder = baseOutputFolder;
                                folderPath = folderName;
                                string displayPath = folderPath;
                                // Long names are shortened for display to their last 40 characters
                                // with a prefix in front. A 50-character path loses its first 10
                                // characters. A path of exactly 40 characters is shown whole.
                                if (GetStringLength(displayPath) > 40)
                                {
                                    displayPath = ConcatStrings(Module1.cu<string>(935817969u), RemoveTextAt(displayPath, 0, GetStringLength(displayPath) - 40));
                                }

                                // LastFolderPath is a shared field that takes the shortened
                                // display form, not the real directory path.
                                LastFolderPath = displayPath;

                                string remainingPath = folderName;
                                // separatorIndex starts at 1 only so the loop is entered. Each
                                // pass handles one segment, and the pass that finds no backslash
                                // handles the last segment and ends the loop.
                                int separatorIndex = 1;
                                while (separatorIndex != -1)
                                {
                                    separatorIndex = IndexOfChar(remainingPath, '\\');
                                    if (separatorIndex == -1)
                                    {
                                        // Despite its name, this index is the first '!' in the
                                        // last segment. Everything from it onward is dropped, so
                                        // "Sub!x" becomes the directory "Sub".
                                        int lastMarkIndex = IndexOfCharFrom(remainingPath, '!', 0);
                                        if (lastMarkIndex != -1)
                                        {
                                            remainingPath = RemoveTextAt(remainingPath, lastMarkIndex, GetStringLength(remainingPath) - lastMarkIndex);
                                        }

                                        string lastSegment = remainingPath;
                                        // Both branches move outputFolder one level deeper. The
                                        // directory is created only if it is missing, so running
                                        // the export again reuses existing directories.
                                        if (!DirectoryExists(ConcatObjects(outputFolder, '\\', lastSegment)))
                                        {
                                            outputFolder = ConcatObjects(outputFolder, '\\', lastSegment);
                                            CreateDirectoryAt(outputFolder);
                                        }
                                        else
                                        {
                                            outputFolder = ConcatObjects(outputFolder, '\\', lastSegment);
                                        }
                                    }
                                    else
                                    {
                                        // For "Inbox\Sub" the first pass takes "Inbox", creates
                                        // root\Inbox and leaves "Sub". The second pass creates
                                        // root\Inbox\Sub and ends.
                                        string segment = SubstringAt(remainingPath, 0, separatorIndex);
                                        try
                                        {
                                            // Intermediate segments are also cut before the last
                                            // marker string. If the cut throws, the empty catch
                                            // keeps the segment whole.
                                            segment = SubstringAt(segment, 0, LastIndexOfText(segment, Module1.cx<string>(2858675459u)));
                                        }
                                        catch
                                        {
                                        }

                                        int segmentMarkIndex = IndexOfCharFrom(segment, '!', 0);
                                        if (segmentMarkIndex != -1)
                                        {
                                            segment = RemoveTextAt(segment, segmentMarkIndex, GetStringLength(segment) - segmentMarkIndex);
                                        }

                                        // If creating a directory throws, the catch around this
                                        // walk ends it. outputFolder then already points at the
                                        // level that could not be made, so the saves for this
                                        // folder fail and are skipped.
                                        if (!DirectoryExists(ConcatObjects(outputFolder, '\\', segment)))
                                        {
                                            outputFolder = ConcatObjects(outputFolder, '\\', segment);
                                            CreateDirectoryAt(outputFolder);
                                        }
                                        else
                                        {
                                            outputFolder = ConcatObjects(outputFolder, '\\', segment);
                                        }

                                        // The segment and its backslash are removed, so the next
                                        // IndexOfChar finds the following separator.
                                        remainingPath = RemoveTextAt(remainingPath, 0, separatorIndex + 1);
                                    }
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                // entry becomes null either when the navigator has no more
                                // documents or when advancing throws. Both cases end this folder.
                                while (entry != null)
                                {
                                    try
                                    {
                                        if (StopRequested)
                                        {
                                            break;
                                        }

                                        // In the mode selected by SelectedPath, at most 25
                                        // documents per folder are visited. The test comes before
                                        // the increment: at itemCount 24 the entry is processed
                                        // and the count becomes 25, and the next entry breaks.
                                        if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)) && itemCount >= 25)
                                        {
                                            break;
                                        }

                                        // Every visited entry is counted and reported, including
                                        // entries that are not exported because of the folder kind
                                        // or the format choice.
                                        itemCount++;
                                        UpdateProgressValue(itemCount);
                                        progressPath = "";

                                        // This loop consumes folderPath itself, so folderPath
                                        // starts again from the folder name for every document.
                                        folderPath = folderName;
                                        int pathSeparatorIndex = IndexOfChar(folderPath, '\\');
                                        // Intermediate segments are joined into progressPath, each
                                        // cut before the last marker string and followed by a
                                        // suffix. When a cut throws, nothing is appended for that
                                        // segment.
                                        while (pathSeparatorIndex != -1)
                                        {
                                            string pathSegment = SubstringAt(folderPath, 0, pathSeparatorIndex);
                                            try
                                            {
                                                pathSegment = SubstringAt(pathSegment, 0, LastIndexOfText(pathSegment, Module1.cx<string>(2858675459u)));
                                                progressPath = ConcatThree(progressPath, pathSegment, Module1.cu<string>(1938866567u));
                                            }
                                            catch
                                            {
                                            }

                                            // If nothing has been appended yet, the uncut segment
                                            // plus a suffix is used, so the first segment still
                                            // appears when its cut failed.
                                            if (AreStringsEqual(progressPath, ""))
                                            {
                                                progressPath = ConcatStrings(pathSegment, Module1.cy<string>(2624939493u));
                                            }

                                            folderPath = RemoveTextAt(folderPath, 0, pathSeparatorIndex + 1);
                                            pathSeparatorIndex = IndexOfChar(folderPath, '\\');
                                        }

                                        // As in the directory walk, the last segment loses
                                        // everything from its first '!', so the progress text
                                        // names the same directory the files go to.
                                        int markIndex = IndexOfCharFrom(folderPath, '!', 0);
                                        if (markIndex != -1)
                                        {
                                            folderPath = RemoveTextAt(folderPath, markIndex, GetStringLength(folderPath) - markIndex);
                                        }

                                        progressPath = ConcatStrings(progressPath, folderPath);
                                        // The progress display gets the running count and the
                                        // rebuilt path. No third value is passed.
                                        UpdateProgress(itemCount, progressPath, null);

                                        // Documents are converted only when the HTML option is
                                        // checked and the folder was given the kind from the last
                                        // classification branch. Otherwise the entry is only
                                        // counted and the loop moves on.
                                        if (IsRadioChecked(HtmlRadio) && AreStringsEqual(folderKind, Module1.cu<string>(3152504672u)))
                                        {
                                            NotesDocument document = entry.Document;
                                            // Every field starts empty, so an item that is missing
                                            // or fails to read leaves an empty value on the
                                            // message instead of stopping the document.
                                            string subject = "";
                                            string sendTo = "";
                                            string from = "";
                                            string copyTo = "";
                                            string blindCopyTo = "";
                                            string sender = "";
                                            string body = "";
                                            string postedDate = "";

                                            try
                                            {
                                                // Any exception while reading the item leaves
                                                // subject empty. A non-null text value is trimmed.
                                                NotesItem subjectItem = document.GetFirstItem(Module1.cw<string>(2130630648u));
                                                if (subjectItem.Text != null)
                                                {
                                                    subject = subjectItem.Text.Trim();
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // The To list is built in up to three stages. First,
                                            // one multi-value item is read. Values that begin with
                                            // a prefix are rewritten: the prefix is removed, one
                                            // substring is replaced, and if no '@' remains a
                                            // second replacement is made. Other values are
                                            // appended as they are. Each value is appended after a
                                            // separator string, then trailing '.' and ',' and
                                            // leading characters from a set are trimmed.
                                            try
                                            {
                                                string address = "";
                                                object[] values = null;
                                                if (document.GetItemValue(Module1.cv<string>(4245745928u)) != null)
                                                {
                                                    values = (object[])document.GetItemValue(Module1.cw<string>(4242359834u));
                                                    foreach (object value in values)
                                                    {
                                                        string recipient = (string)value;
                                                        if (recipient.StartsWith(Module1.cu<string>(1152998827u)))
                                                        {
                                                            address = recipient.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cx<string>(2433024851u), Module1.cx<string>(1067383667u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cx<string>(1067383667u), Module1.cy<string>(2342931699u));
                                                            }

                                                            sendTo = sendTo + Module1.cy<string>(4232085887u) + address;
                                                        }
                                                        else
                                                        {
                                                            sendTo = sendTo + Module1.cv<string>(4199101405u) + recipient;
                                                        }
                                                    }

                                                    sendTo = sendTo.TrimEnd('.', ',');
                                                    sendTo = sendTo.TrimStart(Module1.cu<char[]>(3191892046u));
                                                }

                                                string[] recipientParts = sendTo.Split(',');
                                                // The list is rebuilt from a second item when the
                                                // first pass gave nothing, or when it held more
                                                // values than the comma-separated parts plus one.
                                                // For example, 4 values producing "a,b" give 2
                                                // parts, and 4 > 3, so the rebuild runs.
                                                if (sendTo == "" || values.Length > recipientParts.Length + 1)
                                                {
                                                    sendTo = "";
                                                    // The second pass applies the same rewrite rules to
                                                    // another item's values. Its test is written the
                                                    // other way round, with plain values in the first
                                                    // branch.
                                                    values = (object[])document.GetItemValue(Module1.cy<string>(1095654772u));
                                                    foreach (object value in values)
                                                    {
                                                        string recipient = (string)value;
                                                        if (!recipient.StartsWith(Module1.cx<string>(3563668391u)))
                                                        {
                                                            sendTo = sendTo + Module1.cv<string>(4199101405u) + recipient;
                                                        }
                                                        else
                                                        {
                                                            address = recipient.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cu<string>(912593639u), Module1.cy<string>(2624939493u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cv<string>(78434103u), Module1.cv<string>(2998621905u));
                                                            }

                                                            sendTo = sendTo + Module1.cx<string>(1867703081u) + address;
                                                        }
                                                    }

                                                    sendTo = sendTo.TrimEnd('.', ',');
                                                    sendTo = sendTo.TrimStart(Module1.cv<char[]>(813386168u));

                                                    // The last fallback takes a third item's single text
                                                    // value and applies the same prefix rewrite and '@'
                                                    // check.
                                                    if (sendTo == "")
                                                    {
                                                        sendTo = document.GetFirstItem(Module1.cu<string>(3480786366u)).Text;
                                                        if (sendTo.StartsWith(Module1.cv<string>(4292390451u)))
                                                        {
                                                            sendTo = sendTo.Replace(Module1.cx<string>(3563668391u), "").Replace(Module1.cw<string>(2555502290u), Module1.cu<string>(1938866567u));
                                                            if (sendTo.IndexOf('@') < 0)
                                                            {
                                                                sendTo = sendTo.Replace(Module1.cw<string>(1932914802u), Module1.cx<string>(737059541u));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // CC is built with the same three stages as the To
                                            // list: first item, rebuild from a second item when
                                            // the first is empty or has too few parts, then a
                                            // single text fallback. Any exception leaves copyTo at
                                            // whatever it held when the failure happened.
                                            try
                                            {
                                                string address = "";
                                                object[] values = null;
                                                if (document.GetItemValue(Module1.cv<string>(2398382155u)) != null)
                                                {
                                                    values = (object[])document.GetItemValue(Module1.cw<string>(1251447414u));
                                                    foreach (object value in values)
                                                    {
                                                        string recipient = (string)value;
                                                        if (recipient.StartsWith(Module1.cy<string>(2770849873u)))
                                                        {
                                                            address = recipient.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cv<string>(3598861655u), Module1.cv<string>(78434103u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cy<string>(2624939493u), Module1.cv<string>(2998621905u));
                                                            }

                                                            copyTo = copyTo + Module1.cv<string>(4199101405u) + address;
                                                        }
                                                        else
                                                        {
                                                            copyTo = copyTo + Module1.cw<string>(1903474852u) + recipient;
                                                        }
                                                    }

                                                    copyTo = copyTo.TrimEnd('.', ',');
                                                    copyTo = copyTo.TrimStart(Module1.cy<char[]>(4207204u));
                                                }

                                                // The same count check as for To: more values than
                                                // comma parts plus one means the first pass lost
                                                // entries, so the list is rebuilt.
                                                if (copyTo == "" || values.Length > copyTo.Split(',').Length + 1)
                                                {
                                                    copyTo = "";
                                                    values = (object[])document.GetItemValue(Module1.cu<string>(4114125424u));
                                                    foreach (object value in values)
                                                    {
                                                        string recipient = (string)value;
                                                        if (recipient.StartsWith(Module1.cu<string>(1152998827u)))
                                                        {
                                                            address = recipient.Replace(Module1.cx<string>(3563668391u), "").Replace(Module1.cw<string>(2555502290u), Module1.cx<string>(1067383667u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cy<string>(2624939493u), Module1.cu<string>(551985857u));
                                                            }

                                                            copyTo = copyTo + Module1.cx<string>(1867703081u) + address;
                                                        }
                                                        else
                                                        {
                                                            copyTo = copyTo + Module1.cy<string>(4232085887u) + recipient;
                                                        }
                                                    }

                                                    copyTo = copyTo.TrimEnd('.', ',');
                                                    copyTo = copyTo.TrimStart(Module1.cy<char[]>(4207204u));

                                                    if (copyTo == "")
                                                    {
                                                        copyTo = document.GetFirstItem(Module1.cw<string>(1251447414u)).Text;
                                                        if (copyTo.StartsWith(Module1.cu<string>(1152998827u)))
                                                        {
                                                            copyTo = copyTo.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cv<string>(3598861655u), Module1.cv<string>(78434103u));
                                                            if (copyTo.IndexOf('@') < 0)
                                                            {
                                                                copyTo = copyTo.Replace(Module1.cu<string>(1938866567u), Module1.cv<string>(2998621905u));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // BCC follows the same three-stage pattern as To and
                                            // CC, using its own items and separator strings.
                                            try
                                            {
                                                string address = "";
                                                object[] values = null;
                                                if (document.GetItemValue(Module1.cv<string>(924174566u)) != null)
                                                {
                                                    values = (object[])document.GetItemValue(Module1.cy<string>(1200181074u));
                                                    foreach (object value in values)
                                                    {
                                                        string recipient = (string)value;
                                                        if (!recipient.StartsWith(Module1.cy<string>(2770849873u)))
                                                        {
                                                            blindCopyTo = blindCopyTo + Module1.cu<string>(792391045u) + recipient;
                                                        }
                                                        else
                                                        {
                                                            address = recipient.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cu<string>(912593639u), Module1.cy<string>(2624939493u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cx<string>(1067383667u), Module1.cw<string>(599419976u));
                                                            }

                                                            blindCopyTo = blindCopyTo + Module1.cu<string>(792391045u) + address;
                                                        }
                                                    }

                                                    blindCopyTo = blindCopyTo.TrimEnd('.', ',');
                                                    blindCopyTo = blindCopyTo.TrimStart(Module1.cy<char[]>(4207204u));
                                                }

                                                // This is the same size check as for To and CC. An
                                                // empty result or too few comma parts sends the
                                                // build to the second item.
                                                if (blindCopyTo == "" || values.Length > blindCopyTo.Split(',').Length + 1)
                                                {
                                                    blindCopyTo = "";
                                                    values = (object[])document.GetItemValue(Module1.cu<string>(3873720236u));
                                                    foreach (object value in values)
                                                    {
                                                        string recipient = (string)value;
                                                        if (recipient.StartsWith(Module1.cw<string>(2938304958u)))
                                                        {
                                                            address = recipient.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cw<string>(2555502290u), Module1.cw<string>(1932914802u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cx<string>(1067383667u), Module1.cx<string>(737059541u));
                                                            }

                                                            blindCopyTo = blindCopyTo + Module1.cx<string>(1867703081u) + address;
                                                        }
                                                        else
                                                        {
                                                            blindCopyTo = blindCopyTo + Module1.cu<string>(792391045u) + recipient;
                                                        }
                                                    }

                                                    blindCopyTo = blindCopyTo.TrimEnd('.', ',');
                                                    blindCopyTo = blindCopyTo.TrimStart(Module1.cv<char[]>(813386168u));

                                                    if (blindCopyTo == "")
                                                    {
                                                        blindCopyTo = document.GetFirstItem(Module1.cw<string>(3258004165u)).Text;
                                                        if (blindCopyTo.StartsWith(Module1.cu<string>(1152998827u)))
                                                        {
                                                            blindCopyTo = blindCopyTo.Replace(Module1.cy<string>(2770849873u), "").Replace(Module1.cu<string>(912593639u), Module1.cy<string>(2624939493u));
                                                            if (blindCopyTo.IndexOf('@') < 0)
                                                            {
                                                                blindCopyTo = blindCopyTo.Replace(Module1.cw<string>(1932914802u), Module1.cx<string>(737059541u));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // The sender address is chosen through up to three
                                            // items. The first item's trimmed text is used unless
                                            // it starts with a given prefix. In that case a second
                                            // item's text replaces it, and if that also starts
                                            // with a prefix, a third item's text is used. A
                                            // fallback whose text is null keeps the previous
                                            // value.
                                            try
                                            {
                                                NotesItem fromItem = document.GetFirstItem(Module1.cv<string>(877530043u));
                                                if (fromItem.Text != null)
                                                {
                                                    from = fromItem.Text.Trim();
                                                }

                                                if (from.IndexOf(Module1.cw<string>(2938304958u), 0) == 0)
                                                {
                                                    try
                                                    {
                                                        NotesItem principalItem = document.GetFirstItem(Module1.cy<string>(1325399415u));
                                                        if (principalItem.Text != null)
                                                        {
                                                            from = principalItem.Text.Trim();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }

                                                    if (from.IndexOf(Module1.cx<string>(3563668391u), 0) == 0)
                                                    {
                                                        try
                                                        {
                                                            NotesItem replyItem = document.GetFirstItem(Module1.cx<string>(112988360u));
                                                            if (replyItem.Text != null)
                                                            {
                                                                from = replyItem.Text.Trim();
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                // The raw text is used untrimmed, and a missing item
                                                // or null text leaves sender empty.
                                                NotesItem senderItem = document.GetFirstItem(Module1.cy<string>(166863234u));
                                                if (senderItem != null && senderItem.Text != null)
                                                {
                                                    sender = senderItem.Text;
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                // The body comes from a single item's trimmed text,
                                                // so the message gets the plain text of that item.
                                                NotesItem bodyItem = document.GetFirstItem(Module1.cw<string>(1230412927u));
                                                if (bodyItem.Text != null)
                                                {
                                                    body = bodyItem.Text.Trim();
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                // The date is kept as text here and converted only
                                                // when it is set on the message, so a bad date
                                                // affects only the Date property.
                                                NotesItem dateItem = document.GetFirstItem(Module1.cv<string>(1984720497u));
                                                if (dateItem != null && dateItem.Text != null)
                                                {
                                                    postedDate = dateItem.Text;
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // The document's item list is read once for the
                                            // attachment scan below.
                                            object[] items = (object[])document.Items;
                                            MailMessage message = new MailMessage();
                                            // Each property is set in its own try, so a value the
                                            // setter rejects, such as a malformed address list,
                                            // leaves only that property unset and the message is
                                            // still saved.
                                            try
                                            {
                                                message.From = from;
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                message.To = sendTo;
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                message.CC = copyTo;
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                message.Bcc = blindCopyTo;
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                message.Sender = sender;
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                message.Subject = subject;
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                message.Body = body;
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                // Convert.ToDateTime parses with the current
                                                // culture. An empty postedDate throws
                                                // FormatException, which leaves Date unset.
                                                message.Date = Convert.ToDateTime(postedDate);
                                            }
                                            catch
                                            {
                                            }

                                            foreach (NotesItem item in items)
                                            {
                                                try
                                                {
                                                    // Only attachment items are handled. Their first
                                                    // value is taken as the stored file name, which is
                                                    // used both to find the attachment and to name the
                                                    // extracted file.
                                                    if (item.type == IT_TYPE.ATTACHMENT)
                                                    {
                                                        string attachmentName = ((object[])item.Values)[0].ToString();
                                                        // ToFileName keeps the attachment name usable as a
                                                        // path. The file is extracted for every document,
                                                        // over any file of the same cleaned name, so each
                                                        // document gets its own attachment.
                                                        string attachmentPath = attachmentFolder + Module1.cw<string>(3279038652u) + ToFileName(attachmentName);
                                                        document.GetAttachment(attachmentName).ExtractFile(attachmentPath);

                                                        // The file is attached only if extraction actually
                                                        // produced it. Any failure for one attachment skips
                                                        // just that attachment.
                                                        if (File.Exists(attachmentPath))
                                                        {
                                                            message.Attachments.Add(new Attachment(attachmentPath));
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }

                                            try
                                            {
                                                // The file name comes from the subject after
                                                // whitespace is collapsed and invalid characters are
                                                // replaced. An empty subject becomes "_" through
                                                // ToFileName.
                                                string fileName = message.Subject;
                                                fileName = ToFileName(CollapseSpaces(fileName));
                                                // Names longer than 60 characters are cut to their
                                                // first 40. A 70-character name becomes 40
                                                // characters, while a 55-character name is kept
                                                // whole.
                                                if (fileName.Length > 60)
                                                {
                                                    fileName = fileName.Substring(0, 40);
                                                }

                                                // The first file is saved with the default HTML
                                                // options. itemCount is part of the name, so
                                                // documents with the same subject in one folder get
                                                // separate files.
                                                message.Save(outputFolder + Module1.cy<string>(292081575u) + fileName + Module1.cw<string>(1074766055u) + itemCount.ToString() + Module1.cy<string>(4284349038u), SaveOptions.DefaultHtml);
                                                HtmlSaveOptions htmlOptions = SaveOptions.DefaultHtml;
                                                // The second file is saved without embedded
                                                // resources and with the header and complete
                                                // addresses written. Its name uses different strings
                                                // around itemCount, so it does not overwrite the
                                                // first file.
                                                htmlOptions.EmbedResources = false;
                                                htmlOptions.HtmlFormatOptions = HtmlFormatOptions.WriteHeader | HtmlFormatOptions.WriteCompleteEmailAddress;
                                                message.Save(outputFolder + Module1.cy<string>(292081575u) + fileName + Module1.cu<string>(2791896890u) + itemCount.ToString() + Module1.cw<string>(1726793493u), htmlOptions);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    try
                                    {
                                        // The next document is taken relative to the current
                                        // entry. If this throws, entry is set to null and the rest
                                        // of the folder is skipped.
                                        entry = navigator.GetNextDocument(entry);
                                    }
                                    catch
                                    {
                                        entry = null;
                                    }
                                }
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
                // Only failures that escape the per-folder try reach this handler, which means
                // setup of the session, database or views. The message is shown with Caption, and
                // StopRequested is set so the run is treated as stopped.
                ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                StopRequested = true;
            }
        }
        catch
        {
        }
    }
}
