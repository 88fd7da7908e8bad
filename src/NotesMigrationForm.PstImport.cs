/*
 * Copies the folders of one Notes database, entry by entry, into a personal storage file, or
 * mirrors their paths as a directory tree under an export path, depending on which output radio
 * button is checked. For each folder path that belongs to the database, the method clears a
 * scratch directory and classifies the folder as contacts, calendar, tasks or mail. It uses the
 * view name and the form of the first document for this, then finds or creates the matching target
 * folder segment by segment. It then walks the view's documents through a navigator. Each document
 * becomes a MapiContact, MapiCalendar or MapiTask, or a mail message that is written to a scratch
 * file and read back before it is stored. Progress values, the shortened folder path,
 * DatabaseTitle and the StopRequested flag are form state shared with the rest of the form. Almost
 * every step has its own try block, so a failing item usually costs only that item.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Domino;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Imports every folder of one database whose path in FolderPaths begins with databasePath.
    /// targetFolder, exportPath and folderPath are reassigned per folder, so the values passed in
    /// serve only as the starting points captured below. A session or database that cannot be
    /// opened is reported and sets StopRequested; any other failure is swallowed at some level,
    /// so a bad folder or entry is skipped without a message.
    /// </summary>
    public void ImportNotesEntries(FolderInfo targetFolder, string exportPath, string databasePath, string folderPath)
    {
        // The outer try catches anything that escapes the inner handler, including a failure while
        // showing the error message itself, so the method never throws to its caller.
        try
        {
            string status = "";
            // The progress value is reset here once per run. Inside the entry loop it is set from
            // entryCount, which restarts at zero for each folder, so the bar climbs again for
            // every folder.
            UpdateProgressValue(0);
            // The folder and export path passed in are kept here. Each folder below resets
            // targetFolder and exportPath to these values before walking its own path, so folders
            // are placed side by side under the starting point and are never nested inside the
            // previous folder's result.
            FolderInfo originalFolder = targetFolder;
            string originalExportPath = exportPath;
            try
            {
                // The session and database are opened once and shared by every folder in the loop.
                // If any of these three calls throws, control goes straight to the catch at the
                // end, and no folder is processed.
                NotesSession session = CreateNotesSession();
                InitializeSession(session, "");
                // The database is located by databasePath, the same string that every entry in
                // FolderPaths is matched against below, so both must use the same form of the
                // path.
                NotesDatabase database = GetNotesDatabase(session, "", databasePath, false);
                // DatabaseTitle is form state, set before any folder is processed so that it is
                // already filled while entries are shown.
                DatabaseTitle = GetDatabaseFileName(database);
                GetDatabaseViews(database);

                // StopRequested is checked here and again per entry, so setting it stops the
                // import between folders and between entries.
                for (int folderIndex = 0; folderIndex < FolderPaths.Count && !StopRequested; folderIndex++)
                {
                    // A folder path is handled only when databasePath appears at position 0 of it.
                    // For example, with databasePath "db", an entry "db\Inbox" is processed and
                    // "other\db\Inbox" is skipped. The relative path computed below assumes this
                    // prefix plus exactly one separator character.
                    if (IndexOfText(FolderPaths[folderIndex], databasePath, 0) != 0)
                    {
                        continue;
                    }

                    // These three flags are decided once per folder from the view name and the
                    // first document's form. All entries of the folder are then converted the same
                    // way, and when no flag is set every entry is treated as mail.
                    bool isContact = false;
                    bool isCalendar = false;
                    bool isTask = false;
                    // The counter restarts for every folder. It drives the progress value, the
                    // 25-entry limit and the numbered scratch file names, so scratch file names
                    // repeat from folder to folder; the scratch directory is emptied first each
                    // time.
                    int entryCount = 0;

                    // The scratch directory lives under the system temp path. It receives the
                    // calendar and mail files written per entry and is shared by every folder of
                    // the run.
                    string tempFolder = ConcatStrings(GetTempFolderPath(), Module1.cu<string>(3700477631u));
                    try
                    {
                        // An existing scratch directory is deleted with its contents and created
                        // again, so files written for an earlier folder cannot be picked up for
                        // this one. Any failure here is ignored, and later writes into the
                        // directory may then fail in their own try blocks.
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
                    catch { }

                    // The attachment folder sits inside tempFolder and is cleared per folder as
                    // well; each attachment is extracted afresh for its own document below.
                    string attachmentFolder = ConcatStrings(tempFolder, Module1.cx<string>(3989318999u));
                    try
                    {
                        if (DirectoryExists(attachmentFolder))
                        {
                            DeleteDirectory(attachmentFolder, true);
                            CreateDirectoryAt(attachmentFolder);
                        }
                        else
                        {
                            CreateDirectoryAt(attachmentFolder);
                        }
                    }
                    catch { }

                    string relativePath;
                    try
                    {
                        // Cuts databasePath and the one separator after it from the folder path.
                        // For example, "db\Inbox\Sub" (12 characters) with databasePath "db" (2)
                        // gives start 3 and length 12 - 2 - 1 = 9, which is "Inbox\Sub". If the
                        // call fails, the catch leaves the relative path empty.
                        relativePath = SubstringAt(FolderPaths[folderIndex], GetStringLength(databasePath) + 1, GetStringLength(FolderPaths[folderIndex]) - GetStringLength(databasePath) - 1);
                    }
                    catch
                    {
                        relativePath = string.Empty;
                    }

                    string trimmedPath;
                    try
                    {
                        // Keeps the text before the last occurrence of the constant marker. If
                        // that cut fails, the catch leaves trimmedPath empty, and the next line
                        // falls back to the full relative path as the view name.
                        trimmedPath = SubstringAt(relativePath, 0, LastIndexOfText(relativePath, Module1.cx<string>(2858675459u)));
                    }
                    catch
                    {
                        trimmedPath = string.Empty;
                    }

                    // The chosen name serves three purposes: it is matched against keywords to
                    // classify the folder, it is split on backslashes to build target folders, and
                    // it becomes folderPath for the status text.
                    string viewName = GetStringLength(trimmedPath) > 0 ? trimmedPath : relativePath;
                    string alternateFormName = string.Empty;
                    string formName = string.Empty;

                    try
                    {
                        // PendingFolderIds is read at the same index as FolderPaths, so the two
                        // lists must stay parallel. A folder with an empty id is skipped without
                        // building any target folder or reading any entry.
                        if (GetStringLength(PendingFolderIds[folderIndex]) > 0)
                        {
                            // The view is looked up by the pending id. The navigator and its first
                            // entry are used twice: first to read the form name for
                            // classification, then as the starting point of the entry loop.
                            NotesView view = GetNotesView(database, PendingFolderIds[folderIndex]);
                            NotesViewNavigator navigator = CreateViewNavigator(view, 0);
                            // If the view has no entries, this entry is null. Reading the form
                            // then throws and is caught, and the entry loop below never runs,
                            // although target folders or directories are still created for the
                            // path.
                            NotesViewEntry entry = GetFirstViewEntry(navigator);

                            try
                            {
                                // The form name is taken from the first document only and is
                                // trimmed. It feeds the contact and task tests below, and a
                                // failure leaves it empty so that only the view name counts.
                                NotesItem formItem = GetFirstItemNamed(GetEntryDocument(entry), Module1.cy<string>(339438243u));
                                if (GetItemText(formItem) != null)
                                {
                                    formName = TrimText(ObjectToText(GetItemText(formItem)));
                                }
                            }
                            catch { }

                            try
                            {
                                string name = viewName;
                                // The tests run in a fixed order: contact, then calendar, then
                                // task. The first match wins, so at most one flag is set. The view
                                // name is trimmed and lowered before each containment test, so its
                                // case does not matter. A failure inside leaves all three flags
                                // false, and the folder's entries are then converted as mail.
                                if (TextContains(TrimText(ToLowerText(name)), Module1.cx<string>(1728031919u))
                                    || TextContains(TrimText(ToLowerText(name)), Module1.cv<string>(4000245215u))
                                    || TextContains(TrimText(ToLowerText(name)), Module1.cv<string>(2799765715u))
                                    || TextContains(TrimText(ToLowerText(name)), Module1.cw<string>(3178089778u))
                                    || AreStringsEqual(formName, Module1.cy<string>(1925892598u)))
                                {
                                    isContact = true;
                                }
                                else if (TextContains(TrimText(ToLowerText(name)), Module1.cy<string>(3940265127u))
                                    || AreStringsEqual(alternateFormName, Module1.cw<string>(2008647287u)))
                                {
                                    isCalendar = true;
                                }
                                else if (TextContains(TrimText(ToLowerText(name)), Module1.cx<string>(3702962724u))
                                    || AreStringsEqual(formName, Module1.cw<string>(4099341986u)))
                                {
                                    isTask = true;
                                }
                            }
                            catch { }

                            // Folders are filtered by output format. With the vCard or CSV option
                            // only contact folders go on, and with the ICS/MSG option only
                            // calendar folders go on. Because this continue sits inside the for
                            // loop's body, it moves on to the next folder path.
                            if ((IsRadioChecked(VCardRadio) || IsRadioChecked(CsvRadio)) && !isContact)
                            {
                                continue;
                            }
                            if (IsRadioChecked(IcsMsgRadio) && !isCalendar)
                            {
                                continue;
                            }

                            try
                            {
                                string currentName = viewName;
                                // Restoring the starting values here keeps each folder's placement
                                // independent of the folders handled before it; without this
                                // reset, every folder would be created inside the previous one.
                                targetFolder = originalFolder;
                                exportPath = originalExportPath;
                                folderPath = currentName;
                                string displayPath = folderPath;
                                // Paths longer than 40 characters keep only their last 40
                                // characters behind a constant prefix. For example, a 50-character
                                // path loses its first 10 characters, and the prefix is added in
                                // front.
                                if (GetStringLength(displayPath) > 40)
                                {
                                    displayPath = ConcatStrings(Module1.cv<string>(4280112353u), RemoveTextAt(displayPath, 0, GetStringLength(displayPath) - 40));
                                }
                                // LastFolderPath is form state that holds the shortened path of
                                // the folder being processed.
                                LastFolderPath = displayPath;

                                string remaining = viewName;
                                // Starting at 1 instead of -1 makes each loop body run at least
                                // once. The loop then ends on the pass where no backslash is left,
                                // which is the pass that handles the last segment.
                                int separatorIndex = 1;

                                // In PST mode the view name is walked one backslash-separated
                                // segment at a time. Each segment before a backslash becomes or
                                // reuses a parent folder, and the last segment becomes the folder
                                // that receives the entries. For example, "A\B\C" moves
                                // targetFolder into A, then B, then C.
                                if (IsRadioChecked(PstRadio))
                                {
                                    while (separatorIndex != -1)
                                    {
                                        // The search always starts at 0, because each handled
                                        // segment is removed from the front of remaining before
                                        // the next pass.
                                        separatorIndex = IndexOfChar(remaining, '\\');
                                        if (separatorIndex == -1)
                                        {
                                            // Everything from the first '!' onward is dropped from
                                            // the last segment. For example, "Inbox!x" becomes
                                            // "Inbox".
                                            int lastBang = IndexOfCharFrom(remaining, '!', 0);
                                            if (lastBang != -1)
                                            {
                                                remaining = RemoveTextAt(remaining, lastBang, GetStringLength(remaining) - lastBang);
                                            }

                                            // An existing subfolder with this name is reused, so
                                            // running the import twice, or two paths sharing a
                                            // prefix, do not create duplicate folders. Only when
                                            // none is found is the type chosen from the name's
                                            // suffix.
                                            FolderInfo existingLast = GetSubFolderInfo(targetFolder, remaining, true);
                                            if (existingLast != null)
                                            {
                                                targetFolder = existingLast;
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cw<string>(2795287110u)))
                                            {
                                                // The suffix tests run in order, and the first match
                                                // decides the folder's container type. The
                                                // classification flags only take part in the task,
                                                // calendar and contact tests, so a suffix that
                                                // matches an earlier test wins over the flag.
                                                targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cy<string>(1231752186u));
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cv<string>(3633228080u)) || isTask)
                                            {
                                                // A folder classified as a task folder is typed here
                                                // even when its name lacks the suffix, as long as no
                                                // earlier suffix test matched.
                                                targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cu<string>(4026248918u));
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cu<string>(2498451691u)))
                                            {
                                                // A predefined folder is only created when the
                                                // current folder is the storage root. Below the
                                                // root, the same suffix gives an ordinary typed
                                                // subfolder instead.
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        // If creating the predefined folder throws, for
                                                        // example because the storage already has one, the
                                                        // catch falls back to an ordinary subfolder with a
                                                        // container type, so the entries still get a home.
                                                        targetFolder = CreatePredefinedFolder(personalStorage, remaining, StandardIpmFolder.Appointments);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cu<string>(170664152u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cw<string>(3199124265u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cu<string>(4225226260u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, remaining, StandardIpmFolder.Contacts);
                                                    }
                                                    catch
                                                    {
                                                        // For the contacts suffix the fallback differs from
                                                        // the other branches: the existing predefined
                                                        // contacts folder is fetched and reused instead of a
                                                        // new subfolder being added.
                                                        targetFolder = GetPredefinedFolder(personalStorage, StandardIpmFolder.Contacts);
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cw<string>(3199124265u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cx<string>(3556277611u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, remaining, StandardIpmFolder.DeletedItems);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cx<string>(4040677630u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cw<string>(3199124265u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cw<string>(3867962629u))
                                                || TextEndsWith(ToLowerText(remaining), Module1.cw<string>(3485159961u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, remaining, StandardIpmFolder.Notes);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cx<string>(4040677630u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cy<string>(1748411106u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cx<string>(1463847984u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, remaining, StandardIpmFolder.Tasks);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cx<string>(4040677630u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cu<string>(170664152u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cu<string>(1657033533u)) || isCalendar)
                                            {
                                                // A folder classified as calendar gets this
                                                // container type when no earlier suffix test
                                                // matched.
                                                targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cx<string>(3328670747u));
                                            }
                                            else if (TextEndsWith(ToLowerText(remaining), Module1.cy<string>(2139851685u)) || isContact)
                                            {
                                                // A folder classified as contacts gets this
                                                // container type when no earlier suffix test
                                                // matched.
                                                targetFolder = AddSubFolderNamed(targetFolder, remaining, Module1.cw<string>(4002575014u));
                                            }
                                            else
                                            {
                                                // With no suffix match and no flag, the folder is
                                                // added without a container type.
                                                targetFolder = AddSubFolder(targetFolder, remaining);
                                            }
                                        }
                                        else
                                        {
                                            // The segment is the text before the first backslash,
                                            // for example "A" from "A\B\C".
                                            string folderName = SubstringAt(remaining, 0, separatorIndex);
                                            try
                                            {
                                                // The segment is cut at the last occurrence of the
                                                // marker. If the marker is absent and the cut
                                                // throws, the catch keeps the whole segment.
                                                folderName = SubstringAt(folderName, 0, LastIndexOfText(folderName, Module1.cy<string>(3173169525u)));
                                            }
                                            catch { }
                                            // As with the last segment, everything from the first
                                            // '!' onward is dropped.
                                            int nameBang = IndexOfCharFrom(folderName, '!', 0);
                                            if (nameBang != -1)
                                            {
                                                folderName = RemoveTextAt(folderName, nameBang, GetStringLength(folderName) - nameBang);
                                            }

                                            // A parent folder is typed by its own name only, not by
                                            // the kind of view below it.
                                            FolderInfo existingFolder = GetSubFolderInfo(targetFolder, folderName, true);
                                            // Reusing an existing parent folder is what lets
                                            // several FolderPaths that share a parent end up in a
                                            // single folder tree.
                                            if (existingFolder != null)
                                            {
                                                targetFolder = existingFolder;
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cv<string>(3679872603u)))
                                            {
                                                // The parent suffix tests use their own constants
                                                // and container types, and the classification flags
                                                // are not consulted here.
                                                targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cu<string>(651474528u));
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cu<string>(3383808102u)))
                                            {
                                                targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cw<string>(3754384731u));
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cy<string>(1962370193u)))
                                            {
                                                // As with the last segment, a predefined folder is
                                                // created only at the root, and an ordinary typed
                                                // subfolder is the fallback on failure.
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, folderName, StandardIpmFolder.Appointments);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cy<string>(1748411106u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cx<string>(4040677630u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cw<string>(1895069389u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, folderName, StandardIpmFolder.Contacts);
                                                    }
                                                    catch
                                                    {
                                                        // If the predefined contacts folder cannot be
                                                        // created at the root, the existing one is used as
                                                        // the parent.
                                                        targetFolder = GetPredefinedFolder(personalStorage, StandardIpmFolder.Contacts);
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cx<string>(4040677630u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cx<string>(3556277611u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, folderName, StandardIpmFolder.DeletedItems);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cu<string>(170664152u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cu<string>(170664152u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cy<string>(2927639326u))
                                                || TextEndsWith(ToLowerText(folderName), Module1.cv<string>(2019086922u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, folderName, StandardIpmFolder.Notes);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cv<string>(3539939034u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cv<string>(3539939034u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cx<string>(1463847984u)))
                                            {
                                                if (targetFolder == GetRootFolder(personalStorage))
                                                {
                                                    try
                                                    {
                                                        targetFolder = CreatePredefinedFolder(personalStorage, folderName, StandardIpmFolder.Tasks);
                                                    }
                                                    catch
                                                    {
                                                        targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cy<string>(1748411106u));
                                                    }
                                                }
                                                else
                                                {
                                                    targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cx<string>(4040677630u));
                                                }
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cu<string>(1657033533u)))
                                            {
                                                // These last two suffix tests give typed subfolders
                                                // without any root special case.
                                                targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cv<string>(1972442399u));
                                            }
                                            else if (TextEndsWith(ToLowerText(folderName), Module1.cx<string>(2631068595u)))
                                            {
                                                targetFolder = AddSubFolderNamed(targetFolder, folderName, Module1.cx<string>(164346991u));
                                            }
                                            else
                                            {
                                                // A parent that matches no suffix is added as an
                                                // untyped subfolder.
                                                targetFolder = AddSubFolder(targetFolder, folderName);
                                            }

                                            // The handled segment and its backslash are removed.
                                            // For example, "A\B\C" with the separator at index 1
                                            // loses 2 characters and becomes "B\C".
                                            remaining = RemoveTextAt(remaining, 0, separatorIndex + 1);
                                        }
                                    }
                                }
                                else
                                {
                                    // Outside PST mode the same segment walk builds directories
                                    // under exportPath. There, targetFolder keeps its starting
                                    // value, and entries are converted but only stored when the
                                    // PST option is checked.
                                    while (separatorIndex != -1)
                                    {
                                        separatorIndex = IndexOfChar(remaining, '\\');
                                        if (separatorIndex == -1)
                                        {
                                            // The last segment loses everything from the first
                                            // '!', just as it does in PST mode.
                                            int lastBang = IndexOfCharFrom(remaining, '!', 0);
                                            if (lastBang != -1)
                                            {
                                                remaining = RemoveTextAt(remaining, lastBang, GetStringLength(remaining) - lastBang);
                                            }
                                            string lastPart = remaining;
                                            // Both branches extend exportPath the same way, and
                                            // only a missing directory is created. Directories
                                            // left from an earlier run are reused without error.
                                            if (DirectoryExists(ConcatObjects(exportPath, '\\', lastPart)))
                                            {
                                                exportPath = ConcatObjects(exportPath, '\\', lastPart);
                                            }
                                            else
                                            {
                                                exportPath = ConcatObjects(exportPath, '\\', lastPart);
                                                CreateDirectoryAt(exportPath);
                                            }
                                        }
                                        else
                                        {
                                            // Parent segments are cut at the last occurrence of a
                                            // different marker constant than the one used in PST
                                            // mode. If the cut throws, the whole segment is kept.
                                            string part = SubstringAt(remaining, 0, separatorIndex);
                                            try
                                            {
                                                part = SubstringAt(part, 0, LastIndexOfText(part, Module1.cu<string>(3219667255u)));
                                            }
                                            catch { }
                                            int partBang = IndexOfCharFrom(part, '!', 0);
                                            if (partBang != -1)
                                            {
                                                part = RemoveTextAt(part, partBang, GetStringLength(part) - partBang);
                                            }
                                            // Each parent directory is created only when missing,
                                            // and exportPath moves one level deeper whether or not
                                            // it was created.
                                            if (!DirectoryExists(ConcatObjects(exportPath, '\\', part)))
                                            {
                                                exportPath = ConcatObjects(exportPath, '\\', part);
                                                CreateDirectoryAt(exportPath);
                                            }
                                            else
                                            {
                                                exportPath = ConcatObjects(exportPath, '\\', part);
                                            }
                                            // The handled segment and its backslash are removed,
                                            // so the next pass finds the following segment at the
                                            // front.
                                            remaining = RemoveTextAt(remaining, 0, separatorIndex + 1);
                                        }
                                    }
                                }
                            }
                            catch { }

                            try
                            {
                                // Walks documents through the navigator until GetNextDocument
                                // returns null. If that call throws, the walk of this folder ends.
                                while (entry != null)
                                {
                                    try
                                    {
                                        // Leaving here through break skips the rest of this
                                        // folder. The for loop's own check then stops the
                                        // remaining folders as well.
                                        if (StopRequested)
                                        {
                                            break;
                                        }

                                        // When SelectedPath equals the constant, a folder yields
                                        // at most 25 entries. The 26th finds entryCount at 25 and
                                        // ends the walk. The limit is per folder, because
                                        // entryCount restarts for each one.
                                        if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)) && entryCount >= 25)
                                        {
                                            break;
                                        }
                                        // The count rises before the entry is converted, so an
                                        // entry that fails to convert still counts toward the
                                        // limit and the progress value.
                                        entryCount++;
                                        UpdateProgressValue(entryCount);

                                        int slashIndex = 1;
                                        // The status is cleared for each entry and rebuilt from
                                        // folderPath, which stays the same during the folder.
                                        // Every entry of the folder therefore gets the same text.
                                        status = "";
                                        // Rebuilds the status text for each entry from a copy of
                                        // folderPath, so every entry shows the whole path.
                                        string statusPath = folderPath;
                                        // The status path is walked segment by segment, the same
                                        // way the target path was built above, so the label
                                        // matches the folder's nesting.
                                        while (slashIndex != -1)
                                        {
                                            slashIndex = IndexOfChar(statusPath, '\\');
                                            if (slashIndex == -1)
                                            {
                                                // The last segment loses everything from the first
                                                // '!' and is appended without a trailing separator.
                                                int nameBang = IndexOfCharFrom(statusPath, '!', 0);
                                                if (nameBang != -1)
                                                {
                                                    statusPath = RemoveTextAt(statusPath, nameBang, GetStringLength(statusPath) - nameBang);
                                                }
                                                string lastName = statusPath;
                                                status = ConcatStrings(status, lastName);
                                            }
                                            else
                                            {
                                                // Each parent segment is cut at the marker and added
                                                // with a separator constant after it. If the cut
                                                // throws, nothing is added for that segment in this
                                                // step.
                                                string part = SubstringAt(statusPath, 0, slashIndex);
                                                try
                                                {
                                                    part = SubstringAt(part, 0, LastIndexOfText(part, Module1.cy<string>(3173169525u)));
                                                    status = ConcatThree(status, part, Module1.cy<string>(2624939493u));
                                                }
                                                catch { }
                                                // If nothing has been added yet, for instance
                                                // because the first cut threw, the segment as it
                                                // stands is used with a different constant, so the
                                                // label still starts with the first parent.
                                                if (AreStringsEqual(status, ""))
                                                {
                                                    status = ConcatStrings(part, Module1.cx<string>(1067383667u));
                                                }
                                                // The handled segment and its backslash are removed
                                                // before the next search.
                                                statusPath = RemoveTextAt(statusPath, 0, slashIndex + 1);
                                            }
                                        }
                                        // The count and the status text go to the form together,
                                        // once per entry and before the entry is converted.
                                        UpdateProgress(entryCount, status, null);

                                        // The folder's classification decides the converter for
                                        // every entry in it. Each branch has its own try, so a
                                        // failure in one entry leaves the next entry unaffected.
                                        if (isContact)
                                        {
                                            try
                                            {
                                                // Every contact field below is read in its own try.
                                                // A missing or failing item leaves only that field
                                                // unset, and the rest of the contact is still built.
                                                NotesDocument contactDoc = entry.Document;
                                                MapiContact contact = new MapiContact();

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cv<string>(451590287u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        // The given name and the surname are stored without
                                                        // trimming, while most later fields are trimmed.
                                                        contact.NameInfo.GivenName = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cu<string>(3589376795u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.NameInfo.Surname = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cx<string>(2704599566u));
                                                    // A display name item, when present, is used as it
                                                    // stands. Only when the item or its text is missing
                                                    // is a name built from the parts read above.
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.NameInfo.DisplayName = item.Text;
                                                    }
                                                    else
                                                    {
                                                        // With no display name item, the display name is
                                                        // built from the given name and surname joined by a
                                                        // separator; a missing part is left out.
                                                        if (!string.IsNullOrEmpty(contact.NameInfo.GivenName))
                                                        {
                                                            // The display name is built from the two parts. For
                                                            // example, given name "Ann" and surname "Lee" give
                                                            // "Ann", a separator and "Lee"; with only a surname,
                                                            // the display name is the surname alone.
                                                            contact.NameInfo.DisplayName = contact.NameInfo.GivenName;
                                                        }
                                                        if (!string.IsNullOrEmpty(contact.NameInfo.Surname))
                                                        {
                                                            if (!string.IsNullOrEmpty(contact.NameInfo.DisplayName))
                                                            {
                                                                contact.NameInfo.DisplayName = contact.NameInfo.DisplayName + Module1.cy<string>(1377662566u);
                                                            }
                                                            contact.NameInfo.DisplayName = contact.NameInfo.DisplayName + contact.NameInfo.Surname;
                                                        }
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    // The mobile number and the work city are also
                                                    // stored untrimmed.
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cw<string>(2988779395u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.Telephones.MobileTelephoneNumber = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cw<string>(3506194448u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.WorkAddress.City = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cv<string>(3959739741u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        // The text is turned into the email address type by
                                                        // the cast, which relies on a conversion defined by
                                                        // the mail library. If that conversion throws, only
                                                        // Email1 stays empty.
                                                        contact.ElectronicAddresses.Email1 = (MapiContactElectronicAddress)item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cu<string>(3949984577u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.ProfessionalInfo.Title = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cu<string>(3096954254u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.ProfessionalInfo.Title = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cw<string>(3308478602u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.ProfessionalInfo.CompanyName = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cw<string>(2004423726u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.WorkAddress.Country = item.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cy<string>(2338025216u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        // From here on the address, fax, phone, department
                                                        // and home page values are trimmed before they are
                                                        // stored.
                                                        contact.PhysicalAddresses.WorkAddress.PostalCode = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cy<string>(2677202644u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.WorkAddress.StateOrProvince = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cx<string>(2587100744u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.WorkAddress.Street = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cw<string>(721403337u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.WorkAddress.Address = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cu<string>(1249977091u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.ElectronicAddresses.BusinessFax.FaxNumber = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cv<string>(2118515017u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.Telephones.BusinessTelephoneNumber = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cy<string>(1429925717u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.ProfessionalInfo.DepartmentName = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cw<string>(2160070598u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.HomeAddress.City = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cu<string>(4222715853u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.HomeAddress.Country = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cx<string>(2131887016u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.HomeAddress.PostalCode = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cv<string>(177862198u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.HomeAddress.StateOrProvince = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cv<string>(1931936925u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PhysicalAddresses.HomeAddress.Street = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cw<string>(1259852877u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.ElectronicAddresses.HomeFax.FaxNumber = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cv<string>(3552217132u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.Telephones.HomeTelephoneNumber = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem item = contactDoc.GetFirstItem(Module1.cv<string>(2858688336u));
                                                    if (item != null && item.Text != null)
                                                    {
                                                        contact.PersonalInfo.PersonalHomePage = item.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                // The finished contact is added to the target folder
                                                // only in PST mode. In the other modes it is built
                                                // and then left without being stored.
                                                if (PstRadio.Checked && contact != null)
                                                {
                                                    targetFolder.AddMapiMessageItem(contact);
                                                }
                                            }
                                            catch { }
                                        }
                                        else if (isCalendar)
                                        {
                                            try
                                            {
                                                // Each calendar entry gets its own scratch file
                                                // name, made from the scratch directory, a constant,
                                                // the entry's number in the folder and a constant
                                                // ending.
                                                string icsPath = tempFolder + Module1.cy<string>(4086175507u) + entryCount.ToString() + Module1.cy<string>(3981649205u);
                                                NotesDocument calendarDoc = entry.Document;
                                                string subject = string.Empty;
                                                string startText = string.Empty;
                                                string endText = string.Empty;
                                                string description = string.Empty;
                                                string location = string.Empty;

                                                try
                                                {
                                                    NotesItem subjectItem = calendarDoc.GetFirstItem(Module1.cu<string>(1513606609u));
                                                    if (subjectItem.Text != null)
                                                    {
                                                        subject = subjectItem.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    // The start and end values come from FirstValueText
                                                    // applied to the item value. If that fails, the text
                                                    // stays empty.
                                                    startText = FirstValueText(calendarDoc.GetItemValue(Module1.cu<string>(1109060574u)));
                                                }
                                                catch { }

                                                try
                                                {
                                                    endText = FirstValueText(calendarDoc.GetItemValue(Module1.cu<string>(2956037737u)));
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem locationItem = calendarDoc.GetFirstItem(Module1.cv<string>(918035517u));
                                                    if (locationItem.Text != null)
                                                    {
                                                        location = locationItem.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem bodyItem = calendarDoc.GetFirstItem(Module1.cw<string>(1230412927u));
                                                    if (bodyItem.Text != null)
                                                    {
                                                        description = bodyItem.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                MailAddressCollection attendees = new MailAddressCollection();
                                                // The appointment needs parsed dates. If the start
                                                // or end text cannot be turned into a date,
                                                // Convert.ToDateTime throws, and the catch for this
                                                // entry skips the whole entry, without the fallback
                                                // the task branch uses.
                                                Appointment appointment = new Appointment(location, Convert.ToDateTime(startText), Convert.ToDateTime(endText), null, attendees);

                                                try
                                                {
                                                    appointment.Summary = subject;
                                                }
                                                catch { }

                                                try
                                                {
                                                    appointment.Description = description;
                                                }
                                                catch { }

                                                try
                                                {
                                                    // The appointment is also written to the scratch
                                                    // file as ICS. A failed write does not stop the
                                                    // entry, because the PST item below is built from
                                                    // the appointment object, not from the file.
                                                    appointment.Save(icsPath, AppointmentSaveFormat.Ics);
                                                }
                                                catch { }

                                                // The calendar item takes its location, summary,
                                                // description and dates from the appointment, so
                                                // values that failed to set above carry through as
                                                // the appointment's defaults.
                                                MapiCalendar calendar = new MapiCalendar(appointment.Location, appointment.Summary, appointment.Description, appointment.StartDate, appointment.EndDate);
                                                // The start time zone is looked up by a constant id.
                                                // If the system does not know it,
                                                // FindSystemTimeZoneById throws, and the entry is
                                                // skipped by the surrounding catch.
                                                calendar.StartDateTimeZone = new MapiCalendarTimeZone(TimeZoneInfo.FindSystemTimeZoneById(Module1.cw<string>(1882440365u)));

                                                // As with contacts, the calendar item is stored only
                                                // in PST mode.
                                                if (PstRadio.Checked && calendar != null)
                                                {
                                                    targetFolder.AddMapiMessageItem(calendar);
                                                }
                                            }
                                            catch { }
                                        }
                                        else if (isTask)
                                        {
                                            try
                                            {
                                                // The task reads subject, start, due and body from
                                                // the document, each in its own try so that one
                                                // missing item does not block the others.
                                                NotesDocument taskDoc = entry.Document;
                                                string subject = string.Empty;
                                                string startText = string.Empty;
                                                string dueText = string.Empty;
                                                string body = string.Empty;

                                                try
                                                {
                                                    NotesItem subjectItem = taskDoc.GetFirstItem(Module1.cx<string>(1419880133u));
                                                    if (subjectItem.Text != null)
                                                    {
                                                        subject = subjectItem.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem startItem = taskDoc.GetFirstItem(Module1.cv<string>(3785439747u));
                                                    if (startItem != null && startItem.Text != null)
                                                    {
                                                        startText = startItem.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem dueItem = taskDoc.GetFirstItem(Module1.cu<string>(4245940183u));
                                                    if (dueItem != null && dueItem.Text != null)
                                                    {
                                                        dueText = dueItem.Text;
                                                    }
                                                }
                                                catch { }

                                                try
                                                {
                                                    NotesItem bodyItem = taskDoc.GetFirstItem(Module1.cx<string>(3057096032u));
                                                    if (bodyItem.Text != null)
                                                    {
                                                        body = bodyItem.Text.Trim();
                                                    }
                                                }
                                                catch { }

                                                // Dates that cannot be parsed stay at
                                                // DateTime.MinValue instead of failing the entry, so
                                                // a task without dates is still created.
                                                DateTime startDate = DateTime.MinValue;
                                                DateTime dueDate = DateTime.MinValue;
                                                try
                                                {
                                                    startDate = Convert.ToDateTime(startText);
                                                }
                                                catch { }

                                                try
                                                {
                                                    dueDate = Convert.ToDateTime(dueText);
                                                }
                                                catch { }

                                                // The task is built from the subject, body and the
                                                // two dates, and like the other kinds it is stored
                                                // only in PST mode.
                                                MapiTask task = new MapiTask(subject, body, startDate, dueDate);
                                                if (PstRadio.Checked && task != null)
                                                {
                                                    targetFolder.AddMapiMessageItem(task);
                                                }
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            // The mail file name uses the same numbering as the
                                            // calendar file but a different ending. Unlike the
                                            // other kinds, the mail branch has no try of its own,
                                            // so a failure outside its inner tries falls to the
                                            // per-entry catch.
                                            string msgPath = tempFolder + Module1.cy<string>(4086175507u) + entryCount.ToString() + Module1.cv<string>(44067678u);
                                            NotesDocument mailDoc = entry.Document;
                                            string subject = string.Empty;
                                            string toList = string.Empty;
                                            string fromAddress = string.Empty;
                                            string ccList = string.Empty;
                                            string bccList = string.Empty;
                                            string senderAddress = string.Empty;
                                            string body = string.Empty;
                                            string dateText = string.Empty;

                                            try
                                            {
                                                NotesItem subjectItem = mailDoc.GetFirstItem(Module1.cx<string>(1419880133u));
                                                if (subjectItem.Text != null)
                                                {
                                                    subject = subjectItem.Text.Trim();
                                                }
                                            }
                                            catch { }

                                            // The recipient list is built in up to three tries.
                                            // The first pass covers the item checked in the if
                                            // below, with values taken from a second item. The
                                            // second pass rebuilds from the checked item when the
                                            // first result is empty or looks short. The last pass
                                            // uses the checked item's plain text.
                                            try
                                            {
                                                string address = "";
                                                object[] values = null;
                                                if (mailDoc.GetItemValue(Module1.cy<string>(1095654772u)) != null)
                                                {
                                                    // Each value is read as a string. A value starting
                                                    // with the prefix is cleaned by replacements, and if
                                                    // it has no '@' a further replacement is applied;
                                                    // other values are used as they are.
                                                    values = (object[])mailDoc.GetItemValue(Module1.cx<string>(399344635u));
                                                    object[] internetValues = values;
                                                    for (int i = 0; i < internetValues.Length; i++)
                                                    {
                                                        string value = (string)internetValues[i];
                                                        if (value.StartsWith(Module1.cx<string>(3563668391u)))
                                                        {
                                                            address = value.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cv<string>(3598861655u), Module1.cv<string>(78434103u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cx<string>(1067383667u), Module1.cu<string>(551985857u));
                                                            }
                                                            // Each value is added after a separator constant, so
                                                            // the joined list starts with a separator. The trims
                                                            // below remove trailing '.' and ',' and the leading
                                                            // characters given by the char-array constant.
                                                            toList = toList + Module1.cw<string>(1903474852u) + address;
                                                        }
                                                        else
                                                        {
                                                            toList = toList + Module1.cw<string>(1903474852u) + value;
                                                        }
                                                    }
                                                    toList = toList.TrimEnd('.', ',');
                                                    toList = toList.TrimStart(Module1.cy<char[]>(4207204u));
                                                }

                                                // The list is split on commas to compare its length
                                                // with the number of source values.
                                                string[] toParts = toList.Split(',');
                                                // The list is rebuilt when it is empty, or when
                                                // there are more source values than comma parts plus
                                                // one. For example, 5 values joined into 3 parts
                                                // gives 5 > 4 and triggers a rebuild. When the first
                                                // item was absent, values is still null, but the
                                                // empty-list test is true first, so values.Length is
                                                // never read.
                                                if (toList == "" || values.Length > toParts.Length + 1)
                                                {
                                                    toList = "";
                                                    values = (object[])mailDoc.GetItemValue(Module1.cy<string>(1095654772u));
                                                    object[] sendToValues = values;
                                                    for (int i = 0; i < sendToValues.Length; i++)
                                                    {
                                                        string value = (string)sendToValues[i];
                                                        if (value.StartsWith(Module1.cw<string>(2938304958u)))
                                                        {
                                                            address = value.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cu<string>(912593639u), Module1.cu<string>(1938866567u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cw<string>(1932914802u), Module1.cx<string>(737059541u));
                                                            }
                                                            toList = toList + Module1.cv<string>(4199101405u) + address;
                                                        }
                                                        else
                                                        {
                                                            toList = toList + Module1.cx<string>(1867703081u) + value;
                                                        }
                                                    }
                                                    toList = toList.TrimEnd('.', ',');
                                                    toList = toList.TrimStart(Module1.cu<char[]>(3191892046u));
                                                }

                                                // As a last resort the checked item's text is taken
                                                // as a whole, with the prefix cleanup applied only
                                                // when the text starts with the prefix.
                                                if (toList == "")
                                                {
                                                    toList = mailDoc.GetFirstItem(Module1.cy<string>(1095654772u)).Text;
                                                    if (toList.StartsWith(Module1.cy<string>(2770849873u)))
                                                    {
                                                        toList = toList.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cw<string>(2555502290u), Module1.cw<string>(1932914802u));
                                                        if (toList.IndexOf('@') < 0)
                                                        {
                                                            toList = toList.Replace(Module1.cy<string>(2624939493u), Module1.cw<string>(599419976u));
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }

                                            // The CC list follows the same three passes as the
                                            // recipient list, with its own item names and
                                            // separators. A failure in any pass ends the CC
                                            // handling and keeps whatever was built so far.
                                            try
                                            {
                                                string address = "";
                                                object[] values = null;
                                                if (mailDoc.GetItemValue(Module1.cv<string>(2398382155u)) != null)
                                                {
                                                    values = (object[])mailDoc.GetItemValue(Module1.cw<string>(267091745u));
                                                    object[] internetValues = values;
                                                    for (int i = 0; i < internetValues.Length; i++)
                                                    {
                                                        string value = (string)internetValues[i];
                                                        if (value.StartsWith(Module1.cw<string>(2938304958u)))
                                                        {
                                                            address = value.Replace(Module1.cx<string>(3563668391u), "").Replace(Module1.cy<string>(881695685u), Module1.cv<string>(78434103u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cx<string>(1067383667u), Module1.cw<string>(599419976u));
                                                            }
                                                            ccList = ccList + Module1.cy<string>(4232085887u) + address;
                                                        }
                                                        else
                                                        {
                                                            ccList = ccList + Module1.cu<string>(792391045u) + value;
                                                        }
                                                    }
                                                    ccList = ccList.TrimEnd('.', ',');
                                                    ccList = ccList.TrimStart(Module1.cw<char[]>(3153898035u));
                                                }

                                                // The rebuild test matches the recipient list's: an
                                                // empty list, or more values than comma parts plus
                                                // one.
                                                if (ccList == "" || values.Length > ccList.Split(',').Length + 1)
                                                {
                                                    ccList = "";
                                                    values = (object[])mailDoc.GetItemValue(Module1.cy<string>(3287508793u));
                                                    object[] copyToValues = values;
                                                    for (int i = 0; i < copyToValues.Length; i++)
                                                    {
                                                        string value = (string)copyToValues[i];
                                                        if (value.StartsWith(Module1.cy<string>(2770849873u)))
                                                        {
                                                            address = value.Replace(Module1.cy<string>(2770849873u), "").Replace(Module1.cy<string>(881695685u), Module1.cx<string>(1067383667u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cy<string>(2624939493u), Module1.cu<string>(551985857u));
                                                            }
                                                            ccList = ccList + Module1.cx<string>(1867703081u) + address;
                                                        }
                                                        else
                                                        {
                                                            ccList = ccList + Module1.cu<string>(792391045u) + value;
                                                        }
                                                    }
                                                    ccList = ccList.TrimEnd('.', ',');
                                                    ccList = ccList.TrimStart(Module1.cu<char[]>(3191892046u));
                                                }

                                                // If both passes leave the CC list empty, the text
                                                // of a further item is used.
                                                if (ccList == "")
                                                {
                                                    ccList = mailDoc.GetFirstItem(Module1.cu<string>(672188451u)).Text;
                                                    if (ccList.StartsWith(Module1.cv<string>(4292390451u)))
                                                    {
                                                        ccList = ccList.Replace(Module1.cy<string>(2770849873u), "").Replace(Module1.cu<string>(912593639u), Module1.cx<string>(1067383667u));
                                                        if (ccList.IndexOf('@') < 0)
                                                        {
                                                            ccList = ccList.Replace(Module1.cw<string>(1932914802u), Module1.cy<string>(2342931699u));
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }

                                            // The BCC list repeats the pattern, with the prefix
                                            // test written as a negation. Values without the
                                            // prefix are added as they are, and prefixed ones are
                                            // cleaned first.
                                            try
                                            {
                                                string address = "";
                                                object[] values = null;
                                                if (mailDoc.GetItemValue(Module1.cv<string>(924174566u)) != null)
                                                {
                                                    values = (object[])mailDoc.GetItemValue(Module1.cv<string>(230645770u));
                                                    object[] internetValues = values;
                                                    for (int i = 0; i < internetValues.Length; i++)
                                                    {
                                                        string value = (string)internetValues[i];
                                                        if (!value.StartsWith(Module1.cx<string>(3563668391u)))
                                                        {
                                                            bccList = bccList + Module1.cv<string>(4199101405u) + value;
                                                        }
                                                        else
                                                        {
                                                            address = value.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cx<string>(2433024851u), Module1.cw<string>(1932914802u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cy<string>(2624939493u), Module1.cv<string>(2998621905u));
                                                            }
                                                            bccList = bccList + Module1.cx<string>(1867703081u) + address;
                                                        }
                                                    }
                                                    bccList = bccList.TrimEnd('.', ',');
                                                    bccList = bccList.TrimStart(Module1.cy<char[]>(4207204u));
                                                }

                                                // The rebuild and fallback rules match the recipient
                                                // and CC lists, with their own item names.
                                                if (bccList == "" || values.Length > bccList.Split(',').Length + 1)
                                                {
                                                    bccList = "";
                                                    values = (object[])mailDoc.GetItemValue(Module1.cx<string>(905916994u));
                                                    object[] blindCopyValues = values;
                                                    for (int i = 0; i < blindCopyValues.Length; i++)
                                                    {
                                                        string value = (string)blindCopyValues[i];
                                                        if (!value.StartsWith(Module1.cy<string>(2770849873u)))
                                                        {
                                                            bccList = bccList + Module1.cu<string>(792391045u) + value;
                                                        }
                                                        else
                                                        {
                                                            address = value.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cx<string>(2433024851u), Module1.cv<string>(78434103u));
                                                            if (address.IndexOf('@') < 0)
                                                            {
                                                                address = address.Replace(Module1.cx<string>(1067383667u), Module1.cy<string>(2342931699u));
                                                            }
                                                            bccList = bccList + Module1.cw<string>(1903474852u) + address;
                                                        }
                                                    }
                                                    bccList = bccList.TrimEnd('.', ',');
                                                    bccList = bccList.TrimStart(Module1.cu<char[]>(3191892046u));
                                                }

                                                if (bccList == "")
                                                {
                                                    // The last BCC fallback reads the whole text of one
                                                    // item, with the same prefix cleanup as the other
                                                    // lists.
                                                    bccList = mailDoc.GetFirstItem(Module1.cw<string>(3258004165u)).Text;
                                                    if (bccList.StartsWith(Module1.cu<string>(1152998827u)))
                                                    {
                                                        bccList = bccList.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cw<string>(2555502290u), Module1.cx<string>(1067383667u));
                                                        if (bccList.IndexOf('@') < 0)
                                                        {
                                                            bccList = bccList.Replace(Module1.cv<string>(78434103u), Module1.cu<string>(551985857u));
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }

                                            try
                                            {
                                                // The sender is taken from a first item and trimmed.
                                                // When it starts with the prefix, which is tested at
                                                // index 0, up to two other items are tried in turn,
                                                // and each replaces the value only when its text is
                                                // present.
                                                NotesItem fromItem = mailDoc.GetFirstItem(Module1.cy<string>(1930799081u));
                                                if (fromItem.Text != null)
                                                {
                                                    fromAddress = fromItem.Text.Trim();
                                                }
                                                if (fromAddress.IndexOf(Module1.cv<string>(4292390451u), 0) == 0)
                                                {
                                                    try
                                                    {
                                                        NotesItem internetFromItem = mailDoc.GetFirstItem(Module1.cy<string>(1325399415u));
                                                        if (internetFromItem.Text != null)
                                                        {
                                                            fromAddress = internetFromItem.Text.Trim();
                                                        }
                                                    }
                                                    catch { }

                                                    // The third item is consulted only when the second
                                                    // one also produced text starting with the prefix,
                                                    // or left the first value unchanged.
                                                    if (fromAddress.IndexOf(Module1.cv<string>(4292390451u), 0) == 0)
                                                    {
                                                        try
                                                        {
                                                            NotesItem principalItem = mailDoc.GetFirstItem(Module1.cw<string>(3527228935u));
                                                            if (principalItem.Text != null)
                                                            {
                                                                fromAddress = principalItem.Text.Trim();
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }
                                            catch { }

                                            try
                                            {
                                                // The sender text is stored without trimming, unlike
                                                // the from address.
                                                NotesItem senderItem = mailDoc.GetFirstItem(Module1.cy<string>(166863234u));
                                                if (senderItem != null && senderItem.Text != null)
                                                {
                                                    senderAddress = senderItem.Text;
                                                }
                                            }
                                            catch { }

                                            try
                                            {
                                                // The body item is the same one the calendar branch
                                                // reads for its description.
                                                NotesItem bodyItem = mailDoc.GetFirstItem(Module1.cw<string>(1230412927u));
                                                if (bodyItem.Text != null)
                                                {
                                                    body = bodyItem.Text.Trim();
                                                }
                                            }
                                            catch { }

                                            try
                                            {
                                                // The date text is kept raw and parsed only when the
                                                // message date is set below.
                                                NotesItem dateItem = mailDoc.GetFirstItem(Module1.cy<string>(4247871443u));
                                                if (dateItem != null && dateItem.Text != null)
                                                {
                                                    dateText = dateItem.Text;
                                                }
                                            }
                                            catch { }

                                            // The document's items are read once and scanned below
                                            // for attachments. If this cast or read throws, the
                                            // whole entry is lost to the per-entry catch.
                                            object[] documentItems = (object[])mailDoc.Items;
                                            MailMessage message = new MailMessage();
                                            try
                                            {
                                                // Each address is converted through the library's
                                                // explicit casts from string. A cast that throws on
                                                // a malformed or empty value leaves only that field
                                                // unset.
                                                message.From = (MailAddress)fromAddress;
                                            }
                                            catch { }

                                            try
                                            {
                                                // The recipient, CC and BCC strings are turned into
                                                // address collections by cast, so the comma-joined
                                                // form built above is what gets parsed.
                                                message.To = (MailAddressCollection)toList;
                                            }
                                            catch { }

                                            try
                                            {
                                                message.CC = (MailAddressCollection)ccList;
                                            }
                                            catch { }

                                            try
                                            {
                                                message.Bcc = (MailAddressCollection)bccList;
                                            }
                                            catch { }

                                            try
                                            {
                                                message.Sender = (MailAddress)senderAddress;
                                            }
                                            catch { }

                                            try
                                            {
                                                message.Subject = subject;
                                            }
                                            catch { }

                                            try
                                            {
                                                message.Body = body;
                                            }
                                            catch { }

                                            try
                                            {
                                                // If the date text cannot be parsed, the message
                                                // keeps its default date.
                                                message.Date = Convert.ToDateTime(dateText);
                                            }
                                            catch { }

                                            // Every item of the document is checked, and only
                                            // attachment items lead to a file being extracted.
                                            for (int i = 0; i < documentItems.Length; i++)
                                            {
                                                NotesItem documentItem = (NotesItem)documentItems[i];
                                                try
                                                {
                                                    if (documentItem.type == IT_TYPE.ATTACHMENT)
                                                    {
                                                        // The attachment's file name is the first entry in
                                                        // the item's values.
                                                        string attachmentName = ((object[])documentItem.Values)[0].ToString();
                                                        string attachmentPath = attachmentFolder + Module1.cx<string>(3446169569u) + attachmentName;
                                                        // The root is the attachment folder's full path,
                                                        // with one trailing separator forced. Without that
                                                        // separator, a sibling folder whose name merely
                                                        // starts with the same text would also pass the
                                                        // test.
                                                        string attachmentRoot = Path.GetFullPath(attachmentFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                                        // A name whose full path falls outside the
                                                        // attachment folder, for example one containing
                                                        // "..\", is skipped. The comparison ignores case.
                                                        if (!Path.GetFullPath(attachmentPath).StartsWith(attachmentRoot, StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            continue;
                                                        }
                                                        // A file with the same name extracted for an earlier
                                                        // document is deleted, so each document gets its own.
                                                        if (File.Exists(attachmentPath))
                                                        {
                                                            File.Delete(attachmentPath);
                                                        }
                                                        // After the delete above, the file is extracted from
                                                        // the document under its own name.
                                                        if (!File.Exists(attachmentPath))
                                                        {
                                                            mailDoc.GetAttachment(attachmentName).ExtractFile(attachmentPath);
                                                        }
                                                        // Only a file that really exists after extraction is
                                                        // attached, so a failed extraction leaves the
                                                        // message without that attachment instead of failing
                                                        // the entry.
                                                        if (File.Exists(attachmentPath))
                                                        {
                                                            message.Attachments.Add(new Attachment(attachmentPath));
                                                        }
                                                    }
                                                }
                                                catch { }
                                            }

                                            try
                                            {
                                                // The message is converted to MAPI in Unicode form,
                                                // marked as read, and written to the scratch file. A
                                                // failure leaves no file, and the entry is then
                                                // dropped without being stored.
                                                MapiMessage mapiMessage = MapiMessage.FromMailMessage(message, MapiConversionOptions.UnicodeFormat);
                                                mapiMessage.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                                                mapiMessage.Save(msgPath);
                                            }
                                            catch { }

                                            // Storing goes through the saved file. The message is
                                            // loaded back, converted again, and passed to the
                                            // interpreter chosen for its message class before it
                                            // is added.
                                            if (File.Exists(msgPath))
                                            {
                                                try
                                                {
                                                    MapiMessage savedMessage = MapiMessage.FromMailMessage(MailMessage.Load(msgPath), MapiConversionOptions.UnicodeFormat);
                                                    // The interpreter is picked from the factory by the
                                                    // reloaded message's class and works on the message
                                                    // in place before it is stored.
                                                    MailMessageInterpretorFactory.Instance.GetIntepretor(savedMessage.MessageClass).Interpret(savedMessage);
                                                    // Mail, like the other kinds, reaches the target
                                                    // folder only in PST mode.
                                                    if (PstRadio.Checked)
                                                    {
                                                        targetFolder.AddMessage(savedMessage);
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                    catch { }

                                    try
                                    {
                                        // Moving to the next document sits outside the per-entry
                                        // try, so the walk goes on even after an entry fails to
                                        // convert.
                                        entry = navigator.GetNextDocument(entry);
                                    }
                                    catch
                                    {
                                        // A failed move ends this folder's walk, just as reaching
                                        // the last document does.
                                        entry = null;
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // A session or database that cannot be opened is reported, and the run ends as a
                // stopped one rather than as finished.
                ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                StopRequested = true;
            }
        }
        catch { }
    }
}
