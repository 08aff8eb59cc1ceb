/// <summary>
/// Cuts a string to max characters and appends " ...", so ToLength("abcdef", 3) gives "abc ...".
/// </summary>
public static class StringExtension
{
    public static string ToLength(this string str, int max)
    {
        if (str.Length <= max)
        {
            return str;
        }
        return str.Substring(0, max) + " ...";
    }
}
