/*
 * Checks that font sizes never grow along Text.Style's declared order, that three color roles map
 * to palette names, and that lorem ipsum lengths rise with each length option.
 */
namespace ViewKit.Tests;

public class TextTests
{
    [Fact]
    public void TextStylesShrinkInOrderAndColorRolesNamePaletteColors()
    {
        var sizes = Enum.GetValues<Text.Style>().Select(Text.FontSize).ToList();
        Assert.Equal(sizes.OrderByDescending(o => o), sizes);
        Assert.True(Text.FontSize(Text.Style.LargeTitle) > Text.FontSize(Text.Style.Body));

        Assert.Equal("Negative", Colors.Name(Text.ColorStyle.Error));
        Assert.Equal("Positive", Colors.Name(Text.ColorStyle.Success));
        Assert.Equal("Secondary", Colors.Name(Text.ColorStyle.Secondary));

        var lengths = Enum.GetValues<Text.LoremIpsumLength>().Select(o => Text.Lipsum(o).Length).ToList();
        // Sorting and then dropping duplicates fails on any two equal lengths, so each option's
        // text must be strictly longer than the one declared before it.
        Assert.Equal(lengths.Order().Distinct(), lengths);
    }
}
