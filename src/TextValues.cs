/// <summary>
/// One text value collected from a Notes document, such as an attachment's file name.
/// </summary>
public class TextValues
{
    public string FileName { get; set; }
}
