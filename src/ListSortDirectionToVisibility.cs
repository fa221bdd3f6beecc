/*
 * Shows an element only when a bound ListSortDirection matches a wanted direction, which comes
 * from a string parameter and defaults to ascending; every other case collapses the element.
 */
namespace ViewKit;

using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using ValueTransformers;

[ValueConversion(typeof(ListSortDirection), typeof(Visibility))]
[MarkupExtensionReturnType(typeof(IValueConverter))]
public class ListSortDirectionToVisibility : MarkupExtension, IValueConverter
{
    private static ListSortDirectionToVisibility? _converter;

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Null or a value of another type hides the element.
        if (value is not ListSortDirection v) { return Visibility.Collapsed; }

        if (parameter is string s)
        {
            // Only "ascending", in any letter case, selects Ascending; any other string means
            // Descending. With parameter "Ascending" and value Descending the result is Collapsed.
            var condition = (s.ToLower() == "ascending" ? ListSortDirection.Ascending : ListSortDirection.Descending);
            return v == condition ? Visibility.Visible : Visibility.Collapsed;
        }
        else
        {
            return v == ListSortDirection.Ascending ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    public object ConvertBack(object? value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // Created on the first ProvideValue call and reused afterwards.
        _converter ??= new ListSortDirectionToVisibility();
        return _converter;
    }
}
