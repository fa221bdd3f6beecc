namespace ViewKit;

using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Functional;
using ValueTransformers;

// Convert an appearance and a color name to a Brush
// The values hold an appearance and the name of a color in the palette for that appearance

[MarkupExtensionReturnType(typeof(IValueConverter))]
public class BrushConverter : MarkupExtension, IMultiValueConverter
{
    private static readonly Lazy<BrushConverter> Converter = new(() => new BrushConverter());

    public object Convert(object?[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        Helper.CheckTargetType(targetType, typeof(Brush));

        // Takes the first VisualAppearance among the values; when there is none, the default value
        // of the enum is used.
        var appearance = values.CompactMap(o => o as VisualAppearance?).FirstOrDefault();
        // The first string value is taken as the colour name, wherever it appears in the values.
        var name = values.CompactMap(o => o as string).FirstOrDefault();
        
        // A colour name is required; without one the binding fails with this exception.
        if (name == null) { throw new ArgumentException("Invalid values", nameof(values)); }
        
        return Colors.Color(name, appearance);
    }

    // Called in one-way conversion
    public object[] ConvertBack(object? value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return Converter.Value;
    }
}
