using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Resources.Extensions;

namespace ViewKit.Tests;

[Collection(SharedState.Name)]
public class LocalizationManagerTests : IDisposable
{
    /// <summary>
    /// A ResourceManager made for an assembly reads the assembly's attributes, and ViewKit's
    /// ThemeInfo attribute needs PresentationFramework, which only Windows has. So the generated
    /// Resources class is given one that reads the same embedded ViewKit.Properties.Resources.
    /// </summary>
    class EmbeddedResources : ResourceManager
    {
        static readonly Assembly Library = typeof(LocalizationManager).Assembly;
        /// <summary>
        /// Opened once; GetObject re-enumerates from the first entry on every call.
        /// </summary>
        readonly DeserializingResourceReader reader = new(Library.GetManifestResourceStream("ViewKit.Properties.Resources.resources"));

        // Reads only the entry asked for: the icons would need System.Drawing.
        public override object GetObject(string name, CultureInfo culture)
        {
            var entries = reader.GetEnumerator();
            while (entries.MoveNext())
            {
                // The culture is ignored, so every lookup gets the embedded neutral-language
                // values.
                if ((string)entries.Key == name)
                {
                    return entries.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the cached manager in the generated class, so this must run before anything
        /// reads a resource through it.
        /// </summary>
        public static void Install() =>
            Library.GetType("ViewKit.Properties.Resources").GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new EmbeddedResources());
    }

    static LocalizationManagerTests() => EmbeddedResources.Install();

    readonly LocalizationManager manager = LocalizationManager.Shared;
    readonly Func<string, Dictionary<string, string>, string> savedProvider = LocalizationManager.Shared.Provider;
    readonly string savedOverride = LocalizationManager.Shared.LanguageOverride;
    readonly string savedPreferred = Bundle.Main.PreferredLanguage;

    public void Dispose()
    {
        manager.Provider = savedProvider;
        manager.LanguageOverride = savedOverride;
        Bundle.Main.PreferredLanguage = savedPreferred;
    }

    [Fact]
    public void BundledLabelComesBackInEnglishWithVariablesReplaced()
    {
        Assert.Equal("12 GB free", manager.LocalizedString("DataSizeViewFree_Label", new() { ["dataSize"] = "12 GB" }));
        // An unknown key comes back unchanged.
        Assert.Equal("No_Such_Label", manager.LocalizedString("No_Such_Label"));
    }

    [Fact]
    public void ProviderThenOverrideThenPreferredLanguageComeBeforeEnglish()
    {
        // Labels added for English do not replace the bundled English value.
        manager.AddLabels(new() { ["DiskUseFree_Label"] = "Later" }, "en");
        Assert.Equal("Free", manager.LocalizedString("DiskUseFree_Label"));

        manager.AddLabels(new() { ["DiskUseFree_Label"] = "Free (zy)" }, "zy");
        manager.AddLabels(new() { ["DiskUseFree_Label"] = "Free (zz)" }, "zz");
        Bundle.Main.PreferredLanguage = "zy";
        Assert.Equal("Free (zy)", manager.LocalizedString("DiskUseFree_Label"));
        manager.LanguageOverride = "zz";
        Assert.Equal("Free (zz)", manager.LocalizedString("DiskUseFree_Label"));

        manager.Provider = (key, variables) => key == "DiskUseFree_Label" ? "Custom" : key;
        Assert.Equal("Custom", manager.LocalizedString("DiskUseFree_Label"));
        // A provider that returns the key unchanged counts as no answer, so normal lookup runs.
        Assert.Equal("Help", manager.LocalizedString("Help(Finder)_Label"));
        // A provider that throws is skipped and the override language answers.
        manager.Provider = (key, variables) => throw new InvalidOperationException();
        Assert.Equal("Free (zz)", manager.LocalizedString("DiskUseFree_Label"));
    }
}
