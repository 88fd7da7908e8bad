/*
 * Exports one Notes database from the form: two entry methods each build an output root from
 * OutputFolder and the name taken from Address, run a walker, show a finished or stopped message
 * depending on StopRequested, and then reset the form. WriteContactVCards opens a session and the
 * database, then visits each FolderPaths entry that starts with the database path. For each
 * visited folder it recreates the folder's path as nested directories under the root. For contact
 * folders it converts each document in the folder's view to a contact and saves a vCard when the
 * vCard option is chosen. StopRequested is shared state: the loops read it between folders and
 * items, and it is set when the database cannot be opened. ExportCalendarAndTasks has the same
 * shape but runs a different walker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Entry point for the contact export. It builds the output root from the output folder and the
    /// database file name, runs the folder walk, then reports and resets the form. A failure, such as
    /// an output folder that cannot be created, is shown and the form is reset all the same.
    /// </summary>
    private void ExportVCards()
    {
        // Everything sits in one try, so any failure still reaches EnableOptions and FinishRun
        // through the catch below.
        try
        {
            // Address is turned into text, and the name GetFileNameWithoutExt returns for it
            // becomes the last part of the output root.
            string fileName = GetFileNameWithoutExt(ObjectToText(Address));
            // The root is OutputFolder, a fixed string, then that name; the walker appends each
            // folder level to it with a backslash.
            string outputPath = ConcatThree(OutputFolder, Module1.cy<string>(292081575), fileName);
            // The root is created before the walk so the per-folder directories made by
            // WriteContactVCards have a parent.
            CreateDirectoryAt(outputPath);
            // A null PST folder and an empty folder path are passed because WriteContactVCards
            // works out each folder's path from FolderPaths itself.
            WriteContactVCards(null, outputPath, ObjectToText(Address), "");
            // StopRequested is the stop flag checked by the export loops. When it is
            // set, the run ended early and a different message with a warning icon is shown.
            if (!StopRequested)
            {
                // The run went through without a stop, so the completion text is shown with an
                // information icon.
                ShowMessageBox(Module1.cw<string>(363858717), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Reached when StopRequested was set by a stop or by a database that failed to
                // open.
                ShowMessageBox(Module1.cy<string>(1910107042), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Both message branches converge here, so the destination link, re-enabled options and
            // FinishRun follow either outcome.
            ShowDestinationLink();
            EnableOptions();
            FinishRun();
        }
        catch (Exception ex)
        {
            // The exception text is shown with an error icon; unlike the success path, no
            // destination link is shown.
            ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            EnableOptions();
            FinishRun();
        }
    }

    /// <summary>
    /// Walks every entry of FolderPaths that belongs to databasePath and rebuilds its folder tree
    /// under outputPath. Contacts are written as vCards only for folders judged to be contact
    /// folders. FolderPaths and PendingFolderIds are read by the same index, so they must stay the
    /// same length and order. A session or database that cannot be opened is reported and sets
    /// StopRequested; every other step sits in its own empty catch, so one failing folder or item
    /// never stops the rest.
    /// </summary>
    public void WriteContactVCards(Aspose.Email.Outlook.Pst.FolderInfo pstFolder, string outputPath, string databasePath, string folderPath)
    {
        // Locals are declared once for the whole walk and reassigned per folder and per item;
        // isContactFolder and itemCount are reset at the start of each matching folder.
        Domino.NotesDatabase database = default;
        int folderIndex = default;
        bool isContactFolder = default;
        int itemCount = default;
        string relativePath = default, folderName = default;
        Domino.NotesView view = default;
        Domino.NotesViewNavigator navigator = default;
        string displayPath = default, remainingPath = default;
        int separatorIndex = default;
        string segment = default;
        int segmentMarker = default, lastMarker = default;
        string lastSegment = default;
        int pathSeparator = default;
        string pathSegment = default;
        int pathSegmentMarker = default, folderMarker = default;
        string contactName = default, contactFile = default;
        string[] fileParts = default;
        try
        {
            // progressText holds the label rebuilt for each item and passed to UpdateProgress.
            string progressText = "";
            // The progress value starts at zero; since itemCount restarts per folder, the value
            // also restarts for each folder.
            UpdateProgressValue(0);
            // The incoming folder and output path are kept because both parameters are overwritten
            // per folder, and each folder's directory chain must be rebuilt from the same root.
            Aspose.Email.Outlook.Pst.FolderInfo originalFolder = pstFolder;
            string baseOutputPath = outputPath;
            try
            {
                // Any exception while creating the session, initializing it or opening the
                // database reaches the catch at the end of this try, which reports it and sets
                // StopRequested.
                Domino.NotesSession session = CreateNotesSession();
                InitializeSession(session, "");
                database = GetNotesDatabase(session, "", databasePath, false);
                // DatabaseTitle takes the file name of the opened database.
                DatabaseTitle = GetDatabaseFileName(database);
                GetDatabaseViews(database);
                folderIndex = 0;
                // StopRequested is checked before each folder, so a stop takes effect at the next
                // folder boundary as well as between items.
                while (folderIndex < FolderPaths.Count && !StopRequested)
                {
                    // Only entries whose text begins with databasePath are handled; other entries
                    // fall straight through to the index increment.
                    if (IndexOfText(FolderPaths[folderIndex], databasePath, 0) == 0)
                    {
                        // The flag and counter are reset so one folder's kind and item count never
                        // carry into the next.
                        isContactFolder = false;
                        itemCount = 0;
                        // A working folder under the temp path is emptied and recreated for every
                        // matching folder; a failure here is ignored and the folder is still
                        // processed.
                        string tempFolder = ConcatStrings(GetTempFolderPath(), Module1.cy<string>(2656510605));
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

                        // The subfolder inside the working folder is likewise recreated fresh in
                        // both branches, and failures are ignored.
                        string tempSubFolder = ConcatStrings(tempFolder, Module1.cw<string>(2639640238));
                        try
                        {
                            if (DirectoryExists(tempSubFolder))
                            {
                                DeleteDirectory(tempSubFolder, true);
                                CreateDirectoryAt(tempSubFolder);
                            }
                            else
                            {
                                CreateDirectoryAt(tempSubFolder);
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The part after databasePath and one separator is taken. For
                            // databasePath "C:\d\a.nsf" (10 characters) and entry
                            // "C:\d\a.nsf\Contacts" (19), this starts at 11 with length 8 and
                            // gives "Contacts". An entry equal to databasePath asks for length -1,
                            // throws, and yields an empty string.
                            relativePath = SubstringAt(FolderPaths[folderIndex], GetStringLength(databasePath) + 1, GetStringLength(FolderPaths[folderIndex]) - GetStringLength(databasePath) - 1);
                        }
                        catch
                        {
                            relativePath = string.Empty;
                        }

                        string trimmedPath;
                        try
                        {
                            // The relative path is cut before the last occurrence of a fixed
                            // marker; if that cut fails, trimmedPath is empty.
                            trimmedPath = SubstringAt(relativePath, 0, LastIndexOfText(relativePath, Module1.cw<string>(2256837570)));
                        }
                        catch
                        {
                            trimmedPath = string.Empty;
                        }

                        // The cut path is used when non-empty, otherwise the whole relative path;
                        // folderName drives both the contact check and the directory names.
                        if (GetStringLength(trimmedPath) > 0)
                        {
                            folderName = trimmedPath;
                        }
                        else
                        {
                            folderName = relativePath;
                        }

                        // viewType stays empty unless the first entry's document has the named
                        // item with a non-null value.
                        string viewType = string.Empty;
                        try
                        {
                            // A folder with an empty id in PendingFolderIds gets no view, no
                            // directories and no items; only the temp folders above are touched
                            // for it.
                            if (GetStringLength(PendingFolderIds[folderIndex]) > 0)
                            {
                                // The view is looked up by the stored id, and iteration starts at
                                // its first entry; a view with no entries leaves entry null, so
                                // the item loop below never runs.
                                view = GetNotesView(database, PendingFolderIds[folderIndex]);
                                navigator = CreateViewNavigator(view, 0);
                                Domino.NotesViewEntry entry = GetFirstViewEntry(navigator);
                                try
                                {
                                    // The folder's type comes from the first document only, and
                                    // any failure there leaves viewType empty.
                                    Domino.NotesItem typeItem = GetFirstItemNamed(GetEntryDocument(entry), Module1.cu<string>(2859059473));
                                    if (GetItemText(typeItem) != null)
                                    {
                                        viewType = TrimText(ObjectToText(GetItemText(typeItem)));
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    string checkedName = folderName;
                                    // The trimmed, lowercased folder name is tested for four fixed
                                    // substrings in turn, then viewType is compared exactly; any
                                    // single match marks the folder as a contact folder, and a
                                    // keyword anywhere in the name is enough.
                                    if (TextContains(TrimText(ToLowerText(checkedName)), Module1.cv<string>(398806715)))
                                    {
                                        isContactFolder = true;
                                    }
                                    else if (TextContains(TrimText(ToLowerText(checkedName)), Module1.cy<string>(1623192765)))
                                    {
                                        isContactFolder = true;
                                    }
                                    else if (TextContains(TrimText(ToLowerText(checkedName)), Module1.cu<string>(126725899)))
                                    {
                                        isContactFolder = true;
                                    }
                                    else if (TextContains(TrimText(ToLowerText(checkedName)), Module1.cx<string>(2631068595)))
                                    {
                                        isContactFolder = true;
                                    }
                                    else if (AreStringsEqual(viewType, Module1.cw<string>(52564973)))
                                    {
                                        isContactFolder = true;
                                    }
                                }
                                catch
                                {
                                }

                                // When neither the vCard nor the CSV option is checked, every folder
                                // is walked and its tree is created. With either option checked,
                                // only contact folders are handled. Writing files also needs
                                // isContactFolder and VCardRadio.
                                if (!(IsRadioChecked(VCardRadio) || IsRadioChecked(CsvRadio)) || isContactFolder)
                                {
                                    // A failure anywhere in this block is swallowed and the items
                                    // are still walked, with outputPath at the last level reached.
                                    try
                                    {
                                        string pathSource = folderName;
                                        // pstFolder, outputPath and folderPath are reset from the
                                        // saved values, so segments are appended to the root and
                                        // not to the previous folder's directory; folderPath later
                                        // feeds the item labels.
                                        pstFolder = originalFolder;
                                        outputPath = baseOutputPath;
                                        folderPath = pathSource;
                                        displayPath = folderPath;
                                        // Paths over 40 characters keep only their last 40, behind
                                        // a fixed prefix; a 50-character path loses its first 10
                                        // characters.
                                        if (GetStringLength(displayPath) > 40)
                                        {
                                            displayPath = ConcatStrings(Module1.cy<string>(2567769859), RemoveTextAt(displayPath, 0, GetStringLength(displayPath) - 40));
                                        }

                                        // LastFolderPath receives the shortened form, not the full
                                        // folder name.
                                        LastFolderPath = displayPath;
                                        remainingPath = folderName;
                                        separatorIndex = 1;
                                        // separatorIndex starts at 1 only so the loop is entered;
                                        // each pass takes the text before the next backslash as
                                        // one directory level.
                                        while (separatorIndex != -1)
                                        {
                                            separatorIndex = IndexOfChar(remainingPath, '\\');
                                            if (separatorIndex == -1)
                                            {
                                                break;
                                            }

                                            segment = SubstringAt(remainingPath, 0, separatorIndex);
                                            try
                                            {
                                                // Each level is cut before the last occurrence of a
                                                // fixed marker; if the cut fails, the level is kept
                                                // whole.
                                                segment = SubstringAt(segment, 0, LastIndexOfText(segment, Module1.cv<string>(1599286215)));
                                            }
                                            catch
                                            {
                                            }

                                            // Everything from the first '!' onward is dropped from
                                            // the directory name.
                                            segmentMarker = IndexOfCharFrom(segment, '!', 0);
                                            if (segmentMarker != -1)
                                            {
                                                segment = RemoveTextAt(segment, segmentMarker, GetStringLength(segment) - segmentMarker);
                                            }

                                            // Both branches append the same level to outputPath;
                                            // only a missing directory is created.
                                            if (DirectoryExists(ConcatObjects(outputPath, '\\', segment)))
                                            {
                                                outputPath = ConcatObjects(outputPath, '\\', segment);
                                            }
                                            else
                                            {
                                                outputPath = ConcatObjects(outputPath, '\\', segment);
                                                CreateDirectoryAt(outputPath);
                                            }

                                            // The consumed level and its backslash are removed, so
                                            // "A\B\C" leaves "B\C" after the first pass and "C"
                                            // when the loop exits.
                                            remainingPath = RemoveTextAt(remainingPath, 0, separatorIndex + 1);
                                        }

                                        // The last level contains no backslash; it gets the same
                                        // '!' trimming but not the marker cut applied to earlier
                                        // levels.
                                        lastMarker = IndexOfCharFrom(remainingPath, '!', 0);
                                        if (lastMarker != -1)
                                        {
                                            remainingPath = RemoveTextAt(remainingPath, lastMarker, GetStringLength(remainingPath) - lastMarker);
                                        }

                                        lastSegment = remainingPath;
                                        // After this step outputPath is the leaf directory where
                                        // this folder's cards are written.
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
                                    catch
                                    {
                                    }

                                    try
                                    {
                                        // Items are visited in navigator order until the navigator
                                        // returns null or one of the breaks below fires.
                                        while (entry != null)
                                        {
                                            try
                                            {
                                                // A stop is honoured before each item, not only
                                                // between folders.
                                                if (StopRequested)
                                                {
                                                    break;
                                                }

                                                // When SelectedPath equals a fixed value, at most 25
                                                // items are handled per folder, since itemCount
                                                // restarts for each folder.
                                                if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)) && itemCount >= 25)
                                                {
                                                    break;
                                                }

                                                // The count is raised before the item is handled, so
                                                // the first item is 1; the same number goes into the
                                                // progress value and the file name.
                                                itemCount++;
                                                UpdateProgressValue(itemCount);
                                                pathSeparator = 1;
                                                progressText = "";
                                                // A copy of folderPath is consumed here, so every item
                                                // shows the whole path.
                                                string labelPath = folderPath;
                                                // The label is rebuilt from every
                                                // backslash-separated level of the folder path for
                                                // each item.
                                                while (pathSeparator != -1)
                                                {
                                                    pathSeparator = IndexOfChar(labelPath, '\\');
                                                    if (pathSeparator == -1)
                                                    {
                                                        break;
                                                    }

                                                    pathSegment = SubstringAt(labelPath, 0, pathSeparator);
                                                    try
                                                    {
                                                        // Each level is cut before the last fixed marker and
                                                        // appended with a fixed separator; if the cut fails,
                                                        // nothing is appended for that level.
                                                        pathSegment = SubstringAt(pathSegment, 0, LastIndexOfText(pathSegment, Module1.cy<string>(3173169525)));
                                                        progressText = ConcatThree(progressText, pathSegment, Module1.cu<string>(1938866567));
                                                    }
                                                    catch
                                                    {
                                                    }

                                                    // If nothing has been appended yet, the uncut level
                                                    // plus a fixed suffix becomes the label so far.
                                                    if (AreStringsEqual(progressText, ""))
                                                    {
                                                        progressText = ConcatStrings(pathSegment, Module1.cx<string>(1067383667));
                                                    }

                                                    pathSegmentMarker = IndexOfCharFrom(pathSegment, '!', 0);
                                                    if (pathSegmentMarker != -1)
                                                    {
                                                        pathSegment = RemoveTextAt(pathSegment, pathSegmentMarker, GetStringLength(pathSegment) - pathSegmentMarker);
                                                    }

                                                    labelPath = RemoveTextAt(labelPath, 0, pathSeparator + 1);
                                                }

                                                // The last level gets its '!' suffix removed and
                                                // closes the label.
                                                folderMarker = IndexOfCharFrom(labelPath, '!', 0);
                                                if (folderMarker != -1)
                                                {
                                                    labelPath = RemoveTextAt(labelPath, folderMarker, GetStringLength(labelPath) - folderMarker);
                                                }

                                                string lastFolder = labelPath;
                                                progressText = ConcatStrings(progressText, lastFolder);
                                                // The item count and the built label are passed to
                                                // UpdateProgress.
                                                UpdateProgress(itemCount, progressText, null);
                                                // Items in folders that are not contact folders
                                                // still advance the count and progress, but no files
                                                // are written for them.
                                                if (isContactFolder)
                                                {
                                                    try
                                                    {
                                                        // Each document is converted to a contact; a
                                                        // conversion or save failure skips only this item.
                                                        Domino.NotesDocument document = entry.Document;
                                                        Aspose.Email.Outlook.MapiContact contact = ConvertNoteToContact(document);
                                                        if (VCardRadio.Checked)
                                                        {
                                                            // An empty display name falls back to the given
                                                            // name. The result has its runs of spaces collapsed
                                                            // and is made a plain file name before it is used,
                                                            // so the card stays in the folder's directory.
                                                            contactName = contact.NameInfo.DisplayName;
                                                            if (contactName == "" || contactName == null)
                                                            {
                                                                contactName = contact.NameInfo.GivenName;
                                                            }

                                                            contactName = CollapseSpaces(contactName);
                                                            // The file path is outputPath, a fixed string, the
                                                            // file-safe name, another fixed string, itemCount
                                                            // and a final fixed string; the counter keeps two
                                                            // contacts with the same name in one folder from
                                                            // overwriting each other.
                                                            fileParts = new string[6];
                                                            fileParts[0] = outputPath;
                                                            fileParts[1] = Module1.cw<string>(3279038652);
                                                            fileParts[2] = ToFileName(contactName);
                                                            fileParts[3] = Module1.cx<string>(1522597395);
                                                            fileParts[4] = itemCount.ToString();
                                                            fileParts[5] = Module1.cw<string>(3888997116);
                                                            contactFile = string.Concat(fileParts);
                                                            if (contact != null)
                                                            {
                                                                contact.Save(contactFile, Aspose.Email.Outlook.ContactSaveFormat.VCard);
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
                                                // Advancing sits in its own try, so a failure while
                                                // handling an item does not keep the navigator from
                                                // moving on. A null result, or a failure here, ends
                                                // the loop for this folder.
                                                entry = navigator.GetNextDocument(entry);
                                            }
                                            catch
                                            {
                                                // A failed advance ends the loop for this folder,
                                                // exactly as a null next entry does.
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

                    // The index advances for every entry, matching or not, keeping FolderPaths and
                    // PendingFolderIds aligned.
                    folderIndex++;
                }
            }
            catch (Exception ex)
            {
                // A session or database that cannot be opened is reported, and the run ends as a
                // stopped one rather than as finished.
                ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // With StopRequested set, the calling export shows its stopped message instead of
                // the completion one.
                StopRequested = true;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same flow as ExportVCards, but it runs ExportTasksAndCalendar instead of the contact export.
    /// The messages differ and the warning-versus-information branch order is reversed.
    /// </summary>
    private void ExportCalendarAndTasks()
    {
        // As in the contact export, any failure falls to the catch that re-enables options and
        // finishes the run.
        try
        {
            string fileName = GetFileNameWithoutExt(ObjectToText(Address));
            // The same root is built as for the contact export, so both exports of one database
            // write under the same directory.
            string outputPath = ConcatThree(OutputFolder, Module1.cy<string>(292081575), fileName);
            CreateDirectoryAt(outputPath);
            ExportTasksAndCalendar(null, outputPath, ObjectToText(Address), "");
            // Here the stopped case is tested first; the outcome matches the contact export, with
            // a warning for a stop and information for completion.
            if (StopRequested)
            {
                ShowMessageBox(Module1.cu<string>(619148440), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ShowMessageBox(Module1.cy<string>(1054270694), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The reset sequence is the same as in the contact export and runs after either
            // message.
            ShowDestinationLink();
            EnableOptions();
            FinishRun();
        }
        catch (Exception ex)
        {
            // On failure the error is shown and the form is reset, but no destination link is
            // offered.
            ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            EnableOptions();
            FinishRun();
        }
    }
}
