/*
 * Languages the shared code can select, with French as the default value.
 */
namespace PriveNo.Shared
{
    public enum eLanguage
    {
        French,
        English
    }
}
