/*
 * Turns a Text.Style into its font size from Text.FontSize, alongside sibling converters that take
 * family and weight from the same style; the shared instance serves all markup uses.
 */
namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Convert {TextStyleBinding} to FontSize

[ValueConversion(typeof(Text.Style), typeof(double))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class TextStyleToFontSize : MarkupExtension, IValueConverter
{
    private static readonly Lazy<TextStyleToFontSize> Converter = new(() => new TextStyleToFontSize());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // FontSize bindings target double, so the target type is checked against double.
        Helper.CheckTargetType(targetType, typeof(double));

        // Null or any other type throws ArgumentException.
        if (value is not Text.Style s) { throw new ArgumentException("Invalid value", nameof(value)); }

        return Text.FontSize(s);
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
