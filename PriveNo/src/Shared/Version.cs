/*
 * Reads the version of the assembly that holds this class, anew on each access.
 */
namespace PriveNo.Shared
{
    public static class Version
    {
        public static System.Version Current => typeof(Version).Assembly.GetName().Version;
    }
}
