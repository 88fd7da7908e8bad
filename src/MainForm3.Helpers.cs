/*
 * Holds the form's close handler and loader entry point, plus a long run of one-line static
 * wrappers around Windows Forms, file system, threading, Domino COM, Aspose email, cryptography,
 * compression and registry calls. Each wrapper passes its arguments unchanged to one library
 * member and returns that member's result. No wrapper adds checks, so nulls, bad indexes and
 * library exceptions reach the caller exactly as the wrapped call raises them. OnFormClosed shares
 * exportContext and cachedText with the rest of the partial class. It reads exportContext before
 * clearing it. The nested FormContext carries a FileBrowserForm together with a MainForm3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using Domino;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using System.Threading;
using MarkupConverter;
using System.Security.Cryptography;
using System.IO.Compression;
using Microsoft.Win32;

public partial class MainForm3 : Form
{
    /// <summary>
    /// The loader thread that OpenDatabase starts: ExportNotesToOutlook does all the loading, so
    /// any state the load needs must be prepared there and not here.
    /// </summary>
    private void LoadViewItems()
    {
        // Runs synchronously on whichever thread calls it, so this method returns only when
        // ExportNotesToOutlook returns or throws.
        ExportNotesToOutlook();
    }

    /// <summary>
    /// Handler for a form's FormClosed event. It picks one status string for cachedText from the
    /// export state, then drops that state and re-enables this form.
    /// </summary>
    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        // With no export context there is nothing to report, so cachedText keeps its previous
        // value.
        if (exportContext != null) {
            // A non-null Message takes precedence, so zu() is not called at all in that case.
            if (exportContext.Message != null) {
                cachedText = Module1.cx<string>(3805679986u);
            }
            else if (zu()) {
                cachedText = Module1.cx<string>(1317916529u);
            }
        }

        // Cleared only after both checks above have read it; moving this line earlier would make
        // both branches unreachable.
        exportContext = null;
        // Setting Enabled on the form also enables its child controls, unless a child has been
        // disabled on its own.
        SetControlEnabled(this, true);
    }

    internal static ArrayList CreateList()
    {
        // Returns a new, empty, untyped list; elements come back as object and must be cast by the
        // caller.
        return new ArrayList();
    }

    internal static void SetOwner(Form form, Form owner)
    {
        form.Owner = owner;
    }

    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        form.StartPosition = position;
    }

    internal static void AddFormClosedHandler(Form form, FormClosedEventHandler handler)
    {
        form.FormClosed += handler;
    }

    internal static DialogResult ShowAsDialog(Form form)
    {
        return form.ShowDialog();
    }

    /// <summary>
    /// Blocks until the user closes the box and returns the button pressed, such as
    /// DialogResult.OK.
    /// </summary>
    internal static DialogResult ShowMessageWithIcon(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }

    internal static string GetTempFolder()
    {
        // The returned path ends with a directory separator, so ConcatStrings(GetTempFolder(),
        // name) gives a valid file path without adding one.
        return Path.GetTempPath();
    }

    internal static string ConcatStrings(string first, string second)
    {
        // A null operand is treated as an empty string, so ConcatStrings(null, "x") returns "x".
        return first + second;
    }

    internal static bool DirectoryExists(string path)
    {
        return Directory.Exists(path);
    }

    internal static DirectoryInfo CreateFolder(string path)
    {
        // Returns the existing directory without error if the path already exists, and creates any
        // missing parent folders.
        return Directory.CreateDirectory(path);
    }

    internal static void DeleteDirectory(string path, bool recursive)
    {
        // With recursive false, Directory.Delete throws IOException when the folder still holds
        // files or subfolders.
        Directory.Delete(path, recursive);
    }

    internal static object InvokeControl(Control control, Delegate method, object[] args)
    {
        // Runs the delegate on the thread that owns the control's handle and blocks the calling
        // thread until it finishes. If that UI thread is itself waiting on the caller, neither
        // thread proceeds.
        return control.Invoke(method, args);
    }

    internal static string GetSelectedPath(FolderBrowserDialog dialog)
    {
        return dialog.SelectedPath;
    }

    internal static string ObjectToString(object value)
    {
        // Throws NullReferenceException when value is null.
        return value.ToString();
    }

    internal static int LastIndexOfChar(string text, char value)
    {
        // Returns -1 when the character is absent. For "a\b.txt" and '.' it returns 3, so
        // SubstringFrom(text, 4) gives "txt".
        return text.LastIndexOf(value);
    }

    internal static string SubstringRange(string text, int startIndex, int length)
    {
        // Throws ArgumentOutOfRangeException if startIndex is negative, for example -1 from a
        // failed LastIndexOfChar, or if startIndex + length passes the end.
        return text.Substring(startIndex, length);
    }

    internal static NotesSessionClass CreateNotesSession()
    {
        // Creates the Domino COM session object. InitializeSession must be called with a password
        // before the session is used for database access.
        return new NotesSessionClass();
    }

    internal static void InitializeSession(ISession session, string password)
    {
        // Forwards the password to the session's Initialize call; any failure surfaces as a COM
        // exception from that call.
        session.Initialize(password);
    }

    internal static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, caption, buttons);
    }

    internal static string SubstringFrom(string text, int startIndex)
    {
        // startIndex equal to the string length is allowed and returns an empty string. Anything
        // larger throws.
        return text.Substring(startIndex);
    }

    internal static int GetLength(string text)
    {
        return text.Length;
    }

    internal static bool StringEquals(string first, string second)
    {
        return first == second;
    }

    internal static string ReplaceText(string text, string oldValue, string newValue)
    {
        return text.Replace(oldValue, newValue);
    }

    internal static NotesDatabase OpenDatabase(ISession session, string server, string fileName, bool createOnFail)
    {
        // The three arguments are passed in the same order that session.GetDatabase takes them:
        // server, file name, then the create-on-fail flag.
        return session.GetDatabase(server, fileName, createOnFail);
    }

    internal static string GetDatabaseFileName(IDatabase database)
    {
        return database.FileName;
    }

    internal static object GetViews(IDatabase database)
    {
        // The view collection comes back typed as object, and callers must cast it before
        // enumerating.
        return database.Views;
    }

    internal static NotesDocument GetFirstViewDocument(IView view)
    {
        return view.GetFirstDocument();
    }

    internal static NotesItem GetFirstItem2(IDocument document, string name)
    {
        // Returns the first item of that name on the document.
        return document.GetFirstItem(name);
    }

    internal static string GetItemText(IItem2 item)
    {
        return item.Text;
    }

    internal static string TrimText(string text)
    {
        // Removes leading and trailing whitespace only; inner spaces are kept.
        return text.Trim();
    }

    internal static bool IsFolderView(IView view)
    {
        return view.IsFolder;
    }

    internal static bool IsDefaultView(IView view)
    {
        return view.IsDefaultView;
    }

    internal static string GetViewName(IView view)
    {
        return view.Name;
    }

    internal static int GetViewEntryCount(IView view)
    {
        return view.EntryCount;
    }

    internal static string ConcatObjects(object[] values)
    {
        // string.Concat turns each element into text and treats null elements as empty, so { "a",
        // null, 3 } gives "a3".
        return string.Concat(values);
    }

    internal static int IndexOfFrom(string text, string value, int startIndex)
    {
        // Uses the current culture for the comparison. startIndex may equal the length but not
        // exceed it.
        return text.IndexOf(value, startIndex);
    }

    internal static bool IsCategorizedView(IView view)
    {
        return view.IsCategorized;
    }

    internal static void SetFileName(FileDialog dialog, string fileName)
    {
        dialog.FileName = fileName;
    }

    internal static string GetFileName(FileDialog dialog)
    {
        return dialog.FileName;
    }

    internal static void SetItemText(ToolStripItem item, string text)
    {
        item.Text = text;
    }

    internal static TreeNodeCollection GetTreeNodes(TreeView tree)
    {
        return tree.Nodes;
    }

    internal static int GetNodeCount(TreeNodeCollection nodes)
    {
        return nodes.Count;
    }

    internal static TreeNode AddTreeNode(TreeNodeCollection nodes, string key, string text, int imageIndex, int selectedImageIndex)
    {
        // The key is what GetNodeByKey looks up later. The two indexes select images from the
        // tree's ImageList for the normal and selected states.
        return nodes.Add(key, text, imageIndex, selectedImageIndex);
    }

    internal static void SetNodeTag(TreeNode node, object tag)
    {
        node.Tag = tag;
    }

    internal static TreeNode GetNodeAt(TreeNodeCollection nodes, int index)
    {
        // Throws ArgumentOutOfRangeException when index is not between 0 and Count - 1.
        return nodes[index];
    }

    internal static void SetSelectedNode(TreeView tree, TreeNode node)
    {
        // Raises the tree's BeforeSelect and AfterSelect events, so selection handlers run inside
        // this call.
        tree.SelectedNode = node;
    }

    internal static bool FocusControl(Control control)
    {
        // Returns false when the control cannot take focus, for example while it is hidden or
        // disabled.
        return control.Focus();
    }

    internal static int IndexOfCharFrom(string text, char value, int startIndex)
    {
        // Returns -1 when the character does not occur at or after startIndex.
        return text.IndexOf(value, startIndex);
    }

    internal static TreeNodeCollection GetChildNodes(TreeNode node)
    {
        return node.Nodes;
    }

    internal static void ExpandAllNodes(TreeView tree)
    {
        // Expands every node at every depth, not just the top level.
        tree.ExpandAll();
    }

    internal static string[] GetFilesInFolder(string path, string searchPattern, SearchOption option)
    {
        // With a three-character extension pattern such as "*.xls", Directory.GetFiles also
        // matches longer extensions like ".xlsx". Callers that need an exact match must filter
        // again, for example with EndsWithText.
        return Directory.GetFiles(path, searchPattern, option);
    }

    internal static string ToLowerText(string text)
    {
        // Uses the current culture's casing rules. ToUpperText follows the same rules in the other
        // direction.
        return text.ToLower();
    }

    internal static bool EndsWithText(string text, string value)
    {
        // Compares with the current culture, not ordinally.
        return text.EndsWith(value);
    }

    internal static string[] GetSubfolders(string path, string searchPattern, SearchOption option)
    {
        return Directory.GetDirectories(path, searchPattern, option);
    }

    internal static bool IsInvokeRequired(Control control)
    {
        // True when the call comes from a thread other than the one that created the control's
        // handle, meaning UI access must go through InvokeControl or InvokeOnForm.
        return control.InvokeRequired;
    }

    internal static void SetItemVisible(ToolStripItem item, bool visible)
    {
        item.Visible = visible;
    }

    internal static void SetControlVisible(Control control, bool visible)
    {
        control.Visible = visible;
    }

    internal static void SortTree(TreeView tree)
    {
        // Orders nodes at every level, using TreeViewNodeSorter when one is set and node text
        // otherwise.
        tree.Sort();
    }

    internal static string GetNodeFullPath(TreeNode node)
    {
        // Joins the texts of the node and its ancestors with the tree's PathSeparator. Throws
        // InvalidOperationException if the node is not in a TreeView.
        return node.FullPath;
    }

    internal object InvokeOnForm(Delegate method, object[] args)
    {
        // Marshals the delegate onto this form's UI thread and waits for it to finish, like
        // InvokeControl but bound to this form.
        return this.Invoke(method, args);
    }

    internal static bool ContainsText(string text, string value)
    {
        // Ordinal and case-sensitive, unlike EndsWithText and IndexOfFrom, which use the current
        // culture.
        return text.Contains(value);
    }

    internal static string GetNodeText(TreeNode node)
    {
        return node.Text;
    }

    internal static int LastIndexOfText(string text, string value)
    {
        return text.LastIndexOf(value);
    }

    internal static int CompareTexts(string first, string second, bool ignoreCase)
    {
        // Returns a negative value, zero or a positive value. With ignoreCase true, ("a", "B") is
        // negative and ("a", "A") is zero.
        return string.Compare(first, second, ignoreCase);
    }

    internal static TreeNode GetNodeByKey(TreeNodeCollection nodes, string key)
    {
        // Returns null, rather than throwing, when no node in this collection has that key. Nodes
        // at deeper levels are not searched.
        return nodes[key];
    }

    internal static string RemoveText(string text, int startIndex, int count)
    {
        // Cuts count characters starting at startIndex, so RemoveText("abcdef", 1, 2) gives
        // "adef".
        return text.Remove(startIndex, count);
    }

    internal static void AbortThread(Thread thread)
    {
        // Raises ThreadAbortException inside the target thread, which unwinds its finally blocks
        // wherever it happens to be running.
        thread.Abort();
    }

    internal static void SleepThread(int milliseconds)
    {
        // Blocks the calling thread. Calling it on the UI thread freezes the window for that long.
        Thread.Sleep(milliseconds);
    }

    internal static TreeNode GetSelectedNode(TreeView tree)
    {
        return tree.SelectedNode;
    }

    internal static object GetNodeTag(TreeNode node)
    {
        return node.Tag;
    }

    internal static TreeNode GetParentNode(TreeNode node)
    {
        return node.Parent;
    }

    internal static bool FileExists(string path)
    {
        // Returns false for a null or invalid path and for directories, instead of throwing.
        return File.Exists(path);
    }

    internal static int GetNodeImageIndex(TreeNode node)
    {
        return node.ImageIndex;
    }

    internal static DataGridViewColumnCollection GetColumns(DataGridView grid)
    {
        return grid.Columns;
    }

    internal static void ClearColumns(DataGridViewColumnCollection columns)
    {
        // Also removes every row, because grid rows cannot exist without columns.
        columns.Clear();
    }

    internal static DataGridViewRowCollection GetRows(DataGridView grid)
    {
        return grid.Rows;
    }

    internal static IEnumerator StartEnumeration(IEnumerable items)
    {
        // The enumerator starts before the first element, so MoveToNext must return true before
        // GetCurrentItem is valid.
        return items.GetEnumerator();
    }

    internal static object GetCurrentItem(IEnumerator enumerator)
    {
        return enumerator.Current;
    }

    internal static void RemoveRowAt(DataGridViewRowCollection rows, int index)
    {
        // Rows after index shift down by one, so callers removing several rows in a forward loop
        // must not advance the index after a removal.
        rows.RemoveAt(index);
    }

    internal static bool MoveToNext(IEnumerator enumerator)
    {
        return enumerator.MoveNext();
    }

    internal static void DisposeResource(IDisposable resource)
    {
        resource.Dispose();
    }

    internal static Thread CreateThread(ThreadStart start)
    {
        // The new thread is a foreground thread unless changed, so the process stays alive until
        // the thread finishes.
        return new Thread(start);
    }

    internal static void StartThread(Thread thread)
    {
        thread.Start();
    }

    internal static NotesView OpenView(IDatabase database, string name)
    {
        return database.GetView(name);
    }

    internal static NotesViewNavigator CreateViewNavigator(IView view, int cacheSize)
    {
        // The cache size is passed straight to the view's CreateViewNav call.
        return view.CreateViewNav(cacheSize);
    }

    internal static NotesViewEntry GetFirstViewEntry(IViewNavigator navigator)
    {
        // Returns the first entry of the navigator, not a document; GetEntryDocument turns an
        // entry into its document.
        return navigator.GetFirstDocument();
    }

    internal static NotesDocument GetEntryDocument(IViewEntry entry)
    {
        return entry.Document;
    }

    internal static int GetDocumentSize(IDocument document)
    {
        return document.Size;
    }

    internal static string ReplaceByPattern(string input, string pattern, string replacement, RegexOptions options)
    {
        // The replacement may use group references such as "$1". RegexOptions values such as
        // IgnoreCase are combined with the bitwise OR operator.
        return Regex.Replace(input, pattern, replacement, options);
    }

    internal static Type GetObjectType(object value)
    {
        // Throws NullReferenceException when value is null, the same as ObjectToString.
        return value.GetType();
    }

    internal static string ConcatThree(string first, string second, string third)
    {
        return first + second + third;
    }

    internal static int GetRowCount(DataGridViewRowCollection rows)
    {
        return rows.Count;
    }

    internal static int AddRow(DataGridViewRowCollection rows)
    {
        // Appends one empty row and returns its index; GetRowAt with that index reaches its cells.
        return rows.Add();
    }

    internal static DataGridViewRow GetRowAt(DataGridViewRowCollection rows, int index)
    {
        return rows[index];
    }

    internal static DataGridViewCellCollection GetCells(DataGridViewRow row)
    {
        return row.Cells;
    }

    internal static DataGridViewCell GetCellByName(DataGridViewCellCollection cells, string columnName)
    {
        // Throws ArgumentException when no column has that name; ContainsColumn can check first.
        return cells[columnName];
    }

    internal static void SetCellValue(DataGridViewCell cell, object value)
    {
        cell.Value = value;
    }

    internal static Aspose.Email.Mail.MailMessage LoadMailMessage(string path)
    {
        // Parses a message file from disk, such as an .eml file; ConvertToMapiMessage then turns
        // it into the MAPI form.
        return Aspose.Email.Mail.MailMessage.Load(path);
    }

    internal static MapiConversionOptions GetUnicodeOptions()
    {
        // Asks for Unicode string properties in the resulting MAPI message.
        return MapiConversionOptions.UnicodeFormat;
    }

    internal static MapiMessage ConvertToMapiMessage(Aspose.Email.Mail.MailMessage message, MapiConversionOptions options)
    {
        return MapiMessage.FromMailMessage(message, options);
    }

    internal static Aspose.Email.Mail.Appointment LoadAppointment(string path)
    {
        return Aspose.Email.Mail.Appointment.Load(path);
    }

    internal static string GetAppointmentLocation(Aspose.Email.Mail.Appointment appointment)
    {
        return appointment.Location;
    }

    internal static string GetAppointmentSummary(Aspose.Email.Mail.Appointment appointment)
    {
        return appointment.Summary;
    }

    internal static string GetAppointmentDescription(Aspose.Email.Mail.Appointment appointment)
    {
        return appointment.Description;
    }

    internal static DateTime GetAppointmentStart(Aspose.Email.Mail.Appointment appointment)
    {
        return appointment.StartDate;
    }

    internal static DateTime GetAppointmentEnd(Aspose.Email.Mail.Appointment appointment)
    {
        return appointment.EndDate;
    }

    internal static MapiCalendar CreateMapiCalendar(string location, string summary, string description, DateTime startDate, DateTime endDate)
    {
        // The argument order matters because the constructor takes location before summary, then
        // description, start and end.
        return new MapiCalendar(location, summary, description, startDate, endDate);
    }

    internal static TimeZoneInfo FindTimeZoneById(string id)
    {
        // Throws TimeZoneNotFoundException when the system has no time zone with that identifier.
        return TimeZoneInfo.FindSystemTimeZoneById(id);
    }

    internal static MapiCalendarTimeZone CreateCalendarTimeZone(TimeZoneInfo timeZone)
    {
        return new MapiCalendarTimeZone(timeZone);
    }

    internal static void SetCalendarStartTimeZone(MapiCalendar calendar, MapiCalendarTimeZone timeZone)
    {
        // Sets only the time zone for the start date; the end date's time zone is left unchanged
        // by this call.
        calendar.StartDateTimeZone = timeZone;
    }

    internal static string GetMessageSubject(MapiMessageItemBase item)
    {
        return item.Subject;
    }

    internal static int AddToList(ArrayList list, object value)
    {
        // Returns the zero-based index at which the value was stored.
        return list.Add(value);
    }

    internal static void SetControlText(Control control, string text)
    {
        control.Text = text;
    }

    internal static string GetDisplayTo(MapiMessage message)
    {
        return message.DisplayTo;
    }

    internal static string GetSenderEmail(MapiMessage message)
    {
        return message.SenderEmailAddress;
    }

    internal static string GetDisplayCc(MapiMessage message)
    {
        return message.DisplayCc;
    }

    internal static DateTime GetCalendarStart(MapiCalendar calendar)
    {
        return calendar.StartDate;
    }

    internal static bool IsNullOrEmptyText(string text)
    {
        // Treats null and "" alike; a string made only of spaces counts as non-empty.
        return string.IsNullOrEmpty(text);
    }

    internal static string ConcatFour(string first, string second, string third, string fourth)
    {
        return first + second + third + fourth;
    }

    internal static DateTime GetCalendarEnd(MapiCalendar calendar)
    {
        return calendar.EndDate;
    }

    internal static string GetCalendarLocation(MapiCalendar calendar)
    {
        return calendar.Location;
    }

    internal static void DeleteFile(string path)
    {
        // Does nothing when the file does not exist, but throws when the directory in the path is
        // missing.
        File.Delete(path);
    }

    internal static Encoding GetUtf8Encoding()
    {
        // Encoding.UTF8 writes a byte order mark at the start of a new file when passed to
        // CreateStreamWriter.
        return Encoding.UTF8;
    }

    internal static StreamWriter CreateStreamWriter(string path, bool append, Encoding encoding)
    {
        // With append false an existing file is overwritten. Text is buffered until CloseWriter
        // flushes and releases the file.
        return new StreamWriter(path, append, encoding);
    }

    internal static void WriteText(TextWriter writer, string text)
    {
        writer.Write(text);
    }

    internal static void CloseWriter(TextWriter writer)
    {
        writer.Close();
    }

    internal static string GetMessageBody(MapiMessageItemBase item)
    {
        return item.Body;
    }

    internal static BodyContentType GetBodyType(MapiMessageItemBase item)
    {
        return item.BodyType;
    }

    internal static StreamWriter CreateFileWriter(string path)
    {
        // Overwrites any existing file and writes UTF-8 without a byte order mark.
        return new StreamWriter(path);
    }

    internal static bool StringNotEquals(string first, string second)
    {
        return first != second;
    }

    internal static Uri CreateUri(string uriString)
    {
        // Throws UriFormatException for a relative or malformed string.
        return new Uri(uriString);
    }

    internal static void SetBrowserUrl(WebBrowser browser, Uri url)
    {
        // Setting Url starts navigation asynchronously, so the page is not yet loaded when this
        // returns.
        browser.Url = url;
    }

    internal static ListBox.ObjectCollection GetListItems(ListBox listBox)
    {
        return listBox.Items;
    }

    internal static void ClearListItems(ListBox.ObjectCollection items)
    {
        items.Clear();
    }

    internal static int AddListItem(ListBox.ObjectCollection items, object item)
    {
        return items.Add(item);
    }

    internal static int GetListItemCount(ListBox.ObjectCollection items)
    {
        return items.Count;
    }

    /// <summary>
    /// Raises SelectedIndexChanged. An index of -1 clears the selection; other out-of-range values
    /// throw.
    /// </summary>
    internal static void SetSelectedIndex(ListControl control, int index)
    {
        control.SelectedIndex = index;
    }

    internal static DateTime GetTaskStart(MapiTask task)
    {
        return task.StartDate;
    }

    internal static DateTime GetTaskDue(MapiTask task)
    {
        return task.DueDate;
    }

    internal static MapiTaskStatus GetTaskStatus(MapiTask task)
    {
        return task.Status;
    }

    internal static MapiSensitivity GetMessageSensitivity(MapiMessageItemBase item)
    {
        return item.Sensitivity;
    }

    internal static int GetTaskPercentComplete(MapiTask task)
    {
        return task.PercentComplete;
    }

    internal static string ToStringValue(int value)
    {
        // Formats using the current culture, so 42 becomes "42".
        return Convert.ToString(value);
    }

    internal static bool ContainsColumn(DataGridViewColumnCollection columns, string columnName)
    {
        return columns.Contains(columnName);
    }

    internal static void NavigateBrowser(WebBrowser browser, string url)
    {
        // Starts navigation asynchronously; the document is not ready when this returns.
        browser.Navigate(url);
    }

    internal static HtmlDocument GetBrowserDocument(WebBrowser browser)
    {
        return browser.Document;
    }

    internal static HtmlDocument OpenNewDocument(HtmlDocument document, bool replaceInHistory)
    {
        // Replaces the current page with a new, empty document and returns it for WriteHtml to
        // fill.
        return document.OpenNew(replaceInHistory);
    }

    internal static string GetMailBody(Aspose.Email.Mail.MailMessage message)
    {
        return message.Body;
    }

    internal static string GetMessageBodyHtml(MapiMessageItemBase item)
    {
        return item.BodyHtml;
    }

    internal static void WriteHtml(HtmlDocument document, string html)
    {
        // Appends the HTML to the open document and does not clear what is already there.
        document.Write(html);
    }

    internal static void RefreshControl(Control control)
    {
        control.Refresh();
    }

    internal static StringBuilder CreateStringBuilder()
    {
        return new StringBuilder();
    }

    internal static StringBuilder AppendText(StringBuilder builder, string text)
    {
        return builder.Append(text);
    }

    internal static DataGridViewCell GetCellAt(DataGridViewCellCollection cells, int index)
    {
        return cells[index];
    }

    internal static object GetCellValue(DataGridViewCell cell)
    {
        return cell.Value;
    }

    internal static string ReplaceChars(string text, char oldChar, char newChar)
    {
        return text.Replace(oldChar, newChar);
    }

    internal static MapiAttachmentCollection GetAttachments(MapiMessageItemBase item)
    {
        return item.Attachments;
    }

    internal static string GetAttachmentFileName(MapiAttachment attachment)
    {
        return attachment.LongFileName;
    }

    internal static MarkupConverter.MarkupConverter CreateRtfConverter()
    {
        return new MarkupConverter.MarkupConverter();
    }

    internal static string ConvertRtfText(MarkupConverter.MarkupConverter converter, string rtf)
    {
        // Takes RTF text and returns the HTML produced by the converter instance.
        return converter.ConvertRtfToHtml(rtf);
    }

    internal static int AddColumn(DataGridViewColumnCollection columns, string columnName, string headerText)
    {
        // Adds a text box column and returns its index in the collection.
        return columns.Add(columnName, headerText);
    }

    internal static DataGridViewColumn GetColumnAt(DataGridViewColumnCollection columns, int index)
    {
        return columns[index];
    }

    internal static void SetColumnWidth(DataGridViewColumn column, int width)
    {
        column.Width = width;
    }

    internal static void SetBandVisible(DataGridViewBand band, bool visible)
    {
        band.Visible = visible;
    }

    internal static TreeNode GetEventNode(TreeViewEventArgs args)
    {
        return args.Node;
    }

    internal static bool IsNodeChecked(TreeNode node)
    {
        return node.Checked;
    }

    internal static IEnumerator GetNodeEnumerator(TreeNodeCollection nodes)
    {
        return nodes.GetEnumerator();
    }

    internal static void SetNodeChecked(TreeNode node, bool isChecked)
    {
        // Raises the tree's BeforeCheck and AfterCheck events, so a check handler that calls this
        // on child nodes re-enters itself.
        node.Checked = isChecked;
    }

    internal static bool IsThreadAlive(Thread thread)
    {
        return thread.IsAlive;
    }

    internal static void SuspendThread(Thread thread)
    {
        // Stops the thread wherever it is, including while it holds a lock, until ResumeThread is
        // called.
        thread.Suspend();
    }

    internal static void ResumeThread(Thread thread)
    {
        // Throws ThreadStateException when the thread is not suspended.
        thread.Resume();
    }

    internal static void CopyFile(string sourceFileName, string destFileName, bool overwrite)
    {
        // With overwrite false, File.Copy throws IOException if the destination file already
        // exists.
        File.Copy(sourceFileName, destFileName, overwrite);
    }

    internal static void MoveDirectory(string sourceDirName, string destDirName)
    {
        // Throws IOException if the destination already exists.
        Directory.Move(sourceDirName, destDirName);
    }

    internal static string[] ListFiles(string path)
    {
        return Directory.GetFiles(path);
    }

    internal static string GetFileNameOnly(string path)
    {
        return Path.GetFileName(path);
    }

    internal static string CombinePaths(string first, string second)
    {
        // When second is a rooted path, Path.Combine returns second unchanged and ignores first.
        return Path.Combine(first, second);
    }

    internal static TabPage GetSelectedTab(TabControl tabControl)
    {
        return tabControl.SelectedTab;
    }

    internal static void SetSelectedTab(TabControl tabControl, TabPage page)
    {
        tabControl.SelectedTab = page;
    }

    internal static int GetColumnCount(DataGridView grid)
    {
        return grid.ColumnCount;
    }

    internal static string GetColumnName(DataGridViewColumn column)
    {
        return column.Name;
    }

    internal static int GetRowIndex(DataGridViewCellEventArgs args)
    {
        return args.RowIndex;
    }

    internal static int ParseInt(string text)
    {
        // Convert.ToInt32 returns 0 for a null string and throws FormatException for text such as
        // "12a".
        return Convert.ToInt32(text);
    }

    internal static void SetControlEnabled(Control control, bool enabled)
    {
        control.Enabled = enabled;
    }

    internal static string GetStartupPath()
    {
        // The executable's folder, with no trailing separator.
        return Application.StartupPath;
    }

    internal static FileInfo CreateFileInfo(string path)
    {
        return new FileInfo(path);
    }

    internal static DateTime GetLastWriteUtc(FileSystemInfo info)
    {
        // For a missing file this returns a fixed default time rather than throwing, so callers
        // cannot tell "missing" from "very old" by this value alone.
        return info.LastWriteTimeUtc;
    }

    internal static byte[] DecodeBase64(string text)
    {
        // Throws FormatException when the text is not valid Base64 or its length is wrong.
        return Convert.FromBase64String(text);
    }

    internal static Aes CreateAes()
    {
        // The returned object uses CBC mode with PKCS7 padding unless these settings are changed.
        return Aes.Create();
    }

    internal static void InitializeArrayFromHandle(Array array, RuntimeFieldHandle fieldHandle)
    {
        // Copies a static data block, identified by the field handle, into the array. The array
        // must be at least as large as that block.
        RuntimeHelpers.InitializeArray(array, fieldHandle);
    }

    internal static Rfc2898DeriveBytes CreateKeyDerivation(string password, byte[] salt)
    {
        // The salt must be at least 8 bytes, otherwise the constructor throws ArgumentException.
        return new Rfc2898DeriveBytes(password, salt);
    }

    internal static byte[] DeriveBytes(DeriveBytes derivation, int count)
    {
        // Each call continues the same derived byte stream, so deriving a key and then an IV gives
        // different bytes that depend on the call order.
        return derivation.GetBytes(count);
    }

    internal static void SetSymmetricKey(SymmetricAlgorithm algorithm, byte[] key)
    {
        // AES accepts only 16, 24 or 32 byte keys; any other length throws CryptographicException.
        algorithm.Key = key;
    }

    internal static void SetSymmetricIv(SymmetricAlgorithm algorithm, byte[] iv)
    {
        // AES requires exactly 16 bytes here.
        algorithm.IV = iv;
    }

    internal static MemoryStream CreateMemoryStream()
    {
        return new MemoryStream();
    }

    internal static ICryptoTransform CreateDecryptor(SymmetricAlgorithm algorithm)
    {
        return algorithm.CreateDecryptor();
    }

    internal static CryptoStream CreateCryptoStream(Stream stream, ICryptoTransform transform, CryptoStreamMode mode)
    {
        // In Write mode the transformed bytes flow into the target stream. The final padded block
        // is written only when the crypto stream is closed.
        return new CryptoStream(stream, transform, mode);
    }

    internal static void WriteStream(Stream stream, byte[] buffer, int offset, int count)
    {
        stream.Write(buffer, offset, count);
    }

    internal static void CloseStream(Stream stream)
    {
        // Closing a CryptoStream flushes its last block and also closes the stream it wraps.
        stream.Close();
    }

    internal static Encoding GetUnicodeEncoding()
    {
        return Encoding.Unicode;
    }

    /// <summary>
    /// ToArray copies the whole buffer regardless of Position and still works after the stream is
    /// closed, so it can read the decrypted output after CloseStream.
    /// </summary>
    internal static byte[] GetStreamBytes(MemoryStream stream)
    {
        return stream.ToArray();
    }

    internal static string DecodeBytes(Encoding encoding, byte[] bytes)
    {
        return encoding.GetString(bytes);
    }

    /// <summary>
    /// Reads four bytes at startIndex in machine byte order, little-endian on x86. Throws if fewer
    /// than four bytes remain.
    /// </summary>
    internal static int ReadInt32(byte[] bytes, int startIndex)
    {
        return BitConverter.ToInt32(bytes, startIndex);
    }

    internal static void SetStreamPosition(Stream stream, long position)
    {
        stream.Position = position;
    }

    /// <summary>
    /// In Decompress mode, reads from this stream come back inflated from the wrapped stream's
    /// current position. That is why SetStreamPosition is called before the stream is wrapped.
    /// </summary>
    internal static GZipStream CreateGZipStream(Stream stream, CompressionMode mode)
    {
        return new GZipStream(stream, mode);
    }

    internal static int ReadStream(Stream stream, byte[] buffer, int offset, int count)
    {
        // May return fewer bytes than requested, and returns 0 only at the end, so callers must
        // loop until 0.
        return stream.Read(buffer, offset, count);
    }

    internal static void CloseForm(Form form)
    {
        form.Close();
    }

    internal static Process StartProcess(string fileName)
    {
        // May return null when the shell hands the file to a process that is already running.
        return Process.Start(fileName);
    }

    internal static void SetItemEnabled(ToolStripItem item, bool enabled)
    {
        item.Enabled = enabled;
    }

    internal static RegistryKey OpenRegistrySubKey(RegistryKey key, string name)
    {
        // Opens the subkey read-only and returns null when it does not exist.
        return key.OpenSubKey(name);
    }

    internal static string[] GetRegistryValueNames(RegistryKey key)
    {
        return key.GetValueNames();
    }

    internal static object GetRegistryValue(RegistryKey key, string name)
    {
        // Returns null when the named value does not exist.
        return key.GetValue(name);
    }

    internal static string ToUpperText(string text)
    {
        return text.ToUpper();
    }

    internal static MD5 CreateMd5()
    {
        return MD5.Create();
    }

    internal static Encoding GetDefaultEncoding()
    {
        // The system's current ANSI code page, so the same text can give different bytes on other
        // machines.
        return Encoding.Default;
    }

    internal static byte[] GetTextBytes(Encoding encoding, string text)
    {
        return encoding.GetBytes(text);
    }

    internal static byte[] ComputeHashBytes(HashAlgorithm algorithm, byte[] buffer)
    {
        // For MD5 this always returns 16 bytes.
        return algorithm.ComputeHash(buffer);
    }

    internal static void SetCancel(CancelEventArgs args, bool cancel)
    {
        // Setting Cancel to true stops the action the event announces, such as closing a form.
        args.Cancel = cancel;
    }

    internal static bool CursorEquals(Cursor first, Cursor second)
    {
        return first == second;
    }

    internal static Cursor GetControlCursor(Control control)
    {
        return control.Cursor;
    }

    internal static Cursor GetHandCursor()
    {
        return Cursors.Hand;
    }

    internal static void SetControlCursor(Control control, Cursor cursor)
    {
        control.Cursor = cursor;
    }

    internal static System.ComponentModel.Container CreateContainer()
    {
        return new System.ComponentModel.Container();
    }

    internal static Type ResolveType(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    internal static ComponentResourceManager CreateResourceManager(Type type)
    {
        // Looks up the resources embedded for the given type, which the designer code then applies
        // to controls.
        return new ComponentResourceManager(type);
    }

    internal static StatusStrip CreateStatusStrip()
    {
        return new StatusStrip();
    }

    internal static ToolStripProgressBar CreateProgressBar()
    {
        return new ToolStripProgressBar();
    }

    internal static ToolStripStatusLabel CreateStatusLabel()
    {
        return new ToolStripStatusLabel();
    }

    internal static SplitContainer CreateSplitContainer()
    {
        return new SplitContainer();
    }

    internal static TreeView CreateTreeView()
    {
        return new TreeView();
    }

    internal static ImageList CreateImageList(IContainer container)
    {
        // Registers the list with the container, so disposing the container also disposes the
        // image list.
        return new ImageList(container);
    }

    internal static DataGridView CreateDataGridView()
    {
        return new DataGridView();
    }

    internal static DataGridViewTextBoxColumn CreateTextColumn()
    {
        return new DataGridViewTextBoxColumn();
    }

    internal static TabControl CreateTabControl()
    {
        return new TabControl();
    }

    internal static TabPage CreateTabPage()
    {
        return new TabPage();
    }

    internal static WebBrowser CreateWebBrowser()
    {
        return new WebBrowser();
    }

    internal static ListBox CreateListBox()
    {
        return new ListBox();
    }

    internal static Panel CreatePanel()
    {
        return new Panel();
    }

    internal static Label CreateLabel()
    {
        return new Label();
    }

    internal static OpenFileDialog CreateOpenFileDialog()
    {
        return new OpenFileDialog();
    }

    internal static BackgroundWorker CreateBackgroundWorker()
    {
        return new BackgroundWorker();
    }

    internal static FolderBrowserDialog CreateFolderBrowserDialog()
    {
        return new FolderBrowserDialog();
    }

    internal static MenuStrip CreateMenuStrip()
    {
        return new MenuStrip();
    }

    internal static ToolStripMenuItem CreateMenuItem()
    {
        return new ToolStripMenuItem();
    }

    internal static LinkLabel CreateLinkLabel()
    {
        return new LinkLabel();
    }

    internal static ToolStrip CreateToolStrip()
    {
        return new ToolStrip();
    }

    internal static ToolStripSeparator CreateToolStripSeparator()
    {
        return new ToolStripSeparator();
    }

    internal static PictureBox CreatePictureBox()
    {
        return new PictureBox();
    }

    internal static ToolStripButton CreateToolStripButton()
    {
        return new ToolStripButton();
    }

    internal static void SuspendControlLayout(Control control)
    {
        // Layout stays suspended until ResumeLayout is called once for each SuspendLayout call.
        control.SuspendLayout();
    }

    internal static void BeginInitialize(ISupportInitialize component)
    {
        // Property changes are deferred until EndInit is called on the same component.
        component.BeginInit();
    }

    internal static SplitterPanel GetPanel1(SplitContainer container)
    {
        return container.Panel1;
    }

    internal static SplitterPanel GetPanel2(SplitContainer container)
    {
        return container.Panel2;
    }

    internal static void PauseControlLayout(Control control)
    {
        // Does the same as SuspendControlLayout, and each call needs its own matching
        // ResumeLayout.
        control.SuspendLayout();
    }

    internal static ToolStripItemCollection GetToolStripItems(ToolStrip toolStrip)
    {
        return toolStrip.Items;
    }

    internal static void AddToolStripItems(ToolStripItemCollection items, ToolStripItem[] toolStripItems)
    {
        // Adds the items in array order; a null array throws ArgumentNullException.
        items.AddRange(toolStripItems);
    }

    private sealed partial class FormContext
    {
        /// <summary>
        /// The FileBrowserForm instance carried by this context.
        /// </summary>
        public FileBrowserForm Item;
        /// <summary>
        /// The MainForm3 stored next to Item, letting code that holds only the context reach the
        /// main form.
        /// </summary>
        public MainForm3 Owner;
    }
}
