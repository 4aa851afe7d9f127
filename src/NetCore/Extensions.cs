using System.Reflection;

namespace ValraLin.NetCore.Extensions;

public static class ObjectExtensions
{
    /// <summary>
    /// Copies every property that has both a getter and a setter, private setters included.
    /// </summary>
    public static void CopyPropertiesTo<T>(this T source, T target)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        foreach (var property in typeof(T).GetProperties(flags))
        {
            if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                property.SetValue(target, property.GetValue(source));
            }
        }
    }

    /// <summary>
    /// The text without its non-ASCII characters.
    /// </summary>
    public static string OnlyAscii(this string text)
    {
        return new string(text.Where(char.IsAscii).ToArray());
    }
}
