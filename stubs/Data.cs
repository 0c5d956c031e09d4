// Stand-in for the Galralin framework.
namespace Ixtetor.Galralin.Data;

public static class GalralinDataExtensions
{
    public static void ToEnum(this Dictionary<string, object> extraProperties, string name, Type enumType)
    {
        if (extraProperties[name] is { } value) extraProperties[name] = Enum.Parse(enumType, value.ToString(), true);
    }

    public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);
}
