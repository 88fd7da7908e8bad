// Replacement for the Aspose.Email library's mboxrd writer (namespace Aspose.Email.Formats.Mbox)
// as this program uses it. Each message is written as MIME by MimeKit, behind a "From " line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Formats.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        private static readonly Regex FromLine = new Regex("^>*From ", RegexOptions.Multiline);

        private readonly Stream stream;
        private readonly bool leaveOpen;
        private bool disposed;

        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
        }

        /// <summary>
        /// Appends the message: a "From sender date" line, the MIME text with every line that
        /// matches /^>*From / quoted with one more '>', and a blank line.
        /// </summary>
        public void WriteMessage(MailMessage message)
        {
            MimeMessage mime = MimeConversion.ToMime(message);
            FormatOptions format = FormatOptions.Default.Clone();
            format.NewLineFormat = NewLineFormat.Unix;
            string text;
            using (MemoryStream content = new MemoryStream())
            {
                mime.WriteTo(format, content);
                // The MIME text is 7-bit after ToMime, so Latin-1 keeps every byte as it is.
                text = Encoding.GetEncoding("ISO-8859-1").GetString(content.ToArray());
            }
            text = FromLine.Replace(text, ">$0");
            if (!text.EndsWith("\n", StringComparison.Ordinal))
            {
                text += "\n";
            }
            StringBuilder entry = new StringBuilder();
            entry.Append("From ").Append(EnvelopeSender(message)).Append(' ').Append(AscTime(message.Date)).Append('\n');
            entry.Append(text).Append('\n');
            byte[] data = Encoding.GetEncoding("ISO-8859-1").GetBytes(entry.ToString());
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        /// <summary>
        /// Flushes; closes the stream unless the writer was made with leaveOpen.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            stream.Flush();
            if (!leaveOpen)
            {
                stream.Dispose();
            }
        }

        // The From or else Sender address when it is a plain address, otherwise MAILER-DAEMON.
        private static string EnvelopeSender(MailMessage message)
        {
            foreach (MailAddress sender in new[] { message.From, message.Sender })
            {
                if (sender != null && sender.Address.Contains("@") && !sender.Address.Any(char.IsWhiteSpace))
                {
                    return sender.Address;
                }
            }
            return "MAILER-DAEMON";
        }

        // asctime form, in UTC: "Wed Mar  4 10:11:12 2020".
        private static string AscTime(DateTime date)
        {
            DateTime utc = date.Kind == DateTimeKind.Utc ? date : SafeToUniversal(date);
            return utc.ToString("ddd MMM ", CultureInfo.InvariantCulture)
                + utc.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2)
                + utc.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture);
        }

        private static DateTime SafeToUniversal(DateTime date)
        {
            try
            {
                return date.ToUniversalTime();
            }
            catch (ArgumentException)
            {
                return date;
            }
        }
    }
}
