using System.Windows;
using System.Windows.Media;

namespace ViewKit
{
	/// <summary>
	/// Searches up and down the visual tree.
	/// </summary>
	public static class VisualExtension
	{
		private static DependencyObject ParentOf(DependencyObject element)
		{
			return element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
		}

		/// <summary>
		/// The element's ancestors, nearest first, not the element itself.
		/// </summary>
		private static IEnumerable<DependencyObject> Ancestors(DependencyObject element)
		{
			for (var parent = ParentOf(element); parent != null; parent = ParentOf(parent))
			{
				yield return parent;
			}
		}

		/// <summary>
		/// The nearest ancestor of type T; null if there is none.
		/// </summary>
		public static T GetVisualAncestor<T>(this DependencyObject element) where T : DependencyObject
		{
			return Ancestors(element).OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The first descendant of type T that matches the predicate, depth first; null if there is none.
		/// </summary>
		public static T GetVisualChild<T>(this DependencyObject element, Func<T, bool> predicate = null) where T : DependencyObject
		{
			return element.GetVisualChildren<T>().FirstOrDefault(o => predicate == null || predicate(o));
		}

		/// <summary>
		/// Every descendant of type T, depth first.
		/// </summary>
		public static IEnumerable<T> GetVisualChildren<T>(this DependencyObject element) where T : DependencyObject
		{
			for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
			{
				var child = VisualTreeHelper.GetChild(element, i);
				if (child is T found)
				{
					yield return found;
				}
				foreach (var descendant in child.GetVisualChildren<T>())
				{
					yield return descendant;
				}
			}
		}

		/// <summary>
		/// The top of the element's visual tree.
		/// </summary>
		public static Visual RootVisual(this Visual element)
		{
			Visual root = element;
			while (VisualTreeHelper.GetParent(root) is Visual parent)
			{
				root = parent;
			}
			return root;
		}

		/// <summary>
		/// The nearest ancestor that is of the given type; null if there is none.
		/// </summary>
		public static Visual Parent(DependencyObject element, Type type)
		{
			return Ancestors(element).FirstOrDefault(type.IsInstanceOfType) as Visual;
		}
	}
}
