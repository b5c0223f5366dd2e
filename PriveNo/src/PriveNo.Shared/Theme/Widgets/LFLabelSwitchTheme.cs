/*
 * Theme for a switch with a label and a color. Both constructors start from black, an empty
 * default label and the switch on, and the full constructor then overwrites all three.
 */
namespace PriveNo.Shared.Theme.Widgets
{
    public class LFLabelSwitchTheme : WidgetTheme, ILFLabelSwitchTheme
    {
        //..................................................child properties
        public ILFColor Color { get; protected set; }
        public ILFLabelTheme Label { get; protected set; }
        public bool IsOn { get; protected set; }

        //..................................................constructor
        public LFLabelSwitchTheme() : base()
        {
            Initialize();
        }

        /// <summary>
        /// Runs Initialize first, so a null label or color passed here replaces the defaults with
        /// null.
        /// </summary>
        public LFLabelSwitchTheme(ILFColor color, ILFLabelTheme label, bool isOn)
        {
            Initialize();

            Color = color;
            Label = label;
            IsOn = isOn;
        }

        private void Initialize()
        {
            Color = LFColor.Black;
            Label = new LFLabelTheme();
            IsOn = true;
        }
    }
}
