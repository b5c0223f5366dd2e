/*
 * Holds one text per language and, on each read of Value, picks the entry whose index equals the
 * current language setting's numeric value, so the text follows language changes.
 */
namespace PriveNo.Shared.Theme
{
    public class LFTranslatedString : LFString
    {
        private readonly string[] TranslatedStrings;

        public LFTranslatedString(params string[] translatedStrings)
        {
            this.TranslatedStrings = translatedStrings;
        }

        public override string Value
        {
            get
            {
                try
                {
                    // If the language value falls outside the array, e.g. 5 with two strings, the
                    // exception is caught and the first string is returned, or an empty string
                    // when none were given.
                    return this.TranslatedStrings[(int)LFSettings.Instance.CurrentLanguage];
                }
                catch (System.Exception)
                {
                    return this.TranslatedStrings.Length != 0 ? this.TranslatedStrings[0] : string.Empty;
                }
            }
        }
    }
}
