/*
 * Walks a folder tree looking for Domino database files and mirrors what it finds into FolderTree.
 * AddDatabaseNodes lists one folder's matching files, opens each through a Notes session, turns
 * selected views and folders into child nodes, then recurses into subfolders that hold matching
 * files somewhere below them. Tree changes go through InvokeControl with PopulateNode, and after
 * each such call the code takes rootNode as the parent for what follows. The shared stopRequested
 * flag ends a folder's file loop early. RebuildTree finishes a scan by sorting, expanding and
 * selecting in the tree, and ClearStatus resets the progress display; both marshal themselves onto
 * the UI thread.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Domino;

public partial class MainForm3 : Form
{
    /// <summary>
    /// Adds one node per database file found directly in path under parent, with its views beneath,
    /// then one node per qualifying subfolder, recursing into each. Any exception outside the
    /// per-file handler is swallowed, so a failure while listing ends this folder's work silently
    /// without reaching the caller.
    /// </summary>
    private void AddDatabaseNodes(string path, TreeNode parent)
    {
        try
        {
            // Only the top level is searched here; deeper levels are reached through the recursion
            // at the end of the method.
            string[] dbFileEntry = GetFilesInFolder(path, "*" + ".nsf", SearchOption.TopDirectoryOnly);

            for (int i = 0; i < dbFileEntry.Length; i++)
            {
                // stopRequested set true (the Stop button) stops the scan between files; ClearStatus and
                // RebuildTree clear it. Subfolders are still visited after the break.
                if (stopRequested) break;

                string tempFilename = dbFileEntry[i];
                // The lower-cased name must also end with a fixed suffix; files failing that are
                // skipped without being counted.
                if (!EndsWithText(ToLowerText(tempFilename), Module1.cw<string>(2942528519u))) continue;

                // Counted before the database is opened, so a file that later fails to open still
                // adds to nodeCount.
                nodeCount++;

                string dbFileSubFolder = string.Empty;
                // The node text is the bare file name; with no directory separator it stays empty.
                int tempFilenameSep = LastIndexOfChar(ObjectToString(tempFilename), Path.DirectorySeparatorChar);
                if (tempFilenameSep != -1)
                {
                    dbFileSubFolder = SubstringFrom(ObjectToString(tempFilename), tempFilenameSep + 1);
                }

                // The database node uses image indices 19 and 20 and no tag; its views are then
                // added under rootNode as read right after this call.
                InvokeControl(FolderTree, new NodeCallback(PopulateNode), new object[] { parent, dbFileSubFolder, 19, 20, null }); //add node
                TreeNode tnTemp = rootNode;

                try
                {
                    NotesSession session;
                    try
                    {
                        // Open mail database
                        session = CreateNotesSession();
                        // A new session is created and initialised for every file.
                        InitializeSession(session, "");
                    }
                    catch
                    {
                        ShowMessageBox("<Database open failed>", completionCaption, MessageBoxButtons.OK);
                        ClearStatus();
                        // A session failure leaves the whole method, so the remaining files of
                        // this folder and all its subfolders are skipped; ClearStatus also resets
                        // stopRequested.
                        return;
                    }

                    try
                    {
                        Database = OpenDatabase(session, "", tempFilename, false);
                    }
                    catch (Exception)
                    {
                        ShowMessageBox(Module1.cx<string>(3246995338u), completionCaption, MessageBoxButtons.OK);
                        // An open failure shows a message and moves on to the next file.
                        continue;
                    }

                    if (Database != null)
                    {
                        bool showAll = false;
                        bool bFound = false;

                        // At most two passes. The first adds nodes using only the fixed rules;
                        // only if it added none does a second pass run with showAll set, which
                        // also accepts a view whose xNameSort matches a fixed value. Example: a
                        // database whose views match no rule leaves bFound false after pass 0, so
                        // pass 1 retries with showAll true.
                        for (int pass = 0; pass < 2; pass++)
                        {
                            if (bFound) break;
                            if (pass == 1) showAll = true;

                            databaseTitle = GetDatabaseFileName(Database);
                            object[] temp_myAllViews = GetViews(Database) as object[];

                            for (int myAllViews_i = 0; myAllViews_i < temp_myAllViews.Length; myAllViews_i++)
                            {
                                NotesView viewNm = temp_myAllViews[myAllViews_i] as NotesView;

                                string xNameSort = string.Empty;
                                try
                                {
                                    // xNameSort is the trimmed text of a fixed item on the view's
                                    // first document; any failure, such as an empty view, leaves
                                    // it empty.
                                    NotesDocument doc2 = GetFirstViewDocument(viewNm);
                                    try
                                    {
                                        NotesItem item2 = GetFirstItem2(doc2, Module1.cx<string>(1162710149u));
                                        if (GetItemText(item2) != null)
                                        {
                                            xNameSort = TrimText(ObjectToString(GetItemText(item2)));
                                        }
                                    }
                                    catch { }
                                }
                                catch { }

                                // Folder views are handled here and always end with continue, so
                                // they never reach the named-view checks below.
                                if (IsFolderView(viewNm))
                                {
                                    string folderText;
                                    bool includeFolder;
                                    bool customFolder = false;

                                    // The default view and three fixed names are always listed,
                                    // with their entry count in one format.
                                    if (IsDefaultView(viewNm)
                                        || StringEquals(GetViewName(viewNm), Module1.cv<string>(4116887146u))
                                        || StringEquals(GetViewName(viewNm), Module1.cu<string>(1211059652u))
                                        || StringEquals(GetViewName(viewNm), Module1.cv<string>(2222878850u)))
                                    {
                                        folderText = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cy<string>(3173169525u), GetViewEntryCount(viewNm), Module1.cu<string>(2292882998u) });
                                        includeFolder = true;
                                    }
                                    else
                                    {
                                        folderText = ConcatObjects(new object[] { Module1.cv<string>(3470002873u), GetViewName(viewNm), Module1.cw<string>(2256837570u), GetViewEntryCount(viewNm), Module1.cy<string>(318746204u) });
                                        // Other folders use a second format and are left out when
                                        // their name starts with a fixed prefix (a match at index
                                        // 0); the rest are flagged as custom folders.
                                        if (IndexOfFrom(GetViewName(viewNm), Module1.cy<string>(1263323298u), 0) == 0)
                                        {
                                            includeFolder = false;
                                        }
                                        else
                                        {
                                            includeFolder = true;
                                            customFolder = true;
                                        }
                                    }

                                    if (includeFolder)
                                    {
                                        // Setting bFound prevents the second pass over this
                                        // database.
                                        bFound = true;
                                        AddPathNodes(folderText, tnTemp, xNameSort, customFolder, GetViewName(viewNm));
                                    }
                                    continue;
                                }

                                string tempTN = null;
                                // The first matching name wins; tempTN stays null when no rule
                                // matches, and then the view is not listed.
                                if (StringEquals(GetViewName(viewNm), Module1.cv<string>(1302266488u)))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cu<string>(3219667255u), GetViewEntryCount(viewNm), Module1.cu<string>(2292882998u) });
                                }
                                else if (StringEquals(GetViewName(viewNm), Module1.cu<string>(1199447487u)))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cx<string>(2858675459u), GetViewEntryCount(viewNm), Module1.cw<string>(3792271803u) });
                                }
                                else if (StringEquals(GetViewName(viewNm), Module1.cu<string>(1451464840u)))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cx<string>(2858675459u), GetViewEntryCount(viewNm), Module1.cx<string>(3357103380u) });
                                }
                                else if (StringEquals(GetViewName(viewNm), Module1.cu<string>(1211059652u)))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cy<string>(3173169525u), GetViewEntryCount(viewNm), Module1.cx<string>(3357103380u) });
                                }
                                else if (StringEquals(GetViewName(viewNm), Module1.cw<string>(1836189489u)))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cv<string>(1599286215u), GetViewEntryCount(viewNm), Module1.cu<string>(2292882998u) });
                                }
                                else if (StringEquals(GetViewName(viewNm), Module1.cy<string>(2724559312u))
                                    || (showAll && StringEquals(xNameSort, Module1.cu<string>(1853500468u))))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cx<string>(2858675459u), GetViewEntryCount(viewNm), Module1.cv<string>(929110304u) });
                                }
                                else if (StringEquals(GetViewName(viewNm), Module1.cy<string>(1795767774u)))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cu<string>(3219667255u), GetViewEntryCount(viewNm), Module1.cx<string>(3357103380u) });
                                }
                                else if (StringEquals(GetViewName(viewNm), Module1.cu<string>(2926222056u))
                                    && StringEquals(xNameSort, Module1.cx<string>(2403461731u)))
                                {
                                    tempTN = ConcatObjects(new object[] { GetViewName(viewNm), Module1.cw<string>(2256837570u), GetViewEntryCount(viewNm), Module1.cw<string>(3792271803u) });
                                }

                                if (tempTN != null)
                                {
                                    // Non-folder views are never passed as custom folders.
                                    AddPathNodes(tempTN, tnTemp, xNameSort, false, GetViewName(viewNm)); //add node
                                    bFound = true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // Subfolders are listed one level at a time; deeper levels are covered by the
            // recursive call for each one.
            string[] subFolders = GetSubfolders(path, Module1.cw<string>(603643537u), SearchOption.TopDirectoryOnly);
            for (int j = 0; j < subFolders.Length; j++)
            {
                string subFolder = subFolders[j];
                string subFolderName = string.Empty;
                int subFolderSep = LastIndexOfChar(ObjectToString(subFolder), Path.DirectorySeparatorChar);
                if (subFolderSep != -1)
                {
                    subFolderName = SubstringFrom(ObjectToString(subFolder), subFolderSep + 1);
                }

                // All levels below the subfolder are searched, so a subfolder gets a node if any
                // descendant file ends with the fixed suffix, even when its own top level has
                // none.
                string[] nestedFiles = GetFilesInFolder(subFolder, Module1.cv<string>(1208977442u), SearchOption.AllDirectories);
                if (nestedFiles.Length > 0)
                {
                    bool hasDatabases = false;
                    for (int k = 0; k < nestedFiles.Length; k++)
                    {
                        if (EndsWithText(ToLowerText(nestedFiles[k]), Module1.cu<string>(4008045402u)))
                        {
                            hasDatabases = true;
                            break;
                        }
                    }

                    if (hasDatabases)
                    {
                        // Folder nodes use image index 6 for both states; the recursive call then
                        // fills the node read from rootNode.
                        InvokeControl(FolderTree, new NodeCallback(PopulateNode), new object[] { parent, subFolderName, 6, 6, null }); //add node
                        TreeNode subFolderNode = rootNode;
                        AddDatabaseNodes(subFolder, subFolderNode);
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Finishes a scan: hides the progress bar and status label, sorts the tree, and records in
    /// chosenFilePath either the full path of the first top-level node or, when the tree is empty,
    /// currentFolderPath. hasOpenedFile is set in both cases.
    /// </summary>
    private void RebuildTree()
    {
        try
        {
            // When called off the UI thread, the method re-invokes itself through the form and
            // returns, so the body runs once on the thread that owns the controls.
            if (IsInvokeRequired(resultGrid))
            {
                InvokeOnForm(new RebuildCallback(RebuildTree), new object[0]);
                return;
            }

            SetItemVisible(progressBar, false);
            stopRequested = false;
            SetControlVisible(statusLabel2, false);
            SortTree(FolderTree);

            if (GetNodeCount(GetTreeNodes(FolderTree)) > 0)
            {
                // With nodes present, the first top-level node is also selected and given focus.
                chosenFilePath = GetNodeFullPath(GetNodeAt(GetTreeNodes(FolderTree), 0));
                ExpandAllNodes(FolderTree);
                SetSelectedNode(FolderTree, GetNodeAt(GetTreeNodes(FolderTree), 0));
                FocusControl(FolderTree);
                hasOpenedFile = true;
            }
            else
            {
                chosenFilePath = currentFolderPath;
                ExpandAllNodes(FolderTree);
                FocusControl(FolderTree);
                hasOpenedFile = true;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Hides the progress indicators and clears stopRequested, marshalling to the UI thread first when
    /// needed; once it is cleared, a later scan or item load is no longer stopped.
    /// </summary>
    private void ClearStatus()
    {
        try
        {
            // This marshals the same way as RebuildTree: the call is repeated through the form and
            // this invocation returns.
            if (IsInvokeRequired(resultGrid))
            {
                InvokeOnForm(new ClearStatusCallback(ClearStatus), new object[0]);
                return;
            }

            stopRequested = false;
            SetControlVisible(statusLabel2, false);
            SetItemVisible(progressBar, false);
        }
        catch
        {
        }
    }
}
