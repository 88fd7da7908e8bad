// Replacement for the part of the Aspose.Email library's Outlook API (namespace
// Aspose.Email.Outlook) that this program uses: MAPI messages, calendar items and tasks. The real
// library is paid and not available; Outlook .msg files are written with MsgKit (see Msg.cs),
// calendar items with the iCalendar code in Ics.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aspose.Email.Mail;
using Aspose.Email.Outlook.Pst;

namespace Aspose.Email.Outlook
{
    public class MapiMessageItemBase
    {
        internal MapiMessageItemBase()
        {
        }

        public string Subject { get; internal set; }

        public string Body { get; set; }

        /// <summary>
        /// The HTML body; for an item with only a plain-text body, that text HTML-encoded with
        /// its line breaks kept.
        /// </summary>
        public string BodyHtml
        {
            get { return string.IsNullOrEmpty(HtmlBody) ? HtmlPage.TextToHtml(Body) : HtmlBody; }
        }

        public BodyContentType BodyType
        {
            get { return string.IsNullOrEmpty(HtmlBody) ? BodyContentType.PlainText : BodyContentType.Html; }
        }

        internal string HtmlBody { get; set; }

        public MapiSensitivity Sensitivity { get; internal set; }

        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();
    }

    public class MapiMessage : MapiMessageItemBase
    {
        internal MapiMessage()
        {
            MessageClass = "IPM.Note";
        }

        /// <summary>
        /// The display names of the To recipients, separated by "; ".
        /// </summary>
        public string DisplayTo
        {
            get { return Display(To); }
        }

        public string DisplayCc
        {
            get { return Display(Cc); }
        }

        /// <summary>
        /// The address of the Sender, or of the From address when there is no separate sender.
        /// </summary>
        public string SenderEmailAddress
        {
            get
            {
                MailAddress sender = Sender ?? From;
                return sender == null ? string.Empty : sender.Address;
            }
        }

        public string MessageClass { get; internal set; }

        internal MailAddress From { get; set; }

        internal MailAddress Sender { get; set; }

        internal List<MailAddress> To { get; } = new List<MailAddress>();

        internal List<MailAddress> Cc { get; } = new List<MailAddress>();

        internal List<MailAddress> Bcc { get; } = new List<MailAddress>();

        internal DateTime Date { get; set; }

        internal MapiMessageFlags Flags { get; private set; }

        /// <summary>
        /// Copies the message's addresses, subject, bodies, date and attachments. The message
        /// class is "IPM.Note".
        /// </summary>
        public static MapiMessage FromMailMessage(MailMessage message, MapiConversionOptions options)
        {
            MapiMessage result = new MapiMessage();
            result.From = message.From;
            result.Sender = message.Sender;
            result.To.AddRange(message.To.Items);
            result.Cc.AddRange(message.CC.Items);
            result.Bcc.AddRange(message.Bcc.Items);
            result.Subject = message.Subject;
            result.Body = message.Body;
            result.HtmlBody = message.HtmlBody;
            result.Date = message.Date;
            foreach (Attachment attachment in message.Attachments.Items)
            {
                result.Attachments.Add(attachment.Name, attachment.Data);
            }
            return result;
        }

        public void SetMessageFlags(MapiMessageFlags flags)
        {
            Flags |= flags;
        }

        /// <summary>
        /// Writes the message as an Outlook .msg file (MsgKit).
        /// </summary>
        public void Save(string fileName)
        {
            MsgFile.WriteMessage(this, fileName);
        }

        // Builds the MailMessage back from this message.
        internal MailMessage ToMailMessage()
        {
            MailMessage message = new MailMessage();
            message.From = From;
            message.Sender = Sender;
            message.To.Items.AddRange(To);
            message.CC.Items.AddRange(Cc);
            message.Bcc.Items.AddRange(Bcc);
            message.Subject = Subject ?? string.Empty;
            message.Body = Body ?? string.Empty;
            message.HtmlBody = HtmlBody;
            message.Date = Date;
            foreach (MapiAttachment attachment in Attachments)
            {
                message.Attachments.Add(new Attachment(attachment.LongFileName, attachment.Data));
            }
            return message;
        }

