/*
 * Implements a row of Segment items with single selection. The OnItemClick command passes its
 * parameter to Execute, which moves SelectedIndex to that segment's position and raises
 * SegmentSelected; the property-change hook then sets IsSelected so only the segment at that index
 * is selected. When the items change, the control numbers the segments, gives them positions and
 * its own Type, and settles which one is selected. SelectedIndex and the segments' IsSelected
 * flags are the state these paths keep in step.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Input;
using System;

namespace ViewKit
{
    using BetterDP;
	public class SegmentedControl : ItemsControl, IControl
	{
        public static readonly DependencyProperty AppearanceProperty = ViewKit.Appearance.AppearanceProperty.AddOwner(typeof(SegmentedControl));
        public delegate void SegmentSelectedHandler(Segment segment);
        public event SegmentSelectedHandler SegmentSelected;

        static SegmentedControl()
        {
            DP.InitializeProperties(typeof(SegmentedControl));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SegmentedControl), 
                                                     new FrameworkPropertyMetadata(typeof(SegmentedControl)));
        }

        public SegmentedControl()
        {
            UUID = Guid.NewGuid().ToString();
            // CanExecute returns true, so the command is always enabled.
            OnItemClick = 
                new RelayCommand(
                    (x) => { this.Execute(x); },
                    (x) => { return this.CanExecute(x); });
        }

        public VisualAppearance Appearance
        {
            get { return (VisualAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }
        [DP]
		public bool Bordered {
			get { return this.Get<bool>(); }
			set { this.Set(value); }
		}
        [DP]
		public double ImageSize {
			get { return this.Get<double>(); }
			set { this.Set(value); }
		}

        [DP]
		public string UUID {
			get { return this.Get<string>(); }
			set { this.Set(value); }
		}
        [DP]
		public ICommand OnItemClick {
			get { return this.Get<ICommand>(); }
			set { this.Set(value); }
		}
        [DP]
		public Thickness ButtonPadding {
			get { return this.Get<Thickness>(); }
			set { this.Set(value); }
		}
        [DP(DefaultValue = Segment.SegmentType.SelectOne)]
		public Segment.SegmentType Type {
			get { return this.Get<Segment.SegmentType>(); }
			set { this.Set(value); }
		}
        [DP]
		public int SelectedIndex {
			get { return this.Get<int>(); }
			set { this.Set(value); }
		}

		private bool CanExecute(Object parameter)
		{
			return true;
		}
		
		private void Execute(Object parameter)
		{
			// switch the state indicator
			var segment = parameter as Segment;
			if(null != segment)
			{
				// IndexOf gives -1 for an object not in Items, and setting SelectedIndex to -1
				// deselects every segment.
				int selectedIndex = this.Items.IndexOf(segment);
				if(selectedIndex != this.SelectedIndex)
				{
					// Setting SelectedIndex is what updates the segments, through
					// OnPropertyChanged and DidChangeDependencyProperty. Example: with items A, B,
					// C, SelectedIndex 0 and C passed in, the index becomes 2 and only C stays
					// selected.
					this.SelectedIndex = selectedIndex;
				}
			}

            // fire an event for subscribers
			var del = this.SegmentSelected;
			if(null != del)
			{
				del(parameter as Segment);
            }
		}

        public Segment SelectedSegment
        {
            // Returns the first Segment whose IsSelected is true, or null when none is.
            get { return Items.OfType<Segment>().Where(o => o.IsSelected).FirstOrDefault(); }
        }



        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            DidChangeDependencyProperty(e.Property.Name, e.NewValue);
        }
        protected virtual void DidChangeDependencyProperty(string name, object value)
        {
            if (name == "SelectedIndex" && value is int)
            {
                var selIndex = (int)value;
                var index = 0;
                // Only Segment items are counted, in Items order, and an index outside that range
                // leaves all of them deselected.
                foreach (var item in Items.OfType<Segment>())
                {
                    item.IsSelected = (index == selIndex);
                    index++;
                }
            }

        }
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var segments = Items.OfType<Segment>().ToList();

            // fail-safe against unperformable data...
            if (segments.Count == 0)
            {
                return;
            }

            // handle special case of 1 segment...
            if (segments.Count == 1)
            {
                // A lone segment is selected and marked Single whatever SelectedIndex holds.
                var segment = segments[0];
                segment.IsSelected = true;
                segment.Position = Segment.SegmentPosition.Single;
                return;
            }

            // > 1 segment...

            // enumerate the items and fix selected indices and position...
            bool selectedSegmentFound = false;
            uint i = 0;
            foreach (var segment in segments )
            {
                // index
                segment.Index = i;
                // The control's Type overwrites any Type set on the segment itself.
                segment.Type = this.Type;
                // position
                if (i == 0)
                {
                    segment.Position = Segment.SegmentPosition.First;
                }                
                else if (i == segments.Count-1)
                {
                    segment.Position = Segment.SegmentPosition.Last;
                }
                else
                {
                    segment.Position = Segment.SegmentPosition.Middle;
                }

                // selection
                if (selectedSegmentFound)
                {
                    // Only the first segment already marked selected keeps its flag; with B and C
                    // both selected, C is cleared.
                    segment.IsSelected = false;
                }
                else
                {
                    selectedSegmentFound = segment.IsSelected;
                }
                i++;
            }

            // XAML sets SelectedIndex before it adds the segments, so an index in range selects
            // its segment here; otherwise, if no segment was selected, select first segment
            if (this.SelectedIndex >= 0 && this.SelectedIndex < segments.Count)
            {
                // Reapplying the index overrides the selection the loop kept: with three segments,
                // B selected and SelectedIndex 2, only C ends up selected.
                this.DidChangeDependencyProperty("SelectedIndex", this.SelectedIndex);
            }
            else if (selectedSegmentFound == false)
            {
                // SelectedIndex keeps its out-of-range value here; only the first segment's flag
                // changes.
                segments[0].IsSelected = true;
            }
            
        }
    }
}
