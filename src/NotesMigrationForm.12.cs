using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Every step runs inside one try with an empty catch, so a failure at any point silently skips
    /// the remaining steps, including the result message, link update and moving on.
    /// </summary>
    private void ProcessInput()
    {
        RunExport(ExportNotesFolder3);
    }
}
