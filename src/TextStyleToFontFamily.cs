/*
 * Turns a Text.Style into the FontFamily that Text.Font gives for it, so a font family can be
 * bound from one style value; a single shared instance is returned from markup and conversion back
 * throws.
 */
namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using ValueTransformers;

// Convert {TextStyleBinding} to FontFamily

[ValueConversion(typeof(Text.Style), typeof(FontFamily))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class TextStyleToFontFamily : MarkupExtension, IValueConverter
{
    private static readonly Lazy<TextStyleToFontFamily> Converter = new(() => new TextStyleToFontFamily());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(FontFamily));

        // Null or a value of another type throws ArgumentException instead of falling back to a
        // default font.
        if (value is not Text.Style s) { throw new ArgumentException("Invalid value", nameof(value)); }

        return Text.Font(s);
    }

    // Called in one-way conversion
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return Converter.Value;
    }
}
