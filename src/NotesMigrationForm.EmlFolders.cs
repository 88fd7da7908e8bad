/*
 * Exports mail documents from a Notes database into a tree of EML files on disk, with one
 * directory chain per Notes folder. ExportEmlFolders opens one session and database, then walks
 * the shared FolderPaths and PendingFolderIds lists in step, handling only folder paths that begin
 * with databasePath. For each such folder it wipes a scratch area under the temp path, builds the
 * folder's directories under dirPath, sorts the folder into the folderKind field and walks the
 * entries of its view. Each document that qualifies becomes a MailMessage, is saved as a message
 * file in the scratch area, is read back through an interpreter and is written out as EML.
 * StopRequested is polled between folders and between entries, and UpdateProgressValue and
 * UpdateProgress report the entry count, which restarts for every folder.
 */
using System;
using System.Windows.Forms;
using Domino;
using Aspose.Email.Mail;
using System.IO;
using Aspose.Email.Outlook;
using MarkupConverter;
using Aspose.Email.Outlook.Pst;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Reports whether path resolves to a location strictly below folder. Both values are made
    /// absolute with Path.GetFullPath, so relative parts such as .. are resolved before the
    /// comparison. The comparison is ordinal and ignores case. Because the root always ends in a
    /// separator, path equal to folder itself returns false.
    /// </summary>
    private static bool IsInsideFolder(string folder, string path)
    {
        // Trailing separators are trimmed and exactly one is added back, so C:\t\att and C:\t\att\
        // both give the root C:\t\att\. With that root, C:\t\att\a.txt passes. C:\t\attx\a.txt
        // fails, because its shared prefix stops before the separator. C:\t\att\..\a.txt resolves
        // to C:\t\a.txt and fails as well.
        string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// dirPath is the export root, and each Notes folder gets its own directory chain beneath it.
    /// databasePath opens the database and also picks which entries of FolderPaths belong to it.
    /// folderPath is overwritten with the folder name before it is first read, so the incoming
    /// value is not used. Only a failure while opening the session or database is reported. Every
    /// other failure is swallowed by an empty catch, and the outermost catch keeps any exception
    /// from leaving the method, so a failing folder or message is simply skipped.
    /// </summary>
    public void ExportEmlFolders(Aspose.Email.Outlook.Pst.FolderInfo folderInfo, string dirPath, string databasePath, string folderPath)
    {
        int folderIndex = 0;
        try
        {
            string progressText = "";
            // Resets the progress value before any folder is read. Later calls pass the entry
            // count of the current folder, which starts again at 0 for every folder, so the value
            // climbs and then drops back when the folder changes.
            UpdateProgressValue(0);
            // The incoming folderInfo and dirPath are kept so both can be restored at the start of
            // every folder. dirPath is extended segment by segment while a folder's directory
            // chain is built, and without the restore each folder would nest inside the one before
            // it.
            Aspose.Email.Outlook.Pst.FolderInfo baseFolderInfo = folderInfo;
            string baseDirPath = dirPath;
            try
            {
                // One session and one database handle serve every folder in the loop below. If any
                // of these calls throws, control jumps to the catch at the end of the method,
                // which shows the message and sets StopRequested, so no folder is exported.
                Domino.NotesSession session = CreateNotesSession();
                InitializeSession(session, "");
                Domino.NotesDatabase notesDatabase = GetNotesDatabase(session, "", databasePath, false);
                DatabaseTitle = GetDatabaseFileName(notesDatabase);
                GetDatabaseViews(notesDatabase);
                folderIndex = 0;

                // Walks FolderPaths by index. PendingFolderIds is read with the same index, so it
                // must hold an entry for each folder path; a missing entry throws inside the
                // folder's try and that folder is skipped. StopRequested is checked here once per
                // folder and again at the start of each entry, so a stop takes effect after the
                // current document has been handled.
                while (folderIndex < FolderPaths.Count && !StopRequested)
                {
                    // Only folder paths that start with databasePath are exported. Paths from
                    // other databases in the shared list are passed over, and folderIndex still
                    // advances at the bottom of the loop.
                    if (IndexOfText(FolderPaths[folderIndex], databasePath, 0) == 0)
                    {
                        // count numbers the entries of this folder and starts again at 0 for each
                        // folder. It drives the progress display, the 25-entry limit, the name of
                        // the scratch message file and the entry number in each EML file name.
                        int count = 0;
                        // The scratch folder is deleted and recreated for every folder. Message
                        // files inside it are named from count, which restarts per folder. Without
                        // the wipe, a file left by an earlier folder under the same number could
                        // pass the File.Exists check after a failed save and be exported in its
                        // place. Failures here are ignored, and any later write into the folder
                        // then fails inside its own try.
                        string tempFolder = ConcatStrings(GetTempFolderPath(), Module1.cv<string>(3493294511u));
                        try
                        {
                            if (DirectoryExists(tempFolder))
                            {
                                DeleteDirectory(tempFolder, true);
                                CreateDirectoryAt(tempFolder);
                            }
                            else
                            {
                                CreateDirectoryAt(tempFolder);
                            }
                        }
                        catch
                        {
                        }

                        // The attachment folder lies inside the scratch folder, so the wipe above
                        // has normally removed it already. This block creates it again, and the
                        // delete branch only runs if it still exists. Extracted attachment files
                        // land here before they are added to a message.
                        string attachFolder = ConcatStrings(tempFolder, Module1.cv<string>(2292815011u));
                        try
                        {
                            if (DirectoryExists(attachFolder))
                            {
                                DeleteDirectory(attachFolder, true);
                                CreateDirectoryAt(attachFolder);
                            }
                            else
                            {
                                CreateDirectoryAt(attachFolder);
                            }
                        }
                        catch
                        {
                        }

                        string relativePath;
                        try
                        {
                            // Takes the text after databasePath and the single separator character
                            // that follows it. For databasePath db and the folder path db\Inbox,
                            // the start is 2 + 1 = 3 and the length is 8 - 2 - 1 = 5, which gives
                            // Inbox. If the arguments fall out of range, the catch leaves
                            // relativePath empty.
                            relativePath = SubstringAt(FolderPaths[folderIndex], GetStringLength(databasePath) + 1, GetStringLength(FolderPaths[folderIndex]) - GetStringLength(databasePath) - 1);
                        }
                        catch
                        {
                            relativePath = string.Empty;
                        }

                        string parentPath;
                        try
                        {
                            // Keeps the part of relativePath before the last occurrence of a fixed
                            // marker. If the marker cannot be found or the cut fails, the catch
                            // leaves parentPath empty.
                            parentPath = SubstringAt(relativePath, 0, LastIndexOfText(relativePath, Module1.cw<string>(2256837570u)));
                        }
                        catch
                        {
                            parentPath = string.Empty;
                        }

                        // folderName is the shortened parentPath when the marker cut succeeded,
                        // and otherwise the whole relative path. It feeds the classification, the
                        // output directory chain and the progress label.
                        string folderName = GetStringLength(parentPath) > 0 ? parentPath : relativePath;
                        string folderType = string.Empty;
                        // folderKind is a field, not a local, so it must be cleared before each
                        // folder. Otherwise a folder that matches no rule below would inherit the
                        // kind of the previous folder and be exported or skipped on that basis.
                        folderKind = string.Empty;

                        try
                        {
                            // A folder without a pending id is skipped entirely: no directory is
                            // created and no entries are read. Otherwise the view is opened by
                            // that id and walked with a navigator from its first entry. A failure
                            // in any of these calls ends the folder through the catch at the end
                            // of this block.
                            if (GetStringLength(PendingFolderIds[folderIndex]) > 0)
                            {
                                NotesView notesView = GetNotesView(notesDatabase, PendingFolderIds[folderIndex]);
                                NotesViewNavigator notesViewNavigator = CreateViewNavigator(notesView, 0);
                                NotesViewEntry notesViewEntry = GetFirstViewEntry(notesViewNavigator);

                                try
                                {
                                    // Sorts the folder by its lower-cased, trimmed name. The rules
                                    // are tried in order and the first hit wins, so a name that
                                    // contains text from the first group is never tested against
                                    // the later groups. A name that matches no rule leaves
                                    // folderKind empty. Only the two kinds compared at the export
                                    // check further down lead to files being written.
                                    string labelName = TrimText(ToLowerText(folderName));
                                    if (TextContains(labelName, Module1.cw<string>(952782694u))
                                        || TextContains(labelName, Module1.cx<string>(597388379u))
                                        || TextContains(labelName, Module1.cw<string>(3560892446u))
                                        || TextContains(labelName, Module1.cu<string>(4181288007u))
                                        || AreStringsEqual(folderType, Module1.cv<string>(3353360942u)))
                                    {
                                        folderKind = Module1.cy<string>(1753317589u);
                                    }
                                    else if (TextContains(labelName, Module1.cy<string>(3940265127u))
                                        || AreStringsEqual(folderType, Module1.cu<string>(3624213290u))
                                        || TextContains(labelName, Module1.cx<string>(3702962724u)))
                                    {
                                        folderKind = Module1.cu<string>(1589870950u);
                                    }
                                    else if (AreStringsEqual(folderType, Module1.cy<string>(1106533845u)))
                                    {
                                        folderKind = Module1.cu<string>(1760603148u);
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    // Restores the base values saved before the loop, so this
                                    // folder's directory chain is built from the export root and
                                    // not from the previous folder's path.
                                    folderInfo = baseFolderInfo;
                                    dirPath = baseDirPath;
                                    folderPath = folderName;
                                    string displayPath = folderPath;
                                    // A long folder name is shortened for display to its last 40
                                    // characters behind a fixed prefix. A 50-character name, for
                                    // example, loses its first 50 - 40 = 10 characters.
                                    // LastFolderPath receives the shortened text, while the
                                    // directories below are still built from the full name.
                                    if (GetStringLength(displayPath) > 40)
                                        displayPath = ConcatStrings(Module1.cx<string>(707496421u), RemoveTextAt(displayPath, 0, GetStringLength(displayPath) - 40));
                                    LastFolderPath = displayPath;

                                    // Builds the output directory chain one backslash-separated
                                    // segment at a time. slashIndex starts at 1 only so that the
                                    // loop body runs at least once. Each inner segment is cut at
                                    // the last occurrence of a marker, kept whole if that cut
                                    // fails, and cut again at its first '!'. The last segment is
                                    // only cut at '!'. With no marker present, folderName A\B!x
                                    // yields dirPath\A and then dirPath\A\B, and dirPath keeps
                                    // that final path for the EML files.
                                    string remaining = folderName;
                                    int slashIndex = 1;
                                    while (slashIndex != -1)
                                    {
                                        slashIndex = IndexOfChar(remaining, '\\');
                                        if (slashIndex == -1)
                                        {
                                            int lastBang = IndexOfCharFrom(remaining, '!', 0);
                                            if (lastBang != -1)
                                                remaining = RemoveTextAt(remaining, lastBang, GetStringLength(remaining) - lastBang);
                                            string lastPart = remaining;
                                            // Both branches append the segment to dirPath. The
                                            // existence check only decides whether the directory
                                            // has to be created, so a directory left by an earlier
                                            // run is reused.
                                            if (!DirectoryExists(ConcatObjects(dirPath, '\\', lastPart)))
                                            {
                                                dirPath = ConcatObjects(dirPath, '\\', lastPart);
                                                CreateDirectoryAt(dirPath);
                                            }
                                            else
                                            {
                                                dirPath = ConcatObjects(dirPath, '\\', lastPart);
                                            }
                                        }
                                        else
                                        {
                                            string part = SubstringAt(remaining, 0, slashIndex);
                                            try
                                            {
                                                part = SubstringAt(part, 0, LastIndexOfText(part, Module1.cw<string>(2256837570u)));
                                            }
                                            catch
                                            {
                                            }
                                            int partBang = IndexOfCharFrom(part, '!', 0);
                                            if (partBang != -1)
                                                part = RemoveTextAt(part, partBang, GetStringLength(part) - partBang);
                                            if (!DirectoryExists(ConcatObjects(dirPath, '\\', part)))
                                            {
                                                dirPath = ConcatObjects(dirPath, '\\', part);
                                                CreateDirectoryAt(dirPath);
                                            }
                                            else
                                            {
                                                dirPath = ConcatObjects(dirPath, '\\', part);
                                            }
                                            // Drops the segment just handled together with its
                                            // backslash, so the next pass sees the rest: A\B!x
                                            // becomes B!x.
                                            remaining = RemoveTextAt(remaining, 0, slashIndex + 1);
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    // Walks the view entries until the navigator returns null, a
                                    // stop is requested or the limit below is reached. Each entry
                                    // runs inside its own try, so a document that fails is skipped
                                    // and the walk continues with the next one.
                                    while (notesViewEntry != null)
                                    {
                                        try
                                        {
                                            if (StopRequested)
                                                break;

                                            // When SelectedPath equals a fixed value, each folder
                                            // is cut off after 25 entries. The check runs before
                                            // count is incremented, so entries 1 to 25 are
                                            // handled, and the 26th breaks out with count still at
                                            // 25.
                                            if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)) && count >= 25)
                                                break;

                                            count++;
                                            UpdateProgressValue(count);
                                            int slashPos = 1;
                                            progressText = "";
                                            // folderPath is reset to the folder name for every
                                            // entry and consumed again by the loop below, so the
                                            // same progress label is rebuilt for each entry of a
                                            // folder.
                                            folderPath = folderName;

                                            // Builds the progress label from the folder name.
                                            // Inner segments are cut at the last occurrence of a
                                            // marker and appended with a fixed separator. The last
                                            // segment is appended after everything from its first
                                            // '!' is dropped. When an inner cut fails, nothing is
                                            // appended for that segment, and if the label is still
                                            // empty it is started from the whole segment plus a
                                            // fixed suffix.
                                            while (slashPos != -1)
                                            {
                                                slashPos = IndexOfChar(folderPath, '\\');
                                                if (slashPos == -1)
                                                {
                                                    int lastBang = IndexOfCharFrom(folderPath, '!', 0);
                                                    if (lastBang != -1)
                                                        folderPath = RemoveTextAt(folderPath, lastBang, GetStringLength(folderPath) - lastBang);
                                                    progressText = ConcatStrings(progressText, folderPath);
                                                }
                                                else
                                                {
                                                    string segment = SubstringAt(folderPath, 0, slashPos);
                                                    try
                                                    {
                                                        segment = SubstringAt(segment, 0, LastIndexOfText(segment, Module1.cu<string>(3219667255u)));
                                                        progressText = ConcatThree(progressText, segment, Module1.cu<string>(1938866567u));
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if (AreStringsEqual(progressText, ""))
                                                        progressText = ConcatStrings(segment, Module1.cx<string>(1067383667u));
                                                    int segmentBang = IndexOfCharFrom(segment, '!', 0);
                                                    if (segmentBang != -1)
                                                        segment = RemoveTextAt(segment, segmentBang, GetStringLength(segment) - segmentBang);
                                                    folderPath = RemoveTextAt(folderPath, 0, slashPos + 1);
                                                }
                                            }

                                            // Reports the entry number and label before the
                                            // document is read, so the display moves on even for
                                            // entries that are not exported.
                                            UpdateProgress(count, progressText, null);

                                            // A document is converted only when one of the two EML
                                            // options is selected and the folder has one of the
                                            // two exportable kinds. Entries that fail this test
                                            // still count toward progress and toward the 25-entry
                                            // limit.
                                            if ((IsRadioChecked(SecondEmlRadio) || IsRadioChecked(EmlRadio))
                                                && (AreStringsEqual(folderKind, Module1.cw<string>(2610158629u)) || AreStringsEqual(folderKind, Module1.cy<string>(3454111212u))))
                                            {
                                                // The scratch message file is named from the entry
                                                // number, which makes the name unique within the
                                                // folder. Because the scratch folder is wiped per
                                                // folder, numbers reused by a later folder do not
                                                // collide with older files.
                                                string messagePath = tempFolder + Module1.cy<string>(1539358502u) + count.ToString() + Module1.cw<string>(2803692573u);
                                                NotesDocument document = notesViewEntry.Document;
                                                // Each header starts empty and is filled in its own
                                                // try. A missing item or a failed read leaves only
                                                // that header empty instead of abandoning the
                                                // message.
                                                string messageSubject = string.Empty;
                                                string sendTo = string.Empty;
                                                string from = string.Empty;
                                                string copyToStr = string.Empty;
                                                string blindCopyToStr = string.Empty;
                                                string sender = string.Empty;
                                                string body = string.Empty;
                                                string sentDate = string.Empty;

                                                try
                                                {
                                                    // If the subject item is missing, reading its text
                                                    // fails and the catch keeps the subject empty.
                                                    NotesItem subjectItem = document.GetFirstItem(Module1.cx<string>(1419880133u));
                                                    if (subjectItem.Text != null)
                                                        messageSubject = subjectItem.Text.Trim();
                                                }
                                                catch
                                                {
                                                }

                                                try
                                                {
                                                    // Builds the To list from a multi-value item. Values
                                                    // that begin with a fixed prefix are rewritten with
                                                    // fixed replacements, and a further substitution
                                                    // runs only when no '@' is left. Other values are
                                                    // appended unchanged. Each value is added after a
                                                    // fixed separator; afterwards trailing '.' and ','
                                                    // are trimmed and a fixed set of leading characters
                                                    // is stripped.
                                                    string address = "";
                                                    object[] values = null;
                                                    if (document.GetItemValue(Module1.cv<string>(4245745928u)) != null)
                                                    {
                                                        values = (object[])document.GetItemValue(Module1.cx<string>(399344635u));
                                                        foreach (string value in values)
                                                        {
                                                            if (value.StartsWith(Module1.cw<string>(2938304958u)))
                                                            {
                                                                address = value.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cu<string>(912593639u), Module1.cx<string>(1067383667u));
                                                                if (address.IndexOf('@') < 0)
                                                                    address = address.Replace(Module1.cy<string>(2624939493u), Module1.cv<string>(2998621905u));
                                                                sendTo = sendTo + Module1.cy<string>(4232085887u) + address;
                                                            }
                                                            else
                                                            {
                                                                sendTo = sendTo + Module1.cy<string>(4232085887u) + value;
                                                            }
                                                        }
                                                        sendTo = sendTo.TrimEnd('.', ',');
                                                        sendTo = sendTo.TrimStart(Module1.cv<char[]>(813386168u));
                                                    }

                                                    // The list is rebuilt from a second item when it
                                                    // came out empty, or when the item held more values
                                                    // than the comma-separated result has parts plus
                                                    // one. For example, 4 values that produced a
                                                    // two-part list give 4 > 3 and trigger the rebuild.
                                                    // When the first item was absent, sendTo is still
                                                    // empty, so the short-circuit skips the length check
                                                    // while values is null and the rebuild runs.
                                                    string[] toParts = sendTo.Split(',');
                                                    if (sendTo == "" || values.Length > toParts.Length + 1)
                                                    {
                                                        sendTo = "";
                                                        values = (object[])document.GetItemValue(Module1.cu<string>(3480786366u));
                                                        foreach (string value in values)
                                                        {
                                                            if (value.StartsWith(Module1.cw<string>(2938304958u)))
                                                            {
                                                                address = value.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cv<string>(3598861655u), Module1.cy<string>(2624939493u));
                                                                if (address.IndexOf('@') < 0)
                                                                    address = address.Replace(Module1.cu<string>(1938866567u), Module1.cv<string>(2998621905u));
                                                                sendTo = sendTo + Module1.cu<string>(792391045u) + address;
                                                            }
                                                            else
                                                            {
                                                                sendTo = sendTo + Module1.cw<string>(1903474852u) + value;
                                                            }
                                                        }
                                                        sendTo = sendTo.TrimEnd('.', ',');
                                                        sendTo = sendTo.TrimStart(Module1.cv<char[]>(813386168u));
                                                    }

                                                    // As a last step, an empty To list is replaced by
                                                    // the whole text of one item. That text is rewritten
                                                    // like a single value when it starts with the fixed
                                                    // prefix, including the extra substitution when no
                                                    // '@' remains.
                                                    if (sendTo == "")
                                                    {
                                                        sendTo = document.GetFirstItem(Module1.cv<string>(4245745928u)).Text;
                                                        if (sendTo.StartsWith(Module1.cv<string>(4292390451u)))
                                                        {
                                                            sendTo = sendTo.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cy<string>(881695685u), Module1.cy<string>(2624939493u));
                                                            if (sendTo.IndexOf('@') < 0)
                                                                sendTo = sendTo.Replace(Module1.cx<string>(1067383667u), Module1.cv<string>(2998621905u));
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }

                                                // Cc is assembled in the same three steps as To: the
                                                // first multi-value item, then a rebuild from a
                                                // second item when the result is empty or has too
                                                // few parts, and finally the text of a single item.
                                                // If the first item was absent, copyToStr is empty,
                                                // so the short-circuit again skips the length check
                                                // on the null values.
                                                try
                                                {
                                                    string address = "";
                                                    object[] values = null;
                                                    if (document.GetItemValue(Module1.cy<string>(3287508793u)) != null)
                                                    {
                                                        values = (object[])document.GetItemValue(Module1.cu<string>(4114125424u));
                                                        foreach (string value in values)
                                                        {
                                                            if (value.StartsWith(Module1.cy<string>(2770849873u)))
                                                            {
                                                                address = value.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cy<string>(881695685u), Module1.cu<string>(1938866567u));
                                                                if (address.IndexOf('@') < 0)
                                                                    address = address.Replace(Module1.cy<string>(2624939493u), Module1.cu<string>(551985857u));
                                                                copyToStr = copyToStr + Module1.cx<string>(1867703081u) + address;
                                                            }
                                                            else
                                                            {
                                                                copyToStr = copyToStr + Module1.cy<string>(4232085887u) + value;
                                                            }
                                                        }
                                                        copyToStr = copyToStr.TrimEnd('.', ',');
                                                        copyToStr = copyToStr.TrimStart(Module1.cy<char[]>(4207204u));
                                                    }

                                                    if (copyToStr == "" || values.Length > copyToStr.Split(',').Length + 1)
                                                    {
                                                        copyToStr = "";
                                                        values = (object[])document.GetItemValue(Module1.cu<string>(672188451u));
                                                        foreach (string value in values)
                                                        {
                                                            if (value.StartsWith(Module1.cx<string>(3563668391u)))
                                                            {
                                                                address = value.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cw<string>(2555502290u), Module1.cx<string>(1067383667u));
                                                                if (address.IndexOf('@') < 0)
                                                                    address = address.Replace(Module1.cy<string>(2624939493u), Module1.cu<string>(551985857u));
                                                                copyToStr = copyToStr + Module1.cu<string>(792391045u) + address;
                                                            }
                                                            else
                                                            {
                                                                copyToStr = copyToStr + Module1.cx<string>(1867703081u) + value;
                                                            }
                                                        }
                                                        copyToStr = copyToStr.TrimEnd('.', ',');
                                                        copyToStr = copyToStr.TrimStart(Module1.cy<char[]>(4207204u));
                                                    }

                                                    if (copyToStr == "")
                                                    {
                                                        copyToStr = document.GetFirstItem(Module1.cv<string>(2398382155u)).Text;
                                                        if (copyToStr.StartsWith(Module1.cu<string>(1152998827u)))
                                                        {
                                                            copyToStr = copyToStr.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cu<string>(912593639u), Module1.cw<string>(1932914802u));
                                                            if (copyToStr.IndexOf('@') < 0)
                                                                copyToStr = copyToStr.Replace(Module1.cv<string>(78434103u), Module1.cw<string>(599419976u));
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }

                                                // Bcc follows the same three-step pattern as To and
                                                // Cc, with its own item names, separators and
                                                // replacement constants.
                                                try
                                                {
                                                    string address = "";
                                                    object[] values = null;
                                                    if (document.GetItemValue(Module1.cu<string>(3873720236u)) != null)
                                                    {
                                                        values = (object[])document.GetItemValue(Module1.cw<string>(2875201497u));
                                                        foreach (string value in values)
                                                        {
                                                            if (value.StartsWith(Module1.cx<string>(3563668391u)))
                                                            {
                                                                address = value.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cv<string>(3598861655u), Module1.cw<string>(1932914802u));
                                                                if (address.IndexOf('@') < 0)
                                                                    address = address.Replace(Module1.cy<string>(2624939493u), Module1.cu<string>(551985857u));
                                                                blindCopyToStr = blindCopyToStr + Module1.cw<string>(1903474852u) + address;
                                                            }
                                                            else
                                                            {
                                                                blindCopyToStr = blindCopyToStr + Module1.cy<string>(4232085887u) + value;
                                                            }
                                                        }
                                                        blindCopyToStr = blindCopyToStr.TrimEnd('.', ',');
                                                        blindCopyToStr = blindCopyToStr.TrimStart(Module1.cu<char[]>(3191892046u));
                                                    }

                                                    if (blindCopyToStr == "" || values.Length > blindCopyToStr.Split(',').Length + 1)
                                                    {
                                                        blindCopyToStr = "";
                                                        values = (object[])document.GetItemValue(Module1.cx<string>(905916994u));
                                                        foreach (string value in values)
                                                        {
                                                            if (value.StartsWith(Module1.cy<string>(2770849873u)))
                                                            {
                                                                address = value.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cv<string>(3598861655u), Module1.cx<string>(1067383667u));
                                                                if (address.IndexOf('@') < 0)
                                                                    address = address.Replace(Module1.cy<string>(2624939493u), Module1.cw<string>(599419976u));
                                                                blindCopyToStr = blindCopyToStr + Module1.cv<string>(4199101405u) + address;
                                                            }
                                                            else
                                                            {
                                                                blindCopyToStr = blindCopyToStr + Module1.cv<string>(4199101405u) + value;
                                                            }
                                                        }
                                                        blindCopyToStr = blindCopyToStr.TrimEnd('.', ',');
                                                        blindCopyToStr = blindCopyToStr.TrimStart(Module1.cy<char[]>(4207204u));
                                                    }

                                                    if (blindCopyToStr == "")
                                                    {
                                                        blindCopyToStr = document.GetFirstItem(Module1.cw<string>(3258004165u)).Text;
                                                        if (blindCopyToStr.StartsWith(Module1.cv<string>(4292390451u)))
                                                        {
                                                            blindCopyToStr = blindCopyToStr.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cx<string>(2433024851u), Module1.cv<string>(78434103u));
                                                            if (blindCopyToStr.IndexOf('@') < 0)
                                                                blindCopyToStr = blindCopyToStr.Replace(Module1.cx<string>(1067383667u), Module1.cy<string>(2342931699u));
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }

                                                // From is read from one item first. While the value
                                                // still begins with a fixed prefix, two further
                                                // items are tried in turn. Each fallback replaces
                                                // from only when its item yields text, so a failed
                                                // lookup keeps the value found so far. If the first
                                                // item is missing, the outer catch leaves from empty
                                                // and no fallback runs.
                                                try
                                                {
                                                    NotesItem fromItem = document.GetFirstItem(Module1.cv<string>(877530043u));
                                                    if (fromItem.Text != null)
                                                        from = fromItem.Text.Trim();
                                                    if (from.IndexOf(Module1.cu<string>(1152998827u), 0) == 0)
                                                    {
                                                        try
                                                        {
                                                            NotesItem principalItem = document.GetFirstItem(Module1.cy<string>(1325399415u));
                                                            if (principalItem.Text != null)
                                                                from = principalItem.Text.Trim();
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        if (from.IndexOf(Module1.cu<string>(1152998827u), 0) == 0)
                                                        {
                                                            try
                                                            {
                                                                NotesItem internetFromItem = document.GetFirstItem(Module1.cu<string>(420171098u));
                                                                if (internetFromItem.Text != null)
                                                                    from = internetFromItem.Text.Trim();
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
                                                    // Sender and date are null-checked before their text
                                                    // is read, so a missing item just leaves them empty
                                                    // without raising an exception.
                                                    NotesItem senderItem = document.GetFirstItem(Module1.cv<string>(737596474u));
                                                    if (senderItem != null && senderItem.Text != null)
                                                        sender = senderItem.Text;
                                                }
                                                catch
                                                {
                                                }

                                                try
                                                {
                                                    // Only the text of the body item, trimmed, goes into
                                                    // the message body.
                                                    NotesItem bodyItem = document.GetFirstItem(Module1.cw<string>(1230412927u));
                                                    if (bodyItem.Text != null)
                                                        body = bodyItem.Text.Trim();
                                                }
                                                catch
                                                {
                                                }

                                                try
                                                {
                                                    NotesItem dateItem = document.GetFirstItem(Module1.cu<string>(2026743073u));
                                                    if (dateItem != null && dateItem.Text != null)
                                                        sentDate = dateItem.Text;
                                                }
                                                catch
                                                {
                                                }

                                                // The document's items are fetched once as an object
                                                // array for the attachment scan further down.
                                                object[] items = (object[])document.Items;

                                                // Create a new mail message
                                                MailMessage eml = new MailMessage();
                                                // Each header is assigned in its own try, so a value
                                                // that the setter rejects leaves only that header
                                                // unset while the others are still filled.
                                                try
                                                {
                                                    eml.From = from;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    eml.To = sendTo;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    eml.CC = copyToStr;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    eml.Bcc = blindCopyToStr;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    eml.Sender = sender;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    eml.Subject = messageSubject;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    eml.Body = body;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    // Convert.ToDateTime parses the date text using the
                                                    // current culture. An empty or unparsable value
                                                    // throws, and the message keeps its default date.
                                                    eml.Date = Convert.ToDateTime(sentDate);
                                                }
                                                catch
                                                {
                                                }

                                                // Scans every item for file attachments and uses the
                                                // first value of an attachment item as the file
                                                // name. The extracted copy goes into the attachment
                                                // folder, and the file is attached only if
                                                // extraction really produced it. Each item has its
                                                // own try, so one failed attachment does not drop
                                                // the others.
                                                foreach (object itemObject in items)
                                                {
                                                    NotesItem item = (NotesItem)itemObject;
                                                    try
                                                    {
                                                        if (item.type == IT_TYPE.ATTACHMENT)
                                                        {
                                                            string fileName = ((object[])item.Values)[0].ToString();
                                                            // fileName comes from the document, so the check
                                                            // below skips any name that would resolve outside
                                                            // the attachment folder, such as ..\x.txt, before
                                                            // anything is extracted.
                                                            string fullFilename = attachFolder + Module1.cx<string>(3446169569u) + fileName;
                                                            if (!IsInsideFolder(attachFolder, fullFilename))
                                                                continue;
                                                            document.GetAttachment(fileName).ExtractFile(fullFilename);
                                                            if (File.Exists(fullFilename))
                                                                eml.Attachments.Add(new Attachment(fullFilename));
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }

                                                try
                                                {
                                                    // Converts the message to MAPI form with Unicode
                                                    // strings, marks it as read and saves it to the
                                                    // scratch path. If saving fails before a file is
                                                    // created, the File.Exists check below skips the EML
                                                    // step for this entry.
                                                    MapiMessage mapiMessage = MapiMessage.FromMailMessage(eml, MapiConversionOptions.UnicodeFormat);
                                                    mapiMessage.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                                                    mapiMessage.Save(messagePath);
                                                }
                                                catch
                                                {
                                                }

                                                if (File.Exists(messagePath))
                                                {
                                                    try
                                                    {
                                                        // The saved file is loaded back and passed through
                                                        // the interpreter chosen for its message class. The
                                                        // EML is therefore written from the re-read message,
                                                        // not from the one built above.
                                                        MapiMessage message = MapiMessage.FromMailMessage(MailMessage.Load(messagePath), MapiConversionOptions.UnicodeFormat);
                                                        MailMessage mailMessage = MailMessageInterpretorFactory.Instance.GetIntepretor(message.MessageClass).Interpret(message);

                                                        if (SecondEmlRadio.Checked || EmlRadio.Checked)
                                                        {
                                                            string fileName = string.Empty;
                                                            string subject = mailMessage.Subject;
                                                            // The subject has its runs of spaces collapsed and
                                                            // is turned into file-name text. It is then combined
                                                            // with dirPath, fixed parts and the entry number.
                                                            // The number keeps two messages with the same
                                                            // subject in one folder from sharing a name.
                                                            subject = ToFileName(CollapseSpaces(subject));
                                                            string[] fileParts;
                                                            if (SecondEmlRadio.Checked)
                                                            {
                                                                fileParts = new string[6];
                                                                fileParts[0] = dirPath;
                                                                fileParts[1] = Module1.cy<string>(292081575u);
                                                                fileParts[2] = subject;
                                                                fileParts[3] = Module1.cv<string>(1571058839u);
                                                                fileParts[4] = count.ToString();
                                                                fileParts[5] = Module1.cv<string>(44067678u);
                                                                fileName = string.Concat(fileParts);
                                                            }
                                                            else
                                                            {
                                                                fileParts = new string[6];
                                                                fileParts[0] = dirPath;
                                                                fileParts[1] = Module1.cu<string>(4158063677u);
                                                                fileParts[2] = subject;
                                                                fileParts[3] = Module1.cu<string>(464109351u);
                                                                fileParts[4] = count.ToString();
                                                                fileParts[5] = Module1.cu<string>(1520197960u);
                                                                fileName = string.Concat(fileParts);
                                                            }

                                                            // If a file already exists at that name, the message
                                                            // is skipped and nothing is overwritten. Otherwise
                                                            // the name is built again from the parts for the
                                                            // selected option and the message is saved as EML.
                                                            if (!File.Exists(fileName))
                                                            {
                                                                if (SecondEmlRadio.Checked)
                                                                {
                                                                    fileParts = new string[6];
                                                                    fileParts[0] = dirPath;
                                                                    fileParts[1] = Module1.cx<string>(3446169569u);
                                                                    fileParts[2] = subject;
                                                                    fileParts[3] = Module1.cw<string>(3165460754u);
                                                                    fileParts[4] = count.ToString();
                                                                    fileParts[5] = Module1.cx<string>(3394810938u);
                                                                    fileName = string.Concat(fileParts);
                                                                    try
                                                                    {
                                                                        mailMessage.Save(fileName, SaveOptions.DefaultEml);
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // A failed save is shown in a message box, and the
                                                                        // export waits there for the user before moving on
                                                                        // to the next entry.
                                                                        MessageBox.Show(ex.ToString());
                                                                    }
                                                                }
                                                                else if (EmlRadio.Checked)
                                                                {
                                                                    fileParts = new string[6];
                                                                    fileParts[0] = dirPath;
                                                                    fileParts[1] = Module1.cw<string>(3279038652u);
                                                                    fileParts[2] = subject;
                                                                    fileParts[3] = Module1.cx<string>(1522597395u);
                                                                    fileParts[4] = count.ToString();
                                                                    fileParts[5] = Module1.cv<string>(4229796650u);
                                                                    fileName = string.Concat(fileParts);
                                                                    try
                                                                    {
                                                                        mailMessage.Save(fileName, SaveOptions.DefaultEml);
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        MessageBox.Show(ex.ToString());
                                                                    }
                                                                }
                                                            }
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

                                        // Moving to the next entry happens outside the per-entry
                                        // try, so an entry that failed is still followed by the
                                        // next one. If the navigator throws, the entry is set to
                                        // null and the walk for this folder ends.
                                        try
                                        {
                                            notesViewEntry = notesViewNavigator.GetNextDocument(notesViewEntry);
                                        }
                                        catch
                                        {
                                            notesViewEntry = null;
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
                    // folderIndex advances for every path, whether it matched or not, so the loop
                    // ends after the last folder path unless a stop is requested first.
                    folderIndex++;
                }
            }
            catch (Exception ex)
            {
                // A session or database that fails to open is reported, and the run ends as a
                // stopped one instead of a finished one.
                ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                StopRequested = true;
            }
        }
        catch
        {
        }
    }
}
