// Stand-in for the Lotus Notes client (COM library `Domino`); this is NOT the real client.
// The database is read from a plain XML file, all at once, into these in-memory classes:
//
//   <database title="Mail of A. User">
//     <view name="($Inbox)" folder="true" default="false" categorized="false">
//       <document>
//         <item name="Subject"><value>Hello</value></item>
//         <item name="PostedDate"><value type="datetime">2020-01-02T10:00:00</value></item>
//         <file name="report.txt">SGVsbG8=</file>
//       </document>
//     </view>
//   </database>
//
// Attributes folder/default/categorized are optional (false). A <value> is text unless
// type="datetime" (ISO 8601, giving a DateTime). A <file> holds the attached file's bytes in
// base64; like Notes, each file also shows up among the items as a "$FILE" item of type
// ATTACHMENT whose single value is the file name. Item and file names match case-insensitively.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Domino
{
    internal sealed class Database : NotesDatabase
    {
        private readonly string fileName;
        private readonly List<View> views;

        private Database(string fileName, List<View> views)
        {
            this.fileName = fileName;
            this.views = views;
        }

        public string FileName
        {
            get { return fileName; }
        }

        public object Views
        {
            get { return views.Cast<object>().ToArray(); }
        }

        public NotesView GetView(string name)
        {
            return views.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Reads the XML file at path; displayName is the path as the caller gave it.</summary>
        internal static Database Load(string path, string displayName)
        {
            XDocument xml;
            using (FileStream stream = File.OpenRead(path))
            {
                xml = XDocument.Load(stream);
            }
            XElement root = xml.Root;
            if (root == null || root.Name.LocalName != "database")
            {
                throw new InvalidDataException("The root element is not <database>.");
            }
            List<View> views = root.Elements("view").Select(ReadView).ToList();
            return new Database(LastPathPart(displayName), views);
        }

        private static View ReadView(XElement element)
        {
            List<Document> documents = element.Elements("document").Select(ReadDocument).ToList();
            return new View(
                (string)element.Attribute("name") ?? string.Empty,
                ReadFlag(element, "folder"),
                ReadFlag(element, "default"),
                ReadFlag(element, "categorized"),
                documents);
        }

        private static Document ReadDocument(XElement element)
        {
            List<Item> items = new List<Item>();
            List<EmbeddedObject> files = new List<EmbeddedObject>();
            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName == "item")
                {
                    object[] values = child.Elements("value").Select(ReadValue).ToArray();
                    IT_TYPE type = values.Length > 0 && values[0] is DateTime ? IT_TYPE.DATETIMES : IT_TYPE.TEXT;
                    items.Add(new Item((string)child.Attribute("name") ?? string.Empty, values, type));
                }
                else if (child.Name.LocalName == "file")
                {
                    string name = (string)child.Attribute("name") ?? string.Empty;
                    byte[] bytes = Convert.FromBase64String(child.Value.Trim());
                    files.Add(new EmbeddedObject(name, bytes));
                    items.Add(new Item("$FILE", new object[] { name }, IT_TYPE.ATTACHMENT));
                }
            }
            return new Document(items, files);
        }

        private static object ReadValue(XElement element)
        {
            if (string.Equals((string)element.Attribute("type"), "datetime", StringComparison.OrdinalIgnoreCase))
            {
                return DateTime.Parse(element.Value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            return element.Value;
        }

        private static bool ReadFlag(XElement element, string attributeName)
        {
            string text = (string)element.Attribute(attributeName);
            return text != null && string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
        }

        // The file name part of a path written with '/' or '\' separators.
        private static string LastPathPart(string path)
        {
            int index = path.LastIndexOfAny(new[] { '/', '\\' });
            return index < 0 ? path : path.Substring(index + 1);
        }
    }

    internal sealed class View : NotesView
    {
        private readonly List<Document> documents;

        internal View(string name, bool isFolder, bool isDefaultView, bool isCategorized, List<Document> documents)
        {
            Name = name;
            IsFolder = isFolder;
            IsDefaultView = isDefaultView;
            IsCategorized = isCategorized;
            this.documents = documents;
        }

        public string Name { get; }

        public bool IsFolder { get; }

        public bool IsDefaultView { get; }

        public bool IsCategorized { get; }

        public int EntryCount
        {
            get { return documents.Count; }
        }

        public NotesDocument GetFirstDocument()
        {
            return documents.Count > 0 ? documents[0] : null;
        }

        public NotesViewNavigator CreateViewNav(int cacheSize)
        {
            return new ViewNavigator(documents);
        }

        public void Clear()
        {
            // Nothing to release; the view stays usable.
        }
    }

    internal sealed class ViewNavigator : NotesViewNavigator
    {
        private readonly List<Document> documents;

        internal ViewNavigator(List<Document> documents)
        {
            this.documents = documents;
        }

        public NotesViewEntry GetFirstDocument()
        {
            return EntryAt(0);
        }

        public NotesViewEntry GetNextDocument(NotesViewEntry entry)
        {
            ViewEntry current = entry as ViewEntry;
            int index = current != null && current.Navigator == this
                ? current.Index
                : documents.IndexOf(entry.Document as Document);
            return index < 0 ? null : EntryAt(index + 1);
        }

        private NotesViewEntry EntryAt(int index)
        {
            return index < documents.Count ? new ViewEntry(this, index, documents[index]) : null;
        }
    }

    internal sealed class ViewEntry : NotesViewEntry
    {
        internal ViewEntry(ViewNavigator navigator, int index, Document document)
        {
            Navigator = navigator;
            Index = index;
            Document = document;
        }

        internal ViewNavigator Navigator { get; }

        internal int Index { get; }

        public NotesDocument Document { get; }
    }

    internal sealed class Document : NotesDocument
    {
        private readonly List<Item> items;
        private readonly List<EmbeddedObject> files;

        internal Document(List<Item> items, List<EmbeddedObject> files)
        {
            this.items = items;
            this.files = files;
        }

        public object Items
        {
            get { return items.Cast<object>().ToArray(); }
        }

        public bool HasEmbedded
        {
            get { return files.Count > 0; }
        }

        /// <summary>Roughly the bytes of the values and files: UTF-8 text, 8 per date, file lengths.</summary>
        public int Size
        {
            get
            {
                long size = 0;
                foreach (Item item in items)
                {
                    if (item.type == IT_TYPE.ATTACHMENT)
                    {
                        continue;
                    }
                    foreach (object value in item.ValueArray)
                    {
                        size += value is DateTime ? 8 : Encoding.UTF8.GetByteCount((string)value);
                    }
                }
                foreach (EmbeddedObject file in files)
                {
                    size += file.Length;
                }
                return (int)Math.Min(size, int.MaxValue);
            }
        }

        public NotesItem GetFirstItem(string name)
        {
            return items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public object GetItemValue(string itemName)
        {
            Item item = (Item)GetFirstItem(itemName);
            return item == null ? new object[0] : item.Values;
        }

        public NotesEmbeddedObject GetAttachment(string fileName)
        {
            return files.FirstOrDefault(f => string.Equals(f.Name, fileName, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal sealed class Item : NotesItem
    {
        internal Item(string name, object[] values, IT_TYPE type)
        {
            Name = name;
            ValueArray = values;
            this.type = type;
        }

        internal object[] ValueArray { get; }

        public string Name { get; }

        public IT_TYPE type { get; }

        /// <summary>A fresh copy each time, as a COM call would give.</summary>
        public object Values
        {
            get { return (object[])ValueArray.Clone(); }
        }

        /// <summary>Dates are shown in the current culture, as the Notes client shows them.</summary>
        public string Text
        {
            get { return string.Join(";", ValueArray.Select(v => Convert.ToString(v, CultureInfo.CurrentCulture))); }
        }
    }

    internal sealed class EmbeddedObject : NotesEmbeddedObject
    {
        private readonly byte[] bytes;

        internal EmbeddedObject(string name, byte[] bytes)
        {
            Name = name;
            this.bytes = bytes;
        }

        public string Name { get; }

        internal int Length
        {
            get { return bytes.Length; }
        }

        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, bytes);
        }
    }
}
