namespace ViewKit;

using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

// Converter to convert a row level value to a left indent

[ValueConversion(typeof(int), typeof(Thickness))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class LevelToIndent : MarkupExtension, IValueConverter
{
    public double IndentSize { get; set; } = 19;

    // Convert a level value to a left offset
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        int level = value is int n ? n : 0;
        
        // Non-int levels count as 0; at the default size, level 2 gives a left indent of 38.
        return new Thickness(level * IndentSize, 0, 0, 0);
    }

    // Use when converting back
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // Return this instance so that its IndentSize applies.
        return this;
    }
}
