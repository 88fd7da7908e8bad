// Replacement for the Aspose.Email library's mboxrd writer (namespace Aspose.Email.Formats.Mbox)
// as this program uses it. The messages themselves are written by MimeKit.
using System;
using System.IO;
using Aspose.Email.Mail;

namespace Aspose.Email.Formats.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            throw new NotImplementedException();
        }

        public void WriteMessage(MailMessage message)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }
}
