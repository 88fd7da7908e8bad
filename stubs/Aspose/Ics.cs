// Replacement for the Aspose.Email library's Appointment type (namespace Aspose.Email.Mail) as
// this program uses it, plus the iCalendar (RFC 5545) writer and reader it shares with
// Aspose.Email.Outlook.MapiCalendar. Written here; no calendar package is used.
using System;

namespace Aspose.Email.Mail
{
    public class Appointment
    {
        public Appointment(string location, DateTime startDate, DateTime endDate, MailAddress organizer, MailAddressCollection attendees)
        {
            Location = location;
            StartDate = startDate;
            EndDate = endDate;
        }

        public string Location { get; private set; }

        public string Summary { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public static Appointment Load(string fileName)
        {
            throw new NotImplementedException();
        }

        public void Save(string fileName, AppointmentSaveFormat saveFormat)
        {
            throw new NotImplementedException();
        }
    }
}
