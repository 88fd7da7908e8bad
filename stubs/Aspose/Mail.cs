// Replacement for the part of the Aspose.Email library's API (namespace Aspose.Email.Mail) that
// this program uses: mail messages, addresses, attachments and save options. The real library
// is paid and not available. Reading and writing .eml (MIME) is handed to MimeKit; reading a
// .msg back goes through MsgFile (Msg.cs); the HTML page of a message is written here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Outlook;
using MimeKit;

namespace Aspose.Email.Mail
{
    public class MailMessage
    {
        private MailAddressCollection to = new MailAddressCollection();
        private MailAddressCollection cc = new MailAddressCollection();
        private MailAddressCollection bcc = new MailAddressCollection();
        private string subject = string.Empty;
        private string body = string.Empty;

        public MailMessage()
        {
        }

        public MailAddress From { internal get; set; }

        public MailAddress Sender { internal get; set; }

        public MailAddressCollection To
        {
            internal get { return to; }
            set { to = value ?? new MailAddressCollection(); }
        }

        public MailAddressCollection CC
        {
            internal get { return cc; }
            set { cc = value ?? new MailAddressCollection(); }
        }

        public MailAddressCollection Bcc
        {
            internal get { return bcc; }
            set { bcc = value ?? new MailAddressCollection(); }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value ?? string.Empty; }
        }

        public string Body
        {
            get { return body; }
            set { body = value ?? string.Empty; }
        }

        public DateTime Date { internal get; set; } = DateTime.Now;

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        // The HTML body, if the message was read from a file that had one.
        internal string HtmlBody { get; set; }

        /// <summary>
        /// Reads an .eml (MIME) file, or an Outlook .msg file (recognised by its compound file
        /// signature).
        /// </summary>
        public static MailMessage Load(string fileName)
        {
            if (MsgFile.IsCompoundFile(fileName))
            {
                return MsgFile.ReadMessage(fileName);
            }
            return MimeConversion.FromMime(MimeMessage.Load(fileName));
        }

        /// <summary>
        /// Writes the message as an .eml (MIME) file.
        /// </summary>
        public void Save(string fileName)
        {
            Save(fileName, SaveOptions.DefaultEml);
        }

