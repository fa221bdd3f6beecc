/*
 * Holds one application-wide visual appearance. Shared lazily builds the only instance, and
 * setting its CurrentVisualAppearance raises CurrentVisualAppearanceChanged through
 * OnPropertyChanged. A separate attached property passes an appearance down the element tree.
 */
using System;
using System.Windows;

using BetterDP;

namespace ViewKit
{
	public class Appearance : DependencyObject
	{
		public delegate void CurrentVisualAppearanceChangedHandler();
		public event CurrentVisualAppearanceChangedHandler CurrentVisualAppearanceChanged;

		/// <summary>
		/// Lazy's default mode builds the instance once, even when several threads read Shared at
		/// the same time.
		/// </summary>
		private static readonly Lazy<Appearance> Instance = new Lazy<Appearance>(() => new Appearance());
		public static Appearance Shared
		{
			get
			{
				return Instance.Value;
			}
		}

		/// <summary>
		/// Inherits lets a value set on a container reach its descendants, and AffectsRender
		/// redraws them when it changes. Elements with no value set read Light.
		/// </summary>
		public static DependencyProperty AppearanceProperty = DependencyProperty.RegisterAttached("Appearance", typeof(VisualAppearance), typeof(Appearance), new FrameworkPropertyMetadata(VisualAppearance.Light, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits)); 

		/// <summary>
		/// A static constructor runs before the private constructor, so DP.InitializeProperties has
		/// processed the [DP] declarations before Shared builds the instance.
		/// </summary>
		static Appearance()
		{
			DP.InitializeProperties(typeof(Appearance));
		}

		// Custom construction
		private Appearance()
		{
		}

		[DP(DefaultValue = VisualAppearance.Light)] public VisualAppearance CurrentVisualAppearance { get => this.Get<VisualAppearance>(); set => this.Set(value); }

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// The property is matched by its name string, so renaming CurrentVisualAppearance
			// stops the event. The event carries no arguments, so handlers read the new value from
			// Shared.
			if (e.Property.Name == "CurrentVisualAppearance") {
				CurrentVisualAppearanceChanged?.Invoke();
			}
		}
	}
}
