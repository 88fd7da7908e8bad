using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
    /// <summary>
    /// Worker for the two EML options (SecondEmlRadio, EmlRadio): the checked folders as MSG or
    /// EML files, through RunExport, which reports a failure and ends the run.
    /// </summary>
    private void ExportEml()
    {
        RunExport(ExportEmlFolders);
    }
}
