// Replacement for the part of the Aspose.Email library's Outlook API (namespace
// Aspose.Email.Outlook) that this program uses: MAPI messages, calendar items and tasks. The real
// library is paid and not available; Outlook .msg files are written with MsgKit, calendar items
// with the iCalendar code in Ics.cs.
using System;
using System.Collections;
using System.Collections.Generic;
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

        public string BodyHtml
        {
            get { throw new NotImplementedException(); }
        }

        public BodyContentType BodyType
        {
            get { throw new NotImplementedException(); }
        }

        public MapiSensitivity Sensitivity { get; internal set; }

        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();
    }

    public class MapiMessage : MapiMessageItemBase
    {
        internal MapiMessage()
        {
        }

        public string DisplayTo
        {
            get { throw new NotImplementedException(); }
        }

        public string DisplayCc
        {
            get { throw new NotImplementedException(); }
        }

        public string SenderEmailAddress
        {
            get { throw new NotImplementedException(); }
        }

        public string MessageClass { get; internal set; }

        public static MapiMessage FromMailMessage(MailMessage message, MapiConversionOptions options)
        {
            throw new NotImplementedException();
        }

        public void SetMessageFlags(MapiMessageFlags flags)
        {
            throw new NotImplementedException();
        }

        public void Save(string fileName)
        {
            throw new NotImplementedException();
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

        public MailMessageInterpretor GetIntepretor(string messageClass)
        {
            throw new NotImplementedException();
        }
    }

    public class MailMessageInterpretor
    {
        internal MailMessageInterpretor()
        {
        }

        public MailMessage Interpret(MapiMessage message)
        {
            throw new NotImplementedException();
        }
    }

    public class MapiAttachment
    {
        internal MapiAttachment(string name, byte[] data)
        {
            LongFileName = name;
            Data = data;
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

        public MapiCalendarTimeZone StartDateTimeZone { internal get; set; }

        public void Save(string fileName, AppointmentSaveFormat format)
        {
            throw new NotImplementedException();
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

        public MapiTaskStatus Status { get; private set; }

        public int PercentComplete { get; private set; }

        public void Save(string fileName, TaskSaveFormat format)
        {
            throw new NotImplementedException();
        }
    }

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
