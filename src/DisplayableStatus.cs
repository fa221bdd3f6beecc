/*
 * Status values that IDisplayable items can show.
 */
namespace ViewKit {
	public enum DisplayableStatus {
		Off,
		On,
		/// <summary>
		/// Error is -1, so default(DisplayableStatus) stays Off.
		/// </summary>
		Error = -1
	}
}
