/// <summary>
/// One calendar row of the result grid; Text1 is never set.
/// Holds seven independent text values. Every field starts as null and stays null until set, so
/// readers must not assume a value, even an empty string, is present.
/// </summary>
public class TextBlock
{
    private string text1;
    private string number;
    private string subject;
    private string start;
    private string end;
    private string location;
    private string description;

    public string Text1
    {
        get { return text1; }
        set { text1 = value; }
    }

    public string Number
    {
        get { return number; }
        set { number = value; }
    }

    public string Subject
    {
        get { return subject; }
        set { subject = value; }
    }


    public string Start
    {
        get { return start; }
        set { start = value; }
    }


    public string End
    {
        get { return end; }
        set { end = value; }
    }

    public string Location
    {
        get { return location; }
        set { location = value; }
    }

    public string Description
    {
        get { return description; }
        set { description = value; }
    }

}
