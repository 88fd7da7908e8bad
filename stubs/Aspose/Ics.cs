// Replacement for the Aspose.Email library's Appointment type (namespace Aspose.Email.Mail) as
// this program uses it, plus the iCalendar (RFC 5545) writer and reader it shares with
// Aspose.Email.Outlook.MapiCalendar, and the content-line helpers (escaping, folding, parsing)
// shared with the vCard code in Contact.cs. Written here; no calendar package is used.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Outlook;

namespace Aspose.Email.Mail
{
    public class Appointment
    {
        private readonly MailAddress organizer;
        private readonly List<MailAddress> attendees = new List<MailAddress>();

        public Appointment(string location, DateTime startDate, DateTime endDate, MailAddress organizer, MailAddressCollection attendees)
        {
            Location = location;
            StartDate = startDate;
            EndDate = endDate;
            // Organizer and attendees are kept only so that Save can write them. This stub gives
            // them no public property, while Aspose.Email's Appointment exposes them as Organizer
            // and Attendees.
            this.organizer = organizer;
            if (attendees != null)
            {
                this.attendees.AddRange(attendees.Items);
            }
        }

        public string Location { get; private set; }

        public string Summary { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        /// <summary>
        /// Reads the first event of an iCalendar (.ics) file. Times given in UTC or with a known
        /// TZID come back as local times, floating times unchanged.
        /// </summary>
        public static Appointment Load(string fileName)
        {
            IcsEvent item = IcsFile.Read(fileName);
            // Read does not parse ORGANIZER or ATTENDEE lines, so a loaded appointment has no
            // organizer and no attendees. Aspose.Email fills these in from the file.
            Appointment appointment = new Appointment(item.Location, item.Start, item.End, null, null);
            appointment.Summary = item.Summary;
            appointment.Description = item.Description;
            return appointment;
        }

        /// <summary>
        /// Writes an iCalendar (.ics) file with one event; the times are written as floating
        /// (zone-less) times.
        /// </summary>
        public void Save(string fileName, AppointmentSaveFormat saveFormat)
        {
            // The saveFormat argument is never read, and iCalendar is always written. Aspose.Email
            // writes whichever format the argument selects.
            IcsEvent item = new IcsEvent();
            item.Summary = Summary;
            item.Description = Description;
            item.Location = Location;
            item.Start = StartDate;
            item.End = EndDate;
            item.Organizer = organizer;
            item.Attendees.AddRange(attendees);
            IcsFile.Write(fileName, item);
        }
    }

    // The fields of one VEVENT.
    internal class IcsEvent
    {
        internal string Summary { get; set; }

        internal string Description { get; set; }

        internal string Location { get; set; }

        internal DateTime Start { get; set; }

        internal DateTime End { get; set; }

        // When set, Start and End are wall times in this zone and are written in UTC.
        internal TimeZoneInfo TimeZone { get; set; }

        internal MailAddress Organizer { get; set; }

        internal List<MailAddress> Attendees { get; } = new List<MailAddress>();

        internal List<MapiAttachment> Attachments { get; } = new List<MapiAttachment>();
    }

    internal static class IcsFile
    {
        internal static void Write(string fileName, IcsEvent item)
        {
            ContentWriter writer = new ContentWriter();
            writer.Add("BEGIN", "VCALENDAR");
            writer.Add("PRODID", "-//Notes mail converter//Aspose.Email replacement//EN");
            writer.Add("VERSION", "2.0");
            writer.Add("CALSCALE", "GREGORIAN");
            writer.Add("METHOD", "PUBLISH");
            writer.Add("BEGIN", "VEVENT");
            writer.Add("UID", Guid.NewGuid().ToString());
            writer.Add("DTSTAMP", DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture));
            writer.Add("DTSTART", FormatTime(item.Start, item.TimeZone));
            writer.Add("DTEND", FormatTime(item.End, item.TimeZone));
            writer.AddText("SUMMARY", item.Summary);
            writer.AddText("DESCRIPTION", item.Description);
            writer.AddText("LOCATION", item.Location);
            if (item.Organizer != null)
            {
                writer.Add("ORGANIZER;CN=" + ContentLine.ParameterValue(item.Organizer.ShownName), "mailto:" + item.Organizer.Address);
            }
            foreach (MailAddress attendee in item.Attendees)
            {
                writer.Add("ATTENDEE;ROLE=REQ-PARTICIPANT;CN=" + ContentLine.ParameterValue(attendee.ShownName), "mailto:" + attendee.Address);
            }
            foreach (MapiAttachment attachment in item.Attachments)
            {
                string type = MimeKit.MimeTypes.GetMimeType(attachment.LongFileName ?? string.Empty);
                writer.Add("ATTACH;FMTTYPE=" + type + ";ENCODING=BASE64;VALUE=BINARY;X-FILENAME=" + ContentLine.ParameterValue(attachment.LongFileName), Convert.ToBase64String(attachment.Data));
            }
            writer.Add("END", "VEVENT");
            writer.Add("END", "VCALENDAR");
            writer.Save(fileName);
        }