        /// <summary>
        /// Writes an HTML page for HtmlSaveOptions, otherwise an .eml (MIME) file.
        /// </summary>
        public void Save(string fileName, SaveOptions options)
        {
            HtmlSaveOptions htmlOptions = options as HtmlSaveOptions;
            if (htmlOptions != null)
            {
                File.WriteAllText(fileName, HtmlPage.Write(this, htmlOptions.HtmlFormatOptions), new UTF8Encoding(false));
                return;
            }
            MimeMessage mime = MimeConversion.ToMime(this);
            FormatOptions format = FormatOptions.Default.Clone();
            format.NewLineFormat = NewLineFormat.Dos;
            using (FileStream stream = File.Create(fileName))
            {
                mime.WriteTo(format, stream);
            }
        }
    }

    public class MailAddress
    {
        internal MailAddress(string displayName, string address)
        {
            DisplayName = displayName ?? string.Empty;
            Address = address ?? string.Empty;
        }

        // The display name; for text that is not an e-mail address (a Notes name such as
        // "CN=John Doe/O=Acme") both the name and the address hold that text.
        internal string DisplayName { get; private set; }

        internal string Address { get; private set; }

        // The name when there is one, otherwise the address.
        internal string ShownName
        {
            get { return DisplayName.Length > 0 ? DisplayName : Address; }
        }

        // "Name <address>", or just one of them when the other adds nothing.
        internal string FullText
        {
            get
            {
                if (DisplayName.Length == 0 || DisplayName == Address)
                {
                    return Address.Length > 0 ? Address : DisplayName;
                }
                return Address.Length == 0 ? DisplayName : DisplayName + " <" + Address + ">";
            }
        }

        /// <summary>
        /// Accepts "address", "Name &lt;address&gt;" or any other text, which is kept as both name
        /// and address. Null or blank text gives null; nothing throws.
        /// </summary>
        public static implicit operator MailAddress(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                return null;
            }
            string text = address.Trim();
            MailboxAddress parsed;
            if (MailboxAddress.TryParse(text, out parsed) && parsed.Address.Contains("@"))
            {
                return new MailAddress(parsed.Name, parsed.Address);
            }
            return new MailAddress(text, text);
        }
    }

    public class MailAddressCollection
    {
        public MailAddressCollection()
        {
        }

        internal List<MailAddress> Items { get; } = new List<MailAddress>();

        /// <summary>
        /// Splits the text on ',' and ';' (outside quotes and angle brackets) and converts each
        /// part as MailAddress does. Null or blank text gives an empty collection.
        /// </summary>
        public static implicit operator MailAddressCollection(string addresses)
        {
            MailAddressCollection collection = new MailAddressCollection();
            if (addresses == null)
            {
                return collection;
            }
            StringBuilder part = new StringBuilder();
            bool quoted = false;
            bool angled = false;
            foreach (char c in addresses + ",")
            {
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == '<' && !quoted)
                {
                    angled = true;
                }
                else if (c == '>' && !quoted)
                {
                    angled = false;
                }
                if ((c == ',' || c == ';') && !quoted && !angled)
                {
                    MailAddress address = part.ToString();
                    if (address != null)
                    {
                        collection.Items.Add(address);
                    }
                    part.Clear();
                }
                else
                {
                    part.Append(c);
                }
            }
            return collection;
        }
    }

    public class Attachment
    {
        /// <summary>
        /// Reads the file at once; the attachment is named after the file.
        /// </summary>
        public Attachment(string fileName)
        {
            Name = Path.GetFileName(fileName);
            Data = File.ReadAllBytes(fileName);
        }

        internal Attachment(string name, byte[] data)
        {
            Name = name;
            Data = data ?? new byte[0];
        }

        internal string Name { get; private set; }

        internal byte[] Data { get; private set; }
    }

    public class AttachmentCollection
    {
        internal AttachmentCollection()
        {
        }

        internal List<Attachment> Items { get; } = new List<Attachment>();

        public void Add(Attachment item)
        {
            Items.Add(item);
        }
    }

    public enum AppointmentSaveFormat
    {
        Ics
    }

    public class SaveOptions
    {
        internal SaveOptions()
        {
        }

        /// <summary>
        /// A new HtmlSaveOptions each time.
        /// </summary>
        public static HtmlSaveOptions DefaultHtml
        {
            get { return new HtmlSaveOptions(); }
        }

        /// <summary>
        /// Options that save a message as an .eml (MIME) file.
        /// </summary>
        public static SaveOptions DefaultEml
        {
            get { return new SaveOptions(); }
        }
    }

    public class HtmlSaveOptions : SaveOptions
    {
        internal HtmlSaveOptions()
        {
        }

        // Set by the caller and not read: the page has no external resources to embed.
        public bool EmbedResources { get; set; }

        public HtmlFormatOptions HtmlFormatOptions { internal get; set; }
    }

    [Flags]
    public enum HtmlFormatOptions
    {
        WriteHeader = 1,
        WriteCompleteEmailAddress = 2
    }

    // Converts between MailMessage and MimeKit's MimeMessage.
    internal static class MimeConversion
    {
        internal static MimeMessage ToMime(MailMessage message)
        {
            MimeMessage mime = new MimeMessage();
            if (message.From != null)
            {
                mime.From.Add(ToMailbox(message.From));
            }
            else if (message.Sender != null)
            {
                mime.From.Add(ToMailbox(message.Sender));
            }
            if (message.Sender != null && message.From != null && message.Sender.FullText != message.From.FullText)
            {
                mime.Sender = ToMailbox(message.Sender);
            }
            mime.To.AddRange(message.To.Items.Select(ToMailbox));
            mime.Cc.AddRange(message.CC.Items.Select(ToMailbox));
            mime.Bcc.AddRange(message.Bcc.Items.Select(ToMailbox));
            mime.Subject = message.Subject ?? string.Empty;
            try
            {
                mime.Date = new DateTimeOffset(message.Date);
            }
            catch (ArgumentException)
            {
                // A date too close to DateTime.MinValue for the local offset keeps the default.
            }
            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = message.Body ?? string.Empty;
            if (!string.IsNullOrEmpty(message.HtmlBody))
            {
                builder.HtmlBody = message.HtmlBody;
            }
            foreach (Attachment attachment in message.Attachments.Items)
            {
                builder.Attachments.Add(string.IsNullOrEmpty(attachment.Name) ? "attachment" : attachment.Name, attachment.Data);
            }
            mime.Body = builder.ToMessageBody();
            // Text stays readable: quoted-printable when it is not plain short-lined ASCII.
            foreach (TextPart part in mime.BodyParts.OfType<TextPart>().Where(p => !p.IsAttachment))
            {
                string text = part.Text ?? string.Empty;
                bool plain = text.All(c => c < 128) && text.Replace("\r\n", "\n").Split('\n').All(line => line.Length <= 76);
                part.ContentTransferEncoding = plain ? ContentEncoding.SevenBit : ContentEncoding.QuotedPrintable;
            }
            mime.Prepare(EncodingConstraint.SevenBit);
            return mime;
        }

        internal static MailMessage FromMime(MimeMessage mime)
        {
            MailMessage message = new MailMessage();
            message.From = FromMailbox(mime.From.Mailboxes.FirstOrDefault() ?? mime.Sender);
            if (mime.Sender != null)
            {
                message.Sender = FromMailbox(mime.Sender);
            }
            message.To = FromList(mime.To);
            message.CC = FromList(mime.Cc);
            message.Bcc = FromList(mime.Bcc);
            message.Subject = mime.Subject ?? string.Empty;
            string body = mime.TextBody ?? string.Empty;
            if (mime.Body is TextPart && (body.EndsWith("\n", StringComparison.Ordinal) || body.EndsWith("\r", StringComparison.Ordinal)))
            {
                // MimeKit ends a single-part message with a line break of its own.
                body = body.EndsWith("\r\n", StringComparison.Ordinal) ? body.Substring(0, body.Length - 2) : body.Substring(0, body.Length - 1);
            }
            message.Body = Regex.Replace(body, "\r\n|\r|\n", Environment.NewLine);
            message.HtmlBody = mime.HtmlBody;
            if (mime.Date != DateTimeOffset.MinValue)
            {
                message.Date = mime.Date.LocalDateTime;
            }
            foreach (MimeEntity entity in mime.Attachments)
            {
                using (MemoryStream data = new MemoryStream())
                {
                    MimePart part = entity as MimePart;
                    if (part != null)
                    {
                        if (part.Content != null)
                        {
                            part.Content.DecodeTo(data);
                        }
                        message.Attachments.Add(new Attachment(part.FileName ?? "attachment", data.ToArray()));
                    }
                    else if (entity is MessagePart)
                    {
                        ((MessagePart)entity).Message.WriteTo(data);
                        message.Attachments.Add(new Attachment(entity.ContentDisposition?.FileName ?? "message.eml", data.ToArray()));
                    }
                }
            }
            return message;
        }

        // Text that MimeKit does not take as an address (a Notes name, say) becomes a quoted
        // local part without domain, which MimeKit writes and reads back unchanged.
        internal static MailboxAddress ToMailbox(MailAddress address)
        {
            string name = address.DisplayName;
            try
            {
                if (address.Address.Contains("@"))
                {
                    return new MailboxAddress(name, address.Address);
                }
            }
            catch (ParseException)
            {
            }
            string quoted = "\"" + address.Address.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            return new MailboxAddress(name, quoted);
        }

        private static MailAddress FromMailbox(MailboxAddress mailbox)
        {
            if (mailbox == null)
            {
                return null;
            }
            string address = mailbox.Address ?? string.Empty;
            if (address.Length >= 2 && address[0] == '"' && address[address.Length - 1] == '"')
            {
                address = Regex.Replace(address.Substring(1, address.Length - 2), @"\\(.)", "$1");
            }
            return new MailAddress(mailbox.Name, address);
        }

        private static MailAddressCollection FromList(InternetAddressList list)
        {
            MailAddressCollection collection = new MailAddressCollection();
            collection.Items.AddRange(list.Mailboxes.Select(FromMailbox));
            return collection;
        }
    }

    // Writes a message as one HTML page: an optional header block, then the body.
    internal static class HtmlPage
    {
        internal static string Write(MailMessage message, HtmlFormatOptions options)
        {
            bool complete = (options & HtmlFormatOptions.WriteCompleteEmailAddress) != 0;
            StringBuilder page = new StringBuilder();
            page.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\">\r\n");
            page.Append("<title>").Append(Encode(message.Subject)).Append("</title>\r\n</head>\r\n<body>\r\n");
            if ((options & HtmlFormatOptions.WriteHeader) != 0)
            {
                page.Append("<table class=\"header\">\r\n");
                MailAddress from = message.From ?? message.Sender;
                AddRow(page, "From", from == null ? string.Empty : Show(from, complete));
                AddRow(page, "Sent", message.Date.ToString("F", CultureInfo.InvariantCulture));
                AddRow(page, "To", ShowAll(message.To, complete));
                if (message.CC.Items.Count > 0)
                {
                    AddRow(page, "Cc", ShowAll(message.CC, complete));
                }
                if (message.Bcc.Items.Count > 0)
                {
                    AddRow(page, "Bcc", ShowAll(message.Bcc, complete));
                }
                AddRow(page, "Subject", message.Subject);
                if (message.Attachments.Items.Count > 0)
                {
                    AddRow(page, "Attachments", string.Join("; ", message.Attachments.Items.Select(a => a.Name)));
                }
                page.Append("</table>\r\n<hr>\r\n");
            }
            page.Append("<div class=\"body\">\r\n");
            if (!string.IsNullOrEmpty(message.HtmlBody))
            {
                Match inner = Regex.Match(message.HtmlBody, @"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                page.Append(inner.Success ? inner.Groups[1].Value : message.HtmlBody);
            }
            else
            {
                page.Append(TextToHtml(message.Body));
            }
            page.Append("\r\n</div>\r\n</body>\r\n</html>\r\n");
            return page.ToString();
        }

        // HTML-encodes plain text and keeps its line breaks.
        internal static string TextToHtml(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            return string.Join("<br>\r\n", lines.Select(Encode));
        }

        private static string Encode(string text)
        {
            return (text ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static string Show(MailAddress address, bool complete)
        {
            return complete ? address.FullText : address.ShownName;
        }

        private static string ShowAll(MailAddressCollection addresses, bool complete)
        {
            return string.Join("; ", addresses.Items.Select(a => Show(a, complete)));
        }

        private static void AddRow(StringBuilder page, string label, string value)
        {
            page.Append("<tr><th align=\"left\" valign=\"top\">").Append(label).Append(":</th><td>");
            page.Append(Encode(value)).Append("</td></tr>\r\n");
        }
    }
}
