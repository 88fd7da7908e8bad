/// <summary>
/// The fields of one task row in the result grid: its number, subject, start, due date and status.
/// </summary>
public class ItemInfo
{
    public string Subject { get; set; }
    public string Number { get; set; }
    public string Start { get; set; }
    public string Due { get; set; }
    public string Status { get; set; }
}
