/*
 * Enums for image scaling, corner radius, text alignment and image-text button layout. None,
 * Default, Left and Down are the zero values of their enums.
 */
namespace PriveNo.Shared.Theme.Widgets
{
    public enum LFImageScaleType
    {
        None,
        Original,
        AspectFit,
        AspectFill,
        ScaleToFit,
        ScaleToFill,
        CenterCrop
    }

    public enum eCornerRadius
    {
        Default,
        None,
        Small,
        Medium,
        Large,
        Round
    }

    public enum eTextAlignment
    {
        Left,
        Center,
        Right,
        Justified
    }

    public enum LFTextImageButtonType
    {
        Down,
        Left
    }
}
