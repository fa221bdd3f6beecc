/*
 * Copies the four sides of an EdgeInsets into a WPF Thickness for one-way bindings, through one
 * shared instance returned from ProvideValue.
 */
namespace ViewKit;

using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Convert EdgeInsets value to Thickness value

[ValueConversion(typeof(EdgeInsets), typeof(Thickness))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class EdgeInsetsToThickness : MarkupExtension, IValueConverter
{
    private static readonly Lazy<EdgeInsetsToThickness> Converter = new(() => new EdgeInsetsToThickness());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(Thickness));

        // Null or any other type gives an all-zero Thickness instead of throwing.
        if (value is not EdgeInsets v) { return new Thickness(0); }

        // Thickness takes left, top, right and bottom in that order, so each side maps to the same
        // side.
        return new Thickness(v.Left, v.Top, v.Right, v.Bottom);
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
