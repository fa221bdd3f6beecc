// Replacement for the outside library BetterDP, which no registry serves. Written from ViewKit's
// callers: [DP] marks a CLR property, DP.InitializeProperties registers a dependency property for
// each marked property of a type, and Get/Set reach that property by the CLR property's name.
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

namespace BetterDP
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DPAttribute : Attribute
    {
        public object DefaultValue { get; set; }
    }

    public static class DP
    {
        static readonly ConcurrentDictionary<(Type, string), DependencyProperty> Registered = new();

        /// Registers one dependency property per [DP] property declared on owner, named as the
        /// property, unless owner or a base type already has a dependency property of that name.
        public static void InitializeProperties(Type owner)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            foreach (var property in owner.GetProperties(flags))
            {
                var attribute = property.GetCustomAttribute<DPAttribute>();
                if (attribute == null || Find(owner, property.Name) != null)
                {
                    continue;
                }
                var type = property.PropertyType;
                var defaultValue = attribute.DefaultValue ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
                Registered[(owner, property.Name)] = DependencyProperty.Register(property.Name, type, owner, new PropertyMetadata(defaultValue));
            }
        }

        internal static DependencyProperty Find(Type type, string name)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                if (Registered.TryGetValue((current, name), out var property))
                {
                    return property;
                }
            }
            return DependencyPropertyDescriptor.FromName(name, type, type)?.DependencyProperty;
        }

        static readonly ConcurrentDictionary<(Type, string), DependencyProperty> Resolved = new();

        /// The property that Get and Set reach, found once per instance type and name.
        internal static DependencyProperty Require(DependencyObject target, string name)
        {
            var key = (target.GetType(), name);
            if (!Resolved.TryGetValue(key, out var property))
            {
                property = Find(key.Item1, name) ?? throw new InvalidOperationException($"{key.Item1.Name} has no dependency property {name}");
                Resolved[key] = property;
            }
            return property;
        }
    }

    public static class DependencyObjectExtensions
    {
        public static T Get<T>(this DependencyObject target, [CallerMemberName] string name = null) =>
            (T)target.GetValue(DP.Require(target, name));

        public static void Set<T>(this DependencyObject target, T value, [CallerMemberName] string name = null) =>
            target.SetValue(DP.Require(target, name), value);
    }
}
