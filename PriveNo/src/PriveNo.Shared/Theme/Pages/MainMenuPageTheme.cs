/*
 * Holds a main menu's background, logo, sponsor button and up to nine menu button themes in a
 * fixed array filled from the front. The entry count is the index of the first empty slot, so
 * AddButton appends after the last filled one and silently drops buttons once all nine slots are
 * used.
 */
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Theme.Pages
{
    public class MainMenuPageTheme : PageTheme, IMainMenuPageTheme
    {
        private const uint MAX_NUMBER_OF_MENU_ENTRIES = 9;

        public ILFImageViewTheme BackgroundImage { get; protected set; }
        public ILFImageViewTheme TopLogo { get; protected set; }
        private ILFImageTextButtonTheme[] Buttons { get; } = new ILFImageTextButtonTheme[MAX_NUMBER_OF_MENU_ENTRIES];
        /// <summary>
        /// Starts as a hidden button theme, so a menu without a sponsor needs no setup.
        /// </summary>
        public ILFImageButtonTheme TopSponsor { get; protected set; } = LFImageButtonTheme.HiddenInstance();

        public void AddButton(ILFImageTextButtonTheme buttonTheme)
        {
            uint numberOfEntries = this.GetNumberOfMenuEntries();
            if (numberOfEntries < MAX_NUMBER_OF_MENU_ENTRIES)
            {
                // E.g. after three adds the next goes to slot 3; adding null leaves that slot
                // empty, so the count does not change.
                this.Buttons[numberOfEntries] = buttonTheme;
            }
        }

        /// <summary>
        /// No bounds check: an index of 9 or more throws, and an unfilled slot below 9 returns
        /// null.
        /// </summary>
        public ILFImageTextButtonTheme GetButtonAtIndex(uint index) => this.Buttons[index];

        public uint GetNumberOfMenuEntries()
        {
            for (uint i = 0; i < this.Buttons.Length; i++)
            {
                if (this.Buttons[i] == null)
                {
                    return i;
                }
            }
            return MAX_NUMBER_OF_MENU_ENTRIES;
        }
    }
}
