/*
 * Maps a bound bool to 1.0 when true and 0.0 otherwise, for bindings that need a double;
 * ProvideValue hands out one shared instance, and only the forward direction is supported.
 */
namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Convert a value type of bool to that of double

[ValueConversion(typeof(bool), typeof(double))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class BoolToDouble : MarkupExtension, IValueConverter
{
    /// <summary>
    /// Created on first use and then shared by every markup use.
    /// </summary>
    private static readonly Lazy<BoolToDouble> Converter = new(() => new BoolToDouble());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(double));
        // Anything that is not a boxed bool, including null, yields 0.0.
        return value is bool && (bool)value ? 1.0D : 0.0D;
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
