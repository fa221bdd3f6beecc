/*
 * A Button whose default style is looked up under its own type key rather than Button's.
 */
namespace ViewKit;

using System.Windows;
using System.Windows.Controls;

public class TransparentButton : Button
{
    static TransparentButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TransparentButton), new FrameworkPropertyMetadata(typeof(TransparentButton)));
    }
}
