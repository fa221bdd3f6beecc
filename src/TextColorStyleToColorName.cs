/*
 * Maps a Text.ColorStyle to the palette color name that Colors.Name gives for it, so that name can
 * feed other color lookups; one lazily created instance serves every use and only forward
 * conversion works.
 */
namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Convert {TextColorStyleBinding} to a color name

[ValueConversion(typeof(Text.ColorStyle), typeof(string))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class TextColorStyleToColorName : MarkupExtension, IValueConverter
{
    private static readonly Lazy<TextColorStyleToColorName> Converter = new(() => new TextColorStyleToColorName());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(string));

        // Null or any value of another type throws ArgumentException instead of falling back to a
        // default name.
        if (value is not Text.ColorStyle s) { throw new ArgumentException("Invalid value", nameof(value)); }

        return Colors.Name(s);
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
