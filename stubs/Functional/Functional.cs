// Replacement for the outside library Functional, which no registry serves. Written from ViewKit's
// callers: Map, CompactMap, Reduce, Enumerated and Let.
namespace Functional
{
    public static class FunctionalExtensions
    {
        public static List<R> Map<T, R>(this List<T> list, Func<T, R> transform) => list.Select(transform).ToList();

        public static R[] Map<T, R>(this T[] array, Func<T, R> transform) => array.Select(transform).ToArray();

        /// The transformed items, without the nulls.
        public static IEnumerable<R> CompactMap<T, R>(this IEnumerable<T> items, Func<T, R> transform) where R : class =>
            items.Select(transform).Where(o => o != null);

        public static IEnumerable<R> CompactMap<T, R>(this IEnumerable<T> items, Func<T, R?> transform) where R : struct =>
            items.Select(transform).Where(o => o.HasValue).Select(o => o.Value);

        /// Left fold from seed.
        public static A Reduce<T, A>(this IEnumerable<T> items, A seed, Func<A, T, A> combine) => items.Aggregate(seed, combine);

        /// Each item with its index as Key.
        public static List<KeyValuePair<int, T>> Enumerated<T>(this IEnumerable<T> items) =>
            items.Select((item, index) => new KeyValuePair<int, T>(index, item)).ToList();

        public static void Let<T>(this T value, Action<T> action) => action(value);
    }
}
