/*
 * Looks up an image resource by its string name and returns it as an ImageSource for one-way
 * bindings, through a single shared converter instance.
 */
namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using ValueTransformers;

// Convert string name of an image resource to ImageSource value

[MarkupExtensionReturnType(typeof(IValueConverter))]
[ValueConversion(typeof(string), typeof(ImageSource))]
public class ImageNameToImage : MarkupExtension, IValueConverter
{
    private static readonly Lazy<ImageNameToImage> Converter = new(() => new ImageNameToImage());

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(ImageSource));

        // A null name yields no image, while a non-string value throws ArgumentException below.
        if (value == null) { return null!; }

        if (value is not string s) { throw new ArgumentException("Invalid value", nameof(value)); }
        
        // The name goes to ImageExtension.ImageNamed with 0 as its second argument; the converter
        // parameter and culture are not used.
        return ImageExtension.ImageNamed(s, 0D);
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
