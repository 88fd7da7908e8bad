/*
 * Opens a database the way a user does, through ShowOpenDialog and the file search dialog. The
 * test then checks the folder tree that appears and the one message box the import shows before
 * its worker ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class OpenDatabaseTests
{
    [Fact]
    public void OpenButtonFileSearchAndOkShowFolderDatabaseAndItsFolderViews()
    {
        string folder = NotesFile.NewFolder();
        // Three views, two of them folders, and only the folders become child nodes of the
        // database.
        NotesFile.Save(Path.Combine(folder, "mail.nsf"),
            NotesFile.View("Projects", true, NotesFile.Document(NotesFile.Item("Subject", "a"))),
            NotesFile.View("Archive", true),
            NotesFile.View("All Documents", false));

        using (MainForm3 form = new MainForm3())
        {
            form.Show();
            // Answers the file search dialog as a user does: search the folder, pick the database, OK.
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 };
            // Each tick acts only when the search dialog is open, so ticks that come before the
            // dialog opens do nothing.
            user.Tick += (sender, e) =>
            {
                FileBrowserForm dialog = Application.OpenForms.OfType<FileBrowserForm>().FirstOrDefault();
                if (dialog == null)
                {
                    return;
                }
                ListView files = Ui.Field<ListView>(dialog, "lvFiles");
                if (files.Items.Count == 0)
                {
                    // Search is clicked only while the button is enabled, so a scan already
                    // running is not started again; ticks return until a file is listed.
                    if (Ui.Field<Button>(dialog, "btnSearch").Enabled)
                    {
                        Ui.Field<TextBox>(dialog, "txtFolder").Text = folder;
                        Ui.Field<Button>(dialog, "btnSearch").PerformClick();
                    }
                    return;
                }
                // The timer stops before OK is clicked, so no later tick acts on the dialog again.
                user.Stop();
                files.Items[0].Selected = true;
                Ui.Field<Button>(dialog, "btnOK").PerformClick();
            };
            user.Start();
            Ui.Call(form, "ShowOpenDialog", form, EventArgs.Empty);

            ToolStripProgressBar progress = Ui.Field<ToolStripProgressBar>(form, "progressBar");
            // Up to 1000 rounds of 20 ms, until the progress bar is hidden and the tree has a
            // root.
            for (int i = 0; i < 1000 && (progress.Visible || form.FolderTree.Nodes.Count == 0); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.False(progress.Visible);
            Assert.False(Ui.Field<Label>(form, "statusLabel2").Visible);
            TreeNode root = Assert.Single(form.FolderTree.Nodes.Cast<TreeNode>());
            Assert.Equal(folder, root.Text);
            TreeNode database = Assert.Single(root.Nodes.Cast<TreeNode>());
            Assert.Equal("mail.nsf", database.Text);
            // Two nodes, one for each folder view; All Documents is not a folder.
            Assert.Equal(2, database.Nodes.Count);

            // The import's worker ends once its message box is closed.
            List<string> shown = new List<string>();
            // Message boxes are closed as they appear and their texts are kept in shown.
            using (Ui.AnswerMessageBoxes(shown))
            {
                for (int i = 0; i < 1000 && Ui.Field<System.ComponentModel.BackgroundWorker>(form, "importWorker").IsBusy; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            Assert.False(Ui.Field<System.ComponentModel.BackgroundWorker>(form, "importWorker").IsBusy);
            // Exactly one message box was shown, with this text.
            Assert.Equal(new[] { Module1.cw<string>(2362010005U) }, shown);
        }
    }
}
