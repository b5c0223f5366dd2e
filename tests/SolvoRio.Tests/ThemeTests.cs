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
        var title = (ILFLabelTheme)new TopBarTheme(() => { }, LFImage.None, new LFString("Horaire")).CentralWidget;
        Assert.Same(LFColor.Black, title.TextColor);
    }

    [Fact]
    public void ImageView_TakesAThemeWithoutBackgroundOrNone_ImageDataThatDoesNotDecodeHasNoBitmap()
    {
        var view = new LFImageView(null);
        view.SetTheme(new LFImageViewTheme { BackgroundColor = null });
        view.SetTheme(null);
        Assert.Null(new LFImageData(null).Bitmap(1));
    }

    [Fact]
    public void BoldItalicFontIsBold()
    {
        Assert.Equal("RobotoCondensed-BoldItalic", new SolvoRio.Shared.Theme.AppFontCatalogue().BoldItalicFontOfSize(12).FileName);
    }
}
