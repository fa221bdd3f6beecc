namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Invert a VisualAppearance between Light and Dark

[ValueConversion(typeof(VisualAppearance), typeof(VisualAppearance))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class InvertAppearance : MarkupExtension, IValueConverter
{
    private static readonly Lazy<InvertAppearance> Converter = new(() => new InvertAppearance());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(VisualAppearance));

        if (value is not VisualAppearance appearance) { throw new ArgumentException("Invalid value", nameof(value)); }
        
        // Every value other than Light, including Dark, becomes Light, so inverting twice gives
        // the input back only when it was Light or Dark.
        return appearance switch
        {
            VisualAppearance.Light => VisualAppearance.Dark,
            _ => VisualAppearance.Light
        };
    }

    // Called in one-way conversion
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Inversion is its own reverse, so converting back applies the same mapping.
        return Convert(value, targetType, parameter, culture);
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return Converter.Value;
    }
}
