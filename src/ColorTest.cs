using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using ColorSetKit;

namespace ViewKit
{
    /// <summary>
    /// Shortcut for constructing colors
    /// </summary>
    [MarkupExtensionReturnType(typeof(SolidColorBrush))]
    public class ColorTest : MarkupExtension
    {
        /// <summary>
        /// Same markup extension as Color, but also handles targets whose property is a plain CLR
        /// PropertyInfo rather than a DependencyProperty.
        /// </summary>
        [ConstructorArgument("name")]
        public string Name { get; set; }
        [ConstructorArgument("alpha")]
        public double Alpha { get; set; } = 1.0;
        [ConstructorArgument("appearance")]
        public VisualAppearance? Appearance { get; set; }
        [ConstructorArgument("fallback")]
        public System.Windows.Media.SolidColorBrush Fallback { get; set; }
        [ConstructorArgument("increasingLightness")]
        public double IncreasingLightness { get; set; }
        // Observers will keep alive references to this object, so we must also keep track of the ones we made and remove them when the control is gone using CleanObservers
        private static readonly List<(PropertyObserver Observer, WeakReference Target)> Observers = new List<(PropertyObserver Observer, WeakReference Target)>();

        /// <summary>
        /// Colors.Initialize runs before any colour is resolved, so ColorSet lookups in
        /// ProvideColor see the colour set.
        /// </summary>
        public ColorTest(string name) {
            Colors.Initialize();
            Name = name;
        }

