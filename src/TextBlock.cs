/// <summary>
/// Holds seven independent text values. Every field starts as null and stays null until set, so
/// readers must not assume a value, even an empty string, is present.
/// </summary>
public class TextBlock
{
    private string text1;
    private string text2;
    private string text3;
    private string text4;
    private string text5;
    private string text6;
    private string text7;

    public string Text1
    {
        get { return text1; }
        set { text1 = value; }
    }

    public string Text2
    {
        get { return text2; }
        set { text2 = value; }
    }

    public string Text3
    {
        get { return text3; }
        set { text3 = value; }
    }


    public string Text4
    {
        get { return text4; }
        set { text4 = value; }
    }


    public string Text5
    {
        get { return text5; }
        set { text5 = value; }
    }

    public string Text6
    {
        get { return text6; }
        set { text6 = value; }
    }

    public string Text7
    {
        get { return text7; }
        set { text7 = value; }
    }

}
