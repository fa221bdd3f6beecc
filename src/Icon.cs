using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

namespace ViewKit
{
    /// <summary>
    /// Automatic image setup for given images
    /// </summary>
    [MarkupExtensionReturnType(typeof(System.Drawing.Icon))]
    public class IconExtension : MarkupExtension
    {
        /// <summary>
        /// Resolves the name through the same cached converter as markup; returns null when no file
        /// is found or it fails to load.
        /// </summary>
        public static System.Drawing.Icon? IconNamed(string name) {
            return new IconExtension(name).ProvideValue(null) as System.Drawing.Icon;
        }

        /// <summary>
        /// Return the first file with the given name that is available in the bundle
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string? PathForIconNamed(string name) {
            return Bundle.Main.PathForImage(name);
        }

        [ConstructorArgument("name")]
        public string? Name { get; set; }

        /// <summary>
        /// Setup the markup to use the given name.ico
        /// </summary>
        /// <param name="name"></param>
        public IconExtension(string? name) {
            Name = name;
            Binding = null;
        }

        [ConstructorArgument("binding")]
        public Binding? Binding { get; set; }

        /// <summary>
        /// Setup to use the given binding
        /// </summary>
        /// <param name="binding"></param>
        public IconExtension(Binding? binding) {
            Name = null;
            Binding = binding;
        }

        /// <summary>
        /// Internal converter to use in setting up the binding
        /// </summary>
        private class Converter : System.Windows.Data.IValueConverter
        {
            /// <summary>
            /// One shared converter so the icon cache is shared by every Icon extension and
            /// binding.
            /// </summary>
            private static readonly Lazy<Converter> Instance = new Lazy<Converter>(() => { return new Converter(); });
            public static Converter Shared { get { return Instance.Value; } }

            private object Lock = new object();
            private Dictionary<string, System.Drawing.Icon> Cache = new Dictionary<string, System.Drawing.Icon>();

            private Converter() { }

            public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo? culture)
            {
                lock (Lock)
                {
                    try
                    {
                        // Null, non-string and empty values yield null without touching the cache.
                        if (value is not null and string name and not "")
                        {
                            if (Cache.TryGetValue(name, out var image))
                            {
                                return image;
                            }
                            else
                            {
                                System.Drawing.Icon? icon = null;
                                // A name that is an existing file path is loaded directly;
                                // otherwise it is looked up through the bundle.
                                if (System.IO.File.Exists(name))
                                {
                                    icon = new System.Drawing.Icon(name);
                                }
                                else
                                {
                                    if (Bundle.Main.PathForImage(name) is string path)
                                    {
                                        icon = new System.Drawing.Icon(path);
                                    }
                                }
                                if (icon is not null)
                                {
                                    // Only successful loads are cached, so a missing icon is
                                    // searched for again on every call. Entries are never evicted.
                                    Cache.Add(name, icon);
                                }
                                return icon;
                            }

                        }
                    }
                    catch
                    {
                    }
                    // Any load failure, such as a file that is not an icon, is swallowed and
                    // returns null.
                    return null;
                }
            }

            public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo? culture)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Return an image by either using the Name or Binding, with the given converter for setup
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public override object? ProvideValue(IServiceProvider? provider)
        {
            if (Binding is Binding binding)
            {
                // The binding's converter is replaced, so any converter set on the passed binding
                // is discarded.
                binding.Converter = Converter.Shared;
                return binding.ProvideValue(provider);
            }
            else
            {
                // This makes it so you can "image="foo.png" directly
                return Converter.Shared.Convert(Name, typeof(System.Drawing.Icon), null, null);
            }
        }
    }
}