        internal static IcsEvent Read(string fileName)
        {
            IcsEvent item = new IcsEvent();
            bool inEvent = false;
            bool hasEnd = false;
            int nested = 0;
            foreach (ContentLine line in ContentLine.ReadAll(File.ReadAllText(fileName, Encoding.UTF8)))
            {
                if (line.Name == "BEGIN")
                {
                    if (inEvent)
                    {
                        nested++;
                    }
                    else if (line.Value.Equals("VEVENT", StringComparison.OrdinalIgnoreCase))
                    {
                        inEvent = true;
                    }
                    continue;
                }
                if (line.Name == "END" && inEvent)
                {
                    if (nested == 0)
                    {
                        break;
                    }
                    nested--;
                    continue;
                }
                if (!inEvent || nested > 0)
                {
                    continue;
                }
                switch (line.Name)
                {
                    case "SUMMARY":
                        item.Summary = ContentLine.Unescape(line.Value);
                        break;
                    case "DESCRIPTION":
                        item.Description = ContentLine.Unescape(line.Value);
                        break;
                    case "LOCATION":
                        item.Location = ContentLine.Unescape(line.Value);
                        break;
                    case "DTSTART":
                        item.Start = ParseTime(line);
                        break;
                    case "DTEND":
                        item.End = ParseTime(line);
                        hasEnd = true;
                        break;
                }
            }
            if (!inEvent)
            {
                throw new FormatException("No VEVENT in " + fileName);
            }
            if (!hasEnd)
            {
                item.End = item.Start;
            }
            return item;
        }

        private static string FormatTime(DateTime time, TimeZoneInfo zone)
        {
            if (zone == null)
            {
                return time.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            }
            DateTime utc;
            try
            {
                utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(time, DateTimeKind.Unspecified), zone);
            }
            catch (ArgumentException)
            {
                // An invalid wall time (in a daylight-saving gap) is taken at the standard offset.
                utc = DateTime.SpecifyKind(time - zone.BaseUtcOffset, DateTimeKind.Utc);
            }
            return utc.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        }

