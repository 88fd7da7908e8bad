using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
    public string Caption;

    private bool SuppressPrompts;

    private TextBox inputBox;

    private LinkLabel statusLink;

    public string Address;

    private string OutputFolder;

    /// <summary>
    /// Exports the mail database at Address into a subfolder of OutputFolder named after the
    /// database file, then reports completion and moves on to processing. Any exception ends the
    /// run silently, skipping the later steps.
    /// </summary>
    private void RunValidation()
    {
        try
        {
            string fileName = this.GetFileNameWithoutExt(this.ObjectToText(this.Address));
            string targetFolder = this.ConcatThree(this.OutputFolder, Module1.cx<string>(3446169569u), fileName);
            this.CreateDirectoryAt(targetFolder);
            this.ExportNotesFolder(null, targetFolder, this.ObjectToText(this.Address), "");
            // SuppressPrompts chooses which completion message and icon appear; a message is shown
            // either way.
            if (this.SuppressPrompts)
            {
                this.ShowMessageBox(Module1.cu<string>(619148440u), this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this.ShowMessageBox(Module1.cx<string>(4048068410u), this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The status link is refreshed from the input box only after a successful export.
            this.SetControlText(this.statusLink, this.ObjectToText(this.GetControlText(this.inputBox)));
            this.EnableOptions();
            this.StartProcessing();
        }
        catch
        {
        }
    }
}
