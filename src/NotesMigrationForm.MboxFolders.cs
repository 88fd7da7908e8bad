/*
 * Walks the form's folder list and, for each folder whose path falls under basePath, opens that
 * folder's view and rebuilds its path as nested directories under targetPath. In mbox mode it also
 * opens an append-mode writer and feeds it every message in the view. Each document's fields are
 * read into a mail message, which is saved as a file in a temp folder, reloaded, and passed to the
 * writer. The pass depends on state shared with the rest of the form: FolderPaths and
 * PendingFolderIds are read in step by index, while StopRequested, folderKind, LastFolderPath and
 * DatabaseTitle are read or set as it goes. The steps run in a fixed order: the session and
 * database first, then per folder the temp folders, the directory tree, the writer, the message
 * loop and finally the writer's disposal.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Domino;

public partial class NotesMigrationForm : Form
{
	/// <summary>
	/// Exports every folder under basePath from the groupware database into directories below
	/// targetPath and, when the second option is chosen, into one mailbox file per folder. Every
	/// stage sits in its own empty catch, so a failing folder, message or field is skipped and the
	/// export goes on. A database that fails to open is reported and ends the run as stopped.
	/// </summary>
	public void ExportMboxFolders(Aspose.Email.Outlook.Pst.FolderInfo folder, string targetPath, string basePath, string itemPath)
	{
		try
		{
			// Progress restarts at zero for the run; from then on it shows the per-folder message
			// count, not a total across folders.
			UpdateProgressValue(0);
			// The caller's root is kept here because targetPath is rewritten as each folder's
			// directories are descended and must be reset before the next folder.
			string originalTargetPath = targetPath;
			// The session is initialised before the database is opened through it; any failure
			// here or in the three calls below lands in the outer catch, which reports it and sets
			// StopRequested.
			NotesSession session = CreateNotesSession();
			InitializeSession(session, "");
			NotesDatabase database = GetNotesDatabase(session, "", basePath, false);
			DatabaseTitle = GetDatabaseFileName(database);
			GetDatabaseViews(database);
			int messageCount = 0;

			// Setting StopRequested stops the export between folders, and the message loop below
			// checks it between messages too.
			for (int folderIndex = 0; folderIndex < FolderPaths.Count && !StopRequested; folderIndex++)
			{
				// FolderPaths and PendingFolderIds are read in step by the same index; folders for
				// which IndexOfText does not return 0 against basePath are not part of this export
				// and are passed over.
				if (IndexOfText(FolderPaths[folderIndex], basePath, 0) != 0)
				{
					continue;
				}

				// The counter restarts for each folder, which also restarts the numbered temp file
				// names and the 25-message cap below.
				messageCount = 0;

				// The temp folder is wiped and recreated for each folder, so message files left by
				// the previous folder cannot be mistaken for this folder's output by the
				// File.Exists check later on.
				string tempFolder = ConcatStrings(GetTempFolderPath(), Module1.cv<string>(3493294511u));
				try
				{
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

				// Attachments are extracted into a subfolder of the temp folder, which is emptied
				// per folder the same way.
				string attachmentFolder = ConcatStrings(tempFolder, Module1.cv<string>(2292815011u));
				try
				{
					if (DirectoryExists(attachmentFolder))
					{
						DeleteDirectory(attachmentFolder, true);
					}
					CreateDirectoryAt(attachmentFolder);
				}
				catch { }

				string relativePath;
				try
				{
					// Takes what follows basePath plus one separator character; for basePath
					// "Mail" (4 chars) and folder path "Mail\Inbox" (10 chars) it reads 5 chars
					// from index 5, giving "Inbox". If the substring call throws, the relative
					// path is empty.
					relativePath = SubstringAt(FolderPaths[folderIndex], GetStringLength(basePath) + 1, GetStringLength(FolderPaths[folderIndex]) - GetStringLength(basePath) - 1);
				}
				catch
				{
					relativePath = string.Empty;
				}

				string parentPath;
				try
				{
					parentPath = SubstringAt(relativePath, 0, LastIndexOfText(relativePath, Module1.cw<string>(2256837570u)));
				}
				catch
				{
					parentPath = string.Empty;
				}

				// folderName falls back to the whole relative path when nothing precedes the last
				// occurrence of the separator constant, for example when the substring call threw
				// and parentPath became empty.
				string folderName = GetStringLength(parentPath) <= 0 ? relativePath : parentPath;
				string folderType = string.Empty;
				folderKind = string.Empty;

				try
				{
					// An empty view id means the folder cannot be opened, so the continue moves
					// straight to the next folder index.
					if (GetStringLength(PendingFolderIds[folderIndex]) <= 0)
					{
						continue;
					}

					NotesView view = GetNotesView(database, PendingFolderIds[folderIndex]);
					NotesViewNavigator navigator = CreateViewNavigator(view, 0);
					NotesViewEntry entry = GetFirstViewEntry(navigator);

					try
					{
						string lowerName = TrimText(ToLowerText(folderName));
						// The folder name decides folderKind. folderType is only ever given the
						// empty string above, so the name tests decide the outcome. If no branch
						// matches, folderKind stays empty for this folder.
						if (TextContains(lowerName, Module1.cx<string>(1728031919u))
							|| TextContains(lowerName, Module1.cx<string>(597388379u))
							|| TextContains(lowerName, Module1.cx<string>(3761712135u))
							|| TextContains(lowerName, Module1.cu<string>(4181288007u))
							|| AreStringsEqual(folderType, Module1.cy<string>(1925892598u)))
						{
							folderKind = Module1.cv<string>(1064108135u);
						}
						else if (TextContains(lowerName, Module1.cx<string>(4099427041u))
							|| AreStringsEqual(folderType, Module1.cy<string>(3726306040u)))
						{
							folderKind = Module1.cw<string>(4065678475u);
						}
						else if (!TextContains(lowerName, Module1.cv<string>(3633228080u))
							&& !AreStringsEqual(folderType, Module1.cy<string>(1106533845u)))
						{
							folderKind = Module1.cy<string>(1022699582u);
						}
					}
					catch { }

					try
					{
						// Each folder starts from the caller's root, so directories of one folder
						// are never nested under the previous folder's.
						targetPath = originalTargetPath;
						itemPath = folderName;
						string displayPath = itemPath;
						// Long names are shortened to their last 40 characters behind a prefix
						// constant: a 55-character name loses its first 15 characters.
						if (GetStringLength(displayPath) > 40)
						{
							displayPath = ConcatStrings(Module1.cx<string>(707496421u), RemoveTextAt(displayPath, 0, GetStringLength(displayPath) - 40));
						}
						LastFolderPath = displayPath;

						string remainingPath = folderName;
						// Each backslash-separated segment of the folder name becomes one
						// directory level, and targetPath descends one level per segment whether
						// or not the directory already existed.
						int separatorIndex = IndexOfChar(remainingPath, '\\');
						while (separatorIndex != -1)
						{
							string segment = SubstringAt(remainingPath, 0, separatorIndex);
							try
							{
								// If the cut at the last occurrence of the constant throws, the
								// catch keeps the segment as it was.
								segment = SubstringAt(segment, 0, LastIndexOfText(segment, Module1.cv<string>(1599286215u)));
							}
							catch { }

							// Anything from the first '!' onward is dropped, so a segment "Sent!x"
							// becomes the directory "Sent".
							int markIndex = IndexOfCharFrom(segment, '!', 0);
							if (markIndex != -1)
							{
								segment = RemoveTextAt(segment, markIndex, GetStringLength(segment) - markIndex);
							}

							if (DirectoryExists(ConcatObjects(targetPath, '\\', segment)))
							{
								targetPath = ConcatObjects(targetPath, '\\', segment);
							}
							else
							{
								targetPath = ConcatObjects(targetPath, '\\', segment);
								CreateDirectoryAt(targetPath);
							}

							remainingPath = RemoveTextAt(remainingPath, 0, separatorIndex + 1);
							separatorIndex = IndexOfChar(remainingPath, '\\');
						}

						// The final segment gets the same '!' trimming; after this block
						// targetPath points at the folder's own directory, which is where the mbox
						// file is placed.
						int lastMark = IndexOfCharFrom(remainingPath, '!', 0);
						if (lastMark != -1)
						{
							remainingPath = RemoveTextAt(remainingPath, lastMark, GetStringLength(remainingPath) - lastMark);
						}

						string lastSegment = remainingPath;
						if (!DirectoryExists(ConcatObjects(targetPath, '\\', lastSegment)))
						{
							targetPath = ConcatObjects(targetPath, '\\', lastSegment);
							CreateDirectoryAt(targetPath);
						}
						else
						{
							targetPath = ConcatObjects(targetPath, '\\', lastSegment);
						}
					}
					catch { }

					Aspose.Email.Formats.Mbox.MboxrdStorageWriter writer = null;
					FileStream stream = null;
					try
					{
						if (IsRadioChecked(MboxRadio))
						{
							string mboxName = string.Empty;
							// The mbox file is named after the last directory in targetPath and
							// sits inside it, built from targetPath, a separator constant, that
							// name and a suffix constant.
							int slashIndex = LastIndexOfChar(targetPath, '\\');
							if (slashIndex != -1)
							{
								mboxName = SubstringFrom(targetPath, slashIndex + 1);
							}

							string mboxPath = ConcatFour(targetPath, Module1.cw<string>(3279038652u), mboxName, Module1.cu<string>(4278266271u));
							if (AreStringsEqual(folderKind, Module1.cv<string>(4205240454u)))
							{
								// Opening an existing file in Append mode adds to it instead of
								// replacing it, so a second folder that maps to the same directory
								// adds its messages to the same file.
								if (FileExists(mboxPath))
								{
									stream = OpenFileStream(mboxPath, FileMode.Append, FileAccess.Write);
								}
								else
								{
									stream = OpenFileStream(mboxPath, FileMode.Create, FileAccess.Write);
								}
								writer = CreateMboxWriter(stream, false);
							}
						}
					}
					catch { }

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

								// When SelectedPath equals the constant, only the first 25
								// messages of each folder are taken; otherwise every entry is
								// counted with no cap.
								if (!AreStringsEqual(SelectedPath, Module1.cx<string>(3805679986u)))
								{
									messageCount++;
								}
								else if (messageCount < 25)
								{
									messageCount++;
								}
								else
								{
									break;
								}

								UpdateProgressValue(messageCount);

								string statusText = "";
								// This consumes itemPath as it builds the status text, so itemPath
								// starts again from the folder name for every message.
								itemPath = folderName;
								// The status text is rebuilt from the folder name on every
								// message: segments are joined with a separator constant and the
								// last segment is cut at '!', mirroring the directory naming
								// above.
								int pathIndex = IndexOfChar(itemPath, '\\');
								while (pathIndex != -1)
								{
									string pathSegment = SubstringAt(itemPath, 0, pathIndex);
									try
									{
										pathSegment = SubstringAt(pathSegment, 0, LastIndexOfText(pathSegment, Module1.cu<string>(3219667255u)));
										statusText = ConcatThree(statusText, pathSegment, Module1.cx<string>(1067383667u));
									}
									catch { }

									if (AreStringsEqual(statusText, ""))
									{
										statusText = ConcatStrings(pathSegment, Module1.cw<string>(1932914802u));
									}

									itemPath = RemoveTextAt(itemPath, 0, pathIndex + 1);
									pathIndex = IndexOfChar(itemPath, '\\');
								}

								int tailMark = IndexOfCharFrom(itemPath, '!', 0);
								if (tailMark != -1)
								{
									itemPath = RemoveTextAt(itemPath, tailMark, GetStringLength(itemPath) - tailMark);
								}

								statusText = ConcatStrings(statusText, itemPath);
								UpdateProgress(messageCount, statusText, null);

								NotesDocument document = entry.Document;
								string subject = string.Empty;
								string toList = string.Empty;
								string fromAddress = string.Empty;
								string ccList = string.Empty;
								string bccList = string.Empty;
								// The temp message file is numbered by messageCount, so within one
								// folder each message writes to its own path.
								string messagePath = tempFolder + Module1.cy<string>(1539358502u) + messageCount.ToString() + Module1.cy<string>(1701054438u);

								// Fields are read only in mbox mode and only when folderKind
								// equals this constant; for other folders the entry is counted and
								// shown in progress but nothing is written.
								if (IsRadioChecked(MboxRadio) && AreStringsEqual(folderKind, Module1.cx<string>(450703266u)))
								{
									string senderAddress = string.Empty;
									string body = string.Empty;
									string dateText = string.Empty;

									try
									{
										// If the item lookup yields null, reading Text throws and
										// the catch leaves the subject empty.
										NotesItem subjectItem = document.GetFirstItem(Module1.cu<string>(1513606609u));
										if (subjectItem.Text != null)
										{
											subject = subjectItem.Text.Trim();
										}
									}
									catch { }

									try
									{
										string toAddress = "";
										object[] toValues = null;
										// Each recipient that begins with the prefix constant has
										// that prefix removed and a constant replaced; if no '@'
										// remains, a further replacement is applied. Values are
										// joined with a separator constant, then trailing dots and
										// commas and leading constant characters are trimmed off.
										if (document.GetItemValue(Module1.cy<string>(1095654772u)) != null)
										{
											toValues = (object[])document.GetItemValue(Module1.cu<string>(1393404015u));
											for (int i = 0; i < toValues.Length; i++)
											{
												string recipient = (string)toValues[i];
												if (recipient.StartsWith(Module1.cw<string>(2938304958u)))
												{
													toAddress = recipient.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cv<string>(3598861655u), Module1.cx<string>(1067383667u));
													if (toAddress.IndexOf('@') < 0)
													{
														toAddress = toAddress.Replace(Module1.cx<string>(1067383667u), Module1.cv<string>(2998621905u));
													}
													toList = toList + Module1.cv<string>(4199101405u) + toAddress;
												}
												else
												{
													toList = toList + Module1.cv<string>(4199101405u) + recipient;
												}
											}
											toList = toList.TrimEnd('.', ',');
											toList = toList.TrimStart(Module1.cy<char[]>(4207204u));
										}

										string[] toParts = toList.Split(',');
										// The list is rebuilt from a second item when it came out
										// empty or split into too few parts: with 5 values and 3
										// comma-separated parts, 5 > 3 + 1, so the second item is
										// used.
										if (toList == "" || toValues.Length > toParts.Length + 1)
										{
											toList = "";
											toValues = (object[])document.GetItemValue(Module1.cx<string>(1698845628u));
											for (int i = 0; i < toValues.Length; i++)
											{
												string recipient = (string)toValues[i];
												if (recipient.StartsWith(Module1.cu<string>(1152998827u)))
												{
													toAddress = recipient.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cy<string>(881695685u), Module1.cy<string>(2624939493u));
													if (toAddress.IndexOf('@') < 0)
													{
														toAddress = toAddress.Replace(Module1.cv<string>(78434103u), Module1.cv<string>(2998621905u));
													}
													toList = toList + Module1.cv<string>(4199101405u) + toAddress;
												}
												else
												{
													toList = toList + Module1.cv<string>(4199101405u) + recipient;
												}
											}
											toList = toList.TrimEnd('.', ',');
											toList = toList.TrimStart(Module1.cu<char[]>(3191892046u));
										}

										// A last fallback takes the plain text of a third item and
										// applies the same prefix and '@' handling to the whole
										// string.
										if (toList == "")
										{
											toList = document.GetFirstItem(Module1.cw<string>(1768862467u)).Text;
											if (toList.StartsWith(Module1.cv<string>(4292390451u)))
											{
												toList = toList.Replace(Module1.cy<string>(2770849873u), "").Replace(Module1.cu<string>(912593639u), Module1.cx<string>(1067383667u));
												if (toList.IndexOf('@') < 0)
												{
													toList = toList.Replace(Module1.cy<string>(2624939493u), Module1.cw<string>(599419976u));
												}
											}
										}
									}
									catch { }

									try
									{
										string ccAddress = "";
										object[] ccValues = null;
										// Cc follows the same three-step order as To: a first
										// item, a rebuild from a second item when the part count
										// falls short, then a text fallback.
										if (document.GetItemValue(Module1.cv<string>(2398382155u)) != null)
										{
											ccValues = (object[])document.GetItemValue(Module1.cu<string>(4114125424u));
											for (int i = 0; i < ccValues.Length; i++)
											{
												string recipient = (string)ccValues[i];
												if (recipient.StartsWith(Module1.cu<string>(1152998827u)))
												{
													ccAddress = recipient.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cx<string>(2433024851u), Module1.cy<string>(2624939493u));
													if (ccAddress.IndexOf('@') < 0)
													{
														ccAddress = ccAddress.Replace(Module1.cy<string>(2624939493u), Module1.cy<string>(2342931699u));
													}
													ccList = ccList + Module1.cw<string>(1903474852u) + ccAddress;
												}
												else
												{
													ccList = ccList + Module1.cv<string>(4199101405u) + recipient;
												}
											}
											ccList = ccList.TrimEnd('.', ',');
											ccList = ccList.TrimStart(Module1.cw<char[]>(3153898035u));
										}

										if (ccList == "" || ccValues.Length > ccList.Split(',').Length + 1)
										{
											ccList = "";
											ccValues = (object[])document.GetItemValue(Module1.cu<string>(672188451u));
											for (int i = 0; i < ccValues.Length; i++)
											{
												string recipient = (string)ccValues[i];
												if (recipient.StartsWith(Module1.cw<string>(2938304958u)))
												{
													ccAddress = recipient.Replace(Module1.cv<string>(4292390451u), "").Replace(Module1.cv<string>(3598861655u), Module1.cw<string>(1932914802u));
													if (ccAddress.IndexOf('@') < 0)
													{
														ccAddress = ccAddress.Replace(Module1.cu<string>(1938866567u), Module1.cw<string>(599419976u));
													}
													ccList = ccList + Module1.cu<string>(792391045u) + ccAddress;
												}
												else
												{
													ccList = ccList + Module1.cv<string>(4199101405u) + recipient;
												}
											}
											ccList = ccList.TrimEnd('.', ',');
											ccList = ccList.TrimStart(Module1.cv<char[]>(813386168u));
										}

										if (ccList == "")
										{
											ccList = document.GetFirstItem(Module1.cx<string>(1302381311u)).Text;
											if (ccList.StartsWith(Module1.cx<string>(3563668391u)))
											{
												ccList = ccList.Replace(Module1.cy<string>(2770849873u), "").Replace(Module1.cy<string>(881695685u), Module1.cu<string>(1938866567u));
												if (ccList.IndexOf('@') < 0)
												{
													ccList = ccList.Replace(Module1.cu<string>(1938866567u), Module1.cu<string>(551985857u));
												}
											}
										}
									}
									catch { }

									try
									{
										string bccAddress = "";
										object[] bccValues = null;
										// Bcc is built with the same three-step order as To and
										// Cc.
										if (document.GetItemValue(Module1.cx<string>(905916994u)) != null)
										{
											bccValues = (object[])document.GetItemValue(Module1.cv<string>(230645770u));
											for (int i = 0; i < bccValues.Length; i++)
											{
												string recipient = (string)bccValues[i];
												if (recipient.StartsWith(Module1.cv<string>(4292390451u)))
												{
													bccAddress = recipient.Replace(Module1.cu<string>(1152998827u), "").Replace(Module1.cx<string>(2433024851u), Module1.cx<string>(1067383667u));
													if (bccAddress.IndexOf('@') < 0)
													{
														bccAddress = bccAddress.Replace(Module1.cx<string>(1067383667u), Module1.cu<string>(551985857u));
													}
													bccList = bccList + Module1.cx<string>(1867703081u) + bccAddress;
												}
												else
												{
													bccList = bccList + Module1.cw<string>(1903474852u) + recipient;
												}
											}
											bccList = bccList.TrimEnd('.', ',');
											bccList = bccList.TrimStart(Module1.cv<char[]>(813386168u));
										}

										if (bccList == "" || bccValues.Length > bccList.Split(',').Length + 1)
										{
											bccList = "";
											bccValues = (object[])document.GetItemValue(Module1.cu<string>(3873720236u));
											for (int i = 0; i < bccValues.Length; i++)
											{
												string recipient = (string)bccValues[i];
												if (recipient.StartsWith(Module1.cy<string>(2770849873u)))
												{
													bccAddress = recipient.Replace(Module1.cy<string>(2770849873u), "").Replace(Module1.cu<string>(912593639u), Module1.cx<string>(1067383667u));
													if (bccAddress.IndexOf('@') < 0)
													{
														bccAddress = bccAddress.Replace(Module1.cx<string>(1067383667u), Module1.cy<string>(2342931699u));
													}
													bccList = bccList + Module1.cx<string>(1867703081u) + bccAddress;
												}
												else
												{
													bccList = bccList + Module1.cx<string>(1867703081u) + recipient;
												}
											}
											bccList = bccList.TrimEnd('.', ',');
											bccList = bccList.TrimStart(Module1.cu<char[]>(3191892046u));
										}

										if (bccList == "")
										{
											bccList = document.GetFirstItem(Module1.cu<string>(3873720236u)).Text;
											if (bccList.StartsWith(Module1.cu<string>(1152998827u)))
											{
												bccList = bccList.Replace(Module1.cx<string>(3563668391u), "").Replace(Module1.cv<string>(3598861655u), Module1.cy<string>(2624939493u));
												if (bccList.IndexOf('@') < 0)
												{
													bccList = bccList.Replace(Module1.cu<string>(1938866567u), Module1.cv<string>(2998621905u));
												}
											}
										}
									}
									catch { }

									try
									{
										NotesItem fromItem = document.GetFirstItem(Module1.cv<string>(877530043u));
										if (fromItem.Text != null)
										{
											fromAddress = fromItem.Text.Trim();
										}

										// The sender falls back in steps: when the first value
										// begins with the constant, a second item is tried, and
										// when that value also begins with a constant, a third
										// item replaces it.
										if (fromAddress.IndexOf(Module1.cx<string>(3563668391u), 0) == 0)
										{
											try
											{
												NotesItem principalItem = document.GetFirstItem(Module1.cy<string>(1325399415u));
												if (principalItem.Text != null)
												{
													fromAddress = principalItem.Text.Trim();
												}
											}
											catch { }

											if (fromAddress.IndexOf(Module1.cw<string>(2938304958u), 0) == 0)
											{
												try
												{
													NotesItem internetFromItem = document.GetFirstItem(Module1.cw<string>(3527228935u));
													if (internetFromItem.Text != null)
													{
														fromAddress = internetFromItem.Text.Trim();
													}
												}
												catch { }
											}
										}
									}
									catch { }

									try
									{
										NotesItem senderItem = document.GetFirstItem(Module1.cx<string>(3842633886u));
										if (senderItem != null && senderItem.Text != null)
										{
											senderAddress = senderItem.Text;
										}
									}
									catch { }

									try
									{
										NotesItem bodyItem = document.GetFirstItem(Module1.cu<string>(387845010u));
										if (bodyItem.Text != null)
										{
											body = bodyItem.Text.Trim();
										}
									}
									catch { }

									try
									{
										NotesItem dateItem = document.GetFirstItem(Module1.cu<string>(2026743073u));
										if (dateItem != null && dateItem.Text != null)
										{
											dateText = dateItem.Text;
										}
									}
									catch { }

									// Reading Items before the message is built means a failure
									// here skips the whole message through the per-entry catch.
									object[] items = (object[])document.Items;
									Aspose.Email.Mail.MailMessage message = new Aspose.Email.Mail.MailMessage();
									// Each property is set in its own try, so an address that
									// fails to convert or date text that Convert.ToDateTime cannot
									// parse leaves only that property unset; the empty default
									// dateText always throws FormatException and leaves Date
									// unset.
									try
									{
										message.From = (Aspose.Email.Mail.MailAddress)fromAddress;
									}
									catch { }
									try
									{
										message.To = (Aspose.Email.Mail.MailAddressCollection)toList;
									}
									catch { }
									try
									{
										message.CC = (Aspose.Email.Mail.MailAddressCollection)ccList;
									}
									catch { }
									try
									{
										message.Bcc = (Aspose.Email.Mail.MailAddressCollection)bccList;
									}
									catch { }
									try
									{
										message.Sender = (Aspose.Email.Mail.MailAddress)senderAddress;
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
										message.Date = Convert.ToDateTime(dateText);
									}
									catch { }

									for (int itemIndex = 0; itemIndex < items.Length; itemIndex++)
									{
										NotesItem item = (NotesItem)items[itemIndex];
										try
										{
											if (item.type == IT_TYPE.ATTACHMENT)
											{
												// The first value of an attachment item is its
												// stored name; Path.GetFileName keeps only the final
												// component, so the file is extracted directly
												// inside attachmentFolder, and empty, "." and ".."
												// names are skipped.
												string fileName = ((object[])item.Values)[0].ToString();
												string localName = Path.GetFileName(fileName);
												if (string.IsNullOrEmpty(localName) || localName == "." || localName == "..")
												{
													continue;
												}
												string filePath = attachmentFolder + Module1.cy<string>(292081575u) + localName;
												// Extracted for every message, over any file of the
												// same name, so each message gets its own attachment.
												document.GetAttachment(fileName).ExtractFile(filePath);
												if (File.Exists(filePath))
												{
													message.Attachments.Add(new Aspose.Email.Mail.Attachment(filePath));
												}
											}
										}
										catch { }
									}

									try
									{
										// The message is converted to a Unicode MAPI message,
										// flagged as read and saved to the numbered temp path; if
										// any of these steps throws, no file exists and the
										// File.Exists check below skips the write.
										Aspose.Email.Outlook.MapiMessage mapiMessage = Aspose.Email.Outlook.MapiMessage.FromMailMessage(message, Aspose.Email.Outlook.MapiConversionOptions.UnicodeFormat);
										mapiMessage.SetMessageFlags(Aspose.Email.Outlook.MapiMessageFlags.MSGFLAG_READ);
										mapiMessage.Save(messagePath);
									}
									catch { }

									if (File.Exists(messagePath))
									{
										try
										{
											// The saved file is loaded back, and the interpreter
											// chosen by its message class turns it into the mail
											// message that goes to the mbox writer.
											Aspose.Email.Outlook.MapiMessage savedMessage = Aspose.Email.Outlook.MapiMessage.FromMailMessage(Aspose.Email.Mail.MailMessage.Load(messagePath), Aspose.Email.Outlook.MapiConversionOptions.UnicodeFormat);
											Aspose.Email.Mail.MailMessage mailMessage = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(savedMessage.MessageClass).Interpret(savedMessage);
											if (MboxRadio.Checked && folderKind == Module1.cy<string>(1022699582u))
											{
												writer.WriteMessage(mailMessage);
											}
										}
										catch { }
									}
								}
							}
							catch { }

							try
							{
								// If advancing fails, the entry becomes null, which ends this
								// folder's message loop rather than the whole export.
								entry = navigator.GetNextDocument(entry);
							}
							catch
							{
								entry = null;
							}
						}

						if (MboxRadio.Checked)
						{
							// The writer is disposed before its stream is closed, and only for the
							// folder kind under which it was opened.
							if (folderKind == Module1.cv<string>(4205240454u) && writer != null)
							{
								writer.Dispose();
								stream.Close();
							}
						}
					}
					catch { }
				}
				catch { }
			}
		}
		catch (Exception ex)
		{
			// Only failures outside the per-folder catches reach here, such as failing to create
			// the session or open the database; setting StopRequested marks the run as stopped.
			ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			StopRequested = true;
		}
	}
}
