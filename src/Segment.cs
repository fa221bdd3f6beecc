/*
 * Describes one segment of a segmented control as a plain DependencyObject, not a visual: its
 * title, images, tooltip, selection, index, position within the row and selection type.
 * SegmentedControl fills in Index, Position, Type and IsSelected when its items change, so values
 * set on those by hand can be overwritten.
 */
namespace ViewKit
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Drawing;
	using System.Windows.Controls.Primitives;
    using BetterDP;
    public class Segment : DependencyObject
    {

        /// <summary>
        /// Single is used for a lone segment; with two or more, the first and last segments get
        /// First and Last and all others get Middle.
        /// </summary>
        public enum SegmentPosition
        {
            Single,
            First,
            Middle,
            Last
        }
        public enum SegmentType
        {
            SelectOne,
            Momentary
        }


        static Segment()
        {
            DP.InitializeProperties(typeof(Segment));
        }

        [DP]
		public string Title {
			get { return this.Get<string>(); }
			set { this.Set(value); }
		}

        [DP]
		public Icon TemplateImage {
			get { return this.Get<Icon>(); }
			set { this.Set(value); }
		}
		
        [DP]
		public ImageSource CustomImage {
			get { return this.Get<ImageSource>(); }
			set { this.Set(value); }
		}
		
        [DP(DefaultValue = false)]
		public bool IsSelected {
			get { return this.Get<bool>(); }
			set { this.Set(value); }
		}
		
        [DP(DefaultValue = 0u)]
		public uint Index {
			get { return this.Get<uint>(); }
			set { this.Set(value); }
		}
		
        [DP(DefaultValue = SegmentPosition.Single)]
		public SegmentPosition Position {
			get { return this.Get<SegmentPosition>(); }
			set { this.Set(value); }
		}

        [DP(DefaultValue = SegmentType.SelectOne)]
		public SegmentType Type {
			get { return this.Get<SegmentType>(); }
			set { this.Set(value); }
		}

        [DP]
        public string ToolTip
        {
            get { return this.Get<string>(); }
            set { this.Set(value); }
        }


    }
}
