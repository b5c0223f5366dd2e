/*
 * Memberless ICachedHttpClient subtypes that let two clients be told apart by type.
 */
namespace PriveNo.Shared.Services.Clients
{
    public interface IAPIHttpClient : ICachedHttpClient
    {
    }

    public interface IWebAPIHttpClient : ICachedHttpClient
    {
    }
}
