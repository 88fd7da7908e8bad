// Stand-in for the Lotus Notes client (COM library `Domino`); this is NOT the real client.
// It declares, in the layout of a COM interop assembly, only the interfaces and enum members
// the program uses: each I* interface carries the members, each Notes* interface derives from
// its I* interface. The XML-backed implementation is in NotesSessionClass.cs and Database.cs.

namespace Domino
{
    /// <summary>Kind of an item's value; the program only tests for ATTACHMENT.</summary>
    public enum IT_TYPE
    {
        TEXT,
        DATETIMES,
        ATTACHMENT
    }

    public interface ISession
    {
        /// <summary>Logs on; the stand-in accepts any password.</summary>
        void Initialize(string pPassword);

        /// <summary>Opens the database file at dbfile; throws when it is missing or unreadable.</summary>
        NotesDatabase GetDatabase(string server, string dbfile, bool createOnFail);
    }

    public interface NotesSession : ISession
    {
    }

    public interface IDatabase
    {
        /// <summary>The file name part of the database path.</summary>
        string FileName { get; }

        /// <summary>An object[] holding the database's NotesView objects.</summary>
        object Views { get; }

        /// <summary>The view with that name, or null when there is none.</summary>
        NotesView GetView(string name);
    }

    public interface NotesDatabase : IDatabase
    {
    }

    public interface IView
    {
        string Name { get; }

        bool IsFolder { get; }

        bool IsDefaultView { get; }

        bool IsCategorized { get; }

        int EntryCount { get; }

        /// <summary>The first document of the view, or null when the view is empty.</summary>
        NotesDocument GetFirstDocument();

        NotesViewNavigator CreateViewNav(int cacheSize);

        void Clear();
    }

    public interface NotesView : IView
    {
    }

    public interface IViewNavigator
    {
        /// <summary>The entry of the view's first document, or null when the view is empty.</summary>
        NotesViewEntry GetFirstDocument();

        /// <summary>The entry after the given one, or null after the last document.</summary>
        NotesViewEntry GetNextDocument(NotesViewEntry entry);
    }

    public interface NotesViewNavigator : IViewNavigator
    {
    }

    public interface IViewEntry
    {
        NotesDocument Document { get; }
    }

    public interface NotesViewEntry : IViewEntry
    {
    }

    public interface IDocument
    {
        /// <summary>The first item with that name (case-insensitive), or null.</summary>
        NotesItem GetFirstItem(string name);

        /// <summary>An object[] of the named item's values; an empty object[] when absent.</summary>
        object GetItemValue(string itemName);

        /// <summary>An object[] holding the document's NotesItem objects.</summary>
        object Items { get; }

        bool HasEmbedded { get; }

        int Size { get; }

        /// <summary>The attached file with that name (case-insensitive), or null.</summary>
        NotesEmbeddedObject GetAttachment(string fileName);
    }

    public interface NotesDocument : IDocument
    {
    }

    public interface IItem2
    {
        string Name { get; }

        /// <summary>The values as text, several values joined with ";".</summary>
        string Text { get; }

        /// <summary>An object[] of the values: strings, or DateTime for date values.</summary>
        object Values { get; }

        IT_TYPE type { get; }
    }

    public interface NotesItem : IItem2
    {
    }

    public interface IEmbeddedObject
    {
        string Name { get; }

        /// <summary>Writes the attached file's bytes to path.</summary>
        void ExtractFile(string path);
    }

    public interface NotesEmbeddedObject : IEmbeddedObject
    {
    }
}
