/*
 * Widget theme contracts. IWidgetTheme holds the background, the hidden flag and the corner
 * radius. Label, image view, search bar, table, switch, top bar and footer themes extend it, and
 * button themes add an Action run on touch. ILFLabelThemeBuilder assembles label themes with
 * chained setters that end in Build.
 */
using PriveNo.Shared.Theme.Fonts;
using System;

namespace PriveNo.Shared.Theme.Widgets
{
    public interface IWidgetTheme
    {
        ILFColor BackgroundColor { get; set; }
        bool Hidden { get; set; }
        eCornerRadius CornerRadius { get; set; }
        void SetHidden(bool hidden);
    }

    public interface ILFLabelTheme : IWidgetTheme
    {
        ILFString Text { get; set; }
        ILFFont Font { get; set; }
        ILFColor TextColor { get; set; }
        eTextAlignment TextAlignment { get; set; }
        bool Underline { get; set; }
        float Indent { get; set; }
        int Lines { get; set; }
        bool Centered { get; set; }
        ILFLabelTheme Copy();
    }

    public interface ILFLabelThemeBuilder
    {
        /// <summary>
        /// Each setter returns the builder so calls can chain, and Build produces the
        /// ILFLabelTheme.
        /// </summary>
        ILFLabelThemeBuilder SetBackgroundColor(ILFColor backgroundColor);
        ILFLabelThemeBuilder SetHidden(bool hidden);
        ILFLabelThemeBuilder SetFont(ILFFont font);
        ILFLabelThemeBuilder SetText(ILFString text);
        /// <summary>
        /// Text can be set either as an ILFString or as a plain string.
        /// </summary>
        ILFLabelThemeBuilder SetText(string text);
        ILFLabelThemeBuilder SetTextColor(ILFColor textColor);
        ILFLabelThemeBuilder SetCentered();
        ILFLabelThemeBuilder SetNumberOfLines(int lines);
        ILFLabelThemeBuilder SetTextAlignment(eTextAlignment textAlignment);
        ILFLabelTheme Build();
    }

    public interface ILFButtonTheme : ILFLabelTheme
    {
        Action Action { get; }
    }

    public interface ILFImageViewTheme : IWidgetTheme
    {
        ILFImage Image { get; set; }
        LFImageScaleType ScaleType { get; set; }
        Util.Size Size { get; set; }
    }

    /// <summary>
    /// Action is settable here, unlike the read-only Action of ILFButtonTheme.
    /// </summary>
    public interface ILFImageButtonTheme : ILFImageViewTheme
    {
        Action Action { get; set; }
    }

    /// <summary>
    /// LFImageTextButton uses ButtonType for its orientation and applies ImagePadding to every
    /// side.
    /// </summary>
    public interface ILFImageTextButtonTheme : ILFImageButtonTheme
    {
        LFTextImageButtonType ButtonType { get; }
        ILFLabelTheme LabelTheme { get; }
        int ImagePadding { get; }
    }

    public interface ILFSearchBarTheme : IWidgetTheme
    {
        ILFString Placeholder { get; }
        ILFColor TextColor { get; }
        Action<string> TextChanged { get; }
    }

    public interface ILFTableViewTheme : IWidgetTheme
    {
        ILFSearchBarTheme SearchBarTheme { get; }
    }

    public interface ILFTextTableViewTheme : ILFTableViewTheme
    {
        ILFLabelTheme BackgroundLabel { get; }
    }

    public interface ILFLabelSwitchTheme : IWidgetTheme
    {
        ILFColor Color { get; }
        ILFLabelTheme Label { get; }
        bool IsOn { get; }
    }

    public interface ITopBarTheme : IWidgetTheme
    {
        ILFImageButtonTheme BackButton { get; }
        IWidgetTheme CentralWidget { get; }
        ILFImageButtonTheme RightButton { get; }
        bool HasCentralImage();
        void SetBackAction(Action action);
        void SetTopBarRightButtonTheme(ILFImageButtonTheme rightButtonTheme);
    }

    public interface IFooterTheme : IWidgetTheme
    {
        /// <summary>
        /// FooterView themes its label from Label and hides its logo when Logo is null.
        /// </summary>
        ILFLabelTheme Label { get; }
        ILFImageViewTheme Logo { get; }
    }

    public interface IAlertControllerTheme
    {
        ILFString Title { get; }
        /// <summary>
        /// Each option pairs a title with its action. ScheduleActivity lists the titles and runs
        /// the action at the tapped index.
        /// </summary>
        Tuple<ILFString, Action>[] Options { get; }
        ILFString Cancel { get; }
    }
}
