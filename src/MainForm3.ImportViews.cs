/*
 * Fills the folder tree for an import, either from a folder scan or from one database whose views
 * and folders become nodes. In single-database mode ImportNotesViews adds a node for the
 * database's folder and then one for the database. It then opens a Notes session and the database
 * and walks the views up to two times. Each accepted view becomes a labeled node through
 * AddPathNodes. ImportNotesViews calls PopulateNode through InvokeControl on the tree, and
 * PopulateNode stores each node it adds in the shared rootNode field, which the importer reads
 * back as the parent for the next level. The shared Database and databaseTitle fields hold the
 * open database while its views are read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Domino;

public partial class MainForm3 : Form
{
    /// <summary>
    /// Reads the selected database and fills the tree with its folders and views.
    /// </summary>
    public void ImportNotesViews()
    {
        // The temp folder is emptied by deleting and recreating it before the import; any error in
        // that step is swallowed, so the import goes on even if the folder could not be made.
        string tempFolder = ConcatStrings(GetTempFolder(), Module1.cy<string>(2656510605u));
        try
        {
            if (DirectoryExists(tempFolder))
                DeleteDirectory(tempFolder, true);
            CreateFolder(tempFolder);
        }
        catch { }
        try
        {
            string[] dbNames;
            int dbCount;
            // In single mode the list holds just the selected path, so the view loop below runs
            // once.
            if (isSingleDatabase)
            {
                dbNames = new string[1];
                dbNames[0] = databaseFilePath;
                dbCount = dbNames.Length;
                if (dbNames.Length <= 0)
                    return;
                // Finds the last directory separator to split the path into folder and file name.
                int lastSlash = LastIndexOfChar(ObjectToString(dbNames[0]), Path.DirectorySeparatorChar);
                // A path with no directory separator is taken as a plain file name. It goes to the file
                // dialog and rebuilds the tree without opening a Notes session.
                if (lastSlash == -1)
                {
                    SetFileName(fileDialog, dbNames[0]);
                    chosenFilePath = GetFileName(fileDialog);
                    hasOpenedFile = true;
                    RebuildTree();
                    return;
                }
                // For a path whose last separator is at index 7, the folder is the first 7
                // characters; that folder becomes the first node.
                currentFolderPath = SubstringRange(ObjectToString(dbNames[0]), 0, lastSlash);
                InvokeControl(FolderTree, new NodeCallback(PopulateNode), new object[] { null, currentFolderPath, 0, 0, null });
            }
            else
            {
                // Before a scan the counter is reset and the current folder is added as a node,
                // before the selected folder's databases are added under rootNode.
                nodeCount = 0;
                InvokeControl(FolderTree, new NodeCallback(PopulateNode), new object[] { null, currentFolderPath, 0, 0, null });
                // For a folder scan the tree is filled from the folder chosen in the browser
                // dialog, and no views are read here.
                AddDatabaseNodes(GetSelectedPath(folderBrowserDialog), rootNode);
                RebuildTree();
                return;
            }

            // rootNode now holds the folder node just added by PopulateNode, and each database
            // node goes under it.
            TreeNode trParent = rootNode;
            NotesSession session = null;
            try
            {
                // If the session cannot be created or initialized, a message is shown, the status
                // is cleared and the method returns without rebuilding the tree.
                session = CreateNotesSession();
                InitializeSession(session, "");
            }
            catch
            {
                ShowMessageBox(Module1.cu<string>(1527729181u), completionCaption, MessageBoxButtons.OK);
                ClearStatus();
                return;
            }
            for (int i = 0; i < dbCount; i++)
            {
                string dbName = dbNames[i];
                string nodeTitle = string.Empty;
                // For a path whose last separator is at index 7, the title is everything from
                // index 8 on.
                int slashPos = LastIndexOfChar(ObjectToString(dbName), Path.DirectorySeparatorChar);
                // With no directory separator the title stays empty.
                if (slashPos != -1)
                    nodeTitle = SubstringFrom(ObjectToString(dbName), slashPos + 1);
                // When the title is longer than five characters and its last five characters match
                // a fixed suffix, a fixed text is removed from the title. For a 10-character title
                // the suffix compared is characters 5 to 9.
                if (GetLength(nodeTitle) > 5 && StringEquals(SubstringRange(nodeTitle, GetLength(nodeTitle) - 5, 5), Module1.cw<string>(128297458u)))
                    nodeTitle = ReplaceText(nodeTitle, Module1.cx<string>(2512816115u), "");
                // The values 19 and 20 are passed on to AddTreeNode as the two image arguments of
                // the database node.
                InvokeControl(FolderTree, new NodeCallback(PopulateNode), new object[] { trParent, nodeTitle, 19, 20, null });

                // Because PopulateNode stores the node it adds in rootNode, this picks up the
                // database node just added, as long as the invoke above has run. View nodes hang
                // under it.
                TreeNode nodes = rootNode;
                try
                {
                    // A database that fails to open gets a message, and the loop moves on to the
                    // next path. A null result is skipped the same way.
                    Database = OpenDatabase(session, "", dbName, false);
                }
                catch (Exception)
                {
                    ShowMessageBox(Module1.cu<string>(4095921908u), completionCaption, MessageBoxButtons.OK);
                    continue;
                }
                if (Database == null)
                    continue;

                // folderLabel and isFolderChild keep the values from the most recent folder view
                // across views and passes. The last name branch reuses them, and folderLabel is
                // still null there if no folder view came first.
                bool retryPass = false;
                bool nodesAdded = false;
                int passCount = 0;
                string folderLabel = null;
                bool isFolderChild = false;
                databaseTitle = GetDatabaseFileName(Database);
                object[] objVws = GetViews(Database) as object[];
                // Runs at most two passes. The second runs only when the first added no node, and
                // it sets retryPass, which changes how views with a matching category text are
                // placed.
                while (true)
                {
                    for (int idxOfVw = 0; idxOfVw < objVws.Length; idxOfVw++)
                    {
                        NotesView localView = objVws[idxOfVw] as NotesView;
                        string sCatgs = string.Empty;
                        try
                        {
                            // The category text comes from a fixed item of the view's first
                            // document. If the view has no document or the item can't be read,
                            // sCatgs stays empty.
                            NotesDocument doc = GetFirstViewDocument(localView);
                            try
                            {
                                NotesItem item = GetFirstItem2(doc, Module1.cx<string>(1162710149u));
                                if (GetItemText(item) != null)
                                    sCatgs = TrimText(ObjectToString(GetItemText(item)));
                            }
                            catch { }
                        }
                        catch { }

                        string viewName = GetViewName(localView);
                        // Folder views are labeled and added here and never reach the view tests
                        // below. The default view and three named folders get a plain label; any
                        // other folder gets a prefixed label and is added as a child.
                        if (IsFolderView(localView))
                        {
                            isFolderChild = false;
                            if (IsDefaultView(localView)
                                || StringEquals(viewName, Module1.cy<string>(2296641138u))
                                || StringEquals(viewName, Module1.cw<string>(2218992157u))
                                || StringEquals(viewName, Module1.cw<string>(1836189489u)))
                            {
                                // The label is built as view name, a fixed text, the view's entry
                                // count and a closing text.
                                folderLabel = ConcatObjects(new object[] { viewName, Module1.cv<string>(1599286215u), GetViewEntryCount(localView), Module1.cx<string>(3357103380u) });
                            }
                            else
                            {
                                folderLabel = ConcatObjects(new object[] { Module1.cv<string>(3470002873u), viewName, Module1.cy<string>(3173169525u), GetViewEntryCount(localView), Module1.cu<string>(2292882998u) });
                                isFolderChild = true;
                            }
                            nodesAdded = true;
                            AddPathNodes(folderLabel, nodes, sCatgs, isFolderChild, viewName);
                            continue;
                        }

                        // Only default or categorized views enter here, except on the retry pass
                        // when the category text matches a fixed value.
                        if ((IsDefaultView(localView) || IsCategorizedView(localView))
                            && !(retryPass && StringEquals(sCatgs, Module1.cu<string>(1853500468u))))
                        {
                            bool isChild = false;
                            // On the retry pass a view whose category text matches is left for
                            // the later branch by the test above. That branch gives it a different
                            // label.
                            if (StringEquals(viewName, Module1.cu<string>(2052477810u))
                                && (!retryPass || !StringEquals(sCatgs, Module1.cu<string>(1853500468u))))
                            {
                                AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cx<string>(2858675459u), GetViewEntryCount(localView), Module1.cy<string>(318746204u) }), nodes, sCatgs, false, viewName);
                                nodesAdded = true;
                                continue;
                            }

                            string viewLabel;
                            bool include = false;
                            // The default view and three named views get a plain label and are
                            // always included.
                            if (IsDefaultView(localView)
                                || StringEquals(viewName, Module1.cx<string>(4150032014u))
                                || StringEquals(viewName, Module1.cu<string>(1211059652u))
                                || StringEquals(viewName, Module1.cy<string>(746664378u)))
                            {
                                viewLabel = ConcatObjects(new object[] { viewName, Module1.cy<string>(3173169525u), GetViewEntryCount(localView), Module1.cv<string>(929110304u) });
                                include = true;
                            }
                            else
                            {
                                viewLabel = ConcatObjects(new object[] { Module1.cw<string>(1701577104u), viewName, Module1.cu<string>(3219667255u), GetViewEntryCount(localView), Module1.cu<string>(2292882998u) });
                                // Other views are included as children only when the name starts
                                // with neither of two fixed prefixes. A name starting with either
                                // prefix gets no node.
                                if (IndexOfFrom(viewName, Module1.cx<string>(3922425150u), 0) != 0
                                    && IndexOfFrom(viewName, Module1.cv<string>(328870554u), 0) != 0)
                                {
                                    include = true;
                                    isChild = true;
                                }
                            }
                            if (include)
                            {
                                nodesAdded = true;
                                AddPathNodes(viewLabel, nodes, sCatgs, isChild, viewName);
                            }
                            // Default and categorized views stop here, so the name checks below
                            // apply only to other views and to those left for the later branch.
                            continue;
                        }

                        // Remaining views are matched by exact name, each with its own label text.
                        // The first five add no category text.
                        if (StringEquals(viewName, Module1.cy<string>(2740344868u)))
                        {
                            AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cw<string>(2256837570u), GetViewEntryCount(localView), Module1.cv<string>(929110304u) }), nodes, "", false, viewName);
                            nodesAdded = true;
                        }
                        else if (StringEquals(viewName, Module1.cy<string>(2009726861u)))
                        {
                            AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cy<string>(3173169525u), GetViewEntryCount(localView), Module1.cy<string>(318746204u) }), nodes, "", false, viewName);
                            nodesAdded = true;
                        }
                        else if (StringEquals(viewName, Module1.cu<string>(1451464840u)))
                        {
                            AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cw<string>(2256837570u), GetViewEntryCount(localView), Module1.cu<string>(2292882998u) }), nodes, "", false, viewName);
                            nodesAdded = true;
                        }
                        else if (StringEquals(viewName, Module1.cx<string>(3019388474u)))
                        {
                            AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cw<string>(2256837570u), GetViewEntryCount(localView), Module1.cu<string>(2292882998u) }), nodes, "", false, viewName);
                            nodesAdded = true;
                        }
                        else if (StringEquals(viewName, Module1.cx<string>(1888744934u)))
                        {
                            AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cw<string>(2256837570u), GetViewEntryCount(localView), Module1.cw<string>(3792271803u) }), nodes, "", false, viewName);
                            nodesAdded = true;
                        }
                        else if (StringEquals(viewName, Module1.cu<string>(2052477810u))
                            || (retryPass && StringEquals(sCatgs, Module1.cu<string>(1853500468u))))
                        {
                            AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cv<string>(1599286215u), GetViewEntryCount(localView), Module1.cu<string>(2292882998u) }), nodes, sCatgs, false, viewName);
                            nodesAdded = true;
                        }
                        else if (StringEquals(viewName, Module1.cw<string>(2673303749u)))
                        {
                            AddPathNodes(ConcatObjects(new object[] { viewName, Module1.cy<string>(3173169525u), GetViewEntryCount(localView), Module1.cv<string>(929110304u) }), nodes, sCatgs, false, viewName);
                            nodesAdded = true;
                        }
                        else if (StringEquals(viewName, Module1.cw<string>(2290501081u)))
                        {
                            // This named view is added with the label and child flag of the latest
                            // folder view.
                            nodesAdded = true;
                            AddPathNodes(folderLabel, nodes, sCatgs, isFolderChild, viewName);
                        }
                    }
                    passCount++;
                    if (passCount < 2 && !nodesAdded)
                    {
                        retryPass = true;
                        continue;
                    }
                    break;
                }
                // Clears the shared database reference before the next path is opened.
                Database = null;
            }
            // Ends the import as the folder scan ends: hides the progress and selects the new tree.
            RebuildTree();
        }
        catch
        {
            // A failed import hides the progress and goes to RunImportWork, which reports it.
            ClearStatus();
            throw;
        }
    }

    /// <summary>
    /// Shows s after a fixed status prefix. The first node added to an empty tree becomes the root;
    /// it is selected and focused, and the tree is expanded. Later nodes go under parent. Each call
    /// leaves the added node in rootNode, which ImportNotesViews reads back.
    /// </summary>
    public void PopulateNode(TreeNode parent, string title, int pt, int cns, string s)
    {
        SetItemText(statusLabel, ConcatStrings(Module1.cy<string>(3987621795u), s));
        if (GetNodeCount(GetTreeNodes(FolderTree)) == 0)
        {
            rootNode = AddTreeNode(GetTreeNodes(FolderTree), title, title, pt, cns);
            SetNodeTag(rootNode, title);
            SetSelectedNode(FolderTree, GetNodeAt(GetTreeNodes(FolderTree), 0));
            FocusControl(FolderTree);
            ExpandAllNodes(FolderTree);
            return;
        }

        string locTitle = title;
        string pic = string.Empty;
        try
        {
            // When the title starts with a fixed marker, the text between index 2 and the first
            // ')' after index 0 is joined with everything after that ')' and used as the shown
            // text. For a 10-character title with ')' at index 6, the shown text is characters 2
            // to 5 followed by characters 7 to 9.
            if (IndexOfFrom(locTitle, Module1.cw<string>(149331945u), 0) == 0)
            {
                int ctag2 = IndexOfCharFrom(locTitle, ')', 1);
                if (ctag2 != -1)
                {
                    pic = SubstringRange(locTitle, 2, ctag2 - 2);
                    string rest = SubstringRange(locTitle, ctag2 + 1, GetLength(locTitle) - ctag2 - 1);
                    pic = ConcatStrings(pic, rest);
                }
            }
        }
        catch { }
        // With no marker, or when parsing fails, the full title is shown.
        rootNode = GetLength(pic) <= 0
            ? AddTreeNode(GetChildNodes(parent), title, title, pt, cns)
            : AddTreeNode(GetChildNodes(parent), pic, pic, pt, cns);
        // The tag always keeps the unparsed title, even when the shown text is shortened.
        SetNodeTag(rootNode, locTitle);
        ExpandAllNodes(FolderTree);
    }
}
