/*
 * Builds the preview pane for one selected item of MainForm3. PreviewItem first uses itemKind and
 * the lowercase ending of selectedViewName to decide whether the item is a task from mapiTasks, a
 * stored record from items, an appointment loaded from folderPaths, or a mail message loaded from
 * folderPaths. It keeps the chosen source in one of several local variables, and later steps test
 * those same variables and suffixes again. Those tests update subjectLabel, toLabel, senderLabel
 * and ccLabel. The display step then either writes detail, body and wrapper-page files under a
 * temp work folder and points previewBrowser at the page, or writes mail HTML straight into the
 * browser document. The attachment list is filled last, from record entries, a record's
 * AttachmentName or the message's attachments, depending on the path taken.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;

public partial class MainForm3 : Form
{
    /// <summary>
    /// Exports the item at index to files under a temp work folder and shows it: calendar entries
    /// and tasks get a detail file, a body file and a wrapper page loaded into previewBrowser; mail
    /// is written straight into the browser document; stored records get the same three files.
    /// number and rowIndex are not read here. Every failure is swallowed, so a broken item leaves the
    /// labels and preview partly updated rather than throwing.
    /// </summary>
    private void PreviewItem(int index, int number, int rowIndex)
    {
        // These four locals hold the text and paths shared by the display branches. previewPath
        // stays empty unless a branch assigns it, and each navigate check below tests for that.
        string bodyPath = "";
        string recordText = "";
        string previewPath = "";
        string dataPath = "";
        // The work folder is the system temp folder plus a fixed subfolder name, and every detail,
        // body and page file below is written into it. Each kind reuses fixed file names, so each
        // preview overwrites the previous files of that kind.
        string workFolder = ConcatStrings(GetTempFolder(), Module1.cx<string>(4005231046u));
        // The folder is created here, before the try, so it exists before any writer below opens a
        // file inside it.
        if (!DirectoryExists(workFolder))
        {
            CreateFolder(workFolder);
        }
        try
        {
            // Only the variables that match the chosen branch get a value and the rest stay null.
            // The later steps rely on those nulls, for example task != null, to pick what to show.
            MailMessage mail = null;
            MapiMessage message = null;
            MapiCalendar calendar = null;
            MapiTask task = null;
            // record starts as an empty RecordData instead of null. The record and calendar
            // branches below can then read its properties even when items[index] threw and the
            // catch left this default in place.
            RecordData record = new RecordData();

            // The branch order decides which of task, record, calendar or mail/message gets
            // filled; the later steps test those same variables and selectedViewName suffixes again, so
            // changing a condition here means changing the matching checks below as well.
            if (itemKind == 18)
            {
                // itemKind 18 is tested first, so a task wins over any selectedViewName suffix
                // match.
                task = mapiTasks[index];
            }
            else if (EndsWithText(ToLowerText(selectedViewName), Module1.cx<string>(3761712135u))
                || EndsWithText(ToLowerText(selectedViewName), Module1.cu<string>(367131087u))
                || EndsWithText(ToLowerText(selectedViewName), Module1.cy<string>(2139851685u)))
            {
                try
                {
                    record = items[index];
                }
                catch
                {
                }
            }
            else if (EndsWithText(ToLowerText(selectedViewName), Module1.cw<string>(839204796u)) || itemKind == 2)
            {
                try
                {
                    // The record is fetched before the appointment, so the calendar branch can
                    // still list record.Entries if loading the appointment file fails afterwards.
                    record = items[index];
                    Appointment appointment = LoadAppointment(folderPaths[index]);
                    if (appointment != null)
                    {
                        // The calendar is built from the appointment's location, summary,
                        // description, start and end. If the appointment is null, calendar stays
                        // null and the display step later falls through past the calendar branch.
                        calendar = CreateMapiCalendar(GetAppointmentLocation(appointment), GetAppointmentSummary(appointment), GetAppointmentDescription(appointment), GetAppointmentStart(appointment), GetAppointmentEnd(appointment));
                        // Only the start time zone is set, from a zone found by a fixed id;
                        // nothing here changes the end time zone.
                        SetCalendarStartTimeZone(calendar, CreateCalendarTimeZone(FindTimeZoneById(Module1.cw<string>(1882440365u))));
                    }
                }
                catch
                {
                }
            }
            else if (itemKind != 3)
            {
                try
                {
                    // Any kind other than 3 that matched no earlier test is treated as mail. The
                    // file is parsed as a MailMessage and converted to a MapiMessage, whose
                    // getters feed the labels, the HTML preview and the attachment list below. If
                    // loading fails, both stay null.
                    mail = LoadMailMessage(folderPaths[index]);
                    message = ConvertToMapiMessage(mail, GetUnicodeOptions());
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // itemKind 3 reads a record the same way as the record-suffix views do.
                    record = items[index];
                }
                catch
                {
                }
            }

            try
            {
                // Only the calendar subject is shown here, and only when calendar was built; a
                // task or mail under this selectedViewName suffix updates no subject at all.
                if (EndsWithText(ToLowerText(selectedViewName), Module1.cu<string>(1657033533u)))
                {
                    if (calendar != null)
                    {
                        // The subject is appended to stateCache before it is shown, so stateCache
                        // gains one entry for every call that reaches this point.
                        AddToList(stateCache, GetMessageSubject(calendar));
                        SetControlText(subjectLabel, GetMessageSubject(calendar));
                        UpdateLabel(ref subjectLabel);
                    }
                }
                else if (task != null)
                {
                    AddToList(stateCache, GetMessageSubject(task));
                    SetControlText(subjectLabel, GetMessageSubject(task));
                    UpdateLabel(ref subjectLabel);
                }
                else if (itemKind != 2)
                {
                    // This is the fallback for mail and records alike. On the record paths message
                    // is still null, and any exception from reading it lands in the empty catch
                    // and leaves subjectLabel unchanged.
                    AddToList(stateCache, GetMessageSubject(message));
                    SetControlText(subjectLabel, GetMessageSubject(message));
                    UpdateLabel(ref subjectLabel);
                }
            }
            catch
            {
            }

            // Each header label has its own try, so a failure reading one field does not stop the
            // next label from being updated.
            try
            {
                // To, sender and cc are skipped for tasks and for itemKind 2. Each label also has
                // its own view suffix that suppresses it, and the cc test uses the same suffix as
                // the subject test above.
                if (!EndsWithText(ToLowerText(selectedViewName), Module1.cv<string>(3079632853u)) && task == null && itemKind != 2)
                {
                    SetControlText(toLabel, GetDisplayTo(message));
                    UpdateLabel(ref toLabel);
                }
            }
            catch
            {
            }

            try
            {
                if (!EndsWithText(ToLowerText(selectedViewName), Module1.cy<string>(3940265127u)) && task == null && itemKind != 2)
                {
                    SetControlText(senderLabel, GetSenderEmail(message));
                    UpdateLabel(ref senderLabel);
                }
            }
            catch
            {
            }

            try
            {
                if (!EndsWithText(ToLowerText(selectedViewName), Module1.cu<string>(1657033533u)) && task == null && itemKind != 2)
                {
                    SetControlText(ccLabel, GetDisplayCc(message));
                    UpdateLabel(ref ccLabel);
                }
            }
            catch
            {
            }

            try
            {
                DataGridViewRow row = GetRowAt(GetRows(resultGrid), index);
                // This repeats the calendar condition from the selection step and adds calendar !=
                // null. When the appointment could not be built, control moves on to the task test
                // and then to the column test with task still null.
                if ((EndsWithText(ToLowerText(selectedViewName), Module1.cw<string>(839204796u)) || itemKind == 2) && calendar != null)
                {
                    // The calendar and task paths, and the mail path with a non-empty body, hide
                    // logoPictureBox. The record path never touches it.
                    SetControlVisible(logoPictureBox, false);
                    DateTime calendarStart = GetCalendarStart(calendar);
                    // DateTime.ToString() returns a non-empty string for every value, so the start
                    // and end entries are added whenever a calendar exists, even for a default
                    // date.
                    string startText = calendarStart.ToString();
                    if (!IsNullOrEmptyText(startText))
                    {
                        // Each present field appends a prefix, the value and a suffix to
                        // recordText. For a subject "Review", recordText grows by the subject
                        // prefix, "Review" and the closing fragment after the two date entries,
                        // and the location then follows.
                        recordText = ConcatFour(recordText, Module1.cv<string>(1778460700u), startText, Module1.cy<string>(75990274u));
                    }
                    DateTime calendarEnd = GetCalendarEnd(calendar);
                    string endText = calendarEnd.ToString();
                    if (!IsNullOrEmptyText(endText))
                    {
                        recordText = ConcatFour(recordText, Module1.cu<string>(3664701266u), endText, Module1.cv<string>(484692154u));
                    }
                    string subject = GetMessageSubject(calendar);
                    if (!IsNullOrEmptyText(subject))
                    {
                        recordText = ConcatFour(recordText, Module1.cx<string>(3777624182u), subject, Module1.cx<string>(1743943966u));
                    }
                    string location = GetCalendarLocation(calendar);
                    if (!IsNullOrEmptyText(location))
                    {
                        recordText = ConcatFour(recordText, Module1.cv<string>(3859047088u), location, Module1.cu<string>(4025309048u));
                    }
                    // The detail file is deleted and then rewritten, so a shorter recordText
                    // leaves no trailing text from an earlier preview. An exception while writing
                    // it skips the rest of this branch.
                    dataPath = ConcatStrings(workFolder, Module1.cw<string>(4149899741u));
                    if (FileExists(dataPath))
                    {
                        DeleteFile(dataPath);
                    }
                    using (StreamWriter dataWriter = CreateStreamWriter(dataPath, false, GetUtf8Encoding()))
                    {
                        WriteText(dataWriter, recordText);
                        CloseWriter(dataWriter);
                    }
                    string body = string.Empty;
                    body = GetMessageBody(calendar);
                    // HTML bodies go to a file name shared with the task branch, and any other
                    // body type goes to a calendar-specific name. The page below links whichever
                    // of the two was written this time.
                    if (GetBodyType(calendar) == BodyContentType.Html)
                    {
                        bodyPath = ConcatStrings(workFolder, Module1.cy<string>(1787662970u));
                    }
                    else
                    {
                        bodyPath = ConcatStrings(workFolder, Module1.cv<string>(164319542u));
                    }
                    // The body write has its own try. If it fails, the page is still built and
                    // still links bodyPath, even though that file may be missing or hold an older
                    // body.
                    try
                    {
                        StreamWriter bodyWriter = CreateFileWriter(bodyPath);
                        WriteText(bodyWriter, body);
                        CloseWriter(bodyWriter);
                    }
                    catch
                    {
                    }
                    // The wrapper page is a fixed opening, then dataPath and bodyPath each wrapped
                    // in fixed fragments, then a fixed closing. The calendar and record branches
                    // start from the same opening and save to the same preview file name.
                    string page = Module1.cx<string>(3153553001u);
                    page = ConcatFour(page, Module1.cy<string>(133159908u), dataPath, Module1.cu<string>(234376458u));
                    page = ConcatFour(page, Module1.cu<string>(474781646u), bodyPath, Module1.cw<string>(1512350039u));
                    page = ConcatStrings(page, Module1.cy<string>(3483550110u));
                    try
                    {
                        // previewPath is set before the delete and the write. If writing fails
                        // after the old file was deleted, the FileExists check below stops the
                        // browser from loading a missing page.
                        previewPath = ConcatStrings(workFolder, Module1.cy<string>(1594395922u));
                        if (FileExists(previewPath))
                        {
                            DeleteFile(previewPath);
                        }
                        using (StreamWriter pageWriter = CreateStreamWriter(previewPath, false, GetUtf8Encoding()))
                        {
                            WriteText(pageWriter, page);
                            CloseWriter(pageWriter);
                        }
                    }
                    catch
                    {
                    }
                    if (StringNotEquals(previewPath, "") && FileExists(previewPath))
                    {
                        // The browser is pointed at the page by file URI only when both checks
                        // pass; otherwise it keeps whatever it showed before.
                        SetBrowserUrl(previewBrowser, CreateUri(previewPath));
                    }
                    // For a calendar item, the attachment list comes from the stored record's
                    // Entries, not from the appointment file, and each entry adds its FileName.
                    ClearListItems(GetListItems(attachmentListBox));
                    try
                    {
                        // Any exception while reading Entries leaves the list as cleared, and the
                        // count check below then hides it.
                        if (record.Entries.Count > 0)
                        {
                            foreach (TextValues entry in record.Entries)
                            {
                                AddListItem(GetListItems(attachmentListBox), entry.FileName);
                            }
                        }
                    }
                    catch
                    {
                    }
                    // An empty list is hidden and the method returns here, so the final attachment
                    // block never runs for a shown calendar; otherwise the first entry is
                    // selected.
                    if (GetListItemCount(GetListItems(attachmentListBox)) == 0)
                    {
                        SetControlVisible(attachmentListBox, false);
                        return;
                    }
                    SetControlVisible(attachmentListBox, true);
                    if (GetListItemCount(GetListItems(attachmentListBox)) > 0)
                    {
                        SetSelectedIndex(attachmentListBox, 0);
                    }
                    return;
                }

                // The task branch writes its own detail, body and page files but does not return.
                // The final block returns early for tasks, so this method never changes the
                // attachment list for a task.
                if (task != null)
                {
                    SetControlVisible(logoPictureBox, false);
                    string taskSubject = GetMessageSubject(task);
                    if (!IsNullOrEmptyText(taskSubject))
                    {
                        recordText = ConcatFour(recordText, Module1.cu<string>(1621257168u), taskSubject, Module1.cx<string>(1743943966u));
                    }
                    // Start and due dates also come from DateTime.ToString(), so those two entries
                    // are added for every task.
                    DateTime taskStart = GetTaskStart(task);
                    string taskStartText = taskStart.ToString();
                    if (!IsNullOrEmptyText(taskStartText))
                    {
                        recordText = ConcatFour(recordText, Module1.cw<string>(4263477639u), taskStartText, Module1.cu<string>(4025309048u));
                    }
                    DateTime taskDue = GetTaskDue(task);
                    string taskDueText = taskDue.ToString();
                    if (!IsNullOrEmptyText(taskDueText))
                    {
                        recordText = ConcatFour(recordText, Module1.cu<string>(4168735972u), taskDueText, Module1.cw<string>(237735113u));
                    }
                    string statusText = string.Empty;
                    // Only these five statuses map to a text. Any other status leaves statusText
                    // empty, and the GetLength check then skips the status entry.
                    if (GetTaskStatus(task) == MapiTaskStatus.Complete)
                    {
                        statusText = Module1.cv<string>(4210176192u);
                    }
                    else if (GetTaskStatus(task) == MapiTaskStatus.Deferred)
                    {
                        statusText = Module1.cx<string>(1602388659u);
                    }
                    else if (GetTaskStatus(task) == MapiTaskStatus.InProgress)
                    {
                        statusText = Module1.cw<string>(1907698413u);
                    }
                    else if (GetTaskStatus(task) == MapiTaskStatus.NotStarted)
                    {
                        statusText = Module1.cu<string>(1483790928u);
                    }
                    else if (GetTaskStatus(task) == MapiTaskStatus.Waiting)
                    {
                        statusText = Module1.cv<string>(2782613126u);
                    }
                    if (GetLength(statusText) > 0)
                    {
                        recordText = ConcatFour(recordText, Module1.cy<string>(1505655176u), statusText, Module1.cx<string>(1743943966u));
                    }
                    // Sensitivity and percent complete are turned into text through
                    // ObjectToString, and each is added only when that text is not empty.
                    Aspose.Email.Outlook.Pst.MapiSensitivity sensitivity = GetMessageSensitivity(task);
                    string sensitivityText = ObjectToString(sensitivity);
                    if (!IsNullOrEmptyText(sensitivityText))
                    {
                        recordText = ConcatFour(recordText, Module1.cw<string>(3872269508u), sensitivityText, Module1.cu<string>(4025309048u));
                    }
                    string percentText = ObjectToString(ToStringValue(GetTaskPercentComplete(task)));
                    if (!IsNullOrEmptyText(percentText))
                    {
                        recordText = ConcatFour(recordText, Module1.cy<string>(1291696089u), percentText, Module1.cw<string>(1533384526u));
                    }
                    // The task detail file has its own name, separate from the calendar and record
                    // detail files.
                    dataPath = ConcatStrings(workFolder, Module1.cu<string>(900041604u));
                    if (FileExists(dataPath))
                    {
                        DeleteFile(dataPath);
                    }
                    using (StreamWriter taskWriter = CreateStreamWriter(dataPath, false, GetUtf8Encoding()))
                    {
                        WriteText(taskWriter, recordText);
                        CloseWriter(taskWriter);
                    }
                    string taskBody = string.Empty;
                    taskBody = ObjectToString(GetMessageBody(task));
                    // HTML task bodies share the calendar's HTML body file name, while other body
                    // types use a task-specific name.
                    if (GetBodyType(task) == BodyContentType.Html)
                    {
                        bodyPath = ConcatStrings(workFolder, Module1.cy<string>(1787662970u));
                    }
                    else
                    {
                        bodyPath = ConcatStrings(workFolder, Module1.cu<string>(2342472732u));
                    }
                    try
                    {
                        StreamWriter taskBodyWriter = CreateFileWriter(bodyPath);
                        WriteText(taskBodyWriter, taskBody);
                        CloseWriter(taskBodyWriter);
                    }
                    catch
                    {
                    }
                    // The task page has its own opening and closing and puts the same fragment
                    // before both paths. It is saved under a task-specific preview file name.
                    string taskPage = Module1.cw<string>(3249682020u);
                    taskPage = ConcatFour(taskPage, Module1.cx<string>(2103831212u), dataPath, Module1.cu<string>(234376458u));
                    taskPage = ConcatFour(taskPage, Module1.cx<string>(2103831212u), bodyPath, Module1.cy<string>(2538973016u));
                    taskPage = ConcatStrings(taskPage, Module1.cv<string>(2938434726u));
                    try
                    {
                        previewPath = ConcatStrings(workFolder, Module1.cw<string>(1781574809u));
                        if (FileExists(previewPath))
                        {
                            DeleteFile(previewPath);
                        }
                        using (StreamWriter taskPageWriter = CreateStreamWriter(previewPath, false, GetUtf8Encoding()))
                        {
                            WriteText(taskPageWriter, taskPage);
                            CloseWriter(taskPageWriter);
                        }
                    }
                    catch
                    {
                    }
                    if (StringNotEquals(previewPath, "") && FileExists(previewPath))
                    {
                        SetBrowserUrl(previewBrowser, CreateUri(previewPath));
                    }
                }
                else if (!ContainsColumn(GetColumns(resultGrid), Module1.cy<string>(790822725u)))
                {
                    // This branch and the record branch below are chosen only by whether
                    // resultGrid has a certain column, not by which source was loaded. Navigating
                    // to a fixed address and opening a new document first gives WriteHtml an empty
                    // document to write into.
                    NavigateBrowser(previewBrowser, Module1.cw<string>(3624079225u));
                    OpenNewDocument(GetBrowserDocument(previewBrowser), false);
                    // The body is written, and the browser shown, only when the HTML body is not
                    // empty.
                    if (!IsNullOrEmptyText(GetMessageBodyHtml(message)))
                    {
                        WriteHtml(GetBrowserDocument(previewBrowser), GetMessageBodyHtml(message));
                    }
                    RefreshControl(previewBrowser);
                    // Visibility uses the trimmed body, while the write above uses the untrimmed
                    // one. A body of three spaces is therefore written, but the browser is then
                    // hidden, and in that hidden case logoPictureBox keeps its previous
                    // visibility.
                    if (!StringEquals(TrimText(ObjectToString(GetMessageBodyHtml(message))), string.Empty))
                    {
                        SetControlVisible(logoPictureBox, false);
                        SetControlVisible(previewBrowser, true);
                    }
                    else
                    {
                        SetControlVisible(previewBrowser, false);
                    }
                }
                else
                {
                    // Record fields are appended in a fixed order, each only when not empty. A
                    // record with only Pager and Location set yields a recordText of two entries,
                    // pager first.
                    if (!IsNullOrEmptyText(record.OtherCountry))
                    {
                        recordText = ConcatFour(recordText, Module1.cy<string>(3968637918u), record.OtherCountry, Module1.cw<string>(237735113u));
                    }
                    if (!IsNullOrEmptyText(record.OtherPostalCode))
                    {
                        recordText = ConcatFour(recordText, Module1.cu<string>(3893494289u), record.OtherPostalCode, Module1.cx<string>(1743943966u));
                    }
                    if (!IsNullOrEmptyText(record.OtherStateOrProvince))
                    {
                        recordText = ConcatFour(recordText, Module1.cw<string>(671012218u), record.OtherStateOrProvince, Module1.cv<string>(484692154u));
                    }
                    if (!IsNullOrEmptyText(record.Assistant))
                    {
                        recordText = ConcatFour(recordText, Module1.cy<string>(1046165890u), record.Assistant, Module1.cy<string>(75990274u));
                    }
                    if (!IsNullOrEmptyText(record.ManagerName))
                    {
                        recordText = ConcatFour(recordText, Module1.cu<string>(604085998u), record.ManagerName, Module1.cy<string>(75990274u));
                    }
                    if (!IsNullOrEmptyText(record.SpouseName))
                    {
                        recordText = ConcatFour(recordText, Module1.cv<string>(375453830u), record.SpouseName, Module1.cw<string>(237735113u));
                    }
                    if (!IsNullOrEmptyText(record.Slot05))
                    {
                        recordText = ConcatFour(recordText, Module1.cv<string>(1529288807u), record.Slot05, Module1.cu<string>(4025309048u));
                    }
                    if (!IsNullOrEmptyText(record.Slot08))
                    {
                        recordText = ConcatFour(recordText, Module1.cx<string>(422647462u), record.Slot08, Module1.cy<string>(75990274u));
                    }
                    if (!IsNullOrEmptyText(record.Pager))
                    {
                        recordText = ConcatFour(recordText, Module1.cx<string>(1891005908u), record.Pager, Module1.cy<string>(75990274u));
                    }
                    if (!IsNullOrEmptyText(record.Location))
                    {
                        recordText = ConcatFour(recordText, Module1.cy<string>(2393062636u), record.Location, Module1.cv<string>(484692154u));
                    }
                    if (!IsNullOrEmptyText(record.PersonalHomePage))
                    {
                        recordText = ConcatFour(recordText, Module1.cy<string>(3060538419u), record.PersonalHomePage, Module1.cx<string>(1743943966u));
                    }
                    // The record detail file has its own name, and deleting it before the write
                    // leaves no text from a longer previous record.
                    dataPath = ConcatStrings(workFolder, Module1.cv<string>(2058327838u));
                    if (FileExists(dataPath))
                    {
                        DeleteFile(dataPath);
                    }
                    using (StreamWriter recordWriter = CreateStreamWriter(dataPath, false, GetUtf8Encoding()))
                    {
                        WriteText(recordWriter, recordText);
                        CloseWriter(recordWriter);
                    }
                    string notes = string.Empty;
                    try
                    {
                        // Only Notes goes into the body file; when it is empty, an empty body
                        // file is still written so the page link stays valid.
                        if (!IsNullOrEmptyText(record.Notes))
                        {
                            notes = ConcatStrings(notes, record.Notes);
                        }
                    }
                    catch
                    {
                    }
                    // The notes file name is record-specific.
                    bodyPath = ConcatStrings(workFolder, Module1.cx<string>(2419373778u));
                    try
                    {
                        StreamWriter notesWriter = CreateFileWriter(bodyPath);
                        WriteText(notesWriter, notes);
                        CloseWriter(notesWriter);
                    }
                    catch
                    {
                    }
                    // The record page reuses the calendar page's opening and preview file name, so
                    // viewing a record replaces the calendar's page on disk, and the calendar's
                    // page replaces the record's.
                    string recordPage = Module1.cx<string>(3153553001u);
                    recordPage = ConcatFour(recordPage, Module1.cu<string>(474781646u), dataPath, Module1.cx<string>(973187672u));
                    recordPage = ConcatFour(recordPage, Module1.cw<string>(2816404915u), bodyPath, Module1.cx<string>(973187672u));
                    recordPage = ConcatStrings(recordPage, Module1.cw<string>(2164377477u));
                    try
                    {
                        previewPath = ConcatStrings(workFolder, Module1.cy<string>(1594395922u));
                        if (FileExists(previewPath))
                        {
                            DeleteFile(previewPath);
                        }
                        using (StreamWriter recordPageWriter = CreateStreamWriter(previewPath, false, GetUtf8Encoding()))
                        {
                            WriteText(recordPageWriter, recordPage);
                            CloseWriter(recordPageWriter);
                        }
                    }
                    catch
                    {
                    }
                    if (StringNotEquals(previewPath, "") && FileExists(previewPath))
                    {
                        SetBrowserUrl(previewBrowser, CreateUri(previewPath));
                    }
                    // Clearing first means a record never shows entries left over from the
                    // previous item.
                    ClearListItems(GetListItems(attachmentListBox));
                    try
                    {
                        // A record lists a single entry, AttachmentName; adding a null value throws and is
                        // swallowed, which leaves the list empty and hidden.
                        AddListItem(GetListItems(attachmentListBox), record.AttachmentName);
                    }
                    catch
                    {
                    }
                    // As in the calendar branch, an empty list is hidden and the method returns
                    // before the final attachment block.
                    if (GetListItemCount(GetListItems(attachmentListBox)) == 0)
                    {
                        SetControlVisible(attachmentListBox, false);
                        return;
                    }
                    SetControlVisible(attachmentListBox, true);
                    if (GetListItemCount(GetListItems(attachmentListBox)) > 0)
                    {
                        SetSelectedIndex(attachmentListBox, 0);
                    }
                    return;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // This block serves the mail path. It returns for the subject-suffix views, for
                // itemKind 2 and for tasks. The record and shown-calendar paths reach it only when
                // an exception cut their branch short before its return.
                if (EndsWithText(ToLowerText(selectedViewName), Module1.cu<string>(1657033533u)) || itemKind == 2 || task != null)
                {
                    return;
                }
                // The list is cleared before enumerating. If reading the attachments fails, the
                // list ends empty while its visibility stays as it was.
                ClearListItems(GetListItems(attachmentListBox));
                foreach (MapiAttachment attachment in GetAttachments(message))
                {
                    // Each add has its own try, so one attachment whose name cannot be read or
                    // added does not stop the rest.
                    try
                    {
                        AddListItem(GetListItems(attachmentListBox), GetAttachmentFileName(attachment));
                    }
                    catch (Exception)
                    {
                    }
                }
                // An empty list is hidden; otherwise it is shown with the first attachment
                // selected.
                if (GetListItemCount(GetListItems(attachmentListBox)) == 0)
                {
                    SetControlVisible(attachmentListBox, false);
                    return;
                }
                SetControlVisible(attachmentListBox, true);
                if (GetListItemCount(GetListItems(attachmentListBox)) > 0)
                {
                    SetSelectedIndex(attachmentListBox, 0);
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
}
