namespace ViewKit {
	/// <summary>
	/// Binary light / dark control-color setting.
	/// ATTENTION: Semantics have changed In v7, Overriding control color is allowed for combinations of light and dark windows.
	/// </summary>
	public enum VisualAppearance {
		/// <summary>
		/// Light is the zero value, so a control with unset appearance gets light coloring.
		/// </summary>
		Light,
		Dark
	}


	/// <summary>
	/// Unlike IControlColor, the concept empowers views with the ability to switch between dark and light mode independently of their container/parent view. (And rename terminology to more familiar `Appearance`). 
	/// Change to how <see cref="IControl"/> works:
	/// `light` / `dark` now refers to the control coloring only, and not an absolute light or dark mode inheritance setting. Before v7.0, controls were *always* either dark or light, because they could not been on a block of other color. They now are allowed to, and the penetration depth are unlimited. They are still everted, so never *less* visually contrasting as their child, just the same, or more.
	/// </summary>
	public interface IControl {
		/// <summary>
		/// This sets the control's own coloring only and may differ from its parent's, but must
		/// never contrast less than its children.
		/// </summary>
		VisualAppearance Appearance { get; set; }
	}
}
