/*
 * Renders a System.Drawing.Icon as a WPF bitmap for image bindings, choosing the frame through
 * Imaging.BestBitmapFrame at a size taken from the converter parameter; one lazily created
 * instance serves every use and only forward conversion exists.
 */
namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ValueTransformers;

// Convert Icon value to ImageSource value

[MarkupExtensionReturnType(typeof(IValueConverter))]
[ValueConversion(typeof(System.Drawing.Icon), typeof(ImageSource))]
public class IconToBitmapSource : MarkupExtension, IValueConverter
{
    private static readonly Lazy<IconToBitmapSource> Converter = new(() => new IconToBitmapSource());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(BitmapSource));

        // Null passes through as null so an empty binding shows no image; any other non-Icon value
        // throws.
        if (value is null) { return null!; }

        if (value is not System.Drawing.Icon i) { throw new ArgumentException("Invalid value", nameof(value)); }

        // Used when the parameter is missing or of another type, including a string written in
        // XAML such as "32".
        double size = 256;

        // Each numeric parameter type is widened to double, so an int parameter of 48 requests a
        // 48-unit frame.
        switch (parameter)
        {
            case int n: size = n; break;
            case uint n: size = n; break;
            case float n: size = n; break;
            case double n: size = n; break;
        }

        return Imaging.BestBitmapFrame(i, size, false);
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
