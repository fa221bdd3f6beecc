/*
 * Chooses a list row's DataTemplate from the Style of a HighlightListViewController.Item, with one
 * settable template for each style. Anything that is not such an item, and any style not listed in
 * the switch, falls back to DefaultTemplate. A template left unset is returned as null.
 */
using System.Windows;
using System.Windows.Controls;

namespace ViewKit
{
    public class HighlightListItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate DefaultSmallTemplate { get; set; }
        public DataTemplate StatusTemplate { get; set; }
        public DataTemplate StatusSmallTemplate { get; set; }
        public DataTemplate NoArrowTemplate { get; set; }
        public DataTemplate NoArrowSmallTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Items of any other type, and null, get DefaultTemplate.
            if (!(item is HighlightListViewController.Item listItem))
                return DefaultTemplate;
            switch (listItem.Style)
            {
                case HighlightListItemStyle.DefaultSmall:
                    return DefaultSmallTemplate;
                case HighlightListItemStyle.Status:
                    return StatusTemplate;
                case HighlightListItemStyle.StatusSmall:
                    return StatusSmallTemplate;
                case HighlightListItemStyle.NoArrow:
                    return NoArrowTemplate;
                case HighlightListItemStyle.NoArrowSmall:
                    return NoArrowSmallTemplate;
                // Covers the default style and any style value added later without its own case.
                default:
                    return DefaultTemplate;
            }
        }
    }
}
