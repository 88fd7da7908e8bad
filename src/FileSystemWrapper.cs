using System.IO;

/// <summary>
/// Carries one file or folder that the content scanner found to the file search dialog.
/// </summary>
public class FileSystemWrapper
{
    public FileSystemWrapper(FileSystemInfo info)
    {
        WrappedInfo = info;
    }

    public FileSystemInfo WrappedInfo { get; }
}
