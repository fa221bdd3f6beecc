/*
 * Turns a Text.Style into the FontWeight given by Text.FontWeight for a one-way binding, returning
 * one lazily created shared instance from ProvideValue.
 */
namespace ViewKit;

using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Convert {TextStyleBinding} to FontWeight

[ValueConversion(typeof(Text.Style), typeof(System.Windows.FontWeight))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class TextStyleToFontWeight : MarkupExtension, IValueConverter
{
    private static readonly Lazy<TextStyleToFontWeight> Converter = new(() => new TextStyleToFontWeight());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(System.Windows.FontWeight));

        // Null or a non-style value throws ArgumentException rather than using a default weight.
        if (value is not Text.Style s) { throw new ArgumentException("Invalid value", nameof(value)); }

        // The struct is boxed as object for the binding.
        return Text.FontWeight(s);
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
