/*
 * Finds resource and image files on disk below one resource root, through a single lazily created
 * shared instance. The language, root and extension settings sit behind one lock, and the search
 * methods read them through those properties. Resource lookups try a localized folder, the root,
 * then the preferred and fallback language folders, and take the first hit. Image lookups search
 * the root's subtree recursively. File-system exceptions are swallowed and give an empty array or
 * null.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Functional;

namespace ViewKit {

	public class Bundle {

		/// <summary>
		/// The shared instance; the first access runs the private constructor once through
		/// Instance.
		/// </summary>
		public static Bundle Main { get { return Instance.Value; } }

		static readonly Lazy<Bundle> Instance = new Lazy<Bundle> (() => {
			return new Bundle ();
		});

		object Lock { get; set; } = new object ();
		string PreferredLanguageUnsafeValue { get; set; } = "";
		string FallbackLanguageUnsafeValue { get; set; } = "";
		string ResourceDirectoryPathUnsafeValue { get; set; } = "";
		string [] ImageExtensionsUnsafeValue { get; set; } = new string [0];

		/// <summary>
		/// Defaults go through the public setters, so "Resources" is resolved against the executing
		/// assembly's folder. When that folder lacks it, the root becomes null and every search
		/// returns empty or null. PreferredLanguage comes from the current thread culture, e.g.
		/// "de" under German.
		/// </summary>
		Bundle () {

			PreferredLanguage = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
			FallbackLanguage = "en";
			ResourceDirectoryPath = "Resources";
			ImageExtensions = new [] { ".ico", ".png", ".jpg", ".jpeg", ".tiff", ".bmp" };
		}

		public string FallbackLanguage {
			get {
				lock (Lock) {
					return FallbackLanguageUnsafeValue;
				}
			}
			set {
				lock (Lock) {
					FallbackLanguageUnsafeValue = value;
				}
			}
		}

		public string PreferredLanguage {
			get {
				lock (Lock) {
					return PreferredLanguageUnsafeValue;
				}
			}
			set {
				lock (Lock) {
					PreferredLanguageUnsafeValue = value;
				}
			}
		}

		public string ResourceDirectoryPath {
			get {
				lock (Lock) {
					return ResourceDirectoryPathUnsafeValue;
				}
			}
			// A value beginning with a backslash is kept as given; anything else is joined to the
			// assembly's folder. Null input, no assembly folder, or a directory that does not
			// exist all store null. One trailing backslash is removed.
			set {
				lock (Lock) {
					if (value == null) {
						ResourceDirectoryPathUnsafeValue = null;
						return;
					}
					var assemblyDirectoryPath = Path.GetDirectoryName (Assembly.GetExecutingAssembly ().Location);
					if (assemblyDirectoryPath == null) {
						ResourceDirectoryPathUnsafeValue = null;
						return;
					}
					var directoryPath = value.StartsWith ("\\") ? value : Path.Combine (assemblyDirectoryPath, value);
					if (!Directory.Exists (directoryPath)) {
						ResourceDirectoryPathUnsafeValue = null;
						return;
					}
					if (directoryPath.EndsWith ("\\")) {
						directoryPath = directoryPath.Substring (0, directoryPath.Length - 1);
					}
					ResourceDirectoryPathUnsafeValue = directoryPath;
				}
			}
		}

		public string [] ImageExtensions {
			get {
				lock (Lock) {
					return ImageExtensionsUnsafeValue;
				}
			}
			set {
				lock (Lock) {
					// Each entry gets a leading dot, so "png" and ".png" both store ".png";
					// PathsForImage returns matches in this order.
					ImageExtensionsUnsafeValue = value.Map (ext => ext.StartsWith (".") ? ext : "." + ext);
				}
			}
		}

		/// <summary>
		/// For name "logo.png", directory "icons", localization "fr", preferred "de" and fallback
		/// "en", the order is root\fr.lproj\icons\logo.png, root\icons\logo.png,
		/// root\de.lproj\icons\logo.png, root\en.lproj\icons\logo.png.
		/// </summary>
		string [] SearchPathsForResource (string name, string directory, string localization) {
			var root = ResourceDirectoryPath;
			if (root == null) {
				return new string [0];
			}
			var paths = new List<string> ();
			if (directory == null) {
				// Path.Combine rejects null but skips empty parts, so a missing directory drops
				// out of the path.
				directory = "";
			}
			if (localization != null) {
				paths.Add (Path.Combine (root, localization + ".lproj", directory, name));
			}
			paths.Add (Path.Combine (root, directory, name));
			paths.Add (Path.Combine (root, PreferredLanguage + ".lproj", directory, name));
			paths.Add (Path.Combine (root, FallbackLanguage + ".lproj", directory, name));
			return paths.ToArray ();
		}

		public string [] PathsForResource (string name, string directory, string localization, Func<string, bool> predicate = null) {
			try {
				foreach (var path in SearchPathsForResource ("", directory, localization)) {
					if (!Directory.Exists (path)) {
						continue;
					}
					var paths = Directory.GetFiles (path, name + "*");
					if (paths.Length == 0) {
						continue;
					}
					return (predicate == null ? paths : paths.Where (predicate).ToArray ());
				}
			} catch {}
			return new string [0];
		}

		public string [] PathsForImage (string name, string directory, Func<string, bool> predicate = null) {
			try {
				var root = ResourceDirectoryPath;
				if (root == null) {
					return new string[0];
				}
				var path = Path.Combine (root, directory ?? "");
				if (!Directory.Exists (path)) {
					return new string[0];
				}
				if (predicate != null) {
					// With a predicate, ImageExtensions plays no part and every match is filtered
					// by the predicate alone.
					return Directory.GetFiles (path, name + ".*", SearchOption.AllDirectories).Where (predicate).ToArray ();
				}
				var paths = new List<string> ();
				var allPaths = Directory.GetFiles (path, name + ".*", SearchOption.AllDirectories);
				// Looping extensions outermost orders results by ImageExtensions, e.g. icon.ico
				// before icon.png, and drops files whose extension is not listed.
				foreach (var ext in ImageExtensions) {
					foreach (var p in allPaths) {
						if (Path.GetExtension (p) == ext) {
							paths.Add (p);
						}
					}
				}
				return paths.ToArray ();
			} catch {}
			return new string [0];
		}

		public string PathForResource (string name, string extension, string directory, string localization) {
			try {
				// With no extension given, a name without one falls back to the prefix search;
				// "logo.png" instead splits into name "logo" and extension ".png".
				if (extension == null || extension.Length == 0) {
					if (Path.GetExtension (name) == string.Empty) {
						return PathsForResource (name, directory, localization).FirstOrDefault ();
					}
					extension = Path.GetExtension (name) ?? "";
					name = Path.GetFileNameWithoutExtension (name);
				}
				if (extension.Length > 0 && !extension.StartsWith (".")) {
					extension = "." + extension;
				}
				foreach (var path in SearchPathsForResource (name + extension, directory, localization)) {
					if (File.Exists (path)) {
						return path;
					}
				}
			} catch {}
			return null;
		}

		public string PathForImage (string name) {
			return PathForImage (name, null);
		}

		public string PathForImage (string name, string extension) {
			return PathForImage (name, extension, null);
		}

		public string PathForImage (string name, string extension, string directory) {
			if (extension == null) {
				extension = "";
			}
			if (extension.Length == 0) {
				return PathsForImage (name, directory).FirstOrDefault ();
			}
			if (extension.Length > 0 && !extension.StartsWith (".")) {
				extension = "." + extension;
			}
			// Only matches ending in the requested extension are kept, and the first is returned.
			return PathsForImage (name + extension, directory).Where (p => p.EndsWith (extension)).FirstOrDefault ();
		}
	}
}
