/*
 * Specialises the ViewKit Border only by its own default style key, so a theme can style it
 * separately; it adds no members.
 */
using System.Windows;
using System.Windows.Media.Effects;

namespace ViewKit
{
    public class Box : Border, IControl
    {
        static Box()
        {
            BetterDP.DP.InitializeProperties(typeof(Box));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Box),
                new FrameworkPropertyMetadata(typeof(Box))
            );
        }
    }
}
