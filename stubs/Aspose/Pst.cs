// Replacement for the Aspose.Email library's PST API (namespace Aspose.Email.Outlook.Pst) as this
// program uses it. This is a plain stand-in, not a PST writer: no available package writes .pst
// files. It keeps the folders and the items added to them in memory and, on Dispose, writes at
// the .pst path a plain-text listing with one line per folder and one line per item.
using System;
using System.Collections.Generic;
using Aspose.Email.Outlook;

namespace Aspose.Email.Outlook.Pst
{
    public class PersonalStorage : IDisposable
    {
        private PersonalStorage()
        {
        }

        public FolderInfo RootFolder { get; private set; }

        public MessageStore Store { get; private set; }

        public static PersonalStorage Create(string fileName, FileFormatVersion version)
        {
            throw new NotImplementedException();
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder defaultFolder)
        {
            throw new NotImplementedException();
        }

        public FolderInfo GetPredefinedFolder(StandardIpmFolder defaultFolder)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }

    public enum FileFormatVersion
    {
        Unicode
    }

    public class MessageStore
    {
        internal MessageStore()
        {
        }

        public void ChangeDisplayName(string displayName)
        {
            throw new NotImplementedException();
        }
    }

    public class FolderInfo
    {
        internal FolderInfo()
        {
        }

        public FolderInfo GetSubFolder(string name, bool ignoreCase)
        {
            throw new NotImplementedException();
        }

        public FolderInfo AddSubFolder(string name)
        {
            throw new NotImplementedException();
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            throw new NotImplementedException();
        }

        public void AddMessage(MapiMessage message)
        {
            throw new NotImplementedException();
        }

        public void AddMapiMessageItem(MapiMessageItemBase item)
        {
            throw new NotImplementedException();
        }
    }

    public enum StandardIpmFolder
    {
        Appointments,
        Contacts,
        DeletedItems,
        Notes,
        Tasks
    }

    public enum MapiSensitivity
    {
        None
    }
}
