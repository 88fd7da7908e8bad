/// <summary>
/// The fields of one mail row in the result grid.
/// </summary>
public class SettingValues
{
    public string Icon { get; set; }
    public string Number { get; set; }
    public string Subject { get; set; }
    public string DisplayTo { get; set; }
    public string Sender { get; set; }
}
