// Stand-in for the program's hidden-string reader: it decodes nothing and hands each string back as it is stored.
public static class Module1
{
    public static string SERT(string text, int number)
    {
        return text;
    }
}
