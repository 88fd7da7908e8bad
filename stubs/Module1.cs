// Stand-in for the program's hidden-string table. The real table is not part of this source;
// this one decodes nothing and holds no text: each call gives back a placeholder made from the
// id alone (its decimal text, or those characters for char[]), the same on every call.
public static class Module1
{
    public static T cu<T>(uint id)
    {
        return Placeholder<T>(id);
    }

    public static T cv<T>(uint id)
    {
        return Placeholder<T>(id);
    }

    public static T cw<T>(uint id)
    {
        return Placeholder<T>(id);
    }

    public static T cx<T>(uint id)
    {
        return Placeholder<T>(id);
    }

    public static T cy<T>(uint id)
    {
        return Placeholder<T>(id);
    }

    private static T Placeholder<T>(uint id)
    {
        string text = id.ToString();
        if (typeof(T) == typeof(char[]))
        {
            return (T)(object)text.ToCharArray();
        }
        return (T)(object)text;
    }
}
