// Part of the replacement for the Aspose.Email library's API used by this program: writing
// Outlook .msg files for MapiMessage and MapiTask (handed to MsgKit) and reading a message .msg
// back into a MailMessage (through OpenMcdf, the compound file package MsgKit itself uses).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Mail;
using MsgKit;
using MsgKit.Enums;
using OpenMcdf;
using MsgEmail = MsgKit.Email;

namespace Aspose.Email.Outlook
{
    internal static class MsgFile
    {
        private static readonly byte[] Signature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        private const string PropertiesStream = "__properties_version1.0";
        private const uint MessageFlagsTag = 0x0E070003;
        private const uint RecipientTypeTag = 0x0C150003;
        private const uint ClientSubmitTimeTag = 0x00390040;
        private const uint DeliveryTimeTag = 0x0E060040;

        internal static bool IsCompoundFile(string fileName)
        {
            byte[] head = new byte[Signature.Length];
            using (FileStream stream = File.OpenRead(fileName))
            {
                if (stream.Read(head, 0, head.Length) != head.Length)
                {
                    return false;
                }
            }
            return head.SequenceEqual(Signature);
        }

        /// <summary>
        /// Only the From and Sender addresses, the To, Cc and Bcc recipients, subject, plain and
        /// HTML bodies, the read flag and attachment names and bytes reach the file, and one date
        /// is written as both sent and received time; Aspose's MapiMessage.Save writes every MAPI
        /// property the message holds.
        /// </summary>
        internal static void WriteMessage(MapiMessage message, string fileName)
        {
            MailAddress from = message.From ?? message.Sender;
            MailAddress sender = message.Sender ?? message.From;
            Sender msgSender = new Sender(AddressOf(sender), NameOf(sender), TypeOf(sender), MessageFormat.TextAndHtml, false, false);
            MsgEmail email = from == null
                ? new MsgEmail(msgSender, message.Subject ?? string.Empty, false, false, false)
                : new MsgEmail(msgSender, new Representing(AddressOf(from), NameOf(from), TypeOf(from)), message.Subject ?? string.Empty, false, false, false);
            using (email)
            {
                foreach (MailAddress address in message.To)
                {
                    email.Recipients.AddTo(AddressOf(address), NameOf(address), TypeOf(address), MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                }
                foreach (MailAddress address in message.Cc)
                {
                    email.Recipients.AddCc(AddressOf(address), NameOf(address), TypeOf(address), MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                }
                foreach (MailAddress address in message.Bcc)
                {
                    email.Recipients.AddBcc(AddressOf(address), NameOf(address), TypeOf(address), MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                }
                email.BodyText = message.Body ?? string.Empty;
                if (!string.IsNullOrEmpty(message.HtmlBody))
                {
                    email.BodyHtml = message.HtmlBody;
                }
                if (message.Date > DateTime.MinValue)
                {
                    email.SentOn = message.Date;
                    email.ReceivedOn = message.Date;
                }
                if ((message.Flags & MapiMessageFlags.MSGFLAG_READ) != 0)
                {
                    email.IconIndex = MessageIconIndex.ReadMail;
                }
                AddAttachments(email, message.Attachments);
                using (MemoryStream content = new MemoryStream())
                {
                    email.Save(content);
                    // MsgKit sets the message flags itself; the ones set on the message are
                    // added to them afterwards.
                    if (message.Flags != 0)
                    {
                        AddMessageFlags(content, (uint)message.Flags);
                    }
                    File.WriteAllBytes(fileName, content.ToArray());
                }
            }
        }

        /// <summary>
        /// Only subject, body, start and due dates, status, completion and attachments are written,
        /// under a sender with an empty address and name; Aspose's MapiTask.Save writes all the
        /// task's properties.
        /// </summary>
        internal static void WriteTask(MapiTask task, string fileName)
        {
            Sender sender = new Sender(string.Empty, string.Empty, AddressType.Unknown, MessageFormat.TextOnly, false, true);
            using (MsgKit.Task item = new MsgKit.Task(sender, task.Subject ?? string.Empty, false))
            {
                item.BodyText = task.Body ?? string.Empty;
                if (task.StartDate > DateTime.MinValue)
                {
                    item.StartDate = task.StartDate;
                }
                if (task.DueDate > DateTime.MinValue)
                {
                    item.DueDate = task.DueDate;
                }
                item.Status = ToMsgKitStatus(task.Status);
                item.Complete = task.Status == MapiTaskStatus.Complete;
                item.PercentageComplete = task.PercentComplete / 100.0;
                AddAttachments(item, task.Attachments);
                item.Save(fileName);
            }
        }

        /// <summary>
        /// Reads a message .msg file: addresses, subject, bodies, date and attachments.
        /// </summary>
        internal static MailMessage ReadMessage(string fileName)
        {
            // Only the properties read below carry over: subject, bodies, message class, sender
            // and From, the submit or else delivery time, recipients and attachment names and
            // bytes; no transport headers or other properties reach the MailMessage, unlike
            // Aspose, which loads the whole property set.
            using (RootStorage root = RootStorage.OpenRead(fileName, StorageModeFlags.None))
            {
                MapiMessage message = new MapiMessage();
                message.Subject = ReadString(root, 0x0037) ?? string.Empty;
                message.Body = ReadString(root, 0x1000) ?? string.Empty;
                message.HtmlBody = ReadHtml(root);
                string messageClass = ReadString(root, 0x001A);
                if (!string.IsNullOrEmpty(messageClass))
                {
                    message.MessageClass = messageClass;
                }
                MailAddress sender = ReadAddress(ReadString(root, 0x0C1A), ReadString(root, 0x5D01) ?? ReadString(root, 0x0C1F));
                MailAddress from = ReadAddress(ReadString(root, 0x0042), ReadString(root, 0x5D02) ?? ReadString(root, 0x0065));
                message.From = from ?? sender;
                if (sender != null && from != null && sender.FullText != from.FullText)
                {
                    message.Sender = sender;
                }
                Dictionary<uint, ulong> properties = ReadFixedProperties(root, 32);
                ulong time;
                if (properties.TryGetValue(ClientSubmitTimeTag, out time) || properties.TryGetValue(DeliveryTimeTag, out time))
                {
                    message.Date = DateTime.FromFileTimeUtc((long)time).ToLocalTime();
                }
                foreach (EntryInfo entry in root.EnumerateEntries().Where(e => e.Type == EntryType.Storage).OrderBy(e => e.Name, StringComparer.Ordinal))
                {
                    if (entry.Name.StartsWith("__recip_version1.0_", StringComparison.Ordinal))
                    {
                        Storage storage = root.OpenStorage(entry.Name);
                        MailAddress address = ReadAddress(ReadString(storage, 0x3001), ReadString(storage, 0x39FE) ?? ReadString(storage, 0x3003));
                        if (address == null)
                        {
                            continue;
                        }
                        ulong type;
                        ReadFixedProperties(storage, 8).TryGetValue(RecipientTypeTag, out type);
                        (type == 2 ? message.Cc : type == 3 ? message.Bcc : message.To).Add(address);
                    }
                    else if (entry.Name.StartsWith("__attach_version1.0_", StringComparison.Ordinal))
                    {
                        Storage storage = root.OpenStorage(entry.Name);
                        string name = ReadString(storage, 0x3707) ?? ReadString(storage, 0x3704) ?? ReadString(storage, 0x3001) ?? "attachment";
                        message.Attachments.Add(name, ReadBinary(storage, 0x3701) ?? new byte[0]);
                    }
                }
                return message.ToMailMessage();
            }
        }

        private static void AddAttachments(MsgEmail email, MapiAttachmentCollection attachments)
        {
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (MapiAttachment attachment in attachments)
            {
                // MsgKit refuses two attachments with the same name, so later ones get a number.
                string name = string.IsNullOrEmpty(attachment.LongFileName) ? "attachment" : attachment.LongFileName;
                string unique = name;
                // Aspose keeps attachments with the same name as they are; here names are matched
                // ignoring case and renamed, so "Report.pdf" then "report.pdf" become "Report.pdf"
                // and "report (2).pdf", and a third "REPORT.PDF" becomes "REPORT (3).PDF".
                for (int number = 2; !names.Add(unique); number++)
                {
                    unique = Path.GetFileNameWithoutExtension(name) + " (" + number + ")" + Path.GetExtension(name);
                }
                email.Attachments.Add(new MemoryStream(attachment.Data), unique, -1, false, string.Empty);
            }
        }

        private static void AddMessageFlags(MemoryStream content, uint flags)
        {
            using (RootStorage root = RootStorage.Open(content, StorageModeFlags.LeaveOpen))
            using (CfbStream stream = root.OpenStream(PropertiesStream))
            {
                byte[] data = ReadAll(stream);
                for (int offset = 32; offset + 16 <= data.Length; offset += 16)
                {
                    if (BitConverter.ToUInt32(data, offset) == MessageFlagsTag)
                    {
                        byte[] value = BitConverter.GetBytes(BitConverter.ToUInt32(data, offset + 8) | flags);
                        stream.Position = offset + 8;
                        stream.Write(value, 0, value.Length);
                    }
                }
            }
        }

        private static TaskStatus ToMsgKitStatus(MapiTaskStatus status)
        {
            switch (status)
            {
                case MapiTaskStatus.InProgress:
                    return TaskStatus.InProgress;
                case MapiTaskStatus.Complete:
                    return TaskStatus.Completed;
                case MapiTaskStatus.Waiting:
                    return TaskStatus.Waiting;
                case MapiTaskStatus.Deferred:
                    return TaskStatus.Deferred;
                default:
                    return TaskStatus.NotStarted;
            }
        }

        private static string AddressOf(MailAddress address)
        {
            return address == null ? string.Empty : address.Address;
        }

        private static string NameOf(MailAddress address)
        {
            return address == null ? string.Empty : address.ShownName;
        }

        private static AddressType TypeOf(MailAddress address)
        {
            return address != null && address.Address.Contains("@") ? AddressType.Smtp : AddressType.Unknown;
        }

        private static MailAddress ReadAddress(string name, string address)
        {
            if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(address))
            {
                return null;
            }
            if (string.IsNullOrEmpty(address))
            {
                address = name;
            }
            // The .msg holds a plain e-mail address as display name when there was none.
            bool plain = address.Contains("@") && !address.Any(char.IsWhiteSpace);
            return new MailAddress(name == address && plain ? string.Empty : name, address);
        }

        private static string ReadHtml(Storage storage)
        {
            string html = ReadString(storage, 0x1013);
            if (html != null)
            {
                return html;
            }
            byte[] data = ReadBinary(storage, 0x1013);
            return data == null ? null : Encoding.UTF8.GetString(data).TrimEnd('\0');
        }

        private static string ReadString(Storage storage, int id)
        {
            byte[] data = ReadBinary(storage, id, "001F");
            if (data != null)
            {
                return Encoding.Unicode.GetString(data).TrimEnd('\0');
            }
            data = ReadBinary(storage, id, "001E");
            return data == null ? null : Encoding.Default.GetString(data).TrimEnd('\0');
        }

        private static byte[] ReadBinary(Storage storage, int id, string type = "0102")
        {
            CfbStream stream;
            if (!storage.TryOpenStream("__substg1.0_" + id.ToString("X4") + type, out stream))
            {
                return null;
            }
            using (stream)
            {
                return ReadAll(stream);
            }
        }

        // The fixed-size properties: tag to the 8-byte value field.
        private static Dictionary<uint, ulong> ReadFixedProperties(Storage storage, int headerSize)
        {
            Dictionary<uint, ulong> properties = new Dictionary<uint, ulong>();
            CfbStream stream;
            if (!storage.TryOpenStream(PropertiesStream, out stream))
            {
                return properties;
            }
            byte[] data;
            using (stream)
            {
                data = ReadAll(stream);
            }
            for (int offset = headerSize; offset + 16 <= data.Length; offset += 16)
            {
                properties[BitConverter.ToUInt32(data, offset)] = BitConverter.ToUInt64(data, offset + 8);
            }
            return properties;
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.Position = 0;
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
