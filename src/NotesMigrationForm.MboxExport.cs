/*
 * Exports the mailbox named by Address into a work folder under OutputFolder, then restores the
 * form's options and tells the user whether the run completed or was stopped.
 */
using System;
using System.Windows.Forms;

public partial class NotesMigrationForm : Form
{
	private void ExportMbox()
	{
		try
		{
			string mailBoxPath = string.Empty;
			string mailBoxName = string.Empty;
			mailBoxPath = GetFileNameWithoutExt(ObjectToText(Address));
			// The work folder name joins OutputFolder, "NotesTemp_" and the address's
			// extension-less file name, in that order.
			string workFolder = ConcatThree(OutputFolder, "NotesTemp_", mailBoxPath);
			CreateDirectoryAt(workFolder);
			ExportMboxFolders(null, workFolder, ObjectToText(Address), "");
			ConcatFour(workFolder, "SampleOrg", mailBoxName, "<password>");
			ShowDestinationLink();
			EnableOptions();

			// A stop request still reaches this point, so only the message differs.
			if (!StopRequested)
			{
				ShowMessageBox("Completed!", Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				ShowMessageBox(Module1.cu<string>(619148440u), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			FinishRun();
		}
		catch (Exception ex)
		{
			// On failure the form still gets its options re-enabled and the run finished, as on
			// success.
			ShowMessageBox(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			EnableOptions();
			FinishRun();
		}
	}
}
