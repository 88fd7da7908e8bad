/// <summary>
/// The fields of one task row in the result grid: its number, subject, start, due date and status.
/// </summary>
public class ItemInfo
{
    public string boj { get; set; }
    public string boi { get; set; }
    public string bol { get; set; }
    public string bom { get; set; }
    public string bon { get; set; }
}
