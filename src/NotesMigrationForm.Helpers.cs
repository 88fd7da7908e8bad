/*
 * Wraps single calls into WinForms controls, threads, files and strings, the Lotus Notes COM
 * classes and Aspose.Email objects as static helpers of the migration form, so that every step is
 * one named call. Each helper forwards its arguments to one member and returns that member's
 * result unchanged, so null handling, exceptions and side effects are those of the wrapped member.
 * Notes data is reached through a session that is initialized with a password before databases,
 * views, navigators, entries, documents and items are read from it. That data is then written to
 * Aspose calendar, contact, PST folder or mbox objects. InvokeDelegate is the only instance
 * helper, and ScanOptions is a separate immutable holder of search settings.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using Aspose;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Outlook;
using Aspose.Email.Mail;
using Aspose.Email.Outlook.Pst;
using Domino;


public partial class NotesMigrationForm : System.Windows.Forms.Form
{
	/// <summary>
	/// The list is untyped, so elements come back as object and the caller must cast them.
	/// </summary>
	internal static System.Collections.ArrayList NewArrayList()
	{
		return new System.Collections.ArrayList();
	}

	/// <summary>
	/// Sets a static flag that applies to every control in the process, not just this form. With
	/// true, touching a control from a thread other than the one that created it throws
	/// InvalidOperationException while checking is active. With false, no such check is made.
	/// </summary>
	internal static void SetCrossThreadCallCheck(bool enabled)
	{
		Control.CheckForIllegalCrossThreadCalls = enabled;
	}

	/// <summary>
	/// The enumerator starts before the first node, so MoveNextItem must return true once before
	/// GetCurrentItem reads a node. It covers only this collection's direct children; deeper levels
	/// are reached through GetChildNodes.
	/// </summary>
	internal static System.Collections.IEnumerator GetTreeNodesEnumerator(System.Windows.Forms.TreeNodeCollection nodes)
	{
		return nodes.GetEnumerator();
	}

	/// <summary>
	/// Valid only after MoveNextItem has returned true. Reading it before the first move or after
	/// the last one is outside the enumerator's contract.
	/// </summary>
	internal static object GetCurrentItem(System.Collections.IEnumerator enumerator)
	{
		return enumerator.Current;
	}

	internal static bool IsNodeChecked(System.Windows.Forms.TreeNode node)
	{
		return node.Checked;
	}

	/// <summary>
	/// FullPath joins the labels from the root down to this node with the tree's PathSeparator.
	/// With the default backslash, a node "Inbox" under "Mail" gives "Mail\Inbox". The node must
	/// belong to a TreeView, or the property throws InvalidOperationException.
	/// </summary>
	internal static string GetNodeFullPath(System.Windows.Forms.TreeNode node)
	{
		return node.FullPath;
	}

	/// <summary>
	/// Returns whatever object was attached to the node, or null if none was attached.
	/// </summary>
	internal static object GetNodeTag(System.Windows.Forms.TreeNode node)
	{
		return node.Tag;
	}

	/// <summary>
	/// ToString is called directly on value, so a null argument throws NullReferenceException. For
	/// a string argument the same string comes back.
	/// </summary>
	internal static string ObjectToText(object value)
	{
		return value.ToString();
	}

	internal static System.Windows.Forms.TreeNodeCollection GetChildNodes(System.Windows.Forms.TreeNode node)
	{
		return node.Nodes;
	}

	internal static bool MoveNextItem(System.Collections.IEnumerator enumerator)
	{
		return enumerator.MoveNext();
	}

	/// <summary>
	/// A null resource throws NullReferenceException rather than being skipped.
	/// </summary>
	internal static void DisposeResource(System.IDisposable resource)
	{
		resource.Dispose();
	}

	internal static bool IsRadioChecked(System.Windows.Forms.RadioButton button)
	{
		return button.Checked;
	}

	internal static void SetControlEnabled(System.Windows.Forms.Control control, bool enabled)
	{
		control.Enabled = enabled;
	}

	internal static string GetControlText(System.Windows.Forms.Control control)
	{
		return control.Text;
	}

	/// <summary>
	/// String == compares ordinally and case-sensitively and treats two nulls as equal.
	/// AreEqualText, by contrast, throws when its left side is null.
	/// </summary>
	internal static bool AreStringsEqual(string left, string right)
	{
		return left == right;
	}

	/// <summary>
	/// A thread suspended here stays stopped until ResumeThread is called on it. Both calls throw
	/// ThreadStateException when the thread is not in a matching state, for example when resuming a
	/// thread that is not suspended.
	/// </summary>
	internal static void SuspendThread(System.Threading.Thread thread)
	{
		thread.Suspend();
	}

	/// <summary>
	/// Blocks the calling thread until the user closes the box, then returns the button pressed,
	/// such as DialogResult.Yes for MessageBoxButtons.YesNo.
	/// </summary>
	internal static System.Windows.Forms.DialogResult ShowMessageBox(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
	{
		return MessageBox.Show(text, caption, buttons, icon);
	}

	internal static void ResumeThread(System.Threading.Thread thread)
	{
		thread.Resume();
	}

	/// <summary>
	/// Same effect as setting Visible to false; the control keeps its handle and can be shown
	/// again.
	/// </summary>
	internal static void HideControl(System.Windows.Forms.Control control)
	{
		control.Hide();
	}

	/// <summary>
	/// Removes whitespace at both ends only: "  a b  " becomes "a b".
	/// </summary>
	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	/// <summary>
	/// String + treats null as empty, so ConcatStrings(null, "x") returns "x".
	/// </summary>
	internal static string ConcatStrings(string first, string second)
	{
		return first + second;
	}

	/// <summary>
	/// Returns false instead of throwing for a null, empty, malformed or inaccessible path.
	/// </summary>
	internal static bool DirectoryExists(string path)
	{
		return System.IO.Directory.Exists(path);
	}

	/// <summary>
	/// Creates any missing parent directories as well. If the directory already exists nothing
	/// changes, and its DirectoryInfo is returned either way.
	/// </summary>
	internal static System.IO.DirectoryInfo CreateDirectoryAt(string path)
	{
		return System.IO.Directory.CreateDirectory(path);
	}

	/// <summary>
	/// The thread is created unstarted, so StartThread must be called before start runs. By default
	/// it is a foreground thread, which keeps the process alive until it ends.
	/// </summary>
	internal static System.Threading.Thread CreateThread(System.Threading.ThreadStart start)
	{
		return new System.Threading.Thread(start);
	}

	internal static void SetControlText(System.Windows.Forms.Control control, string text)
	{
		control.Text = text;
	}

	internal static void StartThread(System.Threading.Thread thread)
	{
		thread.Start();
	}

	/// <summary>
	/// The session object cannot open databases until InitializeSession has run on it.
	/// </summary>
	internal static Domino.NotesSessionClass CreateNotesSession()
	{
		return new Domino.NotesSessionClass();
	}

	/// <summary>
	/// The password is handed to the session's Initialize, and later Notes calls run under that
	/// session. A rejected password surfaces as an exception from the COM call.
	/// </summary>
	internal static void InitializeSession(Domino.ISession session, string password)
	{
		session.Initialize(password);
	}

	/// <summary>
	/// An empty server string opens a local database. createOnFail tells Notes to create the
	/// database when opening it fails.
	/// </summary>
	internal static Domino.NotesDatabase GetNotesDatabase(Domino.ISession session, string server, string fileName, bool createOnFail)
	{
		return session.GetDatabase(server, fileName, createOnFail);
	}

	internal static string GetDatabaseFileName(Domino.IDatabase database)
	{
		return database.FileName;
	}

	/// <summary>
	/// The views come back as a plain object that the caller has to cast.
	/// </summary>
	internal static object GetDatabaseViews(Domino.IDatabase database)
	{
		return database.Views;
	}

	/// <summary>
	/// Returns -1 when there is no match and uses culture-sensitive comparison.
	/// IndexOfText("a.b.c", ".", 2) returns 3, and a startIndex past the end throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	internal static int IndexOfText(string text, string value, int startIndex)
	{
		return text.IndexOf(value, startIndex);
	}

	/// <summary>
	/// The returned path ends with a directory separator, so a name can be appended directly.
	/// </summary>
	internal static string GetTempFolderPath()
	{
		return System.IO.Path.GetTempPath();
	}

	/// <summary>
	/// With recursive false, a directory that is not empty throws IOException. A missing directory
	/// throws DirectoryNotFoundException.
	/// </summary>
	internal static void DeleteDirectory(string path, bool recursive)
	{
		System.IO.Directory.Delete(path, recursive);
	}

	internal static int GetStringLength(string text)
	{
		return text.Length;
	}

	/// <summary>
	/// startIndex plus length must stay within the string: SubstringAt("Inbox", 1, 3) returns
	/// "nbo".
	/// </summary>
	internal static string SubstringAt(string text, int startIndex, int length)
	{
		return text.Substring(startIndex, length);
	}

	/// <summary>
	/// Returns where the last match starts, or -1: LastIndexOfText("a/b/c", "/") returns 3.
	/// </summary>
	internal static int LastIndexOfText(string text, string value)
	{
		return text.LastIndexOf(value);
	}

	/// <summary>
	/// Notes returns null when no view has that name or alias, so check the result before use.
	/// </summary>
	internal static Domino.NotesView GetNotesView(Domino.IDatabase database, string viewName)
	{
		return database.GetView(viewName);
	}

	internal static Domino.NotesViewNavigator CreateViewNavigator(Domino.IView view, int cacheSize)
	{
		return view.CreateViewNav(cacheSize);
	}

	/// <summary>
	/// Returns null when the view holds no documents. Category entries are passed over because only
	/// document entries are taken.
	/// </summary>
	internal static Domino.NotesViewEntry GetFirstViewEntry(Domino.IViewNavigator navigator)
	{
		return navigator.GetFirstDocument();
	}

	internal static Domino.NotesDocument GetEntryDocument(Domino.IViewEntry entry)
	{
		return entry.Document;
	}

	/// <summary>
	/// Returns null when the document has no item of that name.
	/// </summary>
	internal static Domino.NotesItem GetFirstItemNamed(Domino.IDocument document, string itemName)
	{
		return document.GetFirstItem(itemName);
	}

	internal static string GetItemText(Domino.IItem2 item)
	{
		return item.Text;
	}

	/// <summary>
	/// Uses the current culture's casing rules. Lowering both sides first makes a later
	/// TextContains check case-insensitive.
	/// </summary>
	internal static string ToLowerText(string text)
	{
		return text.ToLower();
	}

	/// <summary>
	/// Ordinal and case-sensitive: "Inbox" contains "box" but not "Box", and an empty value always
	/// gives true.
	/// </summary>
	internal static bool TextContains(string text, string value)
	{
		return text.Contains(value);
	}

	/// <summary>
	/// Removes count characters starting at startIndex: RemoveTextAt("Re: Hi", 0, 4) returns "Hi".
	/// </summary>
	internal static string RemoveTextAt(string text, int startIndex, int count)
	{
		return text.Remove(startIndex, count);
	}

	internal static int IndexOfChar(string text, char value)
	{
		return text.IndexOf(value);
	}

	/// <summary>
	/// The search starts at startIndex itself: IndexOfCharFrom("a,b,c", ',', 2) returns 3.
	/// </summary>
	internal static int IndexOfCharFrom(string text, char value, int startIndex)
	{
		return text.IndexOf(value, startIndex);
	}

	/// <summary>
	/// With ignoreCase true, a folder named "Inbox" is found by "inbox". Only direct subfolders of
	/// folder are searched.
	/// </summary>
	internal static Aspose.Email.Outlook.Pst.FolderInfo GetSubFolderInfo(Aspose.Email.Outlook.Pst.FolderInfo folder, string name, bool ignoreCase)
	{
		return folder.GetSubFolder(name, ignoreCase);
	}

	/// <summary>
	/// Case-sensitive: TextEndsWith("notes.nsf", ".nsf") is true, and ".NSF" gives false.
	/// </summary>
	internal static bool TextEndsWith(string text, string value)
	{
		return text.EndsWith(value);
	}

	/// <summary>
	/// containerClass sets the Outlook folder kind, for example "IPF.Appointment" for a calendar
	/// folder. The overload further below adds a folder without one.
	/// </summary>
	internal static Aspose.Email.Outlook.Pst.FolderInfo AddSubFolderNamed(Aspose.Email.Outlook.Pst.FolderInfo folder, string name, string containerClass)
	{
		return folder.AddSubFolder(name, containerClass);
	}

	internal static Aspose.Email.Outlook.Pst.FolderInfo GetRootFolder(Aspose.Email.Outlook.Pst.PersonalStorage storage)
	{
		return storage.RootFolder;
	}

	/// <summary>
	/// Creates one of the standard folders, such as Inbox or Calendar, under the given display
	/// name.
	/// </summary>
	internal static Aspose.Email.Outlook.Pst.FolderInfo CreatePredefinedFolder(Aspose.Email.Outlook.Pst.PersonalStorage storage, string name, Aspose.Email.Outlook.Pst.StandardIpmFolder folderType)
	{
		return storage.CreatePredefinedFolder(name, folderType);
	}

	/// <summary>
	/// Looks up an existing standard folder by type rather than by name.
	/// </summary>
	internal static Aspose.Email.Outlook.Pst.FolderInfo GetPredefinedFolder(Aspose.Email.Outlook.Pst.PersonalStorage storage, Aspose.Email.Outlook.Pst.StandardIpmFolder folderType)
	{
		return storage.GetPredefinedFolder(folderType);
	}

	internal static Aspose.Email.Outlook.Pst.FolderInfo AddSubFolder(Aspose.Email.Outlook.Pst.FolderInfo folder, string name)
	{
		return folder.AddSubFolder(name);
	}

	/// <summary>
	/// Each argument is turned into text and null counts as empty: ConcatObjects("Item ", 3, "/10")
	/// returns "Item 3/10".
	/// </summary>
	internal static string ConcatObjects(object first, object second, object third)
	{
		return string.Concat(first, second, third);
	}

	internal static string ConcatThree(string first, string second, string third)
	{
		return first + second + third;
	}

	/// <summary>
	/// Drops the directory and only the last extension: "C:\mail\a.b.nsf" gives "a.b".
	/// </summary>
	internal static string GetFileNameWithoutExt(string path)
	{
		return System.IO.Path.GetFileNameWithoutExtension(path);
	}

	internal static string ConcatFour(string first, string second, string third, string fourth)
	{
		return first + second + third + fourth;
	}

	/// <summary>
	/// LastIndexOfChar("C:\data\mail.nsf", '\') returns 7, the position of the last separator.
	/// </summary>
	internal static int LastIndexOfChar(string text, char value)
	{
		return text.LastIndexOf(value);
	}

	/// <summary>
	/// SubstringFrom("mail.nsf", 5) returns "nsf". A startIndex equal to the length returns an
	/// empty string.
	/// </summary>
	internal static string SubstringFrom(string text, int startIndex)
	{
		return text.Substring(startIndex);
	}

	internal static bool FileExists(string path)
	{
		return System.IO.File.Exists(path);
	}

	/// <summary>
	/// The mode decides what happens to an existing file; FileMode.Create, for instance, truncates
	/// it. The caller owns the stream and must dispose it.
	/// </summary>
	internal static System.IO.FileStream OpenFileStream(string path, System.IO.FileMode mode, System.IO.FileAccess access)
	{
		return new System.IO.FileStream(path, mode, access);
	}

	/// <summary>
	/// With leaveOpen true, the stream stays open after the writer is disposed and has to be
	/// disposed separately.
	/// </summary>
	internal static MboxrdStorageWriter CreateMboxWriter(System.IO.Stream stream, bool leaveOpen)
	{
		return new MboxrdStorageWriter(stream, leaveOpen);
	}

	/// <summary>
	/// True when the caller runs on a thread other than the one that created the control's handle.
	/// Such callers must go through InvokeDelegate.
	/// </summary>
	internal static bool IsInvokeRequired(System.Windows.Forms.Control control)
	{
		return control.InvokeRequired;
	}

	internal static void ClearList(System.Collections.ArrayList list)
	{
		list.Clear();
	}

	internal static void SetControlVisible(System.Windows.Forms.Control control, bool visible)
	{
		control.Visible = visible;
	}

	/// <summary>
	/// Runs method on the thread that owns this form and returns its result. The calling thread
	/// blocks until it finishes, and an exception thrown inside is rethrown to the caller. args
	/// must match the delegate's parameters, for example one int for a delegate that takes a count.
	/// </summary>
	internal object InvokeDelegate(System.Delegate method, object[] args)
	{
		return this.Invoke(method, args);
	}

	/// <summary>
	/// Replaces every match. With RegexOptions.IgnoreCase, RegexReplace("Re: RE: x", "re: ", "",
	/// options) returns "x". An invalid pattern throws ArgumentException.
	/// </summary>
	internal static string RegexReplace(string input, string pattern, string replacement, System.Text.RegularExpressions.RegexOptions options)
	{
		return System.Text.RegularExpressions.Regex.Replace(input, pattern, replacement, options);
	}

	/// <summary>
	/// Shows the dialog modally and returns DialogResult.OK when the user confirms.
	/// </summary>
	internal static System.Windows.Forms.DialogResult ShowCommonDialog(System.Windows.Forms.CommonDialog dialog)
	{
		return dialog.ShowDialog();
	}

	/// <summary>
	/// Holds a meaningful path only after ShowCommonDialog has returned OK.
	/// </summary>
	internal static string GetSelectedFolderPath(System.Windows.Forms.FolderBrowserDialog dialog)
	{
		return dialog.SelectedPath;
	}

	internal static Aspose.Email.Outlook.MapiCalendar CreateMapiCalendar()
	{
		return new Aspose.Email.Outlook.MapiCalendar();
	}

	/// <summary>
	/// Notes hands back the item's values as an array object, even when the item has a single
	/// value.
	/// </summary>
	internal static object GetItemValueByName(Domino.IDocument document, string itemName)
	{
		return document.GetItemValue(itemName);
	}

	internal static object GetDocumentItems(Domino.IDocument document)
	{
		return document.Items;
	}

	internal static Aspose.Email.Mail.MailAddressCollection CreateMailAddressCollection()
	{
		return new Aspose.Email.Mail.MailAddressCollection();
	}

	/// <summary>
	/// Parses with the current culture. A null string gives DateTime.MinValue, and text that cannot
	/// be parsed throws FormatException.
	/// </summary>
	internal static System.DateTime ParseDateTime(string text)
	{
		return System.Convert.ToDateTime(text);
	}

	/// <summary>
	/// The arguments follow the constructor's order: location, start, end, organizer, attendees.
	/// </summary>
	internal static Aspose.Email.Mail.Appointment CreateAppointment(string location, System.DateTime startDate, System.DateTime endDate, Aspose.Email.Mail.MailAddress organizer, Aspose.Email.Mail.MailAddressCollection attendees)
	{
		return new Aspose.Email.Mail.Appointment(location, startDate, endDate, organizer, attendees);
	}

	internal static void SetAppointmentSummary(Aspose.Email.Mail.Appointment appointment, string summary)
	{
		appointment.Summary = summary;
	}

	internal static void SetAppointmentDescription(Aspose.Email.Mail.Appointment appointment, string description)
	{
		appointment.Description = description;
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

	internal static System.DateTime GetAppointmentStart(Aspose.Email.Mail.Appointment appointment)
	{
		return appointment.StartDate;
	}

	internal static System.DateTime GetAppointmentEnd(Aspose.Email.Mail.Appointment appointment)
	{
		return appointment.EndDate;
	}

	/// <summary>
	/// Note the different order from CreateAppointment: location, summary and description come
	/// first, then start and end.
	/// </summary>
	internal static Aspose.Email.Outlook.MapiCalendar CreateMapiCalendarFromFields(string location, string summary, string description, System.DateTime startDate, System.DateTime endDate)
	{
		return new Aspose.Email.Outlook.MapiCalendar(location, summary, description, startDate, endDate);
	}

	/// <summary>
	/// An identifier that is not a system time zone throws TimeZoneNotFoundException.
	/// </summary>
	internal static System.TimeZoneInfo FindTimeZoneById(string id)
	{
		return System.TimeZoneInfo.FindSystemTimeZoneById(id);
	}

	/// <summary>
	/// Wraps the system time zone so that it can be assigned as a calendar's start time zone.
	/// </summary>
	internal static Aspose.Email.Outlook.MapiCalendarTimeZone CreateCalendarTimeZone(System.TimeZoneInfo timeZone)
	{
		return new Aspose.Email.Outlook.MapiCalendarTimeZone(timeZone);
	}

	internal static void SetCalendarStartTimeZone(Aspose.Email.Outlook.MapiCalendar calendar, Aspose.Email.Outlook.MapiCalendarTimeZone timeZone)
	{
		calendar.StartDateTimeZone = timeZone;
	}

	internal static bool HasEmbeddedObjects(Domino.IDocument document)
	{
		return document.HasEmbedded;
	}

	internal static string GetItemName(Domino.IItem2 item)
	{
		return item.Name;
	}

	/// <summary>
	/// Equals is called on left, so a null left side throws NullReferenceException; the comparison
	/// is ordinal.
	/// </summary>
	internal static bool AreEqualText(string left, string right)
	{
		return left.Equals(right);
	}

	internal static object GetItemValues(Domino.IItem2 item)
	{
		return item.Values;
	}

	/// <summary>
	/// Returns null when the document has no attachment with that file name.
	/// </summary>
	internal static Domino.NotesEmbeddedObject GetAttachmentByName(Domino.IDocument document, string fileName)
	{
		return document.GetAttachment(fileName);
	}

	internal static string GetEmbeddedName(Domino.IEmbeddedObject embedded)
	{
		return embedded.Name;
	}

	/// <summary>
	/// Writes the attachment to path on disk. The file can then be read back with ReadAllBytes and
	/// removed with DeleteFile.
	/// </summary>
	internal static void ExtractEmbeddedFile(Domino.IEmbeddedObject embedded, string path)
	{
		embedded.ExtractFile(path);
	}

	internal static Aspose.Email.Outlook.MapiAttachmentCollection GetCalendarAttachments(Aspose.Email.Outlook.MapiCalendar calendar)
	{
		return calendar.Attachments;
	}

	/// <summary>
	/// Reads the whole file into memory in one call, so a large attachment is held entirely as one
	/// array.
	/// </summary>
	internal static byte[] ReadAllBytes(string path)
	{
		return System.IO.File.ReadAllBytes(path);
	}

	/// <summary>
	/// name becomes the attachment's file name, and data is stored as given.
	/// </summary>
	internal static void AddAttachment(Aspose.Email.Outlook.MapiAttachmentCollection attachments, string name, byte[] data)
	{
		attachments.Add(name, data);
	}

	/// <summary>
	/// No exception is raised when the file is absent, but a missing directory throws
	/// DirectoryNotFoundException.
	/// </summary>
	internal static void DeleteFile(string path)
	{
		System.IO.File.Delete(path);
	}

	internal static Aspose.Email.Outlook.MapiContact CreateMapiContact()
	{
		return new Aspose.Email.Outlook.MapiContact();
	}

	internal static Aspose.Email.Outlook.MapiContactNamePropertySet GetContactNameInfo(Aspose.Email.Outlook.MapiContact contact)
	{
		return contact.NameInfo;
	}

	internal static void SetGivenName(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo, string value)
	{
		nameInfo.GivenName = value;
	}

	internal static void SetInitials(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo, string value)
	{
		nameInfo.Initials = value;
	}

	internal static void SetSurname(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo, string value)
	{
		nameInfo.Surname = value;
	}

	internal static void SetDisplayName(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo, string value)
	{
		nameInfo.DisplayName = value;
	}

	internal static string GetGivenName(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo)
	{
		return nameInfo.GivenName;
	}

	internal static string GetInitials(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo)
	{
		return nameInfo.Initials;
	}

	internal static string GetDisplayName(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo)
	{
		return nameInfo.DisplayName;
	}

	internal static string GetSurname(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo)
	{
		return nameInfo.Surname;
	}

	internal static Aspose.Email.Outlook.MapiContactTelephonePropertySet GetContactTelephones(Aspose.Email.Outlook.MapiContact contact)
	{
		return contact.Telephones;
	}

	internal static void SetMobileNumber(Aspose.Email.Outlook.MapiContactTelephonePropertySet telephones, string value)
	{
		telephones.MobileTelephoneNumber = value;
	}

	internal static void SetDisplayNamePrefix(Aspose.Email.Outlook.MapiContactNamePropertySet nameInfo, string value)
	{
		nameInfo.DisplayNamePrefix = value;
	}

	internal static Aspose.Email.Outlook.MapiContactPhysicalAddressPropertySet GetPhysicalAddresses(Aspose.Email.Outlook.MapiContact contact)
	{
		return contact.PhysicalAddresses;
	}

	internal static Aspose.Email.Outlook.MapiContactPhysicalAddress GetWorkAddress(Aspose.Email.Outlook.MapiContactPhysicalAddressPropertySet addresses)
	{
		return addresses.WorkAddress;
	}

	internal static void SetCity(Aspose.Email.Outlook.MapiContactPhysicalAddress address, string value)
	{
		address.City = value;
	}

	internal static Aspose.Email.Outlook.MapiContactElectronicAddressPropertySet GetElectronicAddresses(Aspose.Email.Outlook.MapiContact contact)
	{
		return contact.ElectronicAddresses;
	}

	/// <summary>
	/// Relies on the library's explicit conversion from string to an electronic address.
	/// </summary>
	internal static Aspose.Email.Outlook.MapiContactElectronicAddress ToElectronicAddress(string value)
	{
		return (Aspose.Email.Outlook.MapiContactElectronicAddress)value;
	}

	internal static void SetDefaultEmailAddress(Aspose.Email.Outlook.MapiContactElectronicAddressPropertySet addresses, Aspose.Email.Outlook.MapiContactElectronicAddress address)
	{
		addresses.DefaultEmailAddress = address;
	}

	internal static void SetEmail1(Aspose.Email.Outlook.MapiContactElectronicAddressPropertySet addresses, Aspose.Email.Outlook.MapiContactElectronicAddress address)
	{
		addresses.Email1 = address;
	}

	internal static void SetEmail2(Aspose.Email.Outlook.MapiContactElectronicAddressPropertySet addresses, Aspose.Email.Outlook.MapiContactElectronicAddress address)
	{
		addresses.Email2 = address;
	}

	internal static void SetEmail3(Aspose.Email.Outlook.MapiContactElectronicAddressPropertySet addresses, Aspose.Email.Outlook.MapiContactElectronicAddress address)
	{
		addresses.Email3 = address;
	}

	internal static Aspose.Email.Outlook.MapiContactProfessionalPropertySet GetProfessionalInfo(Aspose.Email.Outlook.MapiContact contact)
	{
		return contact.ProfessionalInfo;
	}

	internal static void SetTitle(Aspose.Email.Outlook.MapiContactProfessionalPropertySet professionalInfo, string value)
	{
		professionalInfo.Title = value;
	}

	internal static void SetCompanyName(Aspose.Email.Outlook.MapiContactProfessionalPropertySet professionalInfo, string value)
	{
		professionalInfo.CompanyName = value;
	}

	internal static void SetCountry(Aspose.Email.Outlook.MapiContactPhysicalAddress address, string value)
	{
		address.Country = value;
	}

	internal static void SetPostalCode(Aspose.Email.Outlook.MapiContactPhysicalAddress address, string value)
	{
		address.PostalCode = value;
	}

	internal static void SetStateOrProvince(Aspose.Email.Outlook.MapiContactPhysicalAddress address, string value)
	{
		address.StateOrProvince = value;
	}

	internal static void SetStreet(Aspose.Email.Outlook.MapiContactPhysicalAddress address, string value)
	{
		address.Street = value;
	}

	internal static void SetAddress(Aspose.Email.Outlook.MapiContactPhysicalAddress address, string value)
	{
		address.Address = value;
	}

	/// <summary>
	/// Returns the existing fax address object so that SetFaxNumber can fill it in place;
	/// GetHomeFax works the same way.
	/// </summary>
	internal static Aspose.Email.Outlook.MapiContactElectronicAddress GetBusinessFax(Aspose.Email.Outlook.MapiContactElectronicAddressPropertySet addresses)
	{
		return addresses.BusinessFax;
	}

	internal static void SetFaxNumber(Aspose.Email.Outlook.MapiContactElectronicAddress address, string value)
	{
		address.FaxNumber = value;
	}

	internal static void SetBusinessPhone(Aspose.Email.Outlook.MapiContactTelephonePropertySet telephones, string value)
	{
		telephones.BusinessTelephoneNumber = value;
	}

	internal static void SetDepartmentName(Aspose.Email.Outlook.MapiContactProfessionalPropertySet professionalInfo, string value)
	{
		professionalInfo.DepartmentName = value;
	}

	internal static Aspose.Email.Outlook.MapiContactPhysicalAddress GetHomeAddress(Aspose.Email.Outlook.MapiContactPhysicalAddressPropertySet addresses)
	{
		return addresses.HomeAddress;
	}

	internal static Aspose.Email.Outlook.MapiContactElectronicAddress GetHomeFax(Aspose.Email.Outlook.MapiContactElectronicAddressPropertySet addresses)
	{
		return addresses.HomeFax;
	}

	internal static void SetHomePhone(Aspose.Email.Outlook.MapiContactTelephonePropertySet telephones, string value)
	{
		telephones.HomeTelephoneNumber = value;
	}

	internal static Aspose.Email.Outlook.MapiContactPersonalInfoPropertySet GetPersonalInfo(Aspose.Email.Outlook.MapiContact contact)
	{
		return contact.PersonalInfo;
	}

	internal static void SetPersonalHomePage(Aspose.Email.Outlook.MapiContactPersonalInfoPropertySet personalInfo, string value)
	{
		personalInfo.PersonalHomePage = value;
	}

	internal static Aspose.Email.Outlook.MapiContactPhysicalAddress GetOtherAddress(Aspose.Email.Outlook.MapiContactPhysicalAddressPropertySet addresses)
	{
		return addresses.OtherAddress;
	}

	internal static void SetAssistantPhone(Aspose.Email.Outlook.MapiContactTelephonePropertySet telephones, string value)
	{
		telephones.AssistantTelephoneNumber = value;
	}

	internal static void SetPagerNumber(Aspose.Email.Outlook.MapiContactTelephonePropertySet telephones, string value)
	{
		telephones.PagerTelephoneNumber = value;
	}

	internal static void SetAssistantName(Aspose.Email.Outlook.MapiContactProfessionalPropertySet professionalInfo, string value)
	{
		professionalInfo.Assistant = value;
	}

	internal static Aspose.Email.Outlook.MapiContactEventPropertySet GetContactEvents(Aspose.Email.Outlook.MapiContact contact)
	{
		return contact.Events;
	}

	internal static void SetWeddingAnniversary(Aspose.Email.Outlook.MapiContactEventPropertySet events, System.DateTime value)
	{
		events.WeddingAnniversary = value;
	}

	internal static void SetBirthday(Aspose.Email.Outlook.MapiContactEventPropertySet events, System.DateTime value)
	{
		events.Birthday = value;
	}

	internal static void SetPersonalLocation(Aspose.Email.Outlook.MapiContactPersonalInfoPropertySet personalInfo, string value)
	{
		personalInfo.Location = value;
	}

	internal static void SetManagerName(Aspose.Email.Outlook.MapiContactProfessionalPropertySet professionalInfo, string value)
	{
		professionalInfo.ManagerName = value;
	}

	internal static void SetSpouseName(Aspose.Email.Outlook.MapiContactPersonalInfoPropertySet personalInfo, string value)
	{
		personalInfo.SpouseName = value;
	}

	internal static void SetPersonalNotes(Aspose.Email.Outlook.MapiContactPersonalInfoPropertySet personalInfo, string value)
	{
		personalInfo.Notes = value;
	}

	/// <summary>
	/// Reports whether the item's body is plain text, HTML or RTF.
	/// </summary>
	internal static Aspose.Email.Outlook.BodyContentType GetBodyContentType(Aspose.Email.Outlook.MapiMessageItemBase item)
	{
		return item.BodyType;
	}

	internal static string GetPersonalNotes(Aspose.Email.Outlook.MapiContactPersonalInfoPropertySet personalInfo)
	{
		return personalInfo.Notes;
	}

	internal static void SetMessageBody(Aspose.Email.Outlook.MapiMessageItemBase item, string body)
	{
		item.Body = body;
	}

	/// <summary>
	/// Starts empty at position 0. After SaveContactTo writes into it, the position sits at the
	/// end, so it must be reset before the data is read.
	/// </summary>
	internal static System.IO.MemoryStream CreateMemoryStream()
	{
		return new System.IO.MemoryStream();
	}

	internal static void SaveContactTo(Aspose.Email.Outlook.MapiContact contact, System.IO.Stream stream)
	{
		contact.Save(stream);
	}

	internal static System.Type GetObjectType(object value)
	{
		return value.GetType();
	}

	/// <summary>
	/// Process.Start can return null when no new process is started, so check the result before
	/// use.
	/// </summary>
	internal static System.Diagnostics.Process StartProcess(string fileName, string arguments)
	{
		return System.Diagnostics.Process.Start(fileName, arguments);
	}

	internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
	{
		return System.Type.GetTypeFromHandle(handle);
	}

	/// <summary>
	/// Reads the resources embedded for type, such as a form's localized strings and images.
	/// </summary>
	internal static System.ComponentModel.ComponentResourceManager CreateResourceManager(System.Type type)
	{
		return new System.ComponentModel.ComponentResourceManager(type);
	}

	internal static System.Windows.Forms.ProgressBar CreateProgressBar()
	{
		return new System.Windows.Forms.ProgressBar();
	}

	internal static System.Windows.Forms.Button CreateButton()
	{
		return new System.Windows.Forms.Button();
	}

	internal static System.Windows.Forms.TextBox CreateTextBox()
	{
		return new System.Windows.Forms.TextBox();
	}

	internal static System.Windows.Forms.Label CreateLabel()
	{
		return new System.Windows.Forms.Label();
	}

	internal static System.Windows.Forms.GroupBox CreateGroupBox()
	{
		return new System.Windows.Forms.GroupBox();
	}

	internal static System.Windows.Forms.RadioButton CreateRadioButton()
	{
		return new System.Windows.Forms.RadioButton();
	}

	internal static System.Windows.Forms.FolderBrowserDialog CreateFolderBrowserDialog()
	{
		return new System.Windows.Forms.FolderBrowserDialog();
	}

	internal static System.Windows.Forms.SaveFileDialog CreateSaveFileDialog()
	{
		return new System.Windows.Forms.SaveFileDialog();
	}

	internal static System.Windows.Forms.LinkLabel CreateLinkLabel()
	{
		return new System.Windows.Forms.LinkLabel();
	}

	internal static System.Windows.Forms.PictureBox CreatePictureBox()
	{
		return new System.Windows.Forms.PictureBox();
	}

	/// <summary>
	/// Each SuspendLayout must be matched by a ResumeLayout. Until then, layout changes are held
	/// back, and nested suspends are counted.
	/// </summary>
	internal static void SuspendControlLayout(System.Windows.Forms.Control control)
	{
		control.SuspendLayout();
	}

	/// <summary>
	/// BeginInit must be followed by EndInit before the component is used, so its properties are
	/// applied together.
	/// </summary>
	internal static void BeginInitialize(System.ComponentModel.ISupportInitialize component)
	{
		component.BeginInit();
	}

	/// <summary>
	/// Same call as SuspendControlLayout, and it needs the same matching ResumeLayout.
	/// </summary>
	internal static void SuspendControlLayoutUpdates(System.Windows.Forms.Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetBackColor(System.Windows.Forms.Control control, System.Drawing.Color color)
	{
		control.BackColor = color;
	}

	internal static void SetForeColor(System.Windows.Forms.Control control, System.Drawing.Color color)
	{
		control.ForeColor = color;
	}

	/// <summary>
	/// Callback signature taking a count, a folder name and a subject.
	/// </summary>
	private delegate void FolderProgressHandler(int Total, string foldername, string subject);

	/// <summary>
	/// Callback signature taking a single count.
	/// </summary>
	private delegate void ProgressUpdateDelegate(int Total);

	/// <summary>
	/// Callback signature with no arguments.
	/// </summary>
	private delegate void CompletedHandler();
}
/// <summary>
/// Holds the settings for one file search. Values are read only, and only the constructor sets any
/// of them.
/// </summary>
public class ScanOptions
{
	/// <summary>
	/// The second argument is stored as IncludeSubfolders and the third as FileMasks, exactly as
	/// passed.
	/// </summary>
	public ScanOptions(string folderPath, bool includeSubfolders, System.Collections.Generic.List<string> fileMasks)
	{
		// Only these three fields receive values here; every other field keeps its type's default
		// value.
		this.folderPath = folderPath;
		this.includeSubfolders = includeSubfolders;
		// The list is stored by reference, so later changes by the caller show through
		// FileMasks.
		this.fileMasks = fileMasks;
	}

	public string FolderPath
	{
		get { return folderPath; }
	}

	public bool IncludeSubfolders
	{
		get { return includeSubfolders; }
	}

	public System.Collections.Generic.List<string> FileMasks
	{
		get { return fileMasks; }
	}

	public bool SkipEmpty
	{
		get { return skipEmpty; }
	}

	public System.DateTime StartDate
	{
		get { return startDate; }
	}

	public bool IncludeDeleted
	{
		get { return includeDeleted; }
	}

	public System.DateTime EndDate
	{
		get { return endDate; }
	}

	public bool OverwriteExisting
	{
		get { return overwriteExisting; }
	}

	public string Prefix
	{
		get { return prefix; }
	}

	public System.Text.Encoding Encoding
	{
		get { return encoding; }
	}

	/// <summary>
	/// Backing fields for the properties above; each property returns its field unchanged.
	/// </summary>
	private string folderPath;
	private bool includeSubfolders;
	private System.Collections.Generic.List<string> fileMasks;
	private bool skipEmpty;
	private System.DateTime startDate;
	private bool includeDeleted;
	private System.DateTime endDate;
	private bool overwriteExisting;
	private string prefix;
	private System.Text.Encoding encoding;
}
