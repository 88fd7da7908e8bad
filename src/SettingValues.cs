/// <summary>
/// The fields of one mail row in the result grid.
/// </summary>
public class SettingValues
{
    public string FirstSetting { get; set; }
    public string SecondSetting { get; set; }
    public string ThirdSetting { get; set; }
    public string FourthSetting { get; set; }
    public string FifthSetting { get; set; }
}
