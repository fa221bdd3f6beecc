/*
 * Turns a bound double into a uniform CornerRadius, optionally divided by a numeric string
 * parameter, so one size can give a fraction of itself as the radius; a single lazily created
 * instance serves every markup use and conversion back is not supported.
 */
namespace ViewKit;

using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Convert a value type of double to that of CornerRadius

[ValueConversion(typeof(String), typeof(CornerRadius))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class DoubleToCornerRadius : MarkupExtension, IValueConverter
{
    private static readonly Lazy<DoubleToCornerRadius> Converter = new(() => new DoubleToCornerRadius());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(CornerRadius));

        // Non-double input, including null, gives a zero radius rather than an error.
        if (value is not double v) { return new CornerRadius(0); }

        // Divide by the parameter when it is a non-zero number
        if (parameter is string s && double.TryParse(s, System.Globalization.NumberStyles.AllowDecimalPoint, culture ?? System.Globalization.CultureInfo.InvariantCulture, out var p) && p != 0)
        {
            // For example, value 30 with parameter "2" gives 15 on all four corners;
            // AllowDecimalPoint rejects a sign, so "-2" fails to parse and the undivided value is
            // used.
            return new CornerRadius(v / p);
        }
        // Reached when the parameter is absent, not a string, unparsable or zero, so division by
        // zero never happens.
        return new CornerRadius(v);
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
