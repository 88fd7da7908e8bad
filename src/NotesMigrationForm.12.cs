using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Every step runs inside one try with an empty catch, so a failure at any point silently skips
    /// the remaining steps, including the result message, link update and moving on.
    /// </summary>
    private void ProcessInput()
    {
        string exportFolder = default;
        try
        {
            var fileName = string.Empty;
            fileName = GetFileNameWithoutExt(ObjectToText(Address));
            // The export folder is named after the source file without its extension.
            exportFolder = ConcatThree(OutputFolder, Module1.cx<string>(3446169569U), fileName);
            CreateDirectoryAt(exportFolder);
            ExportNotesFolder3(null, exportFolder, ObjectToText(Address), "");
            // SuppressPrompts only chooses which message and icon appear; a box is shown either
            // way.
            if (!SuppressPrompts)
            {
                ShowMessageBox(Module1.cw<string>(363858717U), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowMessageBox(Module1.cv<string>(1272774554U), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            SetControlText(statusLink, ObjectToText(GetControlText(inputBox)));
            EnableOptions();
            StartProcessing();
        }
        catch
        {
        }
    }
}
