/// <summary>
/// The file search dialog's choices that SettingsStorage keeps between runs, one line per property.
/// </summary>
public class UserPreferences
{
    public string FolderPath { get; set; } = string.Empty;
    public bool IncludeSubfolders { get; set; }
}
