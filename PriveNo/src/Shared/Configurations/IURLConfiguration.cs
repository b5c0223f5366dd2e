/*
 * Declares a configuration that exposes a single URL string.
 */
namespace PriveNo.Shared.Configurations
{
    public interface IURLConfiguration
    {
        string URL { get; }
    }
}
