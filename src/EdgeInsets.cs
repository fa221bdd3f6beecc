namespace ViewKit
{
	/// <summary>
	/// Insets on the four edges of a view.
	/// </summary>
	public class EdgeInsets
	{
		public EdgeInsets(double left, double top, double right, double bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public double Left { get; }
		public double Top { get; }
		public double Right { get; }
		public double Bottom { get; }
	}
}
