using System.Windows;
using System.Windows.Data;

namespace ViewKit
{
	/// <summary>
	/// Raises ValueChanged when a property of a source object changes. The source is held weakly:
	/// Source is null once it has been collected.
	/// </summary>
	public sealed class PropertyObserver : DependencyObject, IDisposable
	{
		private static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(PropertyObserver),
			new PropertyMetadata(null, (o, e) => ((PropertyObserver)o).ValueChanged?.Invoke(o, EventArgs.Empty)));

		private readonly WeakReference source;

		public PropertyObserver(DependencyObject source, string propertyName)
		{
			this.source = new WeakReference(source);
			BindingOperations.SetBinding(this, ValueProperty, new Binding(propertyName) { Source = source, Mode = BindingMode.OneWay });
		}

		public event EventHandler ValueChanged;

		public DependencyObject Source => source.Target as DependencyObject;

		public void Dispose()
		{
			BindingOperations.ClearBinding(this, ValueProperty);
		}
	}
}
