/*
 * Supplies placeholder text of a chosen length to XAML through Text.Lipsum.
 */
using System;
using System.Windows.Markup;

namespace ViewKit
{
	[MarkupExtensionReturnType(typeof(string))]
	public class Lipsum : MarkupExtension
	{
		[ConstructorArgument("length")]
		public Text.LoremIpsumLength Length { get; set; } = Text.LoremIpsumLength.Medium;

		public Lipsum()
		{
		}
		/// <summary>
		/// A call with no arguments binds to the parameterless constructor; the default value here
		/// only applies to other callers.
		/// </summary>
		public Lipsum(Text.LoremIpsumLength length = Text.LoremIpsumLength.Medium)
		{
			Length = length;
		}

		public override object ProvideValue(IServiceProvider provider)
		{
			return Text.Lipsum(Length);
		}
	}
}
