/*
 * Describes one section: a title, its displayable items, whether it can collapse, whether it
 * starts expanded (true unless changed), a callback for expansion changes, and the style for its
 * items.
 */
using System;
using System.Collections.Generic;

namespace ViewKit
{
    public class SectionInfo
    {
        public SectionInfo(string title, List<IDisplayable> items)
        {
            Title = title;
            Items = items;
        }

        public string Title { get; }
        public List<IDisplayable> Items { get; }
        public bool IsCollapsible { get; set; }
        public bool IsExpandedByDefault { get; set; } = true;
        public Action<bool> OnExpandedChanged { get; set; }

        public HighlightListItemStyle ItemsStyle { get; set; }
    }
}
