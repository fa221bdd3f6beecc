/*
 * Fetches localized strings from LocalizationManager.Shared, through static helpers or a markup
 * extension that can upper-case the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Markup;

namespace ViewKit
{
	[MarkupExtensionReturnType(typeof(string))]
	public class L10N : MarkupExtension
	{
		public static string Localize(string key, string varName, string varValue)
		{
			var variables = new Dictionary<string, string>();
			// A variable is added only when both name and value are given. Otherwise an empty
			// dictionary is passed rather than null.
			if (varName != null && varValue != null) {
				variables[varName] = varValue;
			}
			return LocalizationManager.Shared.LocalizedString(key, variables);
		}
		public static string Localize(string key, Dictionary<string, string> variables = null)
		{
			return LocalizationManager.Shared.LocalizedString(key, variables);
		}

		public L10N(string key)
		{
			Key = key;
			Transform = TextTransform.None;
		}
		public L10N(string key, TextTransform transform)
		{
			Key = key;
			Transform = transform;
		}

		// MarkupExtension
		[ConstructorArgument("key")]
		public string Key { get; set; }
		[ConstructorArgument("transform")]
		public TextTransform Transform { get; set; }
		public enum TextTransform
		{
			None,
			Uppercase
		}

		public override object ProvideValue(IServiceProvider provider)
		{
			if (Key == null) {
				// A missing key yields a visible placeholder string instead of a lookup.
				return "<null>";
			}
			var value = Localize(Key, (Dictionary<string, string>)null);
			switch (Transform) {
				case TextTransform.Uppercase:
					var result = new ValueTransformers.UppercaseString().Convert(value, typeof(string), null, null) as string;
					// If the uppercase converter does not return a string, the untransformed text
					// is used.
					if (result != null) {
						return result;
					}
					break;
			}
			return value;
		}
	}
}
