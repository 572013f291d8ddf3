/*
 * Single-call contract to sync a file with a server URL and database file, given an auth scheme
 * and credentials.
 */
namespace SybeLor.Objects.Interfaces
{
    public interface ILanvadexSync
    {
        void Sync(string filename, string serverUrl, string databaseFile, string authscheme, string user, string pwd);
    }
}
