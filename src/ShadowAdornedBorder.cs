/*
 * A Border that draws a drop shadow through an adorner placed in the adorner layer of a chosen
 * ancestor type. The adorner is replaced with a new one when the border's size changes, when it
 * becomes visible, and when AdornerLayerParentType or Shadow changes. Hiding the border only
 * clears the shadow on the current adorner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using BetterDP;

namespace ViewKit
{
    public class ShadowAdornedBorder : Border
    {
        /// <summary>
        /// Process-wide switch: while it is true, UpdateAdorner returns at once, so no adorner is
        /// added or replaced, though one added earlier stays in place.
        /// </summary>
        public static bool Disable;

        private BorderShadowAdorner Adorner { get; set; }

        public ShadowAdornedBorder()
        {
            SizeChanged += UpdateAdorner;

            IsVisibleChanged += (o, e) =>
                                {
                                    // Hiding keeps the adorner but removes its shadow; showing the
                                    // border again builds a new adorner with the current Shadow.
                                    if (!IsVisible)
                                    {
                                        if (Adorner?.Shadow != null)
                                        {
                                            Adorner.Shadow = null;
                                        }
                                    }
                                    else
                                    {
                                        UpdateAdorner(null, EventArgs.Empty);
                                    }
                                };
        }

        private void UpdateAdorner(object sender, EventArgs args)
        {
            if (Disable)
                return;

            // Without a parent type, a matching ancestor, or an adorner layer above that ancestor,
            // nothing changes and any existing adorner is kept.
            var t = AdornerLayerParentType;
            if (t != null)
            {
                var p = VisualExtension.Parent(this, t);
                if (p != null)
                {
                    var adornerLayer = AdornerLayer.GetAdornerLayer(p);

                    if (adornerLayer != null)
                    {
                        var newAdorner = new BorderShadowAdorner(this)
                                         {
                                             Shadow = Shadow
                                         };

                        // The old adorner is removed before the new one is added, so a single
                        // shadow is drawn; it is removed from the layer found now.
                        var oldAdorner = Adorner;
                        if (oldAdorner != null)
                            adornerLayer.Remove(oldAdorner);

                        adornerLayer.Add(newAdorner);
                        Adorner = newAdorner;
                    }
                }
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property.Name == "AdornerLayerParentType" ||
                e.Property.Name == "Shadow")
            {
                UpdateAdorner(null, EventArgs.Empty);
            }
        }

        [BetterDP.DP]
        public Type AdornerLayerParentType
        {
            get => this.Get<Type>();
            set => this.Set(value);
        }
        
        [DP]
        public DropShadowEffect Shadow
        {
            get => this.Get<DropShadowEffect>();
            set => this.Set(value);
        }

        static ShadowAdornedBorder()
        {
            DP.InitializeProperties(typeof(ShadowAdornedBorder));
        }
    }
}
