/*
 * Font, FontSize and FontWeight are XAML markup extensions that each hold a Text.Style, Body by
 * default, and return what Text.Font, Text.FontSize or Text.FontWeight gives for that style. The
 * service provider is never read, so the value is fixed when the markup is evaluated and is not
 * updated afterwards.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace ViewKit
{
    /// <summary>
    /// Automatic generation of Fonts and FontSizes
    /// </summary>
    [MarkupExtensionReturnType(typeof(System.Windows.Media.FontFamily))]
    public class Font : MarkupExtension
    {
        /// <summary>
        /// ConstructorArgument ties this property to the style constructor parameter so XAML
        /// serialization can write it back as a positional argument.
        /// </summary>
        [ConstructorArgument("style")]
        public Text.Style Style { get; set; } = Text.Style.Body;

        /// <summary>
        /// A call with no arguments binds to this parameterless constructor rather than the one
        /// with an optional style, and both leave Style at Body.
        /// </summary>
        public Font() { }
        public Font(Text.Style style = Text.Style.Body) {
            Style = style;
        }

        public override object ProvideValue(IServiceProvider provider)
        {
            return Text.Font(Style);
        }
    }

    [MarkupExtensionReturnType(typeof(double))]
    public class FontSize : MarkupExtension
    {
        [ConstructorArgument("style")]
        public Text.Style Style { get; set; } = Text.Style.Body;

        public FontSize() { }
        public FontSize(Text.Style style = Text.Style.Body)
        {
            Style = style;
        }

        public override object ProvideValue(IServiceProvider provider)
        {
            return Text.FontSize(Style);
        }
    }

    [MarkupExtensionReturnType(typeof(System.Windows.FontWeight))]
    public class FontWeight : MarkupExtension
    {
        [ConstructorArgument("style")]
        public Text.Style Style { get; set; } = Text.Style.Body;

        public FontWeight() { }
        public FontWeight(Text.Style style = Text.Style.Body)
        {
            Style = style;
        }

        public override object ProvideValue(IServiceProvider provider)
        {
            return Text.FontWeight(Style);
        }
    }
}
