using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Each export option run through the dialog as the main window opens it, in trial mode, on a
/// checked folder of 30 documents: the run ends, writes under the destination and stops at 25.
/// Runs on values that need quoting, and runs that fail, are run the same way.
/// </summary>
public class ExportTests
{
    private static readonly string Mail = "Inbox";
    private static readonly string Contacts = Module1.cv<string>(398806715u);
    private static readonly string Calendar = Module1.cw<string>(839204796u);

    [Fact]
    public void HtmlWritesTwoPagesPerDocument()
    {
        string destination = Export("HtmlRadio", Mail);
        Assert.Equal(25, Files(destination, Module1.cy<string>(4284349038u)).Length);
        Assert.Equal(25, Files(destination, Module1.cw<string>(1726793493u)).Length);
    }

    [Fact]
    public void MboxMakesTheFolderDirectory()
    {
        Assert.NotEmpty(Directory.GetDirectories(Export("MboxRadio", Mail), Mail, SearchOption.AllDirectories));
    }

    [Fact]
    public void EmlMakesTheFolderDirectory()
    {
        Assert.NotEmpty(Directory.GetDirectories(Export("EmlRadio", Mail), Mail, SearchOption.AllDirectories));
    }

    [Fact]
    public void MsgWritesOneMessagePerDocument()
    {
        string[] messages = Files(Export("MsgRadio", Mail), Module1.cv<string>(44067678u));
        Assert.Equal(25, messages.Length);
        Assert.Contains("note.txt", File.ReadAllText(messages[0]));
    }

    [Fact]
    public void PstListsTheMessages()
    {
        string pst = Assert.Single(Files(Export("PstRadio", Mail), Module1.cy<string>(109693600u)));
        Assert.Equal(25, File.ReadAllLines(pst).Count(line => line.StartsWith("Item\t")));
    }

    [Fact]
    public void VCardWritesOneCardPerContact()
    {
        Assert.Equal(25, Files(Export("VCardRadio", Contacts), Module1.cw<string>(3888997116u)).Length);
    }

    [Fact]
    public void IcsMsgMakesTheFolderDirectory()
    {
        Assert.NotEmpty(Directory.GetDirectories(Export("IcsMsgRadio", Calendar), Calendar, SearchOption.AllDirectories));
    }

    [Fact]
    public void HtmlSkipsAnExcludedFolderThatFollowsAMailFolder()
    {
        string excluded = Module1.cu<string>(3383808102u);
        string destination = Export("HtmlRadio", Mail, excluded);
        Assert.Equal(25, Directory.GetFiles(destination, Mail + "*" + Module1.cy<string>(4284349038u), SearchOption.AllDirectories).Length);
        Assert.Empty(Directory.GetFiles(destination, excluded + "*" + Module1.cy<string>(4284349038u), SearchOption.AllDirectories));
    }

    [Fact]
    public void CsvWritesOneRowPerContactOfContactFoldersOnly()
    {
        string csv = Assert.Single(Files(Export("CsvRadio", Contacts, Mail), Module1.cw<string>(999033570u)));
        Assert.Equal(25, Regex.Matches(File.ReadAllText(csv), Module1.cv<string>(3623417851u)).Count);
    }

