/*
 * Exports the calendar and task documents of a Domino database to files on disk. For each folder
 * path that begins with the database path, it opens the folder's view and classifies the folder as
 * calendar or task from its lowercased name and the form of its first document. It then mirrors
 * the folder nesting as directories under the output path and walks every document in the view.
 * Calendar documents are converted to MAPI calendars and saved as ICS; task documents have their
 * subject, start, due and body items read into a MAPI task that may be saved as MSG. FolderPaths,
 * PendingFolderIds, folderKind and StopRequested are form state shared with the loop, and most
 * steps swallow their own exceptions so one bad folder or document does not end the run.
 */
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Domino;
using System;
using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
	/// <summary>
	/// The incoming folderName is overwritten before it is read, and outputPath is reassigned for
	/// each folder, so only databasePath and the starting outputPath shape the result.
	/// </summary>
	public void ExportTasksAndCalendar(FolderInfo folder, string outputPath, string databasePath, string folderName)
	{
		try
		{
			string displayPath = "";
			UpdateProgressValue(0);
			// Each folder's directory chain is built again from this base, not from the previous
			// folder's directory.
			string baseOutputPath = outputPath;
			try
			{
				NotesSession session = CreateNotesSession();
				InitializeSession(session, "");
				NotesDatabase database = GetNotesDatabase(session, "", databasePath, false);
				DatabaseTitle = GetDatabaseFileName(database);
				GetDatabaseViews(database);
				int folderIndex = 0;
				// The loop walks FolderPaths and PendingFolderIds by the same index, so both lists
				// must stay aligned; StopRequested stops the walk between folders as well as
				// between entries.
				while (folderIndex < FolderPaths.Count && !StopRequested)
				{
					// Only folder paths that start with databasePath, at index 0, are exported;
					// others just advance the index.
					if (IndexOfText(FolderPaths[folderIndex], databasePath, 0) == 0)
					{
						bool isCalendarFolder = false;
						try
						{
							int itemCount = 0;
							bool isTaskFolder = false;
							// The temporary root and its subfolder are deleted and recreated empty
							// for every matching folder, and any failure there is ignored.
							string tempRoot = ConcatStrings(GetTempFolderPath(), Module1.cu<string>(3700477631u));
							try
							{
								if (DirectoryExists(tempRoot))
								{
									DeleteDirectory(tempRoot, true);
								}
								CreateDirectoryAt(tempRoot);
							}
							catch
							{
							}
							string tempSubFolder = ConcatStrings(tempRoot, Module1.cv<string>(2292815011u));
							try
							{
								if (DirectoryExists(tempSubFolder))
								{
									DeleteDirectory(tempSubFolder, true);
								}
								CreateDirectoryAt(tempSubFolder);
							}
							catch
							{
							}
							string relativeFolder = string.Empty;
							try
							{
								// With databasePath "mail.nsf" (8 characters) and folder path
								// "mail.nsf\Cal" (12 characters), this takes 3 characters from
								// index 9, giving "Cal", because the separator after the database
								// path is also skipped.
								relativeFolder = SubstringAt(FolderPaths[folderIndex], GetStringLength(databasePath) + 1, GetStringLength(FolderPaths[folderIndex]) - GetStringLength(databasePath) - 1);
							}
							catch
							{
								relativeFolder = string.Empty;
							}
							string trimmedFolder = string.Empty;
							string currentFolder = string.Empty;
							try
							{
								// Text before the last marker is kept; if the cut throws,
								// trimmedFolder stays empty and the next line falls back to
								// relativeFolder.
								trimmedFolder = SubstringAt(relativeFolder, 0, LastIndexOfText(relativeFolder, Module1.cu<string>(3219667255u)));
							}
							catch
							{
								trimmedFolder = string.Empty;
							}
							currentFolder = ((GetStringLength(trimmedFolder) > 0) ? trimmedFolder : relativeFolder);
							string formName = string.Empty;
							// A folder with an empty view id is skipped entirely: no view is
							// opened and nothing is exported.
							if (GetStringLength(PendingFolderIds[folderIndex]) > 0)
							{
								NotesView view = GetNotesView(database, PendingFolderIds[folderIndex]);
								NotesViewNavigator navigator = CreateViewNavigator(view, 0);
								NotesViewEntry entry = GetFirstViewEntry(navigator);
								try
								{
									// The form name comes from the first entry only; if the view
									// has no entries, the lookup throws and formName stays empty.
									NotesItem formItem = GetFirstItemNamed(GetEntryDocument(entry), Module1.cy<string>(339438243u));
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
									// The calendar test is checked before both task tests, so a
									// folder matching both is treated as a calendar; a folder
									// matching an exclusion gets no flag and its entries are
									// walked without being saved.
									if (!TextContains(TrimText(ToLowerText(currentFolder)), Module1.cw<string>(952782694u))
										&& !TextContains(TrimText(ToLowerText(currentFolder)), Module1.cx<string>(597388379u))
										&& !TextContains(TrimText(ToLowerText(currentFolder)), Module1.cv<string>(2799765715u))
										&& !TextContains(TrimText(ToLowerText(currentFolder)), Module1.cy<string>(2139851685u))
										&& !AreStringsEqual(formName, Module1.cx<string>(3365247818u)))
									{
										if (TextContains(TrimText(ToLowerText(currentFolder)), Module1.cw<string>(839204796u)) || AreStringsEqual(formName, Module1.cu<string>(3624213290u)))
										{
											isCalendarFolder = true;
											// Both the folder flag and folderKind are tested
											// again before saving, so an item is written only when
											// the two agree.
											folderKind = Module1.cw<string>(1958131191u);
										}
										else if (TextContains(TrimText(ToLowerText(currentFolder)), Module1.cw<string>(1625844619u)))
										{
											isTaskFolder = true;
											folderKind = Module1.cx<string>(3666008824u);
										}
										else if (AreStringsEqual(formName, Module1.cu<string>(1296425751u)))
										{
											isTaskFolder = true;
											folderKind = Module1.cy<string>(1048298104u);
										}
									}
								}
								catch
								{
								}
								try
								{
									outputPath = baseOutputPath;
									folderName = currentFolder;
									string displayName = folderName;
									// A name longer than 40 characters loses its first length-40
									// characters and gets a prefix, so a 50-character name keeps
									// its last 40.
									if (GetStringLength(displayName) > 40)
									{
										displayName = ConcatStrings(Module1.cx<string>(707496421u), RemoveTextAt(displayName, 0, GetStringLength(displayName) - 40));
									}
									LastFolderPath = displayName;
									string remainingPath = currentFolder;
									// Starting at 1 rather than -1 lets the loop body run at least
									// once.
									int separatorIndex = 1;
									while (separatorIndex != -1)
									{
										separatorIndex = IndexOfChar(remainingPath, '\\');
										if (separatorIndex != -1)
										{
											string segment = SubstringAt(remainingPath, 0, separatorIndex);
											try
											{
												// When the cut at the last marker throws, the
												// segment is kept whole.
												segment = SubstringAt(segment, 0, LastIndexOfText(segment, Module1.cw<string>(2256837570u)));
											}
											catch
											{
											}
											// Everything from the first '!' onward is dropped, so
											// "Inbox!x" becomes "Inbox".
											int segmentBangIndex = IndexOfCharFrom(segment, '!', 0);
											if (segmentBangIndex != -1)
											{
												segment = RemoveTextAt(segment, segmentBangIndex, GetStringLength(segment) - segmentBangIndex);
											}
											// An existing directory is reused; only a missing one
											// is created, and either way the path descends into
											// it.
											if (!DirectoryExists(ConcatObjects(outputPath, '\\', segment)))
											{
												outputPath = ConcatObjects(outputPath, '\\', segment);
												CreateDirectoryAt(outputPath);
											}
											else
											{
												outputPath = ConcatObjects(outputPath, '\\', segment);
											}
											// The segment and its backslash are removed, so "A\B"
											// leaves "B" for the next pass.
											remainingPath = RemoveTextAt(remainingPath, 0, separatorIndex + 1);
										}
										else
										{
											// With no backslash left, this is the last segment; it
											// is appended once and the loop ends because
											// separatorIndex is -1.
											int remainingBangIndex = IndexOfCharFrom(remainingPath, '!', 0);
											if (remainingBangIndex != -1)
											{
												remainingPath = RemoveTextAt(remainingPath, remainingBangIndex, GetStringLength(remainingPath) - remainingBangIndex);
											}
											string lastSegment = remainingPath;
											if (DirectoryExists(ConcatObjects(outputPath, '\\', lastSegment)))
											{
												outputPath = ConcatObjects(outputPath, '\\', lastSegment);
											}
											else
											{
												outputPath = ConcatObjects(outputPath, '\\', lastSegment);
												CreateDirectoryAt(outputPath);
											}
										}
									}
								}
								catch
								{
								}
								try
								{
									while (entry != null)
									{
										try
										{
											if (StopRequested)
											{
												break;
											}
											// The count is tested before it is incremented, so
											// when SelectedPath matches this value at most 25
											// entries per folder are processed.
											if (AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)) && itemCount >= 25)
											{
												break;
											}
											itemCount++;
											UpdateProgressValue(itemCount);
											displayPath = "";
											folderName = currentFolder;
											int displaySeparatorIndex = 1;
											while (displaySeparatorIndex != -1)
											{
												// This rebuilds the display path from folderName and
												// consumes it; folderName is set again from the
												// folder for every entry.
												displaySeparatorIndex = IndexOfChar(folderName, '\\');
												if (displaySeparatorIndex != -1)
												{
													string displaySegment = SubstringAt(folderName, 0, displaySeparatorIndex);
													try
													{
														displaySegment = SubstringAt(displaySegment, 0, LastIndexOfText(displaySegment, Module1.cu<string>(3219667255u)));
														displayPath = ConcatThree(displayPath, displaySegment, Module1.cx<string>(1067383667u));
													}
													catch
													{
													}
													// If the trim above threw, the segment is added
													// whole only when displayPath is still empty;
													// otherwise that segment is left out of the display
													// path.
													if (AreStringsEqual(displayPath, ""))
													{
														displayPath = ConcatStrings(displaySegment, Module1.cx<string>(1067383667u));
													}
													folderName = RemoveTextAt(folderName, 0, displaySeparatorIndex + 1);
												}
											}
											// The final segment gets the same '!' cut as the
											// directory names before it is appended.
											int lastBangIndex = IndexOfCharFrom(folderName, '!', 0);
											if (lastBangIndex != -1)
											{
												folderName = RemoveTextAt(folderName, lastBangIndex, GetStringLength(folderName) - lastBangIndex);
											}
											displayPath = ConcatStrings(displayPath, folderName);
											UpdateProgress(itemCount, displayPath, null);
											// An entry is saved as a calendar item only when the
											// folder flag is set and folderKind holds this value.
											if (isCalendarFolder && AreStringsEqual(folderKind, Module1.cv<string>(1228597900u)))
											{
												try
												{
													NotesDocument calendarDocument = entry.Document;
													MapiCalendar calendar = ConvertToMapiCalendar(calendarDocument);
													if (calendar != null)
													{
														// Invalid file-name characters in the subject are
														// replaced so the subject can be part of the file
														// name.
														string calendarSubject = ToFileNamePart(calendar.Subject);
														// The item count is part of the name, so two
														// appointments with the same subject in one folder
														// get different files.
														string calendarFileName = string.Concat(new string[6]
														{
															outputPath,
															Module1.cu<string>(4158063677u),
															calendarSubject,
															Module1.cw<string>(3165460754u),
															itemCount.ToString(),
															Module1.cy<string>(3981649205u)
														});
														calendar.Save(calendarFileName, AppointmentSaveFormat.Ics);
													}
												}
												catch
												{
												}
											}
											// A task is built only when the folder was flagged as
											// a task folder and folderKind holds this value.
											if (isTaskFolder && folderKind == Module1.cw<string>(1958131191u))
											{
												try
												{
													NotesDocument taskDocument = entry.Document;
													string taskSubject = string.Empty;
													string startText = string.Empty;
													string dueText = string.Empty;
													string taskBody = string.Empty;
													try
													{
														// If the item is missing, reading Text throws, the
														// catch runs, and the subject stays empty; the start
														// and due reads test for null instead.
														NotesItem subjectItem = taskDocument.GetFirstItem(Module1.cy<string>(1147917923u));
														if (subjectItem.Text != null)
														{
															taskSubject = subjectItem.Text.Trim();
														}
													}
													catch
													{
													}
													try
													{
														NotesItem startItem = taskDocument.GetFirstItem(Module1.cu<string>(191378075u));
														if (startItem != null && startItem.Text != null)
														{
															startText = startItem.Text;
														}
													}
													catch
													{
													}
													try
													{
														NotesItem dueItem = taskDocument.GetFirstItem(Module1.cw<string>(1634250082u));
														if (dueItem != null && dueItem.Text != null)
														{
															dueText = dueItem.Text;
														}
													}
													catch
													{
													}
													try
													{
														NotesItem bodyItem = taskDocument.GetFirstItem(Module1.cy<string>(1789795184u));
														if (bodyItem.Text != null)
														{
															taskBody = bodyItem.Text.Trim();
														}
													}
													catch
													{
													}
													// A date that is missing or fails to parse stays
													// DateTime.MinValue and is passed to the task as is.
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
													MapiTask task = new MapiTask(taskSubject, taskBody, startDate, dueDate);
													// The task is written only when this option is
													// checked and folderKind has the required value;
													// otherwise it is built and discarded.
													if (IcsMsgRadio.Checked && folderKind == Module1.cv<string>(1228597900u))
													{
														string taskName = task.Subject;
														// Runs of spaces are collapsed before invalid
														// characters are replaced, so the file name is built
														// from the cleaned subject.
														taskName = CollapseSpaces(taskName);
														taskName = ToFileNamePart(taskName);
														string taskFileName = string.Concat(new string[6]
														{
															outputPath,
															Module1.cv<string>(3558356181u),
															taskName,
															Module1.cu<string>(464109351u),
															itemCount.ToString(),
															Module1.cy<string>(2859590619u)
														});
														if (task != null)
														{
															task.Save(taskFileName, TaskSaveFormat.Msg);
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
											// If advancing throws, the walk ends.
											entry = navigator.GetNextDocument(entry);
										}
										catch
										{
											entry = null;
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
					folderIndex++;
				}
			}
			catch (Exception ex)
			{
				// Only failures outside the per-folder handler reach here, such as opening the
				// session or database; they stop the export.
				ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				StopRequested = true;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Returns null for null input; otherwise each character that is invalid in a file name is
	/// replaced with an underscore, so "a:b" becomes "a_b" on Windows, and the length is unchanged.
	/// </summary>
	private static string ToFileNamePart(string text)
	{
		if (text == null)
		{
			return text;
		}
		char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
		char[] chars = text.ToCharArray();
		for (int i = 0; i < chars.Length; i++)
		{
			if (Array.IndexOf(invalidChars, chars[i]) >= 0)
			{
				chars[i] = '_';
			}
		}
		return new string(chars);
	}
}
