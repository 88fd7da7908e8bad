/*
 * Exports contacts from a Notes database to CSV files under the chosen output folder. It opens a
 * Notes session and the database, then walks FolderPaths and handles each folder that belongs to
 * databasePath. For each such folder it reads the view whose id sits at the same index in
 * PendingFolderIds, decides from the folder name or the first document's form value whether it is
 * a contact folder, and mirrors the folder path as nested directories under outputPath. Each
 * contact document is turned into a MapiContact, written to a temporary vCard, read back, and
 * appended as a row to a CSV file for that output path. Progress and StopRequested are shared with
 * the form throughout.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Domino;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;

public partial class NotesMigrationForm : Form
{
    public void WriteContactCsv(FolderInfo folder, string outputPath, string databasePath, string folderPath)
    {
        // The outer try swallows anything that escapes the inner handler, so the method never
        // throws to its caller.
        try
        {
            string progressText = "";
            // Progress starts from zero for the run; later calls pass the running entry count of
            // the current folder.
            UpdateProgressValue(0);
            // outputPath is reassigned for every folder as directories are appended, so the root
            // is kept here and restored before each folder is mapped.
            string basePath = outputPath;
            try
            {
                NotesSession session = CreateNotesSession();
                InitializeSession(session, "");
                bool isContactFolder = false;
                bool includeOtherFolders = false;
                // A failure to open the session or the database lands in the catch at the end,
                // which shows the message and sets StopRequested.
                NotesDatabase database = GetNotesDatabase(session, "", databasePath, false);
                DatabaseTitle = GetDatabaseFileName(database);
                GetDatabaseViews(database);

                // StopRequested is checked before each folder, so a stop ends the run after the
                // current folder's loop returns.
                for (int index = 0; index < FolderPaths.Count && !StopRequested; index++)
                {
                    // A folder is handled only when IndexOfText reports databasePath at position
                    // 0, that is when the folder path starts with the database path; folders of
                    // other databases in the list are skipped.
                    if (IndexOfText(FolderPaths[index], databasePath, 0) != 0)
                        continue;

                    int entryCount = 0;
                    isContactFolder = false;
                    // The temporary folder and the content folder inside it are deleted and
                    // recreated for every folder; any failure in either step is ignored and
                    // processing goes on.
                    string tempFolder = ConcatStrings(GetTempFolderPath(), Module1.cu<string>(3700477631u));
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

                    string contentFolder = ConcatStrings(tempFolder, Module1.cv<string>(2292815011u));
                    try
                    {
                        if (DirectoryExists(contentFolder))
                        {
                            DeleteDirectory(contentFolder, true);
                        }
                        CreateDirectoryAt(contentFolder);
                    }
                    catch
                    {
                    }

                    string relativePath = string.Empty;
                    try
                    {
                        // Drops the database path and one separator character from the front. For
                        // example, a database path of 11 characters and a folder path of 20 give a
                        // start of 12 and a length of 8, leaving the last 8 characters as the
                        // relative folder path.
                        relativePath = SubstringAt(FolderPaths[index], GetStringLength(databasePath) + 1, GetStringLength(FolderPaths[index]) - GetStringLength(databasePath) - 1);
                    }
                    catch
                    {
                        relativePath = string.Empty;
                    }

                    string trimmedPath = string.Empty;
                    try
                    {
                        // Cuts the relative path at the last occurrence of a fixed marker; when
                        // the marker is absent the cut fails, the catch leaves trimmedPath empty,
                        // and the untrimmed relative path is used instead.
                        trimmedPath = SubstringAt(relativePath, 0, LastIndexOfText(relativePath, Module1.cw<string>(2256837570u)));
                    }
                    catch
                    {
                        trimmedPath = string.Empty;
                    }

                    string viewFolderPath = GetStringLength(trimmedPath) > 0 ? trimmedPath : relativePath;

                    string formName = string.Empty;
                    try
                    {
                        // PendingFolderIds is read at the same index as FolderPaths, so both lists
                        // must line up entry for entry; an empty id means the folder is not
                        // processed at all.
                        if (GetStringLength(PendingFolderIds[index]) > 0)
                        {
                            NotesView view = GetNotesView(database, PendingFolderIds[index]);
                            NotesViewNavigator navigator = CreateViewNavigator(view, 0);
                            // The navigator's first entry serves two purposes: its document
                            // supplies the form value, and it is the starting point of the export
                            // loop further down.
                            NotesViewEntry entry = GetFirstViewEntry(navigator);

                            try
                            {
                                // Only the first document in the view is checked for the form
                                // value. If that lookup fails, formName stays empty and the folder
                                // name alone decides.
                                NotesItem formItem = GetFirstItemNamed(GetEntryDocument(entry), Module1.cw<string>(300755256u));
                                if (GetItemText(formItem) != null)
                                {
                                    formName = TrimText(ObjectToText(GetItemText(formItem)));
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                string folderName = viewFolderPath;
                                // The folder counts as a contact folder when its trimmed,
                                // lower-cased name contains any one of four fixed markers, or when
                                // the first document's form value equals a fixed value.
                                if (TextContains(TrimText(ToLowerText(folderName)), Module1.cv<string>(398806715u))
                                    || TextContains(TrimText(ToLowerText(folderName)), Module1.cx<string>(2631068595u))
                                    || TextContains(TrimText(ToLowerText(folderName)), Module1.cv<string>(4000245215u))
                                    || TextContains(TrimText(ToLowerText(folderName)), Module1.cu<string>(126725899u))
                                    || AreStringsEqual(formName, Module1.cy<string>(1925892598u)))
                                {
                                    isContactFolder = true;
                                }
                            }
                            catch
                            {
                            }

                            // Under the two contact-only options, folders not recognised as
                            // contact folders are skipped. Under the ICS/MSG option, a folder is
                            // processed only when other folders are included.
                            bool skipFolder = (IsRadioChecked(VCardRadio) || IsRadioChecked(CsvRadio)) && !isContactFolder;
                            if (!skipFolder && (!IsRadioChecked(IcsMsgRadio) || includeOtherFolders))
                            {
                                try
                                {
                                    // Both the folderPath parameter and outputPath are overwritten
                                    // here. Because outputPath is reset to the saved root, every
                                    // folder's directory chain is built from the root and not from
                                    // the previous folder.
                                    folderPath = viewFolderPath;
                                    outputPath = basePath;

                                    string displayPath = folderPath;
                                    // Long paths are shortened for display by keeping only their
                                    // last 40 characters behind a fixed prefix; a 50-character
                                    // path loses its first 10 characters.
                                    if (GetStringLength(displayPath) > 40)
                                    {
                                        displayPath = ConcatStrings(Module1.cw<string>(2143259672u), RemoveTextAt(displayPath, 0, GetStringLength(displayPath) - 40));
                                    }
                                    LastFolderPath = displayPath;

                                    string remaining = viewFolderPath;
                                    // Starting at 1 rather than -1 makes the loop run at least
                                    // once; it ends after the final segment, which has no
                                    // backslash left.
                                    int separator = 1;
                                    while (separator != -1)
                                    {
                                        separator = IndexOfChar(remaining, '\\');
                                        if (separator != -1)
                                        {
                                            string segment = SubstringAt(remaining, 0, separator);
                                            try
                                            {
                                                // Each segment is cut at the last occurrence of a
                                                // fixed marker; if that cut fails, the catch keeps
                                                // the whole segment.
                                                segment = SubstringAt(segment, 0, LastIndexOfText(segment, Module1.cu<string>(3219667255u)));
                                            }
                                            catch
                                            {
                                            }
                                            // Anything from the first '!' onward is removed, so a
                                            // segment such as "Name!x" becomes the directory name
                                            // "Name".
                                            int segmentMark = IndexOfCharFrom(segment, '!', 0);
                                            if (segmentMark != -1)
                                            {
                                                segment = RemoveTextAt(segment, segmentMark, GetStringLength(segment) - segmentMark);
                                            }
                                            // Both branches append the segment to outputPath; they
                                            // differ only in whether the directory has to be
                                            // created first, so a folder chain that already exists
                                            // is reused as it is.
                                            if (!DirectoryExists(ConcatObjects(outputPath, '\\', segment)))
                                            {
                                                outputPath = ConcatObjects(outputPath, '\\', segment);
                                                CreateDirectoryAt(outputPath);
                                            }
                                            else
                                            {
                                                outputPath = ConcatObjects(outputPath, '\\', segment);
                                            }
                                            // Removes the segment and its backslash, leaving the
                                            // rest of the path for the next pass.
                                            remaining = RemoveTextAt(remaining, 0, separator + 1);
                                        }
                                        else
                                        {
                                            int lastMark = IndexOfCharFrom(remaining, '!', 0);
                                            if (lastMark != -1)
                                            {
                                                remaining = RemoveTextAt(remaining, lastMark, GetStringLength(remaining) - lastMark);
                                            }
                                            string lastSegment = remaining;
                                            if (!DirectoryExists(ConcatObjects(outputPath, '\\', lastSegment)))
                                            {
                                                outputPath = ConcatObjects(outputPath, '\\', lastSegment);
                                                CreateDirectoryAt(outputPath);
                                            }
                                            else
                                            {
                                                outputPath = ConcatObjects(outputPath, '\\', lastSegment);
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    // Walks every document in the view from the first entry until
                                    // the navigator returns null, a stop is requested, or the
                                    // entry limit below is reached.
                                    while (entry != null)
                                    {
                                        try
                                        {
                                            if (StopRequested)
                                                break;

                                            // When SelectedPath equals a fixed value, at most 25
                                            // entries of each folder are processed, because
                                            // entryCount is reset for every folder.
                                            if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)) && entryCount >= 25)
                                                break;

                                            // The count goes up before the entry is converted, so
                                            // it counts entries that were attempted, including
                                            // ones whose conversion then fails.
                                            entryCount++;
                                            UpdateProgressValue(entryCount);
                                            int pathSeparator = 1;
                                            progressText = "";
                                            // Builds the progress label from the segments of a
                                            // copy of the folder path, consuming the copy as it
                                            // goes, so every entry shows the whole path.
                                            string labelPath = folderPath;
                                            while (pathSeparator != -1)
                                            {
                                                pathSeparator = IndexOfChar(labelPath, '\\');
                                                if (pathSeparator != -1)
                                                {
                                                    string pathSegment = SubstringAt(labelPath, 0, pathSeparator);
                                                    try
                                                    {
                                                        // A segment is added to the label only after the
                                                        // marker cut succeeds. When the cut fails and
                                                        // nothing has been added yet, the check below falls
                                                        // back to the whole segment followed by a fixed
                                                        // separator.
                                                        pathSegment = SubstringAt(pathSegment, 0, LastIndexOfText(pathSegment, Module1.cy<string>(3173169525u)));
                                                        progressText = ConcatThree(progressText, pathSegment, Module1.cv<string>(78434103u));
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if (AreStringsEqual(progressText, ""))
                                                    {
                                                        progressText = ConcatStrings(pathSegment, Module1.cy<string>(2624939493u));
                                                    }
                                                    labelPath = RemoveTextAt(labelPath, 0, pathSeparator + 1);
                                                }
                                                else
                                                {
                                                    int pathMark = IndexOfCharFrom(labelPath, '!', 0);
                                                    if (pathMark != -1)
                                                    {
                                                        labelPath = RemoveTextAt(labelPath, pathMark, GetStringLength(labelPath) - pathMark);
                                                    }
                                                    string lastPathSegment = labelPath;
                                                    progressText = ConcatStrings(progressText, lastPathSegment);
                                                }
                                            }

                                            UpdateProgress(entryCount, progressText, null);

                                            // Entries of non-contact folders still advance the
                                            // count and the progress display, but produce no
                                            // output.
                                            if (isContactFolder)
                                            {
                                                try
                                                {
                                                    // The Notes document is converted into a
                                                    // MapiContact; if the conversion returns null, no
                                                    // vCard is written and the entry adds nothing to the
                                                    // CSV.
                                                    NotesDocument document = entry.Document;
                                                    MapiContact contact = ConvertNoteToContact(document);
                                                    if (VCardRadio.Checked || CsvRadio.Checked)
                                                    {
                                                        // One fixed temporary file name is reused for every
                                                        // entry. Deleting it first makes sure the existence
                                                        // check below cannot pick up a previous entry's
                                                        // vCard when this contact is null or fails to save.
                                                        string vcardFile = Path.GetTempPath() + Module1.cy<string>(1507787390u);
                                                        if (File.Exists(vcardFile))
                                                        {
                                                            File.Delete(vcardFile);
                                                        }
                                                        if (contact != null)
                                                        {
                                                            contact.Save(vcardFile, ContactSaveFormat.VCard);
                                                        }
                                                        if (File.Exists(vcardFile))
                                                        {
                                                            // The contact is read back from the vCard with UTF-8
                                                            // encoding, and the CSV row is built from this
                                                            // reloaded object rather than from the directly
                                                            // converted one.
                                                            MapiContact vcardContact = MapiContact.FromVCard(vcardFile, Encoding.UTF8);
                                                            if (CsvRadio.Checked)
                                                            {
                                                                // The CSV path is formed by appending a fixed string
                                                                // to outputPath, so every distinct output path has
                                                                // its own file, and entries from later folders or
                                                                // later runs that map to the same path are appended
                                                                // to it.
                                                                string csvFile = outputPath + Module1.cw<string>(999033570u);
                                                                if (!File.Exists(csvFile))
                                                                {
                                                                    // The header is written only when the file does not
                                                                    // yet exist, so an existing file gains rows without
                                                                    // a second header.
                                                                    string header = Module1.cy<string>(2363623738u);
                                                                    File.WriteAllText(csvFile, header);
                                                                }
                                                                string row = ContactToCsvRow(vcardContact, 1);
                                                                // A fixed string is written before every row, so
                                                                // each row follows the header or the previous row in
                                                                // the file.
                                                                File.AppendAllText(csvFile, Module1.cv<string>(3623417851u));
                                                                File.AppendAllText(csvFile, row);
                                                            }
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

                                        try
                                        {
                                            // Advancing sits in its own try so that a failure
                                            // inside the entry body still reaches the next
                                            // document; a null result, or a failure here, ends
                                            // the loop.
                                            entry = navigator.GetNextDocument(entry);
                                        }
                                        catch
                                        {
                                            // Clearing the entry here ends the while loop for this
                                            // folder, and control moves on to the next folder.
                                            entry = null;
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
                }
            }
            catch (System.Exception ex)
            {
                // A session or database that cannot be opened is reported, and the run ends as a
                // stopped one rather than as finished.
                ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                StopRequested = true;
            }
        }
        catch
        {
        }
    }
}
