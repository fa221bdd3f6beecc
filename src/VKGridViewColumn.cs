/*
 * Adds optional minimum and maximum widths, sort state, a header inset and a foreground brush to a
 * grid view column. Property changes keep CanResize and the header margins in step with their
 * inputs and recolour the column when its sorted state changes; the header row presenter clamps
 * and distributes widths with these limits.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Drawing;
using BetterDP;

namespace ViewKit
{
    /// <summary>
    /// contains support for autosized columns with min-max support
    /// </summary>
    public class VKGridViewColumn : GridViewColumn
    {
        /// <summary>
        /// Debug identifier
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Applied on both sides of the header content; the left side also adds HeaderLeftInset.
        /// </summary>
        private static readonly double defaultMargin = 2;
        static VKGridViewColumn()
        {
            DP.InitializeProperties(typeof(VKGridViewColumn));
        }

        public VKGridViewColumn() : base()
        {
            Identifier = "";
            this.HeaderContentMargins = new Thickness(defaultMargin, 0, defaultMargin, 0);

            this.UpdateForegroundColor();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Example: min 80 and max 80 make CanResize false; if either limit is null the column
            // stays resizable, matching the presenter, which skips columns whose max does not
            // exceed their min.
            if (e.Property.Name == "MinColumnWidth" || e.Property.Name == "MaxColumnWidth")
            {
                if (MinColumnWidth is double minColumnWidth && MaxColumnWidth is double maxColumnWidth)
                    CanResize = minColumnWidth < maxColumnWidth;
                else
                    CanResize = true;
            }
            else if (e.Property.Name == "HeaderLeftInset")
            {
                // Example: an inset of 10 gives margins of 12 on the left and 2 on the right.
                this.HeaderContentMargins = new Thickness(this.HeaderLeftInset + defaultMargin, 0, defaultMargin, 0);
            }
            else if (e.Property.Name == "IsSortedColumn")
            {
                this.UpdateForegroundColor();
            }
        }

        public void UpdateForegroundColor()
        {
            // Neutral only when sorted and the header is an enabled GridViewColumnHeader; any
            // other header, such as plain text, gets Neutral50. This runs only on construction and
            // on IsSortedColumn changes, so a later change to the header's enabled state needs an
            // explicit call.
            if (IsSortedColumn && (Header as GridViewColumnHeader)?.IsEnabled == true)
            {
                this.ForegroundColor = Colors.Color(Colors.PredefinedColor.Neutral, Appearance.Shared.CurrentVisualAppearance);
            }
            else
            {
                this.ForegroundColor = Colors.Color(Colors.PredefinedColor.Neutral50, Appearance.Shared.CurrentVisualAppearance);
            }
        }


        [DP]
        public double? MaxColumnWidth { get => this.Get<double?>(); set => this.Set<double?>(value); }

        [DP]
        public double? MinColumnWidth { get => this.Get<double?>(); set => this.Set<double?>(value); }

        [DP]
        public ListSortDirection SortDirection { get => this.Get<ListSortDirection>(); set => this.Set(value); }

        [DP(DefaultValue = true)]
        public bool CanResize { get => this.Get<bool>(); set => this.Set(value); }

        [DP]
        public double HeaderLeftInset { get => this.Get<double>(); set => this.Set(value); }

        [DP]
        public Thickness HeaderContentMargins { get => this.Get<Thickness>(); set => this.Set(value); }

        [DP]
        public bool IsSortedColumn { get => this.Get<bool>(); set => this.Set(value); }

        [DP]
        public Icon Icon { get => this.Get<Icon>(); set => this.Set(value); }

        public string IconKind { get; set; }

        [DP] public System.Windows.Media.SolidColorBrush ForegroundColor { get => this.Get<System.Windows.Media.SolidColorBrush>(); set => this.Set(value); }

    }
}
