using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Exports the mail database at Address into a subfolder of OutputFolder named after the
    /// database file, then reports completion and moves on to processing. Any exception is shown,
    /// and the run ends with the options enabled again.
    /// </summary>
    private void ExportMsg()
    {
        try
        {
            string fileName = GetFileNameWithoutExt(ObjectToText(this.Address));
            string targetFolder = ConcatThree(this.OutputFolder, Module1.cx<string>(3446169569u), fileName);
            CreateDirectoryAt(targetFolder);
            this.ExportMsgFolders(null, targetFolder, ObjectToText(this.Address), "");
            // StopRequested chooses which completion message and icon appear; a message is shown
            // either way.
            if (this.StopRequested)
            {
                ShowMessageBox(Module1.cu<string>(619148440u), this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ShowMessageBox(Module1.cx<string>(4048068410u), this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The status link is refreshed from the input box only after a successful export.
            this.ShowDestinationLink();
            this.EnableOptions();
            this.FinishRun();
        }
        catch (System.Exception ex)
        {
            ShowMessageBox(ex.Message, this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.EnableOptions();
            this.FinishRun();
        }
    }
}
