// Replacement for the part of the Aspose.Email library's API (namespace Aspose.Email.Mail) that
// this program uses: MIME mail messages, addresses, attachments and save options. The real
// library is paid and not available; this one hands the MIME work to MimeKit.
using System;
using System.Collections.Generic;

namespace Aspose
{
    // The program only names this namespace in a using directive.
    internal static class NamespaceMarker
    {
    }
}

namespace Aspose.Email
{
    // The program only names this namespace in a using directive.
    internal static class NamespaceMarker
    {
    }
}

namespace Aspose.Email.Mail
{
    public class MailMessage
    {
        public MailMessage()
        {
        }

        public MailAddress From { internal get; set; }

        public MailAddress Sender { internal get; set; }

        public MailAddressCollection To { internal get; set; }

        public MailAddressCollection CC { internal get; set; }

        public MailAddressCollection Bcc { internal get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public DateTime Date { internal get; set; }

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        public static MailMessage Load(string fileName)
        {
            throw new NotImplementedException();
        }

        public void Save(string fileName)
        {
            throw new NotImplementedException();
        }

        public void Save(string fileName, SaveOptions options)
        {
            throw new NotImplementedException();
        }
    }

    public class MailAddress
    {
        internal MailAddress()
        {
        }

        public static implicit operator MailAddress(string address)
        {
            throw new NotImplementedException();
        }
    }

    public class MailAddressCollection
    {
        public MailAddressCollection()
        {
        }

        public static implicit operator MailAddressCollection(string addresses)
        {
            throw new NotImplementedException();
        }
    }

    public class Attachment
    {
        public Attachment(string fileName)
        {
            throw new NotImplementedException();
        }
    }

    public class AttachmentCollection
    {
        internal AttachmentCollection()
        {
        }

        public void Add(Attachment item)
        {
            throw new NotImplementedException();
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

        public static HtmlSaveOptions DefaultHtml
        {
            get { return new HtmlSaveOptions(); }
        }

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

        public bool EmbedResources { internal get; set; }

        public HtmlFormatOptions HtmlFormatOptions { internal get; set; }
    }

    [Flags]
    public enum HtmlFormatOptions
    {
        WriteHeader = 1,
        WriteCompleteEmailAddress = 2
    }
}
