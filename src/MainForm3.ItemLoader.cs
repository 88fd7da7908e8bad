/*
 * Walks the Notes documents of one view and turns each one into a task, calendar, contact or mail
 * item built with Aspose.Email. Calendar, contact and mail items are saved as files under a temp
 * folder that is wiped at the start of the run. Each branch follows the same path: reset its temp
 * folders, open the view, read named items from each document, build the library object, then
 * render one row and append its path and number to folderPaths and pendingIndexes in step. The
 * branches share count, refreshed and stopRequested, and the first rendered row triggers one
 * preview call. On the normal path Database is cleared at the end, so each run needs it set again.
 */
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Domino;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

public partial class MainForm3 : System.Windows.Forms.Form
{
	/// <summary>
	/// Converts every document of the view named by selectedViewName into files under a temp folder and
	/// adds one on-screen row per converted item. The branch is chosen by itemKind, or by the
	/// ending of the lowercased view name. Every failure is swallowed, so a bad document only loses
	/// that one item and never stops the run.
	/// </summary>
	private void ExportNotesToOutlook()
	{
		// count numbers the rows and names the per-item files. The branches differ in whether they
		// raise it before or after rendering a row, as traced in each branch below.
		int count = 0;
		// PreviewItemOnFormThread must fire only once per run, on the first row that is added, and never
		// again for later rows.
		bool refreshed = false;
		try
		{
			// mapiTasks is emptied first so it holds only tasks from this run, and isLoaded and
			// ProgressPercent are reset before any row appears.
			this.mapiTasks.Clear();
			this.isLoaded = false;
			this.ProgressPercent = 0;
			// RenderTaskRow is called with null and 0 before any branch runs. It is called with
			// null and -1 at the end on both the normal and the failing path, so every run is
			// bracketed by these two calls.
			this.RenderTaskRow(null, 0);
			// itemKind 18 is tested before any view-name ending, so a view whose name also matches
			// a later ending still takes the task branch.
			if (this.itemKind == 18)
			{
				try
				{
					// The base folder appends the same Module1 key that the mail branch uses, but
					// it is built through GetTempFolder and ConcatStrings rather than
					// Path.GetTempPath.
					string text = ConcatStrings(GetTempFolder(), Module1.cw<string>(3943695114u));
					try
					{
						// An existing folder is deleted with its contents and created again, so
						// files from an earlier run never mix with this run's output. If the
						// delete or create throws, the error is swallowed and the folder stays as
						// it was.
						if (!DirectoryExists(text))
						{
							CreateFolder(text);
						}
						else
						{
							DeleteDirectory(text, true);
							CreateFolder(text);
						}
					}
					catch
					{
					}
					// The subfolder sits inside the base folder and gets the same
					// delete-and-recreate step. Because its parent was just recreated, it is
					// normally absent at this point.
					string text2 = ConcatStrings(text, Module1.cu<string>(3460072443u));
					try
					{
						if (!DirectoryExists(text2))
						{
							CreateFolder(text2);
						}
						else
						{
							DeleteDirectory(text2, true);
							CreateFolder(text2);
						}
					}
					catch
					{
					}
					try
					{
						// selectedViewName holds the view name here and is trimmed before lookup. A view
						// that is missing or fails to open lands in the catch below and produces
						// no rows.
						NotesView view = OpenView(this.Database, TrimText(this.selectedViewName));
						// Argument 0 is passed to CreateViewNavigator, and GetFirstViewEntry then
						// starts the walk at the navigator's first document.
						NotesViewNavigator notesViewNavigator = CreateViewNavigator(view, 0);
						NotesViewEntry notesViewEntry = GetFirstViewEntry(notesViewNavigator);
						// If the first entry is null or its document has size 0, the loop never
						// starts. A view whose first document is empty therefore yields no rows,
						// even if later documents have content.
						if (notesViewEntry != null && GetDocumentSize(GetEntryDocument(notesViewEntry)) != 0)
						{
							// stopRequested is read on every pass, so setting it from elsewhere stops the
							// loop before the next document.
							while (!this.stopRequested)
							{
								try
								{
									// The path is built from count before it is raised below. With
									// count 0, the first task's path holds 0 while its row shows
									// number 1.
									string taskPath = text + Module1.cu<string>(1578258785u) + count.ToString() + Module1.cu<string>(71175481u);
									NotesDocument document = notesViewEntry.Document;
									string subject = string.Empty;
									string startText = string.Empty;
									string dueText = string.Empty;
									string statusText = string.Empty;
									string body = string.Empty;
									try
									{
										// GetFirstItem is not checked for null here. A missing
										// item makes the Text access throw, the catch swallows it,
										// and subject stays empty.
										NotesItem firstItem = document.GetFirstItem(Module1.cy<string>(1147917923u));
										if (((IItem2)firstItem).Text != null)
										{
											subject = ((IItem2)firstItem).Text.ToString().Trim();
										}
									}
									catch
									{
									}
									try
									{
										// The start and due texts are kept raw and only parsed
										// further down, so a missing item leaves an empty string.
										NotesItem firstItem2 = document.GetFirstItem(Module1.cw<string>(2017052750u));
										if (firstItem2 != null && ((IItem2)firstItem2).Text != null)
										{
											startText = ((IItem2)firstItem2).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem3 = document.GetFirstItem(Module1.cu<string>(4245940183u));
										if (firstItem3 != null && ((IItem2)firstItem3).Text != null)
										{
											dueText = ((IItem2)firstItem3).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem4 = document.GetFirstItem(Module1.cy<string>(1789795184u));
										if (((IItem2)firstItem4).Text != null)
										{
											body = ((IItem2)firstItem4).Text.ToString().Trim();
										}
									}
									catch
									{
									}
									// Both dates start at DateTime.MinValue and keep it if parsing
									// fails. Convert.ToDateTime throws on an empty string, so a
									// document without these items gets MinValue for both dates.
									DateTime startDate = DateTime.MinValue;
									DateTime dueDate = DateTime.MinValue;
									try
									{
										startDate = Convert.ToDateTime(startText);
									}
									catch
									{
									}
									try
									{
										dueDate = Convert.ToDateTime(dueText);
									}
									catch
									{
									}
									// The task is built from the four gathered values. A throw
									// here goes to the per-document catch, which shows a message
									// box and moves on to the next entry.
									MapiTask mapiTask = new MapiTask(subject, body, startDate, dueDate);
									try
									{
										this.mapiTasks.Add(mapiTask);
									}
									catch
									{
									}
									try
									{
										// count rises before the row is built, so task rows number
										// from 1. With count 0, the first task gets Number "1" and
										// count ends at 1.
										count++;
										ItemInfo info = new ItemInfo();
										info.Subject = mapiTask.Subject;
										info.Number = count.ToString();
										// The dates are shown with DateTime.ToString in the
										// current culture, so a date that failed to parse shows as
										// MinValue.
										info.Start = mapiTask.StartDate.ToString();
										info.Due = mapiTask.DueDate.ToString();
										try
										{
											// Each of the five status values maps to one display
											// text. A status that matches none of them leaves
											// statusText empty, because it is reset to empty for
											// every document.
											if (mapiTask.Status == MapiTaskStatus.Complete)
											{
												statusText = Module1.cy<string>(2223685948u);
											}
											else if (mapiTask.Status == MapiTaskStatus.Deferred)
											{
												statusText = Module1.cx<string>(1602388659u);
											}
											else if (mapiTask.Status == MapiTaskStatus.InProgress)
											{
												statusText = Module1.cv<string>(2409456942u);
											}
											else if (mapiTask.Status == MapiTaskStatus.NotStarted)
											{
												statusText = Module1.cu<string>(1483790928u);
											}
											else if (mapiTask.Status == MapiTaskStatus.WaitingOnOthers)
											{
												statusText = Module1.cw<string>(220840869u);
											}
										}
										catch
										{
										}
										info.Status = statusText;
										// folderPaths and pendingIndexes are appended together
										// right after the row is rendered, so the same index in
										// both lists refers to the same row.
										this.RenderTaskRow(info, count);
										this.folderPaths.Add(taskPath);
										this.pendingIndexes.Add(count);
										if (!refreshed)
										{
											// Preview is requested for index 0 only once the first
											// row exists.
											this.PreviewItemOnFormThread(0, 0, 0);
											refreshed = true;
										}
									}
									catch
									{
									}
								}
								catch (Exception ex)
								{
									// Unlike the other branches, the task branch reports a
									// per-document failure in a message box. The box blocks the
									// loop until it is dismissed, and then the walk continues with
									// the next entry.
									MessageBox.Show(ex.ToString());
								}
								try
								{
									// If fetching the next entry throws, the entry is set to
									// null, so the null check below ends the walk.
									notesViewEntry = notesViewNavigator.GetNextDocument(notesViewEntry);
								}
								catch
								{
									notesViewEntry = null;
								}
								if (notesViewEntry == null)
								{
									break;
								}
							}
						}
						// The view is cleared once the walk ends, whether that is at the last
						// entry, after a fetch error or because stopRequested was set.
						if (view != null)
						{
							view.Clear();
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			else if (this.selectedViewName.ToLower().EndsWith(Module1.cy<string>(3940265127u)) || this.itemKind == 2)
			{
				// This branch runs when the lowercased view name ends with a Module1 suffix or
				// itemKind is 2, so the case of the view name does not affect the name test.
				try
				{
					// The calendar and contact branches use the same base folder key, so a run of
					// either one wipes whatever the other wrote there before.
					string tempFolder = Path.GetTempPath() + Module1.cv<string>(3493294511u);
					try
					{
						// This is the same delete-and-recreate step as in the task branch, done
						// through Directory directly; errors are swallowed in the same way.
						if (!Directory.Exists(tempFolder))
						{
							Directory.CreateDirectory(tempFolder);
						}
						else
						{
							Directory.Delete(tempFolder, true);
							Directory.CreateDirectory(tempFolder);
						}
					}
					catch
					{
					}
					// The calendar subfolder uses the same key as the task branch's subfolder.
					string tempSubfolder = tempFolder + Module1.cu<string>(3460072443u);
					try
					{
						if (!Directory.Exists(tempSubfolder))
						{
							Directory.CreateDirectory(tempSubfolder);
						}
						else
						{
							Directory.Delete(tempSubfolder, true);
							Directory.CreateDirectory(tempSubfolder);
						}
					}
					catch
					{
					}
					try
					{
						// GetView receives the trimmed name, so spaces around selectedViewName do
						// not stop the lookup. A missing view throws into the catch below and
						// produces no rows.
						NotesView view = this.Database.GetView(this.selectedViewName.Trim());
						NotesViewNavigator viewNavigator3 = view.CreateViewNav(0);
						NotesViewEntry viewEntry3 = viewNavigator3.GetFirstDocument();
						// As in the task branch, a null or zero-size first document means no rows
						// at all.
						if (viewEntry3 != null && viewEntry3.Document.Size != 0)
						{
							while (!this.stopRequested)
							{
								try
								{
									// The file name uses count as it stands, and count rises only
									// after a saved file is found. A document that fails before
									// saving leaves count unchanged, so the next document reuses
									// the same file name.
									string calendarPath = tempFolder + Module1.cu<string>(1578258785u) + count.ToString() + Module1.cy<string>(3981649205u);
									NotesDocument document = viewEntry3.Document;
									string summary = string.Empty;
									string startText = string.Empty;
									string endText = string.Empty;
									string description = string.Empty;
									string location = string.Empty;
									try
									{
										// Each value goes through ExtractText into a string. Every
										// read has its own catch, so a missing item blanks only
										// that one field.
										summary = this.ExtractText(document.GetItemValue(Module1.cu<string>(1513606609u)));
									}
									catch
									{
									}
									try
									{
										location = this.ExtractText(document.GetItemValue(Module1.cv<string>(918035517u)));
									}
									catch
									{
									}
									try
									{
										startText = this.ExtractText(document.GetItemValue(Module1.cw<string>(4221325347u)));
									}
									catch
									{
									}
									try
									{
										endText = this.ExtractText(document.GetItemValue(Module1.cy<string>(2457270967u)));
									}
									catch
									{
									}
									try
									{
										this.ExtractText(document.GetItemValue(Module1.cv<string>(877530043u)));
									}
									catch
									{
									}
									try
									{
										description = this.ExtractText(document.GetItemValue(Module1.cu<string>(387845010u)));
									}
									catch
									{
									}
									// exportRecords is replaced for every document, so attachment
									// names never carry over from one appointment to the next.
									this.exportRecords = new List<TextValues>();
									// Only documents that report embedded objects are scanned. For
									// each item with the matching name, only its first value is
									// taken as the file name, so an item listing several files
									// records just the first one.
									if (document.HasEmbedded)
									{
										object[] documentItems = (object[])document.Items;
										int itemIndex = 0;
										while (itemIndex < documentItems.Length)
										{
											NotesItem item = (NotesItem)documentItems[itemIndex];
											if (item.Name.Equals(Module1.cu<string>(2766162153u)))
											{
												object[] values = (object[])item.Values;
												string fileName = values[0].ToString();
												TextValues attachment = new TextValues();
												attachment.FileName = fileName;
												this.exportRecords.Add(attachment);
											}
											itemIndex++;
										}
									}
									// currentRecord is a new object for each document. Entries is
									// set only when at least one attachment name was found;
									// otherwise it keeps the RecordData default.
									this.currentRecord = new RecordData();
									if (this.exportRecords.Count > 0)
									{
										this.currentRecord.Entries = this.exportRecords;
									}
									MailAddressCollection attendees = new MailAddressCollection();
									// Convert.ToDateTime throws on an empty or unparseable start
									// or end text. The throw goes straight to the per-document
									// catch, so that document gets no file, no row and no change
									// to count.
									Appointment appointment = new Appointment(location, Convert.ToDateTime(startText), Convert.ToDateTime(endText), (MailAddress)null, attendees);
									// The record is added only once the appointment is built, so a
									// document whose dates do not parse leaves no record in items.
									this.items.Add(this.currentRecord);
									try
									{
										appointment.Summary = summary;
									}
									catch
									{
									}
									try
									{
										appointment.Description = description;
									}
									catch
									{
									}
									try
									{
										// The appointment is written in ICS format. A failed save
										// is swallowed, and the File.Exists check below then keeps
										// that document from producing a row.
										appointment.Save(calendarPath, AppointmentSaveFormat.Ics);
									}
									catch
									{
									}
									if (File.Exists(calendarPath))
									{
										// The row is filled from the appointment loaded back from
										// disk, so it shows the values as they read back from the
										// ICS file rather than the raw document fields.
										appointment = Appointment.Load(calendarPath);
										if (appointment != null)
										{
											TextBlock calendarRow = new TextBlock();
											calendarRow.Start = appointment.StartDate.ToString();
											calendarRow.End = appointment.EndDate.ToString();
											calendarRow.Location = appointment.Location;
											calendarRow.Description = appointment.Description;
											// Number is count before the increment below, so with
											// count 0 the first appointment shows "0". The task
											// and mail branches number from 1 instead.
											calendarRow.Number = count.ToString();
											calendarRow.Subject = appointment.Summary;
											this.RenderCalendarRow(calendarRow, count);
											this.folderPaths.Add(calendarPath);
											this.pendingIndexes.Add(count);
											if (!refreshed)
											{
												this.PreviewItemOnFormThread(0, 0, 0);
												refreshed = true;
											}
										}
										// count rises whenever the file exists, even if Load
										// returned null and no row was rendered, so the next
										// document gets a fresh file name.
										count++;
									}
								}
								catch
								{
								}
								try
								{
									// The next entry is fetched outside the per-document try, so a
									// document that failed still lets the walk move on.
									viewEntry3 = viewNavigator3.GetNextDocument(viewEntry3);
								}
								catch
								{
									viewEntry3 = null;
								}
								if (viewEntry3 == null)
								{
									break;
								}
							}
						}
						if (view != null)
						{
							view.Clear();
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			else if (this.selectedViewName.ToLower().EndsWith(Module1.cx<string>(597388379u)) || this.selectedViewName.ToLower().EndsWith(Module1.cx<string>(2631068595u)) || this.selectedViewName.ToLower().EndsWith(Module1.cw<string>(3560892446u)) || this.itemKind == 3)
			{
				// This branch handles contact views, chosen by any of three view-name endings or
				// by itemKind 3.
				try
				{
					string tempFolder = Path.GetTempPath() + Module1.cv<string>(3493294511u);
					try
					{
						if (!Directory.Exists(tempFolder))
						{
							Directory.CreateDirectory(tempFolder);
						}
						else
						{
							Directory.Delete(tempFolder, true);
							Directory.CreateDirectory(tempFolder);
						}
					}
					catch
					{
					}
					// The contact subfolder gets the same delete-and-recreate step as the base
					// folder above it.
					string tempSubfolder = tempFolder + Module1.cx<string>(3989318999u);
					try
					{
						if (!Directory.Exists(tempSubfolder))
						{
							Directory.CreateDirectory(tempSubfolder);
						}
						else
						{
							Directory.Delete(tempSubfolder, true);
							Directory.CreateDirectory(tempSubfolder);
						}
					}
					catch
					{
					}
					try
					{
						// items is replaced with a new list only here, so contact records start
						// from an empty list. The calendar branch appends to whatever list already
						// exists.
						if (this.items.Count > 0)
						{
							this.items = new List<RecordData>();
						}
						NotesView view = this.Database.GetView(this.selectedViewName.Trim());
						NotesViewNavigator viewNavigator = view.CreateViewNav(0);
						NotesViewEntry viewEntry = viewNavigator.GetFirstDocument();
						if (viewEntry != null && viewEntry.Document.Size != 0)
						{
							// This loop ends on a null entry, which a failed GetNextDocument
							// also leaves, or on stopRequested.
							while (viewEntry != null)
							{
								int recordNumber = 1;
								// stopRequested is checked at the top of each pass, before any
								// work is done on the current document.
								if (this.stopRequested)
								{
									break;
								}
								try
								{
									// The vCard path uses count before the increment that follows
									// a successful save. With count 0, the first file name holds 0
									// and its row shows "1".
									string path = tempFolder + Module1.cu<string>(1578258785u) + count.ToString() + Module1.cx<string>(2535742113u);
									NotesDocument document = viewEntry.Document;
									// Each field is copied only when its item exists and has text;
									// otherwise the contact keeps its default value for that
									// property.
									MapiContact contact = new MapiContact();
									try
									{
										NotesItem firstItem12 = document.GetFirstItem(Module1.cx<string>(3101063883u));
										if (firstItem12 != null && ((IItem2)firstItem12).Text != null)
										{
											contact.NameInfo.GivenName = ((IItem2)firstItem12).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem13 = document.GetFirstItem(Module1.cy<string>(354157692u));
										if (firstItem13 != null && ((IItem2)firstItem13).Text != null)
										{
											contact.NameInfo.Initials = ((IItem2)firstItem13).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem14 = document.GetFirstItem(Module1.cw<string>(3236969678u));
										if (firstItem14 != null && ((IItem2)firstItem14).Text != null)
										{
											contact.NameInfo.Surname = ((IItem2)firstItem14).Text;
										}
									}
									catch
									{
									}
									try
									{
										// When the display-name item is missing or its text is
										// null, a name is composed from given name, initials and
										// surname. Initials and surname are each preceded by their
										// own separator only if the name built so far is not
										// empty. Example: given name "Ann", no initials and
										// surname "Lee" give "Ann", then the separator, then
										// "Lee".
										NotesItem firstItem15 = document.GetFirstItem(Module1.cy<string>(3266816754u));
										if (firstItem15 != null && ((IItem2)firstItem15).Text != null)
										{
											contact.NameInfo.DisplayName = ((IItem2)firstItem15).Text;
										}
										else
										{
											if (contact.NameInfo.GivenName.Length > 0)
											{
												contact.NameInfo.DisplayName = contact.NameInfo.GivenName;
											}
											if (contact.NameInfo.Initials.Length > 0)
											{
												if (contact.NameInfo.DisplayName.Length > 0)
												{
													contact.NameInfo.DisplayName = contact.NameInfo.DisplayName + Module1.cu<string>(1021184068u);
												}
												contact.NameInfo.DisplayName = contact.NameInfo.DisplayName + contact.NameInfo.Initials;
											}
											if (contact.NameInfo.Surname.Length > 0)
											{
												if (contact.NameInfo.DisplayName.Length > 0)
												{
													contact.NameInfo.DisplayName = contact.NameInfo.DisplayName + Module1.cx<string>(1573956026u);
												}
												contact.NameInfo.DisplayName = contact.NameInfo.DisplayName + contact.NameInfo.Surname;
											}
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem16 = document.GetFirstItem(Module1.cv<string>(4006384264u));
										if (firstItem16 != null && ((IItem2)firstItem16).Text != null)
										{
											contact.Telephones.MobileTelephoneNumber = ((IItem2)firstItem16).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem17 = document.GetFirstItem(Module1.cw<string>(3506194448u));
										if (firstItem17 != null && ((IItem2)firstItem17).Text != null)
										{
											contact.PhysicalAddresses.WorkAddress.City = ((IItem2)firstItem17).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem18 = document.GetFirstItem(Module1.cu<string>(2329290030u));
										if (firstItem18 != null && ((IItem2)firstItem18).Text != null)
										{
											// The e-mail text is turned into an address by an
											// explicit cast from string. If that throws, only this
											// one address is dropped.
											contact.ElectronicAddresses.DefaultEmailAddress = (MapiContactElectronicAddress)((IItem2)firstItem18).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem19 = document.GetFirstItem(Module1.cy<string>(3908694015u));
										if (firstItem19 != null && ((IItem2)firstItem19).Text != null)
										{
											contact.ElectronicAddresses.Email2 = (MapiContactElectronicAddress)((IItem2)firstItem19).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem20 = document.GetFirstItem(Module1.cw<string>(2652227603u));
										if (firstItem20 != null && ((IItem2)firstItem20).Text != null)
										{
											contact.ElectronicAddresses.Email1 = (MapiContactElectronicAddress)((IItem2)firstItem20).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem21 = document.GetFirstItem(Module1.cv<string>(3256400716u));
										if (firstItem21 != null && ((IItem2)firstItem21).Text != null)
										{
											contact.ElectronicAddresses.Email3 = (MapiContactElectronicAddress)((IItem2)firstItem21).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem22 = document.GetFirstItem(Module1.cx<string>(3211171925u));
										if (firstItem22 != null && ((IItem2)firstItem22).Text != null)
										{
											contact.ProfessionalInfo.Title = ((IItem2)firstItem22).Text;
										}
									}
									catch
									{
									}
									try
									{
										// Title is set from two different items in turn, so when
										// both have text the second one wins.
										NotesItem firstItem23 = document.GetFirstItem(Module1.cv<string>(2485532152u));
										if (firstItem23 != null && ((IItem2)firstItem23).Text != null)
										{
											contact.ProfessionalInfo.Title = ((IItem2)firstItem23).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem24 = document.GetFirstItem(Module1.cu<string>(1009571903u));
										if (firstItem24 != null && ((IItem2)firstItem24).Text != null)
										{
											contact.ProfessionalInfo.CompanyName = ((IItem2)firstItem24).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem25 = document.GetFirstItem(Module1.cx<string>(1515206615u));
										if (firstItem25 != null && ((IItem2)firstItem25).Text != null)
										{
											contact.PhysicalAddresses.WorkAddress.Country = ((IItem2)firstItem25).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem26 = document.GetFirstItem(Module1.cy<string>(2338025216u));
										if (firstItem26 != null && ((IItem2)firstItem26).Text != null)
										{
											// From this point on the copied texts are trimmed,
											// while the fields read above keep any surrounding
											// spaces.
											contact.PhysicalAddresses.WorkAddress.PostalCode = ((IItem2)firstItem26).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem27 = document.GetFirstItem(Module1.cy<string>(2677202644u));
										if (firstItem27 != null && ((IItem2)firstItem27).Text != null)
										{
											contact.PhysicalAddresses.WorkAddress.StateOrProvince = ((IItem2)firstItem27).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem28 = document.GetFirstItem(Module1.cv<string>(1792003356u));
										if (firstItem28 != null && ((IItem2)firstItem28).Text != null)
										{
											contact.PhysicalAddresses.WorkAddress.Street = ((IItem2)firstItem28).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem29 = document.GetFirstItem(Module1.cy<string>(4138438658u));
										if (firstItem29 != null && ((IItem2)firstItem29).Text != null)
										{
											contact.PhysicalAddresses.WorkAddress.Address = ((IItem2)firstItem29).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem30 = document.GetFirstItem(Module1.cu<string>(1249977091u));
										if (firstItem30 != null && ((IItem2)firstItem30).Text != null)
										{
											contact.ElectronicAddresses.BusinessFax.FaxNumber = ((IItem2)firstItem30).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem31 = document.GetFirstItem(Module1.cx<string>(494671117u));
										if (firstItem31 != null && ((IItem2)firstItem31).Text != null)
										{
											contact.Telephones.BusinessTelephoneNumber = ((IItem2)firstItem31).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem32 = document.GetFirstItem(Module1.cv<string>(824746471u));
										if (firstItem32 != null && ((IItem2)firstItem32).Text != null)
										{
											contact.ProfessionalInfo.DepartmentName = ((IItem2)firstItem32).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem33 = document.GetFirstItem(Module1.cy<string>(3835738825u));
										if (firstItem33 != null && ((IItem2)firstItem33).Text != null)
										{
											contact.PhysicalAddresses.HomeAddress.City = ((IItem2)firstItem33).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem34 = document.GetFirstItem(Module1.cv<string>(3825945221u));
										if (firstItem34 != null && ((IItem2)firstItem34).Text != null)
										{
											contact.PhysicalAddresses.HomeAddress.Country = ((IItem2)firstItem34).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem35 = document.GetFirstItem(Module1.cv<string>(778101948u));
										if (firstItem35 != null && ((IItem2)firstItem35).Text != null)
										{
											contact.PhysicalAddresses.HomeAddress.PostalCode = ((IItem2)firstItem35).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem36 = document.GetFirstItem(Module1.cu<string>(2015130908u));
										if (firstItem36 != null && ((IItem2)firstItem36).Text != null)
										{
											contact.PhysicalAddresses.HomeAddress.StateOrProvince = ((IItem2)firstItem36).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem37 = document.GetFirstItem(Module1.cx<string>(3431388009u));
										if (firstItem37 != null && ((IItem2)firstItem37).Text != null)
										{
											contact.PhysicalAddresses.HomeAddress.Street = ((IItem2)firstItem37).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem38 = document.GetFirstItem(Module1.cy<string>(182648790u));
										if (firstItem38 != null && ((IItem2)firstItem38).Text != null)
										{
											contact.ElectronicAddresses.HomeFax.FaxNumber = ((IItem2)firstItem38).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem39 = document.GetFirstItem(Module1.cu<string>(4202001930u));
										if (firstItem39 != null && ((IItem2)firstItem39).Text != null)
										{
											contact.Telephones.HomeTelephoneNumber = ((IItem2)firstItem39).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem40 = document.GetFirstItem(Module1.cu<string>(3961596742u));
										if (firstItem40 != null && ((IItem2)firstItem40).Text != null)
										{
											contact.PersonalInfo.PersonalHomePage = ((IItem2)firstItem40).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem41 = document.GetFirstItem(Module1.cv<string>(888604830u));
										if (firstItem41 != null && ((IItem2)firstItem41).Text != null)
										{
											contact.NameInfo.Nickname = ((IItem2)firstItem41).Text.Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem42 = document.GetFirstItem(Module1.cv<string>(3303045239u));
										if (firstItem42 != null && ((IItem2)firstItem42).Text != null)
										{
											// The notes text is also copied into the contact body.
											contact.PersonalInfo.Notes = ((IItem2)firstItem42).Text.Trim();
											contact.Body = contact.PersonalInfo.Notes;
										}
									}
									catch
									{
									}
									// Each attachment is extracted to the temp root under its own
									// file name, read into memory, added to the contact and then
									// deleted. A failure on any one attachment throws to the
									// per-document catch and drops the whole contact.
									if (document.HasEmbedded)
									{
										object[] documentItems = (object[])document.Items;
										int i = 0;
										while (i < documentItems.Length)
										{
											NotesItem item = (NotesItem)documentItems[i];
											// Every value of the matching item is treated as an
											// attachment name and passed to GetAttachment, so an
											// item listing three files adds three attachments.
											if (item.Name.Equals(Module1.cy<string>(568116779u)))
											{
												object[] values = (object[])item.Values;
												int valueIndex = 0;
												while (valueIndex < values.Length)
												{
													NotesEmbeddedObject attachment = document.GetAttachment(values[valueIndex].ToString());
													string attachmentPath = Path.GetTempPath() + Path.GetFileName(attachment.Name);
													attachment.ExtractFile(attachmentPath);
													contact.Attachments.Add(attachment.Name, File.ReadAllBytes(attachmentPath));
													File.Delete(attachmentPath);
													valueIndex++;
												}
											}
											i++;
										}
									}
									this.currentRecord = new RecordData();
									this.currentRecord.Number = recordNumber;
									// The attachment list is emptied once per contact, so it only ever
									// shows entries from the current document.
									this.attachmentListBox.Items.Clear();
									// AttachmentName is overwritten on each pass, so only the last
									// attachment's name remains.
									foreach (MapiAttachment mapiAttachment in contact.Attachments)
									{
										try
										{
											this.currentRecord.AttachmentName = mapiAttachment.LongFileName;
										}
										catch (Exception)
										{
										}
									}
									// The contact's fields are copied into currentRecord after
									// parsing. Fields never set above, such as Assistant,
									// ManagerName and the other-address parts, keep whatever
									// defaults the contact has.
									this.currentRecord.DisplayName = contact.NameInfo.DisplayName;
									this.currentRecord.GivenName = contact.NameInfo.GivenName;
									this.currentRecord.Initials = contact.NameInfo.Initials;
									this.currentRecord.Title = contact.ProfessionalInfo.Title;
									this.currentRecord.Surname = contact.NameInfo.Surname;
									this.currentRecord.Nickname = contact.NameInfo.Nickname;
									this.currentRecord.CompanyName = contact.ProfessionalInfo.CompanyName;
									this.currentRecord.DepartmentName = contact.ProfessionalInfo.DepartmentName;
									this.currentRecord.Assistant = contact.ProfessionalInfo.Assistant;
									this.currentRecord.ManagerName = contact.ProfessionalInfo.ManagerName;
									this.currentRecord.OtherStreet = contact.PhysicalAddresses.OtherAddress.Street;
									this.currentRecord.OtherCountry = contact.PhysicalAddresses.OtherAddress.Country;
									this.currentRecord.OtherCity = contact.PhysicalAddresses.OtherAddress.City;
									this.currentRecord.OtherStateOrProvince = contact.PhysicalAddresses.OtherAddress.StateOrProvince;
									this.currentRecord.OtherPostalCode = contact.PhysicalAddresses.OtherAddress.PostalCode;
									this.currentRecord.HomeStreet = contact.PhysicalAddresses.HomeAddress.Street;
									this.currentRecord.HomeCity = contact.PhysicalAddresses.HomeAddress.City;
									this.currentRecord.HomeCountry = contact.PhysicalAddresses.HomeAddress.Country;
									this.currentRecord.HomePostalCode = contact.PhysicalAddresses.HomeAddress.PostalCode;
									this.currentRecord.HomeAddress = contact.PhysicalAddresses.HomeAddress.Address;
									this.currentRecord.WorkCountry = contact.PhysicalAddresses.WorkAddress.Country;
									this.currentRecord.WorkPostalCode = contact.PhysicalAddresses.WorkAddress.PostalCode;
									this.currentRecord.WorkStateOrProvince = contact.PhysicalAddresses.WorkAddress.StateOrProvince;
									this.currentRecord.WorkStreet = contact.PhysicalAddresses.WorkAddress.Street;
									this.currentRecord.WorkCity = contact.PhysicalAddresses.WorkAddress.City;
									this.currentRecord.MobilePhone = contact.Telephones.MobileTelephoneNumber;
									// HomeTelephone and HomePhone both receive the home number. The
									// on-screen row shows it through HomePhone and leaves its
									// HomeTelephone copy out.
									this.currentRecord.HomeTelephone = contact.Telephones.HomeTelephoneNumber;
									this.currentRecord.HomePhone = contact.Telephones.HomeTelephoneNumber;
									this.currentRecord.Home2Phone = contact.Telephones.Home2TelephoneNumber;
									this.currentRecord.BusinessPhone = contact.Telephones.BusinessTelephoneNumber;
									this.currentRecord.HomeFax = contact.ElectronicAddresses.HomeFax.FaxNumber;
									this.currentRecord.BusinessFax = contact.ElectronicAddresses.BusinessFax.FaxNumber;
									this.currentRecord.Email1 = Convert.ToString(contact.ElectronicAddresses.Email1.EmailAddress);
									this.currentRecord.Email2 = Convert.ToString(contact.ElectronicAddresses.Email2.EmailAddress);
									this.currentRecord.Email3 = Convert.ToString(contact.ElectronicAddresses.Email3.EmailAddress);
									this.currentRecord.PersonalHomePage = contact.PersonalInfo.PersonalHomePage;
									this.currentRecord.SpouseName = contact.PersonalInfo.SpouseName;
									this.currentRecord.Location = contact.PersonalInfo.Location;
									// Two more values are read straight from the document with
									// ExtractText instead of through the contact, and go into
									// Slot05 and Slot08. A failed read leaves an empty string.
									string text35 = "";
									try
									{
										text35 = this.ExtractText(document.GetItemValue(Module1.cy<string>(281202502u)));
									}
									catch
									{
									}
									this.currentRecord.Slot05 = text35;
									string text36 = "";
									try
									{
										text36 = this.ExtractText(document.GetItemValue(Module1.cw<string>(2992961297u)));
									}
									catch
									{
									}
									this.currentRecord.Slot08 = text36;
									this.currentRecord.Pager = contact.Telephones.PagerTelephoneNumber;
									this.currentRecord.Notes = contact.PersonalInfo.Notes;
									// The record is added to items before the vCard is saved, so a
									// contact whose save fails still has a record but no row.
									this.items.Add(this.currentRecord);
									try
									{
										try
										{
											// A failed save is swallowed; only a file on disk lets
											// the row be rendered and count rise.
											contact.Save(path, ContactSaveFormat.VCard);
										}
										catch
										{
										}
										if (File.Exists(path))
										{
											MapiContact.FromVCard(path, Encoding.UTF8);
											// count rises before Number is set, so contact rows
											// number from 1.
											count++;
											RecordFields record = new RecordFields();
											record.Number = count.ToString();
											record.Name = this.currentRecord.DisplayName;
											record.Company = this.currentRecord.CompanyName;
											record.Value05 = this.currentRecord.Slot41;
											record.JobTitle = this.currentRecord.Title;
											record.HomePhone = this.currentRecord.HomePhone;
											record.HomeStreet = this.currentRecord.HomeStreet;
											record.Email2 = this.currentRecord.Email2;
											record.Email3 = this.currentRecord.Email3;
											record.WebPage = this.currentRecord.PersonalHomePage;
											record.BusinessStreet = this.currentRecord.WorkStreet;
											record.Email = this.currentRecord.Email1;
											record.BusinessPhone = this.currentRecord.BusinessPhone;
											record.HomeTelephone = this.currentRecord.HomeTelephone;
											record.BusinessFax = this.currentRecord.BusinessFax;
											record.Nickname = this.currentRecord.Nickname;
											// Rendering the row and the two list appends happen
											// together, which keeps folderPaths and pendingIndexes
											// in step for contact rows too.
											this.RenderContactRow(record, count);
											this.folderPaths.Add(path);
											this.pendingIndexes.Add(count);
											if (!refreshed)
											{
												this.PreviewItemOnFormThread(0, 0, 0);
												refreshed = true;
											}
										}
									}
									catch
									{
									}
								}
								catch
								{
								}
								try
								{
									// A failure on the current document is caught above, so this
									// fetch still runs and the walk moves on to the next entry.
									viewEntry = viewNavigator.GetNextDocument(viewEntry);
								}
								catch
								{
									viewEntry = null;
								}
							}
						}
						if (view != null)
						{
							view.Clear();
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			else
			{
				// The final branch treats every view not matched above as mail.
				try
				{
					// The mail base folder uses the same key as the task branch, so a mail run
					// also wipes that folder.
					string text12 = Path.GetTempPath() + Module1.cw<string>(3943695114u);
					try
					{
						if (!Directory.Exists(text12))
						{
							Directory.CreateDirectory(text12);
						}
						else
						{
							Directory.Delete(text12, true);
							Directory.CreateDirectory(text12);
						}
					}
					catch
					{
					}
					// The attachment files for the mail items are written into this subfolder.
					string text13 = text12 + Module1.cy<string>(767356417u);
					try
					{
						if (!Directory.Exists(text13))
						{
							Directory.CreateDirectory(text13);
						}
						else
						{
							Directory.Delete(text13, true);
							Directory.CreateDirectory(text13);
						}
					}
					catch
					{
					}
					try
					{
						NotesView view = this.Database.GetView(this.selectedViewName.Trim());
						NotesViewNavigator notesViewNavigator2 = view.CreateViewNav(0);
						NotesViewEntry notesViewEntry2 = notesViewNavigator2.GetFirstDocument();
						if (notesViewEntry2 != null && notesViewEntry2.Document.Size != 0)
						{
							while (!this.stopRequested)
							{
								try
								{
									// mailPath uses count before the increment that follows a
									// successful save, so the first message file holds 0 and its
									// row shows "1".
									string mailPath = text12 + Module1.cu<string>(1578258785u) + count.ToString() + Module1.cw<string>(2803692573u);
									NotesDocument document = notesViewEntry2.Document;
									string subject = string.Empty;
									string to = string.Empty;
									string from = string.Empty;
									string cc = string.Empty;
									string bcc = string.Empty;
									string sender = string.Empty;
									string body = string.Empty;
									string dateText = string.Empty;
									try
									{
										// As with the task subject, a missing item throws on the
										// Text access and leaves subject empty.
										NotesItem firstItem5 = document.GetFirstItem(Module1.cx<string>(1419880133u));
										if (((IItem2)firstItem5).Text != null)
										{
											subject = ((IItem2)firstItem5).Text.ToString().Trim();
										}
									}
									catch
									{
									}
									// To, CC and BCC are built by the same steps. Each value of a
									// first list item is checked for a prefix. Prefixed values
									// have one piece removed and another swapped, with a further
									// swap when no '@' is present. Every value is then appended
									// after a separator.
									try
									{
										string address = "";
										object[] values = null;
										if (document.GetItemValue(Module1.cx<string>(1698845628u)) != null)
										{
											values = (object[])document.GetItemValue(Module1.cx<string>(1698845628u));
											for (int i = 0; i < values.Length; i++)
											{
												// Each value is cast straight to string. A value
												// that is not a string throws, and the catch leaves
												// to holding whatever had been appended before it.
												string value = (string)values[i];
												if (value.StartsWith(Module1.cw<string>(2938304958u)))
												{
													address = value.Replace(Module1.cx<string>(3563668391u), "").Replace(Module1.cy<string>(881695685u), Module1.cv<string>(78434103u));
													// The extra swap applies only to values without an
													// '@', so an address that already has one keeps that
													// piece.
													if (address.IndexOf('@') < 0)
													{
														address = address.Replace(Module1.cv<string>(78434103u), Module1.cw<string>(599419976u));
													}
													to = to + Module1.cx<string>(1867703081u) + address;
												}
												else
												{
													to = to + Module1.cv<string>(4199101405u) + value;
												}
											}
											// Trailing '.' and ',' characters are trimmed from the
											// joined text, so "a,b," becomes "a,b".
											to = to.TrimEnd(new char[]
											{
												'.',
												','
											});
										}
										// The joined text is split on commas so its piece count
										// can be compared with the number of source values.
										string[] parts = to.Split(new char[]
										{
											','
										});
										// The second item is used when the first gave nothing, or
										// when there were more source values than pieces plus one.
										// Example: 5 values joined into "a,b" give 2 pieces; 5 >
										// 3, so the list is rebuilt from the second item.
										if (to == "" || values.Length > parts.Length + 1)
										{
											to = "";
											values = (object[])document.GetItemValue(Module1.cy<string>(1095654772u));
											for (int j = 0; j < values.Length; j++)
											{
												string value = (string)values[j];
												if (value.StartsWith(Module1.cy<string>(2770849873u)))
												{
													address = value.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cw<string>(2555502290u), Module1.cx<string>(1067383667u));
													if (address.IndexOf('@') < 0)
													{
														address = address.Replace(Module1.cu<string>(1938866567u), Module1.cw<string>(599419976u));
													}
													to = to + Module1.cx<string>(1867703081u) + address;
												}
												else
												{
													to = to + Module1.cw<string>(1903474852u) + value;
												}
											}
											to = to.TrimEnd(new char[]
											{
												'.',
												','
											});
											// After the rebuild, one piece is removed and another
											// swapped across the whole text. When the text holds
											// an '@' and lacks a given prefix, leading characters
											// from two Module1 sets are trimmed and one more swap
											// is applied.
											to = to.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cv<string>(3598861655u), Module1.cu<string>(1938866567u));
											if (to.IndexOf('@') >= 0 && !to.StartsWith(Module1.cx<string>(3563668391u)))
											{
												to = to.TrimStart(Module1.cy<char[]>(4207204u));
												to = to.TrimStart(Module1.cv<char[]>(813386168u));
												to = to.Replace(Module1.cw<string>(1932914802u), Module1.cy<string>(2342931699u));
											}
										}
										if (to == "")
										{
											// As a last fallback, to takes the plain text of a
											// third item. If that item is missing, the Text access
											// throws and to keeps what it had.
											to = ((IItem2)document.GetFirstItem(Module1.cw<string>(1768862467u))).Text;
										}
									}
									catch
									{
									}
									// CC follows the To steps, with its own item names and
									// separators.
									try
									{
										string address = "";
										object[] values = null;
										if (document.GetItemValue(Module1.cw<string>(1251447414u)) != null)
										{
											values = (object[])document.GetItemValue(Module1.cw<string>(1251447414u));
											for (int i = 0; i < values.Length; i++)
											{
												string value = (string)values[i];
												if (value.StartsWith(Module1.cu<string>(1152998827u)))
												{
													address = value.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cx<string>(2433024851u), Module1.cw<string>(1932914802u));
													if (address.IndexOf('@') < 0)
													{
														address = address.Replace(Module1.cy<string>(2624939493u), Module1.cu<string>(551985857u));
													}
													cc = cc + Module1.cu<string>(792391045u) + address;
												}
												else
												{
													cc = cc + Module1.cy<string>(4232085887u) + value;
												}
											}
											cc = cc.TrimEnd(new char[]
											{
												'.',
												','
											});
										}
										// The rebuild test is the same as for To: no text, or more
										// source values than comma pieces plus one.
										if (cc == "" || values.Length > cc.Split(new char[]
										{
											','
										}).Length + 1)
										{
											cc = "";
											values = (object[])document.GetItemValue(Module1.cx<string>(2036560534u));
											for (int j = 0; j < values.Length; j++)
											{
												string value = (string)values[j];
												if (value.StartsWith(Module1.cy<string>(2770849873u)))
												{
													address = value.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cw<string>(2555502290u), Module1.cv<string>(78434103u));
													if (address.IndexOf('@') < 0)
													{
														address = address.Replace(Module1.cx<string>(1067383667u), Module1.cy<string>(2342931699u));
													}
													cc = cc + Module1.cu<string>(792391045u) + address;
												}
												else
												{
													cc = cc + Module1.cw<string>(1903474852u) + value;
												}
											}
											cc = cc.TrimEnd(new char[]
											{
												'.',
												','
											});
											// The CC rebuild trims leading characters from a
											// Module1 set before the piece replace. The To rebuild
											// trims only inside its '@' check.
											cc = cc.TrimStart(Module1.cu<char[]>(3191892046u));
											cc = cc.Replace(Module1.cw<string>(2938304958u), "").Replace(Module1.cu<string>(912593639u), Module1.cv<string>(78434103u));
											if (cc.IndexOf('@') >= 0 && !cc.StartsWith(Module1.cx<string>(3563668391u)))
											{
												cc = cc.Replace(Module1.cu<string>(1938866567u), Module1.cw<string>(599419976u));
												cc = cc.TrimStart(Module1.cw<char[]>(3153898035u));
											}
										}
										if (cc == "")
										{
											cc = ((IItem2)document.GetFirstItem(Module1.cv<string>(2398382155u))).Text;
										}
									}
									catch
									{
									}
									// BCC is built by the same steps as To and CC.
									try
									{
										string address = "";
										object[] values = null;
										if (document.GetItemValue(Module1.cw<string>(3258004165u)) != null)
										{
											values = (object[])document.GetItemValue(Module1.cw<string>(3258004165u));
											for (int i = 0; i < values.Length; i++)
											{
												string value = (string)values[i];
												if (value.StartsWith(Module1.cy<string>(2770849873u)))
												{
													address = value.Replace(Module1.cx<string>(3563668391u), "").Replace(Module1.cu<string>(912593639u), Module1.cv<string>(78434103u));
													if (address.IndexOf('@') < 0)
													{
														address = address.Replace(Module1.cx<string>(1067383667u), Module1.cw<string>(599419976u));
													}
													bcc = bcc + Module1.cu<string>(792391045u) + address;
												}
												else
												{
													bcc = bcc + Module1.cy<string>(4232085887u) + value;
												}
											}
											bcc = bcc.TrimEnd(new char[]
											{
												'.',
												','
											});
										}
										if (bcc == "" || values.Length > bcc.Split(new char[]
										{
											','
										}).Length + 1)
										{
											bcc = "";
											values = (object[])document.GetItemValue(Module1.cw<string>(2875201497u));
											for (int j = 0; j < values.Length; j++)
											{
												string value = (string)values[j];
												if (value.StartsWith(Module1.cv<string>(4292390451u)))
												{
													address = value.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cy<string>(881695685u), Module1.cw<string>(1932914802u));
													if (address.IndexOf('@') < 0)
													{
														address = address.Replace(Module1.cu<string>(1938866567u), Module1.cv<string>(2998621905u));
													}
													bcc = bcc + Module1.cx<string>(1867703081u) + address;
												}
												else
												{
													bcc = bcc + Module1.cv<string>(4199101405u) + value;
												}
											}
											bcc = bcc.TrimEnd(new char[]
											{
												'.',
												','
											});
											bcc = bcc.TrimStart(Module1.cy<char[]>(4207204u));
											bcc = bcc.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cw<string>(2555502290u), Module1.cv<string>(78434103u));
											if (bcc.IndexOf('@') >= 0 && !bcc.StartsWith(Module1.cv<string>(4292390451u)))
											{
												bcc = bcc.Replace(Module1.cv<string>(78434103u), Module1.cy<string>(2342931699u));
												bcc = bcc.TrimStart(Module1.cv<char[]>(813386168u));
											}
										}
										if (bcc == "")
										{
											bcc = ((IItem2)document.GetFirstItem(Module1.cv<string>(924174566u))).Text;
										}
									}
									catch
									{
									}
									try
									{
										// From starts with one item. If its text begins with a
										// Module1 prefix at index 0, a second item is tried. If
										// that text also begins with a prefix, a third item is
										// tried.
										NotesItem firstItem6 = document.GetFirstItem(Module1.cu<string>(1185324915u));
										if (((IItem2)firstItem6).Text != null)
										{
											from = ((IItem2)firstItem6).Text.ToString().Trim();
										}
										if (from.IndexOf(Module1.cw<string>(2938304958u), 0) == 0)
										{
											try
											{
												NotesItem firstItem7 = document.GetFirstItem(Module1.cu<string>(2747958637u));
												if (((IItem2)firstItem7).Text != null)
												{
													from = ((IItem2)firstItem7).Text.ToString().Trim();
												}
											}
											catch
											{
											}
											if (from.IndexOf(Module1.cv<string>(4292390451u), 0) == 0)
											{
												try
												{
													NotesItem firstItem8 = document.GetFirstItem(Module1.cx<string>(112988360u));
													if (((IItem2)firstItem8).Text != null)
													{
														from = ((IItem2)firstItem8).Text.ToString().Trim();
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
										// The sender text is kept as it is, without trimming.
										NotesItem firstItem9 = document.GetFirstItem(Module1.cu<string>(299968504u));
										if (firstItem9 != null && ((IItem2)firstItem9).Text != null)
										{
											sender = ((IItem2)firstItem9).Text;
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem10 = document.GetFirstItem(Module1.cy<string>(1789795184u));
										if (((IItem2)firstItem10).Text != null)
										{
											body = ((IItem2)firstItem10).Text.ToString().Trim();
										}
									}
									catch
									{
									}
									try
									{
										NotesItem firstItem11 = document.GetFirstItem(Module1.cx<string>(281845813u));
										if (firstItem11 != null && ((IItem2)firstItem11).Text != null)
										{
											dateText = ((IItem2)firstItem11).Text;
										}
									}
									catch
									{
									}
									// The document's items are read once here, for the attachment
									// scan below.
									object[] documentItems = (object[])document.Items;
									// Each header is assigned in its own try, so a value the
									// library rejects blanks only that header.
									MailMessage mailMessage = new MailMessage();
									try
									{
										mailMessage.From = from;
									}
									catch
									{
									}
									try
									{
										mailMessage.To = to;
									}
									catch
									{
									}
									try
									{
										mailMessage.CC = cc;
									}
									catch
									{
									}
									try
									{
										mailMessage.Bcc = bcc;
									}
									catch
									{
									}
									try
									{
										mailMessage.Sender = sender;
									}
									catch
									{
									}
									try
									{
										mailMessage.Subject = subject;
									}
									catch
									{
									}
									try
									{
										mailMessage.Body = body;
									}
									catch
									{
									}
									try
									{
										// A date that fails to parse leaves the message's default
										// date.
										mailMessage.Date = Convert.ToDateTime(dateText);
									}
									catch
									{
									}
									int itemIndex = 0;
									while (itemIndex < documentItems.Length)
									{
										NotesItem notesItem = (NotesItem)documentItems[itemIndex];
										try
										{
											// Here attachment items are found by item type,
											// whereas the calendar and contact branches match them
											// by item name.
											if (((IItem2)notesItem).type == IT_TYPE.ATTACHMENT)
											{
												// The name is the file-name part of the item's first
												// value. A file with that name is opened under
												// text13, written with one fixed string from
												// Module1, and attached if it exists.
												// FileMode.OpenOrCreate keeps an existing file and
												// writes from its start.
												string attachmentName = Path.GetFileName(((object[])((IItem2)notesItem).Values)[0].ToString());
												string attachmentPath = text13 + Module1.cy<string>(292081575u) + attachmentName;
												StreamWriter streamWriter = new StreamWriter(new FileStream(attachmentPath, FileMode.OpenOrCreate, FileAccess.Write));
												streamWriter.Write(Module1.cu<string>(2970160309u));
												streamWriter.Close();
												if (File.Exists(attachmentPath))
												{
													mailMessage.Attachments.Add(new Aspose.Email.Mail.Attachment(attachmentPath));
												}
											}
										}
										catch
										{
										}
										itemIndex++;
									}
									try
									{
										// Save failures are swallowed; whether a row appears
										// depends on the file existing.
										mailMessage.Save(mailPath);
									}
									catch
									{
									}
									if (File.Exists(mailPath))
									{
										// The message is loaded back from disk and converted to a
										// MAPI message with Unicode options. The row shows the
										// subject, sender address and display-to text as they come
										// out of that conversion.
										MailMessage savedMessage = MailMessage.Load(mailPath);
										string icon = Module1.cx<string>(1543639248u);
										MapiMessage mapiMessage = MapiMessage.FromMailMessage(savedMessage, MapiConversionOptions.UnicodeFormat);
										// count rises before Number is set, so mail rows number
										// from 1.
										count++;
										string rowSubject = mapiMessage.Subject;
										string rowSender = mapiMessage.SenderEmailAddress;
										string rowDisplayTo = mapiMessage.DisplayTo;
										SettingValues mailRow = new SettingValues();
										mailRow.Icon = icon;
										mailRow.Number = count.ToString();
										mailRow.Subject = rowSubject;
										mailRow.Sender = rowSender;
										mailRow.DisplayTo = rowDisplayTo;
										this.RenderMailRow(mailRow, count);
										this.folderPaths.Add(mailPath);
										this.pendingIndexes.Add(count);
										if (!refreshed)
										{
											this.PreviewItemOnFormThread(0, 0, 0);
											refreshed = true;
										}
									}
								}
								catch
								{
								}
								try
								{
									notesViewEntry2 = notesViewNavigator2.GetNextDocument(notesViewEntry2);
								}
								catch
								{
									notesViewEntry2 = null;
								}
								// A null next entry ends the walk, as does a throw in
								// GetNextDocument, which sets it to null.
								if (notesViewEntry2 == null)
								{
									break;
								}
							}
						}
						if (view != null)
						{
							view.Clear();
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			// Database is set to null only on the normal path. The next run needs it assigned
			// again; otherwise opening the view fails inside a branch's catch and no rows appear.
			if (this.Database != null)
			{
				this.Database = null;
			}
			// ClearStatus and the closing RenderTaskRow call end the normal path.
			this.ClearStatus();
			this.RenderTaskRow(null, -1);
		}
		catch
		{
			// When an exception escapes the branches, this catch repeats the same two closing
			// calls but leaves Database as it was.
			this.ClearStatus();
			this.RenderTaskRow(null, -1);
		}
	}
}
