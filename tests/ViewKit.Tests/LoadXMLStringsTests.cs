using System.Text;

namespace ViewKit.Tests;

public class LoadXMLStringsTests
{
    [Fact]
    public void LoadXMLStringsTakesOnlyAStringRightAfterANonEmptyKey()
    {
        var xml = "<plist><dict><key>a</key><key></key><string>lost</string>"
            + "<key>b</key><integer>1</integer><string>lost</string>"
            + "<key>c</key><string>one\\ntwo</string></dict></plist>";
        Assert.Equal(new Dictionary<string, string> { ["c"] = "one\ntwo" }, LocalizationManager.LoadXMLStrings(Encoding.UTF8.GetBytes(xml)));
        // Unparsable input yields an empty dictionary rather than an exception.
        Assert.Empty(LocalizationManager.LoadXMLStrings(Encoding.UTF8.GetBytes("not xml")));
    }
}