        /// <summary>
        /// Provide the color, setting up the dynamic behavior if possible
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider provider)
        {
            var visual = ViewKit.Appearance.Shared.CurrentVisualAppearance;
            var source = ViewKit.Appearance.Shared as DependencyObject;
            object? targetValue = null;
            object? property = null;
            var asColor = false;
            System.Reflection.PropertyInfo? propertyInfo = null;
            if (provider.GetService(typeof(IProvideValueTarget)) is IProvideValueTarget target)
            {
                // The target is the object in the binding - should be a dependency object in most cases
                targetValue = target.TargetObject;
                // The target property will be the property that this marjup extension gets bound to 
                // we will set this using refelction when needed
                property = target.TargetProperty as DependencyProperty;
                // Only FrameworkElement targets can be linked to an enclosing IControl; other
                // targets follow the shared appearance.
                var frameworkElement = targetValue as FrameworkElement;
                // Access this dependency property via reflection to set it
                var dprop = target.TargetProperty as DependencyProperty;
                // A DependencyProperty is resolved to the CLR property of the same name; otherwise
                // TargetProperty is used directly when it is already a PropertyInfo.
                if (dprop is not null) {
                    propertyInfo = targetValue.GetType().GetProperty(dprop.Name);
                }
                else {
                    propertyInfo = target.TargetProperty as System.Reflection.PropertyInfo;
                }
                
                // See if we are attempting to assign the color to a Color not a SolidColorBrush
                if (targetValue is not null && propertyInfo != null) {
                    // Attempting to assign it to a Color, we will need to extract the .Color and assign it
                    var type = propertyInfo.PropertyType;
                    // Set for a DependencyProperty and for a plain PropertyInfo target alike.
                    if (type == typeof(System.Windows.Media.Color))
                    {
                        // We note that it needs to be "unpacked" in the .Color case
                        asColor = true;
                    }
                }

                // If there is a IControl in the DependencyObject hierarchy, this control will need to be notified
                // of visual appearance changes, and possibly updated
                // We additionally need to set it up to listen to such events in that control
                if (GetIControl(frameworkElement) is IControl control) {
                    // The nearest IControl ancestor's appearance takes precedence over the shared
                    // one, and that control becomes the source watched for changes.
                    visual = control.Appearance;
                    if (control is DependencyObject dependency) {
                        source = dependency;
                    }
                }
            }
            // An explicit Appearance on the extension overrides both the shared and the control
            // appearance for the initial value.
            if (Appearance is VisualAppearance appearance) {
                visual = appearance;
            }
            // Copied into locals so the change handler captures these values instead of this
            // extension instance.
            var colorName = Name;
            var color = Fallback;
            var lightness = IncreasingLightness;
            var alpha = Alpha;
            var explicitAppearance = Appearance;
            // Now check to see if we are a dependency object, and thus capable of distributing
            // visual change updates. If so, we can try to set it up for the visual change
            if (targetValue is not null && propertyInfo != null) {
                var prop = propertyInfo;
                if (prop is not null) {
                    // Held weakly so the observer does not keep the target element alive; once it
                    // is collected the handler does nothing.
                    var weak = new WeakReference(targetValue);
                    // The shared Appearance object exposes CurrentVisualAppearance, an IControl
                    // exposes Appearance, so the watched property name depends on the source.
                    var observer = new PropertyObserver(source, (source == ViewKit.Appearance.Shared) ? "CurrentVisualAppearance" : "Appearance");
                    observer.ValueChanged += (o, e) =>
                    {
                        try {
                            // We need to capture, and **not** compute the property
                            // since property computtations CREATE dependency objects
                            if (o is PropertyObserver && weak.IsAlive && weak.Target is DependencyObject targetObject) {
                                // Focus only on SetValue compatible dependency objects
                                if (targetObject.IsSealed == false) { 
                                
                                    // On a change the appearance is read from the target's
                                    // IControl ancestor; a target without one follows the shared
                                    // appearance, unless the extension names its own Appearance,
                                    // which is not reapplied.
                                    ViewKit.VisualAppearance? currentVisual = GetAppearance(weak.Target as FrameworkElement);
                                    if (currentVisual == null && explicitAppearance == null) currentVisual = ViewKit.Appearance.Shared.CurrentVisualAppearance;
                                    if (currentVisual is VisualAppearance currentAppearance) {
                                        // Now we can compute the color since there is an active and appearance
                                        var newColor = ProvideColor(colorName, currentAppearance, color, lightness, alpha);
                                        // And set it
                                        if (newColor != null) {
                                            // Unpack the color if an assignment in a .Color
                                            if (asColor) {
                                                propertyInfo?.SetValue(targetObject, newColor.Color);
                                            }
                                            else {
                                                // Normal assignment in a brush or other compatible container
                                                propertyInfo?.SetValue(targetObject, newColor);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch { } // Ignore errors, because we don't care about assigning a value after we have already been destroyed
                        // Every change event also prunes observers whose source or target has gone, in
                        // addition to the pruning on each ProvideValue.
                        CleanObservers();
                    };
                    // Observers is shared across all instances and possibly threads, so every
                    // access takes its lock.
                    lock (Observers)
                    {
                        Observers.Add((observer, weak));
                    }
                }
            }
            CleanObservers();
            var result = ProvideColor(colorName, visual, color, lightness, alpha);
            if (asColor) {
                return result.Color;
            }
            return result;
        }

        /// <summary>
        /// Get the IControl associated with the FrameworkElement by walking up the hierarchy until IControl or nil is found
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private static IControl? GetIControl(FrameworkElement? o)
        {
            while (o != null)
            {
                if (o is IControl control) return control;
                else o = o.Parent as FrameworkElement;
            }
            return null;
        }

        /// <summary>
        /// The Appearance as specified by the IControl associated with the FramworkElement
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private static VisualAppearance? GetAppearance(FrameworkElement? o)
        {
            return GetIControl(o)?.Appearance;
        }

        /// <summary>
        /// Remove and dispose the observers whose source or target is gone
        /// </summary>
        private static void CleanObservers()
        {
            lock (Observers)
            {
                // An observer whose Source or target is gone is disposed and dropped from the
                // list, releasing its handler; the shared appearance itself is never collected.
                Observers.RemoveAll(o =>
                {
                    if (o.Observer.Source == null || !o.Target.IsAlive)
                    {
                        o.Observer.Dispose();
                        return true;
                    }
                    return false;
                });
            }
        }

        /// <summary>
        /// From the color name, return a color
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fallback"></param>
        /// <returns></returns>
        public static System.Windows.Media.SolidColorBrush ProvideColor(string name, VisualAppearance appearance, System.Windows.Media.SolidColorBrush? fallback, double increasingLightness, double alpha)
        {
            // Order of adjustments: named lightness or variant first, then IncreasingLightness
            // added on top, then alpha as brush opacity.
            var components = ComponentsForColorName(name);
            var color = GetColor(components, appearance, fallback).Color;
            if (increasingLightness != 0) {
                var hsl = color.GetHSL();
                hsl.Lightness += increasingLightness;
                color = ColorExtensions.FromHSL(hsl.Hue, hsl.Saturation, hsl.Lightness, hsl.Alpha);
            }
            var result = new System.Windows.Media.SolidColorBrush(color);
            // Alpha of 1 or more leaves opacity at its default; values below 1 set Opacity and
            // leave the colour's own alpha unchanged.
            if (alpha < 1) {
                result.Opacity = alpha;
            }
            return result;
        }

        struct NameComponents
        {
            public string Name;
            public double? Lightness;
            public string? Variant;
        }

        /// <summary>
        /// Transform a name like "Base.10" to ("Base", 0.1)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        static NameComponents ComponentsForColorName(string name)
        {
            // Extract the components of the name 
            var last = name.LastIndexOf('.');
            // Only the last dot splits the name, so "A.B.20" gives name "A.B" and lightness 0.2.
            if (last < 0)
            {
                return new NameComponents { Name = name,  Lightness = null  };
            }
            string baseName = name.Substring(0, last);
            string level = name.Substring(last + 1);
            if (int.TryParse(level, out int val))
            {
                // The suffix is a percentage: "Base.10" gives 0.1.
                return new NameComponents { Name = baseName, Lightness = val / 100.0 };
            }
            else
            {
                return new NameComponents { Name = baseName, Variant = level };
            }
        }

        /// <summary>
        /// Get the SolidColorBrush for the name given in the Appearance
        /// </summary>
        /// <param name="components"></param>
        /// <param name="appearance"></param>
        /// <returns></returns>
        static SolidColorBrush GetColor(NameComponents components, VisualAppearance appearance, SolidColorBrush? fallback)
        {
            if (fallback == null) {
                fallback = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
            }
            var cdata = ColorSetKit.ColorSet.Shared.ColorNamed(components.Name);
            // Names outside the colour set are tried as Primary/Secondary/Tertiary, then as a
            // ColorConverter string, then the fallback.
            if (cdata == null)
            {
                // Color was not available in the set, we can't do anything
                // perhaps we can fallback on Primary,Secondars,Tertiary
                if (components.Name == "Primary" || components.Name == "Secondary" || components.Name == "Tertiary")
                {
                    if (Colors.Color(components.Name, appearance) is SolidColorBrush color) {
                        return color;
                    }
                }
                // if this is a valid media color, we can try that
                try
                {
                    return new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(components.Name));
                }
                catch { }

                return fallback ?? new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
            }
            else
            {
                // Start from the base color
                var color = cdata.Color?.Color.GetHSL() ?? new ColorSetKit.ColorExtensions.HSLComponents { Hue = 0, Saturation = 0, Lightness = 0, Alpha = 0 };
                var lightness = components.Lightness;
                if (components.Variant is not null) {
                    // The first pair whose either side has this name supplies its lightness; an
                    // unknown variant leaves lightness null.
                    foreach (var pair in cdata.Lightnesses) {
                        if (components.Variant == pair.Lightness1.Name) {
                            lightness = pair.Lightness1.Lightness;
                            break;
                        }
                        if (components.Variant == pair.Lightness2.Name) {
                            lightness = pair.Lightness2.Lightness;
                            break;
                        }
                    }
                }
                // If we are supposed to change the lightness, do so
                if (lightness is double adjust)
                {
                    // A requested lightness within 0.001 of the base colour's own is treated as no
                    // change.
                    if (Math.Abs(color.Lightness - adjust) > 0.001)
                    {
                        // We need to flip the lightness if we are doing dark appearance
                        if (appearance == VisualAppearance.Dark) {
                            // In Dark, a lightness that belongs to a defined pair swaps to its
                            // partner; otherwise it is mirrored, e.g. 0.2 becomes 0.8.
                            var foundMatch = false;
                            // First check to see if this is one of the used pairs
                            foreach (var pair in cdata.Lightnesses) {
                                if (Math.Abs(pair.Lightness1.Lightness - adjust) < 0.001) {
                                    adjust = pair.Lightness2.Lightness;
                                    foundMatch = true;
                                    break;
                                }
                                if (Math.Abs(pair.Lightness2.Lightness - adjust) < 0.001) {
                                    adjust = pair.Lightness1.Lightness;
                                    foundMatch = true;
                                    break;
                                }
                            }
                            if (foundMatch == false) {
                                adjust = (1.0 - adjust);
                            }
                        }
                        if (cdata.Color != null) {
                            return new SolidColorBrush(cdata.Color.Color.ByChangingLightness(adjust));
                        }
                        return fallback;
                    }
                }
                // Otherwise return the color as one or the other of these
                if (appearance == VisualAppearance.Dark)
                {
                    // Without a lightness adjustment, Dark uses the colour's dark variant when the
                    // set defines one.
                    if (cdata.Variant is SolidColorBrush variant)
                    {
                        return variant;
                    }
                }
                return cdata.Color ?? fallback;
            }
        }
    }
}
