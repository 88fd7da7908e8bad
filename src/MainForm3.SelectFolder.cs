/*
 * Builds a folder tree from backslash-separated paths and, when a tree node is picked, rebuilds a
 * file path from that node and opens it as a Notes database. AddPathNodes handles one path segment
 * per call: it picks an icon index from the segment name, reuses a matching child node or has the
 * tree add a new one, and recurses on the rest. HandleTreeSelect stops any running loader before
 * OpenDatabase joins the tags of the selected node and its ancestors into a file path. The icon
 * indexes 2, 3 and 18 set in AddPathNodes are read back in OpenDatabase to choose the grid's
 * columns. The processedCount field is shared across the recursive calls and counts segments since
 * the last reset.
 */
using System.Threading;
using System.Windows.Forms;
using Domino;

public partial class MainForm3 : System.Windows.Forms.Form
{
    private void AddPathNodes(string path, TreeNode parentNode, string nodeType, bool markFirstLevel, string fullPath)
    {
        // Any failure in this method is swallowed, so the walk just stops partway and no further
        // nodes are added.
        try
        {
            bool hasMore = true;
            try
            {
                // A path that starts with this marker restarts the segment count; if the lookup
                // throws, the count simply keeps running.
                if (IndexOfFrom(path, Module1.cw<string>(1701577104u), 0) == 0)
                {
                    this.processedCount = 0;
                }
            }
            catch
            {
            }

            string segment;
            // With no backslash this is the last segment; otherwise the segment is the text before
            // the first one, e.g. "a\b\c" gives "a" and the call later continues with "b\c".
            int separatorIndex = IndexOfCharFrom(path, '\\', 0);
            if (separatorIndex == -1)
            {
                this.processedCount++;
                hasMore = false;
                segment = path;
            }
            else
            {
                this.processedCount++;
                hasMore = true;
                segment = SubstringRange(path, 0, separatorIndex);
            }

            // A segment equal to this value ends the walk, so no node is added for it or for
            // anything after it.
            if (StringEquals(segment, Module1.cv<string>(8497942u)))
            {
                return;
            }

            string name = segment;
            // 6 is the default icon; the checks run in order and the first match wins, and some
            // branches are also taken on nodeType alone, whatever the name.
            int imageIndex = 6;
            string lowerName = TrimText(ToLowerText(name));
            if (ContainsText(lowerName, Module1.cy<string>(1284015337u))
                || ContainsText(lowerName, Module1.cv<string>(4000245215u))
                || ContainsText(lowerName, Module1.cx<string>(3761712135u))
                || ContainsText(lowerName, Module1.cu<string>(4181288007u))
                || StringEquals(nodeType, Module1.cu<string>(1853500468u)))
            {
                imageIndex = 3;
            }
            else if (ContainsText(lowerName, Module1.cy<string>(3940265127u))
                || StringEquals(nodeType, Module1.cy<string>(3726306040u)))
            {
                imageIndex = 2;
            }
            else if (ContainsText(lowerName, Module1.cy<string>(4154224214u)))
            {
                imageIndex = 4;
            }
            else if (ContainsText(lowerName, Module1.cu<string>(1458056191u)))
            {
                imageIndex = 5;
            }
            else if (ContainsText(lowerName, Module1.cx<string>(3306498407u)))
            {
                imageIndex = 8;
            }
            else if (ContainsText(lowerName, Module1.cv<string>(2712615718u))
                || ContainsText(lowerName, Module1.cw<string>(3485159961u)))
            {
                imageIndex = 17;
            }
            else if (ContainsText(lowerName, Module1.cu<string>(1056020563u)))
            {
                imageIndex = 13;
            }
            else if (ContainsText(lowerName, Module1.cy<string>(1837151852u))
                || StringEquals(nodeType, Module1.cw<string>(4099341986u)))
            {
                imageIndex = 18;
            }

            string childText = string.Empty;
            bool found = false;
            // Children are compared case-insensitively on the text before the last occurrence of a
            // marker; when the marker is absent, the substring call throws and the whole text is
            // used instead.
            for (int childIndex = 0; childIndex < GetNodeCount(GetChildNodes(parentNode)); childIndex++)
            {
                childText = GetNodeText(GetNodeAt(GetChildNodes(parentNode), childIndex));
                string childBase;
                string nameBase;
                try
                {
                    childBase = SubstringRange(childText, 0, LastIndexOfText(childText, Module1.cw<string>(2256837570u)));
                }
                catch
                {
                    childBase = childText;
                }
                try
                {
                    nameBase = SubstringRange(name, 0, LastIndexOfText(name, Module1.cu<string>(3219667255u)));
                }
                catch
                {
                    nameBase = name;
                }
                if (CompareTexts(childBase, nameBase, true) == 0)
                {
                    found = true;
                    break;
                }
            }

            TreeNode targetNode;
            if (found)
            {
                // The existing node is looked up by its full text as the key, and the walk
                // continues beneath it.
                targetNode = GetNodeByKey(GetChildNodes(parentNode), childText);
            }
            else
            {
                // The new node is added through InvokeControl on the tree, so the change runs on
                // the control's thread; targetNode is then read from the rootNode field, not from
                // a return value.
                InvokeControl(this.FolderTree, new NodeCallback(PopulateNode), new object[] { parentNode, name, imageIndex, imageIndex, fullPath });
                targetNode = this.rootNode;
                // When markFirstLevel is set, the first segment since the count reset gets an
                // empty tag; every other new node is tagged with the full path.
                if (!markFirstLevel || this.processedCount != 1)
                {
                    SetNodeTag(this.rootNode, fullPath);
                }
                else
                {
                    SetNodeTag(targetNode, string.Empty);
                }
            }

            if (!hasMore)
            {
                return;
            }

            // Drops the segment and its backslash; an empty remainder, as left by a trailing
            // backslash, ends the recursion.
            string remainder = RemoveText(path, 0, separatorIndex + 1);
            if (GetLength(remainder) > 0)
            {
                AddPathNodes(remainder, targetNode, nodeType, markFirstLevel, fullPath);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Clears the task display, drops queued folder paths and pending indexes, aborts the loader
    /// thread and waits one second before opening the new selection; failures in this cleanup are
    /// swallowed, so the open still runs.
    /// </summary>
    private void HandleTreeSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            try
            {
                RenderTaskRow(null, -2);
                this.folderPaths.Clear();
                this.pendingIndexes.Clear();
                AbortThread(this.loadThread);
                SleepThread(1000);
            }
            catch
            {
            }
            this.OpenDatabase();
        }
        catch
        {
        }
    }

    private void OpenDatabase()
    {
        try
        {
            // Nothing is opened until a file path has already been chosen once; the value is
            // replaced below when a file is found.
            if (StringEquals(this.chosenFilePath, string.Empty))
            {
                return;
            }

            this.fileNames.Clear();
            // fileNames ends up ordered from the selected node up to the root, with one tag per
            // level.
            this.fileNames.Add(ObjectToString(GetNodeTag(GetSelectedNode(this.FolderTree))));
            TreeNode node = GetParentNode(GetSelectedNode(this.FolderTree));
            while (node != null)
            {
                this.fileNames.Add(ObjectToString(GetNodeTag(node)));
                node = GetParentNode(node);
            }

            string candidate = string.Empty;
            string foundPath = string.Empty;
            // Tags are joined from the root downward with a separator between them, and each
            // prefix is tested as an existing file; the first match wins. For root "C:", child
            // "data" and selected "x.nsf", the candidates are "C:", then "C:" plus separator plus
            // "data", then all three parts.
            for (int i = this.fileNames.Count - 1; i >= 0; i--)
            {
                string part = this.fileNames[i];
                candidate = ConcatStrings(candidate, part);
                if (FileExists(candidate))
                {
                    foundPath = candidate;
                    break;
                }
                if (i != 0)
                {
                    candidate = ConcatStrings(candidate, Module1.cw<string>(3279038652u));
                }
            }

            // If no prefix names an existing file, the grid and the current path are left
            // unchanged.
            if (GetLength(foundPath) <= 0)
            {
                return;
            }

            this.chosenFilePath = foundPath;
            this.selectedViewName = ObjectToString(GetNodeTag(GetSelectedNode(this.FolderTree)));
            // This image index is the icon chosen in AddPathNodes, and it decides the column
            // layout below.
            this.itemKind = GetNodeImageIndex(GetSelectedNode(this.FolderTree));

            ClearColumns(GetColumns(this.resultGrid));
            foreach (DataGridViewRow row in GetRows(this.resultGrid))
            {
                RemoveRowAt(GetRows(this.resultGrid), 0);
            }

            NotesSession session = CreateNotesSession();
            InitializeSession(session, "");
            try
            {
                // If the database cannot be opened, the method leaves the grid cleared, starts no
                // loader and shows the error.
                this.Database = OpenDatabase(session, "", this.chosenFilePath, false);
            }
            catch (System.Exception ex)
            {
                ShowMessageBox(ex.Message, completionCaption, MessageBoxButtons.OK);
                return;
            }

            string kind = ToLowerText(this.selectedViewName);
            // The layout is chosen by the ending of the lowercased view name or by icon index: 18
            // for tasks, 2 for calendar, 3 for contacts, and mail otherwise; the calendar check
            // reuses the same name key that gave icon 2 in AddPathNodes.
            if (EndsWithText(kind, Module1.cw<string>(1625844619u)) || this.itemKind == 18)
            {
                ConfigureTaskColumns();
            }
            else if (EndsWithText(kind, Module1.cy<string>(3940265127u)) || this.itemKind == 2)
            {
                ConfigureCalendarColumns();
            }
            else if (EndsWithText(kind, Module1.cx<string>(2631068595u))
                || EndsWithText(kind, Module1.cv<string>(2799765715u))
                || EndsWithText(kind, Module1.cw<string>(569980026u))
                || this.itemKind == 3)
            {
                ConfigureContactColumns();
            }
            else
            {
                ConfigureMailColumns();
            }

            SetItemVisible(this.progressBar, true);
            // Loading runs on a new thread kept in loadThread, so the next selection can abort it;
            // the progress bar is shown first.
            this.loadThread = CreateThread(new ThreadStart(this.LoadViewItems));
            StartThread(this.loadThread);
        }
        catch
        {
        }
    }
}
