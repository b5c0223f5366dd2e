/*
 * Unit tests of theme builders, colors, fonts and views that run without starting the app, so the
 * class stays outside the App collection. Each test builds the objects it needs and checks a
 * single property or effect.
 */
using PriveNo.Droid.Views;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Tests;

public class ThemeTests
{
    [Fact]
    public void LabelBuilder_KeepsTheCornerRadius_TopBarTitleIsBlackByDefault()
    {
        Assert.Equal(eCornerRadius.Large, new LFLabelThemeBuilder().SetCornerRadius(eCornerRadius.Large).Build().CornerRadius);
        // A top bar built with only a title string exposes it as a label theme, whose default text
        // color is the shared black instance.
        var title = (ILFLabelTheme)new TopBarTheme(() => { }, LFImage.None, new LFString("Horaire")).CentralWidget;
        Assert.Same(LFColor.Black, title.TextColor);
    }

    [Fact]
    public void ImageView_TakesAThemeWithoutBackgroundOrNone_ImageDataThatDoesNotDecodeHasNoBitmap()
    {
        var view = new LFImageView(null);
        // Setting a theme with no background color, and then no theme at all, must not throw.
        view.SetTheme(new LFImageViewTheme { BackgroundColor = null });
        view.SetTheme(null);
        Assert.Null(new LFImageData(null).Bitmap(1));
    }

    [Fact]
    public void EqualColorsHashAlike_BoldItalicFontIsBold_AThemeWithoutUnderlineClearsIt()
    {
        // The hex form packs red, green and blue into one int, so both constructions hold the same
        // components and must hash alike.
        Assert.Equal(new LFColor(232, 188, 32).GetHashCode(), LFColor.FromHex(0xE8BC20).GetHashCode());
        Assert.Equal("RobotoCondensed-BoldItalic", new SolvoRio.Shared.Theme.AppFontCatalogue().BoldItalicFontOfSize(12).FileName);

        var (label, button) = (new LFTextView(null), new LFButton(null));
        // Each view first gets an underline and then a theme without one. The OR of both flag sets
        // being zero shows that no paint flag, the underline included, remains set.
        label.SetTheme(new LFLabelTheme { Underline = true });
        label.SetTheme(new LFLabelTheme());
        button.SetTheme(new LFButtonTheme { Underline = true });
        button.SetTheme(new LFButtonTheme());
        Assert.Equal(0, (int)(label.PaintFlags | button.PaintFlags));
    }
}