        private static DateTime ParseTime(ContentLine line)
        {
            string value = line.Value.Trim();
            if (value.Length == 8)
            {
                return DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
            }
            if (value.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
            {
                DateTime utc = DateTime.ParseExact(value.Substring(0, value.Length - 1), "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
                return DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();
            }
            DateTime time = DateTime.ParseExact(value, "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            string zoneId = line.Parameter("TZID");
            if (zoneId != null)
            {
                try
                {
                    return TimeZoneInfo.ConvertTime(time, TimeZoneInfo.FindSystemTimeZoneById(zoneId), TimeZoneInfo.Local);
                }
                catch (Exception e) when (e is TimeZoneNotFoundException || e is InvalidTimeZoneException || e is ArgumentException)
                {
                    // An unknown zone leaves the time as a floating time.
                }
            }
            return time;
        }
    }

    // One parsed content line ("NAME;PARAM=value:value") of an iCalendar or vCard file.
    internal class ContentLine
    {
        internal string Name { get; private set; }

        internal string Value { get; private set; }

        // Parameter names (upper case) with their values, in order; a parameter without '='
        // (vCard 2.1 style "TEL;WORK") is kept as a TYPE value.
        internal List<KeyValuePair<string, string>> Parameters { get; } = new List<KeyValuePair<string, string>>();

        internal string Parameter(string name)
        {
            return Parameters.Where(p => p.Key == name).Select(p => p.Value).FirstOrDefault();
        }

        // The TYPE values, upper case, split on commas.
        internal HashSet<string> Types
        {
            get
            {
                return new HashSet<string>(Parameters.Where(p => p.Key == "TYPE")
                    .SelectMany(p => p.Value.Split(','))
                    .Select(t => t.Trim().ToUpperInvariant()));
            }
        }

        /// <summary>
        /// Unfolds the text and parses each non-empty line; group prefixes ("item1.") are dropped.
        /// </summary>
        internal static List<ContentLine> ReadAll(string text)
        {
            List<string> lines = new List<string>();
            foreach (string raw in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                if ((raw.StartsWith(" ") || raw.StartsWith("\t")) && lines.Count > 0)
                {
                    lines[lines.Count - 1] += raw.Substring(1);
                }
                else
                {
                    lines.Add(raw);
                }
            }
            return lines.Where(l => l.Trim().Length > 0).Select(Parse).Where(l => l != null).ToList();
        }

        private static ContentLine Parse(string line)
        {
            bool quoted = false;
            List<string> parts = new List<string>();
            StringBuilder part = new StringBuilder();
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (!quoted && (c == ';' || c == ':'))
                {
                    parts.Add(part.ToString());
                    part.Clear();
                    if (c == ':')
                    {
                        ContentLine result = new ContentLine();
                        string name = parts[0].Trim().ToUpperInvariant();
                        int dot = name.LastIndexOf('.');
                        result.Name = dot >= 0 ? name.Substring(dot + 1) : name;
                        foreach (string parameter in parts.Skip(1))
                        {
                            int equals = parameter.IndexOf('=');
                            string key = equals < 0 ? "TYPE" : parameter.Substring(0, equals).Trim().ToUpperInvariant();
                            string value = equals < 0 ? parameter : parameter.Substring(equals + 1);
                            result.Parameters.Add(new KeyValuePair<string, string>(key, value.Replace("\"", string.Empty)));
                        }
                        result.Value = line.Substring(i + 1);
                        return result;
                    }
                    continue;
                }
                part.Append(c);
            }
            return null;
        }

        // TEXT escaping: backslash, semicolon, comma and line breaks.
        internal static string Escape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            string normalized = (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
            foreach (char c in normalized)
            {
                switch (c)
                {
                    case '\\':
                        escaped.Append("\\\\");
                        break;
                    case ';':
                        escaped.Append("\\;");
                        break;
                    case ',':
                        escaped.Append("\\,");
                        break;
                    case '\n':
                        escaped.Append("\\n");
                        break;
                    default:
                        escaped.Append(c);
                        break;
                }
            }
            return escaped.ToString();
        }

        internal static string Unescape(string text)
        {
            StringBuilder plain = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    if (next == 'n' || next == 'N')
                    {
                        plain.Append(Environment.NewLine);
                    }
                    else
                    {
                        plain.Append(next);
                    }
                }
                else
                {
                    plain.Append(c);
                }
            }
            return plain.ToString();
        }

        // Splits a structured value (N, ADR, ORG) on unescaped semicolons and unescapes each part.
        internal static string[] SplitComponents(string value)
        {
            List<string> components = new List<string>();
            int start = 0;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\')
                {
                    i++;
                }
                else if (value[i] == ';')
                {
                    components.Add(Unescape(value.Substring(start, i - start)));
                    start = i + 1;
                }
            }
            components.Add(Unescape(value.Substring(start)));
            return components.ToArray();
        }

        // A parameter value, quoted when it holds ':', ';' or ','; double quotes are dropped.
        internal static string ParameterValue(string value)
        {
            string clean = (value ?? string.Empty).Replace("\"", string.Empty).Replace("\r", " ").Replace("\n", " ");
            return clean.IndexOfAny(new[] { ':', ';', ',' }) >= 0 ? "\"" + clean + "\"" : clean;
        }
    }

    // Collects content lines and writes them folded at 75 octets, CRLF-terminated, in UTF-8.
    internal class ContentWriter
    {
        private readonly StringBuilder text = new StringBuilder();

        // Adds a line whose value is already in its final form.
        internal void Add(string nameAndParameters, string value)
        {
            Fold(nameAndParameters + ":" + value);
        }

        // Adds a TEXT value, escaped; skipped when empty.
        internal void AddText(string nameAndParameters, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Add(nameAndParameters, ContentLine.Escape(value));
            }
        }

        internal byte[] ToBytes()
        {
            return new UTF8Encoding(false).GetBytes(text.ToString());
        }

        internal void Save(string fileName)
        {
            File.WriteAllBytes(fileName, ToBytes());
        }

        private void Fold(string line)
        {
            int octets = 0;
            for (int i = 0; i < line.Length; i++)
            {
                int length = char.IsHighSurrogate(line[i]) && i + 1 < line.Length ? 2 : 1;
                int size = Encoding.UTF8.GetByteCount(line.Substring(i, length));
                if (octets + size > 75)
                {
                    text.Append("\r\n ");
                    octets = 1;
                }
                text.Append(line, i, length);
                octets += size;
                i += length - 1;
            }
            text.Append("\r\n");
        }
    }
}
