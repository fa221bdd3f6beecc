namespace ViewKit;

using System.Windows.Media;

static class BrushExtension
{
    // Return a copy of the brush with the given opacity.
    public static Brush WithOpacity(this Brush self, double opacity)
    {
        // Cloning first leaves the original brush unchanged, including a frozen one that could not
        // be modified.
        var copy = self.Clone();
        copy.Opacity = opacity;
        return copy;
    }
}
