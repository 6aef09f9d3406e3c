using System.ComponentModel;
using System.Drawing;

/// <summary>
/// Colours and fonts kept as text in the settings tables, in the invariant form of their type
/// converters: "Black", "255, 128, 0", "Tahoma, 12pt, style=Bold".
/// </summary>
static class TypesConvertor
{
    /// <summary>An empty or unreadable text gives Color.Empty.</summary>
    public static Color ConvertStringToColor(string text)
    {
        try
        {
            return string.IsNullOrWhiteSpace(text) ? Color.Empty : (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(text);
        }
        catch
        {
            return Color.Empty;
        }
    }

    public static string ConvertColorToString(Color color)
    {
        return TypeDescriptor.GetConverter(typeof(Color)).ConvertToInvariantString(color);
    }

    /// <summary>An empty or unreadable text gives the default control font.</summary>
    public static Font ConvertStringToFont(string text)
    {
        try
        {
            return string.IsNullOrWhiteSpace(text) ? SystemFonts.DefaultFont : (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(text);
        }
        catch
        {
            return SystemFonts.DefaultFont;
        }
    }

    public static string ConvertFontToString(Font font)
    {
        return TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(font);
    }
}
