/*
 * Keeps localized strings by language code and then by key, loaded from embedded plist-style XML
 * resources when the singleton is first used. LocalizedString first tries the optional Provider
 * callback, then searches the languages in priority order and fills {name} placeholders from the
 * variables passed in. If nothing matches, it returns the key itself. AddLabels merges new strings
 * but keeps any key a language already has, so strings loaded earlier win over later ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace ViewKit
{
    /// <summary>
    /// Manages all localizable strings
    /// </summary>
    public class LocalizationManager
    {
        /// <summary>
        /// The default Lazy mode builds the instance once even when several threads ask at the same
        /// time, so the resources are loaded a single time.
        /// </summary>
        private static readonly Lazy<LocalizationManager> Instance = new Lazy<LocalizationManager>(() => { return new LocalizationManager(); });
        public static LocalizationManager Shared { get { return Instance.Value; } }

        /// <summary>
        /// A format with two paramaters: Key, Variables
        /// </summary>
        public Func<string, Dictionary<string, string>, string> Provider { get; set; }
        /// <summary>
        /// When set, this language is searched before every other one in LocalizedString. Null
        /// leaves the order unchanged.
        /// </summary>
        public string LanguageOverride { get; set; }

        /// <summary>
        /// The outer key is a language code such as "en" or "zh-Hant". The inner dictionary maps a
        /// string key to its text.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> Labels { get; set; } = new Dictionary<string, Dictionary<string, string>>();

        private LocalizationManager()
        {
            LoadLabels();
        }

        /// <summary>
        /// Existing entries are never replaced. If "en" already maps "OK" to "Okay", adding {"OK":
        /// "Fine", "Cancel": "Cancel"} only adds Cancel.
        /// </summary>
        public void AddLabels(Dictionary<string, string> labels, string language)
        {
            if (Labels.ContainsKey(language) == false)
            {
                Labels[language] = new Dictionary<string, string>();
            }
            foreach (var pair in labels)
            {
                if (Labels[language].ContainsKey(pair.Key) == false)
                {
                    Labels[language].Add(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Each dict directly under a root plist element is scanned in order, and a key element is
        /// paired with the string element right after it. Any other element in between, or an empty
        /// key or string, clears the pending key and drops that pair. Input that fails to parse
        /// yields an empty dictionary instead of an exception.
        /// </summary>
        public static Dictionary<string, string> LoadXMLStrings(byte[] data)
        {
            // Try to read it as XML
            try
            {
                var xml = Encoding.UTF8.GetString(data);
                if (xml == null) {
                    return new Dictionary<string, string>();
                }
                var strings = new Dictionary<string, string>();
                var xmlDoc = new XmlDocument();
                // XXE protections needed here. We don't want strings to reach out to outside services, or iterterrogate the machine running the code
                var xmlReaderSettings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Ignore,
                };
                // Ignore skips a DOCTYPE without error, where the reader's default setting would
                // reject it.
                var xmlReader = XmlReader.Create(new System.IO.StringReader(xml), xmlReaderSettings);
                xmlDoc.Load(xmlReader);
                foreach (var node in xmlDoc.ChildNodes) { 
                    if (node is XmlNode root && root.Name == "plist") {
                        foreach (var topChild in root.ChildNodes) {
                            if (topChild is XmlNode dict && dict.Name == "dict") {
                                string key = null;
                                foreach (var child in dict.ChildNodes) {
                                    if (child is XmlNode childNode) {
                                        if (childNode.Name == "key" && childNode.FirstChild != null && childNode.FirstChild.Value != null && childNode.FirstChild.Value.Length > 0) {
                                            key = childNode.FirstChild.Value;
                                        }
                                        else if (childNode.Name == "string" && childNode.FirstChild != null && childNode.FirstChild.Value != null && childNode.FirstChild.Value.Length > 0 && key != null) {
                                            // Within one document a repeated key overwrites its
                                            // earlier value.
                                            strings[key] = ProcessXMLString(childNode.FirstChild.Value);
                                            key = null;
                                        }
                                        else { 
                                            key = null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return strings;
            }
            catch
            {
                // This was not XML, no strings are returned
            }
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Only the two-character sequence backslash followed by n is converted. Other escapes such
        /// as \t stay as written.
        /// </summary>
        static string ProcessXMLString(string str) {
            // Prior to 3.5, XML would explicitly encode the line breaks as "\n" as of 3.5 we are storing the actual newlines
            // in the XML. Need to transform these back for legacy compatibility
            return str.Replace("\\n", "\n");
        }

        /// <summary>
        /// Obtain a localized string for the given string/key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string LocalizedString(string key, Dictionary<string, string> variables = null)
        {
            // A null result, a result equal to the key, or an exception thrown by the provider all
            // fall through to the built-in tables.
            if (Provider is Func<string, Dictionary<string, string>, string> provider)
            {
                try
                {
                    var customized = provider(key, variables);
                    if (customized != null && customized != key)
                    {
                        // Only great if non-null, and not the same as what is passed
                        return customized;
                    }
                }
                catch { }
            }

            // With a German UI culture, preferred language "fr" and LanguageOverride "es", the
            // order is es, fr, de, en, Base. The table stored as "zh-Hant" is reached only through
            // the preferred language or the override, because the two-letter name for that culture
            // is "zh".
            var langsToProcess = new List<string> { System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, "en", "Base" };
            if (Bundle.Main.PreferredLanguage.Length > 0) {
                langsToProcess.Insert(0, Bundle.Main.PreferredLanguage);
            }
            if (LanguageOverride is string language)
            {
                langsToProcess.Insert(0, language);
            }
            foreach (var lang in langsToProcess)
            {
                if (Labels.ContainsKey(lang) && Labels[lang].TryGetValue(key, out string str))
                {
                    // Each {name} is replaced by its value, so "Hello {user}" with user=Ann gives
                    // "Hello Ann". Placeholders that have no matching variable stay in the text
                    // literally.
                    if (variables is Dictionary<string, string> vars)
                    {
                        foreach (var pair in vars)
                        {
                            if (pair.Key is string name && pair.Value is string value)
                            {
                                str = str.Replace("{" + name + "}", value);
                            }
                        }
                    }
                    return str;
                }
            }
            // When no language has the key, the key is returned without any placeholder
            // substitution.
            return key;
        }

        /// <summary>
        /// Loads all the default strings
        /// </summary>
        private void LoadLabels()
        {
            // Because AddLabels keeps the first value for each key, a later AddLabels call cannot
            // change these built-in strings. "Base" is not loaded here and is only found if added
            // through AddLabels.
            AddLabels(Properties.Resources.Localizable_ar, "ar");
            AddLabels(Properties.Resources.Localizable_de, "de");
            AddLabels(Properties.Resources.Localizable_en, "en");
            AddLabels(Properties.Resources.Localizable_es, "es");
            AddLabels(Properties.Resources.Localizable_fr, "fr");
            AddLabels(Properties.Resources.Localizable_it, "it");
            AddLabels(Properties.Resources.Localizable_ja, "ja");
            AddLabels(Properties.Resources.Localizable_ko, "ko");
            AddLabels(Properties.Resources.Localizable_pt, "pt");
            AddLabels(Properties.Resources.Localizable_ru, "ru");
            AddLabels(Properties.Resources.Localizable_zh, "zh");
            AddLabels(Properties.Resources.Localizable_zh_Hant, "zh-Hant");
            AddLabels(Properties.Resources.Localizable_uk, "uk");
        }

        /// <summary>
        /// Helper function to handle nil data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="lang"></param>
        private void AddLabels(byte[] data, string lang)
        {
            // Null or empty resource data adds nothing and creates no entry for that language.
            if ((data != null) && (data.Length > 0))
            {
                AddLabels(LoadXMLStrings(data), lang);
            }
        }
    }
}