        private static string Display(List<MailAddress> addresses)
        {
            return string.Join("; ", addresses.Select(a => a.ShownName));
        }
    }

    [Flags]
    public enum MapiMessageFlags
    {
        MSGFLAG_READ = 1
    }

    public class MapiConversionOptions
    {
        private MapiConversionOptions()
        {
        }

        public static MapiConversionOptions UnicodeFormat
        {
            get { return new MapiConversionOptions(); }
        }
    }

    public class MailMessageInterpretorFactory
    {
        private MailMessageInterpretorFactory()
        {
        }

        public static MailMessageInterpretorFactory Instance { get; } = new MailMessageInterpretorFactory();

        /// <summary>
        /// One interpretor serves every message class.
        /// </summary>
        public MailMessageInterpretor GetIntepretor(string messageClass)
        {
            return new MailMessageInterpretor();
        }
    }

    public class MailMessageInterpretor
    {
        internal MailMessageInterpretor()
        {
        }

        public MailMessage Interpret(MapiMessage message)
        {
            return message.ToMailMessage();
        }
    }

    public class MapiAttachment
    {
        internal MapiAttachment(string name, byte[] data)
        {
            LongFileName = name;
            Data = data ?? new byte[0];
        }

        public string LongFileName { get; private set; }

        internal byte[] Data { get; private set; }
    }

    public class MapiAttachmentCollection : IEnumerable<MapiAttachment>
    {
        private readonly List<MapiAttachment> items = new List<MapiAttachment>();

        internal MapiAttachmentCollection()
        {
        }

        public void Add(string name, byte[] data)
        {
            items.Add(new MapiAttachment(name, data));
        }

        public IEnumerator<MapiAttachment> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public enum BodyContentType
    {
        PlainText,
        Html
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        public MapiCalendar()
        {
        }

        public MapiCalendar(string location, string summary, string description, DateTime startDate, DateTime endDate)
        {
            Location = location;
            Subject = summary;
            Body = description;
            StartDate = startDate;
            EndDate = endDate;
        }

        public string Location { get; private set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        /// <summary>
        /// The zone the start and end times are in. Without one they are written as floating
        /// (zone-less) times; with one they are written in UTC.
        /// </summary>
        public MapiCalendarTimeZone StartDateTimeZone { internal get; set; }

        /// <summary>
        /// Writes an iCalendar (.ics) file with one event.
        /// </summary>
        public void Save(string fileName, AppointmentSaveFormat format)
        {
            IcsEvent item = new IcsEvent();
            item.Summary = Subject;
            item.Description = Body;
            item.Location = Location;
            item.Start = StartDate;
            item.End = EndDate;
            item.TimeZone = StartDateTimeZone == null ? null : StartDateTimeZone.TimeZone;
            item.Attachments.AddRange(Attachments);
            IcsFile.Write(fileName, item);
        }
    }

    public class MapiCalendarTimeZone
    {
        public MapiCalendarTimeZone(TimeZoneInfo timeZone)
        {
            TimeZone = timeZone;
        }

        internal TimeZoneInfo TimeZone { get; private set; }
    }

    public class MapiTask : MapiMessageItemBase
    {
        public MapiTask(string subject, string body, DateTime startDate, DateTime dueDate)
        {
            Subject = subject;
            Body = body;
            StartDate = startDate;
            DueDate = dueDate;
        }

        public DateTime StartDate { get; private set; }

        public DateTime DueDate { get; private set; }

        // The program never sets these, so a task stays not started, at 0 percent.
        public MapiTaskStatus Status { get; private set; }

        public int PercentComplete { get; private set; }

        /// <summary>
        /// Writes the task as an Outlook task .msg file (MsgKit).
        /// </summary>
        public void Save(string fileName, TaskSaveFormat format)
        {
            MsgFile.WriteTask(this, fileName);
        }
    }

    // Waiting and WaitingOnOthers are two names the program uses for the same status.
    public enum MapiTaskStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Complete = 2,
        Waiting = 3,
        WaitingOnOthers = 3,
        Deferred = 4
    }

    public enum TaskSaveFormat
    {
        Msg
    }
}
