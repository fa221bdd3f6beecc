// Replacement for the outside library ValueTransformers, which no registry serves. Written from
// ViewKit's callers: the converters' target-type check, a readable byte size and an uppercasing
// converter.
using System.Globalization;
using System.Windows.Data;

namespace ValueTransformers
{
    public static class Helper
    {
        /// Throws when a converter's result of type expected can't be given to targetType.
        public static void CheckTargetType(Type targetType, Type expected)
        {
            if (!targetType.IsAssignableFrom(expected))
            {
                throw new InvalidOperationException($"The target must be assignable from {expected.Name}, not {targetType.Name}");
            }
        }
    }

    public static class BytesToString
    {
        static readonly string[] Units = { "KB", "MB", "GB", "TB", "PB", "EB" };

        /// A size in decimal units, e.g. 1500000 gives "1.5 MB".
        public static string StringFromBytes(ulong bytes)
        {
            if (bytes < 1000)
            {
                return bytes == 1 ? "1 byte" : $"{bytes} bytes";
            }
            double size = bytes / 1000.0;
            var unit = 0;
            while (size >= 999.95 && unit < Units.Length - 1)
            {
                size /= 1000.0;
                unit++;
            }
            return size.ToString("0.#", CultureInfo.CurrentCulture) + " " + Units[unit];
        }
    }

    public class UppercaseString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value?.ToString()?.ToUpper(culture ?? CultureInfo.CurrentCulture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
