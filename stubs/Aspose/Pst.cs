// Replacement for the Aspose.Email library's PST API (namespace Aspose.Email.Outlook.Pst) as this
// program uses it. This is a plain stand-in, NOT a PST writer: no available package writes .pst
// files. It keeps the folders and the items added to them in memory and, on Dispose, writes at
// the .pst path a plain-text listing: one line per folder path and one line per item (its kind
// and subject).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Outlook;

namespace Aspose.Email.Outlook.Pst
{
    public class PersonalStorage : IDisposable
    {
        private readonly string fileName;
        private readonly Dictionary<StandardIpmFolder, FolderInfo> predefined = new Dictionary<StandardIpmFolder, FolderInfo>();
        private bool disposed;

        private PersonalStorage(string fileName)
        {
            this.fileName = fileName;
            RootFolder = new FolderInfo(null, string.Empty, null);
            Store = new MessageStore();
        }

        // The same object on every call; the program compares folders against it by reference.
        public FolderInfo RootFolder { get; private set; }

        public MessageStore Store { get; private set; }

        /// <summary>
        /// Creates (or empties) the file at once, so a bad path fails here.
        /// </summary>
        public static PersonalStorage Create(string fileName, FileFormatVersion version)
        {
            PersonalStorage storage = new PersonalStorage(fileName);
            storage.WriteListing();
            return storage;
        }

        /// <summary>
        /// Adds the standard folder of the given kind under the root. Throws when the storage
        /// already has one of that kind.
        /// </summary>
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder defaultFolder)
        {
            if (predefined.ContainsKey(defaultFolder))
            {
                throw new InvalidOperationException("The storage already has a " + defaultFolder + " folder.");
            }
            FolderInfo folder = RootFolder.AddSubFolder(name, ContainerClassOf(defaultFolder));
            predefined[defaultFolder] = folder;
            return folder;
        }

        /// <summary>
        /// The standard folder of the given kind, or null when none was created.
        /// </summary>
        public FolderInfo GetPredefinedFolder(StandardIpmFolder defaultFolder)
        {
            FolderInfo folder;
            return predefined.TryGetValue(defaultFolder, out folder) ? folder : null;
        }

        /// <summary>
        /// Writes the listing to the file.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                WriteListing();
            }
        }

        private void WriteListing()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("# Plain-text stand-in for an Outlook data file (.pst); not a real PST.");
            text.AppendLine("# Store: " + Store.DisplayName);
            text.AppendLine("# Lines: Folder<TAB>path<TAB>container class, Item<TAB>folder path<TAB>kind<TAB>subject");
            RootFolder.AppendListing(text);
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(false));
        }

        private static string ContainerClassOf(StandardIpmFolder folder)
        {
            switch (folder)
            {
                case StandardIpmFolder.Appointments:
                    return "IPF.Appointment";
                case StandardIpmFolder.Contacts:
                    return "IPF.Contact";
                case StandardIpmFolder.Notes:
                    return "IPF.StickyNote";
                case StandardIpmFolder.Tasks:
                    return "IPF.Task";
                default:
                    return "IPF.Note";
            }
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

        internal string DisplayName { get; private set; } = string.Empty;

        public void ChangeDisplayName(string displayName)
        {
            DisplayName = displayName ?? string.Empty;
        }
    }

    public class FolderInfo
    {
        private readonly FolderInfo parent;
        private readonly string name;
        private readonly string containerClass;
        private readonly List<FolderInfo> subFolders = new List<FolderInfo>();
        private readonly List<string> items = new List<string>();

        internal FolderInfo(FolderInfo parent, string name, string containerClass)
        {
            this.parent = parent;
            this.name = name;
            this.containerClass = containerClass;
        }

        private string Path
        {
            get { return parent == null ? "/" : parent.Path.TrimEnd('/') + "/" + name; }
        }

        /// <summary>
        /// A direct subfolder with that name, or null.
        /// </summary>
        public FolderInfo GetSubFolder(string name, bool ignoreCase)
        {
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return subFolders.FirstOrDefault(f => string.Equals(f.name, name, comparison));
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, "IPF.Note");
        }

        /// <summary>
        /// Adds a subfolder; throws when one with that name (ignoring case) exists already.
        /// </summary>
        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("A folder needs a name.", nameof(name));
            }
            if (GetSubFolder(name, true) != null)
            {
                throw new InvalidOperationException("The folder \"" + name + "\" exists already.");
            }
            FolderInfo folder = new FolderInfo(this, name, containerClass);
            subFolders.Add(folder);
            return folder;
        }

        public void AddMessage(MapiMessage message)
        {
            AddMapiMessageItem(message);
        }

        public void AddMapiMessageItem(MapiMessageItemBase item)
        {
            string kind;
            string subject = item.Subject;
            if (item is MapiContact)
            {
                kind = "Contact";
                subject = ((MapiContact)item).NameInfo.DisplayName;
            }
            else if (item is MapiCalendar)
            {
                kind = "Appointment";
            }
            else if (item is MapiTask)
            {
                kind = "Task";
            }
            else
            {
                kind = "Message";
            }
            items.Add(kind + "\t" + OneLine(subject));
        }

        internal void AppendListing(StringBuilder text)
        {
            text.Append("Folder\t").Append(Path).Append('\t').AppendLine(containerClass ?? string.Empty);
            foreach (string item in items)
            {
                text.Append("Item\t").Append(Path).Append('\t').AppendLine(item);
            }
            foreach (FolderInfo folder in subFolders)
            {
                folder.AppendListing(text);
            }
        }

        private static string OneLine(string text)
        {
            return (text ?? string.Empty).Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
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
