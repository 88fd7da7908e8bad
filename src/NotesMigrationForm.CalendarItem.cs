/*
 * Converts a Notes document into an Aspose MapiCalendar. Summary, start, end, location and body
 * text are read from named items, an Appointment is built from them, and the appointment's fields
 * are then copied into a new MapiCalendar with a start time zone set from a fixed id. Files listed
 * in one named item are copied out through the temp folder and added as attachments. Most reads
 * are wrapped in empty catches, so an unreadable item leaves its field empty rather than stopping
 * the conversion.
 */
using System;
using System.Windows.Forms;
using Domino;

using Aspose.Email.Mail;
using Aspose.Email.Outlook;

public partial class NotesMigrationForm : System.Windows.Forms.Form
{
    private Aspose.Email.Outlook.MapiCalendar ConvertToMapiCalendar(Domino.NotesDocument document)
    {
        CreateMapiCalendar();

        string summary = String.Empty, startText = String.Empty, endText = String.Empty, description = String.Empty, location = String.Empty;
        string shortSummary = String.Empty;
        try
        {
            Domino.NotesItem subjectItem = GetFirstItemNamed(document, Module1.cw<string>(2130630648u));
            if (GetItemText(subjectItem) != null)
            {
                summary = TrimText(ObjectToText(GetItemText(subjectItem)));
            }
            // Only summaries longer than 250 characters after CollapseSpaces are cut, and they are
            // cut to 100. A 300-character summary becomes 100 characters, while a 200-character
            // one is kept whole.
            shortSummary = CollapseSpaces(summary);
            if (GetStringLength(shortSummary) > 250)
            {
                shortSummary = SubstringAt(shortSummary, 0, 100);
            }
        }
        catch { }

        // Each field has its own try, so a failed start read still lets end and location be read.
        // A failed field stays String.Empty.
        try { startText = FirstValueText(GetItemValueByName(document, Module1.cv<string>(964680040u))); } catch { }
        try { endText = FirstValueText(GetItemValueByName(document, Module1.cv<string>(3530128805u))); } catch { }
        try { location = FirstValueText(GetItemValueByName(document, Module1.cw<string>(60970436u))); } catch { }

        try
        {
            Domino.NotesItem bodyItem = GetFirstItemNamed(document, Module1.cw<string>(1230412927u));
            if (GetItemText(bodyItem) != null)
            {
                description = TrimText(ObjectToText(GetItemText(bodyItem)));
            }
        }
        catch { }

        GetDocumentItems(document);

        Aspose.Email.Mail.MailAddressCollection attendees = CreateMailAddressCollection();

        // Start and end are parsed from the extracted text; a date that failed to read is left
        // empty, as DateTime.MinValue.
        Aspose.Email.Mail.Appointment appointment = CreateAppointment(location, GetStringLength(startText) > 0 ? ParseDateTime(startText) : DateTime.MinValue, GetStringLength(endText) > 0 ? ParseDateTime(endText) : DateTime.MinValue, null, attendees);

        try
        {
            SetAppointmentSummary(appointment, shortSummary);
        }
        catch { }

        try
        {
            SetAppointmentDescription(appointment, description);
        }
        catch { }

        // The calendar takes its values back from the appointment, so a failed summary or
        // description setter leaves that field as the appointment holds it.
        Aspose.Email.Outlook.MapiCalendar mapiCalendar = CreateMapiCalendarFromFields(GetAppointmentLocation(appointment), GetAppointmentSummary(appointment), GetAppointmentDescription(appointment), GetAppointmentStart(appointment), GetAppointmentEnd(appointment));

        SetCalendarStartTimeZone(mapiCalendar, CreateCalendarTimeZone(FindTimeZoneById(Module1.cu<string>(508047604u))));

        if (HasEmbeddedObjects(document))
        {
            object[] items = (object[])GetDocumentItems(document);
            for (int itemIndex = 0; itemIndex < items.Length; itemIndex++)
            {
                Domino.NotesItem item = (Domino.NotesItem)items[itemIndex];
                if (AreEqualText(GetItemName(item), Module1.cu<string>(2766162153u)))
                {
                    // Each value of the matching item is used as an attachment name to look up the
                    // embedded object.
                    object[] fileNames = (object[])GetItemValues(item);
                    for (int fileIndex = 0; fileIndex < fileNames.Length; fileIndex++)
                    {
                        string attachmentName = GetEmbeddedName(GetAttachmentByName(document, ObjectToText(fileNames[fileIndex])));
                        // GetFileName drops any directory part of the embedded name, so only the
                        // bare file name is appended to the temp folder path.
                        string tempFilePath = ConcatStrings(GetTempFolderPath(), System.IO.Path.GetFileName(attachmentName));
                        ExtractEmbeddedFile(GetAttachmentByName(document, ObjectToText(fileNames[fileIndex])), tempFilePath);
                        // The attachment takes the full embedded name, while the temp file is only
                        // a staging copy. Its bytes are read before the file is deleted on the
                        // next line.
                        AddAttachment(GetCalendarAttachments(mapiCalendar), attachmentName, ReadAllBytes(tempFilePath));
                        DeleteFile(tempFilePath);
                    }
                }
            }
        }

        return mapiCalendar;
    }
}
