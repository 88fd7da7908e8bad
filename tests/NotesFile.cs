/*
 * Builds small XML database files in new temp folders. Item, File, Document and View return nested
 * XElements, and Save wraps the views in a database element titled with the file name without its
 * extension, then writes it. DateTime values get a datetime type and the sortable "s" format, for
 * example 2020-01-02T12:00:00; other values are written as text, and file bytes as Base64.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

/// <summary>
/// Writes database files in the Notes stand-in's own XML form (README, stubs/Domino) for the tests.
/// </summary>
internal static class NotesFile
{
    public static string NewFolder()
    {
        // A GUID in N form gives each test its own folder.
        string folder = Path.Combine(Path.GetTempPath(), "nsftest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static XElement Item(string name, params object[] values)
    {
        return new XElement("item", new XAttribute("name", name),
            values.Select(v => v is DateTime
                ? new XElement("value", new XAttribute("type", "datetime"), ((DateTime)v).ToString("s"))
                : new XElement("value", v)));
    }

    public static XElement File(string name, byte[] bytes)
    {
        return new XElement("file", new XAttribute("name", name), Convert.ToBase64String(bytes));
    }

    public static XElement Document(params XElement[] itemsAndFiles)
    {
        return new XElement("document", itemsAndFiles);
    }

    public static XElement View(string name, bool folder, params XElement[] documents)
    {
        return new XElement("view", new XAttribute("name", name), new XAttribute("folder", folder), documents);
    }

    public static string Save(string path, params XElement[] views)
    {
        new XElement("database", new XAttribute("title", Path.GetFileNameWithoutExtension(path)), views).Save(path);
        return path;
    }
}
