/*
 * Turns an eLanguage value into the language's own name for display: "Français" for French and
 * "English" for English.
 */
namespace PriveNo.Shared.Util
{
    public class Language
    {
        private readonly eLanguage Value;

        public Language(eLanguage language) {
            Value = language;
        }

        public static string Stringify(eLanguage language) {
            switch (language) {
                case eLanguage.French:
                    return "Français";
                case eLanguage.English:
                    return "English";
                // Any other value gives an empty string.
                default:
                    return "";
            }
        }

        public override string ToString() {
            return Stringify(Value);
        }
    }
}