    [Fact]
    public void CsvKeepsAQuoteCommaOrLineBreakInsideItsColumn()
    {
        string folder = NotesFile.NewFolder();
        NotesFile.Save(Path.Combine(folder, "mail.nsf"), NotesFile.View(Contacts, true,
            NotesFile.Document(NotesFile.Item(Module1.cu<string>(3829781983u), "Ann"), NotesFile.Item(Module1.cx<string>(2645850155u), "Lee Ltd")),
            NotesFile.Document(NotesFile.Item(Module1.cu<string>(3829781983u), "Bob"), NotesFile.Item(Module1.cx<string>(2645850155u), "The \"Blue\" Cafe, Leeds"),
                NotesFile.Item(Module1.cu<string>(2197475271u), "Opens at 9\nCloses at 5"))));
        string destination = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName + Path.DirectorySeparatorChar;
        using (NotesMigrationForm form = Open(folder + "\\mail.nsf", Contacts))
        using (Ui.AnswerMessageBoxes())
        {
            Run(form, destination, "CsvRadio");
        }

        string csv = Assert.Single(Files(destination, Module1.cw<string>(999033570u)));
        List<string[]> rows = Regex.Split(File.ReadAllText(csv), Module1.cv<string>(3623417851u)).Skip(1).Select(row =>
        {
            using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(new StringReader(row)) { HasFieldsEnclosedInQuotes = true })
            {
                parser.SetDelimiters(",");
                string[] fields = parser.ReadFields();
                Assert.Null(parser.ReadFields());
                return fields;
            }
        }).ToList();
        Assert.Equal(2, rows.Count);
        Assert.Equal(rows[0].Length, rows[1].Length);
        Assert.Contains("Lee Ltd", rows[0]);
        Assert.Contains("The \"Blue\" Cafe, Leeds", rows[1]);
        Assert.Contains("Opens at 9\nCloses at 5", rows[1]);
    }

    /// <summary>
    /// Runs that fail: the option, the file in the way under the destination where the run makes
    /// a folder (none: the database file is gone), and the message the run shows when it
    /// finishes (none: it never gets that far).
    /// </summary>
    public static IEnumerable<object[]> FailedRuns()
    {
        yield return new object[] { "EmlRadio", null, Module1.cw<string>(363858717u) };
        yield return new object[] { "MsgRadio", null, Module1.cx<string>(4048068410u) };
        yield return new object[] { "PstRadio", null, Module1.cv<string>(3860311646u) };
        yield return new object[] { "VCardRadio", null, Module1.cw<string>(363858717u) };
        yield return new object[] { "CsvRadio", null, Module1.cw<string>(363858717u) };
        yield return new object[] { "MboxRadio", Module1.cy<string>(2369596328u) + "NotesTemp_mail", "Completed!" };
        yield return new object[] { "MsgRadio", Module1.cx<string>(3746930575u) + Module1.cx<string>(3446169569u) + "mail", Module1.cx<string>(4048068410u) };
        yield return new object[] { "VCardRadio", Module1.cv<string>(2379965008u), null };
        yield return new object[] { "VCardRadio", Module1.cv<string>(2379965008u) + Module1.cy<string>(292081575u) + "mail", null };
        yield return new object[] { "IcsMsgRadio", Module1.cv<string>(1226130031u) + Module1.cy<string>(292081575u) + "mail", null };
    }

    [Theory]
    [MemberData(nameof(FailedRuns))]
    public void AFailedRunShowsItsErrorAndEndsWithTheOptionsUsable(string option, string fileInTheWay, string finished)
    {
        string folder = NotesFile.NewFolder();
        string destination = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName + Path.DirectorySeparatorChar;
        if (fileInTheWay != null)
        {
            NotesFile.Save(Path.Combine(folder, "mail.nsf"), NotesFile.View(Mail, true, NotesFile.Document(NotesFile.Item(Module1.cx<string>(1419880133u), "Hello"))));
            Directory.CreateDirectory(Path.GetDirectoryName(destination + fileInTheWay));
            File.WriteAllText(destination + fileInTheWay, "");
        }
        List<string> shown = new List<string>();
        using (NotesMigrationForm form = Open(folder + "\\mail.nsf", Mail))
        using (Ui.AnswerMessageBoxes(shown))
        {
            Run(form, destination, option);
            Assert.Contains(shown, text => text.Contains(fileInTheWay ?? "mail.nsf"));
            Assert.DoesNotContain(finished ?? "", shown);
            Assert.True(Ui.AllControls(form).OfType<RadioButton>().All(radio => radio.Enabled));
        }
    }

    [Fact]
    public void TheEndOfARunChangesTheDialogOnItsOwnThread()
    {
        string folder = NotesFile.NewFolder();
        NotesFile.Save(Path.Combine(folder, "mail.nsf"), NotesFile.View(Contacts, true, NotesFile.Document(NotesFile.Item(Module1.cu<string>(3829781983u), "Ann"))));
        string destination = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName + Path.DirectorySeparatorChar;
        using (NotesMigrationForm form = Open(folder + "\\mail.nsf", Contacts))
        using (Ui.AnswerMessageBoxes())
        {
            List<int> threads = new List<int>();
            Ui.Field<RadioButton>(form, "HtmlRadio").EnabledChanged += (sender, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
            Ui.Field<LinkLabel>(form, "statusLink").TextChanged += (sender, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
            Run(form, destination, "VCardRadio");
            Assert.Equal(destination, Ui.Field<LinkLabel>(form, "statusLink").Text);
            Assert.True(Ui.AllControls(form).OfType<RadioButton>().All(radio => radio.Enabled));
            Assert.All(threads, thread => Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread));
        }
    }

    /// <summary>
    /// Starts one option on an open dialog and waits, answering its message boxes, until the
    /// options are enabled again and the worker has ended.
    /// </summary>
    private static void Run(NotesMigrationForm form, string destination, string option)
    {
        Ui.Field<TextBox>(form, "inputBox").Text = destination;
        Ui.Field<RadioButton>(form, option).Checked = true;
        Ui.Field<Button>(form, "actionButton").PerformClick();
        RadioButton first = Ui.Field<RadioButton>(form, "HtmlRadio");
        for (int i = 0; i < 500 && !(first.Enabled && !(Ui.Field<Thread>(form, "exportThread")?.IsAlive ?? false)); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        for (int i = 0; i < 10; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void StartWithAnEmptyDestinationStartsNothing()
    {
        using (NotesMigrationForm form = Open(NotesFile.NewFolder() + "\\mail.nsf", Mail))
        using (Ui.AnswerMessageBoxes())
        {
            Ui.Field<RadioButton>(form, "MsgRadio").Checked = true;
            Ui.Field<Button>(form, "actionButton").PerformClick();
            Assert.Equal("Start", Ui.Field<Button>(form, "actionButton").Text);
            Assert.Null(Ui.Field<Thread>(form, "exportThread"));
            Assert.True(Ui.Field<RadioButton>(form, "HtmlRadio").Enabled);
        }
    }

    private static string[] Files(string destination, string ending)
    {
        return Directory.GetFiles(destination, "*" + ending, SearchOption.AllDirectories);
    }

    /// <summary>
    /// Runs one option on a database whose folders, all checked, hold 30 documents each, and
    /// returns the destination. Each document has the mail and contact items the workers read
    /// (named by their ids) and one attached file.
    /// </summary>
    private static string Export(string option, params string[] views)
    {
        string folder = NotesFile.NewFolder();
        NotesFile.Save(Path.Combine(folder, "mail.nsf"), views.Select(view => NotesFile.View(view, true, Enumerable.Range(1, 30).Select(i => NotesFile.Document(
            NotesFile.Item(Module1.cw<string>(2130630648u), "Message  " + i),
            NotesFile.Item(Module1.cx<string>(1419880133u), "Message  " + i),
            NotesFile.Item(Module1.cu<string>(1513606609u), "Message  " + i),
            NotesFile.Item(Module1.cw<string>(1230412927u), "Body " + i),
            NotesFile.Item(Module1.cv<string>(877530043u), "a@example.org"),
            NotesFile.Item(Module1.cv<string>(4245745928u), "b@example.org", "c@example.org"),
            NotesFile.Item(Module1.cu<string>(3829781983u), "Ann" + i),
            NotesFile.Item(Module1.cx<string>(1970420343u), "Lee"),
            NotesFile.File("note.txt", new byte[] { 65, 66 }))).ToArray())).ToArray());
        string destination = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName + Path.DirectorySeparatorChar;
        using (NotesMigrationForm form = Open(folder + "\\mail.nsf", views))
        using (Ui.AnswerMessageBoxes())
        {
            Ui.Field<TextBox>(form, "inputBox").Text = destination;
            Ui.Field<RadioButton>(form, option).Checked = true;
            Button action = Ui.Field<Button>(form, "actionButton");
            action.PerformClick();
            for (int i = 0; i < 1000 && action.Text != Module1.cu<string>(3765129807u); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal(Module1.cu<string>(3765129807u), action.Text);
            Assert.Equal("25", Ui.Field<Label>(form, "countLabel").Text);
        }
        return destination;
    }

    /// <summary>
    /// The dialog as the main window opens it: the database node's tree path, the checked folder
    /// nodes' paths and view names, and the trial marker.
    /// </summary>
    private static NotesMigrationForm Open(string address, params string[] views)
    {
        NotesMigrationForm form = new NotesMigrationForm();
        form.Address = address;
        form.FolderPaths = views.Select(view => address + "\\" + view).ToList();
        form.PendingFolderIds = views.ToList();
        form.SelectedPath = Module1.cx<string>(3805679986u);
        form.Caption = "Export";
        form.Show();
        Application.DoEvents();
        return form;
    }
}
