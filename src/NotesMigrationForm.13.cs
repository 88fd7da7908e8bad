using System;
using System.Windows.Forms;
using Aspose.Email.Outlook.Pst;

public partial class NotesMigrationForm : Form
{
    private void InitializeComponent()
    {
        throw new NotImplementedException();
    }

    private void ExportOptionOne()
    {
        throw new NotImplementedException();
    }

    private void OnStartClicked()
    {
        throw new NotImplementedException();
    }

    private void ExportNotesFolder(FolderInfo folder, string outputPath, string databasePath, string folderPath)
    {
        throw new NotImplementedException();
    }

    private void StartProcessing()
    {
        throw new NotImplementedException();
    }

    private void UpdateProgress(int Total, string foldername, string subject)
    {
        throw new NotImplementedException();
    }

    private void UpdateProgressValue(int Total)
    {
        throw new NotImplementedException();
    }

    private static string CollapseSpaces(string text)
    {
        throw new NotImplementedException();
    }

    private static string ExtractArgument(object value)
    {
        throw new NotImplementedException();
    }
}
