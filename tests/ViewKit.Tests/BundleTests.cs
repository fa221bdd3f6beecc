namespace ViewKit.Tests;

[Collection(SharedState.Name)]
public class BundleTests : IDisposable
{
    readonly string root = Directory.CreateTempSubdirectory("viewkit").FullName;
    /// <summary>
    /// Bundle.Main is process-wide, so each setting is read at construction and put back in
    /// Dispose, before the temp folder goes.
    /// </summary>
    readonly string savedPath = Bundle.Main.ResourceDirectoryPath;
    readonly string savedPreferred = Bundle.Main.PreferredLanguage;
    readonly string savedFallback = Bundle.Main.FallbackLanguage;
    readonly string[] savedExtensions = Bundle.Main.ImageExtensions;

    public void Dispose()
    {
        Bundle.Main.ResourceDirectoryPath = savedPath;
        Bundle.Main.PreferredLanguage = savedPreferred;
        Bundle.Main.FallbackLanguage = savedFallback;
        Bundle.Main.ImageExtensions = savedExtensions;
        // Recursive, because tests create .lproj subfolders inside root.
        Directory.Delete(root, true);
    }

    string Touch(string relativePath)
    {
        var path = Path.Combine(root, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "");
        return path;
    }

    [Fact]
    public void PathForImageFollowsImageExtensionsOrder()
    {
        var png = Touch("icon.png");
        var ico = Touch("icon.ico");
        var bmp = Touch("icon.bmp");
        Bundle.Main.ResourceDirectoryPath = root;
        // The default ImageExtensions order puts ico before png before bmp, whatever order the
        // files were created in.
        Assert.Equal(new[] { ico, png, bmp }, Bundle.Main.PathsForImage("icon", null));
        Assert.Equal(ico, Bundle.Main.PathForImage("icon"));

        // Extensions are accepted with or without a leading dot.
        Bundle.Main.ImageExtensions = new[] { "png", ".ico" };
        Assert.Equal(new[] { png, ico }, Bundle.Main.PathsForImage("icon", null));
        Assert.Equal(png, Bundle.Main.PathForImage("icon"));
        // Naming an extension picks that file even when another extension comes first.
        Assert.Equal(ico, Bundle.Main.PathForImage("icon", "ico"));
    }

    [Fact]
    public void PathForResourceTakesLocalizationThenRootThenPreferredThenFallback()
    {
        var fr = Touch(Path.Combine("fr.lproj", "res.txt"));
        var top = Touch("res.txt");
        var de = Touch(Path.Combine("de.lproj", "res.txt"));
        var en = Touch(Path.Combine("en.lproj", "res.txt"));
        Bundle.Main.ResourceDirectoryPath = root;
        Bundle.Main.PreferredLanguage = "de";
        Bundle.Main.FallbackLanguage = "en";

        Assert.Equal(fr, Bundle.Main.PathForResource("res", "txt", null, "fr"));
        Assert.Equal(fr, Bundle.Main.PathForResource("res", null, null, "fr"));
        // A name that already carries its extension works without a type, and a language with no
        // .lproj folder falls back to the root file.
        Assert.Equal(top, Bundle.Main.PathForResource("res.txt", null, null, "it"));
        // The root file would win over the preferred language, so it is removed first.
        File.Delete(top);
        Assert.Equal(de, Bundle.Main.PathForResource("res", ".txt", null, null));
        Bundle.Main.PreferredLanguage = "it";
        // "it" has no folder, so the fallback language answers.
        Assert.Equal(en, Bundle.Main.PathForResource("res", "txt", null, null));
    }

    [Fact]
    public void MissingResourceDirectoryMakesLookupsEmpty()
    {
        Touch("icon.ico");
        Touch("res.txt");
        Bundle.Main.ResourceDirectoryPath = root;
        // A path that does not exist clears the setting to null rather than keeping the previous
        // root.
        Bundle.Main.ResourceDirectoryPath = Path.Combine(root, "missing");

        Assert.Null(Bundle.Main.ResourceDirectoryPath);
        Assert.Null(Bundle.Main.PathForImage("icon"));
        Assert.Empty(Bundle.Main.PathsForImage("icon", null));
        Assert.Null(Bundle.Main.PathForResource("res", "txt", null, null));
        Assert.Empty(Bundle.Main.PathsForResource("res", null, null));
    }
}
